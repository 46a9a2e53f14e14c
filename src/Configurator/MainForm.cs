/*
 * Loads the pager, pult, place and user tables into one shared typed DataSet when the form opens,
 * and lets the user switch among four views that all edit that same DataSet inside panel1. Only
 * one view is live at a time, held in CurrentView; the toolbar and menu handlers forward add,
 * delete and refresh requests to it. Saving writes each table back through its table adapter and
 * then accepts the changes, Undo rejects everything since the last accept, and closing the form
 * offers to save if any table still has changes. Other commands clear the History table, open the
 * help PDF and start the setup wizard.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data.OleDb;
using Configurator.Components;
using Configurator.Forms;

namespace Configurator
{
	public partial class MainForm : Form
    {
        /// <summary>
        /// The view shown in panel1; MainForm_Load sets it before any toolbar or menu handler can
        /// run, and every handler dereferences it without a null check.
        /// </summary>
        private IView CurrentView;
        /// <summary>
        /// Process started for the help PDF, kept so a later click can tell whether it is still
        /// running.
        /// </summary>
        private Process help_pr;
        private MenuStrip menuStrip1;
        private StatusStrip statusStrip1;
        private ToolStrip toolStrip1;
        private Panel panel1;
        private ToolStripButton toolStripButtonAdd;
        private ToolStripButton toolStripButtonDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonPultView;
        private ToolStripButton toolStripButtonPlaceView;
        private ToolStripButton toolStripButtonUserView;
        private ToolStripButton toolStripButtonSetNames;
        private ToolStripButton toolStripButtonSetAlarm;
        private ToolStripButton toolStripSplitButtonPagerView;
        private ToolStripSeparator toolStripButton1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ImageList imageList1;
        /// <summary>
        /// Single DataSet shared by every view and the wizard, so edits made in one view are seen
        /// by the others and saved together.
        /// </summary>
        private dataDataSet dsData1;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripButton tsbrnSave;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtnGetPagerInfo;
        private ToolStripMenuItem tsmnuUndo;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem clearHistoryToolStripMenuItem;
        /// <summary>
        /// Set up by the designer with the History delete statement and the Jet connection; used
        /// only by the clear-history command.
        /// </summary>
        private System.Data.OleDb.OleDbCommand oleDbCommand1;
        private System.Data.OleDb.OleDbConnection oleDbConnection1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem devicesViewToolStripMenuItem;
        private ToolStripMenuItem switchesToolStripMenuItem;
        private ToolStripMenuItem placesViewToolStripMenuItem;
        private ToolStripMenuItem usersViewToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonWizard;
        private ToolStripMenuItem setupWizardToolStripMenuItem;

        /// <summary>
        /// The COM port setting is resolved before the controls are built, so later code always
        /// finds a port name in it.
        /// </summary>
        public MainForm()
        {
            //Set Default Com Port
            if (Configurator.Properties.Settings.Default.ComPorts == "0")
            {
                // The setting value "0" is treated as "no port chosen yet"; the first detected
                // port replaces it.
                String port = USBPort.PortDetect.GetFirstPort();
                if (port == "")
                {
                    // With no port detected, "COM0" is stored instead, so the setting is never
                    // left at "0" or empty.
                    port = "COM0";
                    
                }
                Configurator.Properties.Settings.Default.ComPorts = port;
            }

           
            
            InitializeComponent();
        }

        /// <summary>
        /// Fills all four tables before the first view is created, because each view is given
        /// dsData1 in its constructor.
        /// </summary>
        private void MainForm_Load(Object sender, EventArgs e)
        {
            using (Configurator.dataDataSetTableAdapters.PagersTableAdapter tblPagers = new Configurator.dataDataSetTableAdapters.PagersTableAdapter())
            {
                tblPagers.Fill(dsData1.Pagers);
            }
            
            using (Configurator.dataDataSetTableAdapters.PultTableAdapter tblPult = new Configurator.dataDataSetTableAdapters.PultTableAdapter())
            {
                tblPult.Fill(dsData1.Pult);
            }

            using (Configurator.dataDataSetTableAdapters.PlacesTableAdapter tblPlaces = new Configurator.dataDataSetTableAdapters.PlacesTableAdapter())
            {
                tblPlaces.Fill(dsData1.Places);
            }

            using (Configurator.dataDataSetTableAdapters.UsersTableAdapter tblUsers = new Configurator.dataDataSetTableAdapters.UsersTableAdapter())
            {
                tblUsers.Fill(dsData1.Users);
            }            

            ShowPagersView();
        }

        /// <summary>
        /// Keeps the view buttons and the View menu in step, with id as the index into both arrays:
        /// 0 pagers, 1 pult, 2 places, 3 users. For id = 2, only the place button and place menu
        /// item end up checked.
        /// </summary>
        private void CheckMenuITool(int id)
        {
            // Pending edits in the outgoing view are committed before it is replaced.
            CurrentView.EndEdit();

            ToolStripButton[] toolStripButtonlist = new ToolStripButton[]
            {
                toolStripSplitButtonPagerView,
                toolStripButtonPultView,
                toolStripButtonPlaceView,
                toolStripButtonUserView,
                
            };

            ToolStripMenuItem[] toolStripMenuList = new ToolStripMenuItem[]
            {
                devicesViewToolStripMenuItem,
                switchesToolStripMenuItem,
                placesViewToolStripMenuItem,
                usersViewToolStripMenuItem,

            };

            // The loop bound comes from the button array, so both arrays must keep the same length
            // and the same order.
            for (int i = 0; i < toolStripButtonlist.Length; i++)
            {
                toolStripMenuList[i].Checked = (i == id);
                toolStripButtonlist[i].Checked = (i == id);                
            }
        }

        /// <summary>
        /// Each Show method builds a new view over dsData1, parents it to panel1, closes the
        /// previous view and only then stores the new one in CurrentView.
        /// </summary>
        private void ShowPultView()
        {
            PultView view = new PultView(dsData1);
            view.Parent = panel1;
            if (CurrentView != null) CurrentView.Close();
            view.Show();
            CurrentView = view;
            // Names and output buttons are shown only here, which matches the PultView checks in
            // their click handlers.
            toolStripButtonSetAlarm.Visible = true;
            tsbtnGetPagerInfo.Visible = false;
            toolStripButtonSetNames.Visible = true;

        }

        private void ShowPlaceView()
        {
            PlaceView view = new PlaceView(dsData1);
            view.Dock = DockStyle.Fill;
            view.Parent = panel1;
            if (CurrentView != null) CurrentView.Close();
            view.Show();
            CurrentView = view;
            toolStripButtonSetAlarm.Visible = false;
            toolStripButtonSetNames.Visible = false;
            tsbtnGetPagerInfo.Visible = false;
        }

        private void ShowUserView()
        {
            UsersView view = new UsersView(dsData1);
            view.Dock = DockStyle.Fill;
            view.Parent = panel1;
            if (CurrentView != null) CurrentView.Close();
            view.Show();
            CurrentView = view;
            toolStripButtonSetAlarm.Visible = false;
            toolStripButtonSetNames.Visible = false;
            tsbtnGetPagerInfo.Visible = false;
        }

        /// <summary>
        /// Also called from MainForm_Load, when CurrentView is still null, hence the null check
        /// before Close.
        /// </summary>
        private void ShowPagersView()
        {
            PagersView view = new PagersView(dsData1);
            view.Dock = DockStyle.Fill;
            view.Parent = panel1;
            if (CurrentView != null) CurrentView.Close();
            view.Show();
            CurrentView = view;
            toolStripButtonWizard.Visible = true;
            toolStripButtonSetAlarm.Visible = false;
            toolStripButtonSetNames.Visible = false;
            // Pager info is offered only in the pagers view.
            tsbtnGetPagerInfo.Visible = true;
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            CurrentView.AddObject();
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            CurrentView.DelObject();
        }

        /// <summary>
        /// Each view handler updates the check marks first, while CurrentView is still the old view
        /// whose edits CheckMenuITool ends.
        /// </summary>
        private void toolStripButtonPultView_Click(object sender, EventArgs e)
        {
            CheckMenuITool(1);
            ShowPultView();
       }

        private void toolStripButtonPlaceView_Click(object sender, EventArgs e)
        {
            CheckMenuITool(2);
            ShowPlaceView();
        }

        private void toolStripButtonUserView_Click(object sender, EventArgs e)
        {
            CheckMenuITool(3);
            ShowUserView();
        }

        private void toolStripSplitButtonPagerView_Click(object sender, EventArgs e)
        {
            CheckMenuITool(0);
            ShowPagersView();
        }

        private void toolStripButtonSetNames_Click(object sender, EventArgs e)
        {
            // The view is identified by its Name string before casting; with any other view the
            // click does nothing.
            if (CurrentView.Name == "PultView")
            {
                
                PultView vwPult = CurrentView as PultView;
                vwPult.SetNames(sender, e);

            }
        }

        private void toolStripButtonSetAlarm_Click(object sender, EventArgs e)
        {
            if (CurrentView.Name == "PultView")
            {

                PultView vwPult = CurrentView as PultView;
                vwPult.SetOutput(sender, e);
            }
        }

       
        
        private void aboutToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            AboutBox1 about = new AboutBox1();
            about.ShowDialog();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptionsDlg optForm = new OptionsDlg();
            // The view is refreshed only when the options dialog returns OK.
            if (optForm.ShowDialog() == DialogResult.OK)
            {
                CurrentView.UpdateData();
            }
        }

        /// <summary>
        /// Returns true only if every table adapter update succeeds; on any exception it shows the
        /// error and returns false without calling AcceptChanges, so the unsaved changes are kept.
        /// The view is refreshed in both cases.
        /// </summary>
        private bool SaveData()
        {
            bool Result = false;
            try
            {
                // Tables are written in this order: Pult, Places, Users, then Pagers last.
                using (
                    Configurator.dataDataSetTableAdapters.PultTableAdapter tblPult = new Configurator.dataDataSetTableAdapters.PultTableAdapter())
                {
                    tblPult.Update(dsData1.Pult);
                }

                using (
                    Configurator.dataDataSetTableAdapters.PlacesTableAdapter tblPlaces = new Configurator.dataDataSetTableAdapters.PlacesTableAdapter())
                {
                    tblPlaces.Update(dsData1.Places);
                }

                using (
                    Configurator.dataDataSetTableAdapters.UsersTableAdapter tblUsers = new Configurator.dataDataSetTableAdapters.UsersTableAdapter())
                {
                    tblUsers.Update(dsData1.Users);
                }

                using (
                    Configurator.dataDataSetTableAdapters.PagersTableAdapter tblPagers = new Configurator.dataDataSetTableAdapters.PagersTableAdapter())
                {
                     // The pagers view is told to drop focus so edits still held in its controls
                     // reach the DataSet before the update.
                     if (CurrentView is PagersView)
                     {
                         PagersView view = (PagersView)CurrentView;
                         view.focusOut();
                     }
                    // Focus must be removed from combo boxes before saving   
                    toolStrip1.Focus();
                    
                    // Delete rows with null values
                    System.Collections.ArrayList PagerRows = new System.Collections.ArrayList();
                    // Rows are copied into a separate list first, because removing rows from a
                    // collection while enumerating it throws.
                    PagerRows.AddRange(dsData1.Pagers.Rows);
                    foreach (dataDataSet.PagersRow Row in PagerRows)
                    {
                        // Deleted rows are skipped, since reading fields of a deleted row throws.
                        if (Row.RowState != DataRowState.Deleted)
                        {
                            // A pager row with any of columns 1 to 4 empty is removed from the
                            // table, so it is not sent to the database.
                            if (Row[1] is DBNull || Row[2] is DBNull || Row[3] is DBNull || Row[4] is DBNull)
                            {
                                dsData1.Pagers.RemovePagersRow(Row);
                            }
                        }
                    }
                    // End Editing
                    foreach (DataRow Row in dsData1.Pagers.Rows)
                    {
                        // Ends any row still in edit mode so its proposed values are part of the
                        // update.
                        Row.EndEdit();
                    }

                    tblPagers.Update(dsData1.Pagers);
                 
                }
                // Accept changes in the data set
                dsData1.AcceptChanges();
                // Reached only after all four updates and AcceptChanges have completed without an
                // exception.
                Result = true;
            }
            catch (Exception ex)
            {
                // The message joins a localized heading with the exception text.
                MessageBox.Show(ResourceReader.GetString("OperationNСomplete") + "\n" + ex.Message, ResourceReader.GetString("Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            CurrentView.UpdateData();
            return Result;
        }
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void tsmnuUndo_Click(object sender, EventArgs e)
        {
            // Reverts every table to its state after the last load or successful save, then
            // refreshes the current view to show it.
            dsData1.RejectChanges();
            CurrentView.UpdateData();
        }

        private void tsbtnGetPagerInfo_Click(object sender, EventArgs e)
        {
            // Same Name check as the pult buttons; the pager info button is shown only in the
            // pagers view.
            if (CurrentView.Name == "PagersView")
            {

                PagersView vwPagers = CurrentView as PagersView;
                vwPagers.ShowPagerSettings();
            }
        }
       

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // GetChanges returns null for a table with no added, modified or deleted rows, so the
            // prompt appears only when some table has unsaved edits.
            if (dsData1.Pagers.GetChanges() != null || dsData1.Pult.GetChanges() != null || dsData1.Places.GetChanges() != null || dsData1.Users.GetChanges() != null)
            {
                DialogResult res = MessageBox.Show(ResourceReader.GetString("SaveChanges"), ResourceReader.GetString("Confirmation"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                
                switch (res)
                {
                    // No lets the form close and the edits are dropped.
                    case DialogResult.No:
                        break;
                    case DialogResult.Yes:
                        // Closing is cancelled when the save fails, so the user can see the error
                        // and keep the data.
                        e.Cancel = !SaveData();
                        break;
                    case DialogResult.Cancel:
                        // Cancel keeps the form open without saving.
                        e.Cancel = true;
                        break;
                }           
            }
           
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
                
                // A new process is started when none has been recorded or the previous one has
                // ended; Process.Start with a file name can return null, which leads to a fresh
                // start on the next click.
                if (help_pr == null || help_pr.HasExited)
                {
                    
                    help_pr = Process.Start("Help_1710C.pdf");
                }
                else
                {
                    // Otherwise Start is called again on the process that is still recorded.
                    help_pr.Start();
                }
        }

        private void clearHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes.
            DialogResult res = MessageBox.Show(ResourceReader.GetString("DelHistConf"), ResourceReader.GetString("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                this.oleDbConnection1.Open();
                try
                {
                    // Runs the delete statement set up on oleDbCommand1 against the History table.
                    this.oleDbCommand1.ExecuteNonQuery();
                }
                finally
                {
                    // The connection is closed even when the delete throws.
                    this.oleDbConnection1.Close();
                }
            }
        }

        /// <summary>
        /// Opens a modeless wizard over the shared DataSet; each click creates another instance.
        /// </summary>
        private void toolStripButtonWizard_Click(object sender, EventArgs e)
        {
            
            SetupWizard wizard = new SetupWizard(dsData1);
            wizard.Show();
        }

        /// <summary>
        /// The menu item does the same as the wizard toolbar button.
        /// </summary>
        private void setupWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetupWizard wizard = new SetupWizard(dsData1);
            wizard.Show();
        }

    }
}
