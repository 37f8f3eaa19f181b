/*
 * Copies parts of a central unit's configuration between the in-memory image _ram and Firebird
 * tables keyed by serial number: key codes, events, keyboards, keyboard function keys and icons.
 * Each Save method opens a transaction on the given connection, optionally deletes the rows of
 * seriale1, fills a DataSet with the rows of seriale2, adds one new row per slot in _ram and lets
 * FbDataAdapter.Update insert them before committing. Each Load method fills a DataSet without a
 * transaction and writes every row into the _ram slot named by its number column. Any exception is
 * shown in a message box and not rethrown, so callers cannot tell a failed load or save from a
 * successful one.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using myLib;
using Ability;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Centrale2
{
	public partial class Database
	{
		/// <summary>
		/// Writes the function and generic key settings of every code in _ram.Codici to
		/// LIVING_TASTI_FG under seriale2, after optionally deleting the rows of seriale1, all
		/// inside one transaction that is rolled back on any exception.
		/// </summary>
		public void SaveCodiciTasti(Int64 seriale1,Int64 seriale2,FirebirdSql.Data.FirebirdClient.FbConnection miaConn,general.Tag_RAM_Globale _ram)
		{
            // Declared before the try so the catch block can check whether a transaction was
            // actually started.
            FbCommand miocomando = null;
            DataSet mioDataSet = new DataSet();
            FbDataAdapter miodataAdap = null;
            FbCommandBuilder miocommbuild = null;
            FbTransaction tran = null;

            try
            {
                // BeginTransaction needs miaConn to be open already; the delete, the select and
                // the generated inserts all run in this transaction, so either all of them take
                // effect or none do.
                tran = miaConn.BeginTransaction();

                // CANCELLO ANAGRAFICA DELLA CORRENTE CENTRALE
                if (seriale1 != -1)
                {
                    // The delete uses seriale1 while the new rows carry seriale2: with equal
                    // serials this replaces the stored set, with different ones the rows of
                    // seriale1 are dropped and a full set is added under seriale2.
                    miocomando = new FirebirdSql.Data.FirebirdClient.FbCommand("DELETE FROM LIVING_TASTI_FG WHERE NUMEROSERIE = @seriale", miaConn,tran);
                    miocomando.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    miocomando.ExecuteNonQuery();
                }

                // The select loads the table's columns so NewRow below has every field; rows
                // already stored for seriale2 come in as Unchanged and Update leaves them alone,
                // so with seriale1 at -1 new rows are added next to them.
                miocomando = new FirebirdSql.Data.FirebirdClient.FbCommand("SELECT * FROM LIVING_TASTI_FG WHERE NUMEROSERIE = @seriale", miaConn,tran);
               miocomando.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;
                miodataAdap = new FbDataAdapter(miocomando);

                // The builder is what gives the adapter an INSERT command derived from the SELECT;
                // without it Update below would have no command for the added rows.
                miocommbuild = new FbCommandBuilder(miodataAdap);
                miodataAdap.Fill(mioDataSet, "LIVING_TASTI_FG");

                DataRow nuovo;
                int progr = 0;
               
                // One row per key per code, so the table gets MAX_NUM_CODICI × (MAX_TASTI_FUNZIONE
                // + MAX_TASTI_GENERICI) rows; for example 2 codes with 3 function and 4 generic
                // keys give 2 × 7 = 14 rows.
                for (int codice=0;codice<general.MAX_NUM_CODICI;codice++)
                {
                    // PROGRESSIVO restarts at 0 for each code and runs across both key kinds: with
                    // 3 function and 4 generic keys it is 0–2 for the function keys and 3–6 for
                    // the generic ones.
                    progr = 0;

                    // TASTI FUNZIONE
                    for (int progr_tasto = 0; progr_tasto < general.MAX_TASTI_FUNZIONE; progr_tasto++)
                    {
                        nuovo = mioDataSet.Tables["LIVING_TASTI_FG"].NewRow();
                        nuovo["NUMEROSERIE"] = seriale2;
                        // NUMEROTASTO is the index within its own array, so it restarts at 0 for
                        // the generic keys; only FUNZIONE_GENERICO and PROGRESSIVO tell a function
                        // key from a generic key with the same number.
                        nuovo["NUMEROTASTO"] = progr_tasto;
                        nuovo["PROGRESSIVO"] = progr;
                        nuovo["CODICE"] = codice;
                        nuovo["TIPO"] = _ram.Codici[codice].tasti_funzione[progr_tasto].tipo;
                        nuovo["PARAMETRO"] = _ram.Codici[codice].tasti_funzione[progr_tasto].parametro;
                        // 0 marks a row taken from tasti_funzione.
                        nuovo["FUNZIONE_GENERICO"] = 0;
                        mioDataSet.Tables["LIVING_TASTI_FG"].Rows.Add(nuovo);
                        progr++;
                    }

                    // TASTI GENERICI
                    for (int progr_tasto = 0; progr_tasto < general.MAX_TASTI_GENERICI; progr_tasto++)
                    {
                        nuovo = mioDataSet.Tables["LIVING_TASTI_FG"].NewRow();
                        nuovo["NUMEROSERIE"] = seriale2;
                        nuovo["NUMEROTASTO"] = progr_tasto;
                        nuovo["PROGRESSIVO"] = progr;
                        nuovo["CODICE"] = codice;
                        nuovo["TIPO"] = _ram.Codici[codice].tasti_generici[progr_tasto].tipo;
                        nuovo["PARAMETRO"] = _ram.Codici[codice].tasti_generici[progr_tasto].parametro;
                        // 1 marks a row taken from tasti_generici.
                        nuovo["FUNZIONE_GENERICO"] = 1;
                        mioDataSet.Tables["LIVING_TASTI_FG"].Rows.Add(nuovo);
                        progr++;
                    }
                }

                // Update sends one INSERT for each row in the Added state; the rows Fill loaded
                // are Unchanged and produce no statements.
                miodataAdap.Update(mioDataSet, "LIVING_TASTI_FG");
       
                tran.Commit();
            }
            catch (System.Exception er)
            {
                // tran is still null only if BeginTransaction itself threw, in which case there is
                // nothing to roll back.
                if (tran != null)
                    tran.Rollback();
                // The exception ends here: the user sees its message and the caller returns
                // normally.
                System.Windows.Forms.MessageBox.Show(er.Message);
            }
		}

        /// <summary>
        /// Fills _ram.eventi from the LIVING_EVENTO rows of seriale; _ram is passed by ref so the
        /// caller's variable receives the assignments.
        /// </summary>
        public void LoadEvento(Int64 seriale, FirebirdSql.Data.FirebirdClient.FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet mioDataSet = new DataSet();
            FbDataAdapter miodataAdap = null;

            try
            {
                // No transaction is used for reading; the adapter's Fill opens a closed connection
                // itself and closes it again afterwards.
                miodataAdap = new FbDataAdapter("SELECT * FROM LIVING_EVENTO WHERE NUMEROSERIE = @seriale ORDER BY NUMEROEVENTO", miaConn);
                // This overload gives the parameter its type from the Int64 value instead of
                // setting FbDbType explicitly as the Save methods do.
                miodataAdap.SelectCommand.Parameters.Add("@seriale",seriale);
                miodataAdap.Fill(mioDataSet, "LIVING_EVENTO");

                DataRow miarow;

                // Reads up to MAX_NUM_EVENTI rows by position. Events without a stored row keep
                // their current contents in _ram.
                for (int i = 0; i < general.MAX_NUM_EVENTI && i < mioDataSet.Tables["LIVING_EVENTO"].Rows.Count; i++)
                {
                    miarow = mioDataSet.Tables["LIVING_EVENTO"].Rows[i];

                    // The target slot comes from the NUMEROEVENTO column, not from the loop
                    // position: rows numbered 0, 1 and 5 fill eventi[0], eventi[1] and eventi[5].
                    // A number outside the eventi array throws, which jumps to the catch and
                    // leaves the later rows unread while earlier ones stay applied.
                    int num_ev = myLib.general.ConvertiToInt32(miarow["NUMEROEVENTO"]);
                    // A NULL description becomes an empty string, since DBNull.ToString returns
                    // String.Empty.
                    _ram.eventi[num_ev].descrizione = miarow["DESCRIZIONE"].ToString();
                    _ram.eventi[num_ev].numtelOn_classCode = myLib.general.ConvertiToUInt16(miarow["NUMTELON_CLASSCODE"], 0);
                    _ram.eventi[num_ev].numtelOff_loggable = myLib.general.ConvertiToUInt16(miarow["NUMTELOFF_LOGGABLE"], 0);
                    _ram.eventi[num_ev].mess_att_rip_auto = myLib.general.ConvertiToByte(miarow["MESS_ATT_RIP_AUTO"]);
                    _ram.eventi[num_ev].messaggio_tipo = myLib.general.ConvertiToByte(miarow["MESSAGGIO_TIPO"]);
                    _ram.eventi[num_ev].messaggio_a = myLib.general.ConvertiToByte(miarow["MESSAGGIO_A"]);
                    _ram.eventi[num_ev].messaggio_b = myLib.general.ConvertiToByte(miarow["MESSAGGIO_B"]);
                    _ram.eventi[num_ev].uscita_on = myLib.general.ConvertiToByte(miarow["USCITA_ON"]);
                    _ram.eventi[num_ev].uscita_off = myLib.general.ConvertiToByte(miarow["USCITA_OFF"]);
                    _ram.eventi[num_ev].event_code_att = myLib.general.ConvertiToByte(miarow["EVENT_CODE_ATT"]);
                    _ram.eventi[num_ev].event_code_rip = myLib.general.ConvertiToByte(miarow["EVENT_CODE_RIP"]);
                }

                // Dispose is reached only on success; on an exception the adapter is left to the
                // garbage collector.
                miodataAdap.Dispose();
            }
            catch (System.Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message);
            }
        }
        /// <summary>
        /// Writes all MAX_NUM_EVENTI entries of _ram.eventi to LIVING_EVENTO under seriale2,
        /// following the same delete, fill, add, update and commit sequence as SaveCodiciTasti.
        /// </summary>
        public void SaveEvento(Int64 seriale1, Int64 seriale2, FirebirdSql.Data.FirebirdClient.FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {
            FbCommand miocomando = null;
            DataSet mioDataSet = new DataSet();
            FbDataAdapter miodataAdap = null;
            FbCommandBuilder miocommbuild = null;
            FbTransaction tran = null;

            try
            {
                tran = miaConn.BeginTransaction();

                // CANCELLO ANAGRAFICA DELLA CORRENTE CENTRALE
                if (seriale1 != -1)
                {
                    miocomando = new FirebirdSql.Data.FirebirdClient.FbCommand("DELETE FROM LIVING_EVENTO WHERE NUMEROSERIE = @seriale", miaConn,tran);
                    miocomando.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    miocomando.ExecuteNonQuery();
                }

                // Filled only to get the LIVING_EVENTO columns for NewRow; rows already stored for
                // seriale2 are not sent back by Update.
                miocomando = new FirebirdSql.Data.FirebirdClient.FbCommand("SELECT * FROM LIVING_EVENTO WHERE NUMEROSERIE = @seriale", miaConn,tran);
                miocomando.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;
                miodataAdap = new FbDataAdapter(miocomando);
                miocommbuild = new FbCommandBuilder(miodataAdap);
                miodataAdap.Fill(mioDataSet, "LIVING_EVENTO");

                DataRow nuovo;

                // Slots are written in order from 0, so LoadEvento, which sorts by NUMEROEVENTO
                // and stops after MAX_NUM_EVENTI rows, reads back exactly this set when seriale2
                // holds no other rows.
                for (int progr_evento = 0; progr_evento < general.MAX_NUM_EVENTI; progr_evento++)
                {
                    nuovo = mioDataSet.Tables["LIVING_EVENTO"].NewRow();
                    nuovo["NUMEROSERIE"] = seriale2;
                    // NUMEROEVENTO and PROGRESSIVO both hold the slot index; LoadEvento reads only
                    // NUMEROEVENTO.
                    nuovo["NUMEROEVENTO"] = progr_evento;
                    nuovo["PROGRESSIVO"] = progr_evento;
                    nuovo["DESCRIZIONE"] = _ram.eventi[progr_evento].descrizione;
                    nuovo["NUMTELON_CLASSCODE"] = _ram.eventi[progr_evento].numtelOn_classCode;
                    nuovo["NUMTELOFF_LOGGABLE"] = _ram.eventi[progr_evento].numtelOff_loggable;
                    nuovo["MESS_ATT_RIP_AUTO"] = _ram.eventi[progr_evento].mess_att_rip_auto;
                    nuovo["MESSAGGIO_TIPO"] = _ram.eventi[progr_evento].messaggio_tipo;
                    nuovo["MESSAGGIO_A"] = _ram.eventi[progr_evento].messaggio_a;
                    nuovo["MESSAGGIO_B"] = _ram.eventi[progr_evento].messaggio_b;
                    nuovo["USCITA_ON"] = _ram.eventi[progr_evento].uscita_on;
                    nuovo["USCITA_OFF"] = _ram.eventi[progr_evento].uscita_off;
                    nuovo["EVENT_CODE_ATT"] = _ram.eventi[progr_evento].event_code_att;
                    nuovo["EVENT_CODE_RIP"] = _ram.eventi[progr_evento].event_code_rip;

                    mioDataSet.Tables["LIVING_EVENTO"].Rows.Add(nuovo);
                }

                // Inserts the MAX_NUM_EVENTI added rows within tran.
                miodataAdap.Update(mioDataSet, "LIVING_EVENTO");
                tran.Commit();
            }
            catch (System.Exception er)
            {
                // Rolling back also undoes the delete of seriale1, so the stored events stay as
                // they were before the call.
                if (tran != null)
                    tran.Rollback();
                System.Windows.Forms.MessageBox.Show(er.Message);
            }

            
        }

        /// <summary>
        /// Fills the area mask and flags of each keyboard in _ram.tastiere from the LIVING_TASTIERE
        /// rows of seriale.
        /// </summary>
        public void LoadTastiere(Int64 seriale, FirebirdSql.Data.FirebirdClient.FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet mioDataSet = new DataSet();
            FbDataAdapter miodataAdap = null;
            try
            {
                miodataAdap = new FbDataAdapter("SELECT * FROM LIVING_TASTIERE WHERE NUMEROSERIE = @seriale", miaConn);
                miodataAdap.SelectCommand.Parameters.Add("@seriale", seriale);
                miodataAdap.Fill(mioDataSet, "LIVING_TASTIERE");

                DataRow miarow;

                // Unlike LoadEvento there is no cap on the row count; each row lands in the slot
                // given by NUMEROTASTIERA, and a number outside _ram.tastiere throws into the
                // catch after earlier rows were already applied.
                for (int i = 0; i < mioDataSet.Tables["LIVING_TASTIERE"].Rows.Count; i++)
                {
                    miarow = mioDataSet.Tables["LIVING_TASTIERE"].Rows[i];

                    int num_tast = myLib.general.ConvertiToInt32(miarow["NUMEROTASTIERA"]);

                    // Only these two fields are read here; the function keys of each keyboard come
                    // from LIVING_TAST_MACRO through LoadFunzTastiere.
                    _ram.tastiere[num_tast].aree = myLib.general.ConvertiToUInt16(miarow["AREE"], 0);
                    _ram.tastiere[num_tast].flags = myLib.general.ConvertiToByte(miarow["FLAGS"]);
                }

                miodataAdap.Dispose();
            }
            catch (System.Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Writes AREE and FLAGS for all MAX_NUM_TASTIERE keyboards to LIVING_TASTIERE under
        /// seriale2, in one transaction together with the optional delete of seriale1's rows.
        /// </summary>
        public void SaveTastiere(Int64 seriale1, Int64 seriale2, FirebirdSql.Data.FirebirdClient.FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {
            FbCommand miocomando = null;
            DataSet mioDataSet = new DataSet();
            FbDataAdapter miodataAdap = null;
            FbCommandBuilder miocommbuild = null;
            FbTransaction tran = null;

            try
            {
                tran = miaConn.BeginTransaction();

                // CANCELLO ANAGRAFICA DELLA CORRENTE CENTRALE
                if (seriale1 != -1)
                {
                    miocomando = new FirebirdSql.Data.FirebirdClient.FbCommand("DELETE FROM LIVING_TASTIERE WHERE NUMEROSERIE = @seriale", miaConn,tran);
                    miocomando.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    miocomando.ExecuteNonQuery();
                }

                miocomando = new FirebirdSql.Data.FirebirdClient.FbCommand("SELECT * FROM LIVING_TASTIERE WHERE NUMEROSERIE = @seriale", miaConn,tran);
                miocomando.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;
                miodataAdap = new FbDataAdapter(miocomando);
                miocommbuild = new FbCommandBuilder(miodataAdap);
                // Filled so NewRow below has the table's columns; existing seriale2 rows are not
                // resent.
                miodataAdap.Fill(mioDataSet, "LIVING_TASTIERE");
                DataRow nuovo;

                // One row per keyboard slot, with NUMEROTASTIERA and PROGRESSIVO both set to the
                // slot index that LoadTastiere uses to place the row back.
                for (int num_tast = 0; num_tast < general.MAX_NUM_TASTIERE; num_tast++)
                {
                    nuovo = mioDataSet.Tables["LIVING_TASTIERE"].NewRow();
                    nuovo["NUMEROSERIE"] = seriale2;
                    nuovo["NUMEROTASTIERA"] = num_tast;
                    nuovo["PROGRESSIVO"] = num_tast;
                    nuovo["AREE"] = _ram.tastiere[num_tast].aree;
                    nuovo["FLAGS"] = _ram.tastiere[num_tast].flags;
                    mioDataSet.Tables["LIVING_TASTIERE"].Rows.Add(nuovo);
                }

                // Inserts the MAX_NUM_TASTIERE added rows within tran.
                miodataAdap.Update(mioDataSet, "LIVING_TASTIERE");

                tran.Commit();
            }
            catch (System.Exception er)
            {
                if (tran != null)
                    tran.Rollback();
                System.Windows.Forms.MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Fills the function keys of every keyboard from LIVING_TAST_MACRO, placing each row by
        /// two columns: keyboard number and function index.
        /// </summary>
        public void LoadFunzTastiere(Int64 seriale, FirebirdSql.Data.FirebirdClient.FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet mioDataSet = new DataSet();
            FbDataAdapter miodataAdap = null;
            try
            {
                miodataAdap = new FbDataAdapter("SELECT * FROM LIVING_TAST_MACRO WHERE NUMEROSERIE = @seriale", miaConn);
                miodataAdap.SelectCommand.Parameters.Add("@seriale",seriale);
                miodataAdap.Fill(mioDataSet, "LIVING_TAST_MACRO");

                DataRow miarow;

                for (int i = 0; i < mioDataSet.Tables["LIVING_TAST_MACRO"].Rows.Count; i++)
                {
                    miarow = mioDataSet.Tables["LIVING_TAST_MACRO"].Rows[i];

                    // This table names the keyboard column NUMEROTAST, not NUMEROTASTIERA as in
                    // LIVING_TASTIERE.
                    int num_tast = myLib.general.ConvertiToInt32(miarow["NUMEROTAST"]);
                    // PROGRESSIVO is used as the index into tasti_funzione; SaveFunzTastiere
                    // stores the function index there, so a row with NUMEROTAST 2 and PROGRESSIVO
                    // 5 fills tastiere[2].tasti_funzione[5].
                    int progr = myLib.general.ConvertiToInt32(miarow["PROGRESSIVO"]);
                    _ram.tastiere[num_tast].tasti_funzione[progr].tipo = myLib.general.ConvertiToByte(miarow["TIPO"]);
                    _ram.tastiere[num_tast].tasti_funzione[progr].parametro = myLib.general.ConvertiToByte(miarow["PARAMETRO"]);
                    // The options byte lives in a nested field, opzioni.opzioni, and is stored in
                    // the OPZIONI column.
                    _ram.tastiere[num_tast].tasti_funzione[progr].opzioni.opzioni = myLib.general.ConvertiToByte(miarow["OPZIONI"]);
                }

                miodataAdap.Dispose();
            }
            catch (System.Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Writes every function key of every keyboard to LIVING_TAST_MACRO under seriale2, using
        /// the same transactional delete, fill, add and update sequence as the other Save methods.
        /// </summary>
        public void SaveFunzTastiere(Int64 seriale1, Int64 seriale2, FirebirdSql.Data.FirebirdClient.FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {
            FbCommand miocomando = null;
            DataSet mioDataSet = new DataSet();
            FbDataAdapter miodataAdap = null;
            FbCommandBuilder miocommbuild = null;
            FbTransaction tran = null;

            try
            {
                tran = miaConn.BeginTransaction();

                // CANCELLO ANAGRAFICA DELLA CORRENTE CENTRALE
                if (seriale1 != -1)
                {
                    miocomando = new FirebirdSql.Data.FirebirdClient.FbCommand("DELETE FROM LIVING_TAST_MACRO WHERE NUMEROSERIE = @seriale", miaConn,tran);
                    miocomando.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    miocomando.ExecuteNonQuery();
                }

                miocomando = new FirebirdSql.Data.FirebirdClient.FbCommand("SELECT * FROM LIVING_TAST_MACRO WHERE NUMEROSERIE = @seriale", miaConn,tran);
                miocomando.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;
                miodataAdap = new FbDataAdapter(miocomando);
                miocommbuild = new FbCommandBuilder(miodataAdap);
                // Filled for the column layout used by NewRow; rows already stored for seriale2
                // stay as they are.
                miodataAdap.Fill(mioDataSet, "LIVING_TAST_MACRO");

                DataRow nuovo;

                // Produces MAX_NUM_TASTIERE × MAX_NUM_F_TASTIERE rows; for example 4 keyboards
                // with 6 functions each give 24 rows, with PROGRESSIVO 0–5 repeated for each
                // keyboard.
                for (int num_tast = 0; num_tast < general.MAX_NUM_TASTIERE; num_tast++)
                {
                    for (int num_funz = 0; num_funz < general.MAX_NUM_F_TASTIERE; num_funz++)
                    {
                        nuovo = mioDataSet.Tables["LIVING_TAST_MACRO"].NewRow();
                        nuovo["NUMEROSERIE"] = seriale2;
                        nuovo["NUMEROTAST"] = num_tast;
                        // PROGRESSIVO carries the function index that LoadFunzTastiere uses to
                        // address tasti_funzione.
                        nuovo["PROGRESSIVO"] = num_funz;
                        nuovo["TIPO"] = _ram.tastiere[num_tast].tasti_funzione[num_funz].tipo;
                        nuovo["PARAMETRO"] = _ram.tastiere[num_tast].tasti_funzione[num_funz].parametro;
                        nuovo["OPZIONI"] = _ram.tastiere[num_tast].tasti_funzione[num_funz].opzioni.opzioni;
                        mioDataSet.Tables["LIVING_TAST_MACRO"].Rows.Add(nuovo);
                    }
                }

                // Inserts all added rows within tran before the commit.
                miodataAdap.Update(mioDataSet, "LIVING_TAST_MACRO");
                tran.Commit();
            }
            catch (System.Exception er)
            {
                if (tran != null)
                    tran.Rollback();
                System.Windows.Forms.MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Fills the description and the 42 data bytes of each icon in _ram.Icona from the
        /// LIVING_ICONA rows of seriale.
        /// </summary>
        public void LoadIcona(Int64 seriale, FirebirdSql.Data.FirebirdClient.FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet mioDataSet = new DataSet();
            FbDataAdapter miodataAdap = null;

            try
            {
                miodataAdap = new FbDataAdapter("SELECT * FROM LIVING_ICONA WHERE NUMEROSERIE = @seriale", miaConn);
                miodataAdap.SelectCommand.Parameters.Add("@seriale", seriale);
                miodataAdap.Fill(mioDataSet, "LIVING_ICONA");

                DataRow miarow;

                for (int i = 0; i < mioDataSet.Tables["LIVING_ICONA"].Rows.Count; i++)
                {
                    miarow = mioDataSet.Tables["LIVING_ICONA"].Rows[i];

                    // The icon slot comes from NUMEROICONA; a value outside _ram.Icona throws into
                    // the catch and stops the remaining rows.
                    int num_icona = myLib.general.ConvertiToInt32(miarow["NUMEROICONA"]);
                    _ram.Icona[num_icona].descrizione = miarow["DESCRIZIONE"].ToString();
                    // Columns B0 to B41 map one to one onto dati[0] to dati[41], the same layout
                    // SaveIcona writes.
                    _ram.Icona[num_icona].DatiIco.dati[0] = myLib.general.ConvertiToByte(miarow["B0"]);
                    _ram.Icona[num_icona].DatiIco.dati[1] = myLib.general.ConvertiToByte(miarow["B1"]);
                    _ram.Icona[num_icona].DatiIco.dati[2] = myLib.general.ConvertiToByte(miarow["B2"]);
                    _ram.Icona[num_icona].DatiIco.dati[3] = myLib.general.ConvertiToByte(miarow["B3"]);
                    _ram.Icona[num_icona].DatiIco.dati[4] = myLib.general.ConvertiToByte(miarow["B4"]);
                    _ram.Icona[num_icona].DatiIco.dati[5] = myLib.general.ConvertiToByte(miarow["B5"]);
                    _ram.Icona[num_icona].DatiIco.dati[6] = myLib.general.ConvertiToByte(miarow["B6"]);
                    _ram.Icona[num_icona].DatiIco.dati[7] = myLib.general.ConvertiToByte(miarow["B7"]);
                    _ram.Icona[num_icona].DatiIco.dati[8] = myLib.general.ConvertiToByte(miarow["B8"]);
                    _ram.Icona[num_icona].DatiIco.dati[9] = myLib.general.ConvertiToByte(miarow["B9"]);
                    _ram.Icona[num_icona].DatiIco.dati[10] = myLib.general.ConvertiToByte(miarow["B10"]);
                    _ram.Icona[num_icona].DatiIco.dati[11] = myLib.general.ConvertiToByte(miarow["B11"]);
                    _ram.Icona[num_icona].DatiIco.dati[12] = myLib.general.ConvertiToByte(miarow["B12"]);
                    _ram.Icona[num_icona].DatiIco.dati[13] = myLib.general.ConvertiToByte(miarow["B13"]);
                    _ram.Icona[num_icona].DatiIco.dati[14] = myLib.general.ConvertiToByte(miarow["B14"]);
                    _ram.Icona[num_icona].DatiIco.dati[15] = myLib.general.ConvertiToByte(miarow["B15"]);
                    _ram.Icona[num_icona].DatiIco.dati[16] = myLib.general.ConvertiToByte(miarow["B16"]);
                    _ram.Icona[num_icona].DatiIco.dati[17] = myLib.general.ConvertiToByte(miarow["B17"]);
                    _ram.Icona[num_icona].DatiIco.dati[18] = myLib.general.ConvertiToByte(miarow["B18"]);
                    _ram.Icona[num_icona].DatiIco.dati[19] = myLib.general.ConvertiToByte(miarow["B19"]);
                    _ram.Icona[num_icona].DatiIco.dati[20] = myLib.general.ConvertiToByte(miarow["B20"]);
                    _ram.Icona[num_icona].DatiIco.dati[21] = myLib.general.ConvertiToByte(miarow["B21"]);
                    _ram.Icona[num_icona].DatiIco.dati[22] = myLib.general.ConvertiToByte(miarow["B22"]);
                    _ram.Icona[num_icona].DatiIco.dati[23] = myLib.general.ConvertiToByte(miarow["B23"]);
                    _ram.Icona[num_icona].DatiIco.dati[24] = myLib.general.ConvertiToByte(miarow["B24"]);
                    _ram.Icona[num_icona].DatiIco.dati[25] = myLib.general.ConvertiToByte(miarow["B25"]);
                    _ram.Icona[num_icona].DatiIco.dati[26] = myLib.general.ConvertiToByte(miarow["B26"]);
                    _ram.Icona[num_icona].DatiIco.dati[27] = myLib.general.ConvertiToByte(miarow["B27"]);
                    _ram.Icona[num_icona].DatiIco.dati[28] = myLib.general.ConvertiToByte(miarow["B28"]);
                    _ram.Icona[num_icona].DatiIco.dati[29] = myLib.general.ConvertiToByte(miarow["B29"]);
                    _ram.Icona[num_icona].DatiIco.dati[30] = myLib.general.ConvertiToByte(miarow["B30"]);
                    _ram.Icona[num_icona].DatiIco.dati[31] = myLib.general.ConvertiToByte(miarow["B31"]);
                    _ram.Icona[num_icona].DatiIco.dati[32] = myLib.general.ConvertiToByte(miarow["B32"]);
                    _ram.Icona[num_icona].DatiIco.dati[33] = myLib.general.ConvertiToByte(miarow["B33"]);
                    _ram.Icona[num_icona].DatiIco.dati[34] = myLib.general.ConvertiToByte(miarow["B34"]);
                    _ram.Icona[num_icona].DatiIco.dati[35] = myLib.general.ConvertiToByte(miarow["B35"]);
                    _ram.Icona[num_icona].DatiIco.dati[36] = myLib.general.ConvertiToByte(miarow["B36"]);
                    _ram.Icona[num_icona].DatiIco.dati[37] = myLib.general.ConvertiToByte(miarow["B37"]);
                    _ram.Icona[num_icona].DatiIco.dati[38] = myLib.general.ConvertiToByte(miarow["B38"]);
                    _ram.Icona[num_icona].DatiIco.dati[39] = myLib.general.ConvertiToByte(miarow["B39"]);
                    _ram.Icona[num_icona].DatiIco.dati[40] = myLib.general.ConvertiToByte(miarow["B40"]);
                    _ram.Icona[num_icona].DatiIco.dati[41] = myLib.general.ConvertiToByte(miarow["B41"]);

                }

                // Reached only when every row was read without an exception.
                miodataAdap.Dispose();
            }
            catch (System.Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Writes all MAX_NUM_ICONE icons, each with its description and 42 data bytes, to
        /// LIVING_ICONA under seriale2, inside one transaction with the optional delete of
        /// seriale1's rows.
        /// </summary>
        public void SaveIcona(Int64 seriale1,Int64 seriale2, FirebirdSql.Data.FirebirdClient.FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {
            FbCommand miocomando = null;
            DataSet mioDataSet = new DataSet();
            FbDataAdapter miodataAdap = null;
            FbCommandBuilder miocommbuild = null;
            FbTransaction tran = null;

            try
            {
                tran = miaConn.BeginTransaction();

                // CANCELLO ANAGRAFICA DELLA CORRENTE CENTRALE
                if (seriale1 != -1)
                {
                    miocomando = new FirebirdSql.Data.FirebirdClient.FbCommand("DELETE FROM LIVING_ICONA WHERE NUMEROSERIE = @seriale", miaConn,tran);
                    miocomando.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    miocomando.ExecuteNonQuery();
                }

                miocomando = new FirebirdSql.Data.FirebirdClient.FbCommand("SELECT * FROM LIVING_ICONA WHERE NUMEROSERIE = @seriale", miaConn,tran);
                miocomando.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;
                miodataAdap = new FbDataAdapter(miocomando);
                miocommbuild = new FbCommandBuilder(miodataAdap);
                // Filled for the column layout used by NewRow below; rows already stored for
                // seriale2 are not resent by Update.
                miodataAdap.Fill(mioDataSet, "LIVING_ICONA");

                DataRow nuovo;

                // One row per icon slot, with NUMEROICONA and PROGRESSIVO both set to the slot
                // index.
                for (int num_icona = 0; num_icona < general.MAX_NUM_ICONE; num_icona++)
                {
                    nuovo = mioDataSet.Tables["LIVING_ICONA"].NewRow();
                    nuovo["NUMEROSERIE"] = seriale2;
                    nuovo["NUMEROICONA"] = num_icona;
                    nuovo["PROGRESSIVO"] = num_icona;
                    nuovo["DESCRIZIONE"] = _ram.Icona[num_icona].descrizione;
                    // Each byte of DatiIco.dati goes to the column of the same index, B0 through
                    // B41, so the array must hold at least 42 entries.
                    nuovo["B0"] = _ram.Icona[num_icona].DatiIco.dati[0];
                    nuovo["B1"] = _ram.Icona[num_icona].DatiIco.dati[1];
                    nuovo["B2"] = _ram.Icona[num_icona].DatiIco.dati[2];
                    nuovo["B3"] = _ram.Icona[num_icona].DatiIco.dati[3];
                    nuovo["B4"] = _ram.Icona[num_icona].DatiIco.dati[4];
                    nuovo["B5"] = _ram.Icona[num_icona].DatiIco.dati[5];
                    nuovo["B6"] = _ram.Icona[num_icona].DatiIco.dati[6];
                    nuovo["B7"] = _ram.Icona[num_icona].DatiIco.dati[7];
                    nuovo["B8"] = _ram.Icona[num_icona].DatiIco.dati[8];
                    nuovo["B9"] = _ram.Icona[num_icona].DatiIco.dati[9];
                    nuovo["B10"] = _ram.Icona[num_icona].DatiIco.dati[10];
                    nuovo["B11"] = _ram.Icona[num_icona].DatiIco.dati[11];
                    nuovo["B12"] = _ram.Icona[num_icona].DatiIco.dati[12];
                    nuovo["B13"] = _ram.Icona[num_icona].DatiIco.dati[13];
                    nuovo["B14"] = _ram.Icona[num_icona].DatiIco.dati[14];
                    nuovo["B15"] = _ram.Icona[num_icona].DatiIco.dati[15];
                    nuovo["B16"] = _ram.Icona[num_icona].DatiIco.dati[16];
                    nuovo["B17"] = _ram.Icona[num_icona].DatiIco.dati[17];
                    nuovo["B18"] = _ram.Icona[num_icona].DatiIco.dati[18];
                    nuovo["B19"] = _ram.Icona[num_icona].DatiIco.dati[19];
                    nuovo["B20"] = _ram.Icona[num_icona].DatiIco.dati[20];
                    nuovo["B21"] = _ram.Icona[num_icona].DatiIco.dati[21];
                    nuovo["B22"] = _ram.Icona[num_icona].DatiIco.dati[22];
                    nuovo["B23"] = _ram.Icona[num_icona].DatiIco.dati[23];
                    nuovo["B24"] = _ram.Icona[num_icona].DatiIco.dati[24];
                    nuovo["B25"] = _ram.Icona[num_icona].DatiIco.dati[25];
                    nuovo["B26"] = _ram.Icona[num_icona].DatiIco.dati[26];
                    nuovo["B27"] = _ram.Icona[num_icona].DatiIco.dati[27];
                    nuovo["B28"] = _ram.Icona[num_icona].DatiIco.dati[28];
                    nuovo["B29"] = _ram.Icona[num_icona].DatiIco.dati[29];
                    nuovo["B30"] = _ram.Icona[num_icona].DatiIco.dati[30];
                    nuovo["B31"] = _ram.Icona[num_icona].DatiIco.dati[31];
                    nuovo["B32"] = _ram.Icona[num_icona].DatiIco.dati[32];
                    nuovo["B33"] = _ram.Icona[num_icona].DatiIco.dati[33];
                    nuovo["B34"] = _ram.Icona[num_icona].DatiIco.dati[34];
                    nuovo["B35"] = _ram.Icona[num_icona].DatiIco.dati[35];
                    nuovo["B36"] = _ram.Icona[num_icona].DatiIco.dati[36];
                    nuovo["B37"] = _ram.Icona[num_icona].DatiIco.dati[37];
                    nuovo["B38"] = _ram.Icona[num_icona].DatiIco.dati[38];
                    nuovo["B39"] = _ram.Icona[num_icona].DatiIco.dati[39];
                    nuovo["B40"] = _ram.Icona[num_icona].DatiIco.dati[40];
                    nuovo["B41"] = _ram.Icona[num_icona].DatiIco.dati[41];
                    mioDataSet.Tables["LIVING_ICONA"].Rows.Add(nuovo);
                }

                // Inserts the MAX_NUM_ICONE added rows; a failure here reaches the catch and rolls
                // back the delete as well.
                miodataAdap.Update(mioDataSet, "LIVING_ICONA");
                tran.Commit();
            }
            catch (System.Exception er)
            {
                if (tran != null)
                    tran.Rollback();
                System.Windows.Forms.MessageBox.Show(er.Message);
            }
        }

	}
}
