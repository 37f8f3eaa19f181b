/*
 * Copies per-device configuration between a Firebird database and a Tag_RAM_Globale in memory:
 * phone numbers, insertion modes, macros, keys, codes and the function keys of each code, each
 * kept in its own LIVING_* table keyed by NUMEROSERIE. Each Save method opens a transaction on the
 * given connection. It optionally deletes the rows of seriale1, then uses a SELECT on seriale2 to
 * get the table layout, adds one new row per slot up to a general.MAX_NUM_* count, and lets an
 * FbCommandBuilder turn those rows into INSERTs before committing. Each Load method reads the rows
 * of one serial and writes each row into the array slot named by its index column, so slots with
 * no row keep whatever they held before. Errors never reach the caller: they are shown in a
 * MessageBox, and Save methods roll back first.
 */
using System;
using System.Data;
using System.Windows.Forms;

using static Centrale2.general;
using config;
using myLib;

using FirebirdSql.Data.FirebirdClient;
using static globaldef.globaldatatype;

namespace Centrale2
{
    //CLASSE PER IL SALVATAGGIO E IL CARICAMENTO IN DATABASE
    public partial class Database 
    {
        //***********************
        // NUMERI TELELEFONICI
        //***********************
        public void SaveTelefono(long seriale1, long seriale2, FbConnection miaConn, Tag_RAM_Globale _ram)
        {
            // Writes every phone-number slot of _ram as a row for seriale2. When seriale1 is not
            // -1, it first removes the rows of seriale1 in the same transaction, so a failure
            // leaves the old rows in place. Passing the same serial twice replaces that device's
            // rows. Passing two different serials writes the slots under seriale2 and drops the
            // rows of seriale1.
            FbCommand myFBCommand = null;
            DataSet myDataSet = new DataSet();
            FbDataAdapter myFBDataAdapter = null;
            FbCommandBuilder myFBCommandBuilder = null;

            // Stays null until BeginTransaction succeeds, so the catch block can tell whether
            // there is anything to roll back.
            FbTransaction myTransaction = null;
            try
            {
                // BeginTransaction needs miaConn to be open already. If it is not, the exception
                // goes straight to the catch block with no transaction to undo.
                myTransaction = miaConn.BeginTransaction();
                // -1 means "nothing to delete" and skips the DELETE. The new rows are then added
                // without clearing any earlier rows.
                if (seriale1 != -1)
                {
                    myFBCommand = new FbCommand("DELETE FROM LIVING_NUMTEL WHERE NUMEROSERIE = " + 
                        "@seriale", miaConn, myTransaction);
                    myFBCommand.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    myFBCommand.ExecuteNonQuery();
                }
                // This SELECT is mainly here to give the DataSet the table's columns and to give
                // the command builder a query to derive an INSERT from. Any rows it returns for
                // seriale2 are loaded unchanged, and Update leaves them alone.
                myFBCommand = new FbCommand("SELECT * FROM LIVING_NUMTEL WHERE NUMEROSERIE = " + 
                        "@seriale", miaConn, myTransaction);
                myFBCommand.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;

                myFBDataAdapter = new FbDataAdapter(myFBCommand);

                // With only a SelectCommand set, the adapter cannot insert. The builder generates
                // the INSERT from the SELECT when Update runs, so it must exist before that call.
                myFBCommandBuilder = new FbCommandBuilder(myFBDataAdapter);

                // Fill creates the LIVING_NUMTEL table in myDataSet. Without it,
                // Tables["LIVING_NUMTEL"] would be null and NewRow would fail.
                myFBDataAdapter.Fill(myDataSet, "LIVING_NUMTEL");
                DataRow myDataRow;

                byte tmp = 0;
                // One row per slot, from 0 to MAX_NUM_TELEFONO - 1. NUMEROTELEFONO and PROGRESSIVO
                // both receive the slot index, so slot 3 is stored with 3 in both columns.
                for (int i = 0; i < general.MAX_NUM_TELEFONO; i++)
                {
                    myDataRow = myDataSet.Tables["LIVING_NUMTEL"].NewRow();                    

                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["NUMEROTELEFONO"] = i;
                    myDataRow["PROGRESSIVO"] = i;
                    myDataRow["CODICE_CLIENTE"] = _ram.NumeriTel[i].data.codice_cliente;
                    myDataRow["LISTEN_TIME"] = _ram.NumeriTel[i].data.listen_time;
                    // Reset per slot so the flags of one number do not carry over into the next.
                    tmp = 0;
                    // NUMTELDATA packs two flags into one byte through SetBit: ascolto goes to bit
                    // 0, listening to bit 1.
                    tmp = myLib.general.SetBit(tmp,0,myLib.general.ConvertiToBoolean(_ram.NumeriTel[i].data.opzioni.ascolto));
                    tmp = myLib.general.SetBit(tmp,1,myLib.general.ConvertiToBoolean(_ram.NumeriTel[i].data.opzioni.listening));

                    myDataRow["NUMTELDATA"] = tmp;

                    myDataRow["NUMERO"] = _ram.NumeriTel[i].numero;
                    myDataRow["TIPO"] = _ram.NumeriTel[i].data.tipo;
                    myDataSet.Tables["LIVING_NUMTEL"].Rows.Add(myDataRow);
                }
                // Sends the rows added in the loop as INSERTs. If one fails, the exception skips
                // Commit, and the catch rolls back the DELETE as well.
                myFBDataAdapter.Update(myDataSet, "LIVING_NUMTEL");
                myTransaction.Commit();
            }
            catch(Exception ex) 
            {
                // The DELETE and any INSERTs already sent are undone together. If BeginTransaction
                // itself failed, the null check skips this.
                if (myTransaction != null) myTransaction.Rollback();
                // The error is only shown to the user and not rethrown, so the caller cannot tell
                // success from failure.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        //******************************
        // MODI INSERIMENTO
        //******************************
        public void LoadModiInserimento(long seriale, FbConnection miaConn, ref Tag_RAM_Globale _ram, DatiAnagrafici cli)
        {
            // Fills _ram.ModoIns from the LIVING_MODI_INSERIMENTO rows of one serial. Each row
            // targets the slot given by its NUMEROMODO, and slots with no row are left as they
            // were.
            DataSet myDataSet = new DataSet();
            FbDataAdapter myFBDataAdapter = null;

            try
            {
                myFBDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_MODI_INSERIMENTO WHERE NUMEROSERIE = " +
                    "@seriale", miaConn);

                myFBDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);

                // With no transaction involved, Fill opens the connection if it is closed and
                // closes it again afterwards.
                myFBDataAdapter.Fill(myDataSet, "LIVING_MODI_INSERIMENTO");
                DataRow myDataRow;
                // If the serial has no rows, the loop does not run and _ram is left untouched.
                for (int i = 0; i < myDataSet.Tables["LIVING_MODI_INSERIMENTO"].Rows.Count; i++)
                {
                    myDataRow = myDataSet.Tables["LIVING_MODI_INSERIMENTO"].Rows[i];
                    // NUMEROMODO is used directly as the array index. A value outside ModoIns
                    // throws, and the catch stops the load, leaving the rows already copied in
                    // place.
                    int progr = myLib.general.ConvertiToInt32(myDataRow["NUMEROMODO"]);

                    _ram.ModoIns[progr].icona = myLib.general.ConvertiToByte(myDataRow["ICONA"]); 
                    // The number of MODO columns read follows the length of this slot's modo
                    // array. A length of 3 reads MODO0 to MODO2 only, and a length of 8 reads
                    // MODO0 to MODO7.
                    for (byte j = 0; j < (_ram.ModoIns[progr]).modo.Length; j++)
                    {
                        // Each index j maps to the column MODOj. An index of 8 or more matches no
                        // case and is skipped, so at most eight values are read.
                        switch (j)
                        {
                            case 0:
                                _ram.ModoIns[progr].modo[0] = myLib.general.ConvertiToByte(myDataRow["MODO0"]);
                                break;
                            case 1:
                                _ram.ModoIns[progr].modo[1] = myLib.general.ConvertiToByte(myDataRow["MODO1"]);
                                break;
                            case 2:
                                _ram.ModoIns[progr].modo[2] = myLib.general.ConvertiToByte(myDataRow["MODO2"]);
                                break;
                            case 3:
                                _ram.ModoIns[progr].modo[3] = myLib.general.ConvertiToByte(myDataRow["MODO3"]);
                                break;
                            case 4:
                                _ram.ModoIns[progr].modo[4] = myLib.general.ConvertiToByte(myDataRow["MODO4"]);
                                break;
                            case 5:
                                _ram.ModoIns[progr].modo[5] = myLib.general.ConvertiToByte(myDataRow["MODO5"]);
                                break;
                            case 6:
                                _ram.ModoIns[progr].modo[6] = myLib.general.ConvertiToByte(myDataRow["MODO6"]);
                                break;
                            case 7:
                                _ram.ModoIns[progr].modo[7] = myLib.general.ConvertiToByte(myDataRow["MODO7"]);
                                break;
                        }
                    }
                    _ram.ModoIns[progr].uscita = myLib.general.ConvertiToByte(myDataRow["USCITA"]);                    
                }
                // Reached only when every row was read. On an exception the catch runs instead.
                myFBDataAdapter.Dispose();                
            }
            catch(Exception ex) 
            {
                // The message is the only sign of failure: nothing is returned or rethrown.
                System.Windows.Forms.MessageBox.Show(ex.Message);                    
            }
        }

        /// <summary>
        /// Writes MAX_NUM_MODI_INS insertion-mode rows for seriale2. The flow matches SaveTelefono:
        /// an optional DELETE of seriale1, a SELECT for the schema, new rows, then Update and
        /// Commit in one transaction.
        /// </summary>
        public void SaveModiInserimento(long seriale1, long seriale2, FbConnection miaConn, Tag_RAM_Globale _ram, DatiAnagrafici cli)
        {
            FbCommand myFBCommand = null;
            DataSet myDataSet = new DataSet();
            FbDataAdapter myFBDataAdapter = null;
            FbCommandBuilder myFBCommandBuilder = null;

            FbTransaction myTransaction = null;
            try
            {
                myTransaction = miaConn.BeginTransaction();
                if (seriale1 != -1)
                {
                    myFBCommand = new FbCommand("DELETE FROM LIVING_MODI_INSERIMENTO WHERE NUMEROSERIE = " + 
                        "@seriale", miaConn, myTransaction);
                    myFBCommand.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    myFBCommand.ExecuteNonQuery();
                }
                myFBCommand = new FbCommand("SELECT * FROM LIVING_MODI_INSERIMENTO WHERE NUMEROSERIE = " + 
                        "@seriale", miaConn, myTransaction);
                myFBCommand.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;

                myFBDataAdapter = new FbDataAdapter(myFBCommand);

                myFBCommandBuilder = new FbCommandBuilder(myFBDataAdapter);

                myFBDataAdapter.Fill(myDataSet, "LIVING_MODI_INSERIMENTO");
                DataRow myDataRow;                

                // Slots are numbered from 0. NUMEROMODO and PROGRESSIVO both get the slot index,
                // and LoadModiInserimento uses NUMEROMODO to put each row back into the same slot.
                for (int i = 0; i < general.MAX_NUM_MODI_INS; i++)
                {
                    myDataRow = myDataSet.Tables["LIVING_MODI_INSERIMENTO"].NewRow();                    

                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["NUMEROMODO"] = i;
                    myDataRow["PROGRESSIVO"] = i;
                    myDataRow["ICONA"] = _ram.ModoIns[i].icona;
                    // Which MODO columns are filled depends on the length of modo. Length 3 fills
                    // MODO0 to MODO2; length 6 fills MODO0 to MODO5; length 8 passes both later
                    // checks and fills all eight. Columns not assigned stay at the new row's
                    // default.
                    if(_ram.ModoIns[i].modo.Length == 3)
                    {
                        myDataRow["MODO0"] = _ram.ModoIns[i].modo[0];
	                    myDataRow["MODO1"] = _ram.ModoIns[i].modo[1];
	                    myDataRow["MODO2"] = _ram.ModoIns[i].modo[2];
                    }
                    // Length 8 also goes through this block, because the next block only adds
                    // MODO6 and MODO7 on top of these six.
                    if((_ram.ModoIns[i].modo.Length == 6) || (_ram.ModoIns[i].modo.Length == 8))
                    {
                        myDataRow["MODO0"] = _ram.ModoIns[i].modo[0];
	                    myDataRow["MODO1"] = _ram.ModoIns[i].modo[1];
	                    myDataRow["MODO2"] = _ram.ModoIns[i].modo[2];
	                    myDataRow["MODO3"] = _ram.ModoIns[i].modo[3];
	                    myDataRow["MODO4"] = _ram.ModoIns[i].modo[4];
	                    myDataRow["MODO5"] = _ram.ModoIns[i].modo[5];
                    }
                    // Only the 8-value layout carries MODO6 and MODO7.
                    if(_ram.ModoIns[i].modo.Length == 8)
                    {
                        myDataRow["MODO6"] = _ram.ModoIns[i].modo[6];
	                    myDataRow["MODO7"] = _ram.ModoIns[i].modo[7];
                    }
                    myDataRow["USCITA"] = _ram.ModoIns[i].uscita;
                    myDataSet.Tables["LIVING_MODI_INSERIMENTO"].Rows.Add(myDataRow);
                }
                // A failure here or at Commit goes to the catch, which also undoes the DELETE of
                // seriale1.
                myFBDataAdapter.Update(myDataSet, "LIVING_MODI_INSERIMENTO");
                myTransaction.Commit();
            }
            catch(Exception ex) 
            {
                if (myTransaction != null) myTransaction.Rollback();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        //* MACRO
        public void LoadMacro(long seriale, FbConnection miaConn, ref Tag_RAM_Globale _ram)
        {
            // Loads only the icon of each macro. The row's NUMEROMACRO picks the slot in
            // _ram.Macro, and other fields of the slot are untouched.
            DataSet myDataSet = new DataSet();
            FbDataAdapter myFBDataAdapter = null;

            try
            {
                myFBDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_MACRO WHERE NUMEROSERIE = " +
                    "@seriale", miaConn);

                myFBDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);

                myFBDataAdapter.Fill(myDataSet, "LIVING_MACRO");
                DataRow myDataRow;
                for (int i = 0; i < myDataSet.Tables["LIVING_MACRO"].Rows.Count; i++)
                {
                    myDataRow = myDataSet.Tables["LIVING_MACRO"].Rows[i];
                    // Used as an index without a range check. A value beyond _ram.Macro throws,
                    // and the catch stops the rest of the load.
                    int progr = myLib.general.ConvertiToInt32(myDataRow["NUMEROMACRO"]);

                    _ram.Macro[progr].icona = myLib.general.ConvertiToByte(myDataRow["ICONA"]);                    
                }
                myFBDataAdapter.Dispose();                
            }
            catch(Exception ex) 
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);                    
            }
        }

        /// <summary>
        /// Writes MAX_NUM_MACRO macro rows for seriale2, each holding only its index and icon. It
        /// uses the same delete, select, insert and commit sequence as the other Save methods.
        /// </summary>
        public void SaveMacro(long seriale1, long seriale2, FbConnection miaConn, Tag_RAM_Globale _ram)
        {
            FbCommand myFBCommand = null;
            DataSet myDataSet = new DataSet();
            FbDataAdapter myFBDataAdapter = null;
            FbCommandBuilder myFBCommandBuilder = null;

            FbTransaction myTransaction = null;
            try
            {
                myTransaction = miaConn.BeginTransaction();
                if (seriale1 != -1)
                {
                    myFBCommand = new FbCommand("DELETE FROM LIVING_MACRO WHERE NUMEROSERIE = " + 
                        "@seriale", miaConn, myTransaction);
                    myFBCommand.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    myFBCommand.ExecuteNonQuery();
                }
                myFBCommand = new FbCommand("SELECT * FROM LIVING_MACRO WHERE NUMEROSERIE = " + 
                        "@seriale", miaConn, myTransaction);
                myFBCommand.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;

                myFBDataAdapter = new FbDataAdapter(myFBCommand);

                myFBCommandBuilder = new FbCommandBuilder(myFBDataAdapter);

                myFBDataAdapter.Fill(myDataSet, "LIVING_MACRO");
                DataRow myDataRow;                

                // NUMEROMACRO and PROGRESSIVO both receive the slot index i, which LoadMacro reads
                // back as the slot number.
                for (int i = 0; i < general.MAX_NUM_MACRO; i++)
                {
                    myDataRow = myDataSet.Tables["LIVING_MACRO"].NewRow();                    

                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["NUMEROMACRO"] = i;
                    myDataRow["PROGRESSIVO"] = i;
                    myDataRow["ICONA"] = _ram.Macro[i].icona;
                    myDataSet.Tables["LIVING_MACRO"].Rows.Add(myDataRow);
                }
                myFBDataAdapter.Update(myDataSet, "LIVING_MACRO");
                myTransaction.Commit();
            }
            catch(Exception ex) 
            {
                if (myTransaction != null) myTransaction.Rollback();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        //***************************
        //* CHIAVI
        //***************************
        public void LoadChiavi(long seriale, FbConnection miaConn, ref Tag_RAM_Globale _ram, DatiAnagrafici cli)
        {
            // Loads key settings for one serial into _ram.Chiavi, using NUMEROCHIAVE as the slot
            // index. Each key has a main macro_chiave and three more, macro_chiave1 to
            // macro_chiave3, each holding a type and a parameter.
            DataSet myDataSet = new DataSet();
            FbDataAdapter myFBDataAdapter = null;

            try
            {

                myFBDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_CHIAVI WHERE NUMEROSERIE = " +
                    "@seriale", miaConn);

                myFBDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);

                myFBDataAdapter.Fill(myDataSet, "LIVING_CHIAVI");
                DataRow myDataRow;
                for (int i = 0; i < myDataSet.Tables["LIVING_CHIAVI"].Rows.Count; i++)
                {
                    myDataRow = myDataSet.Tables["LIVING_CHIAVI"].Rows[i];
                    // Not range-checked. An index beyond _ram.Chiavi throws, and the catch ends
                    // the load with earlier rows already applied.
                    int progr = myLib.general.ConvertiToInt32(myDataRow["NUMEROCHIAVE"]);

                    _ram.Chiavi[progr].aree = myLib.general.ConvertiToUInt16(myDataRow["AREE"], 0);
                    _ram.Chiavi[progr].abilitato = myLib.general.ConvertiToBoolean(myDataRow["ABILITATO"]);
                    // The main macro's type lives in the column MACRO, not in a TIPO column. Its
                    // parameter is in PARAMETRO, while the numbered macros use TIPOn and
                    // PARAMETROn.
                    _ram.Chiavi[progr].macro_chiave.tipo = myLib.general.ConvertiToByte(myDataRow["MACRO"]);
                    // The options are kept as one packed byte, so the bit layout of byte_opzioni
                    // is the same in the table and in memory.
                    _ram.Chiavi[progr].opzioni.byte_opzioni = myLib.general.ConvertiToByte(myDataRow["OPZIONI"]);
                    _ram.Chiavi[progr].timer = myLib.general.ConvertiToByte(myDataRow["TIMER"]);
                    _ram.Chiavi[progr].macro_chiave.parametro = myLib.general.ConvertiToByte(myDataRow["PARAMETRO"]);
                    _ram.Chiavi[progr].macro_chiave1.parametro = myLib.general.ConvertiToByte(myDataRow["PARAMETRO1"]);
                    _ram.Chiavi[progr].macro_chiave2.parametro = myLib.general.ConvertiToByte(myDataRow["PARAMETRO2"]);
                    _ram.Chiavi[progr].macro_chiave3.parametro = myLib.general.ConvertiToByte(myDataRow["PARAMETRO3"]);
                    _ram.Chiavi[progr].macro_chiave1.tipo = myLib.general.ConvertiToByte(myDataRow["TIPO1"]);
                    _ram.Chiavi[progr].macro_chiave2.tipo = myLib.general.ConvertiToByte(myDataRow["TIPO2"]);
                    _ram.Chiavi[progr].macro_chiave3.tipo = myLib.general.ConvertiToByte(myDataRow["TIPO3"]);
                }
                myFBDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes MAX_NUM_CHIAVI key rows for seriale2, using the same column mapping as LoadChiavi
        /// so the two can round-trip a key. It follows the same transaction pattern as the other
        /// Save methods.
        /// </summary>
        public void SaveChiavi(long seriale1, long seriale2, FbConnection miaConn, Tag_RAM_Globale _ram, DatiAnagrafici cli)
        {
            FbCommand myFBCommand = null;
            DataSet myDataSet = new DataSet();
            FbDataAdapter myFBDataAdapter = null;
            FbCommandBuilder myFBCommandBuilder = null;

            FbTransaction myTransaction = null;
            try
            {
                myTransaction = miaConn.BeginTransaction();
                if (seriale1 != -1)
                {
                    myFBCommand = new FbCommand("DELETE FROM LIVING_CHIAVI WHERE NUMEROSERIE = " + 
                        "@seriale", miaConn, myTransaction);
                    myFBCommand.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    myFBCommand.ExecuteNonQuery();
                }
                myFBCommand = new FbCommand("SELECT * FROM LIVING_CHIAVI WHERE NUMEROSERIE = " + 
                        "@seriale", miaConn, myTransaction);
                myFBCommand.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;

                myFBDataAdapter = new FbDataAdapter(myFBCommand);

                myFBCommandBuilder = new FbCommandBuilder(myFBDataAdapter);

                myFBDataAdapter.Fill(myDataSet, "LIVING_CHIAVI");
                DataRow myDataRow;                

                // Slot i goes to NUMEROCHIAVE and PROGRESSIVO alike. LoadChiavi reads NUMEROCHIAVE
                // back as the slot index.
                for (int i = 0; i < general.MAX_NUM_CHIAVI; i++)
                {
                    myDataRow = myDataSet.Tables["LIVING_CHIAVI"].NewRow();                    

                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["NUMEROCHIAVE"] = i;
                    myDataRow["PROGRESSIVO"] = i;
                    myDataRow["AREE"] = _ram.Chiavi[i].aree;
                    myDataRow["ABILITATO"] = _ram.Chiavi[i].abilitato;
                    // The counterpart of LoadChiavi: macro_chiave.tipo is stored under MACRO, and
                    // the numbered macros go to TIPO1 to TIPO3 and PARAMETRO1 to PARAMETRO3.
                    myDataRow["MACRO"] = _ram.Chiavi[i].macro_chiave.tipo;
                    myDataRow["OPZIONI"] = _ram.Chiavi[i].opzioni.byte_opzioni;
                    myDataRow["TIMER"] = _ram.Chiavi[i].timer;
                    myDataRow["PARAMETRO"] = _ram.Chiavi[i].macro_chiave.parametro;
                    myDataRow["PARAMETRO1"] = _ram.Chiavi[i].macro_chiave1.parametro;	                    
                    myDataRow["PARAMETRO2"] = _ram.Chiavi[i].macro_chiave2.parametro;	                    
                    myDataRow["PARAMETRO3"] = _ram.Chiavi[i].macro_chiave3.parametro;	                    
                    myDataRow["TIPO1"] = _ram.Chiavi[i].macro_chiave1.tipo;	                    
                    myDataRow["TIPO2"] = _ram.Chiavi[i].macro_chiave2.tipo;	                    
                    myDataRow["TIPO3"] = _ram.Chiavi[i].macro_chiave3.tipo;	                    
                    myDataSet.Tables["LIVING_CHIAVI"].Rows.Add(myDataRow);
                }
                myFBDataAdapter.Update(myDataSet, "LIVING_CHIAVI");
                myTransaction.Commit();
            }
            catch(Exception ex) 
            {
                if (myTransaction != null) myTransaction.Rollback();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        //***************************
        //* CODICI
        //***************************
        public void LoadCodici(long seriale, FbConnection miaConn, ref Tag_RAM_Globale _ram)
        {
            // Loads user codes for one serial into _ram.Codici, using NUMEROCODICE as the slot
            // index. It copies the areas, enabled menus, options, timer and up to seven
            // output-enable bytes.
            DataSet myDataSet = new DataSet();
            FbDataAdapter myFBDataAdapter = null;

            try
            {
                myFBDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_CODICI WHERE NUMEROSERIE = "+
                    "@seriale", miaConn);

                myFBDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);

                myFBDataAdapter.Fill(myDataSet, "LIVING_CODICI");
                DataRow myDataRow;
                for (int i = 0; i < myDataSet.Tables["LIVING_CODICI"].Rows.Count; i++)
                {
                    myDataRow = myDataSet.Tables["LIVING_CODICI"].Rows[i];
                    // A value outside _ram.Codici throws, and the catch stops the load with
                    // earlier rows kept.
                    int progr = myLib.general.ConvertiToInt32(myDataRow["NUMEROCODICE"]);

                    _ram.Codici[progr].aree = myLib.general.ConvertiToUInt16(myDataRow["AREE"], 0);
                    _ram.Codici[progr].menu_abilitati = myLib.general.ConvertiToUInt16(myDataRow["MENU_ABILITATI"], 0);
                    _ram.Codici[progr].opzioni.byte_opzioni = myLib.general.ConvertiToByte(myDataRow["OPZIONI"]);
                    _ram.Codici[progr].timer = myLib.general.ConvertiToByte(myDataRow["TIMER"]);                    
                    // The columns are numbered from 1, but the array from 0: out_enable[0] comes
                    // from OUT_ENABLE1 and out_enable[6] from OUT_ENABLE7. Entries from index 7 on
                    // have no column and stay unchanged.
                    for (int j = 0; j < _ram.Codici[progr].out_enable.Length; j++)
                    {
                        switch (j)
                        {
                            case 0:
                                _ram.Codici[progr].out_enable[0] = myLib.general.ConvertiToByte(myDataRow["OUT_ENABLE1"]);
                                break;
                            case 1:
                                _ram.Codici[progr].out_enable[1] = myLib.general.ConvertiToByte(myDataRow["OUT_ENABLE2"]);
                                break;
                            case 2:
                                _ram.Codici[progr].out_enable[2] = myLib.general.ConvertiToByte(myDataRow["OUT_ENABLE3"]);
                                break;
                            case 3:
                                _ram.Codici[progr].out_enable[3] = myLib.general.ConvertiToByte(myDataRow["OUT_ENABLE4"]);
                                break;
                            case 4:
                                _ram.Codici[progr].out_enable[4] = myLib.general.ConvertiToByte(myDataRow["OUT_ENABLE5"]);
                                break;
                            case 5:
                                _ram.Codici[progr].out_enable[5] = myLib.general.ConvertiToByte(myDataRow["OUT_ENABLE6"]);
                                break;
                            case 6:
                                _ram.Codici[progr].out_enable[6] = myLib.general.ConvertiToByte(myDataRow["OUT_ENABLE7"]);
                                break;
                        }
                    }
                }
                myFBDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes MAX_NUM_CODICI code rows for seriale2 with the same column mapping LoadCodici
        /// reads. It follows the usual delete, select, insert and commit sequence under one
        /// transaction.
        /// </summary>
        public void SaveCodici(long seriale1, long seriale2, FbConnection miaConn, Tag_RAM_Globale _ram)
        {
            FbCommand myFBCommand = null;
            DataSet myDataSet = new DataSet();
            FbDataAdapter myFBDataAdapter = null;
            FbCommandBuilder myFBCommandBuilder = null;

            FbTransaction myTransaction = null;
            try
            {
                myTransaction = miaConn.BeginTransaction();
                if (seriale1 != -1)
                {
                    myFBCommand = new FbCommand("DELETE FROM LIVING_CODICI WHERE NUMEROSERIE = " + 
                        "@seriale", miaConn, myTransaction);
                    myFBCommand.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale1;
                    myFBCommand.ExecuteNonQuery();
                }
                myFBCommand = new FbCommand("SELECT * FROM LIVING_CODICI WHERE NUMEROSERIE = " + 
                        "@seriale", miaConn, myTransaction);
                myFBCommand.Parameters.Add("@seriale", FbDbType.BigInt).Value = seriale2;

                myFBDataAdapter = new FbDataAdapter(myFBCommand);

                myFBCommandBuilder = new FbCommandBuilder(myFBDataAdapter);

                myFBDataAdapter.Fill(myDataSet, "LIVING_CODICI");
                DataRow myDataRow;                

                // NUMEROCODICE and PROGRESSIVO both get the slot index i.
                for (int i = 0; i < general.MAX_NUM_CODICI; i++)
                {
                    myDataRow = myDataSet.Tables["LIVING_CODICI"].NewRow();                    

                    myDataRow["NUMEROSERIE"] = seriale2;
                    myDataRow["NUMEROCODICE"] = i;
                    myDataRow["PROGRESSIVO"] = i;
                    myDataRow["AREE"] = _ram.Codici[i].aree;
                    myDataRow["MENU_ABILITATI"] = _ram.Codici[i].menu_abilitati;
                    myDataRow["OPZIONI"] = _ram.Codici[i].opzioni.byte_opzioni;
                    myDataRow["TIMER"] = _ram.Codici[i].timer;
                    // Mirrors the load: out_enable[j] goes to OUT_ENABLE(j+1), for j from 0 to 6.
                    // If the array is shorter than 7, the missing columns keep the new row's
                    // default. If it is longer, the extra entries are not saved.
                    for (byte j = 0; j < _ram.Codici[i].out_enable.Length; j++)
                    {
                        switch (j)
                        {
                            case 0:
                                myDataRow["OUT_ENABLE1"] = _ram.Codici[i].out_enable[0];
                                break;
                            case 1:
                                myDataRow["OUT_ENABLE2"] = _ram.Codici[i].out_enable[1];
                                break;
                            case 2:
                                myDataRow["OUT_ENABLE3"] = _ram.Codici[i].out_enable[2];
                                break;
                            case 3:
                                myDataRow["OUT_ENABLE4"] = _ram.Codici[i].out_enable[3];
                                break;
                            case 4:
                                myDataRow["OUT_ENABLE5"] = _ram.Codici[i].out_enable[4];
                                break;
                            case 5:
                                myDataRow["OUT_ENABLE6"] = _ram.Codici[i].out_enable[5];
                                break;
                            case 6:
                                myDataRow["OUT_ENABLE7"] = _ram.Codici[i].out_enable[6];
                                break;
                        }
                    }
                    myDataSet.Tables["LIVING_CODICI"].Rows.Add(myDataRow);
                }
                // A failure here ends in the catch, which rolls back this code set together with
                // the DELETE of seriale1.
                myFBDataAdapter.Update(myDataSet, "LIVING_CODICI");
                myTransaction.Commit();
            }
            catch(Exception ex) 
            {
                if (myTransaction != null) myTransaction.Rollback();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the key assignments of each code from LIVING_TASTI_FG. Each row is addressed by
        /// two indices, CODICE for the code and NUMEROTASTO for the key, so one code can own
        /// several key rows.
        /// </summary>
        public void LoadCodiciTasti(long seriale, FbConnection miaConn, ref Tag_RAM_Globale _ram)
        {
            DataSet myDataSet = new DataSet();
            FbDataAdapter myFBDataAdapter = null;

            try
            {
                myFBDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_TASTI_FG WHERE NUMEROSERIE = "+
                    "@seriale", miaConn);

                myFBDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);

                myFBDataAdapter.Fill(myDataSet, "LIVING_TASTI_FG");
                DataRow myDataRow;
                for (int i = 0; i < myDataSet.Tables["LIVING_TASTI_FG"].Rows.Count; i++)
                {
                    myDataRow = myDataSet.Tables["LIVING_TASTI_FG"].Rows[i];
                    // Neither index is range-checked. A row whose code or key index does not fit
                    // the arrays throws, and the catch ends the load.
                    int progrcodice = myLib.general.ConvertiToInt32(myDataRow["CODICE"]);
                    int progrtasto = myLib.general.ConvertiToInt32(myDataRow["NUMEROTASTO"]);
                    // A flag of 0 stores the row in tasti_funzione, and any other value stores it
                    // in tasti_generici. For example, CODICE 2, NUMEROTASTO 5 and
                    // FUNZIONE_GENERICO 1 set Codici[2].tasti_generici[5].
                    if(myLib.general.ConvertiToByte(myDataRow["FUNZIONE_GENERICO"]) == 0)
                    {
                        _ram.Codici[progrcodice].tasti_funzione[progrtasto].tipo = myLib.general.ConvertiToByte(myDataRow["TIPO"]);
                        _ram.Codici[progrcodice].tasti_funzione[progrtasto].parametro = myLib.general.ConvertiToByte(myDataRow["PARAMETRO"]);
                    }
                    else
                    {
                        _ram.Codici[progrcodice].tasti_generici[progrtasto].tipo = myLib.general.ConvertiToByte(myDataRow["TIPO"]);
                        _ram.Codici[progrcodice].tasti_generici[progrtasto].parametro = myLib.general.ConvertiToByte(myDataRow["PARAMETRO"]);
                    }
                }
                myFBDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
