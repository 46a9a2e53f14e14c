using System;
using System.Data;
using System.Windows.Forms;

namespace Configurator.Components
{
	/// <summary>
	/// A view of one table in a grid that fills it, with the columns that the derived view adds. A new row gets a
	/// Guid "B" ID; adding and deleting a row ask Yes/No first with the view's own messages.
	/// </summary>
	public abstract class TableView : IView
	{
		protected DataGridView dataGridView1;
		private DataTable table;
		private string addMessage;
		private string delMessage;

		protected TableView(DataTable table, string addMessage, string delMessage)
		{
			this.table = table;
			this.addMessage = addMessage;
			this.delMessage = delMessage;
			dataGridView1 = new DataGridView();
			dataGridView1.AllowUserToAddRows = false;
			dataGridView1.AllowUserToDeleteRows = false;
			dataGridView1.AutoGenerateColumns = false;
			dataGridView1.Dock = DockStyle.Fill;
			dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
			dataGridView1.MultiSelect = false;
			dataGridView1.RowHeadersVisible = false;
			// A stored ID missing from a combo list is shown empty instead of raising the grid's error dialog.
			dataGridView1.DataError += delegate { };
			Controls.Add(dataGridView1);
			Dock = DockStyle.Fill;
			// Bound on Load, after IView has given the combo columns their cells.
			Load += delegate { dataGridView1.DataSource = table; };
		}

		protected CurrencyManager Binding
		{
			get { return (CurrencyManager)dataGridView1.BindingContext[dataGridView1.DataSource, dataGridView1.DataMember]; }
		}

		public override void UpdateData()
		{
			Binding.EndCurrentEdit();
		}

		public override void AddObject()
		{
			if (!Confirm(addMessage))
				return;
			DataRow row = table.NewRow();
			row["ID"] = Guid.NewGuid().ToString("B");
			table.Rows.Add(row);
			UpdateData();
		}

		public override void DelObject()
		{
			if (Binding.Position < 0 || !Confirm(delMessage))
				return;
			((DataRowView)Binding.Current).Row.Delete();
			UpdateData();
		}

		private static bool Confirm(string message)
		{
			return MessageBox.Show(ResourceReader.GetString(message), ResourceReader.GetString("Confirmation"),
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}
	}
}
