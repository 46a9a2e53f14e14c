/*
 * Edits pagers in a grid bound to the Pagers table of the dataset passed to the constructor. The
 * Places, Pult and Users tables fill the lookup combo columns, and G and N offer the values 1 to
 * 4. While a G or N cell is edited, its dropdown lists only the values that no pager on the same
 * console already holds. When the console cell changes, the code counts that console's pagers, and
 * above 10 it warns and rolls back the pending Pagers changes. The add, delete and commit paths
 * end the current edit through the grid's binding context so that the edited row reaches the
 * table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Configurator.Components
{
	public class PagersView : IView
	{
		/// <summary>
		/// Dataset supplied by the caller; the grid's rows and every combo lookup list are read
		/// from it.
		/// </summary>
		private dataDataSet dsData1;
		private System.ComponentModel.IContainer components;
		private DataGridView dataGridView1;
		private dataDataSet dataDataSet;
		private BindingSource dataDataSetBindingSource;
		private DataGridViewTextBoxColumn IDCol;
		private DataGridViewTextBoxColumn NameCol;
		private DataGridViewComboBoxColumn PlaceCol;
		private DataGridViewComboBoxColumn PultCol;
		private DataGridViewComboBoxColumn UserCol;
		private DataGridViewComboBoxColumn GCol;
		private DataGridViewComboBoxColumn NCol;
		private DataGridViewCheckBoxColumn TypeCol;
		private BindingSource pagersBindingSource;
		private Configurator.dataDataSetTableAdapters.PagersTableAdapter pagersTableAdapter;
		
		public PagersView(dataDataSet d1)
		{
			InitializeComponent();
			// Turning this off keeps the grid to its eight designer columns, each matched to a
			// table column through its DataPropertyName.
			dataGridView1.AutoGenerateColumns = false;
			dsData1 = d1;
		}
		
		private void dataGridView1_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
			// The ID is a braced GUID string, the same form that AddObject writes.
			e.Row.Cells["IDCol"].Value = Guid.NewGuid().ToString("B");
		}

		private void PagersView_Load(object sender, EventArgs e)
		{
			// This fills the dataset built in InitializeComponent, not dsData1.
			this. pagersTableAdapter.Fill(this. dataDataSet.Pagers);
			PlaceCol.DataSource = dsData1.Places;
			PlaceCol.DisplayMember = "Name";
			PlaceCol.ValueMember = "ID";
			PlaceCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
			
			PultCol.DataSource = dsData1.Pult;
			PultCol.DisplayMember = "Name";
			PultCol.ValueMember = "ID";
			PultCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
			
			UserCol.DataSource = dsData1.Users;
			UserCol.DisplayMember = "Name";
			UserCol.ValueMember = "ID";
			UserCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
			
			// Bytes 1 through 4; the loop stops before 5.
			for (byte i = 1; i < 5; i++)
			{
				GCol.Items.Add(i);
			}
			for (byte i = 1; i < 5; i++)
			{
				NCol.Items.Add(i);
			}
			GCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
			NCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
			// Bound last, so the cells take the combo columns' lists (Mono gives them to new cells only).
			dataGridView1.DataSource = dsData1.Pagers;
		}

		private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// The current grid row index is used as an index into the table's DefaultView, so the
			// grid order and the view order must agree.
			DataRow drv = dsData1.Pagers.DefaultView[dataGridView1.CurrentCellAddress.Y].Row;
			string pultStr = drv["PultID"].ToString();
			
			string col="";
			// CurrentCellAddress.X is compared with DisplayIndex. Editing the G cell filters on
			// column N, and editing the N cell filters on column G.
			if (dataGridView1.CurrentCellAddress.X == GCol.DisplayIndex)
			{
				col = "N";
			}
			else if (dataGridView1.CurrentCellAddress.X == NCol.DisplayIndex)
			{
				col = "G";
			}
			else
			{
				return;
			}
			
			// The cast assumes the editing control for these columns is a combo box. The list is
			// rebuilt every time the editor opens.
			DataGridViewComboBoxEditingControl cb = e.Control as DataGridViewComboBoxEditingControl;
			cb.Items.Clear();
			// Example: if pagers on this console already hold 1 and 3 in the filtered column, the
			// list offers only 2 and 4. The current row counts too, so its own value is left out.
			for (byte i = 1; i < 5; i++)
			{
				using (DataView viewPult = new DataView(dsData1.Pagers))
				{
					// Doubling single quotes keeps the console ID a single string literal inside
					// the filter expression.
					viewPult.RowFilter = String.Format("(PultID = '{0}') and ({1} = {2})",
							pultStr.Replace("'", "''"), col, i);
					if(viewPult.Count == 0)
						cb.Items.Add(i);
				}
			}
		}

		public override void UpdateData()
		{
			// Commits the current row's pending edit to the bound table; the other commit paths
			// call this or repeat it.
			dataGridView1.BindingContext[dataGridView1.DataSource, dataGridView1.DataMember].EndCurrentEdit();
		}

		public override void AddObject()
		{
			if(MessageBox.Show(ResourceReader.GetString("AddPager"), 
				ResourceReader.GetString("Confirmation"), 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) != DialogResult.Yes)
					return;
			
			// Only ID is set; every other column keeps its schema default until the user edits it.
			Guid guidOfRow = Guid.NewGuid();
			DataRow row = dsData1.Pagers.NewRow();
			row.BeginEdit();
			row["ID"] = guidOfRow.ToString("B");
			dsData1.Pagers.Rows.Add(row);
			row.EndEdit();
			dataGridView1.BindingContext[dataGridView1.DataSource, dataGridView1.DataMember].EndCurrentEdit();
		}
		
		public override void DelObject()
		{
			if(MessageBox.Show(ResourceReader.GetString("DelPager"), 
				ResourceReader.GetString("Confirmation"), 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) != DialogResult.Yes)
					return;
			
			CurrencyManager cm = (CurrencyManager)dataGridView1.BindingContext[dataGridView1.DataSource, dataGridView1.DataMember];
            DataRowView rowView = (DataRowView)cm.Current;
            DataRow rowToDelete = rowView.Row;
            // A detached row does not belong to the table, so there is nothing to delete.
            if (rowToDelete.RowState != DataRowState.Detached)
            {
                rowToDelete.BeginEdit();
                rowToDelete.Delete();
                rowToDelete.EndEdit();
                dataGridView1.BindingContext[dataGridView1.DataSource, dataGridView1.DataMember].EndCurrentEdit();
			}
		}

		private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			// Answering anything but Yes cancels the grid's own row deletion.
			if(MessageBox.Show(ResourceReader.GetString("DelPager"), 
				ResourceReader.GetString("Confirmation"), 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) != DialogResult.Yes)
					e.Cancel = true;

		}
		
		private void updateData(DataGridViewCell cell)
		{
			// G and N changes are only committed, because the dropdown already limited them to
			// unused values.
			if (cell.ColumnIndex == GCol.DisplayIndex || cell.ColumnIndex == NCol.DisplayIndex)
			{
				if (dsData1 != null)
				{
					dataGridView1.BindingContext[dataGridView1.DataSource, dataGridView1.DataMember].EndCurrentEdit();
				}
			}
			else if (cell.ColumnIndex == PultCol.DisplayIndex)
			{
				if (dsData1 != null)
				{
					CurrencyManager cm = (CurrencyManager)dataGridView1.BindingContext[dataGridView1.DataSource, dataGridView1.DataMember];
			        DataRowView rowView = (DataRowView)cm.Current;
			        DataRow row = rowView.Row;
					// The console is looked up by the PultID that the current row now holds.
					dataDataSet.PultRow pult = dsData1.Pult.FindByID(row["PultID"].ToString());
					// This is the count of the console's other linked pagers plus this one. With 10
					// others it gives 11, which shows the warning.
					int pagersNumber = Array.FindAll(pult.GetPagersRows(), r => r != row).Length + 1;
					if (pagersNumber > 10)
					{
						MessageBox.Show(ResourceReader.GetString("DetNumberWarn"), 
							ResourceReader.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						// RejectChanges rolls back every uncommitted change in the whole Pagers
						// table, not only this row.
						dsData1.Pagers.RejectChanges();
					}
					UpdateData();
				}
			}
		}
		
		#region Событие
		private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			if (dgv.CurrentCell != null)
			{
				// The handler works on the grid's current cell, not on the cell named in the event
				// arguments.
				updateData(dgv.CurrentCell);
			}
		}
		#endregion

		public void ShowPagerSettings()
		{
			CurrencyManager cm = (CurrencyManager)dataGridView1.BindingContext[dataGridView1.DataSource, dataGridView1.DataMember];
            DataRowView rowView = (DataRowView)cm.Current;
            string pagerName = rowView["Name"].ToString();

			// A pager with an empty name opens no settings dialog.
			if (pagerName == "")
				return;
			Configurator.Forms.PagerSettings PS = new Configurator.Forms.PagerSettings(pagerName);
			PS.ShowDialog();
		}
		
		/// <summary>
		/// Moving the current cell away and back forces the grid to commit the pending edit. Column
		/// 0 or 1 jumps right, so 0 goes to 1, and later columns jump left, so 3 goes to 2. An empty
		/// grid has no current cell and nothing to commit.
		/// </summary>
		public void focusOut()
		{
			if (dataGridView1.CurrentCell == null)
				return;
			int CurrentColumn = dataGridView1.CurrentCell.ColumnIndex;
			int ColumnToChange;
			
			if (CurrentColumn > 1)
				ColumnToChange = CurrentColumn - 1;
			else
				ColumnToChange = CurrentColumn + 1;
			
			DataGridViewCell curCell = dataGridView1.CurrentCell;
			DataGridViewCell cellToChange = dataGridView1.CurrentRow.Cells[ColumnToChange];
			
			dataGridView1.CurrentCell = cellToChange;
			dataGridView1.CurrentCell = curCell;
		}

		private void dataGridView1_Click(object sender, EventArgs e)
		{
		}

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			// Only disposing the components container is added here; base.Dispose handles the
			// rest.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagersView));
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.IDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PlaceCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.PultCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.UserCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.GCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.NCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.TypeCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.dataDataSet = new Configurator.dataDataSet();
			this.dataDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.pagersBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.pagersTableAdapter = new Configurator.dataDataSetTableAdapters.PagersTableAdapter();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataDataSetBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pagersBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDCol,
            this.NameCol,
            this.PlaceCol,
            this.PultCol,
            this.UserCol,
            this.GCol,
            this.NCol,
            this.TypeCol});
			resources.ApplyResources(this.dataGridView1, "dataGridView1");
			this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.ShowCellErrors = false;
			this.dataGridView1.ShowRowErrors = false;
			this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
			this.dataGridView1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
			this.dataGridView1.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView1_DefaultValuesNeeded);
			this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
			this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
			this.dataGridView1.Click += new System.EventHandler(this.dataGridView1_Click);
			// 
			// IDCol
			// 
			this.IDCol.DataPropertyName = "ID";
			resources.ApplyResources(this.IDCol, "IDCol");
			this.IDCol.Name = "IDCol";
			// 
			// NameCol
			// 
			this.NameCol.DataPropertyName = "Name";
			resources.ApplyResources(this.NameCol, "NameCol");
			this.NameCol.Name = "NameCol";
			// 
			// PlaceCol
			// 
			this.PlaceCol.DataPropertyName = "PlaceID";
			this.PlaceCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			resources.ApplyResources(this.PlaceCol, "PlaceCol");
			this.PlaceCol.Name = "PlaceCol";
			this.PlaceCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.PlaceCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// PultCol
			// 
			this.PultCol.DataPropertyName = "PultID";
			this.PultCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			resources.ApplyResources(this.PultCol, "PultCol");
			this.PultCol.Name = "PultCol";
			this.PultCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.PultCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// UserCol
			// 
			this.UserCol.DataPropertyName = "UserID";
			this.UserCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			resources.ApplyResources(this.UserCol, "UserCol");
			this.UserCol.Name = "UserCol";
			this.UserCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.UserCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// GCol
			// 
			this.GCol.AutoComplete = false;
			this.GCol.DataPropertyName = "G";
			this.GCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			resources.ApplyResources(this.GCol, "GCol");
			this.GCol.Name = "GCol";
			this.GCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.GCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// NCol
			// 
			this.NCol.AutoComplete = false;
			this.NCol.DataPropertyName = "N";
			this.NCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			resources.ApplyResources(this.NCol, "NCol");
			this.NCol.Name = "NCol";
			this.NCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.NCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// TypeCol
			// 
			this.TypeCol.DataPropertyName = "Type";
			resources.ApplyResources(this.TypeCol, "TypeCol");
			this.TypeCol.Name = "TypeCol";
			// 
			// dataDataSet
			// 
			this.dataDataSet.DataSetName = "dataDataSet";
			this.dataDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dataDataSetBindingSource
			// 
			this.dataDataSetBindingSource.DataSource = this.dataDataSet;
			this.dataDataSetBindingSource.Position = 0;
			// 
			// pagersBindingSource
			// 
			this.pagersBindingSource.DataMember = "Pagers";
			this.pagersBindingSource.DataSource = this.dataDataSetBindingSource;
			// 
			// pagersTableAdapter
			// 
			this.pagersTableAdapter.ClearBeforeFill = true;
			// 
			// PagersView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView1);
			this.Name = "PagersView";
			this.Load += new System.EventHandler(this.PagersView_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataDataSetBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pagersBindingSource)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
	}
}
