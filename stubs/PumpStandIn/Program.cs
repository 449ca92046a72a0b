// The pump stand-in program: answers as a pump on the serial port it is given, until it is ended.
//   PumpStandIn PORT [--fw VERSION] [--calsafen] [--error N]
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
