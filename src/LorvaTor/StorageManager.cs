namespace LorvaTor
{
    /// <summary>
    /// The counters that the game flow and the ads keep for a session.
    /// </summary>
    public class StorageManager
    {
        public class Data
        {
            public int SessionAttempts;
            public int TotalSessionAttempts;
            public int TotalVideosWatched;
        }

        public Data StorageData = new Data();
    }
}
