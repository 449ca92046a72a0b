/*
 * Runs the main window of a pump configuration tool. It creates a Device when the form loads,
 * polls its status every 100 ms and reflects that status in a diagnosis control, match indicators,
 * dates and air-bleed controls. It also handles the device's connect events by rebuilding the tabs
 * for the reported vendor mode. Three input paths (installation, calibration, Calsafen) each turn
 * user values into a configuration number through Calculations and send it with PumpConfig through
 * Device.WriteConfig. The language chosen in cb_lang selects the UI culture from which every
 * visible string is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using SelroLor.Properties;

namespace SelroLor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Foreground colours for the three match indicators: green when the pump's injection time
        /// equals the computed configuration, dark red when it differs.
        /// </summary>
        private static Color
            COLOR_NOK = Color.FromArgb(128, 0, 0),
            COLOR_OK = Color.FromArgb(0, 128, 0);

        /// <summary>
        /// Display names for cb_lang, matched by index with lut_idx_ci and with the saved langidx.
        /// Japanese must stay last, because InitLanguages drops the final entry when no Japanese
        /// culture is installed.
        /// </summary>
        private static string[] t_languages =
        {
            "English", "Deutsch", "Nederlands", "Français", "Italiano", "Español", "Polish", "Русский", "日本語"
        };

        /// <summary>
        /// Matches SetConnected's signature so that _device_ConnectedEvent can hand SetConnected
        /// and its four arguments to BeginInvoke.
        /// </summary>
        private delegate void UpdateConnected(bool connected, bool eesupported, bool essupported, VendorMode vendormode);

        /// <summary>
        /// Culture names for SetLanguage, indexed like t_languages. For example, index 2
        /// ("Nederlands") gives "nl-NL", which becomes the thread's UI culture.
        /// </summary>
        private static string[] lut_idx_ci =
        {
            "en-US", 
            "de-DE", 
            "nl-NL", 
            "fr-FR", 
            "it-IT", 
            "es-ES", 
            "pl-PL",
            "ru-RU", 
            "ja-JP"
        };

        /// <summary>
        /// Looks up strings in the SelroLor.WinFormStrings resources for the current thread's UI
        /// culture. SetLanguage changes that culture before it reloads the texts.
        /// </summary>
        private ResourceManager _rm = new ResourceManager("SelroLor.WinFormStrings", typeof(MainForm).Assembly);
        private Device _device;
        private System.Windows.Forms.Timer _timer;
        /// <summary>
        /// Latest status from the timer. It stays null until the first tick, so
        /// button_airbleed_Click ignores clicks before then.
        /// </summary>
        private PumpStatus _report = null;

        public MainForm()
        {
            InitializeComponent();
            string s = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = this.Text + " (v" + s + ")";

            // Fills cb_lang and selects the saved language. That selection raises
            // SelectedIndexChanged, so SetLanguage runs here and fills the gas-yield and platform
            // lists that SetConnected relies on later.
            InitLanguages();
            tb_cc.Text = "0";
            // The handler is called directly because assigning the same text may not raise
            // TextChanged, and tb_x must hold the value computed for 0 cc.
            tb_cc_TextChanged(this, null);

            // Computes the initial Calsafen configuration from the empty inputs. If the
            // calculation throws, the result is 0.
            CalsafenUpdateXConfig();
            // The service tab starts hidden. SetTabPages adds it back only when
            // GlobalSetings.show_service is set, a vendor is known and stored values are
            // supported.
            tabControl1.TabPages.Remove(tabPage_service);

            // With no device yet, only the "Connect" tab stays visible.
            SetTabPages(VendorMode.NONE, false);
            
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (_device != null)
            {
                // _device is null if the form closes before OnLoad has run.
                _device.Stop();
            }
        }

        /// <summary>
        /// The device is created here rather than in the constructor so the window handle exists
        /// before ConnectedEvent calls BeginInvoke.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _device = new Device();
            _device.ConnectedEvent += _device_ConnectedEvent;
            _timer = new System.Windows.Forms.Timer();
            // Polls the device ten times a second. The tick runs on the UI thread, so no
            // marshalling is needed there.
            _timer.Interval = 100;
            _timer.Tick += _timer_Tick;
            _timer.Start();
        }

        void _device_ConnectedEvent(object sender, bool connected, bool eesupported, bool essupported, VendorMode vendormode)
        {
            try
            {
                // Posts onto the UI thread without waiting: the worker raises this event while it
                // holds the device's lock, which the UI thread takes too. BeginInvoke throws once
                // the handle is gone, for example while closing, and that is swallowed.
                BeginInvoke(new UpdateConnected(SetConnected), connected, eesupported, essupported, vendormode);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Every connect or disconnect clears all input fields and rebuilds the tabs. Only when the
        /// stored values are supported and the pump is a PRINSAG one are the injector-data fields
        /// prefilled from the pump.
        /// </summary>
        private void SetConnected(bool connected, bool eesupported, bool essupported, VendorMode vendormode)
        {
            // All five action buttons follow the connection state. The timer then disables the
            // program buttons again while air bleed runs.
            button_program_config.Enabled = connected;
            button_airbleed.Enabled = connected;
            button_calsafen_airbleed.Enabled = connected;
            button_program_cal.Enabled = connected;
            button_program_calsafen.Enabled = connected;
            tb_cc.Text = "0";
            // The handler is called directly, as in the constructor, so tb_x is recomputed even
            // when tb_cc already showed "0".
            tb_cc_TextChanged(this, null);
            tb_km.Text = "0";
            tb_addlevel.Text = "0";
            tb_cal_km2.Text = "0";
            tb_cal_add2.Text = "0";
            tb_cal_avglpg.Text = "0";
            // Setting these texts raises their TextChanged handlers, which recompute tb_cal_newx
            // and tb_calsafen_newx from the cleared values.
            tb_calsafen_rc.Text = "0";
            tb_calsafen_numcil.Text = "0";
            cb_calsafen_gasyield.SelectedIndex = -1;
            // Requires the platform list to be filled already. SetLanguage does that during
            // construction.
            cb_calsafen_platform.SelectedIndex = 0;
            // Tabs are rebuilt even on disconnect. VendorMode.NONE then leaves only the "Connect"
            // tab.
            SetTabPages(vendormode, eesupported);
            if (connected)
            {
                if ((eesupported) && (vendormode == VendorMode.PRINSAG))
                {
                    // Reads the values stored in the pump directly instead of waiting for the next
                    // timer tick. Writing them into the fields re-runs CalsafenUpdateXConfig, so
                    // the shown configuration matches the stored inputs.
                    PumpStatus report = _device.GetStatusReport();
                    tb_calsafen_rc.Text = report.ee_rcvalue.ToString();
                    tb_calsafen_numcil.Text = report.ee_numcylinders.ToString();
                    // An out-of-range stored injector index leaves the gas yield unselected (-1).
                    // Programming then stays blocked until the user picks a value.
                    if ((report.ee_injectoridx >= 0) && (report.ee_injectoridx < cb_calsafen_gasyield.Items.Count))
                    {
                        cb_calsafen_gasyield.SelectedIndex = report.ee_injectoridx;
                    }
                    // Without this support the platform choice is hidden and error_strategy is not
                    // applied; a pump with it shows the choice again.
                    lbl_calsafen_platform.Visible = essupported;
                    cb_calsafen_platform.Visible = essupported;
                    if (!essupported)
                    {
                        return;
                    }
                    // The same range check applies to the platform. Index 0 stays selected when
                    // the stored value falls outside the list.
                    if ((report.error_strategy >= 0) && (report.error_strategy < cb_calsafen_platform.Items.Count))
                    {
                        try
                        {
                            cb_calsafen_platform.SelectedIndex = report.error_strategy;
                        }
                        catch (System.Exception)
                        { }
                    }
                }
            }
        }

        void _timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick takes a fresh status. Any exception below, such as an unparsable text
                // box, skips the rest of this tick, including the date refresh, until the next
                // tick.
                _report = _device.GetStatusReport();
                diagnoseControl1.SetStatusReport(_report);
                if (_report.connected)
                {
                    // The pump's current injection time is compared with each computed
                    // configuration. The tick shows ✓ or ≠ for the installation, calibration and
                    // Calsafen tabs.
                    if (_report.injectiontime == int.Parse(tb_x.Text))
                    {
                        lbl_equal.Text = "✓";
                        lbl_equal.ForeColor = COLOR_OK;
                    }
                    else
                    {
                        lbl_equal.Text = "≠";
                        lbl_equal.ForeColor = COLOR_NOK;
                    }
                    if (_report.injectiontime == int.Parse(tb_cal_newx.Text))
                    {
                        lbl_cal_equal.Text = "✓";
                        lbl_cal_equal.ForeColor = COLOR_OK;
                    }
                    else
                    {
                        lbl_cal_equal.Text = "≠";
                        lbl_cal_equal.ForeColor = COLOR_NOK;
                    }
                    if (_report.injectiontime == int.Parse(tb_calsafen_newx.Text))
                    {
                        lbl_calsafen_equal.Text = "✓";
                        lbl_calsafen_equal.ForeColor = COLOR_OK;
                    }
                    else
                    {
                        lbl_calsafen_equal.Text = "≠";
                        lbl_calsafen_equal.ForeColor = COLOR_NOK;
                    }
                    // Only changed text is written, which avoids rewriting the box ten times a
                    // second.
                    if (tb_cal_currentx.Text != _report.injectiontime.ToString())
                    {
                        tb_cal_currentx.Text = _report.injectiontime.ToString();
                    }
                    // A program button is enabled exactly when air bleed was off on the previous
                    // tick. Equality with airbleeden therefore means the state has just changed,
                    // so the shared button captions are switched only on that transition, and
                    // SetLanguage sets them in between.
                    if (button_program_config.Enabled == _report.airbleeden)
                    {
                        if (!_report.airbleeden)
                        {
                            button_airbleed.Text = _rm.GetString("str_button_airbleed");
                            button_calsafen_airbleed.Text = _rm.GetString("str_button_airbleed");
                        }
                        else
                        {
                            button_airbleed.Text = _rm.GetString("str_button_airbleed_stop");
                            button_calsafen_airbleed.Text = _rm.GetString("str_button_airbleed_stop");
                        }
                    }
                    // Programming is blocked while air bleed runs.
                    button_program_config.Enabled = !_report.airbleeden;
                    button_program_cal.Enabled = !_report.airbleeden;
                    button_program_calsafen.Enabled = !_report.airbleeden;
                    if (_report.airbleeden)
                    {
                        // Formats the remaining time as two-digit hours, minutes and seconds. For
                        // example, 1 h 5 min 7 s becomes "01:05:07".
                        string s = string.Format("{0:D2}:{1:D2}:{2:D2}", _report.airbleedtimeremaining.Hours, _report.airbleedtimeremaining.Minutes, _report.airbleedtimeremaining.Seconds);
                        lbl_airbleed_status.Text = _rm.GetString("str_lbl_airbleed_timeremaining") + " : " + s + ".";
                        lbl_calsafen_airbleed_status.Text = lbl_airbleed_status.Text;
                    }
                    else
                    {
                        lbl_airbleed_status.Text = " ";
                        lbl_calsafen_airbleed_status.Text = " ";
                    }

                    // Only the part before the first dot is used as the major version. For
                    // example, "4.2" gives 4, so the stored-value fields below are filled.
                    string[] words = _report.fwversion.Split('.');

                    if (int.Parse(words[0]) >= 4){
                        // These boxes raise TextChanged, which runs UpdateCalibration, so they are
                        // written only when the pump's value differs from what is shown.
                        if (_report.ee_odometer != (int)tb_cal_km1.Value)
                        {
                            tb_cal_km1.Text = _report.ee_odometer.ToString();
                        }
                        if (_report.ee_addlvl != (int)tb_cal_add1.Value)
                        {
                            tb_cal_add1.Text = _report.ee_addlvl.ToString();
                        }
                        string s = _report.ee_date.ToString("yyyy-MM-dd");
                        if (s != tb_cal_date1.Text)
                        {
                            tb_cal_date1.Text = s;
                        }
                        
                        // Device.INVALID_DATE marks a cleared install date, which is shown as
                        // "CLEAR".
                        if (_report.ee_installdate == Device.INVALID_DATE)
                        {
                            tb_service_installdate.Text = "CLEAR";
                        }
                        else
                        {
                            tb_service_installdate.Text = _report.ee_installdate.ToString("yyyy-MM-dd");
                        }
                    }
                    else
                    {
                        // Firmware below major version 4 supplies no install date, so the field is
                        // blanked.
                        tb_service_installdate.Text = "";
                    }
                }
                else
                {
                    // While disconnected, every indicator and status label is blanked. The date
                    // boxes below are still refreshed.
                    lbl_equal.Text = " ";
                    lbl_calsafen_equal.Text = " ";
                    lbl_cal_equal.Text = " ";
                    lbl_airbleed_status.Text = " ";
                    lbl_calsafen_airbleed_status.Text = " ";
                    tb_service_installdate.Text = "";
                }
                string s2 = DateTime.Now.ToString("yyyy-MM-dd");
                // Both "today" boxes are refreshed on every tick, so they roll over at midnight
                // while the tool is open.
                tb_date.Text = s2;
                tb_cal_date2.Text = s2;
            }
            catch (Exception)
            { }
        }

        private void tb_cc_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A value that does not parse leaves tb_x at its previous value.
                tb_x.Text = Calculations.ConfigFromEngineDisplacement(int.Parse(tb_cc.Text)).ToString();
            }
            catch (Exception)
            { }
        }

        private void button_program_config_Click(object sender, EventArgs e)
        {
            try
            {
                int x = int.Parse(tb_x.Text);
                int odo = (int)tb_km.Value;
                int addlvl = (int)tb_addlevel.Value;
                // The date goes to the pump as two-digit year, month and day with no separators.
                // It is always today's date, unlike the yyyy-MM-dd text shown in tb_date.
                string date = DateTime.Now.ToString("yyMMdd");
                // Zero in any of these three fields counts as "not entered". A zero configuration
                // comes from 0 cc or from a failed calculation.
                if ((x == 0) || (odo == 0) || (addlvl == 0))
                {
                    MessageBox.Show(this, _rm.GetString("str_error_checkvalues"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The installation path passes true as the last argument. The calibration path
                    // passes false.
                    _device.WriteConfig(PumpConfig.ForGeneric(x, odo, addlvl, date, true));
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Both "Max Debiet" buttons use this handler. It requests the opposite of the air-bleed
        /// state in the last polled report.
        /// </summary>
        private void button_airbleed_Click(object sender, EventArgs e)
        {
            if (_report == null)
            {
                return;
            }
            try
            {
                bool dostart = !_report.airbleeden;
                _device.StartStopAirBleed(dostart);
            }
            catch (Exception)
            { }
        }

        private void tb_km_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting the text raises TextChanged again. On that second call the value is no
                // longer above the limit, so the clamp stops after one round. For example, 1234567
                // becomes 999999.
                if (tb_km.Value > 999999)
                {
                    tb_km.Text = "999999";
                }
            }
            catch (Exception)
            { }
        }

        private void tb_addlevel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Caps the additive level at 500 in the same way as the odometer clamp.
                if (tb_addlevel.Value > 500)
                {
                    tb_addlevel.Text = "500";
                }
            }
            catch (Exception)
            { }
        }

        private void button_program_cal_Click(object sender, EventArgs e)
        {
            try
            {
                // odo1, the stored installation odometer, is only checked for zero. The new
                // odometer and additive level from the "Now" row are what get written.
                int odo1 = (int)tb_cal_km1.Value;
                int x = int.Parse(tb_cal_newx.Text);
                int odo = (int)tb_cal_km2.Value;
                int addlvl = (int)tb_cal_add2.Value;
                float avglpg = (float)tb_cal_avglpg.Value;
                string date = DateTime.Now.ToString("yyMMdd");
                // The additive level is not checked here. A calculation that failed sets
                // tb_cal_newx to 0 and so blocks programming.
                if ((x == 0) || (odo1 == 0) || (odo == 0) || (avglpg == 0.0f))
                {
                    MessageBox.Show(this, _rm.GetString("str_error_checkvalues"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    _device.WriteConfig(PumpConfig.ForGeneric(x, odo, addlvl, date, false));
                }
            }
            catch (Exception)
            { }
        }

        private void tb_cal_km1_TextChanged(object sender, EventArgs e)
        {
            // Every field that feeds the calibration recomputes the new configuration as it
            // changes, including fields changed by the timer.
            UpdateCalibration();
        }

        private void tb_cal_add1_TextChanged(object sender, EventArgs e)
        {
            UpdateCalibration();
        }

        private void tb_cal_km2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same 999999 clamp as tb_km, applied before recomputing.
                if (tb_cal_km2.Value > 999999)
                {
                    tb_cal_km2.Text = "999999";
                }
            }
            catch (Exception)
            { }
            UpdateCalibration();
        }

        private void tb_cal_add2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same 500 clamp as tb_addlevel, applied before recomputing.
                if (tb_cal_add2.Value > 500)
                {
                    tb_cal_add2.Text = "500";
                }
            }
            catch (Exception)
            { }
            UpdateCalibration();
        }

        private void tb_cal_avglpg_TextChanged(object sender, EventArgs e)
        {
            UpdateCalibration();
        }

        private void UpdateCalibration()
        {
            try
            {
                // The current configuration is the pump's injection time, as copied into
                // tb_cal_currentx by the timer.
                double currx = int.Parse(tb_cal_currentx.Text);
                double km1 = (double)tb_cal_km1.Value;
                double km2 = (double)tb_cal_km2.Value;
                double add1 = (double)tb_cal_add1.Value;
                double add2 = (double)tb_cal_add2.Value;
                double avg = (double)tb_cal_avglpg.Value;

                SetTextBoxCalNewX(Calculations.ConfigFromCalibration(currx, km1, km2, add1, add2, avg));
            }
            catch (Exception)
            {
                // Any parse or calculation error shows 0. Both the match check and
                // button_program_cal_Click treat 0 as "no valid configuration".
                SetTextBoxCalNewX(0);
            }
        }

        private void SetTextBoxCalNewX(int x)
        {
            tb_cal_newx.Text = x.ToString();
        }

        private void tb_calsafen_rc_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Caps the RC value at 9999 before recomputing.
                if (tb_calsafen_rc.Value > 9999)
                {
                    tb_calsafen_rc.Text = "9999";
                }
            }
            catch (Exception)
            { }
            CalsafenUpdateXConfig();
        }

        private void tb_calsafen_numcil_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Caps the cylinder count at 99 before recomputing.
                if (tb_calsafen_numcil.Value > 99)
                {
                    tb_calsafen_numcil.Text = "99";
                }
            }
            catch (Exception)
            { }
            CalsafenUpdateXConfig();
        }

        /// <summary>
        /// The platform combo is also wired to this handler, so a platform change recomputes too,
        /// although the platform does not enter the calculation.
        /// </summary>
        private void cb_calsafen_gasyield_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalsafenUpdateXConfig();
        }

        private void CalsafenUpdateXConfig()
        {
            try
            {
                double rcvalue = (double)tb_calsafen_rc.Value;
                double numcil = (double)tb_calsafen_numcil.Value;
                // When nothing is selected, this is -1 and is passed on unchanged. The item order
                // set in SetLanguage defines what each index means.
                int gasyield = cb_calsafen_gasyield.SelectedIndex;
                int newconfig = Calculations.ConfigFromCalsafen(rcvalue, numcil, gasyield);

                SetTextBoxCalsafenNewX(newconfig);
            }
            catch (Exception)
            {
                // Errors show 0, as on the calibration tab.
                SetTextBoxCalsafenNewX(0);
            }
        }

        private void SetTextBoxCalsafenNewX(int x)
        {
            tb_calsafen_newx.Text = x.ToString();
        }

        private void button_program_calsafen_Click(object sender, EventArgs e)
        {
            try
            {
                int newconfig = int.Parse(tb_calsafen_newx.Text);
                int rcvalue = (int)tb_calsafen_rc.Value;
                int numcil = (int)tb_calsafen_numcil.Value;
                string date = DateTime.Now.ToString("yyMMdd");
                int gasyield_idx = cb_calsafen_gasyield.SelectedIndex;
                int platform_idx = cb_calsafen_platform.SelectedIndex;

                // The computed configuration itself is not checked. Only the RC value, the
                // cylinder count and a chosen gas yield are required.
                if ((rcvalue == 0) || (numcil == 0) || (cb_calsafen_gasyield.SelectedIndex == -1))
                {
                    MessageBox.Show(this, _rm.GetString("str_error_checkvalues"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The platform index is sent as well. SetConnected reads it back from the pump
                    // as error_strategy.
                    _device.WriteConfig(PumpConfig.ForCalsafenAG(newconfig, rcvalue, numcil, gasyield_idx, date, platform_idx));
                }
            }
            catch (Exception)
            { }
        }


        private void InitLanguages()
        {
            bool bHaveJapan = false;
            // Japanese is offered only if Windows has a Japanese culture installed. Otherwise the
            // last entry of t_languages is left out.
            CultureInfo[] cis = CultureInfo.GetCultures(CultureTypes.InstalledWin32Cultures);
            foreach (CultureInfo ci in cis)
            {
                if (ci.TwoLetterISOLanguageName == "ja")
                {
                    bHaveJapan = true;
                    break;
                }
            }
            int endidx = t_languages.Length;
            if (!bHaveJapan)
            {
                endidx -= 1;
            }
            for (int i = 0; i < endidx; i++)
            {
                cb_lang.Items.Add(t_languages[i]);
            }

            // Setting the saved index raises SelectedIndexChanged, which runs SetLanguage.
            cb_lang.SelectedIndex = SelroLor.Properties.Settings.Default.langidx;
        }

        private void SetLanguage()
        {
            int langidx = cb_lang.SelectedIndex;
            // The choice is saved at once, so the next start and lbl_help_LinkClicked use it.
            SelroLor.Properties.Settings.Default.langidx = langidx;
            SelroLor.Properties.Settings.Default.Save();

            // Every later _rm.GetString call on this thread uses this culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lut_idx_ci[langidx]);

            tabPage_installation.Text = _rm.GetString("str_lbl_installation");
            // Both installation tabs use the same caption, and only one of them is shown at a
            // time.
            tabPage_calsafen.Text = _rm.GetString("str_lbl_installation");
            tabPage_calibration.Text = _rm.GetString("str_lbl_calibration");
            tabPage_noconn.Text = _rm.GetString("str_lbl_connection");
            lbl_help.Text = _rm.GetString("str_lbl_help");
            lbl_cylindercontents.Text = _rm.GetString("str_lbl_cylindercontents") + " :";
            lbl_xconfig.Text = _rm.GetString("str_lbl_xconfig") + " :";
            lbl_km.Text = _rm.GetString("str_lbl_odometer") + " :";
            lbl_addlevel.Text = _rm.GetString("str_lbl_additivelevel") + " :";
            lbl_date.Text = _rm.GetString("str_lbl_date") + " (yyyymmdd) :";
            lbl_cal_km.Text = _rm.GetString("str_lbl_odometer");
            lbl_cal_add.Text = _rm.GetString("str_lbl_additivelevel");
            lbl_cal_date.Text = _rm.GetString("str_lbl_date") + " (yyyymmdd)";
            lbl_cal_installation.Text = _rm.GetString("str_lbl_installation") + " :";
            lbl_cal_now.Text = _rm.GetString("str_lbl_now") + " :";
            lbl_cal_currentcfg.Text = _rm.GetString("str_lbl_currentcfg") + " :";
            lbl_cal_newcfg.Text = _rm.GetString("str_lbl_newcfg") + " :";
            lbl_cal_avgconsumption.Text = _rm.GetString("str_lbl_avgconsumption") + " :";
            lbl_calsafen_xconfig.Text = _rm.GetString("str_lbl_xconfig") + " :";
            lbl_calsafen_rc.Text = _rm.GetString("str_lbl_calsafen_rc") + " :";
            lbl_calsafen_numcil.Text = _rm.GetString("str_lbl_calsafen_numcil") + " :";
            lbl_calsafen_gasyield.Text = _rm.GetString("str_lbl_calsafen_gasyield") + " :";
            lbl_waitingforconnection.Text = _rm.GetString("str_lbl_waitingforconnection");
            button_program_config.Text = _rm.GetString("str_button_program");
            button_program_cal.Text = _rm.GetString("str_button_program");
            button_program_calsafen.Text = _rm.GetString("str_button_program");
            if ((_report != null) && (_report.airbleeden))
            {
                button_airbleed.Text = _rm.GetString("str_button_airbleed_stop");
                button_calsafen_airbleed.Text = _rm.GetString("str_button_airbleed_stop");
            }
            else
            {
                button_airbleed.Text = _rm.GetString("str_button_airbleed");
                button_calsafen_airbleed.Text = _rm.GetString("str_button_airbleed");
            }
            // Clearing the list resets its selection. The index is saved so the user's choice
            // survives rebuilding the items in the new language.
            int idx = cb_calsafen_gasyield.SelectedIndex;
            cb_calsafen_gasyield.Items.Clear();
            // The item order is the injector index passed to ConfigFromCalsafen, stored in the
            // pump and read back as ee_injectoridx. Reordering these lines changes what each
            // stored index means.
            cb_calsafen_gasyield.Items.Add(" (32) " + _rm.GetString("str_green"));
            cb_calsafen_gasyield.Items.Add(" (42) " + _rm.GetString("str_white"));
            cb_calsafen_gasyield.Items.Add(" (52) " + _rm.GetString("str_blue"));
            cb_calsafen_gasyield.Items.Add(" (63) " + _rm.GetString("str_orange"));
            cb_calsafen_gasyield.Items.Add(" (73) " + _rm.GetString("str_yellow"));
            cb_calsafen_gasyield.Items.Add(" (82) " + _rm.GetString("str_purple"));
            cb_calsafen_gasyield.Items.Add("(103) " + _rm.GetString("str_brown"));
            try
            {
                // Restoring -1 simply leaves the combo empty. Errors are swallowed.
                cb_calsafen_gasyield.SelectedIndex = idx;
            }
            catch (System.Exception)
            { }
            lbl_calsafen_platform.Text = _rm.GetString("str_platform") + " :";
            int idx2 = cb_calsafen_platform.SelectedIndex;
            cb_calsafen_platform.Items.Clear();
            // Index 0 is "VSI-1" and index 1 is "VSI-2.0 (AFC)". The index is written to the pump
            // in button_program_calsafen_Click.
            cb_calsafen_platform.Items.Add("VSI-1");
            cb_calsafen_platform.Items.Add("VSI-2.0 (AFC)");
            try
            {
                cb_calsafen_platform.SelectedIndex = idx2;
            }
            catch (System.Exception)
            { }
            // The diagnosis control reloads its own strings after the culture change.
            diagnoseControl1.SetLanguage();
        }

        private void cb_lang_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetLanguage();
        }

        private void lbl_help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string pdfname = "SelroLor EN.pdf";
                // Uses the saved language index. Indexes 6 to 8 (Polish, Russian, Japanese) fall
                // back to the English manual.
                switch (SelroLor.Properties.Settings.Default.langidx)
                {
                    case 1:
                        pdfname = "SelroLor DE.pdf";
                        break;
                    case 2:
                        pdfname = "SelroLor NL.pdf";
                        break;
                    case 3:
                        pdfname = "SelroLor FR.pdf";
                        break;
                    case 4:
                        pdfname = "SelroLor IT.pdf";
                        break;
                    case 5:
                        pdfname = "SelroLor ES.pdf";
                        break;
                    default:
                        break;
                }
                // Looks for the manual in a "Manual" folder next to the executable. A missing file
                // or viewer makes Process.Start throw, which is swallowed.
                string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "Manual", pdfname);
                Process.Start(path);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Every add and remove is guarded by Contains, so repeated calls with the same mode change
        /// nothing. Added pages go to the end of the tab strip, so the tab order depends on the
        /// order of these calls.
        /// </summary>
        private void SetTabPages(VendorMode vendormode, bool eesupported)
        {
            switch (vendormode)
            {
                case VendorMode.GENERIC:
                    {
                        pictureBoxVendor.Visible = false;
                        if (tabControl1.TabPages.Contains(tabPage_calsafen))
                        {
                            tabControl1.TabPages.Remove(tabPage_calsafen);
                        }
                        if (!tabControl1.TabPages.Contains(tabPage_installation))
                        {
                            tabControl1.TabPages.Add(tabPage_installation);
                        }
                        if (tabControl1.TabPages.Contains(tabPage_noconn))
                        {
                            tabControl1.TabPages.Remove(tabPage_noconn);
                        }
                        // The calibration tab needs values stored in the pump, so it is shown only
                        // when the pump reports that support.
                        if (eesupported)
                        {
                            if (!tabControl1.TabPages.Contains(tabPage_calibration))
                            {
                                tabControl1.TabPages.Add(tabPage_calibration);
                            }
                        }
                        else
                        {
                            if (tabControl1.TabPages.Contains(tabPage_calibration))
                            {
                                tabControl1.TabPages.Remove(tabPage_calibration);
                            }
                        }
                        break;
                    }
                case VendorMode.PRINSAG:
                    {
                        // The vendor logo is visible only in PRINSAG mode.
                        pictureBoxVendor.Visible = true;
                        if (!tabControl1.TabPages.Contains(tabPage_calsafen))
                        {
                            tabControl1.TabPages.Add(tabPage_calsafen);
                        }
                        if (tabControl1.TabPages.Contains(tabPage_installation))
                        {
                            tabControl1.TabPages.Remove(tabPage_installation);
                        }
                        if (tabControl1.TabPages.Contains(tabPage_calibration))
                        {
                            tabControl1.TabPages.Remove(tabPage_calibration);
                        }
                        if (tabControl1.TabPages.Contains(tabPage_noconn))
                        {
                            tabControl1.TabPages.Remove(tabPage_noconn);
                        }
                        break;
                    }
                default: //VendorMode.NONE
                    {
                        pictureBoxVendor.Visible = false;
                        if (tabControl1.TabPages.Contains(tabPage_calsafen))
                        {
                            tabControl1.TabPages.Remove(tabPage_calsafen);
                        }
                        if (tabControl1.TabPages.Contains(tabPage_installation))
                        {
                            tabControl1.TabPages.Remove(tabPage_installation);
                        }
                        if (tabControl1.TabPages.Contains(tabPage_calibration))
                        {
                            tabControl1.TabPages.Remove(tabPage_calibration);
                        }
                        if (!tabControl1.TabPages.Contains(tabPage_noconn))
                        {
                            tabControl1.TabPages.Add(tabPage_noconn);
                        }
                        break;
                    }
            }
            // The service tab is only removed for NONE. For a known vendor without stored-value
            // support, it keeps whatever state it had before.
            if (GlobalSetings.show_service)
            {
                if ((vendormode == VendorMode.NONE))
                {
                    if (tabControl1.TabPages.Contains(tabPage_service))
                    {
                        tabControl1.TabPages.Remove(tabPage_service);
                    }
                }
                else
                {
                    if (eesupported)
                    {
                        if (!tabControl1.TabPages.Contains(tabPage_service))
                        {
                            tabControl1.TabPages.Add(tabPage_service);
                        }
                    }
                }
            }
        }

        private void button_clrinstalldate_Click(object sender, EventArgs e)
        {
            // Asks for confirmation, because clearing cannot be undone from this screen.
            DialogResult result = MessageBox.Show(this, "This will clear the install date !" + System.Environment.NewLine + "Are you certain ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                _device.ClearInstallDate();
            }
        }

        private void button_setvendorgeneric_Click(object sender, EventArgs e)
        {
            // Only sends the request. The tabs change when the device reports the new mode through
            // ConnectedEvent.
            _device.SetVendoreMode(VendorMode.GENERIC);
        }

        private void button_setvendorprinsag_Click(object sender, EventArgs e)
        {
            _device.SetVendoreMode(VendorMode.PRINSAG);
        }

    }
}
