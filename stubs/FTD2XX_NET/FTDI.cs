// Stand-in for FTDI's FTD2XX_NET driver wrapper, which no package registry serves. It holds only
// the members FTDIUsbSerial calls. Its cables are the serial port paths in the environment variable
// FTD2XX_PORTS, separated by ':'; cable i has location i and the i-th path as its COM port.
using System;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_OPENED
        }

        public class FT_DEVICE_INFO_NODE
        {
            public UInt32 LocId;
        }

        private string _openport;

        private static string[] Ports()
        {
            string list = Environment.GetEnvironmentVariable("FTD2XX_PORTS");
            return String.IsNullOrEmpty(list) ? new string[0] : list.Split(':');
        }

        public FT_STATUS GetNumberOfDevices(ref UInt32 devcount)
        {
            devcount = (UInt32)Ports().Length;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            for (int i = 0; i < devicelist.Length; i++)
            {
                devicelist[i] = new FT_DEVICE_INFO_NODE { LocId = (UInt32)i };
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByLocation(UInt32 location)
        {
            string[] ports = Ports();
            if (location >= ports.Length)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            _openport = ports[location];
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetCOMPort(out string comportname)
        {
            comportname = _openport;
            return _openport == null ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            _openport = null;
            return FT_STATUS.FT_OK;
        }
    }
}
