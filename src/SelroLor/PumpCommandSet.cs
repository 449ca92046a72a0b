namespace SelroLor
{
    /// <summary>
    /// Command texts of the pump's serial protocol. Each is sent followed by ';', and the pump
    /// answers with the command's first two characters, then the value for a read.
    /// </summary>
    public static class PumpCommandSet
    {
        public const string REQ_STEPPERPOSITION = "RP";
        public const string REQ_INJECTIONTIMECOUNTER = "RC";
        public const string REQ_INJECTIONTIME = "RT";
        public const string REQ_ERRORSTATE = "RE";
        public const string REQ_LEVELSTATUS = "RL";
        public const string REQ_AIRBLEEDSTATUS = "RA";
        public const string REQ_ERROR_STRATEGY = "RS";
        public const string REQ_RECORD1 = "R1";
        public const string REQ_RECORD2 = "R2";
        public const string REQ_RECORD3 = "R3";

        public const string SET_INJECTIONTIME = "WT";
        public const string SET_AIRBLEEDENABLE = "WA1";
        public const string SET_AIRBLEEDDISABLE = "WA0";
        public const string SET_ERROR_STRATEGY = "WS";
        public const string SAVE_EEPROM = "WE";
        public const string SET_RECORD1 = "W1";
        public const string SET_RECORD2 = "W2";
    }
}
