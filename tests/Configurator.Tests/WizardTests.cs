/*
 * Walks SetupWizard through its pages by calling its event handlers directly, in the order a user
 * would reach them. Each port has a file under Workspace.ConsoleFile with the console's name on
 * the first line and one tab-separated line per pager. The tests cover the port scan, label edits
 * in the ports list, adding and removing pagers, and the defaults page. They then check what
 * reached the database, the console files, Properties.Settings and the form's data set.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Configurator.Components;
using Configurator.Forms;
using Gui.Wizard;
using Xunit;
using static Configurator.Tests.Workspace;

namespace Configurator.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Scans the ports as the wizard's page does, on this thread.
        /// </summary>
        private static SetupWizard Scan(dataDataSet ds)
        {
            SetupWizard wizard = new SetupWizard(ds);
            wizard.Show();
            // The scan runs synchronously here: DoWork, then RunWorkerCompleted with no error and
            // no cancellation, as a BackgroundWorker would raise them.
            Call(wizard, "bkgUpdatePorts_DoWork", null, null);
            Call(wizard, "bkgUpdatePorts_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(null, null, false));
            return wizard;
        }

        /// <summary>
        /// Ends a label edit in the ports list as the list does: the handler, then the new text (none when cancelled).
        /// </summary>
        private static void Rename(SetupWizard wizard, int item, string name)
        {
            PortSelect ports = Get<PortSelect>(wizard, "portSelect1");
            // ListView raises AfterLabelEdit before it applies the new text, so the handler runs
            // first and the item text changes afterwards. A null label means the edit was
            // cancelled.
            Call(ports, "lvPorts_AfterLabelEdit", null, new LabelEditEventArgs(item, name));
            if (name != null)
                Get<ListView>(ports, "lvPorts").Items[item].Text = name;
        }

        private static Action<Form> AddPager(string pager, string pult)
        {
            return f =>
            {
                ComboBox consoles = Get<ComboBox>(f, "cbPultName");
                // The console list fills after the add-pager form appears, so messages are pumped
                // until it has items.
                while (consoles.Items.Count == 0)
                    Application.DoEvents();
                Get<TextBox>(f, "tbPagerName").Text = pager;
                // Selecting by name works because the combo's items are the console names.
                consoles.SelectedItem = pult;
                Get<Button>(f, "btOK").PerformClick();
            };
        }

        [Fact]
        public void WizardSavesTheConsolesPagersAndDefaultsAndWritesTheNames()
        {
            using (Workspace ws = new Workspace())
            {
                // COM1 holds console Alpha with no pagers, and COM3 holds Beta with one pager line
                // for Old.
                File.WriteAllText(ws.ConsoleFile("COM1"), "Alpha\n");
                File.WriteAllText(ws.ConsoleFile("COM3"), "Beta\nOld\t2\t2\n");
                // Only COM1 is stored before the wizard runs. After the ports page, both scanned
                // ports are stored, joined by a semicolon.
                Properties.Settings.Default.ComPorts = "COM1";
                ws.Sql("INSERT INTO Pagers (ID, Name) VALUES ('{o}', 'Old')");
                MainForm form = Open();
                dataDataSet ds = Get<dataDataSet>(form, "dsData1");
                // The Old pager is deleted in the form's data set before the wizard receives it.
                ds.Pagers.Rows[0].Delete();
                SetupWizard wizard = Scan(ds);
                // Item 1 is COM3's console, renamed from Beta to Gamma. Only the new name ends up
                // in the Pult table.
                Rename(wizard, 1, "Gamma");
                Call(wizard, "wpPortSelection_CloseFromNext", null, null);
                Assert.Equal("COM1;COM3", Properties.Settings.Default.ComPorts);
                Call(wizard, "wpPultSelection_ShowFromNext", null, EventArgs.Empty);
                foreach (string[] pager in new[] { new[] { "P1", "Alpha" }, new[] { "P2", "Alpha" }, new[] { "P3", "Gamma" } })
                    Dialogs(() => Call(wizard, "btAddDevice_Click", null, EventArgs.Empty), AddPager(pager[0], pager[1]));
                Get<ListView>(wizard, "lvPagers").Items[1].Selected = true;
                // Removes P2, the selected item, so only P1 and P3 are saved.
                Call(wizard, "btRemoveDevice_Click", null, EventArgs.Empty);
                Call(wizard, "wpDefaults_ShowFromNext", null, EventArgs.Empty);
                // With no places in the database, the defaults page proposes "default".
                Assert.Equal("default", Get<ComboBox>(wizard, "cbDefLocation").Text);
                Call(wizard, "wpDefaults_CloseFromNext", null, new PageEventArgs(null));
                wizard.Dispose();

                Assert.Equal(new[] { "Alpha", "Gamma" }, ws.Sql("SELECT Name FROM Pult ORDER BY Name"));
                Assert.Equal(new[] { "default" }, ws.Sql("SELECT Name FROM Places"));
                Assert.Equal(new[] { "default" }, ws.Sql("SELECT Name FROM Users"));
                // Each saved pager links to its console and to the single default place and user.
                Assert.Equal(new[] { "P1 Alpha default default", "P3 Gamma default default" }, ws.Sql(
                    "SELECT g.Name || ' ' || c.Name || ' ' || p.Name || ' ' || u.Name FROM Pagers g JOIN Pult c ON c.ID = g.PultID" +
                    " JOIN Places p ON p.ID = g.PlaceID JOIN Users u ON u.ID = g.UserID ORDER BY g.Name"));
                // Each console file is rewritten as its name followed by one line per saved pager,
                // with 0 in both number fields, and COM3's Old line is gone.
                Assert.Equal(new[] { "Alpha", "P1\t0\t0" }, File.ReadAllLines(ws.ConsoleFile("COM1")));
                Assert.Equal(new[] { "Gamma", "P3\t0\t0" }, File.ReadAllLines(ws.ConsoleFile("COM3")));
                // DataTable.Rows keeps counting rows marked Deleted until changes are accepted, so
                // a count of 2 shows the deletion of Old is no longer pending.
                Assert.Equal(2, ds.Pagers.Rows.Count);
                form.Dispose();
            }
        }

        [Fact]
        public void WizardLeftNotToWriteTheNamesLeavesTheConsolesAsTheyAre()
        {
            using (Workspace ws = new Workspace())
            {
                File.WriteAllText(ws.ConsoleFile("COM1"), "Alpha\n");
                MainForm form = Open();
                SetupWizard wizard = Scan(Get<dataDataSet>(form, "dsData1"));
                Call(wizard, "wpPortSelection_CloseFromNext", null, null);
                Dialogs(() => Call(wizard, "btAddDevice_Click", null, EventArgs.Empty), AddPager("P1", "Alpha"));
                Call(wizard, "wpDefaults_ShowFromNext", null, EventArgs.Empty);
                // Unchecking this box stops the wizard from writing pager names to the consoles,
                // so the pager is saved but COM1 keeps only its name.
                Get<CheckBox>(wizard, "chbWriteNamesToPult").Checked = false;
                Call(wizard, "wpDefaults_CloseFromNext", null, new PageEventArgs(null));
                Assert.Equal(new[] { "P1" }, ws.Sql("SELECT Name FROM Pagers"));
                Assert.Equal(new[] { "Alpha" }, File.ReadAllLines(ws.ConsoleFile("COM1")));
                wizard.Dispose();
                form.Dispose();
            }
        }

        [Fact]
        public void AFailedPortScanIsShownAndLoadsNoPorts()
        {
            using (Workspace ws = new Workspace())
            {
                File.WriteAllText(ws.ConsoleFile("COM1"), "Alpha\n");
                MainForm form = Open();
                Scan(Get<dataDataSet>(form, "dsData1")).Dispose();
                SetupWizard wizard = new SetupWizard(Get<dataDataSet>(form, "dsData1"));
                wizard.Show();
                // After a progress report, a failed completion must return the bar to Blocks and
                // show the exception's message. It must also keep Next disabled and list no ports.
                Call(wizard, "bkgUpdatePorts_ProgressChanged", null, new ProgressChangedEventArgs(1, null));
                Call(wizard, "bkgUpdatePorts_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(null, new IOException("Port busy"), false));
                Assert.Equal(ProgressBarStyle.Blocks, Get<ProgressBar>(wizard, "pbPortsUpdate").Style);
                Assert.Equal("Port busy", Get<Label>(wizard, "lbStatus").Text);
                Assert.False(Get<Wizard>(wizard, "wizard1").NextEnabled);
                Assert.Empty(Get<ListView>(Get<PortSelect>(wizard, "portSelect1"), "lvPorts").Items);
                wizard.Dispose();
                form.Dispose();
            }
        }

        [Fact]
        public void RenamingASavedConsoleRenamesItInTheDatabase()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Sql("INSERT INTO Pult VALUES ('{a}', 'Alpha', '')");
                // The pager line in this file must come through the rename untouched.
                File.WriteAllText(ws.ConsoleFile("COM1"), "Alpha\nP1\t1\t2\n");
                MainForm form = Open();
                SetupWizard wizard = Scan(Get<dataDataSet>(form, "dsData1"));
                // Renaming a console that is already in the database changes both its file and its
                // Pult row.
                Rename(wizard, 0, "Omega");
                Assert.Equal(new[] { "Omega", "P1\t1\t2" }, File.ReadAllLines(ws.ConsoleFile("COM1")));
                Assert.Equal(new[] { "Omega" }, ws.Sql("SELECT Name FROM Pult"));
                // A cancelled edit, with a null label, must leave the new name in place.
                Rename(wizard, 0, null);
                Assert.Equal("Omega", File.ReadAllLines(ws.ConsoleFile("COM1"))[0]);
                wizard.Dispose();
                form.Dispose();
            }
        }
    }
}
