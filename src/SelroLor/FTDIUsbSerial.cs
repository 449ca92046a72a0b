/*
 * Lists the COM port names of attached FTDI USB devices through one FTD2XX_NET handle created in
 * the constructor. GetPortNames counts the devices, fetches their info list, then opens each by
 * location, reads its COM port and closes it before opening the next.
 */
using System;
using FTD2XX_NET;

namespace SelroLor
{
    public class FTDIUsbSerial
    {

        FTDI _ftdi;

        public FTDIUsbSerial()
        {
            _ftdi = new FTDI();
        }

        ~FTDIUsbSerial()
        {
        }

        public string[] GetPortNames()
        {
            // Every early exit returns this empty array rather than null.
            var portNames = new string[0];

            if (_ftdi == null)
                return portNames;

            UInt32 numDevices = 0;
            FTDI.FT_STATUS status = _ftdi.GetNumberOfDevices(ref numDevices);
            if (status != FTDI.FT_STATUS.FT_OK)
            {
                System.Console.WriteLine("log.Warn: Unable to access FTDI");
                return portNames;
            }

            var devinfo = new FTDI.FT_DEVICE_INFO_NODE[numDevices];
            status = _ftdi.GetDeviceList(devinfo);
            if (status != FTDI.FT_STATUS.FT_OK)
            {
                System.Console.WriteLine("log.Warn: Unable to access FTDI");
                return portNames;
            }

            // The array is sized to the device count. Devices that fail to open are skipped
            // without advancing pos, and a device with no COM port leaves its slot unset, so slots
            // can stay null. For example, with 3 devices where the second cannot open, the names
            // land in slots 0 and 1 and slot 2 stays null.
            portNames = new string[numDevices];
            var pos = 0;
            string comPort;
            foreach (FTDI.FT_DEVICE_INFO_NODE device in devinfo)
            {
                status = _ftdi.OpenByLocation(device.LocId);
                if (status == FTDI.FT_STATUS.FT_OK)
                {
                    try
                    {
                        _ftdi.GetCOMPort(out comPort);
                        if ((comPort != null) && (comPort.Length > 0))
                        {
                            portNames[pos] = comPort;
                        }
                    }
                    finally
                    {
                        // Closing in finally frees the shared handle even if reading the port
                        // throws, so the next OpenByLocation can use it.
                        _ftdi.Close();
                    }
                    pos++;
                }
            }
            return portNames;
        }
    }
}
