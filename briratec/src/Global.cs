namespace WelreTix
{
    /// <summary>
    /// Values shared by the pages and the Android head (MainActivity imports it statically).
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Height of the pay page's frame (PageUserPay): the screen's height in Forms units, set
        /// by MainActivity.OnCreate.
        /// </summary>
        public static double biasY;
    }
}
