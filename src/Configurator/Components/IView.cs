using System;
using System.Data;
using System.Windows.Forms;

namespace Configurator.Components
{
	/// <summary>
	/// A view that MainForm shows in its panel, one at a time, and calls through this base.
	/// </summary>
	public abstract class IView : UserControl
	{
		public abstract void UpdateData();

		public abstract void AddObject();

		public abstract void DelObject();

		/// <summary>
		/// Commits the open cell edit, and the row's, before MainForm replaces the view.
		/// </summary>
		public virtual void EndEdit()
		{
			foreach (Control control in Controls)
			{
				DataGridView grid = control as DataGridView;
				if (grid != null)
					grid.EndEdit();
			}
			UpdateData();
		}

		/// <summary>
		/// Takes the view off its panel and disposes of it.
		/// </summary>
		public void Close()
		{
			if (grid != null)
				((DataTable)grid.DataSource).ColumnChanging -= ComboChanging;
			Parent = null;
			Dispose();
		}

		private DataGridView grid;

		/// <summary>
		/// Under Mono a combo cell shows the stored value instead of the list's text for it, and stores the text
		/// of a picked item instead of its value. The grid's combo columns over a table are mapped both ways here.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			foreach (Control control in Controls)
			{
				DataGridView view = control as DataGridView;
				if (view != null && view.DataSource is DataTable)
				{
					grid = view;
					grid.CellFormatting += ComboFormatting;
					((DataTable)grid.DataSource).ColumnChanging += ComboChanging;
				}
			}
		}

		private void ComboFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridViewComboBoxColumn combo = grid.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
			object text = (combo == null) ? null : Find(combo, combo.ValueMember, e.Value, combo.DisplayMember);
			if (text != null)
			{
				e.Value = text;
				e.FormattingApplied = true;
			}
		}

		private void ComboChanging(object sender, DataColumnChangeEventArgs e)
		{
			foreach (DataGridViewColumn column in grid.Columns)
			{
				DataGridViewComboBoxColumn combo = column as DataGridViewComboBoxColumn;
				if (combo != null && combo.DataPropertyName == e.Column.ColumnName
					&& Find(combo, combo.ValueMember, e.ProposedValue, combo.ValueMember) == null)
				{
					object value = Find(combo, combo.DisplayMember, e.ProposedValue, combo.ValueMember);
					if (value != null)
						e.ProposedValue = value;
				}
			}
		}

		/// <summary>
		/// The member `to` of the combo list's row whose member `from` equals the value, or null.
		/// </summary>
		private static object Find(DataGridViewComboBoxColumn combo, string from, object value, string to)
		{
			DataTable list = combo.DataSource as DataTable;
			if (list != null && from != "")
				foreach (DataRow row in list.Rows)
					if (row.RowState != DataRowState.Deleted && Equals(row[from], value))
						return row[to];
			return null;
		}
	}
}
