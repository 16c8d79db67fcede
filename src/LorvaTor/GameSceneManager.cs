/*
 * Restarts play by loading the active scene again under its own name.
 */
using UnityEngine.SceneManagement;

namespace LorvaTor
{
    public static class GameSceneManager
    {
        public static void ReloadMainScene()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
}
