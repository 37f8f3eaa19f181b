using System;
using System.Windows.Forms;

namespace Centrale2
{
	// The controls that Living_Terminali.InitializeComponent creates, the state its constructor sets, and its drawing codes.
	public partial class Living_Terminali
	{
		private PictureBox pictureBox26;
		private PictureBox pictureBox27;
		private PictureBox pictureBox52;
		private PictureBox pictureBox53;
		private PictureBox pictureBox54;
		private PictureBox pictureBox55;
		private PictureBox pictureBox56;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolTip toolTip1;
		private Label lblPlaceHolder;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButton1;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButton2;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolStripButton3;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripProgressBar toolStripProgressBar1;
		private Panel pnlDrawing;
		private PictureBox pbWirelessoff;
		private PictureBox PBwireless;
		private PictureBox pbCopy;
		private PictureBox pbTastieraD;
		private PictureBox pbEspansioneD;
		private PictureBox pbPaste;
		private PictureBox pbCut;
		private PictureBox pbDouble;
		private PictureBox pbIO;
		private PictureBox pbDescrizione;
		private PictureBox pbElimina;
		private PictureBox pbCentrale10Z;
		private PictureBox pbMorsettoSELO;
		private PictureBox pbMorsettoSELV;
		private PictureBox pbConnessioniO;
		private PictureBox pbMorsettoOFFO;
		private PictureBox pbMorsettoOFFV;
		private PictureBox pbConnessioniV;
		private PictureBox pbBadenia;
		private PictureBox pbSensore;
		private PictureBox pbEspansione;
		private PictureBox pbTastiera;
		private PictureBox pbCentrale;

		private general.Tag_RAM_Globale _ram;
		private globaldef.globaldatatype _DatiGlobali;
		private byte[] _TERM;
		private Infragistics.Win.UltraWinTree.UltraTree _tree;
		private string[] _chiavi;
		private byte _nDev;
		private formMain _myForm;
		private globaldef.globaldatatype.DatiAnagrafici _cliente;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar _pb;
		private impianto currimpianto;
		/// <summary>The payload of the drag that pnlDrawing_MouseDown started, which pnlDrawing_DragDrop reads.</summary>
		private string estremiTrascinati;

		/// <summary>Terminals on the panel (the numeric twin in riepilogo_generico.TrovaIndiceCorrispondente uses 10).</summary>
		private const short N_TTX = 10;
		/// <summary>Expansion slots 1..40 of currimpianto.componenti; keypads follow at 41.</summary>
		private const short MAX_NUM_EXPANDER = 40;
		/// <summary>The fifteenth keypad slot (Living_Terminali.ElaboraSelezione, where its neighbours test position + 1).</summary>
		private const short MAX_NUM_TTX = 15;
		/// <summary>Device class of the panel, as formMain.CancellaRiga and the Comm pop-up flag take it.</summary>
		private const byte Centrale = 0;
		/// <summary>Slot 0 the panel, 1..40 the expansions, then the keypads.</summary>
		private static int MAX_NUM_DEVICES { get { return 1 + MAX_NUM_EXPANDER + general.MAX_NUM_TASTIERE; } }

		/// <summary>Models with the 5-terminal panel are {0,1,4}, the 10-terminal panel {2,3,5}.</summary>
		private enum CodiceModelloCENTRALE { EASY24 = 0, EASY64 = 1, EASY_GSM = 4, SMALL = 2, SMALL_GSM = 3, GOLD = 5 }
		/// <summary>currimpianto.TipoCentrale: 0 the 5-terminal panel ("C1"), 1 the 10-terminal one ("C2").</summary>
		private enum TIPO_CENTRALE { IB100 = 0, IB100_PLUS = 1 }
		/// <summary>The state characters of componente.terminali.</summary>
		private enum Terminale { TERMINALE_INESISTENTE = 0, TERMINALE_INUSO = 1, TERMINALE_SENSORE = 2, TERMINALE_DOPPIO = 5 }
	}
}
