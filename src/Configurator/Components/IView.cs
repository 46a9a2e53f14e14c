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
			{
				DataTable table = (DataTable)grid.DataSource;
				table.ColumnChanging -= ComboChanging;
				table.RowDeleting -= RowLeaving;
				table.RowChanging -= RowLeaving;
			}
			Parent = null;
			Dispose();
		}

		private DataGridView grid;

		/// <summary>
		/// Under Mono a combo cell shows the stored value instead of the list's text for it, and stores the text
		/// of a picked item instead of its value. The grid's combo columns over a table are mapped both ways here.
		/// Mono's grid also commits an open cell whenever it is left, picked or not, and keeps its current cell on
		/// a row that is taken away while that cell is open; both are handled here too.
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
					grid.EditingControlShowing += ComboShowing;
					DataTable table = (DataTable)grid.DataSource;
					table.ColumnChanging += ComboChanging;
					table.RowDeleting += RowLeaving;
					table.RowChanging += RowLeaving;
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

		/// <summary>
		/// The open combo of a list column would start at the list's current item, which it shares with the grid
		/// through the grid's binding context (and moves the grid with it where the list is the grid's own table).
		/// It gets a context of its own and starts at the cell's item, or at none.
		/// </summary>
		private void ComboShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			ComboBox box = e.Control as ComboBox;
			if (box != null && box.DataSource != null)
			{
				box.BindingContext = new BindingContext();
				box.SelectedValue = grid.CurrentCell.Value;
			}
		}

		/// <summary>
		/// A picked name becomes its item's value. Leaving an open list cell where nothing is picked commits an
		/// empty text to its row, which is neither a value nor a name: the stored value stays.
		/// </summary>
		private void ComboChanging(object sender, DataColumnChangeEventArgs e)
		{
			foreach (DataGridViewColumn column in grid.Columns)
			{
				DataGridViewComboBoxColumn combo = column as DataGridViewComboBoxColumn;
				if (combo != null && combo.DataPropertyName == e.Column.ColumnName && combo.DataSource != null
					&& Find(combo, combo.ValueMember, e.ProposedValue, combo.ValueMember) == null)
				{
					object value = Find(combo, combo.DisplayMember, e.ProposedValue, combo.ValueMember);
					if (value == null && grid.IsCurrentCellInEditMode && grid.CurrentCell.OwningColumn == combo
						&& ((DataRowView)grid.CurrentRow.DataBoundItem).Row == e.Row)
						value = e.Row[e.Column];
					if (value != null)
						e.ProposedValue = value;
				}
			}
		}

		/// <summary>
		/// An open cell is closed before its row is deleted or rolled back: its commit would fail on that row,
		/// leaving the grid's current cell on a row that is gone.
		/// </summary>
		private void RowLeaving(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Delete || e.Action == DataRowAction.Rollback)
				grid.CancelEdit();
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
