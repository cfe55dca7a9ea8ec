namespace GooglePlayGames
{
    /// <summary>
    /// These are const fields, so callers get the values copied in at their own compile time.
    /// </summary>
    public class PluginVersion
    {
        public const int VersionInt = 2306;
        public const string VersionString = "0.9.02";

        // The minimum version of the Google Play services client library
        // required for this version of Play Games.
        public const long MinGmsCoreVersionCode = 4452000;
    }
}
