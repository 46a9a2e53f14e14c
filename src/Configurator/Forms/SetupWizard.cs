/*
 * Runs a four-page setup wizard that edits the caller's dataset: an intro page, serial port
 * selection, assignment of pagers to pults, and default location and user. Entering the port page
 * starts a background scan whose result passes through the static _ports field to portSelect1 once
 * the scan completes. Leaving the port page adds a Pult row for each selected name and stores the
 * chosen ports in Settings. The pult page loads lvPagers from the Pagers table, and the user then
 * edits that list. Leaving the defaults page finds or creates the place and user, then SaveData
 * writes the list back to the Pult and Pagers tables and can send the names to the pult devices.
 */
namespace Configurator.Forms {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Threading;
    using Configurator.dataDataSetTableAdapters;
    using Configurator.Components;
    using USBPort;
    using Configurator.Properties;

    /// <summary>
    /// Works on the dataset passed in, not on a copy, so rows it adds, edits or deletes are seen by
    /// the caller as well as written to the database through table adapters.
    /// </summary>
    public class SetupWizard : Form {

        /// <summary>
        /// Dataset shared with the caller; every lookup and edit in this form goes through it.
        /// </summary>
        private dataDataSet _ds;
        /// <summary>
        /// Filled by bkgUpdatePorts_DoWork on the worker thread and read by
        /// bkgUpdatePorts_RunWorkerCompleted on the UI thread; being static, it is one field for
        /// all instances of the form.
        /// </summary>
        private static Dictionary<string, string> _ports;

        private System.ComponentModel.IContainer components;
        private Gui.Wizard.Wizard wizard1;
        private Gui.Wizard.WizardPage wizardPage1;
        private Gui.Wizard.WizardPage wpPortSelection;
        private Gui.Wizard.InfoPage infoPage1;
        private Gui.Wizard.Header header1;
        private Gui.Wizard.WizardPage wpPultSelection;
        private System.Windows.Forms.Panel panel1;
        private Gui.Wizard.Header header2;
        private Configurator.Components.PortSelect portSelect1;
        private System.Windows.Forms.Button btRemoveDevice;
        private System.Windows.Forms.Button btAddDevice;
        private System.Windows.Forms.ListView lvPagers;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private Gui.Wizard.WizardPage wpDefaults;
        private Gui.Wizard.Header header3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbDefLocation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDefUser;
        private System.Windows.Forms.CheckBox chbWriteNamesToPult;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.ProgressBar pbPortsUpdate;
        private System.ComponentModel.BackgroundWorker bkgUpdatePorts;

        public SetupWizard(dataDataSet ds) {
            this._ds = ds;
            InitializeComponent();
            // Subscribed after InitializeComponent, since portSelect1 is created there and is null
            // before it.
            portSelect1.OnPortRenaming += new PortSelect.PortRenamingHandle(portSelect1_OnPortRenaming);
        }

        /// <summary>
        /// Escape value for use inside a quoted row filter literal
        /// </summary>
        /// <param name="value">value to escape</param>
        /// <returns>escaped value</returns>
        private static string escapeFilterValue(string value) {
            // Doubles each single quote so the value can sit inside a quoted DataTable filter,
            // e.g. O'Neil becomes O''Neil and the filter Name='O''Neil' still parses; null stays
            // null, which string.Format prints as an empty string.
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Port renaming handler function
        /// </summary>
        /// <param name="oldName">old port name</param>
        /// <param name="newName">new port name</param>
        void portSelect1_OnPortRenaming(string oldName, string newName) {
            // Find pult by old name
            dataDataSet.PultRow[] rows = (dataDataSet.PultRow[])this._ds.Pult.Select(string.Format("Name='{0}'", escapeFilterValue(oldName)));
            // No pult carries the old name, so there is nothing to rename and nothing is written.
            if (rows.Length == 0) {
                return;
            }
            // Only the first match is renamed; names are not checked for uniqueness here.
            dataDataSet.PultRow row = rows[0];
            // Rename it
            row.BeginEdit();
            row.Name = newName;
            row.EndEdit();
            // Save changed data to DB
            using (PultTableAdapter ta = new PultTableAdapter()) {
                // Update sends every pending change in the Pult table, not only this renamed row.
                ta.Update(this._ds.Pult);
            }
        }

        /// <summary>
        /// Setup form loaded function
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void SetupWizard_Load(object sender, EventArgs e) {
            // Makes the Resources strings used in this form's messages and labels follow the
            // current thread's UI culture.
            Resources.Culture = Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Read data from dataset
        /// </summary>
        /// <param name="ds">dataset to read</param>
        private void ReadData(dataDataSet ds) {
            // Clear old records
            this.lvPagers.Items.Clear();
            // Enumerate devices; Select() leaves out rows deleted in the main window and not yet
            // saved
            foreach (dataDataSet.PagersRow dr in ds.Pagers.Select()) {
                // Read data
                string pager = dr.Name;
                // Parent pult reached through the dataset relation; its name fills the second
                // column, so each list item is a pair of pager name and pult name.
                dataDataSet.PultRow pdr = dr.PultRow;
                // Create list item
                ListViewItem item = new ListViewItem();
                item.Text = pager;
                item.SubItems.Add(pdr.Name);
                // Add list item
                this.lvPagers.Items.Add(item); 
            }
        }

        #region UI handlers

        /// <summary>
        /// Pagers list changed event handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void lvPagers_SelectedIndexChanged(object sender, EventArgs e) {
            // Enable/disable delete button
            this.btRemoveDevice.Enabled = (this.lvPagers.SelectedItems.Count > 0);
        }

        /// <summary>
        /// handle button "add new pager to pult" click event
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event args</param>
        private void btAddDevice_Click(object sender, EventArgs e) {
            // Create new pager dialog
            AddPager ap = new AddPager();
            // Show it
            DialogResult dr = ap.ShowDialog();
            // Test dialog result and names
            if ((dr == DialogResult.OK) && (ap.PagerName != "") && (ap.PultName != "")) {
                // Find pager
                bool found = false;
                // Pager names act as keys in the list: adding a name that is already listed moves
                // it to the new pult instead of adding a second row, e.g. adding (P5, Pult2) while
                // (P5, Pult1) exists leaves one row (P5, Pult2).
                foreach (ListViewItem item in this.lvPagers.Items) {
                    if (item.Text == ap.PagerName) {
                        found = true;
                        if (item.SubItems[1].Text != ap.PultName) {
                            item.SubItems[1].Text = ap.PultName;
                        }
                        break;
                    }
                }
                // Create new item
                if (!found) {
                    // Create new pager item
                    ListViewItem item = new ListViewItem();
                    item.Text = ap.PagerName;
                    item.SubItems.Add(ap.PultName);
                    // Add pager
                    this.lvPagers.Items.Add(item);
                }
            }
            // The dialog is disposed whether it was confirmed or cancelled.
            ap.Dispose();
        }

        /// <summary>
        /// Handle button "remove pager from pult" click event.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event args</param>
        private void btRemoveDevice_Click(object sender, EventArgs e) {
            // Remove selected device(s) from list
            foreach (ListViewItem item in this.lvPagers.SelectedItems) {
                // Only the list changes here; matching Pagers rows are deleted later by SaveData,
                // which removes every row whose name is no longer listed.
                item.Remove();
            }
        }

        /// <summary>
        /// Start port setup when page is shown from next
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event parameters</param>
        private void wpPortSelection_ShowFromNext(object sender, EventArgs e) {
            // Scanning on every forward entry keeps the port list current.
            startPortSetup();
        }

        /// <summary>
        /// Start port setup when page is shown from back
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event parameters</param>
        private void wpPortSelection_ShowFromBack(object sender, EventArgs e) {
            // Coming back from a later page scans again too, so ports plugged in meanwhile appear.
            startPortSetup();
        }

        /// <summary>
        /// Start port selection operation
        /// </summary>
        private void startPortSetup() {
            // Skip if op is currently active
            if (this.bkgUpdatePorts.IsBusy) {
                // RunWorkerAsync throws InvalidOperationException while the worker is busy, so a
                // scan already running is left to finish.
                return;
            }
            // Disable Next button
            this.wizard1.NextEnabled = false;
            // Start port setup operation
            this.bkgUpdatePorts.RunWorkerAsync();
        }

        /// <summary>
        /// Save port selection to settings on page exit from next
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event parameters</param>
        private void wpPortSelection_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e) {
            // Read selected ports and data
            Dictionary<string, string> data = this.portSelect1.GetSelectedData();
            // Add new pults to dataset
            dataDataSet.PultRow[] rows;
            // Each selected entry's value is taken as a pult name; a Pult row is added only for
            // names not already in the table, so passing this page again does not duplicate pults.
            dataDataSet.PultRow row;
            foreach (KeyValuePair<string, string> kvp in data) {
                // Check if pult exists
                rows = (dataDataSet.PultRow[])this._ds.Pult.Select(string.Format("Name='{0}'", escapeFilterValue(kvp.Value)));
                if (rows.Length == 0) {
                    // Create new row
                    try {
                        row = this._ds.Pult.NewPultRow();
                        // The "B" format gives a GUID in braces, the same ID form used for every
                        // row created in this form.
                        row.ID = Guid.NewGuid().ToString("B");
                        // A failure to build or add the row is swallowed, so that pult is simply
                        // missing from the table.
                        row.Name = kvp.Value;
                        // Add row
                        this._ds.Pult.AddPultRow(row);
                    } catch {
                        // Silently ignore exceptions
                    }
                }
            }
            // Write data to database
            using (PultTableAdapter ta = new PultTableAdapter()) {
                // New pults are stored at once, so they exist before the pult page and SaveData
                // look them up by name.
                ta.Update(this._ds.Pult);
            }
            // Write data to settings
            Settings.Default.ComPorts = this.portSelect1.SelectedPorts;
            // The saved port string is what WriteNamesToPult later reads back through
            // Settings.Default.ComPorts.
            Settings.Default.Save();
        }

        /// <summary>
        /// On show pult selection from next handler
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event paramereters</param>
        private void wpPultSelection_ShowFromNext(object sender, EventArgs e) {
            // Reloading only on forward entry means list edits survive Back from the defaults
            // page, but are replaced by the dataset contents when the page is reached again from
            // the port page.
            this.ReadData(this._ds);
        }

        /// <summary>
        /// On page close from next handler
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">page event arguments</param>
        private void wpPultSelection_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e) {
        }

        /// <summary>
        /// Save changed configuration to dataset and database
        /// </summary>
        /// <param name="plr">Place getting devices</param>
        /// <param name="ur">User own this config</param>
        private bool SaveData(dataDataSet.PlacesRow plr, dataDataSet.UsersRow ur) {
            // Names of all listed pagers, collected so that the pass after the loop can delete
            // rows whose pager is no longer listed.
            List<string> pagers = new List<string>();
            //initial flags values
            bool pagersChanged = false;
            bool pultsChanged = false;
            // Add new devices and update existsng ones
            foreach (ListViewItem item in this.lvPagers.Items) {
                string pg = item.Text;
                string pult = item.SubItems[1].Text;
                // Save device name for later removal
                pagers.Add(pg);
                // Get pult row
                dataDataSet.PultRow pultrow = null;
                // Try to read row name
                try {
                    // Indexing [0] on an empty result throws, and the empty catch turns that into
                    // pultrow == null, which sends control to the creation branch below.
                    pultrow = (dataDataSet.PultRow)this._ds.Pult.Select(string.Format("Name = '{0}'", escapeFilterValue(pult)))[0];
                } catch {
                }
                if (pultrow == null) {
                    // Try to create pult row
                    try {
                        pultrow = this._ds.Pult.NewPultRow();
                        pultrow.ID = Guid.NewGuid().ToString("B");
                        pultrow.Name = pult;
                        pultrow.Comment = "";
                        // Add pult to dataset
                        this._ds.Pult.AddPultRow(pultrow);
                        pultsChanged = true;
                    } catch (Exception e) {
                        MessageBox.Show(string.Format(Resources.SetupWizard_SaveData_Adding_pult_Error_,
                            pult, e.Message), Resources.SetupWizard_SaveData_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returning false cancels leaving the defaults page; rows already changed
                        // in the dataset up to this point stay changed.
                        return false;
                    }
                }
                // Find dataset row
                bool found = false;
                // Pagers are matched by name; an existing pager gets a new parent only when its
                // pult name differs, so unchanged rows are not marked modified.
                foreach (dataDataSet.PagersRow pr in this._ds.Pagers.Select()) {
                    // When found
                    if (pr.Name == pg) {
                        // Modify data
                        if (pr.PultRow.Name != pult) {
                            pr.BeginEdit();
                            pr.PultRow = pultrow;
                            pr.EndEdit();
                            pagersChanged = true;
                        }
                        // Mark as found
                        found = true;
                        break;
                    }
                }
                // Add row to dataset
                if (!found) {
                    // Try to create row
                    try {
                        dataDataSet.PagersRow pr = this._ds.Pagers.NewPagersRow();
                        // Set values
                        pr.ID = System.Guid.NewGuid().ToString("B");
                        // New pagers start with G and N set to 1 and Type false; both the ID
                        // columns and the relation rows are set.
                        pr.G = 1;
                        pr.N = 1;
                        pr.Name = pg;
                        pr.PlaceID = plr.ID;
                        pr.PlacesRow = plr;
                        pr.PultID = pultrow.ID;
                        pr.PultRow = pultrow;
                        pr.Type = false;
                        // If the user lookup on the defaults page failed, ur is null and this
                        // throws, which the catch below reports before returning false; a null plr
                        // fails the same way two lines above.
                        pr.UserID = ur.ID;
                        pr.UsersRow = ur;
                        // Add row
                        this._ds.Pagers.AddPagersRow(pr);
                        pagersChanged = true;
                    } catch (Exception e) {
                        MessageBox.Show(string.Format(Resources.SetupWizard_SaveData_Error_adding_new_pager_, pult, e.Message),
                            Resources.SetupWizard_SaveData_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                
            }
            // Delete missing devices
            foreach (dataDataSet.PagersRow pr in this._ds.Pagers.Select()) {
                // Find current pager in current devices
                string pg = pr.Name;
                if (!pagers.Contains(pg)) {
                    // Delete row from data set
                    pr.Delete();
                    pagersChanged = true;
                }
            }
            // Save new pults to database
            if (pultsChanged) {
                try {
                    using (PultTableAdapter ad = new PultTableAdapter()) {
                        ad.Update(this._ds.Pult);
                    }
                } catch (Exception e  ) {
                    // Write errors are only shown; SaveData still returns true, so the wizard goes
                    // on.
                    showErrorMessage(string.Format(Resources.SetupWizard_SaveData_Error_white_writing_changes_to_database, e.Message));
                }
            }
            // Save changed data to database
            if (pagersChanged) {
                try {
                    using (PagersTableAdapter ad = new PagersTableAdapter()) {
                        ad.Update(this._ds.Pagers);
                    }
                } catch (Exception e) {
                    showErrorMessage(string.Format(Resources.SetupWizard_SaveData_Error_white_writing_changes_to_database, e.Message));
                }
            }
            // Write changes to pult, when the defaults page asks for it
            if (this.chbWriteNamesToPult.Checked) {
                // Runs after the database writes and uses the list contents, not the dataset.
                WriteNamesToPult();
            }
            return true;
        }

        /// <summary>
        /// Write names of pagers to pult display
        /// </summary>
        private void WriteNamesToPult() {
            // Create pult instance
            CUSBPort pult = CUSBPort.GetInstance(Settings.Default.ComPorts, Settings.Default.BoudRate);
            // Create dictionary
            Dictionary<string, List<string>> pultnames = new Dictionary<string, List<string>>();
            // Enumerate listview items
            foreach (ListViewItem item in this.lvPagers.Items) {
                // Read data
                string pultname = item.SubItems[1].Text;
                // Groups pager names by pult, e.g. items (A, P1), (B, P1), (C, P2) give P1: [A, B]
                // and P2: [C], so each pult gets a single write holding all its pagers.
                List<string> pagers = pultnames.ContainsKey(pultname) ? pultnames[pultname] : new List<string>();
                // Add pager
                pagers.Add(item.Text);
                pultnames[pultname] = pagers;
            }
            // Write names to all pults
            foreach (KeyValuePair<string, List<string>> kvp in pultnames) {
                // Write display data
                try {
                    // Each pult is written and then reset on its own; an exception for one pult is
                    // shown and the loop goes on with the next.
                    pult.SetPultNames(kvp.Key, kvp.Value.ToArray());
                    // Run pult
                    pult.ResetPult(kvp.Key);
                } catch(Exception ex) {
                    // Show general exception
                    showErrorMessage(string.Format(Resources.SetupWizard_WriteNamesToPult_Error_while_writing_pager_names_to_pult, kvp.Key, ex.Message));
                }
            }
        }

        /// <summary>
        /// Display standard error message
        /// </summary>
        /// <param name="error">error text</param>
        private static void showErrorMessage(string error) {
            // Shared by the save and write paths so every error box has the same caption and icon.
            MessageBox.Show(error, Resources.SetupWizard_SaveData_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        /// <summary>
        /// Fills both combo boxes from the Places and Users tables; with an empty table, "default"
        /// is offered and shown so the page always has a value to save.
        /// </summary>
        private void wpDefaults_ShowFromNext(object sender, EventArgs e) {
            // Fill entries
            this.cbDefLocation.Items.Clear();
            foreach (dataDataSet.PlacesRow r in this._ds.Places) {
                this.cbDefLocation.Items.Add(r.Name);
            }
            if (this.cbDefLocation.Items.Count == 0) {
                string def = "default";
                this.cbDefLocation.Items.Add(def);
                this.cbDefLocation.Text = def;
            } else if (this.cbDefLocation.Text == "") {
                // The first place is preselected only when the box shows no text.
                this.cbDefLocation.SelectedIndex = 0;
            }
            // Fill users
            this.cbDefUser.Items.Clear();
            foreach (dataDataSet.UsersRow u in this._ds.Users) {
                this.cbDefUser.Items.Add(u.Name);
            }
            if (this.cbDefUser.Items.Count == 0) {
                string def = "default";
                this.cbDefUser.Items.Add(def);
                this.cbDefUser.Text = def;
            } else if (this.cbDefUser.SelectedIndex < 0) {
                // Unlike the location box, the user box is tested by SelectedIndex, and the first
                // user is preselected when no item is selected.
                this.cbDefUser.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Resolves the chosen place and user by name, creating and storing either one when
        /// missing, then hands both rows to SaveData; a failure in either block leaves that row
        /// null.
        /// </summary>
        private void wpDefaults_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e) {
            // Config params
            string loc = this.cbDefLocation.Text;
            dataDataSet.PlacesRow pr = null;
            dataDataSet.UsersRow ur = null;
            // Create new config fields
            // Creating location
            try {
                // Matched by exact name through the escaped filter; the first match is used.
                dataDataSet.PlacesRow[] prv = (dataDataSet.PlacesRow[])this._ds.Places.Select(string.Format("Name = '{0}'", escapeFilterValue(loc)));
                if (prv.Length == 0) {
                    // Read parent
                    dataDataSet.PlacesRow[] parents = (dataDataSet.PlacesRow[])this._ds.Places.Select("ParentID = ''");
                    pr = this._ds.Places.NewPlacesRow();
                    pr.Name = loc;
                    pr.ID = Guid.NewGuid().ToString("B");
                    pr.ParentID = (parents.Length == 0) ? "" : parents[0].ID;
                    pr.Comment = "";
                    this._ds.Places.AddPlacesRow(pr);
                    using (PlacesTableAdapter pta = new PlacesTableAdapter()) {
                        // Written at once so the place row exists in the database before SaveData
                        // adds pagers that refer to it.
                        pta.Update(this._ds.Places);
                    }
                } else {
                    pr = prv[0];
                }
            } catch (Exception ex) {
                showErrorMessage(string.Format(Resources.SetupWizard_SaveData_Error_white_writing_changes_to_database, ex.Message));
            }
            // Creating user
            string us = this.cbDefUser.Text;
            try {
                // Same find-or-create pattern as the place above, with empty comment and phone
                // number for a new user.
                dataDataSet.UsersRow[] urv = (dataDataSet.UsersRow[])this._ds.Users.Select(string.Format("Name = '{0}'", escapeFilterValue(us)));
                if (urv.Length == 0) {
                    ur = this._ds.Users.NewUsersRow();
                    ur.Name = us;
                    ur.Comment = "";
                    ur.PhoneNum = "";
                    ur.ID = Guid.NewGuid().ToString("B");
                    this._ds.Users.AddUsersRow(ur);
                    using (UsersTableAdapter uta = new UsersTableAdapter()) {
                        uta.Update(this._ds.Users);
                    }
                } else {
                    ur = urv[0];
                }
            } catch (Exception ex) {
                showErrorMessage(string.Format(Resources.SetupWizard_SaveData_Error_white_writing_changes_to_database, ex.Message));
            }
            // Write dataset to db; a failed save keeps the wizard open
            e.Cancel = !this.SaveData(pr, ur);
        }

        /// <summary>
        /// Find available ports on background thread
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event parameters</param>
        private void bkgUpdatePorts_DoWork(object sender, DoWorkEventArgs e) {
            // Runs on the worker thread; reporting 1 before the scan makes the ProgressChanged
            // handler on the UI thread show the busy state, so GetPorts does not freeze the form.
            this.bkgUpdatePorts.ReportProgress(1);
            _ports = this.portSelect1.GetPorts();
            // 0 signals that the scan has finished and turns the busy display off.
            this.bkgUpdatePorts.ReportProgress(0);
        }

        /// <summary>
        /// Progress changed handler for ports update in background thread
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event parameters</param>
        private void bkgUpdatePorts_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // Process
            if (e.ProgressPercentage == 0) {
                // Hide progress
                this.pbPortsUpdate.Style = ProgressBarStyle.Blocks;
                // 0 means done, and any other value means busy; the handler runs on the UI thread,
                // so it may touch controls.
                this.pbPortsUpdate.Value = 0;
                // Allow port list adding
                this.wizard1.NextEnabled = true;
                // Display ready
                this.lbStatus.Text = Resources.AddPager_bkwCheckPort_ProgressChanged_Ready;
            } else {
                // Show progress bar
                this.wizard1.NextEnabled = false;
                // Next is disabled again here, so the user cannot leave the page while a scan is
                // still running.
                this.pbPortsUpdate.Style = ProgressBarStyle.Marquee;
                // Display checking ports.
                this.lbStatus.Text = Resources.AddPager_bkwCheckPort_ProgressChanged_Checking;
            }
        }

        /// <summary>
        /// Work complete event on background thread
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event args</param>
        private void bkgUpdatePorts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // A failed scan is shown and loads no ports: the marquee stops and Next stays off, so
            // Back and Next again scan anew.
            if (e.Error != null) {
                // The ports found are not applied on error; the error text replaces the status
                // label.
                this.pbPortsUpdate.Style = ProgressBarStyle.Blocks;
                this.lbStatus.Text = e.Error.Message;
                return;
            }
            // Runs on the UI thread, where portSelect1 can be updated with the scan result stored
            // by DoWork.
            this.portSelect1.SetPorts(_ports);
        }

        /// <summary>
        /// Disposes the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every handler in this form; the order given to
        /// Pages.AddRange sets the page order, and ApplyResources loads localized text and layout
        /// for each control.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupWizard));
            this.bkgUpdatePorts = new System.ComponentModel.BackgroundWorker();
            this.wizard1 = new Gui.Wizard.Wizard();
            this.wpDefaults = new Gui.Wizard.WizardPage();
            this.chbWriteNamesToPult = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbDefLocation = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDefUser = new System.Windows.Forms.ComboBox();
            this.header3 = new Gui.Wizard.Header();
            this.wpPultSelection = new Gui.Wizard.WizardPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btRemoveDevice = new System.Windows.Forms.Button();
            this.btAddDevice = new System.Windows.Forms.Button();
            this.lvPagers = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.header2 = new Gui.Wizard.Header();
            this.wpPortSelection = new Gui.Wizard.WizardPage();
            this.portSelect1 = new Configurator.Components.PortSelect();
            this.lbStatus = new System.Windows.Forms.Label();
            this.pbPortsUpdate = new System.Windows.Forms.ProgressBar();
            this.header1 = new Gui.Wizard.Header();
            this.wizardPage1 = new Gui.Wizard.WizardPage();
            this.infoPage1 = new Gui.Wizard.InfoPage();
            this.wizard1.SuspendLayout();
            this.wpDefaults.SuspendLayout();
            this.wpPultSelection.SuspendLayout();
            this.panel1.SuspendLayout();
            this.wpPortSelection.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bkgUpdatePorts
            // 
            this.bkgUpdatePorts.WorkerReportsProgress = true;
            this.bkgUpdatePorts.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgUpdatePorts_DoWork);
            this.bkgUpdatePorts.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkgUpdatePorts_RunWorkerCompleted);
            this.bkgUpdatePorts.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bkgUpdatePorts_ProgressChanged);
            // 
            // wizard1
            // 
            resources.ApplyResources(this.wizard1, "wizard1");
            this.wizard1.Controls.Add(this.wpPortSelection);
            this.wizard1.Controls.Add(this.wizardPage1);
            this.wizard1.Controls.Add(this.wpDefaults);
            this.wizard1.Controls.Add(this.wpPultSelection);
            this.wizard1.Name = "wizard1";
            this.wizard1.Pages.AddRange(new Gui.Wizard.WizardPage[] {
                this.wizardPage1,
                this.wpPortSelection,
                this.wpPultSelection,
                this.wpDefaults});
            // 
            // wpDefaults
            // 
            this.wpDefaults.Controls.Add(this.chbWriteNamesToPult);
            this.wpDefaults.Controls.Add(this.label2);
            this.wpDefaults.Controls.Add(this.cbDefLocation);
            this.wpDefaults.Controls.Add(this.label1);
            this.wpDefaults.Controls.Add(this.cbDefUser);
            this.wpDefaults.Controls.Add(this.header3);
            resources.ApplyResources(this.wpDefaults, "wpDefaults");
            this.wpDefaults.IsFinishPage = false;
            this.wpDefaults.Name = "wpDefaults";
            this.wpDefaults.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpDefaults_CloseFromNext);
            this.wpDefaults.ShowFromNext += new System.EventHandler(this.wpDefaults_ShowFromNext);
            // 
            // chbWriteNamesToPult
            // 
            resources.ApplyResources(this.chbWriteNamesToPult, "chbWriteNamesToPult");
            this.chbWriteNamesToPult.Name = "chbWriteNamesToPult";
            this.chbWriteNamesToPult.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbDefLocation
            // 
            this.cbDefLocation.FormattingEnabled = true;
            resources.ApplyResources(this.cbDefLocation, "cbDefLocation");
            this.cbDefLocation.Name = "cbDefLocation";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbDefUser
            // 
            this.cbDefUser.FormattingEnabled = true;
            resources.ApplyResources(this.cbDefUser, "cbDefUser");
            this.cbDefUser.Name = "cbDefUser";
            // 
            // header3
            // 
            this.header3.BackColor = System.Drawing.SystemColors.Control;
            this.header3.CausesValidation = false;
            resources.ApplyResources(this.header3, "header3");
            this.header3.Name = "header3";
            // 
            // wpPultSelection
            // 
            this.wpPultSelection.Controls.Add(this.panel1);
            this.wpPultSelection.Controls.Add(this.header2);
            resources.ApplyResources(this.wpPultSelection, "wpPultSelection");
            this.wpPultSelection.IsFinishPage = false;
            this.wpPultSelection.Name = "wpPultSelection";
            this.wpPultSelection.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpPultSelection_CloseFromNext);
            this.wpPultSelection.ShowFromNext += new System.EventHandler(this.wpPultSelection_ShowFromNext);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btRemoveDevice);
            this.panel1.Controls.Add(this.btAddDevice);
            this.panel1.Controls.Add(this.lvPagers);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btRemoveDevice
            // 
            resources.ApplyResources(this.btRemoveDevice, "btRemoveDevice");
            this.btRemoveDevice.Image = Configurator.Properties.Resources.delete;
            this.btRemoveDevice.Name = "btRemoveDevice";
            this.btRemoveDevice.UseVisualStyleBackColor = true;
            this.btRemoveDevice.Click += new System.EventHandler(this.btRemoveDevice_Click);
            // 
            // btAddDevice
            // 
            this.btAddDevice.Image = Configurator.Properties.Resources.add;
            resources.ApplyResources(this.btAddDevice, "btAddDevice");
            this.btAddDevice.Name = "btAddDevice";
            this.btAddDevice.UseVisualStyleBackColor = true;
            this.btAddDevice.Click += new System.EventHandler(this.btAddDevice_Click);
            // 
            // lvPagers
            // 
            this.lvPagers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvPagers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2});
            resources.ApplyResources(this.lvPagers, "lvPagers");
            this.lvPagers.FullRowSelect = true;
            this.lvPagers.GridLines = true;
            this.lvPagers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPagers.Name = "lvPagers";
            this.lvPagers.UseCompatibleStateImageBehavior = false;
            this.lvPagers.View = System.Windows.Forms.View.Details;
            this.lvPagers.SelectedIndexChanged += new System.EventHandler(this.lvPagers_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // header2
            // 
            this.header2.BackColor = System.Drawing.SystemColors.Control;
            this.header2.CausesValidation = false;
            resources.ApplyResources(this.header2, "header2");
            this.header2.Name = "header2";
            // 
            // wpPortSelection
            // 
            this.wpPortSelection.Controls.Add(this.portSelect1);
            this.wpPortSelection.Controls.Add(this.lbStatus);
            this.wpPortSelection.Controls.Add(this.pbPortsUpdate);
            this.wpPortSelection.Controls.Add(this.header1);
            resources.ApplyResources(this.wpPortSelection, "wpPortSelection");
            this.wpPortSelection.IsFinishPage = false;
            this.wpPortSelection.Name = "wpPortSelection";
            this.wpPortSelection.CloseFromNext += new Gui.Wizard.PageEventHandler(this.wpPortSelection_CloseFromNext);
            this.wpPortSelection.ShowFromBack += new System.EventHandler(this.wpPortSelection_ShowFromBack);
            this.wpPortSelection.ShowFromNext += new System.EventHandler(this.wpPortSelection_ShowFromNext);
            // 
            // portSelect1
            // 
            resources.ApplyResources(this.portSelect1, "portSelect1");
            this.portSelect1.Name = "portSelect1";
            this.portSelect1.SelectedPorts = "";
            // 
            // lbStatus
            // 
            resources.ApplyResources(this.lbStatus, "lbStatus");
            this.lbStatus.Name = "lbStatus";
            // 
            // pbPortsUpdate
            // 
            resources.ApplyResources(this.pbPortsUpdate, "pbPortsUpdate");
            this.pbPortsUpdate.Name = "pbPortsUpdate";
            // 
            // header1
            // 
            this.header1.BackColor = System.Drawing.SystemColors.Control;
            this.header1.CausesValidation = false;
            resources.ApplyResources(this.header1, "header1");
            this.header1.Name = "header1";
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.infoPage1);
            resources.ApplyResources(this.wizardPage1, "wizardPage1");
            this.wizardPage1.IsFinishPage = false;
            this.wizardPage1.Name = "wizardPage1";
            // 
            // infoPage1
            // 
            this.infoPage1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.infoPage1, "infoPage1");
            this.infoPage1.Name = "infoPage1";
            // 
            // SetupWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SetupWizard";
            this.Load += new System.EventHandler(this.SetupWizard_Load);
            this.wizard1.ResumeLayout(false);
            this.wpDefaults.ResumeLayout(false);
            this.wpDefaults.PerformLayout();
            this.wpPultSelection.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.wpPortSelection.ResumeLayout(false);
            this.wpPortSelection.PerformLayout();
            this.wizardPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
