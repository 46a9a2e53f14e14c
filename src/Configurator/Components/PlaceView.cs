/*
 * Grid page over the Places table whose parent column is a drop-down fed by that same table, so a
 * place's parent is chosen among the places.
 */
using System;
using System.Windows.Forms;

namespace Configurator.Components
{
	/// <summary>
	/// The places: their names, the parent place picked by name, and comments.
	/// </summary>
	public class PlaceView : TableView
	{
		private DataGridViewTextBoxColumn NameCol;
		private DataGridViewComboBoxColumn ParentCol;
		private DataGridViewTextBoxColumn CommentCol;

		public PlaceView(dataDataSet d1)
			: base(d1.Places, "AddPlace", "DelPlace")
		{
			// Must run first, because ParentCol is created in it.
			InitializeComponent();
			// The combo stores the parent's ID and displays its Name.
			ParentCol.DataSource = d1.Places;
			ParentCol.DisplayMember = "Name";
			ParentCol.ValueMember = "ID";
		}

		private void InitializeComponent()
		{
			this.NameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ParentCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.CommentCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameCol,
            this.ParentCol,
            this.CommentCol});
			// 
			// NameCol
			// 
			this.NameCol.DataPropertyName = "Name";
			this.NameCol.HeaderText = "Name";
			this.NameCol.Name = "NameCol";
			// 
			// ParentCol
			// 
			this.ParentCol.DataPropertyName = "ParentID";
			this.ParentCol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.DropDownButton;
			this.ParentCol.HeaderText = "Parent place";
			this.ParentCol.Name = "ParentCol";
			// 
			// CommentCol
			// 
			this.CommentCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.CommentCol.DataPropertyName = "Comment";
			this.CommentCol.HeaderText = "Comment";
			this.CommentCol.Name = "CommentCol";
			// 
			// PlaceView
			// 
			this.Name = "PlaceView";
			this.ResumeLayout(false);
		}
	}
}
