/*
 * An immutable snapshot of the pump's state. Every field is readonly and set once in the
 * constructor, which stores each argument unchanged except the error state. That value arrives as
 * the pump's raw number and is cast to PumpErrorState. Readers can share one instance across
 * threads without copying, because nothing changes it after construction.
 */
using System;

namespace SelroLor
{
    /// <summary>
    /// A snapshot of the pump's state, taken by Device.GetStatusReport.
    /// </summary>
    public class PumpStatus
    {
        public readonly CommunicationMode cmode;
        public readonly bool connected;
        public readonly bool airbleeden;
        public readonly int injectioncnt;
        public readonly int injectiontime;
        public readonly PumpErrorState errormode;
        public readonly int stepperpos;
        public readonly int levelstatus;
        public readonly string fwversion;
        public readonly TimeSpan airbleedtimeremaining;
        public readonly int ee_odometer;
        public readonly int ee_addlvl;
        public readonly DateTime ee_date;
        public readonly int ee_rcvalue;
        public readonly int ee_numcylinders;
        public readonly int ee_injectoridx;
        public readonly DateTime ee_installdate;
        public readonly VendorMode vendormode;
        public readonly int error_strategy;

        /// <summary>
        /// Many parameters are ints in a row, such as injectioncnt, injectiontime and errorstate.
        /// Swapping two of them at a call site still compiles and silently mixes the fields, so
        /// callers must keep this exact order.
        /// </summary>
        public PumpStatus(CommunicationMode cmode, bool connected, bool airbleeden, int injectioncnt, int injectiontime, int errorstate, int stepperpos, int levelstatus, string fwversion, TimeSpan airbleedtimeremaining, int ee_odometer, int ee_addlvl, DateTime ee_date, int ee_rcvalue, int ee_numcylinders, int ee_injectoridx, DateTime ee_installdate, VendorMode vendormode, int error_strategy)
        {
            this.cmode = cmode;
            this.connected = connected;
            this.airbleeden = airbleeden;
            this.injectioncnt = injectioncnt;
            this.injectiontime = injectiontime;
            // The cast does not range-check. A raw 5, for instance, is kept as (PumpErrorState)5
            // and matches none of ERR_NONE, ERR_EMPTY or ERR_INDIS.
            this.errormode = (PumpErrorState)errorstate;
            this.stepperpos = stepperpos;
            this.levelstatus = levelstatus;
            this.fwversion = fwversion;
            this.airbleedtimeremaining = airbleedtimeremaining;
            this.ee_odometer = ee_odometer;
            this.ee_addlvl = ee_addlvl;
            this.ee_date = ee_date;
            this.ee_rcvalue = ee_rcvalue;
            this.ee_numcylinders = ee_numcylinders;
            this.ee_injectoridx = ee_injectoridx;
            this.ee_installdate = ee_installdate;
            this.vendormode = vendormode;
            this.error_strategy = error_strategy;
        }
    }
}
