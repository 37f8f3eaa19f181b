/*
 * Moves voice messages in bulk between the panel and the shared RAM image _ram.MessaggiVocali, in
 * two directions: reading every message slot from the panel, and writing every slot to it. Both
 * click handlers follow the same order: open a Comm, check for the voice board, read the firmware
 * revision, then loop over general.MAX_NUM_MESSAGGI slots while a progress bar and a counter label
 * are updated, and finally close the connection. While a transfer runs, the main form's tree is
 * disabled through AbilitaDisabilitaOperazioni, and every exit path enables it again. The read
 * loop can be interrupted through the bStop flag that the stop button sets.
 */
namespace Centrale2 {
	using System;
	using System.IO;
	using System.Windows.Forms;
	using globaldef;
	using Infragistics.Win.Misc;

	public partial class Living_FunzioniMessaggi : System.Windows.Forms.Form {
        /// <summary>
        /// Cancellation flag for the read loop. It is cleared at the start of each read, set by the
        /// stop handlers and polled once per slot, so a stop takes effect before the next message
        /// is requested.
        /// </summary>
        private bool bStop = false;
        /// <summary>
        /// Shared RAM image. LeggiMessaggi and ScriviMessaggi receive it by ref, and the read
        /// handler rebuilds each TipoCodifica from its buffer.
        /// </summary>
        private general.Tag_RAM_Globale _ram;
		private globaldatatype _DatiGlobali;
		private formMain _myForm;
		private globaldatatype.DatiAnagrafici _Cliente;

		/// <summary>
		/// InitializeComponent has to run before ImpostaLingua, because ImpostaLingua writes into
		/// the controls that it creates.
		/// </summary>
		public Living_FunzioniMessaggi(ref general.Tag_RAM_Globale ram, ref globaldatatype DatiGlobali, ref globaldatatype.DatiAnagrafici Cliente, formMain myForm) {
			InitializeComponent();
			_ram = ram;
			_DatiGlobali = DatiGlobali;
			_myForm = myForm;
			_Cliente = Cliente;
			ImpostaLingua();
		}

		/// <summary>
		/// Replaces the designer's placeholder captions with entries that CercaStringa fetches from
		/// _DatiGlobali.StringheGlobali. The calls differ only in their third argument.
		/// </summary>
		private void ImpostaLingua() {
			GroupLettura.Text = myLib.StringheFunct.CercaStringa(9406, _DatiGlobali.StringheGlobali, 100, true);
			lblInfoLettura.Text = myLib.StringheFunct.CercaStringa(9406, _DatiGlobali.StringheGlobali, 101, true);
			btnLeggi.Text = myLib.StringheFunct.CercaStringa(9406, _DatiGlobali.StringheGlobali, 102, true);
			GroupScrittura.Text = myLib.StringheFunct.CercaStringa(9406, _DatiGlobali.StringheGlobali, 104, true);
			lblInfoScrittura.Text = myLib.StringheFunct.CercaStringa(9406, _DatiGlobali.StringheGlobali, 105, true);
			btnScrivi.Text = myLib.StringheFunct.CercaStringa(9406, _DatiGlobali.StringheGlobali, 106, true);
			btnStopRead.Text = myLib.StringheFunct.CercaStringa(9406, _DatiGlobali.StringheGlobali, 113, true);
		}

		/// <summary>
		/// Op 1 disables the main form's ultraTree1 for the length of a transfer, Op 0 enables it
		/// again, and any other value changes nothing.
		/// </summary>
		private void AbilitaDisabilitaOperazioni(byte Op) {
			switch (Op) {
				case 0: // Rendi trasparenti le operazioni dalla form anagrafica
					_myForm.ultraTree1.Enabled = true;
					break;
				case 1: // Blocca le operazioni della form anagrafica
					_myForm.ultraTree1.Enabled = false;
					break;
			}
		}

		private void btnRigenera_Click(object sender, EventArgs e) {
			string strConta = myLib.StringheFunct.CercaStringa(9406, _DatiGlobali.StringheGlobali, 103, true);
			// Snapshot of the message buffer taken before any read, so the buffer can be put back
			// if a read fails. Copying into this array and later back out only both succeed when
			// buffmsg is exactly general.SIZE_DATA_FLASH bytes long; otherwise one of the two
			// CopyTo calls throws ArgumentException.
			byte[] BuffMsg200 = new byte[general.SIZE_DATA_FLASH];
			_ram.MessaggiVocali.buffmsg.CopyTo(BuffMsg200, 0);

			// Parte la funzione di lettura
            this.bStop = false;
            // bStop has just been cleared, so a stop pressed during an earlier read cannot end
            // this one. The stop button sits almost exactly over the read button and is visible
            // only while a read runs; every exit path hides it again.
            this.btnStopRead.Visible = true;
            Comm myComm = new Comm(_ram, _DatiGlobali, ref _Cliente, 1, true);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            AbilitaDisabilitaOperazioni(1);
            // If the voice board does not answer, the connection is closed and the form returns to
            // its idle state before the method returns.
            if (!myComm.VerificaPresenzaVox()) { // Verifica presenza scheda vocale
                myComm.ChiudiConnessione();
                btnStopRead.Visible = false;
				this.Cursor = System.Windows.Forms.Cursors.Default;
				AbilitaDisabilitaOperazioni(0);
				return;
			}

			// Leggi revisione del firmware e verifica il dato letto
			bool ReadFW = myComm.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab);
			// A failed firmware read also returns early, after restoring the cursor, the stop
			// button and the tree.
			if (!ReadFW) {
				btnStopRead.Visible = false;
				this.Cursor = System.Windows.Forms.Cursors.Default;
				AbilitaDisabilitaOperazioni(0);
				return;
			}

			// Inizializzazione variabili barra di caricamento
			this.pbLettura.Visible = true;
			this.pbLettura.Minimum = 0;
			this.pbLettura.Maximum = general.MAX_NUM_MESSAGGI;
			this.pbLettura.Value = 0;
			this.lblContaLettura.Text = "";
			this.lblContaLettura.Visible = true;

			// Both transfer buttons stay disabled until the loop and the TipoCodifica rebuild
			// finish, so clicks pumped by DoEvents cannot start a second transfer.
			this.btnLeggi.Enabled = false;
            this.btnScrivi.Enabled = false;

            short Conta = 0;
			bool ReadMsg;
			while (Conta < general.MAX_NUM_MESSAGGI) { // Ciclo di letture di tutti i messaggi da centrale
                // Checked before each request. A stop keeps the slots already read in buffmsg and
                // skips the restore that a failed read performs.
                if(bStop) {
                    break;
                }
				ReadMsg = myComm.LeggiMessaggi(ref _ram, Conta, ref _myForm.toolStripProgressBar1);
				if (ReadMsg == false) {
					// At the first failed read the whole buffer is restored from the snapshot,
					// which discards the slots read in this run. The loop then ends, but the
					// TipoCodifica rebuild and the cleanup below still run.
					BuffMsg200.CopyTo(_ram.MessaggiVocali.buffmsg, 0);

					// alla prima manca lettura esce dal ciclo di altre letture
					lblContaLettura.Visible = false;
					pbLettura.Visible = false;

					AbilitaDisabilitaOperazioni(0);
					this.Cursor = System.Windows.Forms.Cursors.Default;
					break;
				} else {
					// Value rises once per successful slot, and the loop runs at most
					// MAX_NUM_MESSAGGI times, so Value never exceeds Maximum.
					pbLettura.Value += 1;
					pbLettura.Refresh();
				}
				// Shows a one-based count: after slot index 0 the label reads the fetched prefix
				// followed by 1.
				this.lblContaLettura.Text = strConta + " " + (Conta + 1).ToString();
				this.lblContaLettura.Refresh();
				// Lets Windows process pending messages, including the stop-button click that sets
				// bStop; without this call the flag could not change until the loop ended.
				Application.DoEvents();
				Conta++;
			}

			// Inizializzazione campi tipo codifica
			for (int i = 0; i < general.MAX_NUM_MESSAGGI; i++) {
				// Each slot takes 10 bytes in buffmsg, and bytes 8 and 9 form a little-endian
				// 16-bit value. Bytes 3 and 0 give TipoCodifica 3. Bytes 0 and 1 give 256, which
				// makes Convert.ToByte throw OverflowException, so the catch stores 0. The catch
				// also covers an index past the end of the buffer.
				try {
					_ram.MessaggiVocali.messaggi[i].TipoCodifica = Convert.ToByte(_ram.MessaggiVocali.buffmsg[i * 10 + 8] + _ram.MessaggiVocali.buffmsg[i * 10 + 9] * 256);
				} catch {
					_ram.MessaggiVocali.messaggi[i].TipoCodifica = 0;
				}
			}

            // Runs after a complete read, a stop or a failed read alike: it returns the controls
            // to idle and closes the connection.
            this.btnStopRead.Visible = false;
			lblContaLettura.Visible = false;
			pbLettura.Visible = false;

			btnLeggi.Enabled = true;
			btnScrivi.Enabled = true;
			this.Cursor = System.Windows.Forms.Cursors.Default;
			myComm.ChiudiConnessione();

			AbilitaDisabilitaOperazioni(0);
		}

		/// <summary>
		/// Mirrors the read handler: it makes the same presence and firmware checks, then calls
		/// ScriviMessaggi for each slot index while updating the write progress bar and counter.
		/// </summary>
		private void button1_Click(object sender, EventArgs e) {
			string strConta = myLib.StringheFunct.CercaStringa(9406, _DatiGlobali.StringheGlobali, 107, true);

			// Parte la funzione di Scrittura
			Comm myComm = new Comm(_ram, _DatiGlobali, ref _Cliente, 1, true);
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			AbilitaDisabilitaOperazioni(1);
			if (!myComm.VerificaPresenzaVox()) { // Verifica presenza scheda vocale
				myComm.ChiudiConnessione();
				this.Cursor = System.Windows.Forms.Cursors.Default;
				AbilitaDisabilitaOperazioni(0);
				return;
			}

			// Leggi revisione del firmware e verifica il dato letto
			bool ReadFW = myComm.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab);
			if (!ReadFW) {
				this.Cursor = System.Windows.Forms.Cursors.Default;
				AbilitaDisabilitaOperazioni(0);
				return;
			}

			this.pbScrittura.Visible = true;
			this.pbScrittura.Minimum = 0;
			this.pbScrittura.Maximum = general.MAX_NUM_MESSAGGI;
			this.pbScrittura.Value = 0;
			this.lblContaScrittura.Text = "";
			this.lblContaScrittura.Visible = true;

			this.btnLeggi.Enabled = false;
			this.btnScrivi.Enabled = false;
			for (short jj = 0; jj < general.MAX_NUM_MESSAGGI; jj++) {
				// A false result ends the loop at the first failed slot. Slots written before it
				// stay written, and the cleanup below runs just as it does after a full write.
				bool Write = myComm.ScriviMessaggi(ref _ram, jj, ref _myForm.toolStripProgressBar1);
				if (Write == false) {
					lblContaScrittura.Visible = false;
					pbScrittura.Visible = false;
					AbilitaDisabilitaOperazioni(0);
					this.Cursor = System.Windows.Forms.Cursors.Default;
					break;
				} else {
					pbScrittura.Value += 1;
					pbScrittura.Refresh();
				}
				this.lblContaScrittura.Text = strConta + " " + (jj + 1).ToString();
				this.lblContaScrittura.Refresh();
				Application.DoEvents();
			}
			lblContaScrittura.Visible = false;
			pbScrittura.Visible = false;

			this.btnLeggi.Enabled = true;
			this.btnScrivi.Enabled = true;
			// Only the write path resets the bus, and it does so before the connection is closed.
			myComm.ResetBus(); // Reset della linea di trasmissione
			this.Cursor = System.Windows.Forms.Cursors.Default;
			myComm.ChiudiConnessione();
			AbilitaDisabilitaOperazioni(0);
		}

		private void Living_FunzioniMessaggi_Load(object sender, EventArgs e) {

		}

		#region Funzioni accessorie

		private bool CaricaMessaggiDefault20(ref byte[] BuffMsg200) {
			string s = "";
			try {
				if (_DatiGlobali.LinguaCorrente.ToUpper() == "ITALIANO") {
					s = "\\messaggiIT_2.dat";
				} else {
					s = "\\messaggiEN_2.dat";
				}
				if (!File.Exists(_DatiGlobali.path_msg + s))
					return true;
				System.IO.FileStream f;
				f = new FileStream(_DatiGlobali.path_msg + s, FileMode.Open, FileAccess.Read);
				if (f == null)
					return true;
				for (int I = 0; I < BuffMsg200.Length; I++) {
					try {
						BuffMsg200[I] = Convert.ToByte(f.ReadByte());
					} catch {
                    }
                }
				f.Close();
				return true;
			} catch {
				return false;
			}
		}

        private void btnStopFormat_Click(object sender, EventArgs e) {
            this.bStop = true;
        }

        #endregion

        /// <summary>
        /// Sets the flag that the read loop polls. The button is visible only during a read, and
        /// its click is handled while the loop yields through Application.DoEvents.
        /// </summary>
        private void btnStopRead_Click(object sender, EventArgs e) {
            this.bStop = true;
        }

        private void btnStopWrite_Click(object sender, EventArgs e) {
            this.bStop = true;
        }
    }
}
