// Stand-in for the additive pump: speaks its serial protocol and keeps its state, which changes
// only by what it receives and, once a second, by one injection.
using System;
using System.Text;
using System.Threading;

namespace PumpStandIn
{
    public class Pump : StandIn
    {
        public readonly string Firmware;
        /// <summary>
        /// 0 none, 1 additive empty (the level then reads empty), 2 level error.
        /// </summary>
        public readonly int ErrorState;
        /// <summary>
        /// Records 1 to 3; record 3 is "G" for a generic pump and empty for a Calsafen one.
        /// </summary>
        public readonly string[] Records;
        public int Setting;
        public int Strategy;
        public int Counter;
        public int Position;
        public bool AirBleed;
        private Timer _injector;

        public Pump(string firmware, bool generic, int errorstate)
        {
            Firmware = firmware;
            ErrorState = errorstate;
            Records = new[] { "", "", generic ? "G" : "" };
        }

        public override void Start(string portname)
        {
            base.Start(portname);
            _injector = new Timer(Inject, null, 1000, 1000);
        }

        public override void Stop()
        {
            _injector.Dispose();
            base.Stop();
        }

        private void Inject(object state)
        {
            lock (this)
            {
                Counter++;
                Position += AirBleed ? 10 : 1;
                if (Position > 500)
                    Position = 0;
            }
        }

        protected override void Serve()
        {
            var command = new StringBuilder();
            for (byte b = Next(); b != ';'; b = Next())
                command.Append((char)b);
            string reply = Answer(command.ToString());
            if (reply != null)
                port.Write(reply + ";");
        }

        /// <summary>
        /// The reply to a command, or null for one the pump does not know.
        /// </summary>
        public string Answer(string command)
        {
            if (command.Length < 2)
                return null;
            string code = command.Substring(0, 2);
            string value = command.Substring(2);
            int number;
            lock (this)
            {
                switch (code)
                {
                    case "ID": return "IDAGCLAC " + Firmware;
                    case "RP": return code + Position;
                    case "RC": return code + Counter;
                    case "RT": return code + Setting;
                    case "RE": return code + ErrorState;
                    case "RL": return code + (ErrorState == 1 ? 0 : 1);
                    case "RA": return code + (AirBleed ? 1 : 0);
                    case "RS": return code + Strategy;
                    case "R1":
                    case "R2":
                    case "R3":
                        return code + Records[code[1] - '1'];
                    case "W1":
                    case "W2":
                    case "W3":
                        Records[code[1] - '1'] = value;
                        return code;
                    case "WA":
                        AirBleed = value == "1";
                        return code;
                    case "WE":
                        return code;
                    case "WT":
                    case "WS":
                        if (!Int32.TryParse(value, out number))
                            return null;
                        if (code == "WT")
                            Setting = number;
                        else
                            Strategy = number;
                        return code;
                }
            }
            return null;
        }
    }
}
