/*
 * Drives LoginDialog and the options dialog through their controls. The tests check that only the
 * configured password logs in and that options reach Properties.Settings only on OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Configurator.Tests.Workspace;

namespace Configurator.Tests
{
    public class DialogTests
    {
        private static DialogResult LogIn(string password)
        {
            using (LoginDialog login = new LoginDialog())
            {
                DialogResult result = DialogResult.None;
                Dialogs(() => result = login.ShowDialog(), f =>
                {
                    Get<TextBox>(f, "tbPassword").Text = password;
                    // A null password stands for pressing Cancel; any string is typed in and
                    // confirmed with OK.
                    Get<Button>(f, password == null ? "btCancel" : "btOK").PerformClick();
                });
                return result;
            }
        }

        [Fact]
        public void LoginTakesOnlyThePasswordSetting()
        {
            Assert.Equal(DialogResult.OK, LogIn(Properties.Settings.Default.Password));
            Assert.NotEqual(DialogResult.OK, LogIn("Admin"));
            Assert.NotEqual(DialogResult.OK, LogIn(null));
        }

        [Fact]
        public void OptionsOkStoresThePortAndBaudRateAndCancelDoesNot()
        {
            using (Workspace ws = new Workspace())
            {
                System.IO.File.WriteAllText(ws.ConsoleFile("COM5"), "Alpha\n");
                MainForm form = Open();
                string offered = null;
                Action<Form> choose = f =>
                {
                    // Records the ports the dialog offers; with only COM5's console file present,
                    // only COM5 is listed.
                    offered = string.Join(",", Get<ComboBox>(f, "cbPort").Items.Cast<string>());
                    Get<ComboBox>(f, "cbPort").Text = "COM5;COM6";
                    Get<NumericUpDown>(f, "nudBaudRate").Value = 19200;
                };
                Dialogs(() => Call(form, "optionsToolStripMenuItem_Click", null, EventArgs.Empty), f =>
                {
                    choose(f);
                    Get<Button>(f, "btCancel").PerformClick();
                });
                // Cancel kept the earlier value even though the same choices were made.
                Assert.Equal("COM1;COM2", Properties.Settings.Default.ComPorts);
                Dialogs(() => Call(form, "optionsToolStripMenuItem_Click", null, EventArgs.Empty), f =>
                {
                    choose(f);
                    Get<Button>(f, "btOK").PerformClick();
                });
                Assert.Equal("COM5", offered);
                Assert.Equal("COM5;COM6", Properties.Settings.Default.ComPorts);
                Assert.Equal(19200, Properties.Settings.Default.BoudRate);
                // Reloading from storage and still seeing the new ports shows that OK saved them,
                // not just set them in memory.
                Properties.Settings.Default.Reload();
                Assert.Equal("COM5;COM6", Properties.Settings.Default.ComPorts);
                // Save stored 19200 beyond this test, so the baud rate is put back and saved
                // again.
                Properties.Settings.Default.BoudRate = 9600;
                Properties.Settings.Default.Save();
                form.Dispose();
            }
        }
    }
}
