using System.ComponentModel;

namespace norneto
{
	/// <summary>
	/// A data grid that belongs to its form's component container.
	/// </summary>
	public class myDataGrid : System.Windows.Forms.DataGrid
	{
		public myDataGrid(IContainer container)
		{
			container.Add(this);
		}
	}
}
