/*
 * Switches the language box to index 1, checks German captions on the form and its diagnose
 * control, then reloads settings and opens a new form to prove the choice was stored. The finally
 * block puts English back for the tests that follow.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SelroLor.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void ChoosingDeutschShowsGermanTextsAndIsRemembered()
        {
            // With no port named, the form stays disconnected, which gives a known status text.
            Environment.SetEnvironmentVariable("FTD2XX_PORTS", null);
            var settings = SelroLor.Properties.Settings.Default;
            settings.langidx = 0;
            try
            {
                using (var form = new MainForm())
                {
                    form.Show();
                    Ui.Get<ComboBox>(form, "cb_lang").SelectedIndex = 1;
                    var diagnose = Ui.Get<DiagnoseControl>(form, "diagnoseControl1");
                    // The status label changes only while the message loop runs, so WaitFor pumps
                    // events until it reads German.
                    Ui.WaitFor(() => diagnose.Controls["lbl_status_conn"].Text == "Keine Verbindung");
                    Assert.Equal("Zähler :", diagnose.Controls["lbl_counter"].Text);
                    Assert.Equal("Verbindung", Ui.Get<TabPage>(form, "tabPage_noconn").Text);
                    Assert.Equal("Kalibrierung", Ui.Get<TabPage>(form, "tabPage_calibration").Text);
                    Assert.Equal("Hubraum :", Ui.Get<Label>(form, "lbl_cylindercontents").Text);
                    Assert.Equal("Programmieren", Ui.Get<Button>(form, "button_program_config").Text);
                    form.Close();
                }
                // Reload re-reads the stored settings, so a value of 1 here means the choice was
                // saved and is not just held in memory.
                settings.Reload();
                Assert.Equal(1, settings.langidx);
                // This second form is never shown, so its captions come from construction alone.
                using (var form = new MainForm())
                {
                    Assert.Equal("Deutsch", Ui.Get<ComboBox>(form, "cb_lang").SelectedItem);
                    Assert.Equal("Warte auf Verbindung", Ui.Get<Label>(form, "lbl_waitingforconnection").Text);
                }
                // The help link opens the German manual, which the build puts beside the program.
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Manual", "SelroLor DE.pdf")));
            }
            finally
            {
                // Other tests assume index 0. The UI culture belongs to this thread, which the
                // tests share because parallel runs are turned off.
                settings.langidx = 0;
                settings.Save();
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            }
        }
    }
}
