/*
 * Builds the report form: the constructor keeps the RAM image, global data, report type, detail
 * index and client for the Load handler that InitializeComponent wires. The Riempi methods fill
 * table 0 of a report dataset from the RAM image, clearing it first so that a second call replaces
 * the rows rather than adding to them. Each flag becomes one character, "2" when set and "1" when
 * clear, and the Codifica and Decodifica helpers turn codes into text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Centrale2
{
	// The constructor, fields and layout of Living_Stampe, its key and event datasets and the logger decoding tables.
	public partial class Living_Stampe : System.Windows.Forms.Form
	{
		private general.Tag_RAM_Globale _Tag_Ram;
		private globaldef.globaldatatype _DatiGlobali;
		/// <summary>
		/// Report type chosen by the caller; Living_Logger passes 9 with detail 0.
		/// </summary>
		private byte _RPT_TYPE;
		/// <summary>
		/// Event group that RiempiDatasetEventi lists and passes on to the description helpers.
		/// </summary>
		private int _dettaglio;
		private globaldef.globaldatatype.DatiAnagrafici _Cliente;

		private CrystalDecisions.Windows.Forms.CrystalReportViewer CRViewer;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBox1;

		/// <summary>
		/// Logger decoding per event kind (logger_type & 127): column 0 the table the agent byte indexes,
		/// column 1 the table the location byte indexes, column 2 not 0 when the mask holds areas.
		/// The kinds are not known here: 0 leaves agent, location and areas empty.
		/// </summary>
		private static readonly byte[,] TabellaLogger = new byte[128, 3];
		/// <summary>Category of each event kind (string 9374, 100 + category).</summary>
		private static readonly byte[] TabellaCategorie = new byte[128];

		public Living_Stampe(general.Tag_RAM_Globale ram, globaldef.globaldatatype DatiGlobali, byte tipo, int dettaglio, globaldef.globaldatatype.DatiAnagrafici cliente)
		{
			// Load only fires when the form is shown, so the fields set after this line are ready
			// before the handler reads them.
			InitializeComponent();
			_Tag_Ram = ram;
			_DatiGlobali = DatiGlobali;
			_RPT_TYPE = tipo;
			_dettaglio = dettaglio;
			_Cliente = cliente;
		}

		private void InitializeComponent()
		{
			this.CRViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.pictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.SuspendLayout();
			this.CRViewer.Dock = DockStyle.Fill;
			this.CRViewer.Name = "CRViewer";
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Visible = false;
			this.pictureBox1.DefaultImage = new Bitmap(1, 1);
			this.ClientSize = new Size(800, 600);
			this.Controls.Add(this.CRViewer);
			this.Controls.Add(this.pictureBox1);
			this.Name = "Living_Stampe";
			this.StartPosition = FormStartPosition.CenterParent;
			this.WindowState = FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Living_Stampe_Load);
			this.ResumeLayout(false);
		}

		/// <summary>One row per key: areas and options as "2" set / "1" clear, as the code report does.</summary>
		private void RiempiDatasetChiavi(ref DataSet ds)
		{
			ds.Tables[0].Rows.Clear();
			for (int j = 0; j < general.MAX_NUM_CHIAVI; j++)
			{
				general.t_prg_chiavi k = _Tag_Ram.Chiavi[j];
				string aree = "";
				for (byte part_i = 0; part_i < general.MAX_NUM_PARTIZIONI; part_i++)
					aree += myLib.general.IsBitSet16(k.aree, part_i) ? "2" : "1";
				// Pads the area string to 15 characters with '0'; with 8 areas, for example,
				// "21111111" becomes "211111110000000".
				aree = aree.PadRight(15, '0');

				// The option bits Livinh_Chiavi edits: 0, 1, 2, 3 and 7.
				string opzioni = "";
				foreach (byte b in new byte[] { 0, 1, 2, 3, 7 })
					opzioni += myLib.general.IsBitSet(k.opzioni.byte_opzioni, b) ? "2" : "1";

				// The four key macros, so that the row gets one type and parameter pair for each,
				// in this order.
				general.t_macro_code[] m = { k.macro_chiave, k.macro_chiave1, k.macro_chiave2, k.macro_chiave3 };
				ds.Tables[0].Rows.Add(new object[] { _Tag_Ram.Descrizioni.chiavi[j].descrizione, aree, opzioni, CodificaTimer(k.timer),
					CodificaDescrizioneMacroTastiere(m[0].tipo), CodificaDescrizioneParametriMacroTastiere(m[0].tipo, m[0].parametro),
					CodificaDescrizioneMacroTastiere(m[1].tipo), CodificaDescrizioneParametriMacroTastiere(m[1].tipo, m[1].parametro),
					CodificaDescrizioneMacroTastiere(m[2].tipo), CodificaDescrizioneParametriMacroTastiere(m[2].tipo, m[2].parametro),
					CodificaDescrizioneMacroTastiere(m[3].tipo), CodificaDescrizioneParametriMacroTastiere(m[3].tipo, m[3].parametro) });
			}
		}

		/// <summary>
		/// One row per item of the event group _dettaglio (and the second row of a double zone), as
		/// riepilogo_generico.CreaRiepilogoEventi lists them.
		/// </summary>
		private void RiempiDatasetEventi(ref DataSet ds)
		{
			short z_da = 0, z_a = 0, z_da_evento = 0, z_a_evento = 0;
			ds.Tables[0].Rows.Clear();
			// Items run from z_da up to but not including z_a, and item ii reads event ii +
			// z_da_evento; with z_da_evento 40, item 3 reads event 43.
			DeterminaLUBound(_dettaglio, ref z_da, ref z_a);
			DeterminaLUBound1(_dettaglio, ref z_da_evento, ref z_a_evento);
			for (short ii = z_da; ii < z_a; ii++)
			{
				if (!isZona(_dettaglio, ii))
					continue;
				AggiungiRigaEvento(ds, ii, ii + z_da_evento);
				// The second row of a double zone shifts both the item and the event index by
				// MAX_NUM_ZONE.
				if ((_dettaglio == general.IDX_ALLARME_ZONA || _dettaglio == general.IDX_ESCLUSIONE_ZONA) && isDouble(ii))
					AggiungiRigaEvento(ds, ii + general.MAX_NUM_ZONE, ii + z_da_evento + general.MAX_NUM_ZONE);
			}
		}

		private void AggiungiRigaEvento(DataSet ds, int item, int indice)
		{
			general.t_evento ev = _Tag_Ram.eventi[indice];
			string telAtt = "", telRip = "";
			// Bits 0 to 4 of each mask give the five phone columns for activation and restore.
			for (byte b = 0; b < 5; b++)
			{
				telAtt += myLib.general.IsBitSet16(ev.numtelOn_classCode, b) ? "2" : "1";
				telRip += myLib.general.IsBitSet16(ev.numtelOff_loggable, b) ? "2" : "1";
			}
			string parComb = (myLib.general.IsBitSet16(ev.numtelOff_loggable, general.EVENTO_COMBINATORE_MESSAGGIO_DI_INDIRIZZO) ? "2" : "1")
				+ (myLib.general.IsBitSet16(ev.mess_att_rip_auto, general.EVENTO_COMBINATORE_AUTOMATICO) ? "2" : "1");
			string parCodici = "";
			foreach (byte b in new byte[] { general.EVENTO_OPT_LOGGABLE_ON, general.EVENTO_OPT_LOGGABLE_OFF, general.EVENTO_OPT_EVENTO_PERIODICO, general.EVENTO_OPT_SILENZIOSO, general.EVENTO_OPT_RESET_CODA_TELEFONICA })
				parCodici += myLib.general.IsBitSet16(ev.numtelOff_loggable, b) ? "2" : "1";

			// The class code is the value from bit 12 up, written as three digits (0x3005 gives
			// "003"). The two event codes are converted from base 10 to base 16 text.
			ds.Tables[0].Rows.Add(new object[] { CodificaDescrizioneEventi(_dettaglio, item), telAtt, telRip,
				DecodificaDescrizioneUscita(VerificaUscita(ev.uscita_on)), DecodificaDescrizioneUscita(VerificaUscita(ev.uscita_off)),
				DecodificaDescrizioneTipoMessaggio(ev.messaggio_tipo, indice),
				DecodificaDescrizioneMessaggio(ev.messaggio_a, "A", ev.mess_att_rip_auto),
				DecodificaDescrizioneMessaggio(ev.messaggio_b, "B", ev.mess_att_rip_auto),
				parComb, parCodici, (ev.numtelOn_classCode >> 12).ToString("000"),
				myLib.general.ConvertAny2Any(ev.event_code_att.ToString(), 10, 16), myLib.general.ConvertAny2Any(ev.event_code_rip.ToString(), 10, 16) });
		}
	}
}
