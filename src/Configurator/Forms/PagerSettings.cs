/*
 * Dialog that finds every place where a pager name appears across the consoles. Load walks each
 * console on the configured ports and reads its pager name list. For each match it asks GetOutput
 * for the G and N bytes at that index and adds a row. The whole walk runs synchronously on the UI
 * thread before the form appears, and a failure or an empty result replaces the list with a
 * message.
 */
namespace Configurator.Forms {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Configurator.Properties;
    using USBPort;

    /// <summary>
    /// Shows which consoles hold a pager: the console, the pager's position in its list and the
    /// G and N outputs it has there.
    /// </summary>
    public class PagerSettings : Form {

        private string _pagerName;

        private ListView lvPults;
        private ColumnHeader chPult;
        private ColumnHeader chPosition;
        private ColumnHeader chG;
        private ColumnHeader chN;
        private Label lbMessage;
        private Button btOK;

        public PagerSettings(string pagerName) {
            this._pagerName = pagerName;
            InitializeComponent();
        }

        /// <summary>
        /// Asks every console on the configured ports what it holds for the pager.
        /// </summary>
        private void PagerSettings_Load(object sender, EventArgs e) {
            string message = null;
            try {
                CUSBPort port = CUSBPort.GetInstance(Settings.Default.ComPorts, Settings.Default.BoudRate);
                foreach (string pult in port.GetPults()) {
                    string[] names = port.GetPagerNames(pult);
                    for (int i = 0; i < names.Length; i++) {
                        // Exact, case-sensitive match; a name listed twice on one console gives
                        // two rows.
                        if (names[i] == this._pagerName) {
                            byte g, n;
                            port.GetOutput(pult, i, out g, out n);
                            // Position is one-based: index 0 in the console's list is shown as 1.
                            this.lvPults.Items.Add(new ListViewItem(new string[] {
                                pult, (i + 1).ToString(), g.ToString(), n.ToString() }));
                        }
                    }
                }
                if (this.lvPults.Items.Count == 0) {
                    message = string.Format(ResourceReader.GetString("PagerNotFound"), this._pagerName);
                }
            } catch (Exception ex) {
                // Any exception ends the walk; rows already added are hidden along with the list,
                // and only the exception's message shows.
                message = ex.Message;
            }
            // The label lies under the list and shows once the list is hidden.
            if (message != null) {
                this.lbMessage.Text = message;
                this.lvPults.Visible = false;
            }
        }

        private void InitializeComponent() {
            this.lvPults = new ListView();
            this.chPult = new ColumnHeader();
            this.chPosition = new ColumnHeader();
            this.chG = new ColumnHeader();
            this.chN = new ColumnHeader();
            this.lbMessage = new Label();
            this.btOK = new Button();
            this.SuspendLayout();
            // 
            // lvPults
            // 
            this.lvPults.Columns.AddRange(new ColumnHeader[] {
                this.chPult,
                this.chPosition,
                this.chG,
                this.chN});
            this.lvPults.FullRowSelect = true;
            this.lvPults.GridLines = true;
            this.lvPults.Location = new Point(12, 12);
            this.lvPults.Name = "lvPults";
            this.lvPults.Size = new Size(360, 150);
            this.lvPults.View = View.Details;
            // 
            // chPult
            // 
            this.chPult.Text = "Console";
            this.chPult.Width = 150;
            // 
            // chPosition
            // 
            this.chPosition.Text = "Position";
            this.chPosition.Width = 70;
            // 
            // chG
            // 
            this.chG.Text = "G";
            this.chG.Width = 60;
            // 
            // chN
            // 
            this.chN.Text = "N";
            this.chN.Width = 60;
            // 
            // lbMessage
            // 
            this.lbMessage.Location = new Point(12, 12);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new Size(360, 150);
            // 
            // btOK
            // 
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new Point(297, 170);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.Text = "OK";
            // 
            // PagerSettings
            // 
            this.AcceptButton = this.btOK;
            this.ClientSize = new Size(384, 205);
            this.Controls.Add(this.lvPults);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PagerSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Pager info";
            this.Load += new System.EventHandler(this.PagerSettings_Load);
            this.ResumeLayout(false);
        }
    }
}
