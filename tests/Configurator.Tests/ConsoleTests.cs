/*
 * Tests that console names and pager outputs set from the consoles view are written to the file
 * ws.ConsoleFile gives for a port, and that PagerSettings reads them back. Each test seeds the
 * database with Rows, writes console files, selects a console in the grid and clicks toolbar
 * buttons. It then checks the file contents and the messages Dialogs collects.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Configurator.Forms;
using Xunit;
using static Configurator.Tests.Workspace;

namespace Configurator.Tests
{
    public class ConsoleTests
    {
        /// <summary>
        /// Two consoles, Alpha and Beta. Pagers P1 (outputs 1 and 2) and P2 (3 and 4) belong to
        /// Alpha, and P3 (2 and 1) belongs to Beta.
        /// </summary>
        private const string Rows = "INSERT INTO Pult VALUES ('{a}', 'Alpha', ''); INSERT INTO Pult VALUES ('{b}', 'Beta', '');" +
            " INSERT INTO Pagers VALUES ('{p}', 'P1', '', '{a}', '', 1, 2, 0); INSERT INTO Pagers VALUES ('{q}', 'P2', '', '{a}', '', 3, 4, 0);" +
            " INSERT INTO Pagers VALUES ('{r}', 'P3', '', '{b}', '', 2, 1, 0);";

        /// <summary>
        /// Opens the main window on the consoles view with the given console selected.
        /// </summary>
        private static MainForm OpenConsoles(int row)
        {
            MainForm form = Open();
            Click(form, "toolStripButtonPultView");
            DataGridView grid = Grid(form);
            grid.CurrentCell = grid.Rows[row].Cells[0];
            return form;
        }

        /// <summary>
        /// What PagerSettings lists for a pager, row by row, or its message.
        /// </summary>
        private static string Info(string pager)
        {
            string shown = null;
            Dialogs(() => new PagerSettings(pager).ShowDialog(), f =>
            {
                ListView list = Get<ListView>(f, "lvPults");
                // Items are joined with | and their subitems with spaces. When the list is hidden,
                // the message label's text is returned instead.
                shown = list.Visible ? string.Join("|", list.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))))
                    : Get<Label>(f, "lbMessage").Text;
                f.Close();
            });
            return shown;
        }

        [Fact]
        public void NamesAndOutputsWrittenToAConsoleAreWhatPagerInfoReads()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Sql(Rows);
                File.WriteAllText(ws.ConsoleFile("COM1"), "Alpha\nOld\t4\t4\nP2\t1\t1\n");
                File.WriteAllText(ws.ConsoleFile("COM2"), "Beta\n");
                MainForm form = OpenConsoles(0);
                Assert.Empty(Dialogs(() => Click(form, "toolStripButtonSetNames")));
                // The name pass drops the line Old, adds P1 with outputs 0 0 and keeps P2's
                // existing 1 1.
                Assert.Equal(new[] { "Alpha", "P1\t0\t0", "P2\t1\t1" }, File.ReadAllLines(ws.ConsoleFile("COM1")));
                Click(form, "toolStripButtonSetAlarm");
                Assert.Equal(new[] { "Alpha", "P1\t1\t2", "P2\t3\t4" }, File.ReadAllLines(ws.ConsoleFile("COM1")));
                Assert.Equal("Alpha 2 3 4", Info("P2"));
                // P3 belongs to Beta, whose file never lists it.
                Assert.Equal("Pager P3 was not found.", Info("P3"));
                form.Dispose();

                form = OpenConsoles(1);
                Click(form, "toolStripButtonSetAlarm");
                // Beta's file held only its name and still does: the alarm pass writes no pager
                // lines there.
                Assert.Equal(new[] { "Beta" }, File.ReadAllLines(ws.ConsoleFile("COM2")));
                form.Dispose();
            }
        }

        [Fact]
        public void AConsoleThatIsNotConnectedFails()
        {
            using (Workspace ws = new Workspace())
            {
                ws.Sql(Rows);
                File.WriteAllText(ws.ConsoleFile("COM1"), "Alpha\n");
                MainForm form = OpenConsoles(1);
                // Row 1 is Beta, but only COM1 has a console file, and that file names Alpha.
                Assert.Equal(new[] { "No console named Beta" }, Dialogs(() => Click(form, "toolStripButtonSetNames"), Reply(DialogResult.OK)));
                form.Dispose();
            }
        }
    }
}
