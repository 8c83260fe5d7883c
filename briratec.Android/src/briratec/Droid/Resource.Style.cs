/*
 * Nested Style class calls ResourceIdManager.UpdateIdValues once, before first use, through its
 * static constructor.
 */
namespace briratec.Droid
{
    public partial class Resource
    {
        public partial class Style
        {
            static Style()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            /// <summary>
            /// Private constructor blocks creating instances from outside the class.
            /// </summary>
            private Style()
            {
            }
        }
    }
}
