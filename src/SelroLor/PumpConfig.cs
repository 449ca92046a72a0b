namespace SelroLor
{
    /// <summary>
    /// A setting to program, with the values Device.WriteParameters stores beside it in record 1.
    /// </summary>
    public class PumpConfig
    {
        public int injectiontime;
        public int odometer;
        public int additivelevel;
        /// <summary>
        /// yymmdd
        /// </summary>
        public string date;
        /// <summary>
        /// True for an installation, false for a calibration.
        /// </summary>
        public bool installation;
        public int rcvalue;
        public int numcylinders;
        public int injectoridx;
        public int error_strategy;

        public static PumpConfig ForGeneric(int x, int odometer, int additivelevel, string date, bool installation)
        {
            return new PumpConfig { injectiontime = x, odometer = odometer, additivelevel = additivelevel, date = date, installation = installation };
        }

        public static PumpConfig ForCalsafenAG(int x, int rcvalue, int numcylinders, int injectoridx, string date, int error_strategy)
        {
            return new PumpConfig { injectiontime = x, rcvalue = rcvalue, numcylinders = numcylinders, injectoridx = injectoridx, date = date, error_strategy = error_strategy };
        }
    }
}
