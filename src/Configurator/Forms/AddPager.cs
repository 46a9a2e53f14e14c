/*
 * Dialog that collects a new pager's name and its console. On load a background worker asks the
 * consoles on the saved ports for their names, and its progress reports switch the status label
 * from checking to ready. The names fill the drop-down only if the read succeeds. The caller reads
 * PagerName and PultName after OK.
 */
namespace Configurator.Forms {
    using System.ComponentModel;
    using System.Windows.Forms;
    using Configurator.Properties;
    using USBPort;

    /// <summary>
    /// Asks for a pager name and the console it reports to.
    /// </summary>
    public class AddPager : Form {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbPagerName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbPultName;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.ComponentModel.BackgroundWorker bkwCheckPort;

        public AddPager() {
            InitializeComponent();
        }

        /// <summary>
        /// Pager name entered
        /// </summary>
        public string PagerName {
            get { return this.tbPagerName.Text; }
        }

        /// <summary>
        /// Console picked
        /// </summary>
        public string PultName {
            get { return this.cbPultName.Text; }
        }

        private void AddPager_Load(object sender, System.EventArgs e) {
            this.bkwCheckPort.RunWorkerAsync();
        }

        // Reads the console names on the saved ports
        private void bkwCheckPort_DoWork(object sender, DoWorkEventArgs e) {
            this.bkwCheckPort.ReportProgress(1);
            // Runs on a worker thread, so no control is touched here; the names travel in e.Result
            // to RunWorkerCompleted, which runs on the UI thread.
            e.Result = CUSBPort.GetInstance(Settings.Default.ComPorts, Settings.Default.BoudRate).GetPults();
            this.bkwCheckPort.ReportProgress(0);
        }

        private void bkwCheckPort_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            this.lbStatus.Text = (e.ProgressPercentage == 0) ? Resources.AddPager_bkwCheckPort_ProgressChanged_Ready
                : Resources.AddPager_bkwCheckPort_ProgressChanged_Checking;
        }

        private void bkwCheckPort_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error == null) {
                // On failure the drop-down stays empty, and because it is a DropDownList it
                // accepts no typing, so PultName is then empty.
                this.cbPultName.Items.AddRange((string[])e.Result);
            }
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.tbPagerName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbPultName = new System.Windows.Forms.ComboBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.bkwCheckPort = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Pager name:";
            // 
            // tbPagerName
            // 
            this.tbPagerName.Location = new System.Drawing.Point(100, 12);
            this.tbPagerName.Size = new System.Drawing.Size(200, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Text = "Console:";
            // 
            // cbPultName
            // 
            this.cbPultName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPultName.Location = new System.Drawing.Point(100, 39);
            this.cbPultName.Size = new System.Drawing.Size(200, 21);
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new System.Drawing.Point(12, 72);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(144, 95);
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.Text = "OK";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(225, 95);
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.Text = "Cancel";
            // 
            // bkwCheckPort
            // 
            this.bkwCheckPort.WorkerReportsProgress = true;
            this.bkwCheckPort.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkwCheckPort_DoWork);
            this.bkwCheckPort.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bkwCheckPort_ProgressChanged);
            this.bkwCheckPort.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkwCheckPort_RunWorkerCompleted);
            // 
            // AddPager
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(312, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbPagerName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbPultName);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddPager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add pager";
            this.Load += new System.EventHandler(this.AddPager_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
