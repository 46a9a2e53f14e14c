using System;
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
			Parent = null;
			Dispose();
		}
	}
}
