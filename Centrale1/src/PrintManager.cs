/*
 * Builds one printable report at a time in the Firebird table TEMPPRINTDATA, from the structures
 * passed to the constructor or from a grid, then shows a print preview of it. SceltaStampa drives
 * the flow: the user ticks reports in a choice dialog, one shared connection is opened, and for
 * each ticked entry a new print form is made, a writer method rebuilds the table and the preview
 * dialog is shown. Every writer follows the same order: ApriTabella starts a transaction and loads
 * the table, PulisciTabella flags the old rows for deletion, new rows are added (TIPOREC 0 for
 * title and heading rows, 1 for detail rows), and adapter.Update followed by Commit replaces the
 * stored contents. Column widths come from MisuraStringa, which measures text with the print
 * form's fonts, so FrmStampa must exist before a writer that calls it runs.
 */
using System;
using my = myLib;
using gb = globaldef;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using p = Personal;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Drawing;
using Infragistics.Win.UltraWinGrid.Excel;
using System.Drawing.Printing;
using Infragistics.Win.Printing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

namespace Centrale1
{
    /// <summary>
    /// Holds the data sources given at construction and the database objects every writer shares;
    /// one instance serves one print session at a time, since the connection, transaction, adapter
    /// and DataSet fields are overwritten by each ApriTabella call.
    /// </summary>
    public class PrintManager
    {
        /// <summary>
        /// Source of the localized strings (StringheGlobali), the data path and the TipiCentrale
        /// table read by the writers.
        /// </summary>
        gb.globaldatatype _DatiGlobali;
        /// <summary>
        /// Structure from which Uscite, Eventi, Sms, Messaggi, Agenda, NumeriTel, EvProg and Codici
        /// are read when the tables are filled.
        /// </summary>
        general.Tag_RAM_Globale _RamGlobale;
        /// <summary>
        /// Client record; besides the printed fields, Modello chooses between two column layouts in
        /// several writers and Firmware decides whether three columns of the phone table are
        /// filled.
        /// </summary>
        gb.globaldatatype.DatiAnagrafici _Cliente;
        /// <summary>
        /// Grid found in the dock pane of the current selection; SceltaStampa resets it to null for
        /// each ticked entry and only ScriviTabellaParametri reads it.
        /// </summary>
        UltraGrid _Grid;

        /// <summary>
        /// Print form of the current report; SceltaStampa replaces it for each entry, and
        /// MisuraStringa measures text with its window and fonts.
        /// </summary>
        public p.FormStampa FrmStampa = null;
        /// <summary>
        /// Single connection shared by all writers; SceltaStampa, ScriviTabellaLogger and
        /// ScriviTabella open and close it, while the other writers expect it already open.
        /// </summary>
        FbConnection miaConn = new FbConnection();
        /// <summary>
        /// Transaction begun by ApriTabella; the select and the adapter's generated commands run
        /// inside it, and each writer commits it after Update.
        /// </summary>
        private FbTransaction fbTrans = null;
        /// <summary>
        /// Working copy of TEMPPRINTDATA, rebuilt by every ApriTabella call and disposed at the end
        /// of each writer.
        /// </summary>
        DataSet ds = null;
        /// <summary>
        /// Adapter whose insert and delete commands come from the FbCommandBuilder attached in
        /// ApriTabella.
        /// </summary>
        private FbDataAdapter adapter = null;
        private FbCommand fbComm = null;

        /// <summary>
        /// Only stores the three references; no connection is opened here, so SceltaStampa,
        /// ScriviTabellaLogger or ScriviTabella must open it before any table is written.
        /// </summary>
        public PrintManager(gb.globaldatatype DatiGlobali, gb.globaldatatype.DatiAnagrafici Cliente, general.Tag_RAM_Globale RamGlobale)
        {
            _Cliente = Cliente;
            _DatiGlobali = DatiGlobali;
            _RamGlobale = RamGlobale;
        }

        /// <summary>
        /// Flags every loaded row as Deleted so the next adapter.Update removes it from the
        /// database. Deleting inside the foreach works because rows just filled are Unchanged:
        /// Delete only changes their state and leaves the Rows collection intact. Rows added
        /// earlier to the same DataSet would be removed outright, so this must run right after
        /// ApriTabella and before any row is added.
        /// </summary>
        private void PulisciTabella()
        {
            foreach (DataRow row in ds.Tables["TEMPPRINTDATA"].Rows)
            {
                row.Delete();
            }
        }

        /// <summary>
        /// Prepares the working DataSet for one report: starts a transaction on miaConn, which must
        /// already be open, binds a SELECT of the whole table to it and fills ds. The
        /// FbCommandBuilder attached to the adapter generates the INSERT and DELETE commands that
        /// adapter.Update uses later, so it has to exist before Update runs.
        /// </summary>
        private void ApriTabella()
        {
            fbTrans = miaConn.BeginTransaction();
            fbComm = new FbCommand("SELECT * FROM TEMPPRINTDATA", miaConn, fbTrans);
            adapter = new FbDataAdapter(fbComm);
            FbCommandBuilder CommandBuilder = new FbCommandBuilder(adapter);
            ds = new DataSet();
            // Fill loads every existing row, including those of the previous report, so
            // PulisciTabella has them to delete.
            adapter.Fill(ds, "TEMPPRINTDATA");
        }

        /// <summary>
        /// Runs a whole print session and returns false when the choice dialog is cancelled or the
        /// connection cannot be opened, true otherwise. Each checked row of ugScelta is one report;
        /// its Tag selects both the dock pane searched for a grid and the writer to call, and its
        /// descr and image cells are passed as title and icon.
        /// </summary>
        public bool SceltaStampa(UltraDockManager Dock)
        {
            FormSceltaStampa FrmSceltaStampa = new FormSceltaStampa(ref Dock, ref _DatiGlobali.StringheGlobali);
            // Cancel returns before any connection is opened, so nothing needs closing.
            if(FrmSceltaStampa.ShowDialog()==DialogResult.Cancel)return false;

            // Processes pending window messages so the dismissed dialog is cleared from screen
            // before database work starts.
            Application.DoEvents();

            string dbpath = _DatiGlobali.path_data + "INIMDATA.FDB";
            // Opened once for the whole loop; the writers called below do not open it and rely on
            // it staying open until the end.
            if (my.general.ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", dbpath, true) == false) return false;

            // Rows whose check cell converts to false are skipped, though DoEvents still runs for
            // them.
            for (int i = 0; i < FrmSceltaStampa.ugScelta.Rows.Count; i++)
            {
                if (Convert.ToBoolean(FrmSceltaStampa.ugScelta.Rows[i].Cells["check"].Value))
                {
                    // A new print form per report, so its preview document starts fresh; it is
                    // disposed after its previews close.
                    FrmStampa = new Personal.FormStampa(_DatiGlobali);
                    // Cleared so a grid from an earlier entry is never reused;
                    // ScriviTabellaParametri returns early while it stays null.
                    _Grid = null;
                    // The client report has no pane; every other Tag is used as the key of a dock
                    // control pane.
                    if (Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Tag) != "cliente")
                    {
                        // Takes the first UltraGrid among the direct children of the pane's
                        // control; controls nested deeper are not searched.
                        for (int j = 0; j < Dock.ControlPanes[Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Tag)].Control.Controls.Count; j++)
                        {
                            if (Dock.ControlPanes[Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Tag)].Control.Controls[j] is UltraGrid)
                            {
                                _Grid = (UltraGrid)Dock.ControlPanes[Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Tag)].Control.Controls[j];
                                break;
                            }
                        }
                    }

                    // Each case fills the table, then attaches the print document to the preview
                    // dialog only for the modal ShowDialog and detaches it afterwards. A Tag
                    // matching no case produces no preview, though the form is still created and
                    // disposed.
                    switch (Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Tag))
                    {
                        case "cliente":
                            ScriviTabellaCliente();
                            FrmStampa.ultraPrintPreviewDialog1.Document = FrmStampa.ultraPrintDocument1;
                            // ShowDialog blocks until the preview is closed, so the next report is
                            // written only afterwards.
                            FrmStampa.ultraPrintPreviewDialog1.ShowDialog();
                            FrmStampa.ultraPrintPreviewDialog1.Document = null;
                            break;
                        case "uscite":
                            // Title comes from the descr cell and the icon value from the image
                            // cell of the same choice row.
                            ScriviTabellaUscite(Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Cells["descr"].Value), FrmSceltaStampa.ugScelta.Rows[i].Cells["image"].Value);
                            FrmStampa.ultraPrintPreviewDialog1.Document = FrmStampa.ultraPrintDocument1;
                            FrmStampa.ultraPrintPreviewDialog1.ShowDialog();
                            FrmStampa.ultraPrintPreviewDialog1.Document = null;
                            break;
                        // Events produce two previews from the same form: the first table, then
                        // the second after ScriviTabellaEventi2 rebuilds it.
                        case "eventi":
                            ScriviTabellaEventi(Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Cells["descr"].Value), FrmSceltaStampa.ugScelta.Rows[i].Cells["image"].Value);
                            FrmStampa.ultraPrintPreviewDialog1.Document = FrmStampa.ultraPrintDocument1;
                            FrmStampa.ultraPrintPreviewDialog1.ShowDialog();
                            FrmStampa.ultraPrintPreviewDialog1.Document = null;
                            // Runs only after the first modal preview is closed, which matters
                            // because it deletes and replaces the table the first preview was
                            // built from.
                            ScriviTabellaEventi2(Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Cells["descr"].Value), FrmSceltaStampa.ugScelta.Rows[i].Cells["image"].Value);
                            FrmStampa.ultraPrintPreviewDialog1.Document = FrmStampa.ultraPrintDocument1;
                            FrmStampa.ultraPrintPreviewDialog1.ShowDialog();
                            FrmStampa.ultraPrintPreviewDialog1.Document = null;
                            break;
                        case "sms":
                            ScriviTabellaSms(Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Cells["descr"].Value), FrmSceltaStampa.ugScelta.Rows[i].Cells["image"].Value);
                            FrmStampa.ultraPrintPreviewDialog1.Document = FrmStampa.ultraPrintDocument1;
                            FrmStampa.ultraPrintPreviewDialog1.ShowDialog();
                            FrmStampa.ultraPrintPreviewDialog1.Document = null;
                            break;
                        case "messvoc":
                            ScriviTabellaMessaggiVocali(Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Cells["descr"].Value), FrmSceltaStampa.ugScelta.Rows[i].Cells["image"].Value);
                            FrmStampa.ultraPrintPreviewDialog1.Document = FrmStampa.ultraPrintDocument1;
                            FrmStampa.ultraPrintPreviewDialog1.ShowDialog();
                            FrmStampa.ultraPrintPreviewDialog1.Document = null;
                            break;
                        case "agenda":
                            ScriviTabellaRubrica(Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Cells["descr"].Value), FrmSceltaStampa.ugScelta.Rows[i].Cells["image"].Value);
                            FrmStampa.ultraPrintPreviewDialog1.Document = FrmStampa.ultraPrintDocument1;
                            FrmStampa.ultraPrintPreviewDialog1.ShowDialog();
                            FrmStampa.ultraPrintPreviewDialog1.Document = null;
                            break;
                        case "telefono":
                            ScriviTabellaFunzNumTel(Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Cells["descr"].Value), FrmSceltaStampa.ugScelta.Rows[i].Cells["image"].Value);
                            FrmStampa.ultraPrintPreviewDialog1.Document = FrmStampa.ultraPrintDocument1;
                            FrmStampa.ultraPrintPreviewDialog1.ShowDialog();
                            FrmStampa.ultraPrintPreviewDialog1.Document = null;
                            break;
                        case "parametri":
                            ScriviTabellaParametri(Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Cells["descr"].Value), FrmSceltaStampa.ugScelta.Rows[i].Cells["image"].Value);
                            FrmStampa.ultraPrintPreviewDialog1.Document = FrmStampa.ultraPrintDocument1;
                            FrmStampa.ultraPrintPreviewDialog1.ShowDialog();
                            FrmStampa.ultraPrintPreviewDialog1.Document = null;
                            break;
                        case "evprog":
                            ScriviTabellaEvProg(Convert.ToString(FrmSceltaStampa.ugScelta.Rows[i].Cells["descr"].Value), FrmSceltaStampa.ugScelta.Rows[i].Cells["image"].Value);
                            FrmStampa.ultraPrintPreviewDialog1.Document = FrmStampa.ultraPrintDocument1;
                            FrmStampa.ultraPrintPreviewDialog1.ShowDialog();
                            FrmStampa.ultraPrintPreviewDialog1.Document = null;
                            break;
                    }
                    // Released once its previews close; FrmStampa still refers to the disposed
                    // form until the next checked entry replaces it.
                    FrmStampa.Dispose();
                }
                // Runs for unchecked rows too, keeping the window responsive between previews.
                Application.DoEvents();
            }
            if (FrmStampa != null) FrmStampa.Dispose();
            // The shared connection is closed only on this path; each writer has already committed
            // its own transaction.
            miaConn.Close();
            return true;
        }

        /// <summary>
        /// Writes a fixed sample layout rather than client data: a heading row with six columns
        /// holding sample marker texts, forty numbered detail rows, then separator, spacer and
        /// marker rows. It opens and closes the connection itself, so it does not depend on
        /// SceltaStampa.
        /// </summary>
        private void ScriviTabella()
        {
            string dbpath = _DatiGlobali.path_data + "INIMDATA.FDB";
            // Opens the shared connection itself; a false return skips the whole table without any
            // message.
            if (my.general.ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", dbpath, true) == false) return;

            this.ApriTabella();
            this.PulisciTabella();

            DataRow drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            string strrepeat = "";
            // Builds the numbers 1 to 16, each right-aligned in three characters, giving a
            // 48-character string that begins '  1  2  3' and ends ' 16'.
            for (int i = 0; i < 16; i++) strrepeat += Convert.ToString(i + 1).PadLeft(3);
            drow["TITOLO"] = "DATI ANAGRAFICI CLIENTE DI MARIO ROSSI";
            drow["TIPOREC"] = 0;
            drow["PROPERTY"] = 1;
            drow["TITOLOCOL1"] = "Colonna1";
            drow["SIZECOL1"] = 80;
            drow["TITOLOCOL2"] = "Colonna2";
            drow["SIZECOL2"] = 80;
            // Prefixes such as '@8', '_', '+10' and '+' are stored as part of the text; this class
            // only writes them and never reads them back.
            drow["TITOLOCOL3"] = "@8" + strrepeat;
            drow["SIZECOL3"] = 250;
            drow["TITOLOCOL4"] = "_Riga sottolineata";
            drow["SIZECOL4"] = 80;
            drow["TITOLOCOL5"] = "+10Riga grassetto size 10";
            drow["SIZECOL5"] = 120;
            drow["TITOLOCOL6"] = "+Riga grassetto";
            drow["SIZECOL6"] = 100;
            drow["TIPOREC"] = 0;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            // Forty detail rows numbered 0 to 39 in the second column.
            for (int i = 0; i < 40; i++)
            {
                drow = ds.Tables["TEMPPRINTDATA"].NewRow();
                drow["TIPOREC"] = 1;
                drow["TITOLOCOL1"] = "Riga ";
                drow["TITOLOCOL2"] = i;
                ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            }

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "-";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "Riga ";
            drow["TITOLOCOL2"] = 1;
            drow["TITOLOCOL3"] = "@8" + strrepeat;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "#";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "-";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "Riga";
            drow["TITOLOCOL2"] = 1;
            drow["TITOLOCOL3"] = "ciao";
            drow["TITOLOCOL4"] = "_Riga sottolineata";
            drow["TITOLOCOL5"] = "+10Riga grassetto size 10";
            drow["TITOLOCOL6"] = "+Riga grassetto";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "Riga ";
            drow["TITOLOCOL2"] = 1;
            drow["TITOLOCOL3"] = "@8" + strrepeat;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            // UPDATE dei dati
            adapter.Update(ds, "TEMPPRINTDATA");
            // Commit makes the deletions from PulisciTabella and the new inserts take effect
            // together; if Update throws, Commit is never reached.
            fbTrans.Commit();

            // Only the DataSet is disposed; adapter, command and transaction stay in the fields
            // until the next ApriTabella replaces them.
            ds.Dispose();
            miaConn.Close();
        }

        /// <summary>
        /// Appends a detail row whose only text is '#'; writers place it between entries and
        /// sections. It adds to the current ds, so it is valid only between ApriTabella and the
        /// writer's Update.
        /// </summary>
        private void ScriviRigoVuoto()
        {
            DataRow drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "#";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
        }

        /// <summary>
        /// Writes the client sheet as a two-column table of label/value pairs, each column 240
        /// wide, separated by '#' rows. It relies on SceltaStampa for the open connection and
        /// leaves closing it to that method.
        /// </summary>
        private void ScriviTabellaCliente()
        {
            this.ApriTabella();
            this.PulisciTabella();

            DataRow drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            string strrepeat = "";
            for (int i = 0; i < 16; i++) strrepeat += Convert.ToString(i + 1).PadLeft(3);
            // The title is a localized heading and the client name on a second line, joined by a
            // newline.
            drow["TITOLO"] = my.StringheFunct.CercaStringa(30, _DatiGlobali.StringheGlobali, 0, true) + "\n" + _Cliente.Nome;
            drow["TIPOREC"] = 0;
            drow["COLCOUNT"] = 2;
            drow["PROPERTY"] = 0;
            drow["TITOLOCOL1"] = "";
            drow["SIZECOL1"] = 240;
            drow["TITOLOCOL2"] = "";
            drow["SIZECOL2"] = 240;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            // Two spacer rows between the title row and the first field.
            for (int i = 0; i < 2; i++) ScriviRigoVuoto();

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            // Labels carry a '+12' prefix and values a '$12' prefix, both stored as part of the
            // cell text.
            drow["TITOLOCOL1"] = "+12" + my.StringheFunct.CercaStringa(23, _DatiGlobali.StringheGlobali, 0, false);
            drow["TITOLOCOL2"] = "$12" + _Cliente.Nome;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            ScriviRigoVuoto();
            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "+12" + my.StringheFunct.CercaStringa(31, _DatiGlobali.StringheGlobali, 0, false);
            drow["TITOLOCOL2"] = "$12" + _Cliente.Codice;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            ScriviRigoVuoto();
            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "+12" + my.StringheFunct.CercaStringa(27, _DatiGlobali.StringheGlobali, 0, false);
            drow["TITOLOCOL2"] = "$12" + _Cliente.Indirizzo;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            ScriviRigoVuoto();
            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "+12" + my.StringheFunct.CercaStringa(24, _DatiGlobali.StringheGlobali, 0, false);
            drow["TITOLOCOL2"] = "$12" + _Cliente.Citta;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            ScriviRigoVuoto();
            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "+12" + my.StringheFunct.CercaStringa(25, _DatiGlobali.StringheGlobali, 0, false);
            // Joins the nome of the TipiCentrale entry chosen by TipoCentrale with the entry of
            // its modello array chosen by Modello, separated by a space; both client values are
            // used as array indexes, so they must be in range.
            drow["TITOLOCOL2"] = "$12" + _DatiGlobali.TipiCentrale[_Cliente.TipoCentrale].nome + " " + _DatiGlobali.TipiCentrale[_Cliente.TipoCentrale].modello[_Cliente.Modello];
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            ScriviRigoVuoto();
            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "+12" + my.StringheFunct.CercaStringa(26, _DatiGlobali.StringheGlobali, 0, false);
            drow["TITOLOCOL2"] = "$12" + _Cliente.Firmware;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            ScriviRigoVuoto();
            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "+12" + my.StringheFunct.CercaStringa(28, _DatiGlobali.StringheGlobali, 0, false);
            drow["TITOLOCOL2"] = "$12" + _Cliente.Tel1;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            ScriviRigoVuoto();
            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "+12" + my.StringheFunct.CercaStringa(79, _DatiGlobali.StringheGlobali, 0, false);
            drow["TITOLOCOL2"] = "$12" + _Cliente.Tel2;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            ScriviRigoVuoto();
            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "+12" + my.StringheFunct.CercaStringa(44, _DatiGlobali.StringheGlobali, 0, false);
            // Concatenation uses the default string form of Datacreazione, and below of
            // Datamodifica.
            drow["TITOLOCOL2"] = "$12" + _Cliente.Datacreazione;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            ScriviRigoVuoto();
            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "+12" + my.StringheFunct.CercaStringa(45, _DatiGlobali.StringheGlobali, 0, false);
            drow["TITOLOCOL2"] = "$12" + _Cliente.Datamodifica;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            // Update sends the deletions and inserts queued since ApriTabella through the
            // generated commands inside fbTrans; Commit then ends that transaction.
            adapter.Update(ds, "TEMPPRINTDATA");
            fbTrans.Commit();

            ds.Dispose();
        }

        /// <summary>
        /// Saves the bitmap in BMP format to a memory stream and returns the stream's bytes, which
        /// form a complete BMP file including its header.
        /// </summary>
        protected static byte[] ReadBitmap2ByteArray(Bitmap image)
        {
            MemoryStream ms = new MemoryStream();
            image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            return ms.ToArray();
        }

        /// <summary>
        /// Returns a column width in pixels, measured on the print form's window with the heading
        /// font when header is true or the detail font otherwise. minsize -1 measures the text plus
        /// two 'M' characters of margin; any other value fixes the length, padding shorter texts
        /// with 'M' and cutting longer ones. For 'Nome' with minsize 6 the measured text is
        /// 'NomeMM'; a 30-character text with minsize 20 keeps its first 20 characters. FrmStampa
        /// must be set before the call.
        /// </summary>
        private int MisuraStringa(string stringa, bool header, int minsize)
        {
            if (minsize == -1) 
            {
                stringa += "MM";
            }
            else
            {
                // minsize 0 measures an empty string; values below -1 make Substring throw.
                if (minsize > stringa.Length) stringa = stringa.PadRight(minsize, 'M');
                else stringa = stringa.Substring(0, minsize);
            }
            
            SizeF strsize = new SizeF();
            // Measuring against the form's own window gives widths in screen pixels for that
            // form's fonts.
            Graphics g = Graphics.FromHwnd(FrmStampa.Handle);
            Font fnt = new Font(FrmStampa.ColHeader.Font.Name, FrmStampa.ColHeader.Font.Size);
            
            if (header) 
            {
                fnt = new Font(FrmStampa.ColHeader.Font.Name, FrmStampa.ColHeader.Font.Size);
            }
            else 
            {
                fnt = new Font(FrmStampa.detail.Font.Name, FrmStampa.detail.Font.Size);
            }
            strsize = g.MeasureString(stringa, fnt);
            // The fractional width is truncated, not rounded.
            return (int)strsize.Width;
        }

        /// <summary>
        /// Writes the outputs table: a group row, a heading row, a separator and one row for each
        /// of the first five entries of Uscite.Uscita. Modello 1 adds columns 9 to 11 and moves the
        /// three threshold columns from 9–11 to 12–14, giving 14 columns instead of 11.
        /// </summary>
        private void ScriviTabellaUscite(string Titolo, object Icona)
        {
            string dbpath = _DatiGlobali.path_data + "INIMDATA.FDB";

            this.ApriTabella();
            this.PulisciTabella();

            DataRow drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TITOLO"] = Titolo;
            drow["TIPOREC"] = 0;
            drow["PROPERTY"] = 1;
            // Only Modello 1 gets the wide layout; every other value uses 11 columns.
            if (_Cliente.Modello == 1) drow["COLCOUNT"] = 14; else drow["COLCOUNT"] = 11;
            // The first row describes column groups: SIZECOL1 holds the number of groups (2 here),
            // and each group gives a label in one TITOLOCOL, a color value in the matching SIZECOL
            // and a span text in the next TITOLOCOL. The last span ends at the COLCOUNT value, for
            // example '09-14' with 14 columns.
            drow["TITOLOCOL1"] = "GRUPPO";
            drow["SIZECOL1"] = 2;
            drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(3100, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL2"] = Color.Blue.ToArgb();
            drow["TITOLOCOL3"] = "03-08";
            drow["TITOLOCOL4"] = my.StringheFunct.CercaStringa(3101, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL4"] = Color.Purple.ToArgb();
            if (_Cliente.Modello == 1) drow["TITOLOCOL5"] = "09-14"; else drow["TITOLOCOL5"] = "09-11";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            
            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            // Second heading row: column titles, with widths measured from them below.
            drow["TIPOREC"] = 0;
            drow["PROPERTY"] = 1;
            drow["TITOLOCOL1"] = my.StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 2, false);
            drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(3015, _DatiGlobali.StringheGlobali, 2, false);
            drow["TITOLOCOL3"] = my.StringheFunct.CercaStringa(3031, _DatiGlobali.StringheGlobali, 2, false);
            drow["TITOLOCOL4"] = my.StringheFunct.CercaStringa(3032, _DatiGlobali.StringheGlobali, 2, false);
            drow["TITOLOCOL5"] = my.StringheFunct.CercaStringa(3033, _DatiGlobali.StringheGlobali, 2, false);
            drow["TITOLOCOL6"] = my.StringheFunct.CercaStringa(3034, _DatiGlobali.StringheGlobali, 2, false);
            drow["TITOLOCOL7"] = my.StringheFunct.CercaStringa(3035, _DatiGlobali.StringheGlobali, 2, false);
            drow["TITOLOCOL8"] = my.StringheFunct.CercaStringa(3036, _DatiGlobali.StringheGlobali, 2, false);
            // ipoffset is the first of the three threshold columns: 9 normally, 12 when columns 9
            // to 11 hold the extra Modello 1 fields.
            byte ipoffset = 9;
            if (_Cliente.Modello == 1)
            {
                drow["TITOLOCOL9"] = my.StringheFunct.CercaStringa(3019, _DatiGlobali.StringheGlobali, 2, false);
                drow["TITOLOCOL10"] = my.StringheFunct.CercaStringa(3119, _DatiGlobali.StringheGlobali, 2, false);
                drow["TITOLOCOL11"] = my.StringheFunct.CercaStringa(3130, _DatiGlobali.StringheGlobali, 2, false);
                ipoffset = 12;
            }
            drow["TITOLOCOL" + ipoffset.ToString()] = my.StringheFunct.CercaStringa(3102, _DatiGlobali.StringheGlobali, 2, false)+" 1";
            drow["TITOLOCOL" + (ipoffset + 1).ToString()] = my.StringheFunct.CercaStringa(3102, _DatiGlobali.StringheGlobali, 2, false)+" 2";
            drow["TITOLOCOL" + (ipoffset + 2).ToString()] = my.StringheFunct.CercaStringa(3102, _DatiGlobali.StringheGlobali, 2, false)+" 3";

            // Measures every heading from column 1 to ipoffset+2 (11 or 14 columns) with the
            // heading font and the two-character margin.
            for (int i = 0; i < ipoffset+3; i++)
            {
                drow["SIZECOL" + Convert.ToString(i + 1)] = MisuraStringa(Convert.ToString(drow["TITOLOCOL" + Convert.ToString(i + 1)]), true, -1);
            }
            // For Modello 1, widths 8 and 9 are then replaced by widths measured at a fixed length
            // of 10 characters.
            if (_Cliente.Modello == 1)
            {
                drow["SIZECOL8"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL8"]), true, 10);
                drow["SIZECOL9"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL8"]), true, 10);
            }
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            // A '-' detail row follows the headings, as in every table writer here.
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "-";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            // Exactly five outputs are printed, numbered 1 to 5.
            for (int i = 0; i < 5; i++)
            {
                drow = ds.Tables["TEMPPRINTDATA"].NewRow();
                drow["TIPOREC"] = 1;
                drow["TITOLOCOL1"] = Convert.ToString(i + 1);
                drow["TITOLOCOL2"] = _RamGlobale.Uscite.Uscita[i].Descrizione;
                // Setting values select a string by offset from a base id: polarita is added to
                // 3040, tipo is subtracted from 3043 (tipo 1 gives 3042) and conferma is added to
                // 3037.
                drow["TITOLOCOL3"] = my.StringheFunct.CercaStringa(3040 + _RamGlobale.Uscite.Uscita[i].polarita, _DatiGlobali.StringheGlobali, 2, true);
                drow["TITOLOCOL4"] = my.StringheFunct.CercaStringa(3043 - _RamGlobale.Uscite.Uscita[i].tipo, _DatiGlobali.StringheGlobali, 2, true);
                // Time value followed by localized string 52.
                drow["TITOLOCOL5"] = Convert.ToString(_RamGlobale.Uscite.Uscita[i].tempo) + " " + my.StringheFunct.CercaStringa(52, _DatiGlobali.StringheGlobali, 2, true);
                drow["TITOLOCOL6"] = my.general.ConvertiBooleanToString(_RamGlobale.Uscite.Uscita[i].buzzer, _DatiGlobali.StringheGlobali);
                drow["TITOLOCOL7"] = my.general.ConvertiBooleanToString(_RamGlobale.Uscite.Uscita[i].led, _DatiGlobali.StringheGlobali);
                drow["TITOLOCOL8"] = my.StringheFunct.CercaStringa(3037 + _RamGlobale.Uscite.Uscita[i].conferma, _DatiGlobali.StringheGlobali, 2, true);
                if (_Cliente.Modello == 1)
                {
                    // The Modello 1 fields use the same base-plus-value lookup: 3021 plus
                    // tipoingresso and 3120 plus bilanciamento.
                    drow["TITOLOCOL9"] = my.StringheFunct.CercaStringa(3021 + _RamGlobale.Uscite.Uscita[i].tipoingresso, _DatiGlobali.StringheGlobali, 2, true);
                    drow["TITOLOCOL10"] = my.StringheFunct.CercaStringa(3120 + _RamGlobale.Uscite.Uscita[i].bilanciamento, _DatiGlobali.StringheGlobali, 2, true);
                    drow["TITOLOCOL11"] = my.general.ConvertiBooleanToString(_RamGlobale.Uscite.Uscita[i].h24, _DatiGlobali.StringheGlobali);
                }
                // The three thresholds are printed as plain numbers with ' Ohm' appended, in the
                // columns starting at ipoffset.
                drow["TITOLOCOL" + ipoffset.ToString()] = Convert.ToString(_RamGlobale.Uscite.Uscita[i].ingsoglia1) + " Ohm";
                drow["TITOLOCOL" + (ipoffset + 1).ToString()] = Convert.ToString(_RamGlobale.Uscite.Uscita[i].ingsoglia2) + " Ohm";
                drow["TITOLOCOL" + (ipoffset + 2).ToString()] = Convert.ToString(_RamGlobale.Uscite.Uscita[i].ingsoglia3) + " Ohm";
                ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            }
            adapter.Update(ds, "TEMPPRINTDATA");
            fbTrans.Commit();
            ds.Dispose();
        }

        /// <summary>
        /// Returns true when the event differs in any byte from a freshly initialized event for the
        /// client's Modello. Both structures are marshaled in turn into one unmanaged buffer of the
        /// event's marshaled size, copied into two byte arrays and compared with StessoArrayBytes,
        /// so the test works on the marshaled layout rather than on managed fields.
        /// </summary>
        private bool EventoProgrammato(general.Tag_Evento UnEvento)
        {
            general gen = new general();
            general.Tag_Evento evuoto = gen.InizializzaUnEvento(_Cliente.Modello);
            int dimbytes = Marshal.SizeOf(UnEvento);
            Byte[] uno = new Byte[dimbytes];
            Byte[] zero = new Byte[dimbytes];
            // One buffer serves both structures; it is freed before the comparison, which uses
            // only the managed copies.
            IntPtr d = Marshal.AllocCoTaskMem(dimbytes);
            Marshal.StructureToPtr(UnEvento, d, true);
            Marshal.Copy(d, uno, 0, dimbytes);
            Marshal.StructureToPtr(evuoto, d, true);
            Marshal.Copy(d, zero, 0, dimbytes);
            Marshal.FreeCoTaskMem(d);
            bool retvalue = gen.StessoArrayBytes(uno, zero, dimbytes);
            return !retvalue;
        }

        /// <summary>
        /// Lists which of ten slots are flagged in Numeri, as two-digit numbers joined by '-'.
        /// Slots 1–8 are indexes 0–7 of the low byte and slots 9–10 are indexes 0–1 of the second
        /// byte; higher bits are ignored. If IsBitSet reports indexes 0 and 2 of the low byte and
        /// index 1 of the second byte, the result is '01-03-10'; with none set it is an empty
        /// string.
        /// </summary>
        private string CaricaNumeriTelefonici(uint Numeri)
        {
            string retstring = "";
            for (byte i = 0; i < 10; i++)
            {
                if (i < 8)
                {
                    // The cast keeps only the low 8 bits, since the default unchecked context
                    // truncates.
                    if (my.general.IsBitSet((byte)Numeri, i))
                    {
                        if (retstring != "") retstring += "-";
                        retstring += Convert.ToString(i + 1).PadLeft(2, '0');
                    }
                }
                else
                {
                    // Dividing by 256 moves the second byte down and the cast drops everything
                    // above it.
                    if (my.general.IsBitSet((byte)(Numeri / 256), (byte)(i - 8)))
                    {
                        if (retstring != "") retstring += "-";
                        retstring += Convert.ToString(i + 1).PadLeft(2, '0');
                    }
                }
            }
            return retstring;
        }

        /// <summary>
        /// Writes the first events table: one row for each of the MAX_NUM_EVENTI slots that
        /// EventoProgrammato reports as set, with number, name, voc_mess, voc_numtel, sms, cid and
        /// user-code columns. Modello 1 adds the voc_mess and voc_numtel columns (3 and 4),
        /// shifting the rest from column 3 to 5, so the table has 11 columns instead of 9.
        /// </summary>
        private void ScriviTabellaEventi(string Titolo, object Icona)
        {
            this.ApriTabella();
            this.PulisciTabella();

            DataRow drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TITOLO"] = Titolo;
            drow["TIPOREC"] = 0;
            drow["PROPERTY"] = 1;
            drow["TITOLOCOL1"] = "GRUPPO";
            // Modello 0 gets two column groups and nine columns; every other value gets three
            // groups and eleven. SIZECOL1 again holds the group count.
            if (_Cliente.Modello == 0)
            {
                drow["COLCOUNT"] = 9;
                drow["SIZECOL1"] = 2;
                drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(3071, _DatiGlobali.StringheGlobali, 2, false);
                drow["SIZECOL2"] = Color.Purple.ToArgb();
                drow["TITOLOCOL3"] = "03-04";
                drow["TITOLOCOL4"] = my.StringheFunct.CercaStringa(3072, _DatiGlobali.StringheGlobali, 2, false);
                drow["SIZECOL4"] = Color.Brown.ToArgb();
                drow["TITOLOCOL5"] = "05-09";
            }
            else
            {
                drow["COLCOUNT"] = 11;
                drow["SIZECOL1"] = 3;
                drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(3070, _DatiGlobali.StringheGlobali, 2, false);
                drow["SIZECOL2"] = Color.Blue.ToArgb();
                drow["TITOLOCOL3"] = "03-04";
                drow["TITOLOCOL4"] = my.StringheFunct.CercaStringa(3071, _DatiGlobali.StringheGlobali, 2, false);
                drow["SIZECOL4"] = Color.Purple.ToArgb();
                drow["TITOLOCOL5"] = "05-06";
                drow["TITOLOCOL6"] = my.StringheFunct.CercaStringa(3072, _DatiGlobali.StringheGlobali, 2, false);
                drow["SIZECOL6"] = Color.Brown.ToArgb();
                drow["TITOLOCOL7"] = "07-11";
            }
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            // ipoffset is the first column after the Modello 1 extras: 5, or 3 for Modello 0;
            // seven columns, ipoffset to ipoffset+6, follow in both layouts.
            int ipoffset = 5;
            if (_Cliente.Modello == 0) ipoffset = 3;

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 0;
            drow["TITOLOCOL1"] = my.StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 2, false);
            // These heading widths use the detail font, each with its own fixed length or the
            // margin.
            drow["SIZECOL1"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL1"]), false, -1);
            drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(3013, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL2"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL2"]), false, 20);
            if (_Cliente.Modello == 1)
            {
                drow["TITOLOCOL3"] = my.StringheFunct.CercaStringa(3014, _DatiGlobali.StringheGlobali, 2, false);
                drow["SIZECOL3"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL3"]), false, 20);
                drow["TITOLOCOL4"] = my.StringheFunct.CercaStringa(3090, _DatiGlobali.StringheGlobali, 2, false);
                drow["SIZECOL4"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL4"]), false, 20);
            }
            drow["TITOLOCOL" + ipoffset.ToString()] = my.StringheFunct.CercaStringa(3009, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL" + ipoffset.ToString()] = MisuraStringa(Convert.ToString(drow["TITOLOCOL" + ipoffset.ToString()]), false, 14);

            drow["TITOLOCOL" + (ipoffset+1).ToString()] = my.StringheFunct.CercaStringa(3090, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL" + (ipoffset + 1).ToString()] = MisuraStringa(Convert.ToString(drow["TITOLOCOL" + (ipoffset + 1).ToString()]), false, 20);
            drow["TITOLOCOL" + (ipoffset + 2).ToString()] = my.StringheFunct.CercaStringa(3076, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL" + (ipoffset + 2).ToString()] = MisuraStringa(Convert.ToString(drow["TITOLOCOL" + (ipoffset + 2).ToString()]), false, 10);
            drow["TITOLOCOL" + (ipoffset + 3).ToString()] = my.StringheFunct.CercaStringa(3075, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL" + (ipoffset + 3).ToString()] = MisuraStringa(Convert.ToString(drow["TITOLOCOL" + (ipoffset + 3).ToString()]), false, 4);
            drow["TITOLOCOL" + (ipoffset + 4).ToString()] = my.StringheFunct.CercaStringa(3077, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL" + (ipoffset + 4).ToString()] = MisuraStringa(Convert.ToString(drow["TITOLOCOL" + (ipoffset + 4).ToString()]), false, -1);
            drow["TITOLOCOL" + (ipoffset + 5).ToString()] = my.StringheFunct.CercaStringa(3090, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL" + (ipoffset + 5).ToString()] = MisuraStringa(Convert.ToString(drow["TITOLOCOL" + (ipoffset + 5).ToString()]), false, 20);
            drow["TITOLOCOL" + (ipoffset+6).ToString()] = my.StringheFunct.CercaStringa(3148, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL" + (ipoffset + 6).ToString()] = MisuraStringa(Convert.ToString(drow["TITOLOCOL" + (ipoffset+5).ToString()]), false, 4);

            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "-";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            // Unset slots are skipped, so printed numbers can have gaps; each printed number is
            // the slot index plus one.
            for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
            {
                if (EventoProgrammato(_RamGlobale.Eventi.Evento[i]))
                {
                    drow = ds.Tables["TEMPPRINTDATA"].NewRow();
                    drow["TIPOREC"] = 1;
                    drow["TITOLOCOL1"] = Convert.ToString(i + 1);
                    // Name looked up per slot, with 100 plus the slot index as the third argument.
                    drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(1000, _DatiGlobali.StringheGlobali, 100 + i, true);
                    string eventiprint = "";
                    // Lists indexes 0–7 of voc_mess as '01' to '08' joined by '-', for example
                    // indexes 1 and 4 give '02-05'. It is built for every event but written only
                    // for Modello 1.
                    for (byte k = 0; k < 8; k++)
                    {
                        if (my.general.IsBitSet(_RamGlobale.Eventi.Evento[i].voc_mess, k))
                        {
                            if (eventiprint != "") eventiprint += "-";
                            eventiprint += Convert.ToString(k + 1).PadLeft(2, '0');
                        }
                    }
                    if (_Cliente.Modello == 1)
                    {
                        drow["TITOLOCOL3"] = eventiprint;
                        drow["TITOLOCOL4"] = CaricaNumeriTelefonici(_RamGlobale.Eventi.Evento[i].voc_numtel);
                    }
                    // sms_mess 255 leaves the column empty; any other value indexes SmsCollection
                    // and is shown one-based in two digits before the description, for example 2
                    // gives '03-' followed by SmsCollection[2].Descrizione.
                    if (_RamGlobale.Eventi.Evento[i].sms_mess != 255) drow["TITOLOCOL" + ipoffset.ToString()] = Convert.ToString(_RamGlobale.Eventi.Evento[i].sms_mess + 1).PadLeft(2, '0') + "-" + _RamGlobale.Sms.SmsCollection[_RamGlobale.Eventi.Evento[i].sms_mess].Descrizione;
                    // Number lists here and below use the ten-slot decoding of
                    // CaricaNumeriTelefonici.
                    drow["TITOLOCOL" + (ipoffset + 1).ToString()] = CaricaNumeriTelefonici(_RamGlobale.Eventi.Evento[i].sms_numtel);
                    // cid_classcode 0 maps to string 50; codes from 1 map to ids from 3106 upward
                    // (1 gives 3106, 2 gives 3107).
                    if (_RamGlobale.Eventi.Evento[i].cid_classcode == 0) drow["TITOLOCOL" + (ipoffset + 2).ToString()] = my.StringheFunct.CercaStringa(50, _DatiGlobali.StringheGlobali, 2, true);
                    else drow["TITOLOCOL" + (ipoffset + 2).ToString()] = my.StringheFunct.CercaStringa(3106 + _RamGlobale.Eventi.Evento[i].cid_classcode-1, _DatiGlobali.StringheGlobali, 2, true);
                    // Event code in two uppercase hex digits, for example 26 prints as '1A'.
                    drow["TITOLOCOL" + (ipoffset + 3).ToString()] = _RamGlobale.Eventi.Evento[i].cid_eventcode.ToString("X2");
                    // Index 5 of opzioni selects string 3096 when not set and 3097 when set.
                    if (!my.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 5)) drow["TITOLOCOL" + (ipoffset + 4).ToString()] = my.StringheFunct.CercaStringa(3096, _DatiGlobali.StringheGlobali, 2, true);
                    else drow["TITOLOCOL" + (ipoffset + 4).ToString()] = my.StringheFunct.CercaStringa(3097, _DatiGlobali.StringheGlobali, 2, true);

                    drow["TITOLOCOL" + (ipoffset + 5).ToString()] = CaricaNumeriTelefonici(_RamGlobale.Eventi.Evento[i].cid_numtel);
                    // The same CodiceUtente is printed on every event row.
                    drow["TITOLOCOL" + (ipoffset + 6).ToString()] = _RamGlobale.Codici.CodiceUtente;
                    
                    ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
                }
            }
            adapter.Update(ds, "TEMPPRINTDATA");
            fbTrans.Commit();
            ds.Dispose();
        }
        /// <summary>
        /// Writes the second events table for the same programmed events: flags from opzioni and
        /// the outputs listed in outon and outoff. Modello 1 adds columns 6 and 7 for opzioni
        /// indexes 0 and 1, moving the last three flag columns from 6–8 to 8–10.
        /// </summary>
        private void ScriviTabellaEventi2(string Titolo, object Icona)
        {
            this.ApriTabella();
            this.PulisciTabella();

            DataRow drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TITOLO"] = Titolo;
            drow["TIPOREC"] = 0;
            // 10 columns for Modello 1, otherwise 8; offset below marks where the last three
            // columns start.
            if (_Cliente.Modello == 1) drow["COLCOUNT"] = 10; else drow["COLCOUNT"] = 8;
            drow["PROPERTY"] = 1;
            drow["TITOLOCOL1"] = my.StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL1"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL1"]), false, -1);
            drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(3013, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL2"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL2"]), false, 20);
            drow["TITOLOCOL3"] = my.StringheFunct.CercaStringa(3023, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL3"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL3"]), false, -1);
            drow["TITOLOCOL4"] = my.StringheFunct.CercaStringa(3073, _DatiGlobali.StringheGlobali, 2, false) + " : " + my.StringheFunct.CercaStringa(3078, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL4"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL4"]), false, 15);
            drow["TITOLOCOL5"] = my.StringheFunct.CercaStringa(3073, _DatiGlobali.StringheGlobali, 2, false) + " : " + my.StringheFunct.CercaStringa(3079, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL5"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL5"]), false, 15);
            byte offset=6;
            if (_Cliente.Modello == 1)
            {
                drow["TITOLOCOL6"] = my.StringheFunct.CercaStringa(3080, _DatiGlobali.StringheGlobali, 2, false);
                // These later headings are measured with the heading font, unlike columns 1 to 5.
                drow["SIZECOL6"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL6"]), true, 20);
                drow["TITOLOCOL7"] = my.StringheFunct.CercaStringa(3081, _DatiGlobali.StringheGlobali, 2, false);
                drow["SIZECOL7"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL7"]), true, 20);
                offset=8;
            }
            drow["TITOLOCOL" + offset.ToString()] = my.StringheFunct.CercaStringa(3082, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL" + offset.ToString()] = MisuraStringa(Convert.ToString(drow["TITOLOCOL" + offset.ToString()]), true, 20);
            drow["TITOLOCOL" + (offset+1).ToString()] = my.StringheFunct.CercaStringa(3083, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL" + (offset+1).ToString()] = MisuraStringa(Convert.ToString(drow["TITOLOCOL" + (offset+1).ToString()]), true, 20);
            drow["TITOLOCOL" + (offset+2).ToString()] = my.StringheFunct.CercaStringa(3084, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL" + (offset+2).ToString()] = MisuraStringa(Convert.ToString(drow["TITOLOCOL" + (offset+2).ToString()]), true, 20);
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "-";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
            {
                if (EventoProgrammato(_RamGlobale.Eventi.Evento[i]))
                {
                    drow = ds.Tables["TEMPPRINTDATA"].NewRow();
                    drow["TIPOREC"] = 1;
                    drow["TITOLOCOL1"] = Convert.ToString(i + 1);
                    drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(1000, _DatiGlobali.StringheGlobali, 100 + i, true);
                    string eventiprint = "";
                    // Column 3 shows opzioni index 6 as the text from ConvertiBooleanToString.
                    drow["TITOLOCOL3"] = my.general.ConvertiBooleanToString(my.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 6), _DatiGlobali.StringheGlobali);
                    // Indexes 0–4 of outon become '01' to '05' joined by '-', for example indexes
                    // 0 and 3 give '01-04'; outoff is listed the same way below, after the string
                    // is reset.
                    for (byte k = 0; k < 5; k++)
                    {
                        if (my.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outon, k))
                        {
                            if (eventiprint != "") eventiprint += "-";
                            eventiprint += Convert.ToString(k + 1).PadLeft(2, '0');
                        }
                    }
                    drow["TITOLOCOL4"] = eventiprint;
                    eventiprint = "";
                    for (byte k = 0; k < 5; k++)
                    {
                        if (my.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outoff, k))
                        {
                            if (eventiprint != "") eventiprint += "-";
                            eventiprint += Convert.ToString(k + 1).PadLeft(2, '0');
                        }
                    }
                    drow["TITOLOCOL5"] = eventiprint;
                    eventiprint = "";
                    if (_Cliente.Modello == 1)
                    {
                        drow["TITOLOCOL6"] = my.general.ConvertiBooleanToString(my.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 0), _DatiGlobali.StringheGlobali);
                        drow["TITOLOCOL7"] = my.general.ConvertiBooleanToString(my.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 1), _DatiGlobali.StringheGlobali);
                    }
                    // opzioni indexes 2, 3 and 4 fill the last three columns in both layouts.
                    drow["TITOLOCOL" + offset.ToString()] = my.general.ConvertiBooleanToString(my.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 2), _DatiGlobali.StringheGlobali);
                    drow["TITOLOCOL" + (offset+1).ToString()] = my.general.ConvertiBooleanToString(my.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 3), _DatiGlobali.StringheGlobali);
                    drow["TITOLOCOL" + (offset+2).ToString()] = my.general.ConvertiBooleanToString(my.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 4), _DatiGlobali.StringheGlobali);

                    ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
                }
            }
            adapter.Update(ds, "TEMPPRINTDATA");
            fbTrans.Commit();
            ds.Dispose();
        }

        /// <summary>
        /// Writes the ten SmsCollection entries, numbered 1 to 10 and right-aligned in two
        /// characters, with description and message text in three columns; the message column is
        /// sized for 80 characters.
        /// </summary>
        private void ScriviTabellaSms(string Titolo, object Icona)
        {
            this.ApriTabella();
            this.PulisciTabella();

            DataRow drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TITOLO"] = Titolo;
            drow["TIPOREC"] = 0;
            drow["COLCOUNT"] = 3;
            drow["PROPERTY"] = 0;
            drow["TITOLOCOL1"] = my.StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL1"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL1"]), false, -1);
            drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(3013, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL2"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL2"]), false, 20);
            drow["TITOLOCOL3"] = my.StringheFunct.CercaStringa(3008, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL3"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL3"]), false, 80);
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "-";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            for (int i = 0; i < 10; i++)
            {
                drow = ds.Tables["TEMPPRINTDATA"].NewRow();
                drow["TIPOREC"] = 1;
                // ConvertiToString then PadLeft(2) right-aligns 1 to 9 and leaves 10 unchanged.
                drow["TITOLOCOL1"] = my.general.ConvertiToString(i + 1).PadLeft(2);
                drow["TITOLOCOL2"] = _RamGlobale.Sms.SmsCollection[i].Descrizione;
                drow["TITOLOCOL3"] = _RamGlobale.Sms.SmsCollection[i].Messaggio;
                ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            }
            adapter.Update(ds, "TEMPPRINTDATA");
            fbTrans.Commit();
            ds.Dispose();
        }

        /// <summary>
        /// Writes the eight entries of Messaggi.Messaggio as number and description only, in two
        /// columns.
        /// </summary>
        private void ScriviTabellaMessaggiVocali(string Titolo, object Icona)
        {
            this.ApriTabella();
            this.PulisciTabella();

            DataRow drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TITOLO"] = Titolo;
            drow["TIPOREC"] = 0;
            drow["COLCOUNT"] = 2;
            drow["PROPERTY"] = 0;
            drow["TITOLOCOL1"] = my.StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL1"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL1"]), false, -1);
            drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(3013, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL2"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL2"]), false, 20);
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "-";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            for (int i = 0; i < 8; i++)
            {
                drow = ds.Tables["TEMPPRINTDATA"].NewRow();
                drow["TIPOREC"] = 1;
                drow["TITOLOCOL1"] = my.general.ConvertiToString(i + 1).PadLeft(2);
                drow["TITOLOCOL2"] = _RamGlobale.Messaggi.Messaggio[i].Descrizione;
                ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            }
            adapter.Update(ds, "TEMPPRINTDATA");
            fbTrans.Commit();
            ds.Dispose();
        }

        /// <summary>
        /// Public entry that prints the grid passed in: it opens and closes the connection itself
        /// and copies the Text of four cells of every top-level grid row, hidden ones included,
        /// into a four-column table. The grid is only read, though it is passed by reference. Width
        /// measuring needs FrmStampa to be set beforehand.
        /// </summary>
        public void ScriviTabellaLogger(string Titolo, ref UltraGrid Grid)
        {
            string dbpath = _DatiGlobali.path_data + "INIMDATA.FDB";
            // A false return leaves the table untouched and ends the call without any message.
            if (my.general.ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", dbpath, true) == false) return;

            this.ApriTabella();
            this.PulisciTabella();

            DataRow drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TITOLO"] = Titolo;
            drow["TIPOREC"] = 0;
            drow["COLCOUNT"] = 4;
            drow["PROPERTY"] = 0;
            drow["TITOLOCOL1"] = my.StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL1"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL1"]), false, -1);
            drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(3133, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL2"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL2"]), false, 10);
            drow["TITOLOCOL3"] = my.StringheFunct.CercaStringa(3170, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL3"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL3"]), false, -1);
            drow["TITOLOCOL4"] = my.StringheFunct.CercaStringa(3134, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL4"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL4"]), false, 80);
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "-";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            
            for (int i = 0; i < Grid.Rows.Count; i++)
            {
                drow = ds.Tables["TEMPPRINTDATA"].NewRow();
                drow["TIPOREC"] = 1;
                // Cell Text is used, so values print as formatted in the grid rather than as raw
                // values.
                drow["TITOLOCOL1"] = Grid.Rows[i].Cells["progr"].Text;
                drow["TITOLOCOL2"] = Grid.Rows[i].Cells["dataora"].Text;
                drow["TITOLOCOL3"] = Grid.Rows[i].Cells["ora"].Text;
                drow["TITOLOCOL4"] = Grid.Rows[i].Cells["descrevento"].Text;
                ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            }
            adapter.Update(ds, "TEMPPRINTDATA");
            fbTrans.Commit();
            ds.Dispose();

            miaConn.Close();
        }

        /// <summary>
        /// Writes the ten Agenda.NumTel entries with description, number and the ricevi_sms_deviati
        /// flag as text.
        /// </summary>
        private void ScriviTabellaRubrica(string Titolo, object Icona)
        {
            this.ApriTabella();
            this.PulisciTabella();

            DataRow drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TITOLO"] = Titolo;
            drow["TIPOREC"] = 0;
            drow["COLCOUNT"] = 4;
            drow["PROPERTY"] = 0;
            drow["TITOLOCOL1"] = my.StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL1"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL1"]), false, -1);
            drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(3015, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL2"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL2"]), false, 20);
            drow["TITOLOCOL3"] = my.StringheFunct.CercaStringa(3056, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL3"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL3"]), false, 30);
            drow["TITOLOCOL4"] = my.StringheFunct.CercaStringa(3094, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL4"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL4"]), false, 30);
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "-";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            for (int i = 0; i < 10; i++)
            {
                drow = ds.Tables["TEMPPRINTDATA"].NewRow();
                drow["TIPOREC"] = 1;
                drow["TITOLOCOL1"] = my.general.ConvertiToString(i + 1).PadLeft(2);
                drow["TITOLOCOL2"] = _RamGlobale.Agenda.NumTel[i].descrizione;
                drow["TITOLOCOL3"] = _RamGlobale.Agenda.NumTel[i].numero;
                drow["TITOLOCOL4"] = my.general.ConvertiBooleanToString(_RamGlobale.Agenda.NumTel[i].ricevi_sms_deviati, _DatiGlobali.StringheGlobali);
                ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            }
            adapter.Update(ds, "TEMPPRINTDATA");
            fbTrans.Commit();
            ds.Dispose();
        }

        /// <summary>
        /// Writes the hundred NumeriTel.FunzNumTel entries in 18 columns, grouped into three bands
        /// whose spans '05-06', '07-14' and '15-18' are set in the first row.
        /// </summary>
        private void ScriviTabellaFunzNumTel(string Titolo, object Icona)
        {
            this.ApriTabella();
            this.PulisciTabella();

            DataRow drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TITOLO"] = Titolo;
            drow["TIPOREC"] = 0;
            drow["COLCOUNT"] = 18;
            drow["PROPERTY"] = 1;
            drow["TITOLOCOL1"] = "GRUPPO";
            drow["SIZECOL1"] = 3;
            drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(3058, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL2"] = Color.Blue.ToArgb();
            drow["TITOLOCOL3"] = "05-06";
            drow["TITOLOCOL4"] = my.StringheFunct.CercaStringa(3063, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL4"] = Color.Purple.ToArgb();
            drow["TITOLOCOL5"] = "07-14";
            drow["TITOLOCOL6"] = my.StringheFunct.CercaStringa(3065, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL6"] = Color.Chocolate.ToArgb();
            drow["TITOLOCOL7"] = "15-18";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 0;
            drow["TITOLOCOL1"] = my.StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL1"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL1"]), false, -1);
            drow["TITOLOCOL2"] = my.StringheFunct.CercaStringa(3056, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL2"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL2"]), false, 20);
            drow["TITOLOCOL3"] = my.StringheFunct.CercaStringa(3018, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL3"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL3"]), false, 30);
            drow["TITOLOCOL4"] = my.StringheFunct.CercaStringa(3089, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL4"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL4"]), false, 8);
            drow["TITOLOCOL5"] = my.StringheFunct.CercaStringa(3059, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL5"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL5"]), false, 5);
            drow["TITOLOCOL6"] = my.StringheFunct.CercaStringa(3060, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL6"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL6"]), false, 5);
            // Columns 7 to 11 get the same base heading (3064) followed by 1 to 5.
            for (int i = 0; i < 5; i++)
            {
                drow["TITOLOCOL" + (i + 7).ToString()] = my.StringheFunct.CercaStringa(3064, _DatiGlobali.StringheGlobali, 2, false) + (i + 1).ToString();
                drow["SIZECOL" + (i + 7).ToString()] = MisuraStringa(Convert.ToString(drow["TITOLOCOL" + (i + 7).ToString()]), false, 6);
            }
            drow["TITOLOCOL12"] = my.StringheFunct.CercaStringa(3061, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL12"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL12"]), false, 7);
            drow["TITOLOCOL13"] = my.StringheFunct.CercaStringa(3197, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL13"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL13"]), false, 5);
            drow["TITOLOCOL14"] = my.StringheFunct.CercaStringa(3199, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL14"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL14"]), false, 5);
            drow["TITOLOCOL15"] = my.StringheFunct.CercaStringa(3064, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL15"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL15"]), false, 5);
            drow["TITOLOCOL16"] = my.StringheFunct.CercaStringa(3068, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL16"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL16"]), false, 5);
            drow["TITOLOCOL17"] = my.StringheFunct.CercaStringa(3067, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL17"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL17"]), false, 5);
            drow["TITOLOCOL18"] = my.StringheFunct.CercaStringa(3183, _DatiGlobali.StringheGlobali, 2, false);
            drow["SIZECOL18"] = MisuraStringa(Convert.ToString(drow["TITOLOCOL18"]), false, 5);
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "-";
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            for (int i = 0; i < 100; i++)
            {
                drow = ds.Tables["TEMPPRINTDATA"].NewRow();
                drow["TIPOREC"] = 1;
                drow["TITOLOCOL1"] = my.general.ConvertiToString(i + 1).PadLeft(2);
                drow["TITOLOCOL2"] = _RamGlobale.NumeriTel.FunzNumTel[i].descrizione;
                drow["TITOLOCOL3"] = _RamGlobale.NumeriTel.FunzNumTel[i].numero;
                // Each setting column holds the text ConvertiBooleanToString gives for its flag.
                drow["TITOLOCOL4"] = my.general.ConvertiBooleanToString(_RamGlobale.NumeriTel.FunzNumTel[i].devia, _DatiGlobali.StringheGlobali);
                drow["TITOLOCOL5"] = my.general.ConvertiBooleanToString(_RamGlobale.NumeriTel.FunzNumTel[i].listanerain, _DatiGlobali.StringheGlobali);
                drow["TITOLOCOL6"] = my.general.ConvertiBooleanToString(_RamGlobale.NumeriTel.FunzNumTel[i].listaneraout, _DatiGlobali.StringheGlobali);
                // callerid_uscite indexes 0–4 fill columns 7 to 11, one flag text each.
                for (byte k = 0; k < 5; k++)
                    drow["TITOLOCOL" + (k + 7).ToString()] = my.general.ConvertiBooleanToString(my.general.IsBitSet(_RamGlobale.NumeriTel.FunzNumTel[i].callerid_uscite, k), _DatiGlobali.StringheGlobali);
                drow["TITOLOCOL12"] = my.general.ConvertiBooleanToString(_RamGlobale.NumeriTel.FunzNumTel[i].callerid_buzzer, _DatiGlobali.StringheGlobali);
                // Columns 13, 14 and 18 show '--' for Modello 0, or when Firmware converted to a
                // double is lower than general.Release[1] converted the same way; otherwise they
                // show the callerid_ins, callerid_dis and sms_insdis flags.
                if (_Cliente.Modello == 0 || my.general.ConvertiToDouble(_Cliente.Firmware) < my.general.ConvertiToDouble(general.Release[1]))
                {
                    drow["TITOLOCOL13"] = "--";
                    drow["TITOLOCOL14"] = "--";
                    drow["TITOLOCOL18"] = "--";
                }
                else
                {
                    drow["TITOLOCOL13"] = my.general.ConvertiBooleanToString(_RamGlobale.NumeriTel.FunzNumTel[i].callerid_ins, _DatiGlobali.StringheGlobali);
                    drow["TITOLOCOL14"] = my.general.ConvertiBooleanToString(_RamGlobale.NumeriTel.FunzNumTel[i].callerid_dis, _DatiGlobali.StringheGlobali);
                    drow["TITOLOCOL18"] = my.general.ConvertiBooleanToString(_RamGlobale.NumeriTel.FunzNumTel[i].sms_insdis, _DatiGlobali.StringheGlobali);
                }
                drow["TITOLOCOL15"] = my.general.ConvertiBooleanToString(_RamGlobale.NumeriTel.FunzNumTel[i].sms_uscite, _DatiGlobali.StringheGlobali);
                drow["TITOLOCOL16"] = my.general.ConvertiBooleanToString(_RamGlobale.NumeriTel.FunzNumTel[i].sms_buzzer, _DatiGlobali.StringheGlobali);
                drow["TITOLOCOL17"] = my.general.ConvertiBooleanToString(_RamGlobale.NumeriTel.FunzNumTel[i].sms_stato, _DatiGlobali.StringheGlobali);
                ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            }
            adapter.Update(ds, "TEMPPRINTDATA");
            fbTrans.Commit();
            ds.Dispose();

        }

        /// <summary>
        /// Prints the parameter grid found in the dock pane as label/value pairs. Each visible
        /// top-level row becomes a '+10' heading followed by a spacer, its visible rows from the
        /// first child band, and another spacer; hidden rows at either level are skipped.
        /// </summary>
        private void ScriviTabellaParametri(string Titolo, object Icona)
        {
            // _Grid is null for 'cliente' or when the pane holds no UltraGrid; the method then
            // returns before the table is opened, leaving its contents as they were.
            if (_Grid==null) return;

            this.ApriTabella();
            this.PulisciTabella();

            DataRow drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TITOLO"] = Titolo;
            drow["TIPOREC"] = 0;
            drow["COLCOUNT"] = 2;
            drow["PROPERTY"] = 0;
            drow["TITOLOCOL1"] = "";
            drow["SIZECOL1"] = 240;
            drow["TITOLOCOL2"] = "";
            drow["SIZECOL2"] = 240;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            for (int i = 0; i < _Grid.Rows.Count; i++)
            {
                if (_Grid.Rows[i].Hidden == false)
                {
                    drow = ds.Tables["TEMPPRINTDATA"].NewRow();
                    drow["TIPOREC"] = 1;
                    drow["TITOLOCOL1"] = "+10" + _Grid.Rows[i].Cells[0].Text;
                    ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
                    ScriviRigoVuoto();
                    // ChildBands[0] requires each visible top-level row to have at least one child
                    // band.
                    for (int k = 0; k < _Grid.Rows[i].ChildBands[0].Rows.Count; k++)
                    {
                        if (_Grid.Rows[i].ChildBands[0].Rows[k].Hidden == false)
                        {
                            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
                            drow["TIPOREC"] = 1;
                            drow["TITOLOCOL1"] = _Grid.Rows[i].ChildBands[0].Rows[k].Cells["descr"].Text;
                            // When the valore cell is hidden, the stato cell is converted to a
                            // boolean and printed as flag text; otherwise the displayed valore
                            // text is printed.
                            if (_Grid.Rows[i].ChildBands[0].Rows[k].Cells["valore"].Hidden) 
                                drow["TITOLOCOL2"] = my.general.ConvertiBooleanToString(my.general.ConvertiToBoolean(_Grid.Rows[i].ChildBands[0].Rows[k].Cells["stato"].Value), _DatiGlobali.StringheGlobali);
                            else drow["TITOLOCOL2"] = _Grid.Rows[i].ChildBands[0].Rows[k].Cells["valore"].Text;
                            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
                        }
                    }
                    ScriviRigoVuoto();
                }
            }

            adapter.Update(ds, "TEMPPRINTDATA");
            fbTrans.Commit();
            ds.Dispose();
        }

        /// <summary>
        /// Writes three fixed sections from EvProg, each a '+10' heading, a spacer and a row with
        /// label 3141 and a date: evento_test, evento_manu and ev_scad_sim. The first section also
        /// has a row with evper_periodo followed by unit string 3144.
        /// </summary>
        private void ScriviTabellaEvProg(string Titolo, object Icona)
        {
            this.ApriTabella();
            this.PulisciTabella();

            DataRow drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TITOLO"] = Titolo;
            drow["TIPOREC"] = 0;
            drow["COLCOUNT"] = 2;
            drow["PROPERTY"] = 0;
            drow["TITOLOCOL1"] = "";
            drow["SIZECOL1"] = 240;
            drow["TITOLOCOL2"] = "";
            drow["SIZECOL2"] = 240;
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "+10" + my.StringheFunct.CercaStringa(3138, _DatiGlobali.StringheGlobali, 2, true);
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            ScriviRigoVuoto();

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = my.StringheFunct.CercaStringa(3141, _DatiGlobali.StringheGlobali, 2, true);
            // Custom format with day, month, four-digit year and 24-hour time; in custom formats
            // '/' and ':' are replaced by the current culture's separators.
            drow["TITOLOCOL2"] = _RamGlobale.EvProg.evento_test.ToString("dd/MM/yyyy HH:mm");
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = my.StringheFunct.CercaStringa(3143, _DatiGlobali.StringheGlobali, 2, true);
            drow["TITOLOCOL2"] = _RamGlobale.EvProg.evper_periodo.ToString() + " " + my.StringheFunct.CercaStringa(3144, _DatiGlobali.StringheGlobali, 2, true);
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            ScriviRigoVuoto();

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "+10" + my.StringheFunct.CercaStringa(3139, _DatiGlobali.StringheGlobali, 2, true);
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            ScriviRigoVuoto();

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = my.StringheFunct.CercaStringa(3141, _DatiGlobali.StringheGlobali, 2, true);
            drow["TITOLOCOL2"] = _RamGlobale.EvProg.evento_manu.ToString("dd/MM/yyyy HH:mm");
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            ScriviRigoVuoto();
            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = "+10" + my.StringheFunct.CercaStringa(3140, _DatiGlobali.StringheGlobali, 2, true);
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);
            ScriviRigoVuoto();

            drow = ds.Tables["TEMPPRINTDATA"].NewRow();
            drow["TIPOREC"] = 1;
            drow["TITOLOCOL1"] = my.StringheFunct.CercaStringa(3141, _DatiGlobali.StringheGlobali, 2, true);
            drow["TITOLOCOL2"] = _RamGlobale.EvProg.ev_scad_sim.ToString("dd/MM/yyyy HH:mm");
            ds.Tables["TEMPPRINTDATA"].Rows.Add(drow);

            adapter.Update(ds, "TEMPPRINTDATA");
            fbTrans.Commit();
            ds.Dispose();
        }

    }

}
