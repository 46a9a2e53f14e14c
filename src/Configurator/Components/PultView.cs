using System;
using System.Windows.Forms;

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
