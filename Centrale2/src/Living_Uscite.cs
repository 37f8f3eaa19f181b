/*
 * Blank form whose constructor only applies the designer's size and caption.
 */
namespace Centrale2 {
    using System.Windows.Forms;
    
    public partial class Living_Uscite : Form {
        public Living_Uscite() {
            InitializeComponent();
        }
    }
}
