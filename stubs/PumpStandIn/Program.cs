// The pump stand-in program: answers as a pump on the serial port it is given, or with --avr109 as
// an AVR109 bootloader, until it is ended.
//   PumpStandIn PORT [--fw VERSION] [--calsafen] [--error N]
//   PumpStandIn PORT --avr109
using System;

namespace PumpStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            string firmware = "4.5";
            bool generic = true;
            int errorstate = 0;
            if (Array.IndexOf(args, "--avr109") > 0)
            {
                new Bootloader().Start(args[0]);
                return;
            }
            for (int i = 1; i < args.Length; i++)
            {
                if (args[i] == "--fw")
                    firmware = args[++i];
                else if (args[i] == "--calsafen")
                    generic = false;
                else if (args[i] == "--error")
                    errorstate = Int32.Parse(args[++i]);
            }
            new Pump(firmware, generic, errorstate).Start(args[0]);
        }
    }
}
