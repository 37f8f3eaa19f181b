/*
 * Serves clients whose TipoCentrale is TALMENEX_GSM. Opening one builds a RAM image (defaults,
 * then the solutions database for an existing client) and places a Cen1MainForm_p in the client's
 * tab with that image in its Tag. Saving copies the pages back into the image and writes client
 * and image out. Each panel-menu job finds the active client's window through FinestraCentrale1
 * and does nothing if none is found. Read and write go through a Comm built on the window's image.
 * Monitoring, credit and SMS also build a SerialPort from the first comm settings, verify the
 * installer code, enter AT mode, and leave it before disposing the port.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Centrale1;
using globaldef;

namespace AbilityProj
{
    // Type-0 clients (Centrale1): the programming window Cen1MainForm_p in the client's tab, and the panel's jobs in the menu.
    public partial class FormMain
    {
        /// <summary>
        /// The "Centrale1" top-level menu that MenuCentrali creates and inserts into menuStrip1.
        /// </summary>
        public ToolStripMenuItem mnuCentrale1;

        /// <summary>
        /// Builds the client's RAM image (the defaults, then the solutions database unless nuovo) and the
        /// Cen1MainForm_p that shows it in the tab. The image is kept in the window's Tag.
        /// </summary>
        partial void ApriCentrale1(ref globaldatatype.DatiAnagrafici cliente, bool nuovo, UltraTab tab)
        {
            // The general constructor fills general.Release, which the defaults and the window read.
            general generale = new general();
            general.Tag_RAM_Globale ram = new general.Tag_RAM_Globale();
            // The image is filled for the client's panel type, model and firmware before any saved
            // data is loaded over it.
            generale.InizializzaRAMGlobale(ref ram, ref DatiGlobali.StringheGlobali, cliente.TipoCentrale, cliente.Modello, true, cliente.Firmware);
            if (!nuovo)
            {
                // LoadProgrammazione takes a DataRow, so a one-column table is built only to carry
                // the client's serial under NUMEROSERIE.
                DataTable riga = new DataTable();
                riga.Columns.Add("NUMEROSERIE", typeof(long));
                riga.Rows.Add(cliente.Seriale);
                new database().LoadProgrammazione(ref cliente, DatiGlobali.path_data + DatiGlobali.stA7DBfilesoluzioni, ref ram, riga.Rows[0]);
            }
            Cen1MainForm_p finestra = new Cen1MainForm_p(ref cliente, ref DatiGlobali, ref ram);
            // A Form must not be top-level before it is added to another control's Controls;
            // WinForms throws otherwise.
            finestra.TopLevel = false;
            finestra.FormBorderStyle = FormBorderStyle.None;
            finestra.Dock = DockStyle.Fill;
            // Every later job casts Tag back to general.Tag_RAM_Globale, so Tag must keep holding
            // that image.
            finestra.Tag = ram;
            tab.TabPage.Controls.Add(finestra);
            finestra.Show();
        }

        /// <summary>Copies every page into the RAM image and saves the client and the image; a new client gets its serial here.</summary>
        partial void SalvaCentrale1(ref globaldatatype.DatiAnagrafici cliente, UltraTab tab)
        {
            Cen1MainForm_p finestra = Finestra1(tab);
            // If no window is found, or FormToStruct rejects the pages, nothing is written.
            if (finestra == null || !finestra.FormToStruct("")) return;
            // The serial goes through a local passed by ref and is copied back, so a serial
            // assigned by SaveProgrammazione reaches cliente.
            long seriale = cliente.Seriale;
            new database().SaveProgrammazione(cliente, ref seriale, DatiGlobali.path_data + DatiGlobali.stA7DBfilesoluzioni, (general.Tag_RAM_Globale)finestra.Tag);
            cliente.Seriale = seriale;
            // The window's client data and verification structure are refreshed only after the
            // save has run.
            finestra.AggiornaCliente(cliente);
            finestra.InizializzaStrutturaVerifica();
        }

        /// <summary>
        /// Returns the first Cen1MainForm_p among the tab page's direct children, or null; nested
        /// controls are not searched.
        /// </summary>
        static Cen1MainForm_p Finestra1(UltraTab tab)
        {
            foreach (Control c in tab.TabPage.Controls)
                if (c is Cen1MainForm_p) return (Cen1MainForm_p)c;
            return null;
        }

        /// <summary>The panel's jobs, on the active type-0 client.</summary>
        partial void MenuCentrali()
        {
            mnuCentrale1 = new ToolStripMenuItem(Testo(115));
            // The anonymous delegates discard the return values; Monitoraggio, Credito and Sms
            // resolve to the parameterless private overloads that show the result.
            mnuCentrale1.DropDownItems.Add(Testo(116), null, delegate { Centrale1Leggi(); });
            mnuCentrale1.DropDownItems.Add(Testo(117), null, delegate { Centrale1Scrivi(); });
            mnuCentrale1.DropDownItems.Add(Testo(118), null, delegate { Centrale1Stampa(); });
            mnuCentrale1.DropDownItems.Add(new ToolStripSeparator());
            mnuCentrale1.DropDownItems.Add(Testo(119), null, delegate { Centrale1Monitoraggio(); });
            mnuCentrale1.DropDownItems.Add(Testo(120), null, delegate { Centrale1Credito(); });
            mnuCentrale1.DropDownItems.Add(Testo(121), null, delegate { Centrale1Sms(); });
            // Index 1 puts the menu right after the first item of menuStrip1.
            menuStrip1.Items.Insert(1, mnuCentrale1);
        }

        /// <summary>The window of the active client when it is of type 0, else null.</summary>
        public Cen1MainForm_p FinestraCentrale1()
        {
            int i = ClienteAttivo();
            // A negative index means no active client. The same index i is used for Clienti and
            // for ActiveTab.Tabs, so tab order must follow Clienti order.
            if (i < 0 || Clienti[i].TipoCentrale != globaldatatype.TALMENEX_GSM) return null;
            return Finestra1(ActiveTab.Tabs[i]);
        }

        Comm Comm1(Cen1MainForm_p finestra)
        {
            // A new Comm is built on each call, with the window's current image and its second
            // status-bar panel.
            return new Comm(DatiGlobali, (general.Tag_RAM_Globale)finestra.Tag, finestra.ultraStatusBar1.Panels[1], false, false);
        }

        SerialPort Porta1()
        {
            // The port is only configured here, not opened, and the caller must dispose it.
            SerialPort porta = new SerialPort();
            porta.BaudRate = DatiGlobali.CommSettings[0].SerialeLocale.BaudRate;
            porta.PortName = DatiGlobali.CommSettings[0].SerialeLocale.NumPorta;
            porta.Parity = DatiGlobali.CommSettings[0].SerialeLocale.Parity;
            porta.StopBits = DatiGlobali.CommSettings[0].SerialeLocale.StopBit;
            // Timeouts are in milliseconds: a blocking read or write that waits more than 2 s
            // throws TimeoutException.
            porta.ReadTimeout = 2000;
            porta.WriteTimeout = 2000;
            return porta;
        }

        /// <summary>Reads the whole panel, SIM phone book included, into the window; returns LoadFromPanel's code.</summary>
        public byte Centrale1Leggi()
        {
            Cen1MainForm_p finestra = FinestraCentrale1();
            // 0xFF is returned without contacting the panel when no window of this type is active.
            if (finestra == null) return 0xFF;
            int i = ClienteAttivo();
            Cursor.Current = Cursors.WaitCursor;
            // Clienti[i] goes by ref, so the read can change the client's data.
            byte esito = Comm1(finestra).LoadFromPanel(ref Clienti[i], 0xFF, "", false);
            // The pages are refreshed only when the code is 0, while AggiornaCliente below runs
            // whatever the code is.
            if (esito == 0) finestra.StructToForm();
            finestra.AggiornaCliente(Clienti[i]);
            Cursor.Current = Cursors.Default;
            return esito;
        }

        /// <summary>Writes the window's programming to the whole panel, SIM phone book included; returns SendToPanel's code.</summary>
        public byte Centrale1Scrivi()
        {
            Cen1MainForm_p finestra = FinestraCentrale1();
            // The pages are copied into the image first; if that fails, 0xFF is returned and
            // nothing is sent.
            if (finestra == null || !finestra.FormToStruct("")) return 0xFF;
            int i = ClienteAttivo();
            Cursor.Current = Cursors.WaitCursor;
            byte esito = Comm1(finestra).SendToPanel(ref Clienti[i], 0xFF, "", false);
            finestra.AggiornaCliente(Clienti[i]);
            Cursor.Current = Cursors.Default;
            return esito;
        }

        /// <summary>The multi-report print of the window's pages.</summary>
        public bool Centrale1Stampa()
        {
            Cen1MainForm_p finestra = FinestraCentrale1();
            if (finestra == null || !finestra.FormToStruct("")) return false;
            // SceltaStampa gets the dock manager holding the window's panes.
            return new PrintManager(DatiGlobali, Clienti[ClienteAttivo()], (general.Tag_RAM_Globale)finestra.Tag).SceltaStampa(finestra.ultraDockManager1);
        }

        /// <summary>Live status and GSM modem data; the result is shown as the code returns it.</summary>
        public bool Centrale1Monitoraggio(ref general.Tag_Monitoring monitoraggio)
        {
            Cen1MainForm_p finestra = FinestraCentrale1();
            if (finestra == null) return false;
            int i = ClienteAttivo();
            Comm comunicazione = Comm1(finestra);
            SerialPort porta = Porta1();
            // The && chain stops at the first step that returns false: installer code (with the
            // first code's pin), monitoring data, then AT mode. Firmware goes by ref and can be
            // updated.
            bool esito = comunicazione.verificaCodiceInstallatore(ref Clienti[i].Firmware, ((general.Tag_RAM_Globale)finestra.Tag).Codici.Codice[0].pin, porta)
                && comunicazione.leggiDatiMonitoring(ref monitoraggio, porta) && comunicazione.comandiAT(porta);
            // esciAT runs only once AT mode has been entered, and even when the AT reading fails.
            if (esito)
            {
                esito = comunicazione.leggiATMonitoring(ref monitoraggio, porta, Clienti[i]);
                comunicazione.esciAT(porta);
            }
            porta.Dispose();
            return esito;
        }

        void Centrale1Monitoraggio()
        {
            general.Tag_Monitoring m = new general.Tag_Monitoring();
            if (!Centrale1Monitoraggio(ref m)) return;
            // Fields go one per line. The battery value is shown with two decimals, e.g. 12.5
            // becomes "12.50 V", and the five status fields share the last line.
            MessageBox.Show(this, string.Join("\n", new string[] { m.identificativo, m.operatore, m.segnale, m.imei, m.imeisv, m.sim_numero,
                m.costruttore, m.nome_modulo, m.sw_ver, m.fw_ver, m.fs_ver, m.bu_date, m.bu_time,
                "PSTN/GSM " + m.pstn_gsm, "ins " + m.insdis, m.val_batt.ToString("0.00") + " V",
                m.stato1 + " " + m.stato2 + " " + m.stato3 + " " + m.stato4 + " " + m.stato5 }), Testo(119));
        }

        /// <summary>The credit request (the USSD string of the parameters); returns the modem's reply as the code returns it.</summary>
        public bool Centrale1Credito(ref string risposta)
        {
            Cen1MainForm_p finestra = FinestraCentrale1();
            // FormToStruct gets the key of the parametri pane, so the request string below is read
            // after that call has filled the image.
            if (finestra == null || !finestra.FormToStruct("parametri")) return false;
            general.Tag_RAM_Globale ram = (general.Tag_RAM_Globale)finestra.Tag;
            Comm comunicazione = Comm1(finestra);
            SerialPort porta = Porta1();
            bool esito = comunicazione.verificaCodiceInstallatore(ref Clienti[ClienteAttivo()].Firmware, ram.Codici.Codice[0].pin, porta)
                && comunicazione.comandiAT(porta);
            if (esito)
            {
                // The reply is written into risposta only here; it keeps its caller's value when
                // an earlier step fails.
                esito = comunicazione.comandoCreditoResiduo(ram.Parametri.CmdRichiestaResiduo, ref risposta, porta);
                comunicazione.esciAT(porta);
            }
            porta.Dispose();
            return esito;
        }

        void Centrale1Credito()
        {
            string risposta = "";
            // On failure nothing is shown.
            if (Centrale1Credito(ref risposta)) MessageBox.Show(this, risposta, Testo(120));
        }

        /// <summary>Sends one SMS through the panel's modem.</summary>
        public bool Centrale1Sms(string numero, string testo)
        {
            Cen1MainForm_p finestra = FinestraCentrale1();
            // The pages are not copied into the image here, so the pin used is the one already in
            // it; the private overload copies them first.
            if (finestra == null) return false;
            Comm comunicazione = Comm1(finestra);
            SerialPort porta = Porta1();
            bool esito = comunicazione.verificaCodiceInstallatore(ref Clienti[ClienteAttivo()].Firmware, ((general.Tag_RAM_Globale)finestra.Tag).Codici.Codice[0].pin, porta)
                && comunicazione.comandiAT(porta);
            if (esito)
            {
                esito = comunicazione.inviaSms(numero, testo, porta);
                comunicazione.esciAT(porta);
            }
            porta.Dispose();
            return esito;
        }

        /// <summary>Asks for the number (the phone book's, or another) and the text (the programmed SMS, or another).</summary>
        void Centrale1Sms()
        {
            Cen1MainForm_p finestra = FinestraCentrale1();
            if (finestra == null || !finestra.FormToStruct("")) return;
            general.Tag_RAM_Globale ram = (general.Tag_RAM_Globale)finestra.Tag;
            Form domanda = new Form { Text = Testo(121), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new System.Drawing.Size(420, 110) };
            ComboBox numero = new ComboBox { Left = 10, Top = 10, Width = 400 };
            ComboBox testo = new ComboBox { Left = 10, Top = 40, Width = 400 };
            // Both combos keep the default DropDown style, so a number or text not in the lists
            // can be typed. Empty phone-book entries and messages are skipped.
            foreach (general.Tag_NumTel n in ram.Agenda.NumTel) if (!string.IsNullOrEmpty(n.numero)) numero.Items.Add(n.numero);
            foreach (general.Tag_Sms1 s in ram.Sms.SmsCollection) if (!string.IsNullOrEmpty(s.Messaggio)) testo.Items.Add(s.Messaggio);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 335, Top = 75 };
            domanda.Controls.AddRange(new Control[] { numero, testo, ok });
            domanda.AcceptButton = ok;
            // Sending needs OK and a non-empty number; an empty text is allowed, and the outcome
            // is shown as True or False.
            if (domanda.ShowDialog(this) == DialogResult.OK && numero.Text != "")
                MessageBox.Show(this, Centrale1Sms(numero.Text, testo.Text).ToString(), Testo(121));
            domanda.Dispose();
        }
    }
}
