using System;
using System.Diagnostics;
using System.IO;
using PumpStandIn;

namespace SelroLor.Tests
{
    /// <summary>
    /// A socat pty pair standing for a cable, with a stand-in device, if any, on one end.
    /// </summary>
    class Cable : IDisposable
    {
        public readonly string DeviceEnd, ProgramEnd;
        private readonly StandIn _device;
        private readonly string _dir;
        private Process _socat;

        public Cable(StandIn device)
        {
            _device = device;
            _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_dir);
            DeviceEnd = Path.Combine(_dir, "device");
            ProgramEnd = Path.Combine(_dir, "program");
            Plug();
        }

        public void Plug()
        {
            // raw with echo=0 passes bytes through unchanged, and link= gives each pty a fixed
            // path that the caller knows in advance.
            _socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + DeviceEnd + " pty,raw,echo=0,link=" + ProgramEnd) { UseShellExecute = false });
            // socat creates the links after it starts, so waiting here keeps the device from
            // opening a path that does not exist yet.
            Ui.WaitFor(() => File.Exists(DeviceEnd) && File.Exists(ProgramEnd));
            if (_device != null)
                _device.Start(DeviceEnd);
        }

        public void Unplug()
        {
            if (_device != null)
                _device.Stop();
            _socat.Kill();
            _socat.WaitForExit();
            // Removing the links lets the next Plug wait for fresh ones instead of passing at once
            // on stale paths.
            File.Delete(DeviceEnd);
            File.Delete(ProgramEnd);
        }

        public virtual void Dispose()
        {
            // After an Unplug socat has exited, so this skips a second kill and device stop.
            if (!_socat.HasExited)
                Unplug();
            Directory.Delete(_dir, true);
        }
    }
}
