/*
 * Starts the configurator by applying visual styles, pointing the DataDirectory value at a shared
 * application data folder, and loading saved user settings. The saved language picks the UI
 * culture before any form exists, so localized resources load in that language. A login dialog
 * gates the session: only an OK result runs the main form, after which the COM port setting is
 * written back and saved.
 */
using System;
using System.Windows.Forms;

namespace Configurator {
    static class  Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            
            
            // Both calls must come before any window is created in the application.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //Set app data folder
            string datadir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Polimaster\1710C";
            // ADO.NET substitutes this value for |DataDirectory| in connection strings.
            AppDomain.CurrentDomain.SetData("DataDirectory", datadir);

            //Get user settings
            var appSettings = new MySettings.ComPortSettings();
            appSettings.Load();

            //Set app language
            if (appSettings.Language != null)
            {
                // Unrecognized names fall back to en-US, as does a null language below.
                switch (appSettings.Language)
                {
                    case "English":
                        System.Threading.Thread.CurrentThread.CurrentUICulture =
                                    new System.Globalization.CultureInfo("en-US");
                        break;

                    case "Russian":
                        System.Threading.Thread.CurrentThread.CurrentUICulture =
                                        new System.Globalization.CultureInfo("ru-Ru");
                        break;

                    default:
                        System.Threading.Thread.CurrentThread.CurrentUICulture =
                            new System.Globalization.CultureInfo("en-US");
                        break;
                }
            }
            else
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture =
                                    new System.Globalization.CultureInfo("en-US");
            }

            //Restore com port config
            if (appSettings.ComPortName != null)
            {
                // Overwritten only when a saved name exists, otherwise the built-in default stays.
                Properties.Settings.Default.ComPorts=appSettings.ComPortName;
            }
            
                



            bool bExit = false;
            using (LoginDialog ld = new LoginDialog())
            {
                // Any non-OK result warns and skips both the main form and the settings save.
                if (ld.ShowDialog() != DialogResult.OK)
                {
                    MessageBox.Show(ResourceReader.GetString("AppCanceldOrFaild"),
                                        ResourceReader.GetString("Error"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);                   
                    bExit = true;
                }
            }
            if (!bExit)
            {
                Application.Run(new MainForm());

                //Store user settings
                appSettings.ComPortName = Properties.Settings.Default.ComPorts;
                appSettings.Save();
            }
        }
        
    }
}
