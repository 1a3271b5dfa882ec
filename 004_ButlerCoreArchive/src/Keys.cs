namespace Butler.Core.Archive {
    public class Keys
    {
        /// <summary>
        /// length must be 8 chars
        /// </summary>
        public static string SKIN_ENCRYPT_KEY = "CHANGEME";
    }
}
