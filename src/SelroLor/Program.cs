/*
 * Starts the Windows Forms application, or, when called with "/lang" and a culture identifier,
 * only stores a matching language index in the user settings and exits without showing any window.
 * With "/service" it sets a global flag before the main form opens.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace SelroLor
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            if (args.Length > 0)
            {
                // Any failure here, such as a missing second argument, a non-numeric value or an
                // unknown culture identifier, is ignored, and the main form starts normally.
                try
                {
                    if (args[0] == "/lang")
                    {
                        int lanId = Int32.Parse(args[1]);
                        CultureInfo ci = new CultureInfo(lanId);
                        // A language not listed below keeps index 0, the same as English.
                        int defidx = 0;
                        switch (ci.TwoLetterISOLanguageName)
                        {
                            case "nl": defidx = 2; break;
                            case "fr": defidx = 3; break;
                            case "de": defidx = 1; break;
                            case "it": defidx = 4; break;
                            case "es": defidx = 5; break;
                            case "en": defidx = 0; break;

                        }
                        SelroLor.Properties.Settings.Default.langidx = defidx;
                        SelroLor.Properties.Settings.Default.Save();


                        return;
                    }
                    if (args[0] == "/service")
                    {
                        GlobalSetings.show_service = true;
                    }
                }
                catch (Exception)
                {
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Blocks until the main form closes.
            Application.Run(new MainForm());
            Application.Exit();
        }
    }
}
