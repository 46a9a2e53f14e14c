/*
 * Checks the table adapters against the workspace database. Written rows must read back the same,
 * a missing database file must make Fill throw, and clearing the history must wait for a Yes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Configurator.dataDataSetTableAdapters;
using Xunit;
using static Configurator.Tests.Workspace;

namespace Configurator.Tests
{
    public class DataTests
    {
        [Fact]
        public void AdaptersWriteWhatANewFillReadsBack()
        {
            using (Workspace ws = new Workspace())
            {
                dataDataSet ds = new dataDataSet();
                dataDataSet.PultRow pult = ds.Pult.NewPultRow();
                pult.ID = "{a}";
                pult.Name = "Alpha";
                ds.Pult.AddPultRow(pult);
                dataDataSet.PagersRow pager = ds.Pagers.NewPagersRow();
                pager.ID = "{p}";
                pager.Name = "P1";
                pager.PultRow = pult;
                pager.G = 3;
                pager.Type = true;
                ds.Pagers.AddPagersRow(pager);
                new PultTableAdapter().Update(ds.Pult);
                new PagersTableAdapter().Update(ds.Pagers);
                pager.N = 4;
                // After the first Update the row is accepted, so setting N makes it Modified. This
                // call therefore runs the UPDATE, matched on the original ID.
                new PagersTableAdapter().Update(ds.Pagers);
                pult.Delete();
                // Only the console is deleted; the pager read back below still holds its PultID.
                new PultTableAdapter().Update(ds.Pult);

                dataDataSet read = new dataDataSet();
                new PagersTableAdapter().Fill(read.Pagers);
                // Filling twice still gives one row, because ClearBeforeFill empties the table
                // first.
                new PagersTableAdapter().Fill(read.Pagers);
                dataDataSet.PagersRow row = (dataDataSet.PagersRow)read.Pagers.Rows.Find("{p}");
                Assert.Equal(1, read.Pagers.Rows.Count);
                // PlaceID and UserID were never set, so they read back as DBNull; G and N come
                // back as bytes.
                Assert.Equal(new object[] { "{p}", "P1", DBNull.Value, "{a}", DBNull.Value, (byte)3, (byte)4, true }, row.ItemArray);
                Assert.Empty(ws.Sql("SELECT ID FROM Pult"));
            }
        }

        [Fact]
        public void OpeningAMissingDatabaseFails()
        {
            using (Workspace ws = new Workspace())
            {
                File.Delete(Path.Combine(ws.Dir, "DataBase/data.mdb"));
                Assert.ThrowsAny<Exception>(() => new UsersTableAdapter().Fill(new dataDataSet().Users));
                // Fill must not create the missing file.
                Assert.False(File.Exists(Path.Combine(ws.Dir, "DataBase/data.mdb")));
            }
        }

        [Fact]
        public void ClearHistoryEmptiesHistoryAfterYes()
        {
            using (Workspace ws = new Workspace())
            using (MainForm form = new MainForm())
            {
                ws.Sql("INSERT INTO History (PagerID, Event) VALUES ('{p}', 'alarm')");
                // No leaves the row in place, while Yes deletes it, and the question is the only
                // message shown.
                Dialogs(() => Call(form, "clearHistoryToolStripMenuItem_Click", null, EventArgs.Empty), Reply(DialogResult.No));
                Assert.Single(ws.Sql("SELECT ID FROM History"));
                var shown = Dialogs(() => Call(form, "clearHistoryToolStripMenuItem_Click", null, EventArgs.Empty), Reply(DialogResult.Yes));
                Assert.Equal(new[] { "Clear the history?" }, shown);
                Assert.Empty(ws.Sql("SELECT ID FROM History"));
            }
        }
    }
}
