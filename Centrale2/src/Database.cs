using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using FirebirdSql;
using Infragistics.Win.UltraWinProgressBar;
using Ability;
using myLib;
using globaldef;
using globaldef.UnionType;

namespace Centrale2
{
    public partial class Database
    {
        #region "Dichiarazione Form"

        private UltraProgressBar _progress_bar;
        /// <summary>
        /// Form whose ProgressBar0, ultraTree1, chiavi array and fill methods the save and load
        /// sequences drive directly.
        /// </summary>
        private formMain _mainform = null;
        private globaldatatype.StringheGlobaliType _stringhe = null;
        #endregion

        #region "Inizializzazione di oggetto"
        /// <summary>
        /// Only stores the form and the string table; no connection is opened here, because each
        /// public operation opens and closes its own.
        /// </summary>
        public Database(formMain mainform, globaldatatype.StringheGlobaliType stringhe)
        {
            _mainform = mainform;
            _stringhe = stringhe;
        }
        #endregion

        #region DatabaseProgrammazione.cs

        /// <summary>
        /// Deletes one serial's rows from every programming table listed below, one Eliminazione
        /// call per table, all on a single connection opened here and closed at the end.
        /// </summary>
        public void EliminaProgrammazione(long Seriale, string nomedata)
        {
            FirebirdSql.Data.FirebirdClient.FbConnection miaConn = new FirebirdSql.Data.FirebirdClient.FbConnection();
            // If ApriChiudiConnessione returns false, nothing is deleted and no message is shown
            // by this method.
            if (myLib.general.ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", nomedata, true))
            {
                // CLIENTI is deleted first and each table commits on its own, so if a later table
                // fails, the client row and the tables before it are already gone.
                Eliminazione(Seriale, "CLIENTI", miaConn);
                Eliminazione(Seriale, "LIVING_AREE", miaConn);
                Eliminazione(Seriale, "LIVING_TIMER_WOD", miaConn);
                Eliminazione(Seriale, "LIVING_TIMER_EXCEPTION", miaConn);
                Eliminazione(Seriale, "LIVING_ICONA", miaConn);
                Eliminazione(Seriale, "LIVING_MODI_INSERIMENTO", miaConn);
                Eliminazione(Seriale, "LIVING_MACRO", miaConn);
                Eliminazione(Seriale, "LIVING_CHIAVI", miaConn);
                Eliminazione(Seriale, "LIVING_CODICI", miaConn);
                Eliminazione(Seriale, "LIVING_TASTI_FG", miaConn);
                Eliminazione(Seriale, "LIVING_EVENTO", miaConn);
                Eliminazione(Seriale, "LIVING_TASTIERE", miaConn);
                Eliminazione(Seriale, "LIVING_TAST_MACRO", miaConn);
                Eliminazione(Seriale, "LIVING_PROXI", miaConn);
                Eliminazione(Seriale, "LIVING_EXPANDER", miaConn);
                Eliminazione(Seriale, "LIVING_TERMINALI", miaConn);
                Eliminazione(Seriale, "LIVING_USCITE", miaConn);
                Eliminazione(Seriale, "LIVING_ZONE", miaConn);
                Eliminazione(Seriale, "LIVING_LOGGER", miaConn);
                Eliminazione(Seriale, "LIVING_VETTORE_TERMINALI", miaConn);
                Eliminazione(Seriale, "LIVING_MESSAGGI", miaConn);
                Eliminazione(Seriale, "LIVING_MESSAGGI_BUFF", miaConn);
                Eliminazione(Seriale, "LIVING_DESCRIZIONI", miaConn);
                Eliminazione(Seriale, "LIVING_DEV_PRESENTI", miaConn);
                Eliminazione(Seriale, "LIVING_CENTRALE", miaConn);
                Eliminazione(Seriale, "LIVING_NUMTEL", miaConn);
                Eliminazione(Seriale, "LIVING_SMARTLAN", miaConn);
                Eliminazione(Seriale, "LIVING_SMARTLAN_AB", miaConn);
                Eliminazione(Seriale, "LIVING_SMARTLAN_MAIL", miaConn);
                Eliminazione(Seriale, "LIVING_WLSPGMDATA", miaConn);
                Eliminazione(Seriale, "LIVING_VIARADIO", miaConn);
                miaConn.Close();
            }
        }

        /// <summary>
        /// Deletes all rows of one table whose NUMEROSERIE equals seriale, in a transaction of its
        /// own on the caller's already open connection, which it neither opens nor closes.
        /// </summary>
        public void Eliminazione(long seriale, String nometabella, FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
        {
            FirebirdSql.Data.FirebirdClient.FbCommand miaCmd = null;
            DataSet dati = new DataSet();
            FirebirdSql.Data.FirebirdClient.FbTransaction miaTran = null;
            // The table name is concatenated into the SQL text rather than passed as a parameter,
            // so it must consist only of letters, digits and underscores; a null name, or one such
            // as "LIVING AREE" with a space, returns without a message and without touching the
            // database.
            if (nometabella == null || !System.Text.RegularExpressions.Regex.IsMatch(nometabella, "^[A-Za-z0-9_]+$"))
                return;
            try
            {
                miaTran = miaConn.BeginTransaction();
                miaCmd = new FirebirdSql.Data.FirebirdClient.FbCommand("DELETE FROM " + nometabella + " WHERE NUMEROSERIE = @seriale", miaConn, miaTran);
                miaCmd.Parameters.Add("@seriale", FirebirdSql.Data.FirebirdClient.FbDbType.Integer).Value = seriale;
                miaCmd.ExecuteNonQuery();
                miaTran.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back only this table's delete and reports the error; the caller then goes
                // on with the next table, so the other tables' deletes stay committed.
                if (miaTran != null) miaTran.Rollback();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the client record and then every programming section for it. The previous serial
        /// and the serial produced by SaveCliente are handed to each section save so that it can
        /// replace old rows with new ones.
        /// </summary>
        public void SaveProgrammazione(globaldatatype.DatiAnagrafici Cliente, ref long Seriale, String nomedata,
                                        general.Tag_RAM_Globale RamGlobale)
        {
            FirebirdSql.Data.FirebirdClient.FbConnection miaConn = new FirebirdSql.Data.FirebirdClient.FbConnection();
            if (myLib.general.ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", nomedata, true))
            {

                // Seriale1 keeps the serial as it was before SaveCliente, which receives Seriale
                // by ref and may replace it. Seriale2 is captured after that call, and the
                // caller's Seriale is left holding the same new value.
                long Seriale1 = Seriale;

                // The bar is reset and shown before the first step; each step below adds one and
                // calls Refresh, which forces a repaint so progress appears while the calls run
                // one after another.
                _mainform.ProgressBar0.Maximum = 30;
                _mainform.ProgressBar0.Value = 0;
                _mainform.ProgressBar0.Visible = true;
                _mainform.ProgressBar0.Refresh();
                // The client must be saved first, because the section saves below need Seriale2,
                // which only exists after this call.
                myLib.general.SaveCliente(Cliente, ref Seriale, nomedata, ref miaConn);
                long Seriale2 = Seriale;
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                // Each section save gets the old and new serial plus the RAM structure; in
                // SaveAree, a Seriale1 of -1 skips the delete of old rows.
                SaveAree(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveTelefono(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveModiInserimento(Seriale1, Seriale2, miaConn, RamGlobale, Cliente);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveMacro(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveChiavi(Seriale1, Seriale2, miaConn, RamGlobale, Cliente);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveCodici(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveCodiciTasti(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveEvento(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveTastiere(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveFunzTastiere(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveIcona(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveProxi(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveExpander(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveTimerWOD(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveTimerEXCEPTION(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveTerminali(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveUscite(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveZone(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveVettoreTerm(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveMessaggi(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveMessaggiBuff(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveDescrizioni(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveDispositivi(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveCentrale(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveWlsPgmData(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                SaveViaradio(Seriale1, Seriale2, miaConn, RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                // The bar is hidden and the connection closed only after the last section has run.
                _mainform.ProgressBar0.Visible = false;
                miaConn.Close();
            }
        }

        /// <summary>
        /// Reads every programming section for the serial in the NUMEROSERIE column of dr into
        /// RamGlobale. It then closes the connection and rebuilds the form's tree groups and lists
        /// from the loaded data.
        /// </summary>
        public void LoadProgrammazione(ref globaldatatype.DatiAnagrafici Cliente, globaldatatype DatiGlobali, String nomedata,
                                        ref general.Tag_RAM_Globale RamGlobale, DataRow dr)
        {
            FirebirdSql.Data.FirebirdClient.FbConnection miaConn = new FirebirdSql.Data.FirebirdClient.FbConnection();
            if (myLib.general.ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", nomedata, true))
            {
                // Maximum is set before Value and Minimum, and each load step below adds one to
                // Value.
                _mainform.ProgressBar0.Maximum = 29;
                _mainform.ProgressBar0.Value = 0;
                _mainform.ProgressBar0.Visible = true;
                _mainform.ProgressBar0.Refresh();
                _mainform.ProgressBar0.Minimum = 0;
                // The serial is converted from dr again for every section. RamGlobale goes by ref,
                // so each loader writes straight into the caller's structure; Cliente is passed by
                // value to the two loaders that take it.
                LoadAree(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadModiInserimento(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]),
                                        miaConn, ref RamGlobale, Cliente);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadTelefono(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadMacro(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadChiavi(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]),
                                        miaConn, ref RamGlobale, Cliente);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadCodici(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]),
                                        miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadCodiciTasti(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]),
                                        miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadEvento(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]),
                                        miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadTastiere(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]),
                                        miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadFunzTastiere(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]),
                                        miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadIcona(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadProxi(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadExpander(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]),
                                        miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadTimerEXCEPTION(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]),
                                        miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadTimerWOD(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadTerminali(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]),
                                        miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadUscite(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadZone(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadVettoreTerm(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]),
                                        miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadMessaggi(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadMessaggiBuff(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]),
                                        miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadDescrizioni(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadDispositivi(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadCentrale(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadWlsPgmData(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]),
                                        miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                LoadViaradio(myLib.general.ConvertiToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale);
                _mainform.ProgressBar0.Value += 1;
                _mainform.ProgressBar0.Refresh();
                _mainform.ProgressBar0.Visible = false;
                // The connection is closed before the tree rebuild, which reads only RamGlobale
                // and the form.
                miaConn.Close();

                // Group node 0 holds keypads. Its children are cleared and then rebuilt from the
                // 16-bit keypad presence mask, one child for each set bit.
                _mainform.ultraTree1.Nodes[0].Nodes.Clear();
                _mainform.CompilaDataSetTastiere();
                _mainform.nodoSelezionato = _mainform.ultraTree1.Nodes[0];
                // The index runs as a byte from 0 up to MAX_NUM_TASTIERE; each index is checked
                // against the mask with IsBitSet16.
                for (byte indice = 0; indice < general.MAX_NUM_TASTIERE; indice++)
                {
                    if (myLib.general.IsBitSet16(RamGlobale.DevPresenti.Tastiere, indice))
                    {
                        // Child key is chiavi[14], then "$", then the index; index 3, for example,
                        // gives chiavi[14] + "$3". The child's text is that keypad's stored
                        // description.
                        _mainform.ultraTree1.Nodes[0].Nodes.Add(_mainform.chiavi[14] + "$" + indice.ToString(),
                                                                RamGlobale.Descrizioni.tastiere[indice].descrizione);
                        // CancellaRiga runs with the group number and the index of each device
                        // found, while nodoSelezionato points at this group node.
                        _mainform.CancellaRiga(0, indice);
                    }
                }
                // The caption is the looked-up string followed by the child count in parentheses;
                // three keypads present give "<text> (3)".
                _mainform.ultraTree1.Nodes[0].Text = StringheFunct.CercaStringa(9001,DatiGlobali.StringheGlobali,114,true) +
                    " (" + _mainform.ultraTree1.Nodes[0].Nodes.Count.ToString() + ")";

                // Group node 1 holds proxi. Here nodoSelezionato is assigned before the children
                // are cleared, so it points at the group for every CancellaRiga call below.
                _mainform.nodoSelezionato = _mainform.ultraTree1.Nodes[1];
                _mainform.ultraTree1.Nodes[1].Nodes.Clear();
                _mainform.CompilaDataSetProxi();
                // Proxi presence uses a 64-bit mask checked with IsBitSet64, up to MAX_NUM_PROXI.
                for (byte indice = 0; indice < general.MAX_NUM_PROXI; indice++)
                {
                    if (myLib.general.IsBitSet64(RamGlobale.DevPresenti.Proxi, indice))
                    {
                        // Same key scheme as the keypads, with chiavi[15] as the prefix and the
                        // proxi description as the text.
                        _mainform.ultraTree1.Nodes[1].Nodes.Add(_mainform.chiavi[15] + "$" + indice.ToString(),
                                                                RamGlobale.Descrizioni.proxi[indice].descrizione);
                        _mainform.CancellaRiga(1, indice);
                    }
                }
                _mainform.ultraTree1.Nodes[1].Text = StringheFunct.CercaStringa(9001,DatiGlobali.StringheGlobali,115,true) +
                    " (" + _mainform.ultraTree1.Nodes[1].Nodes.Count.ToString() + ")";

                // Group node 2 holds expanders, built the same way with chiavi[16] as the key
                // prefix.
                _mainform.ultraTree1.Nodes[2].Nodes.Clear();
                _mainform.nodoSelezionato = _mainform.ultraTree1.Nodes[2];
                _mainform.CompilaDataSetExpander();
                for (byte indice = 0; indice < general.MAX_NUM_EXPANDER; indice++)
                {
                    // The expander mask comes from RamGlobale.expander.presenti, not from
                    // DevPresenti like the other two groups.
                    if (myLib.general.IsBitSet64(RamGlobale.expander.presenti, indice))
                    {
                        _mainform.ultraTree1.Nodes[2].Nodes.Add(_mainform.chiavi[16] + "$" + indice.ToString(),
                                                                RamGlobale.Descrizioni.expander[indice].descrizione);
                        _mainform.CancellaRiga(2, indice);
                    }
                }
                // Caption built as for the other groups: the looked-up string followed by the
                // expander child count.
                _mainform.ultraTree1.Nodes[2].Text = StringheFunct.CercaStringa(9001,DatiGlobali.StringheGlobali,116,true) +
                    " (" + _mainform.ultraTree1.Nodes[2].Nodes.Count.ToString() + ")";

                // The remaining form sections are refilled with their full maximum counts. Every
                // call passes true except aggiungiEventi, which takes only the count.
                _mainform.aggiungiChiavi(general.MAX_NUM_CHIAVI, true);
                _mainform.aggiungiCodici(general.MAX_NUM_CODICI, true);
                _mainform.aggiungiIntestazioniMessaggi(general.MAX_NUM_INTESTAZIONI_MESSAGGI, true);
                _mainform.aggiungiModoInserimento(general.MAX_NUM_MODI_INS, true);
                _mainform.aggiungiPartizioni(general.MAX_NUM_PARTIZIONI, true);
                _mainform.aggiungiTelefono(general.MAX_NUM_TELEFONO, true);
                _mainform.aggiungiTimers(general.MAX_NUM_TIMERS, true);
                _mainform.aggiungiEventi(general.MAX_NUM_EVENTI);

            }
        }

        /// <summary>
        /// Copies each LIVING_AREE row for the serial into _ram.Aree at the index stored in
        /// NUMERODEV, so rows may arrive in any order. Areas without a row keep whatever values
        /// they already had.
        /// </summary>
        public void LoadAree(long seriale, FirebirdSql.Data.FirebirdClient.FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet dati = new DataSet();
            FirebirdSql.Data.FirebirdClient.FbDataAdapter miaDA = null;
            try
            {
                miaDA = new FirebirdSql.Data.FirebirdClient.FbDataAdapter("SELECT * FROM LIVING_AREE " +
                                                                    "WHERE NUMEROSERIE = @seriale", miaConn);
                // The serial is bound as a parameter, and the Fill below names its result table
                // LIVING_AREE, the name the loop then reads from.
                miaDA.SelectCommand.Parameters.Add("@seriale", seriale);
                miaDA.Fill(dati, "LIVING_AREE");
                DataRow row;
                for (int indice = 0; indice < dati.Tables["LIVING_AREE"].Rows.Count; indice++)
                {
                    row = dati.Tables["LIVING_AREE"].Rows[indice];
                    // NUMERODEV is used directly as the array index. A value outside Aree raises
                    // an exception that is caught below, so rows already applied stay and the
                    // remaining rows are skipped.
                    int pos = myLib.general.ConvertiToInt32(row["NUMERODEV"]);
                    _ram.Aree[pos].tempo_uscita = myLib.general.ConvertiToByte(row["TEMPO_USCITA"]);
                    _ram.Aree[pos].tempo_ingresso = myLib.general.ConvertiToByte(row["TEMPO_INGRESSO"]);
                    _ram.Aree[pos].tempo_preavviso = myLib.general.ConvertiToByte(row["TEMPO_PREAVVISO"]);
                    _ram.Aree[pos].tempo_and = myLib.general.ConvertiToByte(row["TEMPO_AND"]);
                    _ram.Aree[pos].tempo_ronda = myLib.general.ConvertiToByte(row["TEMPO_RONDA"]);
                    // The low four bits of OPT_AREA are the timer; for example, OPT_AREA 0xA3
                    // masked with 0x0F gives timer 3. Bit 4 is not read.
                    _ram.Aree[pos].opzioni.timer = myLib.general.ConvertiToByte((byte)(myLib.general.ConvertiToByte(row["OPT_AREA"]) & 0x0F));
                    // Bits 5, 6 and 7 of OPT_AREA become autoreset, self_arm and reset_tel, each
                    // stored as 1 or 0. These are the same positions SaveAree writes.
                    if (myLib.general.IsBitSet(myLib.general.ConvertiToByte(row["OPT_AREA"]), 5))
                        _ram.Aree[pos].opzioni.autoreset = 1; else _ram.Aree[pos].opzioni.autoreset = 0;
                    if (myLib.general.IsBitSet(myLib.general.ConvertiToByte(row["OPT_AREA"]), 6))
                        _ram.Aree[pos].opzioni.self_arm = 1; else _ram.Aree[pos].opzioni.self_arm = 0;
                    if (myLib.general.IsBitSet(myLib.general.ConvertiToByte(row["OPT_AREA"]), 7))
                        _ram.Aree[pos].opzioni.reset_tel = 1; else _ram.Aree[pos].opzioni.reset_tel = 0;

                }
                miaDA.Dispose();
            }
            catch (Exception ex)
            {
                // The error is only shown; the method returns normally, and LoadProgrammazione
                // goes on with the next section.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the area rows. It deletes the rows of seriale1, then inserts MAX_NUM_PARTIZIONI
        /// rows under seriale2 built from _ram.Aree. Both happen in one transaction, so they commit
        /// together or a failure rolls both back.
        /// </summary>
        public void SaveAree(long seriale1, long seriale2, FirebirdSql.Data.FirebirdClient.FbConnection miaConn,
                             general.Tag_RAM_Globale _ram)
        {
            FirebirdSql.Data.FirebirdClient.FbCommand miaCmd = null;
            DataSet dati = new DataSet();
            FirebirdSql.Data.FirebirdClient.FbDataAdapter miaDA = null;
            FirebirdSql.Data.FirebirdClient.FbCommandBuilder miaCB = null;
            FirebirdSql.Data.FirebirdClient.FbTransaction miaTran = null;
            byte opzioni = 0;
            try
            {
                miaTran = miaConn.BeginTransaction();
                // -1 means there are no earlier rows to remove, so only the inserts are done.
                if (seriale1 != -1)
                {
                    miaCmd = new FirebirdSql.Data.FirebirdClient.FbCommand("DELETE FROM LIVING_AREE " +
                                                                            "WHERE NUMEROSERIE = @seriale", miaConn, miaTran);
                    miaCmd.Parameters.Add("@seriale", FirebirdSql.Data.FirebirdClient.FbDbType.Integer).Value = seriale1;
                    miaCmd.ExecuteNonQuery();
                }
                // This SELECT fills the DataTable with the columns the new rows need, plus any
                // rows already stored under seriale2. It runs in the same transaction, so when
                // seriale1 equals seriale2 it no longer sees the rows just deleted.
                miaCmd = new FirebirdSql.Data.FirebirdClient.FbCommand("SELECT * FROM LIVING_AREE " +
                                                                       "WHERE NUMEROSERIE = @seriale", miaConn, miaTran);
                miaCmd.Parameters.Add("@seriale", FirebirdSql.Data.FirebirdClient.FbDbType.Integer).Value = seriale2;
                miaDA = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(miaCmd);
                // The command builder derives the INSERT used by Update from this adapter's
                // SELECT, so it must exist before Update is called.
                miaCB = new FirebirdSql.Data.FirebirdClient.FbCommandBuilder(miaDA);
                miaDA.Fill(dati, "LIVING_AREE");

                DataRow riga;
                // One row is written for each partition index from 0 to MAX_NUM_PARTIZIONI - 1,
                // whatever its content.
                for (int indice = 0; indice < general.MAX_NUM_PARTIZIONI; indice++)
                {
                    riga = dati.Tables["LIVING_AREE"].NewRow();
                    riga["NUMEROSERIE"] = seriale2;
                    riga["NUMERODEV"] = indice;
                    // NUMERODEV and PROGRESSIVO both take the loop index, so area 2 is stored with
                    // 2 in both. LoadAree reads back only NUMERODEV.
                    riga["PROGRESSIVO"] = indice;
                    riga["TEMPO_USCITA"] = _ram.Aree[indice].tempo_uscita;
                    riga["TEMPO_INGRESSO"] = _ram.Aree[indice].tempo_ingresso;
                    riga["TEMPO_PREAVVISO"] = _ram.Aree[indice].tempo_preavviso;
                    riga["TEMPO_AND"] = _ram.Aree[indice].tempo_and;
                    riga["TEMPO_RONDA"] = _ram.Aree[indice].tempo_ronda;
                    // Packs OPT_AREA, the reverse of LoadAree. The timer is masked to the low four
                    // bits, so a timer of 0x13 is stored as 3. Bits 5 to 7 are then set or cleared
                    // one by one, and bit 4 stays 0.
                    opzioni = myLib.general.ConvertiToByte((byte)(_ram.Aree[indice].opzioni.timer & 0x0F));
                    // Only an option equal to exactly 1 sets its bit; any other value clears it.
                    if (_ram.Aree[indice].opzioni.autoreset == 1)
                        opzioni = myLib.general.SetBit(opzioni, 5, true); else opzioni = myLib.general.SetBit(opzioni, 5, false);
                    if (_ram.Aree[indice].opzioni.self_arm == 1)
                        opzioni = myLib.general.SetBit(opzioni, 6, true); else opzioni = myLib.general.SetBit(opzioni, 6, false);
                    if (_ram.Aree[indice].opzioni.reset_tel == 1)
                        opzioni = myLib.general.SetBit(opzioni, 7, true); else opzioni = myLib.general.SetBit(opzioni, 7, false);
                    riga["OPT_AREA"] = opzioni;
                    dati.Tables["LIVING_AREE"].Rows.Add(riga);
                }
                // Update sends inserts for the added rows only. Rows that Fill loaded under
                // seriale2 are left unchanged in the table.
                miaDA.Update(dati, "LIVING_AREE");
                miaTran.Commit();
            }
            catch (Exception ex)
            {
                // The rollback also undoes the delete, so the rows of seriale1 remain as they
                // were.
                if (miaTran != null) miaTran.Rollback();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills _ram.NumeriTel from the LIVING_NUMTEL rows of the serial, using each row's
        /// NUMEROTELEFONO as the array index. Entries without a row keep their current values.
        /// </summary>
        public void LoadTelefono(long seriale, FirebirdSql.Data.FirebirdClient.FbConnection miaConn,
                                 ref general.Tag_RAM_Globale _ram)
        {
            DataSet dati = new DataSet();
            FirebirdSql.Data.FirebirdClient.FbDataAdapter miaDA = null;
            try
            {
                miaDA = new FirebirdSql.Data.FirebirdClient.FbDataAdapter("SELECT * FROM LIVING_NUMTEL " +
                                                                    "WHERE NUMEROSERIE = @seriale", miaConn);
                miaDA.SelectCommand.Parameters.Add("@seriale", seriale);
                miaDA.Fill(dati, "LIVING_NUMTEL");

                DataRow row;
                for (int indice = 0; indice < dati.Tables["LIVING_NUMTEL"].Rows.Count; indice++)
                {
                    row = dati.Tables["LIVING_NUMTEL"].Rows[indice];
                    // An out-of-range NUMEROTELEFONO raises an exception that is caught below, and
                    // the rows after it are not applied.
                    int pos = myLib.general.ConvertiToInt32(row["NUMEROTELEFONO"]);
                    _ram.NumeriTel[pos].data.codice_cliente = myLib.general.ConvertiToString(row["CODICE_CLIENTE"]);
                    _ram.NumeriTel[pos].data.listen_time = myLib.general.ConvertiToByte(row["LISTEN_TIME"]);
                    // Bit 0 of NUMTELDATA gives ascolto and bit 1 gives listening; each bit test
                    // is converted to a byte. The other bits of NUMTELDATA are not read here.
                    _ram.NumeriTel[pos].data.opzioni.ascolto =
                        myLib.general.ConvertiToByte(myLib.general.IsBitSet(myLib.general.ConvertiToByte(row["NUMTELDATA"]), 0));
                    _ram.NumeriTel[pos].data.opzioni.listening =
                        myLib.general.ConvertiToByte(myLib.general.IsBitSet(myLib.general.ConvertiToByte(row["NUMTELDATA"]), 1));
                    _ram.NumeriTel[pos].numero = myLib.general.ConvertiToString(row["NUMERO"]);
                    _ram.NumeriTel[pos].data.tipo = myLib.general.ConvertiToByte(row["TIPO"]);
                }
                miaDA.Dispose();
            }
            catch (Exception ex)
            {
                // As in LoadAree, the error is only shown, and the caller continues with the next
                // section.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
