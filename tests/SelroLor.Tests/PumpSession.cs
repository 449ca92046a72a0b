using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PumpStandIn;

namespace SelroLor.Tests
{
    /// <summary>
    /// A pump stand-in on one end of a socat pty pair, which stands for the cable, and the
    /// program's window on the other end, found through FTD2XX_PORTS.
    /// </summary>
    class PumpSession : IDisposable
    {
        public readonly Pump Pump;
        public MainForm Form;
        private readonly string _dir, _pumpend, _cableend;
        private Process _socat;

        public PumpSession(Pump pump)
        {
            Pump = pump;
            _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_dir);
            _pumpend = Path.Combine(_dir, "pump");
            _cableend = Path.Combine(_dir, "cable");
            Environment.SetEnvironmentVariable("FTD2XX_PORTS", _cableend);
            Plug();
        }

        public void Plug()
        {
            _socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + _pumpend + " pty,raw,echo=0,link=" + _cableend) { UseShellExecute = false });
            Ui.WaitFor(() => File.Exists(_pumpend) && File.Exists(_cableend));
            Pump.Start(_pumpend);
        }

        public void Unplug()
        {
            Pump.Stop();
            _socat.Kill();
            _socat.WaitForExit();
            File.Delete(_pumpend);
            File.Delete(_cableend);
        }

        /// <summary>
        /// Opens the window, in English, and waits until it has left the Connect tab.
        /// </summary>
        public MainForm Open()
        {
            SelroLor.Properties.Settings.Default.langidx = 0;
            Form = new MainForm();
            Form.Show();
            WaitForConnection(true);
            return Form;
        }

        public void WaitForConnection(bool connected)
        {
            var tabs = Get<TabControl>("tabControl1");
            var noconn = Get<TabPage>("tabPage_noconn");
            Ui.WaitFor(() => tabs.TabPages.Contains(noconn) != connected);
        }

        public T Get<T>(string field)
        {
            return Ui.Get<T>(Form, field);
        }

        public void Dispose()
        {
            if (Form != null)
            {
                Form.Close();
                Form.Dispose();
            }
            if (!_socat.HasExited)
                Unplug();
            Directory.Delete(_dir, true);
            Environment.SetEnvironmentVariable("FTD2XX_PORTS", null);
        }
    }
}
