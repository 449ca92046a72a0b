/*
 * These tests drive the pump window and its Device worker against a simulated Pump held by a
 * PumpSession, and they check connect reports, tab sets, programmed settings and records, air
 * bleed, the service tab and reconnection. Each test builds a Pump from a firmware string, a
 * generic flag and 0, and the session is disposed when its using block ends. Tests wait on
 * observed UI or pump state through Ui.WaitFor rather than on fixed delays. Some tests change
 * static state, such as AIRBLEED_TIMEOUT and GlobalSetings.show_service, and set it back in a
 * finally block.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PumpStandIn;
using Xunit;

namespace SelroLor.Tests
{
    public class PumpJobsTests
    {
        static string Today
        {
            // The yyMMdd form the tests expect in pump records, e.g. 1 January 2024 gives
            // "240101".
            get { return DateTime.Now.ToString("yyMMdd"); }
        }

        static string[] TabNames(PumpSession s)
        {
            // The names come back in tab order, so the asserts check both which tabs exist and
            // their order.
            return s.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();
        }

        static string Diagnose(PumpSession s, string label)
        {
            // Finds the child control of diagnoseControl1 whose name is label and returns its
            // text.
            return s.Get<DiagnoseControl>("diagnoseControl1").Controls[label].Text;
        }

        /// <summary>
        /// Runs the window a second, long enough for the worker to send anything it was asked to.
        /// </summary>
        static void Settle()
        {
            // Used after an action that should send nothing, so that a later check that the pump
            // is unchanged cannot pass only because the worker had not run yet.
            DateTime end = DateTime.Now.AddSeconds(1);
            Ui.WaitFor(() => DateTime.Now > end);
        }

        /// <summary>
        /// Firmware 4.5 reports both features, 4.2 only ee, and 3.9 neither; the 3.9 row also shows
        /// PRINSAG even though its pump is generic.
        /// </summary>
        [Theory]
        [InlineData("4.5", true, true, true, VendorMode.GENERIC)]
        [InlineData("4.2", false, true, false, VendorMode.PRINSAG)]
        [InlineData("3.9", true, false, false, VendorMode.PRINSAG)]
        public void ConnectReportsSupportByFirmwareAndTheVendorByRecord3(string firmware, bool generic, bool eesupported, bool essupported, VendorMode vendormode)
        {
            using (new PumpSession(new Pump(firmware, generic, 0)))
            {
                // seen stays null until ConnectedEvent fires, so the wait below ends on the first
                // report.
                object[] seen = null;
                var device = new Device();
                device.ConnectedEvent += (sender, connected, ee, es, mode) => seen = new object[] { connected, ee, es, mode };
                try
                {
                    Ui.WaitFor(() => seen != null);
                }
                finally
                {
                    // Stop is in finally so the worker ends even when the wait throws.
                    device.Stop();
                }
                Assert.Equal(new object[] { true, eesupported, essupported, vendormode }, seen);
            }
        }

        [Fact]
        public void AGenericPumpGetsItsTabsAndALiveDiagnosePanel()
        {
            // A preset Setting of 120 is what the injection-time label is expected to show.
            var pump = new Pump("4.5", true, 0) { Setting = 120 };
            using (var s = new PumpSession(pump))
            {
                s.Open();
                // A generic pump gets only the installation and calibration tabs.
                Assert.Equal(new[] { "tabPage_installation", "tabPage_calibration" }, TabNames(s));
                // The count label starts at "0", so a change shows the diagnose panel is being
                // refreshed.
                Ui.WaitFor(() => Diagnose(s, "lbl_status_injectioncnt") != "0");
                Ui.WaitFor(() => Diagnose(s, "lbl_status_injectiontime") == "120");
                Assert.Equal("4.5", Diagnose(s, "lbl_id"));
                Assert.Equal("Additives OK", Diagnose(s, "lbl_status_error"));
            }
        }
        [Fact]
        public void InstallationProgramsTheSettingWithOdometerAdditiveAndDate()
        {
            using (var s = new PumpSession(new Pump("4.5", true, 0)))
            {
                s.Open();
                s.Get<TNumEditBox>("tb_cc").Text = "1600";
                s.Get<TNumEditBox>("tb_addlevel").Text = "300";
                var program = s.Get<Button>("button_program_config");
                // With no odometer entered, programming is refused; Ui.Answer presses OK on the
                // dialog and returns its text.
                Assert.Equal("Error: Check Values", Ui.Answer(DialogResult.OK, () => Ui.Click(program)));
                Settle();
                // After the refusal the pump keeps Setting 0 and an empty record 0.
                Assert.Equal(0, s.Pump.Setting);
                Assert.Equal("", s.Pump.Records[0]);

                s.Get<TNumEditBox>("tb_km").Text = "12345";
                Ui.Click(program);
                Ui.WaitFor(() => s.Get<Label>("lbl_equal").Text == "✓");
                // A tb_cc of 1600 ends up as a Setting of 160 in the pump.
                Assert.Equal(160, s.Pump.Setting);
                Assert.Equal("12345,300," + Today + ",I", s.Pump.Records[0]);
                Assert.Equal(Today, s.Pump.Records[1]);
            }
        }

        [Fact]
        public void CalibrationStartsFromTheInstallationRecord()
        {
            var pump = new Pump("4.5", true, 0) { Setting = 160 };
            // The installation record: 10000 km, additive 500, dated 240101.
            pump.Records[0] = "10000,500,240101,I";
            pump.Records[1] = "240101";
            using (var s = new PumpSession(pump))
            {
                s.Open();
                // The stored 240101 is shown as 2024-01-01.
                Ui.WaitFor(() => s.Get<TextBox>("tb_cal_date1").Text == "2024-01-01");
                Ui.WaitFor(() => s.Get<TextBox>("tb_cal_currentx").Text == "160");
                Assert.Equal("10000", s.Get<TNumEditBox>("tb_cal_km1").Text);
                Assert.Equal("500", s.Get<TNumEditBox>("tb_cal_add1").Text);
                s.Get<TNumEditBox>("tb_cal_km2").Text = "11000";
                s.Get<TNumEditBox>("tb_cal_add2").Text = "450";
                s.Get<TNumEditBox>("tb_cal_avglpg").Text = "10";
                // For these inputs the new value is 320, twice the current 160, and it is computed
                // before anything is programmed.
                Assert.Equal("320", s.Get<TextBox>("tb_cal_newx").Text);

                Ui.Click(s.Get<Button>("button_program_cal"));
                Ui.WaitFor(() => s.Pump.Setting == 320);
                // Calibration rewrites record 0 with a C tag and today's date but leaves the
                // install date in record 1 as it was.
                Ui.WaitFor(() => s.Pump.Records[0] == "11000,450," + Today + ",C");
                Assert.Equal("240101", s.Pump.Records[1]);
            }
        }

        [Fact]
        public void CalsafenShowsTheStoredValuesAndProgramsTheRecordAndStrategy()
        {
            // A non-generic pump with Strategy 1 gets only the calsafen tab.
            var pump = new Pump("4.5", false, 0) { Strategy = 1 };
            // This five-field record holds rc, cylinders, gas-yield index, date and a P tag.
            pump.Records[0] = "1200,4,2,240101,P";
            using (var s = new PumpSession(pump))
            {
                s.Open();
                Assert.Equal(new[] { "tabPage_calsafen" }, TabNames(s));
                Assert.Equal("1200", s.Get<TNumEditBox>("tb_calsafen_rc").Text);
                Assert.Equal("4", s.Get<TNumEditBox>("tb_calsafen_numcil").Text);
                Assert.Equal(2, s.Get<ComboBox>("cb_calsafen_gasyield").SelectedIndex);
                // The platform combo index matches the pump's Strategy of 1.
                Assert.Equal(1, s.Get<ComboBox>("cb_calsafen_platform").SelectedIndex);
                Assert.Equal("250", s.Get<TextBox>("tb_calsafen_newx").Text);

                // Resetting Strategy to 0 lets the wait below prove that programming writes the
                // strategy back.
                s.Pump.Strategy = 0;
                Ui.Click(s.Get<Button>("button_program_calsafen"));
                Ui.WaitFor(() => s.Pump.Strategy == 1);
                Ui.WaitFor(() => s.Pump.Records[0] == "1200,4,2," + Today + ",P");
                Assert.Equal(250, s.Pump.Setting);

                // Clearing the gas yield makes the inputs invalid, and the changed rc would show
                // in Setting if anything were sent.
                s.Get<ComboBox>("cb_calsafen_gasyield").SelectedIndex = -1;
                s.Get<TNumEditBox>("tb_calsafen_rc").Text = "1000";
                Assert.Equal("Error: Check Values", Ui.Answer(DialogResult.OK, () => Ui.Click(s.Get<Button>("button_program_calsafen"))));
                Settle();
                Assert.Equal(250, s.Pump.Setting);
            }
        }

        [Fact]
        public void ThePlatformChoiceFollowsTheFirmwareOfEachPump()
        {
            using (var s = new PumpSession(new Pump("4.2", false, 0)))
            {
                s.Open();
                var platform = s.Get<ComboBox>("cb_calsafen_platform");
                // On 4.2 firmware the platform combo stays hidden even when its form is shown.
                Ui.Show(platform);
                Assert.False(platform.Visible);

                s.Unplug();
                s.WaitForConnection(false);
                // A new cable with a 4.5 pump; FTD2XX_PORTS points the device at the cable's
                // program end so it connects there.
                using (var cable = new Cable(new Pump("4.5", false, 0)))
                {
                    Environment.SetEnvironmentVariable("FTD2XX_PORTS", cable.ProgramEnd);
                    s.WaitForConnection(true);
                    Ui.Show(platform);
                    // The same combo becomes visible once connected to 4.5 firmware, so visibility
                    // follows each connection.
                    Assert.True(platform.Visible);
                }
            }
        }

        [Fact]
        public void AirBleedStartsWithTheTimeLeftAndStops()
        {
            using (var s = new PumpSession(new Pump("4.5", false, 0)))
            {
                s.Open();
                var button = s.Get<Button>("button_calsafen_airbleed");
                // Waits until the button is enabled before clicking it.
                Ui.WaitFor(() => button.Enabled);
                Ui.Click(button);
                Ui.WaitFor(() => button.Text == "Stop AB");
                Assert.True(s.Pump.AirBleed);
                // "00:29:" means the countdown has begun just under thirty minutes.
                Ui.WaitFor(() => s.Get<Label>("lbl_calsafen_airbleed_status").Text.StartsWith("Time remaining : 00:29:"));
                // Programming stays disabled while air bleed runs and is enabled again after it
                // stops.
                Assert.False(s.Get<Button>("button_program_calsafen").Enabled);

                Ui.Click(button);
                Ui.WaitFor(() => button.Text == "Air Bleed");
                Assert.False(s.Pump.AirBleed);
                Assert.True(s.Get<Button>("button_program_calsafen").Enabled);
            }
        }

        [Fact]
        public void AirBleedClickedAsThePumpFallsSilentLeavesTheWindowWorking()
        {
            using (var s = new PumpSession(new Pump("4.5", true, 0)))
            {
                s.Open();
                s.Pump.Stop();
                // The worker now waits for an answer that does not come, and drops the
                // connection when its read times out; the click waits for it.
                Thread.Sleep(250);
                // The test passes if the window keeps processing through the click, so the loss
                // and return of the connection can still be seen.
                Ui.Click(s.Get<Button>("button_airbleed"));
                s.WaitForConnection(false);
                // The pump restarts on the session's device end, and the worker must connect again
                // on its own.
                s.Pump.Start(s.DeviceEnd);
                s.WaitForConnection(true);
            }
        }

        [Fact]
        public void AirBleedStopsItselfAfterItsTimeout()
        {
            // AIRBLEED_TIMEOUT is a private static field; it is shortened to 2 seconds and put
            // back in finally, because it is shared by every Device.
            var timeout = typeof(Device).GetField("AIRBLEED_TIMEOUT", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object thirtyminutes = timeout.GetValue(null);
            timeout.SetValue(null, TimeSpan.FromSeconds(2));
            try
            {
                using (var s = new PumpSession(new Pump("4.5", true, 0)))
                {
                    var device = new Device();
                    try
                    {
                        // Air bleed is only started once a status report shows a connection.
                        Ui.WaitFor(() => device.GetStatusReport().connected);
                        device.StartStopAirBleed(true);
                        Ui.WaitFor(() => s.Pump.AirBleed);
                        // The pump first sees air bleed switched on, then off again with no
                        // further call, after the shortened timeout.
                        Ui.WaitFor(() => !s.Pump.AirBleed);
                    }
                    finally
                    {
                        device.Stop();
                    }
                }
            }
            finally
            {
                timeout.SetValue(null, thirtyminutes);
            }
        }

        [Fact]
        public void ServiceTabClearsTheInstallDateAndSetsTheVendor()
        {
            var pump = new Pump("4.5", true, 0);
            pump.Records[1] = "240101";
            // A static flag that adds the service tab; it is cleared in finally so other tests see
            // the usual tabs.
            GlobalSetings.show_service = true;
            try
            {
                using (var s = new PumpSession(pump))
                {
                    s.Open();
                    Assert.Equal(new[] { "tabPage_installation", "tabPage_calibration", "tabPage_service" }, TabNames(s));
                    var installdate = s.Get<TextBox>("tb_service_installdate");
                    Ui.WaitFor(() => installdate.Text == "2024-01-01");

                    // Clearing the install date asks for confirmation, answered with OK.
                    Ui.Answer(DialogResult.OK, () => Ui.Click(s.Get<Button>("button_clrinstalldate")));
                    Ui.WaitFor(() => installdate.Text == "CLEAR");
                    // The connection is waited for before record 1 is checked as empty.
                    s.WaitForConnection(true);
                    Assert.Equal("", s.Pump.Records[1]);

                    Ui.Click(s.Get<Button>("button_setvendorprinsag"));
                    // Setting the vendor to PRINSAG brings up the calsafen tab, and record 2 is
                    // left empty.
                    Ui.WaitFor(() => TabNames(s).Contains("tabPage_calsafen"));
                    Assert.Equal("", s.Pump.Records[2]);
                }
            }
            finally
            {
                GlobalSetings.show_service = false;
            }
        }

        [Fact]
        public void AQueuedCommandThatGetsNoAnswerDropsTheConnection()
        {
            using (var s = new PumpSession(new Pump("4.5", true, 0)))
            {
                var device = new Device();
                // The private _lockobj is read by reflection so the test can hold the worker.
                object worker = typeof(Device).GetField("_lockobj", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(device);
                try
                {
                    Ui.WaitFor(() => device.GetStatusReport().connected);
                    // Holding the worker between two exchanges makes the command the first one
                    // that the silent pump leaves unanswered.
                    lock (worker)
                    {
                        s.Pump.Stop();
                        // The command is queued while the worker is held, so it runs only after
                        // the pump has gone silent.
                        device.ClearInstallDate();
                    }
                    // The unanswered command must end the connection, and restarting the pump must
                    // bring it back.
                    Ui.WaitFor(() => !device.GetStatusReport().connected);
                    s.Pump.Start(s.DeviceEnd);
                    Ui.WaitFor(() => device.GetStatusReport().connected);
                }
                finally
                {
                    device.Stop();
                }
            }
        }

        [Fact]
        public void AnUnpluggedPumpIsFoundAgain()
        {
            using (var s = new PumpSession(new Pump("4.5", true, 0)))
            {
                s.Open();
                s.Unplug();
                s.WaitForConnection(false);
                // Losing the pump also shows "No Connection" on the diagnose panel, and
                // reconnecting shows "Connected".
                Ui.WaitFor(() => Diagnose(s, "lbl_status_conn") == "No Connection");
                s.Plug();
                s.WaitForConnection(true);
                Ui.WaitFor(() => Diagnose(s, "lbl_status_conn") == "Connected");
            }
        }
    }
}
