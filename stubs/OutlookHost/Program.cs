// Stand-in for Outlook: starts a mail profile, loads the add-in into it and reads the user's commands,
// one a line, from standard input.
using System;
using Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var host = new Host(new Application(Host.MailboxAccount));
            host.Start();
            Console.WriteLine("Outlook stand-in: the ARCHIVE tab is loaded. " + host.Execute("help"));

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                try
                {
                    var output = host.Execute(line);
                    if (output.Length > 0)
                        Console.WriteLine(output);
                }
                catch (System.Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                }
            }
        }
    }
}
