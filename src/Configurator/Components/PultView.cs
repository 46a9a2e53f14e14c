using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Configurator.Properties;
using USBPort;

namespace Configurator.Components
{
	/// <summary>
	/// The consoles: their names and comments.
	/// </summary>
	public class PultView : TableView
	{
		private DataGridViewTextBoxColumn NameCol;
		private DataGridViewTextBoxColumn CommentCol;

		public PultView(dataDataSet d1)
			: base(d1.Pult, "AddPult", "DelPult")
		{
			InitializeComponent();
		}

		/// <summary>
		/// Writes the names of the selected console's pagers to the console and restarts it.
		/// </summary>
		public void SetNames(object sender, EventArgs e)
		{
			try
			{
				dataDataSet.PultRow pult = CurrentPult();
				CUSBPort port = Port();
				port.SetPultNames(pult.Name, Array.ConvertAll(pult.GetPagersRows(), r => r.Name));
				port.ResetPult(pult.Name);
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

		/// <summary>
		/// Writes the G and N outputs of the selected console's pagers to the slots that hold their
		/// names; a pager the console does not hold is skipped.
		/// </summary>
		public void SetOutput(object sender, EventArgs e)
		{
			try
			{
				dataDataSet.PultRow pult = CurrentPult();
				CUSBPort port = Port();
				List<string> held = new List<string>(port.GetPagerNames(pult.Name));
				foreach (dataDataSet.PagersRow pager in pult.GetPagersRows())
				{
					int index = held.IndexOf(pager.Name);
					if (index >= 0)
						port.SetOutput(pult.Name, index, pager.G, pager.N);
				}
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

		private dataDataSet.PultRow CurrentPult()
		{
			return (dataDataSet.PultRow)((DataRowView)Binding.Current).Row;
		}

		private static CUSBPort Port()
		{
			return CUSBPort.GetInstance(Settings.Default.ComPorts, Settings.Default.BoudRate);
		}

		private static void ShowError(Exception ex)
		{
			MessageBox.Show(ex.Message, ResourceReader.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void InitializeComponent()
		{
			this.NameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CommentCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameCol,
            this.CommentCol});
			// 
			// NameCol
			// 
			this.NameCol.DataPropertyName = "Name";
			this.NameCol.HeaderText = "Name";
			this.NameCol.Name = "NameCol";
			// 
			// CommentCol
			// 
			this.CommentCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.CommentCol.DataPropertyName = "Comment";
			this.CommentCol.HeaderText = "Comment";
			this.CommentCol.Name = "CommentCol";
			// 
			// PultView
			// 
			this.Name = "PultView";
			this.ResumeLayout(false);
		}
	}
}
