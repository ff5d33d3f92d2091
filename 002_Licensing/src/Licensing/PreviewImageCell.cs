using System.Windows.Forms;

namespace Licensing
{
	/// <summary>
	/// The cell of PreviewImageColumn: the row's image, zoomed to fit the cell.
	/// </summary>
	public class PreviewImageCell : DataGridViewImageCell
	{
		public PreviewImageCell()
		{
			this.ImageLayout = DataGridViewImageCellLayout.Zoom;
		}
	}
}
