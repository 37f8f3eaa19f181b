using System.Windows.Forms;

namespace AbilityProj
{
    public partial class FormCliente : Form
    {
    }
}
