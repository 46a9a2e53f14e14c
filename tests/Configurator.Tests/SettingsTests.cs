/*
 * Checks that the COM port and the language survive restarts. The first test uses ComPortSettings,
 * which saves and loads them in the data directory. The second calls Program.Main by reflection
 * and drives the login and main windows through Dialogs. That test writes Settings.xml into the
 * machine-wide application data folder, then restores the file and the UI culture afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Configurator.Tests.Workspace;

namespace Configurator.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void PortAndLanguageAreKeptAcrossStarts()
        {
            using (Workspace ws = new Workspace())
            {
                // Pointing DataDirectory at the workspace makes Load and Save use a fresh folder,
                // so Load starts with no stored port.
                AppDomain.CurrentDomain.SetData("DataDirectory", ws.Dir);
                MySettings.ComPortSettings kept = new MySettings.ComPortSettings();
                kept.Load();
                Assert.Null(kept.ComPortName);
                kept.ComPortName = "COM4;COM5";
                kept.Language = "Russian";
                kept.Save();
                // A second save over the file just written must still read back the same values.
                kept.Save();
                MySettings.ComPortSettings read = new MySettings.ComPortSettings();
                read.Load();
                Assert.Equal("COM4;COM5", read.ComPortName);
                Assert.Equal("Russian", read.Language);
            }
        }

        /// <summary>
        /// Program.Main as a user starts it: the saved language and port, the login, the main window, and the
        /// port written back to Settings.xml when the window closes.
        /// </summary>
        [Fact]
        public void StartLogsInRestoresThePortAndSavesIt()
        {
            string dataDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Polimaster/1710C";
            string file = Path.Combine(dataDir, "Settings.xml");
            // Any existing file is kept so the finally block can put it back, or remove the one
            // written here if none existed.
            string before = File.Exists(file) ? File.ReadAllText(file) : null;
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            // Main is static and not public, so it is found by reflection on the application
            // assembly and invoked with no arguments.
            MethodInfo main = typeof(MainForm).Assembly.GetType("Configurator.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            using (new Workspace())
            {
                try
                {
                    Directory.CreateDirectory(dataDir);
                    File.WriteAllText(file, "<ComPortSettings><ComPortName>COM7</ComPortName><Language>Russian</Language></ComPortSettings>");
                    // Cancel answers the login window and OK answers the message that follows.
                    // Because the saved language is Russian, that message is in Russian.
                    var shown = Dialogs(() => main.Invoke(null, null), Reply(DialogResult.Cancel), Reply(DialogResult.OK));
                    Assert.Equal(new[] { "Login", "Работа программы отменена или вход не выполнен." }, shown);
                    // The saved port reaches Properties.Settings even though the login was
                    // cancelled.
                    Assert.Equal("COM7", Properties.Settings.Default.ComPorts);

                    File.WriteAllText(file, "<ComPortSettings><ComPortName>COM8</ComPortName><Language>English</Language></ComPortSettings>");
                    shown = Dialogs(() => main.Invoke(null, null), f =>
                    {
                        // The password admin logs in, so the main window is the second window
                        // shown.
                        Get<TextBox>(f, "tbPassword").Text = "admin";
                        Get<Button>(f, "btOK").PerformClick();
                    }, f =>
                    {
                        // A port set while the main window is open must be written back to
                        // Settings.xml when the window closes.
                        Properties.Settings.Default.ComPorts = "COM9";
                        f.Close();
                    });
                    Assert.Equal(new[] { "Login", "Configurator" }, shown);
                    Assert.Contains("<ComPortName>COM9</ComPortName>", File.ReadAllText(file));
                }
                finally
                {
                    // Main sets the UI culture from the saved language, so the thread's culture is
                    // put back for the tests that follow.
                    Thread.CurrentThread.CurrentUICulture = culture;
                    if (before == null)
                        File.Delete(file);
                    else
                        File.WriteAllText(file, before);
                }
            }
        }
    }
}
