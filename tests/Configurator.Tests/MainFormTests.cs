/*
 * Drives MainForm as a user would: opening it, switching views, adding, deleting, undoing and
 * saving rows, closing with pending changes, and using the About and Help items. Each test works
 * in a fresh Workspace and seeds the database with SQL. It reaches private controls and the
 * dsData1 data set by name through Get, and answers message boxes through Dialogs, whose returned
 * texts are compared with the expected questions.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Configurator.Components;
using Xunit;
using static Configurator.Tests.Workspace;

namespace Configurator.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// One row in each table, with pager P1 pointing at console Alpha, place Hall and user
        /// Ivan, so every view has a row to select or delete.
        /// </summary>
        private const string Rows = "INSERT INTO Pult VALUES ('{a}', 'Alpha', ''); INSERT INTO Places VALUES ('{h}', 'Hall', '', '');" +
            " INSERT INTO Users VALUES ('{u}', 'Ivan', '1', ''); INSERT INTO Pagers VALUES ('{p}', 'P1', '{h}', '{a}', '{u}', 1, 2, 0);";

        private static dataDataSet Data(MainForm form)
        {
            return Get<dataDataSet>(form, "dsData1");
        }

        /// <summary>
        /// Disposes the form, answering No if a message appears, so a test that leaves changes
        /// pending ends without saving them.
        /// </summary>
        private static void Close(MainForm form)
        {
            Dialogs(form.Dispose, Reply(DialogResult.No));
        }

        [Fact]
        public void MainWindowLoadsTheTablesAndTakesTheFirstPortOnFirstRun()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Sql(Rows);
                File.WriteAllText(ws.ConsoleFile("COM3"), "Alpha\n");
                // ComPorts "0" is the first-run value; with only COM3's console file present, the
                // form takes COM3.
                Properties.Settings.Default.ComPorts = "0";
                MainForm form = Open();
                Assert.Equal("COM3", Properties.Settings.Default.ComPorts);
                Assert.IsType<PagersView>(Get<IView>(form, "CurrentView"));
                Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { Data(form).Pagers.Rows.Count, Data(form).Pult.Rows.Count, Data(form).Places.Rows.Count, Data(form).Users.Rows.Count });
                Close(form);
                File.Delete(ws.ConsoleFile("COM3"));
                Properties.Settings.Default.ComPorts = "0";
                // This form is only constructed and disposed, never shown, yet a port is still
                // chosen: with no console file at all it becomes COM0.
                new MainForm().Dispose();
                Assert.Equal("COM0", Properties.Settings.Default.ComPorts);
            }
        }

        [Fact]
        public void ViewMenuAndToolbarShowEachViewWithItsItemChecked()
        {
            using (new Workspace())
            {
                MainForm form = Open();
                string[] menu = { "devicesViewToolStripMenuItem", "switchesToolStripMenuItem", "placesViewToolStripMenuItem", "usersViewToolStripMenuItem" };
                string[] buttons = { "toolStripSplitButtonPagerView", "toolStripButtonPultView", "toolStripButtonPlaceView", "toolStripButtonUserView" };
                Type[] views = { typeof(PagersView), typeof(PultView), typeof(PlaceView), typeof(UsersView) };
                // Indexes 1, 2 and 0 use menu items and index 3 (users) its toolbar button, so
                // both routes and a repeat of the same view are covered.
                foreach (int i in new[] { 1, 2, 3, 0, 3 })
                {
                    Click(form, (i == 3 ? buttons : menu)[i]);
                    Assert.IsType(views[i], Get<IView>(form, "CurrentView"));
                    Assert.Same(Get<Panel>(form, "panel1"), Get<IView>(form, "CurrentView").Parent);
                    for (int j = 0; j < 4; j++)
                    {
                        // Exactly the item and the button of the shown view are checked, whichever
                        // of the two was clicked.
                        Assert.Equal(i == j, Get<ToolStripMenuItem>(form, menu[j]).Checked);
                        Assert.Equal(i == j, Get<ToolStripButton>(form, buttons[j]).Checked);
                    }
                }
                // After five switches panel1 holds one control, so each switch removes the
                // previous view.
                Assert.Single(Get<Panel>(form, "panel1").Controls);
                Close(form);
            }
        }

        [Fact]
        public void AddAsksAndAddsARowWithANewId()
        {
            using (new Workspace())
            {
                MainForm form = Open();
                // The question names the current view, and No adds no row.
                Assert.Equal(new[] { "Add a new pager?" }, Dialogs(() => Click(form, "toolStripButtonAdd"), Reply(DialogResult.No)));
                Assert.Equal(0, Data(form).Pagers.Rows.Count);
                Dialogs(() => Click(form, "addToolStripMenuItem"), Reply(DialogResult.Yes));
                // The new ID is a GUID in braces: 36 hex digits and hyphens between { and }.
                Assert.Matches("^{[-0-9a-f]{36}}$", (string)Data(form).Pagers.Rows[0]["ID"]);
                Click(form, "placesViewToolStripMenuItem");
                Assert.Equal(new[] { "Add a new place?" }, Dialogs(() => Click(form, "toolStripButtonAdd"), Reply(DialogResult.Yes)));
                Assert.Matches("^{[-0-9a-f]{36}}$", (string)Data(form).Places.Rows[0]["ID"]);
                Close(form);
            }
        }

        [Fact]
        public void DeleteAsksAndDeletesTheSelectedRow()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Sql(Rows);
                MainForm form = Open();
                Dialogs(() => Click(form, "toolStripButtonDelete"), Reply(DialogResult.No));
                Assert.Equal(DataRowState.Unchanged, Data(form).Pagers.Rows[0].RowState);
                Assert.Equal(new[] { "Delete the selected pager?" }, Dialogs(() => Click(form, "deleteToolStripMenuItem"), Reply(DialogResult.Yes)));
                // Yes only marks the row Deleted; it stays in Rows until a save, which is why
                // Rows[0] can still be read.
                Assert.Equal(DataRowState.Deleted, Data(form).Pagers.Rows[0].RowState);
                Click(form, "usersViewToolStripMenuItem");
                Assert.Equal(new[] { "Delete the selected user?" }, Dialogs(() => Click(form, "toolStripButtonDelete"), Reply(DialogResult.Yes)));
                Assert.Equal(DataRowState.Deleted, Data(form).Users.Rows[0].RowState);
                Close(form);
            }
        }

        [Fact]
        public void DeleteAndUndoLeaveTheGridOnARowThatIsThere()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Sql("INSERT INTO Users VALUES ('{u}', 'Ivan', '1', ''); INSERT INTO Users VALUES ('{v}', 'Petr', '2', '');");
                MainForm form = Open();
                Click(form, "usersViewToolStripMenuItem");
                DataGridView grid = Grid(form);
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Dialogs(() => Click(form, "deleteToolStripMenuItem"), Reply(DialogResult.Yes));
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // Adds a row, types Olga into its first cell and then moves to the second cell,
                // which ends the edit.
                Action<int> addOlga = row =>
                {
                    Dialogs(() => Click(form, "addToolStripMenuItem"), Reply(DialogResult.Yes));
                    grid.CurrentCell = grid.Rows[row].Cells[0];
                    grid.EditingControl.Text = "Olga";
                    grid.CurrentCell = grid.Rows[row].Cells[1];
                };
                addOlga(1);
                // Undo rejects both the added Olga and the deletion, leaving the two stored users,
                // so the next new row is row 2.
                Click(form, "tsmnuUndo");
                Assert.Equal(2, grid.Rows.Count);
                addOlga(2);
                Click(form, "tsbrnSave");
                // Petr is saved as well, since the undo brought him back.
                Assert.Equal(new[] { "Ivan", "Olga", "Petr" }, ws.Sql("SELECT Name FROM Users ORDER BY Name"));
                // Nothing is pending after the save, so closing asks nothing.
                Assert.Empty(Dialogs(form.Close));
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void AParentCellLeftWithoutAPickKeepsItsPlaceAndAPickChangesNoOtherRow()
        {
            using (Workspace ws = new Workspace())
            {
                // Hall has an empty ParentID and Kitchen's parent is Hall; the two added rows
                // become rows 2 and 3.
                ws.Sql("INSERT INTO Places VALUES ('{h}', 'Hall', '', ''); INSERT INTO Places VALUES ('{k}', 'Kitchen', '{h}', '');");
                MainForm form = Open();
                Click(form, "placesViewToolStripMenuItem");
                Dialogs(() => Click(form, "toolStripButtonAdd"), Reply(DialogResult.Yes));
                Dialogs(() => Click(form, "toolStripButtonAdd"), Reply(DialogResult.Yes));
                DataGridView grid = Grid(form);
                grid.CurrentCell = grid.Rows[2].Cells["NameCol"];
                grid.EditingControl.Text = "Room";
                grid.CurrentCell = grid.Rows[2].Cells["ParentCol"];
                Assert.Equal("", grid.EditingControl.Text);
                // Row 2's parent cell is left without a pick; row 3 picks Hall by its ID.
                grid.CurrentCell = grid.Rows[3].Cells["ParentCol"];
                ((ComboBox)grid.EditingControl).SelectedValue = "{h}";
                grid.CurrentCell = grid.Rows[1].Cells["ParentCol"];
                // Kitchen's cell still shows Hall after the pick made in another row.
                Assert.Equal("Hall", grid.EditingControl.Text);
                grid.CurrentCell = grid.Rows[1].Cells["NameCol"];
                // The expected ParentIDs in row order: Hall keeps "", Kitchen has {h}, the
                // unpicked new row has DBNull and the picked one has {h}.
                Assert.Equal(new object[] { "", "{h}", DBNull.Value, "{h}" }, Data(form).Places.Rows.Cast<DataRow>().Select(r => r["ParentID"]));
                Close(form);
            }
        }

        [Fact]
        public void SaveWritesTheTablesAndDropsHalfFilledPagers()
        {
            using (Workspace ws = new Workspace())
            {
                MainForm form = Open();
                Data(form).Pult.Rows.Add("{z}", "Zeta", "");
                // A save with one added console shows no message.
                Assert.Empty(Dialogs(() => Click(form, "tsbrnSave")));
                Close(form);
                // Replaces Zeta with the seeded rows, so the reopened form starts from them.
                ws.Sql("DELETE FROM Pult; " + Rows);
                form = Open();
                dataDataSet ds = Data(form);
                ds.Pult.Rows[0]["Name"] = "Beta";
                ds.Users.Rows[0].Delete();
                ds.Places.Rows.Add("{k}", "Kitchen", "{h}", "");
                ds.Pagers.Rows.Add("{q}", "P2", "{k}", "{a}", "{u}", 3, 4, true);
                // Only ID, Name, PlaceID and PultID are given, leaving the later columns null;
                // this is the half-filled pager the save must drop.
                ds.Pagers.Rows.Add("{r}", "P3", "{k}", "{a}");
                Click(form, "saveToolStripMenuItem");
                Assert.Null(ds.GetChanges());
                Assert.Equal(new[] { "Beta" }, ws.Sql("SELECT Name FROM Pult"));
                Assert.Empty(ws.Sql("SELECT ID FROM Users"));
                Assert.Equal(new[] { "Hall", "Kitchen" }, ws.Sql("SELECT Name FROM Places ORDER BY Name"));
                // P3 is neither written nor kept: the table holds P1 and P2, and the data set has
                // no pending changes.
                Assert.Equal(new[] { "P1", "P2" }, ws.Sql("SELECT Name FROM Pagers ORDER BY Name"));
                Assert.Equal(2, ds.Pagers.Rows.Count);
                Close(form);
            }
        }

        [Fact]
        public void UndoRejectsEveryPendingChange()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Sql(Rows);
                MainForm form = Open();
                dataDataSet ds = Data(form);
                ds.Pult.Rows[0]["Name"] = "Beta";
                ds.Places.Rows[0].Delete();
                ds.Users.Rows.Add("{v}", "Olga", "2", "");
                // Changes of four kinds: an edit, a deletion, an addition and a pager output.
                ds.Pagers.Rows[0]["G"] = 4;
                Click(form, "tsmnuUndo");
                Assert.Null(ds.GetChanges());
                Assert.Equal("Alpha", ds.Pult.Rows[0]["Name"]);
                // G reads back as the stored byte 1, not the int 4 that was assigned.
                Assert.Equal((byte)1, ds.Pagers.Rows[0]["G"]);
                Close(form);
            }
        }

        [Fact]
        public void ClosingWithChangesAsksAndKeepsTheWindowOnCancelOrAFailedSave()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Sql(Rows);
                MainForm form = Open();
                Data(form).Pult.Rows[0]["Name"] = "Beta";
                // Cancel keeps the window open with the change still pending.
                Assert.Equal(new[] { "Save the changes?" }, Dialogs(form.Close, Reply(DialogResult.Cancel)));
                Assert.False(form.IsDisposed);
                Dialogs(form.Close, Reply(DialogResult.Yes));
                Assert.True(form.IsDisposed);
                Assert.Equal(new[] { "Beta" }, ws.Sql("SELECT Name FROM Pult"));

                form = Open();
                Data(form).Pult.Rows[0]["Name"] = "Gamma";
                // No closes without saving, so Pult keeps Beta.
                Dialogs(form.Close, Reply(DialogResult.No));
                Assert.True(form.IsDisposed);
                Assert.Equal(new[] { "Beta" }, ws.Sql("SELECT Name FROM Pult"));

                form = Open();
                Data(form).Pult.Rows[0]["Name"] = "Gamma";
                // With the database file gone, answering Yes makes the save fail; the second reply
                // acknowledges the error message.
                File.Delete(Path.Combine(ws.Dir, "DataBase/data.mdb"));
                var shown = Dialogs(form.Close, Reply(DialogResult.Yes), Reply(DialogResult.OK));
                Assert.StartsWith("The operation was not completed.\n", shown[1]);
                // The failed save keeps the changes pending and the window open.
                Assert.NotNull(Data(form).Pult.GetChanges());
                Assert.False(form.IsDisposed);
                Close(form);
            }
        }

        [Fact]
        public void AboutShowsTheAssemblyAttributes()
        {
            using (new Workspace())
            {
                MainForm form = Open();
                string labels = null;
                Dialogs(() => Click(form, "aboutToolStripMenuItem"), f =>
                {
                    labels = string.Join("|", Get<Label>(f, "labelProductName").Text, Get<Label>(f, "labelVersion").Text,
                        Get<Label>(f, "labelCopyright").Text, Get<Label>(f, "labelCompanyName").Text, Get<TextBox>(f, "textBoxDescription").Text);
                    f.Close();
                });
                Assert.Equal("Configurator|Version 1.0.0.0|Copyright © The Configurator developers 2026|The Configurator developers|" +
                    "Configures the pager alarm system: consoles, pagers, places and users.", labels);
                Close(form);
            }
        }

        [Fact]
        public void HelpStartsTheHelpFileFromTheWorkingFolderAgainAndAgain()
        {
            using (Workspace ws = new Workspace())
            {
                string log = Path.Combine(ws.Dir, "opened");
                // A shell script under the help file's name appends its own path to the log each
                // time it runs.
                File.WriteAllText(Path.Combine(ws.Dir, "Help_1710C.pdf"), "#!/bin/sh\necho \"$0\" >> " + log + "\n");
                // chmod is given a relative name, so this relies on the current directory being
                // ws.Dir.
                System.Diagnostics.Process.Start("chmod", "+x Help_1710C.pdf").WaitForExit();
                MainForm form = Open();
                Click(form, "helpToolStripMenuItem1");
                // Waits on the process the form keeps in help_pr, so the log line is written
                // before the next click and before the count.
                Get<System.Diagnostics.Process>(form, "help_pr").WaitForExit();
                Click(form, "helpToolStripMenuItem1");
                Get<System.Diagnostics.Process>(form, "help_pr").WaitForExit();
                // Two lines show that the second click started the file again instead of reusing
                // the first run.
                Assert.Equal(2, File.ReadAllLines(log).Length);
                Close(form);
            }
        }
    }
}
