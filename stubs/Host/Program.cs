// The device's terminal: prints the screen and reads one command a line.
using System;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            Phone phone = Phone.Start();
            Console.WriteLine(phone.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                {
                    break;
                }
                Console.WriteLine(phone.Run(line));
            }
            // The app's GPS thread runs until its process ends, as on a phone.
            Environment.Exit(0);
            return 0;
        }
    }
}
