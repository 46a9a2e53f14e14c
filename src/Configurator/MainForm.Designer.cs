namespace Configurator
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devicesViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.placesViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usersViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonWizard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbrnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButtonPagerView = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPultView = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPlaceView = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUserView = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSetNames = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSetAlarm = new System.Windows.Forms.ToolStripButton();
            this.tsbtnGetPagerInfo = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.dsData1 = new Configurator.dataDataSet();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsData1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.BackgroundImage = null;
            this.menuStrip1.Font = null;
            this.menuStrip1.ImageList = this.imageList1;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "opened_folder.ico");
            this.imageList1.Images.SetKeyName(1, "add_file.ico");
            this.imageList1.Images.SetKeyName(2, "delete.ico");
            this.imageList1.Images.SetKeyName(3, "help.ico");
            this.imageList1.Images.SetKeyName(4, "about.ico");
            this.imageList1.Images.SetKeyName(5, "Users 2.ico");
            // 
            // fileToolStripMenuItem
            // 
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.BackgroundImage = null;
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.tsmnuUndo});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.BackgroundImage = null;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // tsmnuUndo
            // 
            resources.ApplyResources(this.tsmnuUndo, "tsmnuUndo");
            this.tsmnuUndo.BackgroundImage = null;
            this.tsmnuUndo.Name = "tsmnuUndo";
            this.tsmnuUndo.ShortcutKeyDisplayString = null;
            this.tsmnuUndo.Click += new System.EventHandler(this.tsmnuUndo_Click);
            // 
            // viewToolStripMenuItem
            // 
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            this.viewToolStripMenuItem.BackgroundImage = null;
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.devicesViewToolStripMenuItem,
            this.switchesToolStripMenuItem,
            this.placesViewToolStripMenuItem,
            this.usersViewToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // devicesViewToolStripMenuItem
            // 
            resources.ApplyResources(this.devicesViewToolStripMenuItem, "devicesViewToolStripMenuItem");
            this.devicesViewToolStripMenuItem.BackgroundImage = null;
            this.devicesViewToolStripMenuItem.Name = "devicesViewToolStripMenuItem";
            this.devicesViewToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.devicesViewToolStripMenuItem.Click += new System.EventHandler(this.toolStripSplitButtonPagerView_Click);
            // 
            // switchesToolStripMenuItem
            // 
            resources.ApplyResources(this.switchesToolStripMenuItem, "switchesToolStripMenuItem");
            this.switchesToolStripMenuItem.BackgroundImage = null;
            this.switchesToolStripMenuItem.Name = "switchesToolStripMenuItem";
            this.switchesToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.switchesToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonPultView_Click);
            // 
            // placesViewToolStripMenuItem
            // 
            resources.ApplyResources(this.placesViewToolStripMenuItem, "placesViewToolStripMenuItem");
            this.placesViewToolStripMenuItem.BackgroundImage = null;
            this.placesViewToolStripMenuItem.Name = "placesViewToolStripMenuItem";
            this.placesViewToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.placesViewToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonPlaceView_Click);
            // 
            // usersViewToolStripMenuItem
            // 
            resources.ApplyResources(this.usersViewToolStripMenuItem, "usersViewToolStripMenuItem");
            this.usersViewToolStripMenuItem.BackgroundImage = null;
            this.usersViewToolStripMenuItem.Name = "usersViewToolStripMenuItem";
            this.usersViewToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.usersViewToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonUserView_Click);
            // 
            // toolsToolStripMenuItem
            // 
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            this.toolsToolStripMenuItem.BackgroundImage = null;
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupWizardToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.addToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem2,
            this.clearHistoryToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // setupWizardToolStripMenuItem
            // 
            resources.ApplyResources(this.setupWizardToolStripMenuItem, "setupWizardToolStripMenuItem");
            this.setupWizardToolStripMenuItem.BackgroundImage = null;
            this.setupWizardToolStripMenuItem.Name = "setupWizardToolStripMenuItem";
            this.setupWizardToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.setupWizardToolStripMenuItem.Click += new System.EventHandler(this.setupWizardToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.BackgroundImage = null;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // addToolStripMenuItem
            // 
            resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
            this.addToolStripMenuItem.BackgroundImage = null;
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.addToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.BackgroundImage = null;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // clearHistoryToolStripMenuItem
            // 
            resources.ApplyResources(this.clearHistoryToolStripMenuItem, "clearHistoryToolStripMenuItem");
            this.clearHistoryToolStripMenuItem.BackgroundImage = null;
            this.clearHistoryToolStripMenuItem.Name = "clearHistoryToolStripMenuItem";
            this.clearHistoryToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.clearHistoryToolStripMenuItem.Click += new System.EventHandler(this.clearHistoryToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.BackgroundImage = null;
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.helpToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.BackgroundImage = null;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
            this.helpToolStripMenuItem1.BackgroundImage = null;
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.BackgroundImage = null;
            this.statusStrip1.Font = null;
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackgroundImage = null;
            this.toolStrip1.Font = null;
            this.toolStrip1.ImageList = this.imageList1;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonWizard,
            this.toolStripSeparator3,
            this.tsbrnSave,
            this.toolStripSeparator2,
            this.toolStripButtonAdd,
            this.toolStripButtonDelete,
            this.toolStripSeparator1,
            this.toolStripSplitButtonPagerView,
            this.toolStripButtonPultView,
            this.toolStripButtonPlaceView,
            this.toolStripButtonUserView,
            this.toolStripButton1,
            this.toolStripButtonSetNames,
            this.toolStripButtonSetAlarm,
            this.tsbtnGetPagerInfo});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonWizard
            // 
            resources.ApplyResources(this.toolStripButtonWizard, "toolStripButtonWizard");
            this.toolStripButtonWizard.BackgroundImage = null;
            this.toolStripButtonWizard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonWizard.Name = "toolStripButtonWizard";
            this.toolStripButtonWizard.Click += new System.EventHandler(this.toolStripButtonWizard_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // tsbrnSave
            // 
            resources.ApplyResources(this.tsbrnSave, "tsbrnSave");
            this.tsbrnSave.BackgroundImage = null;
            this.tsbrnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbrnSave.Name = "tsbrnSave";
            this.tsbrnSave.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripButtonAdd
            // 
            resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
            this.toolStripButtonAdd.BackgroundImage = null;
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonDelete
            // 
            resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
            this.toolStripButtonDelete.BackgroundImage = null;
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripSplitButtonPagerView
            // 
            resources.ApplyResources(this.toolStripSplitButtonPagerView, "toolStripSplitButtonPagerView");
            this.toolStripSplitButtonPagerView.BackgroundImage = null;
            this.toolStripSplitButtonPagerView.Checked = true;
            this.toolStripSplitButtonPagerView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripSplitButtonPagerView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonPagerView.Name = "toolStripSplitButtonPagerView";
            this.toolStripSplitButtonPagerView.Click += new System.EventHandler(this.toolStripSplitButtonPagerView_Click);
            // 
            // toolStripButtonPultView
            // 
            resources.ApplyResources(this.toolStripButtonPultView, "toolStripButtonPultView");
            this.toolStripButtonPultView.BackgroundImage = null;
            this.toolStripButtonPultView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPultView.Name = "toolStripButtonPultView";
            this.toolStripButtonPultView.Click += new System.EventHandler(this.toolStripButtonPultView_Click);
            // 
            // toolStripButtonPlaceView
            // 
            resources.ApplyResources(this.toolStripButtonPlaceView, "toolStripButtonPlaceView");
            this.toolStripButtonPlaceView.BackgroundImage = null;
            this.toolStripButtonPlaceView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPlaceView.Name = "toolStripButtonPlaceView";
            this.toolStripButtonPlaceView.Click += new System.EventHandler(this.toolStripButtonPlaceView_Click);
            // 
            // toolStripButtonUserView
            // 
            resources.ApplyResources(this.toolStripButtonUserView, "toolStripButtonUserView");
            this.toolStripButtonUserView.BackgroundImage = null;
            this.toolStripButtonUserView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserView.Name = "toolStripButtonUserView";
            this.toolStripButtonUserView.Click += new System.EventHandler(this.toolStripButtonUserView_Click);
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // toolStripButtonSetNames
            // 
            resources.ApplyResources(this.toolStripButtonSetNames, "toolStripButtonSetNames");
            this.toolStripButtonSetNames.BackgroundImage = null;
            this.toolStripButtonSetNames.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSetNames.Name = "toolStripButtonSetNames";
            this.toolStripButtonSetNames.Click += new System.EventHandler(this.toolStripButtonSetNames_Click);
            // 
            // toolStripButtonSetAlarm
            // 
            resources.ApplyResources(this.toolStripButtonSetAlarm, "toolStripButtonSetAlarm");
            this.toolStripButtonSetAlarm.BackgroundImage = null;
            this.toolStripButtonSetAlarm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSetAlarm.Name = "toolStripButtonSetAlarm";
            this.toolStripButtonSetAlarm.Click += new System.EventHandler(this.toolStripButtonSetAlarm_Click);
            // 
            // tsbtnGetPagerInfo
            // 
            resources.ApplyResources(this.tsbtnGetPagerInfo, "tsbtnGetPagerInfo");
            this.tsbtnGetPagerInfo.BackgroundImage = null;
            this.tsbtnGetPagerInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnGetPagerInfo.Name = "tsbtnGetPagerInfo";
            this.tsbtnGetPagerInfo.Click += new System.EventHandler(this.tsbtnGetPagerInfo_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // oleDbCommand1
            // 
            this.oleDbCommand1.CommandText = "DELETE FROM History";
            this.oleDbCommand1.Connection = this.oleDbConnection1;
            // 
            // oleDbConnection1
            // 
            this.oleDbConnection1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=DataBase\\data.mdb;Persist Security I" +
    "nfo=True";
            // 
            // dsData1
            // 
            this.dsData1.DataSetName = "DSData";
            this.dsData1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = null;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsData1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
