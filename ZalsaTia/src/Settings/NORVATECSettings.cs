namespace ZalsaTia.Settings
{
    /// <summary>
    /// The main class for the core settings of NORVATEC
    /// </summary>
    public class NORVATECSettings
    {
        /// <summary>
        /// Config.Load swaps this instance, so read it each time rather than caching it.
        /// </summary>
        public static Config Config = new Config();
    }
}
