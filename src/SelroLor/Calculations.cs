using System;

namespace SelroLor
{
    /// <summary>
    /// The rules that turn an engine's figures into the pump's injection setting.
    /// </summary>
    public static class Calculations
    {
        /// <summary>
        /// Gas yield of each injector, in the order of the injector list.
        /// </summary>
        private static int[] GASYIELDS = { 32, 42, 52, 63, 73, 82, 103 };

        /// <summary>
        /// One tenth of the cylinder contents in cc, in whole numbers.
        /// </summary>
        public static int ConfigFromEngineDisplacement(int cc)
        {
            return cc / 10;
        }

        /// <summary>
        /// Since the installation the engine burnt (km2 - km1) * avg / 100 litres of LPG while the
        /// pump used add1 - add2 of additive. The pump should use one unit a litre, so the setting
        /// is scaled by litres / used.
        /// </summary>
        public static int ConfigFromCalibration(double currx, double km1, double km2, double add1, double add2, double avg)
        {
            if (km2 <= km1)
                throw new ArgumentException("The odometer has not moved on since the installation.");
            if (add2 >= add1)
                throw new ArgumentException("No additive was used since the installation.");
            double litres = (km2 - km1) * avg / 100.0;
            return (int)Math.Round(currx * litres / (add1 - add2));
        }

        /// <summary>
        /// gasyield is the injector's index in the injector list; -1 (none chosen) throws.
        /// </summary>
        public static int ConfigFromCalsafen(double rcvalue, double numcil, int gasyield)
        {
            return (int)Math.Round(rcvalue * numcil * GASYIELDS[gasyield] / 1000.0);
        }
    }
}
