namespace WelreTix
{
    /// <summary>
    /// Values shared by the pages and the Android head (MainActivity imports it statically).
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Height of the pay page's frame (PageUserPay); nothing sets it.
        /// </summary>
        public static double biasY;
    }
}
