namespace Configurator.Components {
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Configurator.Properties;
    using USBPort;

    /// <summary>
    /// Lists the consoles found on the ports with check boxes. Editing a name renames the console.
    /// </summary>
    public class PortSelect : UserControl {

        /// <summary>
        /// Handler of a console rename
        /// </summary>
        public delegate void PortRenamingHandle(string oldName, string newName);

        /// <summary>
        /// Raised after a console got a new name
        /// </summary>
        public event PortRenamingHandle OnPortRenaming;

        private System.Windows.Forms.ListView lvPorts;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chPort;

        public PortSelect() {
            InitializeComponent();
        }

        /// <summary>
        /// Checked ports joined by ';'
        /// </summary>
        public string SelectedPorts {
            get { return string.Join(";", new List<string>(GetSelectedData().Keys).ToArray()); }
            set {
                List<string> ports = new List<string>(value.Split(';'));
                foreach (ListViewItem item in this.lvPorts.Items) {
                    item.Checked = ports.Contains(item.SubItems[1].Text);
                }
            }
        }

        /// <summary>
        /// Find the consoles on the ports; touches no control
        /// </summary>
        /// <returns>port -> console name</returns>
        public Dictionary<string, string> GetPorts() {
            Dictionary<string, string> ports = new Dictionary<string, string>();
            foreach (string port in PortDetect.GetPorts()) {
                try {
                    ports[port] = CUSBPort.GetInstance(port, Settings.Default.BoudRate).GetPultName(port);
                } catch {
                    // No console on this port
                }
            }
            return ports;
        }

        /// <summary>
        /// List the consoles, all checked
        /// </summary>
        /// <param name="ports">port -> console name</param>
        public void SetPorts(Dictionary<string, string> ports) {
            this.lvPorts.Items.Clear();
            foreach (KeyValuePair<string, string> kvp in ports) {
                ListViewItem item = this.lvPorts.Items.Add(kvp.Value);
                item.SubItems.Add(kvp.Key);
                item.Checked = true;
            }
        }

        /// <summary>
        /// Checked consoles
        /// </summary>
        /// <returns>port -> console name</returns>
        public Dictionary<string, string> GetSelectedData() {
            Dictionary<string, string> data = new Dictionary<string, string>();
            foreach (ListViewItem item in this.lvPorts.CheckedItems) {
                data[item.SubItems[1].Text] = item.Text;
            }
            return data;
        }

        /// <summary>
        /// Write the edited name to the console
        /// </summary>
        private void lvPorts_AfterLabelEdit(object sender, LabelEditEventArgs e) {
            if (e.Label == null) {
                return;
            }
            ListViewItem item = this.lvPorts.Items[e.Item];
            string port = item.SubItems[1].Text;
            CUSBPort.GetInstance(port, Settings.Default.BoudRate).SetPultName(port, e.Label);
            if (OnPortRenaming != null) {
                OnPortRenaming(item.Text, e.Label);
            }
        }

        private void InitializeComponent() {
            this.lvPorts = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chPort = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvPorts
            // 
            this.lvPorts.CheckBoxes = true;
            this.lvPorts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.chName,
                this.chPort});
            this.lvPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPorts.FullRowSelect = true;
            this.lvPorts.LabelEdit = true;
            this.lvPorts.Name = "lvPorts";
            this.lvPorts.UseCompatibleStateImageBehavior = false;
            this.lvPorts.View = System.Windows.Forms.View.Details;
            this.lvPorts.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvPorts_AfterLabelEdit);
            // 
            // chName
            // 
            this.chName.Text = "Console";
            this.chName.Width = 240;
            // 
            // chPort
            // 
            this.chPort.Text = "Port";
            this.chPort.Width = 120;
            // 
            // PortSelect
            // 
            this.Controls.Add(this.lvPorts);
            this.Name = "PortSelect";
            this.Size = new System.Drawing.Size(380, 180);
            this.ResumeLayout(false);
        }
    }
}
