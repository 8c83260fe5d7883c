// Stands in for the app's backend (both its plain-text/file server and its JSON API): starts the replacement server.
namespace Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            ServerApp.Build(args).Run();
        }
    }
}
