/*
 * Defines a DataGridView image column whose new cells are cloned from a PreviewImageCell template;
 * it also holds a static logger.
 */
using System.Windows.Forms;
using log4net;
using log4net.Core;

namespace Licensing
{
	public class PreviewImageColumn
		: System.Windows.Forms.DataGridViewImageColumn
	{
		private static readonly log4net.ILog logger = LanmeRia.Logging.GetMethodLogger();

		public PreviewImageColumn()
		{
			this.CellTemplate = new PreviewImageCell();
		}
	}
}
