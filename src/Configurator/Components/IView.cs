using System;
using System.ComponentModel;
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
			if (grid != null)
				grid.EndEdit();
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
				table.RowDeleting -= RowLeaving;
				table.RowChanging -= RowLeaving;
			}
			Parent = null;
			Dispose();
		}

		private DataGridView grid;

		/// <summary>
		/// Under Mono a combo cell shows the stored value instead of the list's text for it, and whenever a cell is
		/// left, edited or not, it hands its row the open cell's text or check: the grid's columns get ListCells,
		/// TextCells and CheckCells, before the view binds its grid. Mono's grid also keeps its current cell on a
		/// row that is taken away while that cell is open; that is handled here too.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			foreach (Control control in Controls)
				if (control is DataGridView)
					grid = (DataGridView)control;
			if (grid != null)
				foreach (DataGridViewColumn column in grid.Columns)
				{
					DataGridViewComboBoxCell cell = column.CellTemplate as DataGridViewComboBoxCell;
					if (cell != null)
						column.CellTemplate = new ListCell { DataSource = cell.DataSource, DisplayMember = cell.DisplayMember, ValueMember = cell.ValueMember };
					else if (column.CellTemplate is DataGridViewCheckBoxCell)
						column.CellTemplate = new CheckCell();
					else
						column.CellTemplate = new TextCell();
				}
			base.OnLoad(e);
			if (grid != null)
			{
				DataTable table = (DataTable)grid.DataSource;
				table.RowDeleting += RowLeaving;
				table.RowChanging += RowLeaving;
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
		private static object Find(object source, string from, object value, string to)
		{
			DataTable list = source as DataTable;
			if (list != null && from != "")
				foreach (DataRow row in list.Rows)
					if (row.RowState != DataRowState.Deleted && Equals(row[from], value))
						return row[to];
			return null;
		}

		/// <summary>
		/// A list cell that shows its item's text and sets only a pick of another item, as that item's value:
		/// Mono's grid hands it the open combo's text whenever it is left, and leaving it with nothing picked, or
		/// with its own item, sets nothing and raises no change, as on .NET.
		/// </summary>
		private class ListCell : DataGridViewComboBoxCell
		{
			protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
				TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
			{
				return Find(DataSource, ValueMember, value, DisplayMember)
					?? base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
			}

			/// <summary>
			/// The open combo of a list would start at the list's current item, which it shares with the grid
			/// through the grid's binding context (and moves the grid with it where the list is the grid's own
			/// table). It gets a context of its own and starts at the cell's item, or at none.
			/// </summary>
			public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
			{
				base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
				ComboBox box = (ComboBox)DataGridView.EditingControl;
				if (DataSource != null)
				{
					box.BindingContext = new BindingContext();
					box.SelectedValue = Value;
				}
			}

			public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
				TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
			{
				object value = (DataSource != null) ? Find(DataSource, DisplayMember, formattedValue, ValueMember)
					: Equals(formattedValue, "") ? null
					: base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
				return value ?? Value;
			}

			protected override bool SetValue(int rowIndex, object value)
			{
				return !Equals(value, GetValue(rowIndex)) && base.SetValue(rowIndex, value);
			}
		}

		/// <summary>
		/// A text cell that sets only a changed text: one left as it shows, empty for an empty value, sets nothing.
		/// </summary>
		private class TextCell : DataGridViewTextBoxCell
		{
			protected override bool SetValue(int rowIndex, object value)
			{
				return !Equals(value, Convert.ToString(GetValue(rowIndex))) && base.SetValue(rowIndex, value);
			}
		}

		/// <summary>
		/// A check box cell that sets only a changed check: one left as it shows, unchecked for an empty value,
		/// sets nothing, and shows its value again.
		/// </summary>
		private class CheckCell : DataGridViewCheckBoxCell
		{
			protected override bool SetValue(int rowIndex, object value)
			{
				if (!Equals(value, true.Equals(GetValue(rowIndex))))
					return base.SetValue(rowIndex, value);
				EditingCellValueChanged = false;
				return false;
			}
		}
	}
}
