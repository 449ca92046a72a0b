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
                Assert.Same(Ui.Get<TabPage>(form, "tabPage_noconn"), Assert.Single(tabs.TabPages.Cast<TabPage>()));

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
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "/lang", "1031" } });
            Assert.Empty(Application.OpenForms);
            settings.Reload();
            Assert.Equal(1, settings.langidx);
            settings.langidx = 0;
            settings.Save();
        }
    }
}
