using System.Windows.Forms;

namespace Projects
{
	/// <summary>
	/// Holds the menu images that grafica1 puts on the explorer bar and dock tabs; the images
	/// (a missing .resx) are not in the checkout, so the list is empty and grafica1 skips them.
	/// </summary>
	public class Form2 : Form
	{
		public ImageList imageList1 = new ImageList();
	}
}
