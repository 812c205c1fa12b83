// Stand-in for the remote print service: hosts StandInPrintService at the address of App.config
// until the process is stopped.
using System;
using System.Configuration;
using System.Threading;

namespace PrintSystem.Stubs
{
    public static class Program
    {
        public static void Main()
        {
            string address = ConfigurationManager.AppSettings["address"];
            StandInPrintService.Open(address);
            Console.WriteLine("print service stand-in listening at " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
