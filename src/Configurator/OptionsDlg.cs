/*
 * Loads the stored port text and baud rate into the controls on construction and, on OK, writes
 * both back and saves them before closing.
 */
using System;
using System.Windows.Forms;
using Configurator.Properties;

namespace Configurator
{
    /// <summary>
    /// The consoles' port (one port, or several joined by ';', with the detected ports offered) and baud rate. OK
    /// keeps them in the settings; Cancel changes nothing.
    /// </summary>
    public class OptionsDlg : Form
    {
        private Label label1;
        private ComboBox cbPort;
        private Label label2;
        private NumericUpDown nudBaudRate;
        private Button btOK;
        private Button btCancel;

        public OptionsDlg()
        {
            InitializeComponent();
            // The detected ports are only suggestions: cbPort keeps the editable DropDown style,
            // so typed text such as several ports joined by ';' is stored as entered.
            cbPort.Items.AddRange(USBPort.PortDetect.GetPorts());
            cbPort.Text = Settings.Default.ComPorts;
            // Needs the 300 to 115200 range that InitializeComponent sets; a stored rate outside
            // that range throws here.
            nudBaudRate.Value = Settings.Default.BoudRate;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Settings.Default.ComPorts = cbPort.Text;
            Settings.Default.BoudRate = (int)nudBaudRate.Value;
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudBaudRate = new System.Windows.Forms.NumericUpDown();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudBaudRate)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Port:";
            // 
            // cbPort
            // 
            this.cbPort.Location = new System.Drawing.Point(90, 12);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(170, 21);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Baud rate:";
            // 
            // nudBaudRate
            // 
            this.nudBaudRate.Location = new System.Drawing.Point(90, 40);
            this.nudBaudRate.Maximum = new decimal(new int[] { 115200, 0, 0, 0 });
            this.nudBaudRate.Minimum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudBaudRate.Name = "nudBaudRate";
            this.nudBaudRate.Size = new System.Drawing.Size(170, 20);
            this.nudBaudRate.Value = new decimal(new int[] { 9600, 0, 0, 0 });
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(104, 72);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(185, 72);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.Text = "Cancel";
            // 
            // OptionsDlg
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(272, 107);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudBaudRate);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.nudBaudRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
