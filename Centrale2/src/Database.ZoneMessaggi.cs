/*
 * Copies the per-serial configuration of zones, physical terminals, voice messages, the message
 * buffer and item descriptions between a Firebird database and the in-memory `Tag_RAM_Globale`
 * structure. Each `Load` method selects the rows for one serial number and writes each row into
 * the slot of `_ram` named by the row's index column. Each `Save` method runs in one transaction:
 * it deletes the old serial's rows, fills a DataSet from a SELECT on the new serial to get the
 * table schema, and adds one new row per slot. It then lets an `FbCommandBuilder` turn those added
 * rows into INSERTs. Errors are never rethrown: they are shown in a message box and, for saves,
 * the transaction is rolled back.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Windows.Forms;
using Ability;

namespace Centrale2
{
    public partial class Database
    {
        /// <summary>
        /// Reads every `LIVING_ZONE` row of the serial and stores its fields in the zone slot whose
        /// index is the row's `NUMEROZONA`. `_ram` is passed by `ref`, so the assignments reach the
        /// caller's own variable. Zones with no row in the table keep whatever values `_ram`
        /// already held.
        /// </summary>
        public void LoadZone(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet ds = new DataSet();
            FbDataAdapter myDataAdapter = null;

            try
            {

                // The serial is bound as a parameter rather than pasted into the SQL text, so the
                // same statement shape is used for every serial.
                myDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_ZONE WHERE NUMEROSERIE = @seriale", miaConn);

                myDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);


                // `Fill` opens and closes the connection itself if it is closed; it adds one
                // DataRow per matching record to the `LIVING_ZONE` table of the DataSet. With no
                // matches the table is empty and the loop below does nothing.
                myDataAdapter.Fill(ds, "LIVING_ZONE");

                DataRow myDataRow;

                for (int i = 0; i < ds.Tables["LIVING_ZONE"].Rows.Count; i++)
                {

                    myDataRow = ds.Tables["LIVING_ZONE"].Rows[i];

                    // `NUMEROZONA` is used directly as the array index, so stored rows must use
                    // 0-based indices below the length of `_ram.Zone`, matching what `SaveZone`
                    // writes. An index outside the array throws. The catch then stops the loop,
                    // and rows already copied stay in `_ram`.
                    int prog=myLib.general.ConvertiToInt32(myDataRow["NUMEROZONA"]);

                    _ram.Zone[prog].Aree = myLib.general.ConvertiToUInt16(myDataRow["AREE"],0);
                    _ram.Zone[prog].opzioni = myLib.general.ConvertiToByte(myDataRow["OPZIONI"]);
                    _ram.Zone[prog].cicli = myLib.general.ConvertiToByte(myDataRow["CICLI"]);
                    _ram.Zone[prog].durata = myLib.general.ConvertiToByte(myDataRow["DURATA"]);
                    _ram.Zone[prog].sensibilita = myLib.general.ConvertiToByte(myDataRow["SENSIBILITA"]);
                    _ram.Zone[prog].impulsi= myLib.general.ConvertiToByte(myDataRow["IMPULSI"]);
                    // The zone type is kept in the column `NEW_FIELD1`; `SaveZone` writes
                    // `tipo_zona` back to the same column, so both sides must be changed together.
                    _ram.Zone[prog].tipo_zona = myLib.general.ConvertiToByte(myDataRow["NEW_FIELD1"]);
                                        
                }
                
                myDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                // The exception is reported and swallowed, so the caller returns normally with
                // `_ram` possibly only partly loaded.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the stored zones: rows of `seriale1` are deleted and a full set of rows for
        /// `seriale2` is inserted, all in one transaction. Passing -1 as `seriale1` skips the
        /// delete. Passing the same serial twice rewrites that serial's rows. `_ram` is only read,
        /// so it is taken by value.
        /// </summary>
        public void SaveZone(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {
            FbCommand fbcmd = null;
            DataSet ds = new DataSet();
            FbDataAdapter myDataAdapter = null;
            FbCommandBuilder custCB = null;


            FbTransaction myTr = null;

            try
            {
                // The delete, the select and the inserts below all use this transaction, so either
                // all of them take effect on `Commit` or none do after `Rollback`.
                myTr = miaConn.BeginTransaction();

                // -1 marks "nothing to delete". Any other value removes every zone row of that
                // serial before the new rows are inserted.
                if (seriale1 != -1)
                {
                    fbcmd = new FbCommand("DELETE FROM LIVING_ZONE WHERE NUMEROSERIE = @seriale", miaConn,myTr);
                    fbcmd.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    fbcmd.ExecuteNonQuery();
                }

                // The SELECT runs inside the same transaction, so it already sees the delete
                // above. When `seriale1` equals `seriale2`, it returns no rows and is used only to
                // learn the table's columns.
                fbcmd = new FbCommand("SELECT * FROM LIVING_ZONE WHERE NUMEROSERIE = @seriale", miaConn, myTr);
                fbcmd.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;

                myDataAdapter = new FbDataAdapter(fbcmd);
                // Creating the builder attaches it to the adapter. `Update` can then derive an
                // INSERT command from this SELECT for the rows added below; the variable itself is
                // not used again.
                custCB = new FbCommandBuilder(myDataAdapter);


                // Besides any existing rows, `Fill` creates the DataTable's columns, which
                // `NewRow` needs so that the column names assigned below exist.
                myDataAdapter.Fill(ds, "LIVING_ZONE");


                DataRow myDataRow;



                // One row is written for every zone slot from 0 up to the sum of the two limits,
                // whatever its content. `_ram.Zone` must therefore hold at least that many
                // entries, or the indexer throws and everything is rolled back.
                for (int i = 0; i < general.MAX_NUM_ZONE +  general.MAX_NUM_ZONE_DOUBLING; i++)
                {

                    myDataRow = ds.Tables["LIVING_ZONE"].NewRow();

                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["NUMEROZONA"] = i;
                    // `NUMEROZONA` and `PROGRESSIVO` both get the slot index. `LoadZone` reads
                    // `NUMEROZONA` back as the array index, so for `seriale2` = 7, slot 3 becomes
                    // the row (7, 3, 3) and reloads into `Zone[3]`.
                    myDataRow["PROGRESSIVO"] = i;

                    myDataRow["AREE"] = _ram.Zone[i].Aree;
                    myDataRow["OPZIONI"] = _ram.Zone[i].opzioni;
                    myDataRow["CICLI"] = _ram.Zone[i].cicli;
                    myDataRow["DURATA"] = _ram.Zone[i].durata;
                    myDataRow["SENSIBILITA"] = _ram.Zone[i].sensibilita;
                    myDataRow["IMPULSI"] = _ram.Zone[i].impulsi;
                    myDataRow["NEW_FIELD1"] = _ram.Zone[i].tipo_zona;
                    
                    // Rows added this way have state `Added`, which is what makes `Update` issue
                    // an INSERT for each of them. Rows loaded by `Fill` stay `Unchanged` and are
                    // not written.
                    ds.Tables["LIVING_ZONE"].Rows.Add(myDataRow);
                }
                // Sends the INSERTs inside the transaction. A constraint violation or conversion
                // error throws here and goes to the rollback below.
                myDataAdapter.Update(ds, "LIVING_ZONE");
                myTr.Commit();
            }
            catch (Exception ex)
            {
                // `myTr` is null only if `BeginTransaction` itself failed. Otherwise the rollback
                // undoes the delete too, so the old rows of `seriale1` survive a failed save.
                if(myTr!=null)myTr.Rollback();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the physical-terminal vector: each `LIVING_VETTORE_TERMINALI` row of the serial
        /// sets one byte of `VettoreTerminaliFisici`, at the index given by `NUMEROTERM`. Entries
        /// without a row are left as they were.
        /// </summary>
        public void LoadVettoreTerm(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet ds = new DataSet();
            FbDataAdapter myDataAdapter = null;

            try
            {

                myDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_VETTORE_TERMINALI WHERE NUMEROSERIE = @seriale", miaConn);

                myDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);

                myDataAdapter.Fill(ds, "LIVING_VETTORE_TERMINALI");

                DataRow myDataRow;

                for (int i = 0; i < ds.Tables["LIVING_VETTORE_TERMINALI"].Rows.Count; i++)
                {

                    myDataRow = ds.Tables["LIVING_VETTORE_TERMINALI"].Rows[i];

                    // As in `LoadZone`, the stored terminal number is the direct 0-based array
                    // index. An out-of-range value throws and ends the load through the catch.
                    int prog = myLib.general.ConvertiToInt32(myDataRow["NUMEROTERM"]);

                    _ram.VettoreTerminaliFisici[prog] = myLib.general.ConvertiToByte(myDataRow["DATO"]);

                }

                myDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites the physical-terminal vector in one transaction. It deletes `seriale1`'s rows
        /// unless it is -1, then inserts one row per terminal for `seriale2`, each holding that
        /// terminal's single byte in `DATO`.
        /// </summary>
        public void SaveVettoreTerm(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {
            FbCommand fbcmd = null;
            DataSet ds = new DataSet();
            FbDataAdapter myDataAdapter = null;
            FbCommandBuilder custCB = null;

            FbTransaction myTr = null;

            try
            {
                myTr = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    fbcmd = new FbCommand("DELETE FROM LIVING_VETTORE_TERMINALI WHERE NUMEROSERIE = @seriale", miaConn, myTr);
                    fbcmd.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    fbcmd.ExecuteNonQuery();
                }

                fbcmd = new FbCommand("SELECT * FROM LIVING_VETTORE_TERMINALI WHERE NUMEROSERIE = @seriale", miaConn, myTr);
                fbcmd.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;

                myDataAdapter = new FbDataAdapter(fbcmd);
                custCB = new FbCommandBuilder(myDataAdapter);

                myDataAdapter.Fill(ds, "LIVING_VETTORE_TERMINALI");


                DataRow myDataRow;



                // Every slot from 0 to `MAX_NUM_TERMINALI_FISICI` - 1 gets a row. `NUMEROTERM` is
                // the index that `LoadVettoreTerm` later uses, so the vector is restored position
                // for position.
                for (int i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
                {

                    myDataRow = ds.Tables["LIVING_VETTORE_TERMINALI"].NewRow();

                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["NUMEROTERM"] = i;
                    myDataRow["PROGRESSIVO"] = i;

                    myDataRow["DATO"] = _ram.VettoreTerminaliFisici[i];


                    ds.Tables["LIVING_VETTORE_TERMINALI"].Rows.Add(myDataRow);
                }
                myDataAdapter.Update(ds, "LIVING_VETTORE_TERMINALI");
                myTr.Commit();
            }
            catch (Exception ex)
            {
                if (myTr != null) myTr.Rollback();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the voice-message table: each `LIVING_MESSAGGI` row fills the entry of
        /// `MessaggiVocali.messaggi` given by `NUMEROMESS` with its number, description, coding
        /// type, notes and TTS text.
        /// </summary>
        public void LoadMessaggi(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet ds = new DataSet();
            FbDataAdapter myDataAdapter = null;

            try
            {

                myDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_MESSAGGI WHERE NUMEROSERIE = @seriale", miaConn);

                myDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);


                myDataAdapter.Fill(ds, "LIVING_MESSAGGI");

                DataRow myDataRow;

                for (int i = 0; i < ds.Tables["LIVING_MESSAGGI"].Rows.Count; i++)
                {

                    myDataRow = ds.Tables["LIVING_MESSAGGI"].Rows[i];

                    // `NUMEROMESS` is the 0-based index into `messaggi`, written by `SaveMessaggi`
                    // as the loop counter. A value outside the array ends the load through the
                    // catch.
                    int messag = myLib.general.ConvertiToInt32(myDataRow["NUMEROMESS"]);

                    _ram.MessaggiVocali.messaggi[messag].NMsg = myLib.general.ConvertiToByte(myDataRow["NMSG"]);
                    // The three text columns go through `ConvertiToString`, while the numeric ones
                    // go through `ConvertiToByte`. Each column keeps the same pairing with its
                    // field in `SaveMessaggi`.
                    _ram.MessaggiVocali.messaggi[messag].Descrizione = myLib.general.ConvertiToString(myDataRow["DESCRIZIONE"]);
                    _ram.MessaggiVocali.messaggi[messag].TipoCodifica = myLib.general.ConvertiToByte(myDataRow["TIPOCODIFICA"]);
                    _ram.MessaggiVocali.messaggi[messag].Note = myLib.general.ConvertiToString(myDataRow["NOTE"]);
                    _ram.MessaggiVocali.messaggi[messag].TTS = myLib.general.ConvertiToString(myDataRow["TTS"]);

                }


                myDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites the voice-message table in one transaction with the same delete, select, add
        /// and `Update` sequence as `SaveZone`. It produces one row per message slot, 0 to
        /// `MAX_NUM_MESSAGGI` - 1, for `seriale2`.
        /// </summary>
        public void SaveMessaggi(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {
            FbCommand fbcmd = null;
            DataSet ds = new DataSet();
            FbDataAdapter myDataAdapter = null;
            FbCommandBuilder custCB = null;


            FbTransaction myTr = null;

            try
            {
                myTr = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    fbcmd = new FbCommand("DELETE FROM LIVING_MESSAGGI WHERE NUMEROSERIE = @seriale", miaConn, myTr);
                    fbcmd.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    fbcmd.ExecuteNonQuery();
                }

                fbcmd = new FbCommand("SELECT * FROM LIVING_MESSAGGI WHERE NUMEROSERIE = @seriale", miaConn, myTr);
                fbcmd.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;

                myDataAdapter = new FbDataAdapter(fbcmd);
                custCB = new FbCommandBuilder(myDataAdapter);


                myDataAdapter.Fill(ds, "LIVING_MESSAGGI");


                DataRow myDataRow;



                // All message slots are written, including ones the caller never filled in, so the
                // stored table always has `MAX_NUM_MESSAGGI` rows for the serial after a
                // successful save.
                for (int i = 0; i < general.MAX_NUM_MESSAGGI; i++)
                {

                    myDataRow = ds.Tables["LIVING_MESSAGGI"].NewRow();

                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["NUMEROMESS"] = i;
                    myDataRow["PROGRESSIVO"] = i;

                    myDataRow["NMSG"] = _ram.MessaggiVocali.messaggi[i].NMsg;
                    myDataRow["DESCRIZIONE"] = _ram.MessaggiVocali.messaggi[i].Descrizione;
                    myDataRow["TIPOCODIFICA"] = _ram.MessaggiVocali.messaggi[i].TipoCodifica;
                    myDataRow["NOTE"] = _ram.MessaggiVocali.messaggi[i].Note;
                    myDataRow["TTS"] = _ram.MessaggiVocali.messaggi[i].TTS;

                    ds.Tables["LIVING_MESSAGGI"].Rows.Add(myDataRow);
                }
                myDataAdapter.Update(ds, "LIVING_MESSAGGI");
                myTr.Commit();
            }
            catch (Exception ex)
            {
                if (myTr != null) myTr.Rollback();
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Loads the raw message buffer. Only the first row returned for the serial is read, and
        /// its `BUFF` column replaces `MessaggiVocali.buffmsg` as a whole.
        /// </summary>
        public void LoadMessaggiBuff(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet ds = new DataSet();
            FbDataAdapter myDataAdapter = null;

            try
            {

                myDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_MESSAGGI_BUFF WHERE NUMEROSERIE = @seriale", miaConn);

                myDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);


                myDataAdapter.Fill(ds, "LIVING_MESSAGGI_BUFF");

                DataRow myDataRow;


                // If the serial has no row, `Rows[0]` throws and the catch shows the message,
                // leaving `buffmsg` unchanged.
                myDataRow = ds.Tables["LIVING_MESSAGGI_BUFF"].Rows[0];

                // The blob column is cast straight to `byte[]`. A NULL value arrives as `DBNull`,
                // which makes this cast throw, so `buffmsg` again stays as it was.
                _ram.MessaggiVocali.buffmsg = (byte[]) myDataRow["BUFF"];
               

                myDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Stores the message buffer as a single `LIVING_MESSAGGI_BUFF` row for `seriale2`, after
        /// deleting `seriale1`'s rows unless it is -1. It uses the same transaction and rollback
        /// handling as the other saves.
        /// </summary>
        public void SaveMessaggiBuff(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {
            FbCommand fbcmd = null;
            DataSet ds = new DataSet();
            FbDataAdapter myDataAdapter = null;
            FbCommandBuilder custCB = null;


            FbTransaction myTr = null;

            try
            {
                myTr = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    fbcmd = new FbCommand("DELETE FROM LIVING_MESSAGGI_BUFF WHERE NUMEROSERIE = @seriale", miaConn, myTr);
                    fbcmd.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    fbcmd.ExecuteNonQuery();
                }

                fbcmd = new FbCommand("SELECT * FROM LIVING_MESSAGGI_BUFF WHERE NUMEROSERIE = @seriale", miaConn, myTr);
                fbcmd.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;

                myDataAdapter = new FbDataAdapter(fbcmd);
                custCB = new FbCommandBuilder(myDataAdapter);


                myDataAdapter.Fill(ds, "LIVING_MESSAGGI_BUFF");


                DataRow myDataRow;


                // Only one row is added, holding the serial and the whole buffer. Unlike the other
                // saves, no index or `PROGRESSIVO` column is filled.
                myDataRow = ds.Tables["LIVING_MESSAGGI_BUFF"].NewRow();

                myDataRow["NUMEROSERIE"] = seriale2;
                // The array currently held in `_ram` is what gets written. `LoadMessaggiBuff`
                // reads this column back with a direct `byte[]` cast.
                myDataRow["BUFF"] = _ram.MessaggiVocali.buffmsg;

                ds.Tables["LIVING_MESSAGGI_BUFF"].Rows.Add(myDataRow);

                myDataAdapter.Update(ds, "LIVING_MESSAGGI_BUFF");
                myTr.Commit();
            }
            catch (Exception ex)
            {
                if (myTr != null) myTr.Rollback();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the text descriptions of many kinds of items from one shared table. The `TIPO`
        /// column selects which array of `_ram.Descrizioni` a row belongs to, and `PROGRESSIVO`
        /// selects the entry in it.
        /// </summary>
        public void LoadDescrizioni(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet ds = new DataSet();
            FbDataAdapter myDataAdapter = null;

            try
            {

                myDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_DESCRIZIONI WHERE NUMEROSERIE = @seriale", miaConn);

                myDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);


                myDataAdapter.Fill(ds, "LIVING_DESCRIZIONI");

                DataRow myDataRow;

                for (int i = 0; i < ds.Tables["LIVING_DESCRIZIONI"].Rows.Count; i++)
                {

                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].Rows[i];

                    // Each `case` value here is the same code that `SaveDescrizioni` writes into
                    // `TIPO` for that array. Rows whose code matches no case are skipped without
                    // error, so adding a new kind needs a new case here and a new loop in the
                    // save.
                    switch (myLib.general.ConvertiToInt32(myDataRow["TIPO"]))
                    {
                        case 1:

                            // For example, a row with `TIPO` 1 and `PROGRESSIVO` 2 sets the
                            // description of `aree[2]`. `PROGRESSIVO` goes through
                            // `ConvertiToByte` before indexing, and an index past the array end
                            // throws into the catch.
                            _ram.Descrizioni.aree[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                        case 6:

                            // Code 6 maps to `timers`. A row saved as (6, 3) by the timers loop of
                            // `SaveDescrizioni` comes back into `timers[3]`.
                            _ram.Descrizioni.timers[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                        case 8:

                            _ram.Descrizioni.telefono[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                        case 2:

                            _ram.Descrizioni.modins[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                        case 5:

                            _ram.Descrizioni.chiavi[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                        case 4:

                            _ram.Descrizioni.codici[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                        case 10:

                            // Code 10 fills `Descrizioni.zone`. On the save side, that array is
                            // written for `MAX_NUM_TERMINALI` entries, and `PROGRESSIVO` is the
                            // only link between the two.
                            _ram.Descrizioni.zone[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                        case 32:

                            _ram.Descrizioni.fisici[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                        case 33:

                            // Code 33 fills `logici`, which `SaveDescrizioni` writes for twice
                            // `MAX_NUM_TERMINALI_LOGICI` entries. Indices up to that bound
                            // therefore arrive here.
                            _ram.Descrizioni.logici[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                        case 14:

                            _ram.Descrizioni.tastiere[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                        case 15:

                            _ram.Descrizioni.proxi[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                        case 16:

                            _ram.Descrizioni.expander[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                        case 34:

                            _ram.Descrizioni.superkeys[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                        case 35:

                            _ram.Descrizioni.uscitefisse[myLib.general.ConvertiToByte(myDataRow["PROGRESSIVO"])].descrizione = myDataRow["DESCRIZIONE"].ToString();

                            break;

                    }

                }


                myDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites all descriptions in one transaction: it deletes `seriale1`'s rows unless it is
        /// -1, then adds one row per entry of each description array. Each group is tagged with its
        /// own `TIPO` code and numbered from 0 in `PROGRESSIVO`. The pair (`TIPO`, `PROGRESSIVO`)
        /// is what `LoadDescrizioni` uses to put each text back, so the codes here and the cases
        /// there must agree.
        /// </summary>
        public void SaveDescrizioni(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {
            FbCommand fbcmd = null;
            DataSet ds = new DataSet();
            FbDataAdapter myDataAdapter = null;
            FbCommandBuilder custCB = null;


            FbTransaction myTr = null;

            try
            {
                myTr = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    fbcmd = new FbCommand("DELETE FROM LIVING_DESCRIZIONI WHERE NUMEROSERIE = @seriale", miaConn, myTr);
                    fbcmd.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    fbcmd.ExecuteNonQuery();
                }

                fbcmd = new FbCommand("SELECT * FROM LIVING_DESCRIZIONI WHERE NUMEROSERIE = @seriale", miaConn, myTr);
                fbcmd.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;

                myDataAdapter = new FbDataAdapter(fbcmd);
                custCB = new FbCommandBuilder(myDataAdapter);


                myDataAdapter.Fill(ds, "LIVING_DESCRIZIONI");


                DataRow myDataRow;


                //aree
                for (int i = 0; i < general.MAX_NUM_PARTIZIONI; i++)
                {
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    // Code 1 tags area descriptions. The value is stored into the `TIPO` column,
                    // and `LoadDescrizioni` reads it back through `ConvertiToInt32`, so the byte
                    // cast does not change the match.
                    myDataRow["TIPO"] = (byte)1;
                    myDataRow["PROGRESSIVO"] = i;
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.aree[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }

                //timers
                for (int i = 0; i < general.MAX_NUM_TIMERS; i++)
                {
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["TIPO"] = (byte)6;
                    myDataRow["PROGRESSIVO"] = i;
                    // Timers use code 6. With `seriale2` = 7, timer 0 becomes the row (7, 6, 0,
                    // text).
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.timers[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }

                //telefono
                for (int i = 0; i < general.MAX_NUM_TELEFONO; i++)
                {
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["TIPO"] = (byte)8;
                    myDataRow["PROGRESSIVO"] = i;
                    // Code 8 marks the telephone descriptions.
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.telefono[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }
                //modins
                for (int i = 0; i < general.MAX_NUM_MODI_INS; i++)
                {
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["TIPO"] = (byte)2;
                    myDataRow["PROGRESSIVO"] = i;
                    // Code 2 marks the insertion-mode descriptions. Only the `TIPO` value
                    // separates them from the other groups, so each group must keep a code no
                    // other group uses.
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.modins[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }
                //chiavi
                for (int i = 0; i < general.MAX_NUM_CHIAVI; i++)
                {
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["TIPO"] = (byte)5;
                    myDataRow["PROGRESSIVO"] = i;
                    // Code 5 marks the key descriptions. Each group restarts `PROGRESSIVO` at 0,
                    // so its rows are distinguished from other groups' rows only by `TIPO`.
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.chiavi[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }
                //codici
                for (int i = 0; i < general.MAX_NUM_CODICI; i++)
                {
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["TIPO"] = (byte)4;
                    myDataRow["PROGRESSIVO"] = i;
                    // Code 4 marks the code descriptions.
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.codici[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }
                //zone
                for (int i = 0; i < general.MAX_NUM_TERMINALI; i++)
                {
                    // The zone descriptions use code 10 and are bounded by `MAX_NUM_TERMINALI`, so
                    // `Descrizioni.zone` must hold at least that many entries.
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["TIPO"] = (byte)10;
                    myDataRow["PROGRESSIVO"] = i;
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.zone[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }
                // term fisici
                for (int i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
                {
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    // From here on, the physical-terminal, logical-terminal, supertasti and
                    // fixed-output codes are assigned as `int` literals rather than bytes. Either
                    // way they must equal the `case` values 32, 33, 34 and 35 in
                    // `LoadDescrizioni`.
                    myDataRow["TIPO"] = 32;
                    myDataRow["PROGRESSIVO"] = i;
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.fisici[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }
                // term logici
                for (int i = 0; i < general.MAX_NUM_TERMINALI_LOGICI * 2; i++)
                {
                    // The logical-terminal loop runs to twice `MAX_NUM_TERMINALI_LOGICI`, so the
                    // `logici` array must be at least that long, or the indexer throws and the
                    // whole save is rolled back.
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["TIPO"] = 33;
                    myDataRow["PROGRESSIVO"] = i;
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.logici[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }
                // tastiere
                for (int i = 0; i < general.MAX_NUM_TASTIERE; i++)
                {
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["TIPO"] = (byte)14;
                    myDataRow["PROGRESSIVO"] = i;
                    // Keyboard descriptions are tagged 14.
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.tastiere[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }
                
                // proxi
                for (int i = 0; i < general.MAX_NUM_PROXI; i++)
                {
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["TIPO"] = (byte)15;
                    myDataRow["PROGRESSIVO"] = i;
                    // Proximity reader descriptions are tagged 15.
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.proxi[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }

                // expander
                for (int i = 0; i < general.MAX_NUM_EXPANDER; i++)
                {
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["TIPO"] = (byte)16;
                    myDataRow["PROGRESSIVO"] = i;
                    // Expander descriptions are tagged 16.
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.expander[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }

                //superkeys
                for (int i = 0; i < general.MAX_NUM_SUPERTASTI; i++)
                {
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["TIPO"] = 34;
                    myDataRow["PROGRESSIVO"] = i;
                    // Supertasti descriptions are tagged 34 and bounded by `MAX_NUM_SUPERTASTI`.
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.superkeys[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }

                //uscite fisse
                for (int i = 0; i < general.MAX_NUM_USCITE_FISSE; i++)
                {
                    myDataRow = ds.Tables["LIVING_DESCRIZIONI"].NewRow();
                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["TIPO"] = 35;
                    myDataRow["PROGRESSIVO"] = i;
                    // Fixed-output descriptions are tagged 35. This is the last group added before
                    // `Update` writes every added row.
                    myDataRow["DESCRIZIONE"] = _ram.Descrizioni.uscitefisse[i].descrizione;
                    ds.Tables["LIVING_DESCRIZIONI"].Rows.Add(myDataRow);
                }




                // All groups are inserted in a single `Update` inside the transaction. A failure
                // on any row rolls back every group and the delete, so descriptions are never left
                // half replaced.
                myDataAdapter.Update(ds, "LIVING_DESCRIZIONI");
                myTr.Commit();
            }
            catch (Exception ex)
            {
                if (myTr != null) myTr.Rollback();
                MessageBox.Show(ex.Message);
            }
        }


    }
}
