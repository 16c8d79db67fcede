// Stand-in for UnityEngine's Resources: Load<T> reads Resources/<path>.json beside the program.
using System;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string i_Path) where T : Object
        {
            string t_File = Path.Combine(AppContext.BaseDirectory, "Resources", i_Path + ".json");
            if (!File.Exists(t_File))
            {
                return null;
            }
            using (JsonDocument t_Document = JsonDocument.Parse(File.ReadAllText(t_File)))
            {
                // Never null for an existing file; Unity gives null for other asset types.
                T t_Asset = (T)Activator.CreateInstance(typeof(T), true);
                JsonAsset.Fill(t_Asset, t_Document.RootElement);
                t_Asset.name = Path.GetFileName(i_Path);
                return t_Asset;
            }
        }
    }
}
