/*
 * Drives MainForm without a pump. It checks the connect-only tab layout, the displacement box
 * feeding tb_x, the /lang command-line path through the entry point, clamping of number boxes, and
 * the error texts of DiagnoseControl.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SelroLor.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void WithoutAPumpItWaitsOnTheConnectTab()
        {
            Environment.SetEnvironmentVariable("FTD2XX_PORTS", null);
            SelroLor.Properties.Settings.Default.langidx = 0;
            using (var form = new MainForm())
            {
                form.Show();
                var tabs = Ui.Get<TabControl>(form, "tabControl1");
                var diagnose = Ui.Get<DiagnoseControl>(form, "diagnoseControl1");
                Ui.WaitFor(() => diagnose.Controls["lbl_status_conn"].Text == "No Connection");
                // Assert.Single needs exactly one page: while disconnected, only the connect tab
                // is left in the tab control.
                Assert.Same(Ui.Get<TabPage>(form, "tabPage_noconn"), Assert.Single(tabs.TabPages.Cast<TabPage>()));

                // 1600 gives 160 in tb_x, the same tenth that ConfigFromEngineDisplacement yields.
                Ui.Get<TNumEditBox>(form, "tb_cc").Text = "1600";
                Assert.Equal("160", Ui.Get<TextBox>(form, "tb_x").Text);
                form.Close();
            }
        }

        [Fact]
        public void LangArgumentSavesTheLanguageAndOpensNoWindow()
        {
            var settings = SelroLor.Properties.Settings.Default;
            settings.langidx = 0;
            settings.Save();
            // 1031 is the Windows locale ID for German (Germany). Main is expected to store index
            // 1, Deutsch in the language box, and return without a message loop.
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "/lang", "1031" } });
            // An empty OpenForms shows that Main created no window for this argument.
            Assert.Empty(Application.OpenForms);
            settings.Reload();
            Assert.Equal(1, settings.langidx);
            settings.langidx = 0;
            settings.Save();
        }
        [Fact]
        public void NumberBoxesAreClampedToTheirMaxima()
        {
            using (var form = new MainForm())
            {
                var boxes = new[] { "tb_km", "tb_addlevel", "tb_cal_km2", "tb_cal_add2", "tb_calsafen_rc", "tb_calsafen_numcil" };
                foreach (string box in boxes)
                    Ui.Get<TNumEditBox>(form, box).Text = "1234567";
                // Each box cuts the same oversized input down to its own maximum, in order:
                // 999999, 500, 999999, 500, 9999, 99.
                Assert.Equal(new[] { "999999", "500", "999999", "500", "9999", "99" }, boxes.Select(box => Ui.Get<TNumEditBox>(form, box).Text));
            }
        }

        [Fact]
        public void DiagnoseShowsTheErrorStateUnlessWritingOrAirBleeding()
        {
            // The expected strings are English, so the culture is fixed before the control builds
            // its texts.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            var diagnose = new DiagnoseControl();
            Func<CommunicationMode, int, string> show = (mode, errorstate) =>
            {
                // Only the communication mode and error state vary. Every other field of the
                // report stays fixed.
                diagnose.SetStatusReport(new PumpStatus(mode, true, false, 0, 0, errorstate, 0, 1, "4.5", TimeSpan.Zero, 0, 0, DateTime.Now, 0, 0, 0, DateTime.Now, VendorMode.GENERIC, 0));
                return diagnose.Controls["lbl_status_error"].Text;
            };
            Assert.Equal("Additives OK", show(CommunicationMode.POLLING, 0));
            Assert.Equal("Additives Empty!", show(CommunicationMode.POLLING, 1));
            Assert.Equal("Additive Level Error!", show(CommunicationMode.POLLING, 2));
            // In AIRBLEED and WRITECONFIG mode the mode text replaces the error text, even with a
            // nonzero error state.
            Assert.Equal("Airbleed Mode", show(CommunicationMode.AIRBLEED, 1));
            Assert.Equal("Writing Configuration...", show(CommunicationMode.WRITECONFIG, 2));
        }
    }
}
