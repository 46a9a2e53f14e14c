/*
 * Grid page over the Users table with three text columns bound to Name, PhoneNum and Comment; the
 * comment column takes whatever width the other two leave.
 */
using System;
using System.Windows.Forms;

namespace Configurator.Components
{
	/// <summary>
	/// The users: their names, phone numbers and comments.
	/// </summary>
	public class UsersView : TableView
	{
		private DataGridViewTextBoxColumn NameCol;
		private DataGridViewTextBoxColumn PhoneNumCol;
		private DataGridViewTextBoxColumn CommentCol;

		public UsersView(dataDataSet d1)
			: base(d1.Users, "AddUser", "DelUser")
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.NameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PhoneNumCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CommentCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameCol,
            this.PhoneNumCol,
            this.CommentCol});
			// 
			// NameCol
			// 
			this.NameCol.DataPropertyName = "Name";
			this.NameCol.HeaderText = "Name";
			this.NameCol.Name = "NameCol";
			// 
			// PhoneNumCol
			// 
			this.PhoneNumCol.DataPropertyName = "PhoneNum";
			this.PhoneNumCol.HeaderText = "Phone";
			this.PhoneNumCol.Name = "PhoneNumCol";
			// 
			// CommentCol
			// 
			this.CommentCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.CommentCol.DataPropertyName = "Comment";
			this.CommentCol.HeaderText = "Comment";
			this.CommentCol.Name = "CommentCol";
			// 
			// UsersView
			// 
			this.Name = "UsersView";
			this.ResumeLayout(false);
		}
	}
}
