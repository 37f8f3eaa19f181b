/*
 * Shows one picture box in a window, laid out by InitializeComponent.
 */
using System.Windows.Forms;

namespace Personal
{
    public partial class FormImages : Form
    {
        public FormImages()
        {
            InitializeComponent();
        }
    }
}
