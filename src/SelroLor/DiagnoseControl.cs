/*
 * Shows a pump's diagnostic state over a background image. SetStatusReport copies a PumpStatus
 * into the labels and stores the plunger rectangle and arrow flags, then calls Invalidate so
 * OnPaint draws those overlays plus the empty-gauge image. The stored _status is read again by
 * OnPaint, and the stepper fields carry state from one report to the next. SetLanguage reloads
 * only the fixed captions, so status texts change language on the next report.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SelroLor.Properties;
using System.Resources;
using System.Reflection;

namespace SelroLor {
    public partial class DiagnoseControl : UserControl {

        /// <summary>
        /// Foreground colors for the status labels: dark red for no connection or a pump error,
        /// dark green for OK, black for the status text while disconnected.
        /// </summary>
        private static Color COLOR_NOK = Color.FromArgb(128, 0, 0);
        private static Color COLOR_OK = Color.FromArgb(0, 128, 0);
        private static Color COLOR_DEFAULT = Color.FromArgb(0, 0, 0);

        private ResourceManager _rm;

        private PumpStatus _status;

        /// <summary>
        /// Plunger bar area in control pixels. The size Point holds width in X (87) and height in Y
        /// (8), so the bar's right edge is fixed at 115 + 87 = 202.
        /// </summary>
        private static Point PLNGR_OFFSET = new Point(115,290);
        private static Point PLNGR_SIZE = new Point(87,8);
        /// <summary>
        /// Alpha 82 makes the bar semi-transparent over the background image.
        /// </summary>
        private static Brush PLNGR_BRUSH = new SolidBrush(Color.FromArgb(82,225,125,5));

        private static Point ARROWPOS = new Point(154,162);
        private static Point GAUGEPOS = new Point(10,110);

        /// <summary>
        /// Stays empty until the first connected report, so nothing is filled before then. A
        /// disconnect does not reset it, so the bar keeps the last known position.
        /// </summary>
        private Rectangle _PlungerRect = new Rectangle();

        /// <summary>
        /// Stepper positions are clamped to 0..500 before they are mapped onto the bar width.
        /// </summary>
        private static int STEPPERPOSMAX = 500;

        /// <summary>
        /// Set by SetStatusReport and cleared only inside OnPaint, so the arrow stays until a paint
        /// runs more than 250 ms after the move.
        /// </summary>
        private bool _drawOutArrow = false;
        private int _laststepperpos = 0;
        private DateTime _laststeppermoveout;
        private bool _laststepperposconnected = false;

        public DiagnoseControl() {
            _rm = new ResourceManager("SelroLor.WinFormStrings", typeof(MainForm).Assembly);
            InitializeComponent();

            // Flags that remove flicker when every status report invalidates the whole control.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
            ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);

            _drawOutArrow = false;
            _laststepperpos = 0;
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Graphics gr = e.Graphics;
            try {
                gr.FillRectangle(PLNGR_BRUSH, _PlungerRect);

                if (_drawOutArrow) {
                    gr.DrawImageUnscaled(Resources.outarrow, ARROWPOS);
                    // The arrow is still drawn on the paint that finds it expired; it is gone from
                    // the next paint.
                    if ((DateTime.Now - _laststeppermoveout).TotalMilliseconds > 250) {
                        _drawOutArrow = false;
                    }
                }
                // Empty-gauge warning appears only while connected and levelstatus is 0.
                if (_status != null && _status.connected && _status.levelstatus == 0) {
                    gr.DrawImageUnscaled(Resources.gauge_empty, GAUGEPOS);
                }
            } catch (Exception) {
            }          
        }

        public void SetStatusReport(PumpStatus status) {
            _status = status;
            if (status.connected) {
                lbl_status_conn.Text = _rm.GetString("str_connected");
                lbl_status_conn.ForeColor = COLOR_OK;
                lbl_status_injectioncnt.Text = status.injectioncnt.ToString();
                lbl_status_injectiontime.Text = status.injectiontime.ToString();
                // Write-config and air-bleed modes take precedence, so errormode is not shown in
                // them.
                if (status.cmode == CommunicationMode.WRITECONFIG) {
                    lbl_status_error.Text = _rm.GetString("str_status_writingconfig");
                    lbl_status_error.ForeColor = COLOR_OK;
                } else if (status.cmode == CommunicationMode.AIRBLEED) {
                    lbl_status_error.Text = _rm.GetString("str_status_airbleedmode");
                    lbl_status_error.ForeColor = COLOR_OK;
                } else {
                    switch (status.errormode) {
                        case PumpErrorState.ERR_NONE:
                            lbl_status_error.Text = _rm.GetString("str_status_additives_ok");
                            lbl_status_error.ForeColor = COLOR_OK;
                            break;
                        case PumpErrorState.ERR_EMPTY:
                            lbl_status_error.Text = _rm.GetString("str_status_additives_empty");
                            lbl_status_error.ForeColor = COLOR_NOK;
                            break;
                        case PumpErrorState.ERR_INDIS:
                            lbl_status_error.Text = _rm.GetString("str_status_additives_error");
                            lbl_status_error.ForeColor = COLOR_NOK;
                            break;
                        // An unknown error state keeps the foreground color from the previous
                        // report.
                        default:
                            lbl_status_error.Text = _rm.GetString("str_notavailable");
                            break;
                    }
                }
                lbl_id.Text = status.fwversion;
                // The arrow shows only when the position grows between two connected reports. The
                // first connected report, at start or after a disconnect, never triggers it,
                // because _laststepperposconnected is then false.
                if (status.stepperpos > _laststepperpos && _laststepperposconnected) {
                    _drawOutArrow = true;
                    _laststeppermoveout = DateTime.Now;
                }
                _laststepperpos = status.stepperpos;
                _laststepperposconnected = status.connected;

                // Example: stepperpos 200 gives tmp 300, w = 300*87/500 = 52 (integer division),
                // so the bar starts at x 167 with width 35. Position 500 gives the full 87 pixels
                // and position 0 gives width 0. Multiplying before dividing keeps precision, and
                // the clamp keeps tmp*87 at most 43500.
                int tmp = status.stepperpos;
                if (tmp < 0)
                    tmp = 0;
                if (tmp > STEPPERPOSMAX)
                    tmp = STEPPERPOSMAX;
                tmp = STEPPERPOSMAX - tmp;
                            
                int w = tmp*PLNGR_SIZE.X/STEPPERPOSMAX;
                _PlungerRect = new Rectangle(PLNGR_OFFSET.X+w, PLNGR_OFFSET.Y, PLNGR_SIZE.X-w, PLNGR_SIZE.Y);
            } else {
                lbl_status_conn.Text = _rm.GetString("str_noconnection");
                lbl_status_conn.ForeColor = COLOR_NOK;
                lbl_status_injectioncnt.Text = "0";
                lbl_status_injectiontime.Text = "0";
                lbl_status_error.Text = _rm.GetString("str_notavailable");
                lbl_status_error.ForeColor = COLOR_DEFAULT;                
                lbl_id.Text = _rm.GetString("str_notavailable");
                _drawOutArrow = false;
                _laststepperposconnected = false;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Appends " :" to match the captions set in the designer.
        /// </summary>
        public void SetLanguage() {            
            lbl_diagnose.Text = _rm.GetString("str_lbl_diagnose");
            lbl_xconfig.Text = _rm.GetString("str_lbl_xconfig") + " :";
            lbl_connection.Text = _rm.GetString("str_lbl_connection") + " :";
            lbl_counter.Text = _rm.GetString("str_lbl_counter") + " :";
            lbl_status.Text = _rm.GetString("str_lbl_status") + " :";            
            lbl_version.Text = _rm.GetString("str_lbl_version") + " :";            
        }
    }


}
