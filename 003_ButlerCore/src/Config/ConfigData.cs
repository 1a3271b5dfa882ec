namespace Butler.Core.Config
{
    /// <summary>
    /// Port and service paths of the butler server. A service address is
    /// http://ip:WebServicePort followed by one of the paths.
    /// </summary>
    public static class ConfigData
    {
        static ConfigData()
        {
            WebServicePort = 8077;
            ConfigURL = "/Config";
            MainURL = "/Butler";
            CallbackURL = "/Callback";
        }

        public static int WebServicePort { get; set; }

        public static string ConfigURL { get; set; }

        public static string MainURL { get; set; }

        public static string CallbackURL { get; set; }
    }
}
