using System;
using System.Windows.Forms;
using PumpStandIn;

namespace SelroLor.Tests
{
    /// <summary>
    /// A pump stand-in on a cable, and the program's window on the other end, which it finds
    /// through FTD2XX_PORTS.
    /// </summary>
    class PumpSession : Cable
    {
        public readonly Pump Pump;
        public MainForm Form;

        public PumpSession(Pump pump) : base(pump)
        {
            Pump = pump;
            Environment.SetEnvironmentVariable("FTD2XX_PORTS", ProgramEnd);
        }

        /// <summary>
        /// Opens the window, in English, and waits until it has left the Connect tab.
        /// </summary>
        public void Open()
        {
            SelroLor.Properties.Settings.Default.langidx = 0;
            Form = new MainForm();
            Form.Show();
            WaitForConnection(true);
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

        public override void Dispose()
        {
            if (Form != null)
            {
                Form.Close();
                Form.Dispose();
            }
            base.Dispose();
            Environment.SetEnvironmentVariable("FTD2XX_PORTS", null);
        }
    }
}
