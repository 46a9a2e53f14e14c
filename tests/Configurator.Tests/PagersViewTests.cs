/*
 * Drives the pagers grid of MainForm the way a user moves between cells, against a database seeded
 * through Workspace. Each test opens the form and enters a cell by setting CurrentCell. It then
 * reads or changes the editing control and checks the data set, the database or the dialogs
 * raised. The console drop-down, the output lists and the limit of ten pagers per console are all
 * reached through the combo box the grid opens for a cell.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Configurator.Tests.Workspace;

namespace Configurator.Tests
{
    public class PagersViewTests
    {
        [Fact]
        public void GAndNOfferOnlyTheOutputsStillFreeOnTheConsole()
        {
            using (Workspace ws = new Workspace())
            {
                // P1 and P2 share console {a}, and P3 is alone on {b}, so each row's output list
                // is built from different neighbours.
                ws.Sql("INSERT INTO Pagers VALUES ('{p}', 'P1', '', '{a}', '', 1, 2, 0); INSERT INTO Pagers VALUES ('{q}', 'P2', '', '{a}', '', 3, 4, 0);" +
                    " INSERT INTO Pagers VALUES ('{r}', 'P3', '', '{b}', '', 2, 3, 0);");
                MainForm form = Open();
                DataGridView grid = Grid(form);
                grid.CurrentCell = grid.Rows[0].Cells["GCol"];
                // Items are compared as a sequence of bytes, so both the order and the element
                // type must match. P1's list holds 1 and 3 but not 2 or 4.
                Assert.Equal(new object[] { (byte)1, (byte)3 }, ((ComboBox)grid.EditingControl).Items.Cast<object>());
                // Cancelling the edit leaves row 0 unchanged before the next cell opens.
                grid.CancelEdit();
                grid.CurrentCell = grid.Rows[2].Cells["NCol"];
                Assert.Equal(new object[] { (byte)1, (byte)3, (byte)4 }, ((ComboBox)grid.EditingControl).Items.Cast<object>());
                form.Dispose();
            }
        }

        [Fact]
        public void AConsoleCellEnteredAndLeftKeepsItsConsole()
        {
            using (Workspace ws = new Workspace())
            {
                // P2's last value is NULL, so that row must survive being visited with an empty
                // field.
                ws.Sql("INSERT INTO Pult VALUES ('{a}', 'Alpha', ''); INSERT INTO Pult VALUES ('{g}', 'Gamma', '');" +
                    " INSERT INTO Pagers VALUES ('{p}', 'P1', '', '{a}', '', 1, 1, 0); INSERT INTO Pagers VALUES ('{q}', 'P2', '', '{g}', '', 1, 1, NULL);");
                MainForm form = Open();
                DataGridView grid = Grid(form);
                grid.CurrentCell = grid.Rows[1].Cells["PultCol"];
                // The cell opens an editor as soon as it is entered, and it shows the console's
                // name rather than its ID.
                Assert.Equal("Gamma", grid.EditingControl.Text);
                grid.CurrentCell = grid.Rows[1].Cells["TypeCol"];
                grid.CurrentCell = grid.Rows[0].Cells["NameCol"];
                grid.CurrentCell = grid.Rows[1].Cells["NameCol"];
                // Only visiting cells, without typing, must leave the data set with no pending
                // changes.
                Assert.False(Get<dataDataSet>(form, "dsData1").HasChanges());
                // Reply Yes answers the one dialog the Add button raises, and a new row then
                // appears at index 2.
                Dialogs(() => Click(form, "toolStripButtonAdd"), Reply(DialogResult.Yes));
                grid.CurrentCell = grid.Rows[2].Cells["NameCol"];
                grid.EditingControl.Text = "P3";
                foreach (string column in new[] { "PultCol", "GCol", "NCol" })
                    grid.CurrentCell = grid.Rows[2].Cells[column];
                // The new row must move on through all three cells rather than hold the focus in
                // an earlier one.
                Assert.Equal("NCol", grid.CurrentCell.OwningColumn.Name);
                // Save must raise no dialog. Afterwards the table still holds only P1 and P2.
                Assert.Empty(Dialogs(() => Click(form, "saveToolStripMenuItem")));
                Assert.Equal(new[] { "P1", "P2" }, ws.Sql("SELECT Name FROM Pagers ORDER BY Name"));
                form.Dispose();
            }
        }

        /// <summary>
        /// Picks a console in the open cell's list, as a user does, and leaves the cell.
        /// </summary>
        private static void Pick(DataGridView grid, string id)
        {
            ((ComboBox)grid.EditingControl).SelectedValue = id;
            // EndEdit commits the pick, and that is when the form checks the console's pager
            // count.
            grid.EndEdit();
        }

        [Fact]
        public void AnEleventhPagerOnAConsoleWarnsAndRollsBack()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Sql("INSERT INTO Pult VALUES ('{a}', 'Alpha', ''); INSERT INTO Pult VALUES ('{b}', 'Beta', '');");
                for (int i = 0; i < 11; i++)
                    ws.Sql(string.Format("INSERT INTO Pagers VALUES ('{{{0}}}', 'P{0}', '', '{1}', '', 1, 1, 0)", i, i < 9 ? "{a}" : "{b}"));
                MainForm form = Open();
                DataGridView grid = Grid(form);
                grid.CurrentCell = grid.Rows[9].Cells["PultCol"];
                // Moving row 9 gives {a} ten pagers, which is still allowed, so no dialog appears
                // and the value is committed.
                Assert.Empty(Dialogs(() => Pick(grid, "{a}")));
                Assert.Equal("{a}", Get<dataDataSet>(form, "dsData1").Pagers.Rows[9]["PultID"]);
                grid.CurrentCell = grid.Rows[10].Cells["PultCol"];
                // Row 10 would be the eleventh pager on {a}. One warning is shown and answered OK,
                // and the row keeps {b}.
                Assert.Equal(new[] { "A console can hold at most 10 pagers." }, Dialogs(() => Pick(grid, "{a}"), Reply(DialogResult.OK)));
                Assert.Equal("{b}", Get<dataDataSet>(form, "dsData1").Pagers.Rows[10]["PultID"]);
                // The row 9 change is still unsaved, so disposing the form raises a dialog,
                // answered No.
                Dialogs(form.Dispose, Reply(DialogResult.No));
            }
        }
    }
}
