namespace GCYSY
{
    /// <summary>
    /// One-click phone-number login: checks whether the device can use it, then shows the
    /// authorization page.
    /// </summary>
    public interface IOneClickLogin
    {
        bool InspectClickLoginLocat();

        void OneClickLoginLocationSub();
    }
}
