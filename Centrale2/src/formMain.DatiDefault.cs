/*
 * Fills the form's tree with its default layout and parses numbers out of node keys.
 * aggiungiDatiDefault relabels the tree's existing first node, then adds top-level and nested
 * nodes whose texts come from myLib.StringheFunct.CercaStringa over _DatiGlobali.StringheGlobali
 * and whose keys come from chiavi. The other methods read numbers out of key strings: the text
 * after the first '$', or the part between '&' and the next '$'. TrovaPaginaMessaggi maps a type
 * code to a page number.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;

namespace Centrale2
{
	/// <summary>
	/// Descrizione di riepilogo per formMain.
	/// </summary>
	public partial class formMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Needs exactly one root node already in ultraTree1: that node becomes index 0, and the
		/// three top-level adds below become indexes 1 to 3, which the hard-coded Nodes[3] relies
		/// on. The first three top-level nodes get a " (0)" suffix; the fourth does not.
		/// </summary>
		private void aggiungiDatiDefault()
		{
			Infragistics.Win.UltraWinTree.UltraTreeNode node;

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			ultraTree1.Nodes[0].Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,114, true) + " (0)";
			ultraTree1.Nodes[0].Key = chiavi[14];

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,115, true) + " (0)";
			node.Key = chiavi[15];
			ultraTree1.Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,116, true) + " (0)";
			node.Key = chiavi[16];
			ultraTree1.Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9000,_DatiGlobali.StringheGlobali,101, true);
			node.Key = chiavi[0];
			ultraTree1.Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 101, true);
			node.Key = chiavi[1];
			// The children of Nodes[3] appear in the order they are added here, so their keys are
			// not in chiavi order (for example chiavi[8] comes before chiavi[7]).
			ultraTree1.Nodes[3].Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,110, true);
			node.Key = chiavi[10];
			ultraTree1.Nodes[3].Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,111, true);
			node.Key = chiavi[11];
			// Count - 1 picks the child added most recently (here the chiavi[10] node), so a
			// nested node must be added right after its parent, before any sibling.
			ultraTree1.Nodes[3].Nodes[ultraTree1.Nodes[3].Nodes.Count - 1].Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 112, true);
			node.Key = chiavi[12];
			ultraTree1.Nodes[3].Nodes[ultraTree1.Nodes[3].Nodes.Count - 1].Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,102, true);
			node.Key = chiavi[2];
			ultraTree1.Nodes[3].Nodes.Add(node);
            
			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,106, true);
			node.Key = chiavi[6];
            ultraTree1.Nodes[3].Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,103, true);
			node.Key = chiavi[3];
			ultraTree1.Nodes[3].Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,104, true);
			node.Key = chiavi[4];
			// Same pattern: chiavi[4] and chiavi[5] go under the chiavi[3] node added just above.
			ultraTree1.Nodes[3].Nodes[ultraTree1.Nodes[3].Nodes.Count - 1].Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,105, true);
			node.Key = chiavi[5];
			ultraTree1.Nodes[3].Nodes[ultraTree1.Nodes[3].Nodes.Count - 1].Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,108, true);
			node.Key = chiavi[8];
			ultraTree1.Nodes[3].Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,107, true);
			node.Key = chiavi[7];
			ultraTree1.Nodes[3].Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,113, true);
			node.Key = chiavi[13];
			ultraTree1.Nodes[3].Nodes.Add(node);

			node = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			node.Text = myLib.StringheFunct.CercaStringa(9001,_DatiGlobali.StringheGlobali,109, true);
			node.Key = chiavi[9];
			ultraTree1.Nodes[3].Nodes.Add(node);

		}

		private int trovaDispositivo1(string key)
		{
			// If the key has no '$', IndexOf gives -1 and Substring throws. For "n$12", the result
			// is "$12", then "12", then 12. Any text after the number, such as "1$2", makes
			// Convert throw.
			string stringa = key.Substring(key.IndexOf("$"));
			stringa = stringa.Remove(0, 1);
			int indice = Convert.ToInt32(stringa);
			return(indice);			
		}

		private System.Byte trovaDispositivo(string key)
		{
			string stringa = key.Substring(key.IndexOf("$")); //Trova dove comincia il $
			stringa = stringa.Remove(0, 1); //Toglie il tag

			// Same parsing as trovaDispositivo1, but values above 255 throw OverflowException.
			System.Byte indice = Convert.ToByte(stringa);
			return(indice);			
		}

		private int trovaDettagli(string key)
		{

			string [] clausola =new string[2];
			string [] rigaLinee =new string[2];
			int risu = 0;
			string stringa = "";

			try
			{
				// For "x&7$3", Split gives ["x","7$3"], then ["7","3"], and the method returns 7.
				// The empty arrays above are replaced by Split's results.
				clausola = key.Split('&');
				rigaLinee = clausola[1].Split('$');
				stringa = rigaLinee[0];
				risu = Convert.ToInt32(stringa);             
			} 
			catch {}

			return(risu);
		}

		private System.Byte TrovaPaginaMessaggi(string Tipo)
		{
			// A null Tipo matches no case and does not throw. Any value other than "1", null
			// included, gives 19.
			switch (Tipo)
			{
				case "0":
				{
					return 19;
				}
				case "1":
				{
					return 20;
				}
			}
			return 19;
		}

	}
}
