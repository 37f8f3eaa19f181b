using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace AbilityProj
{
    public partial class FormLimitiDate : Form
    {
    }
}
