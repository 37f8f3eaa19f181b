/*
 * Stores and reloads the full configuration of one device, keyed by serial number, in a Firebird
 * database, and appends its event log. Each configuration section (messages, parameters, SMS,
 * outputs, agenda, phone numbers, events, scheduled events) has a Save method and a Load method
 * that map one in-memory structure to rows of one table, with PROGRESSIVO giving each row's array
 * slot. SaveProgrammazione and LoadProgrammazione take a database name, get a connection from
 * ApriChiudiConnessione and call the section methods in turn over that shared connection. Every
 * section call runs in its own transaction. On a Firebird error that transaction is rolled back
 * and each error message is shown in a message box instead of being rethrown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using globaldef;
using myLib;

namespace Centrale1
{
    /// <summary>
    /// Holds no fields, so calls share nothing but the connection they are handed. The section
    /// methods need an open connection from the caller. The Programmazione and Logger methods get
    /// their own connection from a database name.
    /// </summary>
    public class database
    {
        public database()
        {
        }

         /// <summary>
         /// Deletes every row of one table that belongs to one serial, in a transaction of its own
         /// on the caller's open connection. It returns without touching the database when the
         /// table name fails the pattern check. No result is returned, and a Firebird error is
         /// reported only through message boxes.
         /// </summary>
         public void Eliminazione(Int64 seriale, string nometabella, FbConnection miaConn)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();

            // The table name is spliced into the SQL text because an identifier cannot be bound as
            // a parameter. The pattern admits only letters, digits and underscores, so "CLIENTI"
            // passes and a name containing a space or semicolon makes the method return at once.
            if (!System.Text.RegularExpressions.Regex.IsMatch(nometabella, "^[A-Za-z0-9_]+$"))
                return;

            FbTransaction tr = null;
            try
            {
                tr = miaConn.BeginTransaction();

                // LOGGER is keyed by its SERIALE column while every other table uses NUMEROSERIE.
                // The comparison upper-cases the name, so "logger" or "Logger" also takes this
                // branch.
                if (nometabella.ToUpper() == "LOGGER")
                    MyCommand = new FbCommand("DELETE FROM " + nometabella + " WHERE SERIALE = @seriale", miaConn, tr);                
                else
                    MyCommand = new FbCommand("DELETE FROM " + nometabella + " WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                MyCommand.ExecuteNonQuery();
                // The commit runs only after the delete succeeded. Removing zero rows, for a
                // serial that has nothing stored, is not an error and still commits.
                tr.Commit();
            }
            catch (FbException exc)
            {
                // The rollback undoes any partial delete. Each Firebird error gets its own modal
                // message box and the method then returns normally, so EliminaProgrammazione
                // carries on with the next table. Exceptions of any other type are not caught here
                // and reach the caller.
                if (tr != null) tr.Rollback();
                for (Int16 i = 0; i < exc.Errors.Count; i++) 
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Replaces the message rows of a device. seriale1 is the serial whose old rows are
        /// removed, with -1 meaning there is nothing to remove, and seriale2 is the serial the new
        /// rows are filed under. It writes exactly 8 rows, PROGRESSIVO 0 to 7, taken from
        /// Messaggi.Messaggio[0..7], so that array must hold at least 8 entries.
        /// </summary>
        public void SaveMessaggi(Int64 seriale1, Int64 seriale2, FbConnection miaConn, System.Int16 TipoCentrale, System.Int16 Modello, general.Tag_Messaggi Messaggi)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                // The delete and the inserts share transaction tr, so a failure during the insert
                // also restores the old rows. Worked case: seriale1 = 42 and seriale2 = 42 removes
                // the old rows of 42 and inserts 8 fresh ones, while seriale1 = -1 skips the
                // delete and only inserts under seriale2.
                if (seriale1 != -1)
                {
                    // Cancello i dati in precedenza memorizzati relativamente al cliente
                    MyCommand = new FbCommand("DELETE FROM MESSAGGI WHERE NUMEROSERIE = @seriale", miaConn, tr);
                    MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale1;
                    MyCommand.ExecuteNonQuery();
                }

                // The SELECT fills the DataTable, so it has the table's columns for NewRow, and
                // gives the command builder a single-table query to derive the INSERT from. Rows
                // already stored under seriale2 are loaded as Unchanged and Update leaves them
                // alone.
                MyCommand = new FbCommand("SELECT * FROM MESSAGGI WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale2;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                // The builder is never referenced again, but it has to be created. Attaching it to
                // the adapter is what supplies the INSERT command that Update needs for the added
                // rows.
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "MESSAGGI");

                DataRow dr;

                for (Int16 i = 0; i < 8; i++)
                {
                    dr = AllDataSet.Tables["MESSAGGI"].NewRow();
                    dr["NUMEROSERIE"] = seriale2;
                    dr["TIPOCENTRALE"] = TipoCentrale;
                    dr["MODELLO"] = Modello;
                    dr["PROGRESSIVO"] = i;
                    dr["DESCRIZIONE"] = Messaggi.Messaggio[i].Descrizione;
                    AllDataSet.Tables["MESSAGGI"].Rows.Add(dr);
                }
                // Update sends only rows in the Added state, here the 8 new ones, as INSERT
                // statements inside tr. The commit then makes the delete and the inserts visible
                // together.
                MyDataAdapter.Update(AllDataSet, "MESSAGGI");
                tr.Commit();
            }
            catch (FbException exc)
            {
                // Same handling as in Eliminazione: undo the whole replacement, show every
                // Firebird error in its own box and return normally.
                if (tr != null) tr.Rollback();
                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Replaces the parameter set of a device with a single row at PROGRESSIVO 0. The delete
        /// and insert follow the same seriale1/seriale2 rule as SaveMessaggi. CodiceUtente is
        /// passed in separately from Parametri and is stored in the CID_CODICEUTENTE column of the
        /// same row.
        /// </summary>
        public void SaveParametri(Int64 seriale1, Int64 seriale2, FbConnection miaConn, System.Int16 TipoCentrale, System.Int16 Modello, general.Tag_Parametri Parametri, string CodiceUtente)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;          

            try
            {
                tr = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    // Cancello i dati in precedenza memorizzati relativamente al cliente
                    MyCommand = new FbCommand("DELETE FROM PARAMETRI WHERE NUMEROSERIE = @seriale", miaConn, tr);
                    MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale1;
                    MyCommand.ExecuteNonQuery();
                }

                MyCommand = new FbCommand("SELECT * FROM PARAMETRI WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale2;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "PARAMETRI");

                DataRow dr;

                // One row per serial holds every scalar parameter. LoadParametri reads back only
                // the first row it finds.
                dr = AllDataSet.Tables["PARAMETRI"].NewRow();
                dr["NUMEROSERIE"] = seriale2;
                dr["TIPOCENTRALE"] = TipoCentrale;
                dr["MODELLO"] = Modello;
                dr["PROGRESSIVO"] = 0;
                dr["OPZIONI"] = Parametri.Opzioni;
                dr["TOGLI_CIFRE"] = Parametri.togli_cifre;
                dr["PREFISSO"] = Parametri.prefisso;
                dr["T_CHECKLINEA"] = Parametri.t_checklinea;
                dr["T_CHECKLINEA_OFF"] = Parametri.t_checklineaoff;
                dr["RICHIESTARESIDUO"] = Parametri.CmdRichiestaResiduo;
                dr["CID_CODICEUTENTE"] = CodiceUtente;
                dr["TEMPORITARDO"] = Parametri.temporitardo;
                dr["TENTATIVI"] = Parametri.tentativichiam;
                dr["RIPETIZIONI"] = Parametri.ripetizionechiam;
                dr["NUMEROSQUILLI"] = Parametri.numerosquilli;
                dr["AUTOBISTABILI"] = Parametri.autobistabili;
                // The general-purpose columns NEWINT1, NEWSTR1 and NEWINT2 carry VolumeSpeaker,
                // Limite_Cre and opzioni_1. LoadParametri reads them back from the same columns,
                // so changing this mapping means changing both methods together.
                dr["NEWINT1"] = Parametri.VolumeSpeaker;
                // Limite_Cre is stored as text, for example 12 becomes "12". LoadParametri turns
                // it back into a byte with ConvertiToByte.
                dr["NEWSTR1"] = Parametri.Limite_Cre.ToString();
                dr["NEWINT2"] = Parametri.opzioni_1;

                AllDataSet.Tables["PARAMETRI"].Rows.Add(dr);
                MyDataAdapter.Update(AllDataSet, "PARAMETRI");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null)
                    tr.Rollback();

                // The rollback also restores any parameter row removed by the delete above. Every
                // Firebird error is then shown in its own box.
                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Replaces the SMS rows of a device with 10 rows, PROGRESSIVO 0 to 9, each holding a
        /// description and a message text from Sms.SmsCollection[0..9]. The delete and insert
        /// follow the seriale1/seriale2 rule of SaveMessaggi. The collection must have at least 10
        /// entries.
        /// </summary>
        public void SaveSms(Int64 seriale1, Int64 seriale2, FbConnection miaConn, System.Int32 TipoCentrale, System.Int16 Modello, general.Tag_Sms Sms)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    // Cancello i dati in precedenza memorizzati relativamente al cliente
                    MyCommand = new FbCommand("DELETE FROM SMS WHERE NUMEROSERIE = @seriale", miaConn, tr);
                    MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale1;
                    MyCommand.ExecuteNonQuery();
                }

                MyCommand = new FbCommand("SELECT * FROM SMS WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale2;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "SMS");

                DataRow dr;

                // The count of 10 must match what LoadSms can index into SmsCollection, because
                // each row's PROGRESSIVO becomes an array index on load.
                for (Int16 i = 0; i < 10; i++)
                {
                    dr = AllDataSet.Tables["SMS"].NewRow();
                    dr["NUMEROSERIE"] = seriale2;
                    dr["TIPOCENTRALE"] = TipoCentrale;
                    dr["MODELLO"] = Modello;
                    dr["PROGRESSIVO"] = i;
                    dr["DESCRIZIONE"] = Sms.SmsCollection[i].Descrizione;
                    dr["MESSAGGIO"] = Sms.SmsCollection[i].Messaggio;
                    AllDataSet.Tables["SMS"].Rows.Add(dr);
                }
                MyDataAdapter.Update(AllDataSet, "SMS");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null)
                    tr.Rollback();

                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Replaces the output rows of a device with 5 rows, PROGRESSIVO 0 to 4, from
        /// Uscite.Uscita[0..4]. Each row carries every per-output setting and the related input
        /// settings. The delete and insert follow the seriale1/seriale2 rule of SaveMessaggi.
        /// </summary>
        public void SaveUscite(Int64 seriale1, Int64 seriale2, FbConnection miaConn, System.Int32 TipoCentrale, System.Int16 Modello, general.Tag_Uscite Uscite)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    // Cancello i dati in precedenza memorizzati relativamente al cliente
                    MyCommand = new FbCommand("DELETE FROM USCITE WHERE NUMEROSERIE = @seriale", miaConn, tr);
                    MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale1;
                    MyCommand.ExecuteNonQuery();
                }

                MyCommand = new FbCommand("SELECT * FROM USCITE WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale2;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "USCITE");

                DataRow dr;

                for (Int16 i = 0; i < 5; i++)
                {
                    dr = AllDataSet.Tables["USCITE"].NewRow();
                    dr["NUMEROSERIE"] = seriale2;
                    dr["TIPOCENTRALE"] = TipoCentrale;
                    dr["MODELLO"] = Modello;
                    dr["PROGRESSIVO"] = i;
                    dr["DESCRIZIONE"] = Uscite.Uscita[i].Descrizione;
                    dr["POLARITA"] = Uscite.Uscita[i].polarita;
                    dr["USACOME"] = Uscite.Uscita[i].usacome;
                    dr["TIPO"] = Uscite.Uscita[i].tipo;
                    dr["TEMPO"] = Uscite.Uscita[i].tempo;
                    dr["BUZZER"] = Uscite.Uscita[i].buzzer;
                    dr["LED"] = Uscite.Uscita[i].led;
                    dr["CONFERMA"] = Uscite.Uscita[i].conferma;
                    dr["INGSOGLIA1"] = Uscite.Uscita[i].ingsoglia1;
                    dr["INGSOGLIA2"] = Uscite.Uscita[i].ingsoglia2;
                    dr["INGSOGLIA3"] = Uscite.Uscita[i].ingsoglia3;
                    dr["TIPOINGRESSO"] = Uscite.Uscita[i].tipoingresso;
                    dr["H24"] = Uscite.Uscita[i].h24;
                    dr["BILANCIAMENTO"] = Uscite.Uscita[i].bilanciamento;
                    // The calibrazione field is stored in the CALIBRA column, and LoadUscite reads
                    // it back from there as an Int16.
                    dr["CALIBRA"] = Uscite.Uscita[i].calibrazione;                    
                    
                    AllDataSet.Tables["USCITE"].Rows.Add(dr);
                }
                MyDataAdapter.Update(AllDataSet, "USCITE");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null)
                    tr.Rollback();

                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Replaces the agenda rows of a device with 10 rows, PROGRESSIVO 0 to 9, each taken from
        /// Agenda.NumTel[i]: description, number, three flags and an opening time. The delete and
        /// insert follow the seriale1/seriale2 rule of SaveMessaggi.
        /// </summary>
        public void SaveAgenda(Int64 seriale1, Int64 seriale2, FbConnection miaConn, System.Int32 TipoCentrale, System.Int16 Modello, general.Tag_Agenda Agenda)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    // Cancello i dati in precedenza memorizzati relativamente al cliente
                    MyCommand = new FbCommand("DELETE FROM AGENDA WHERE NUMEROSERIE = @seriale", miaConn, tr);
                    MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale1;
                    MyCommand.ExecuteNonQuery();
                }

                MyCommand = new FbCommand("SELECT * FROM AGENDA WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale2;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "AGENDA");

                DataRow dr;

                for (Int16 i = 0; i < 10; i++)
                {
                    dr = AllDataSet.Tables["AGENDA"].NewRow();
                    dr["NUMEROSERIE"] = seriale2;
                    dr["TIPOCENTRALE"] = TipoCentrale;
                    dr["MODELLO"] = Modello;
                    dr["PROGRESSIVO"] = i;
                    dr["DESCRIZIONE"] = Agenda.NumTel[i].descrizione;
                    dr["NUMERO"] = Agenda.NumTel[i].numero;
                    dr["VIVAVOCE"] = Agenda.NumTel[i].vivavoce;
                    dr["ASCOLTO"] = Agenda.NumTel[i].ascolto;
                    dr["TEMPOAPERTURA"] = Agenda.NumTel[i].tempoapertura;
                    dr["RICEVISMSDEVIATI"] = Agenda.NumTel[i].ricevi_sms_deviati;
                    AllDataSet.Tables["AGENDA"].Rows.Add(dr);
                }
                MyDataAdapter.Update(AllDataSet, "AGENDA");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null)
                    tr.Rollback();

                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Replaces the phone-number function rows of a device with 100 rows, PROGRESSIVO 0 to 99,
        /// from NumeriTel.FunzNumTel[0..99]. Two pairs of booleans are packed into one column each.
        /// The delete and insert follow the seriale1/seriale2 rule of SaveMessaggi.
        /// </summary>
        public void SaveNumeriTel(Int64 seriale1, Int64 seriale2, FbConnection miaConn, System.Int32 TipoCentrale, System.Int16 Modello, general.Tag_NumeriTel NumeriTel)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    // Cancello i dati in precedenza memorizzati relativamente al cliente
                    MyCommand = new FbCommand("DELETE FROM NUMERITEL WHERE NUMEROSERIE = @seriale", miaConn, tr);
                    MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale1;
                    MyCommand.ExecuteNonQuery();
                }

                MyCommand = new FbCommand("SELECT * FROM NUMERITEL WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale2;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "NUMERITEL");

                DataRow dr;

                for (Int16 i = 0; i < 100; i++)
                {
                    dr = AllDataSet.Tables["NUMERITEL"].NewRow();
                    dr["NUMEROSERIE"] = seriale2;
                    dr["TIPOCENTRALE"] = TipoCentrale;
                    dr["MODELLO"] = Modello;
                    dr["PROGRESSIVO"] = i;
                    dr["DESCRIZIONE"] = NumeriTel.FunzNumTel[i].descrizione;
                    dr["NUMERO"] = NumeriTel.FunzNumTel[i].numero;
                    dr["LISTANERAIN"] = NumeriTel.FunzNumTel[i].listanerain;
                    dr["LISTANERAOUT"] = NumeriTel.FunzNumTel[i].listaneraout;
                    dr["CALLERID_USCITE"] = NumeriTel.FunzNumTel[i].callerid_uscite;
                    dr["CALLERID_BUZZER"] = NumeriTel.FunzNumTel[i].callerid_buzzer;
                    dr["CALLERID_MESSVOC"] = NumeriTel.FunzNumTel[i].callerid_messvoc;
                    dr["SMS_USCITE"] = NumeriTel.FunzNumTel[i].sms_uscite;
                    dr["SMS_BUZZER"] = NumeriTel.FunzNumTel[i].sms_buzzer;
                    dr["SMS_VOCE"] = NumeriTel.FunzNumTel[i].sms_voce;
                    // Packs two booleans into bits 0 and 1 of SMS_STATO: sms_stato true with
                    // sms_insdis false gives 1, false with true gives 2, and both true gives 3.
                    // LoadNumeriTel unpacks the same two bits, so the bit positions must stay in
                    // step with it.
                    dr["SMS_STATO"] = (System.Convert.ToByte(NumeriTel.FunzNumTel[i].sms_stato) |
                                      (System.Convert.ToByte(NumeriTel.FunzNumTel[i].sms_insdis) << 1));
                    dr["DEVIASMS"] = NumeriTel.FunzNumTel[i].devia;
                    // Uses the same two-bit packing as SMS_STATO. callerid_ins goes in bit 0 and
                    // callerid_dis in bit 1, so for example ins false and dis true gives 2.
                    dr["CALLERID_INSDIS"] = (System.Convert.ToByte(NumeriTel.FunzNumTel[i].callerid_ins) |
                                      (System.Convert.ToByte(NumeriTel.FunzNumTel[i].callerid_dis) << 1));
                    AllDataSet.Tables["NUMERITEL"].Rows.Add(dr);
                }
                MyDataAdapter.Update(AllDataSet, "NUMERITEL");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null)
                    tr.Rollback();

                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Replaces the event rows of a device with general.MAX_NUM_EVENTI rows, PROGRESSIVO 0 up
        /// to that count minus one. Eventi.Evento must hold at least that many entries. The delete
        /// and insert follow the seriale1/seriale2 rule of SaveMessaggi.
        /// </summary>
        public void SaveEventi(Int64 seriale1, Int64 seriale2, FbConnection miaConn, System.Int32 TipoCentrale, System.Int16 Modello, general.Tag_Eventi Eventi)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    // Runs inside tr like the other section deletes, so a failed insert of the new
                    // events brings the old ones back.
                    MyCommand = new FbCommand("DELETE FROM EVENTI WHERE NUMEROSERIE = @seriale", miaConn, tr);
                    MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale1;
                    MyCommand.ExecuteNonQuery();
                }

                MyCommand = new FbCommand("SELECT * FROM EVENTI WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale2;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "EVENTI");

                DataRow dr;

                for (Int16 i = 0; i < general.MAX_NUM_EVENTI; i++)
                {
                    dr = AllDataSet.Tables["EVENTI"].NewRow();
                    dr["NUMEROSERIE"] = seriale2;
                    dr["TIPOCENTRALE"] = TipoCentrale;
                    dr["MODELLO"] = Modello;
                    dr["PROGRESSIVO"] = i;
                    dr["VOC_MESS"] = Eventi.Evento[i].voc_mess;
                    dr["VOC_NUMTEL"] = Eventi.Evento[i].voc_numtel;
                    dr["SMS_MESS"] = Eventi.Evento[i].sms_mess;
                    dr["SMS_NUMTEL"] = Eventi.Evento[i].sms_numtel;
                    dr["CID_EVENTCODE"] = Eventi.Evento[i].cid_eventcode;
                    dr["CID_CLASSCODE"] = Eventi.Evento[i].cid_classcode;
                    dr["CID_NUMTEL"] = Eventi.Evento[i].cid_numtel;
                    dr["OUTON"] = Eventi.Evento[i].outon;
                    dr["OUTOFF"] = Eventi.Evento[i].outoff;
                    dr["OPZIONI"] = Eventi.Evento[i].opzioni;

                    AllDataSet.Tables["EVENTI"].Rows.Add(dr);
                }
                MyDataAdapter.Update(AllDataSet, "EVENTI");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null)
                    tr.Rollback();

                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        
        /// <summary>
        /// Replaces the scheduled-event settings of a device with one row at PROGRESSIVO 0. The
        /// delete and insert follow the seriale1/seriale2 rule of SaveMessaggi.
        /// </summary>
        public void SaveEvProg(Int64 seriale1, Int64 seriale2, FbConnection miaConn, System.Int32 TipoCentrale, System.Int16 Modello, general.Tag_EventoProg EvProg)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    // Cancello i dati in precedenza memorizzati relativamente al cliente
                    MyCommand = new FbCommand("DELETE FROM EVPROG WHERE NUMEROSERIE = @seriale", miaConn, tr);
                    MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale1;
                    MyCommand.ExecuteNonQuery();
                }

                MyCommand = new FbCommand("SELECT * FROM EVPROG WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale2;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "EVPROG");

                DataRow dr;

                dr = AllDataSet.Tables["EVPROG"].NewRow();
                dr["NUMEROSERIE"] = seriale2;
                dr["TIPOCENTRALE"] = TipoCentrale;
                dr["MODELLO"] = Modello;
                dr["PROGRESSIVO"] = 0;
                // The EV_PER column receives evento_test. LoadEvProg reads EV_PER back into
                // evento_test, so both sides must keep the same pairing.
                dr["EV_PER"] = EvProg.evento_test;
                dr["EVPER_PERIODO"] = EvProg.evper_periodo;
                dr["EVENTO_MANU"] = EvProg.evento_manu;
                dr["EV_SCAD_SIM"] = EvProg.ev_scad_sim;
                AllDataSet.Tables["EVPROG"].Rows.Add(dr);


                MyDataAdapter.Update(AllDataSet, "EVPROG");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null)
                    tr.Rollback();

                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Copies the message rows stored for a serial into Messaggi.Messaggio, using each row's
        /// PROGRESSIVO as the array index. Slots with no matching row keep their incoming values,
        /// and the order of the rows does not matter.
        /// </summary>
        public void LoadMessaggi(Int64 seriale, FbConnection miaConn, ref general.Tag_Messaggi Messaggi)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                MyCommand = new FbCommand("SELECT * FROM MESSAGGI WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "MESSAGGI");

                DataRow dr;

                for (Int16 i = 0; i < AllDataSet.Tables["MESSAGGI"].Rows.Count; i++)
                {
                    dr = AllDataSet.Tables["MESSAGGI"].Rows[i];
                    // PROGRESSIVO picks the slot. A value outside the array raises
                    // IndexOutOfRangeException, which the FbException handler does not catch, so
                    // it reaches the caller.
                    Int32 indice = System.Convert.ToInt32(dr["PROGRESSIVO"]);
                    Messaggi.Messaggio[indice].Descrizione = System.Convert.ToString(dr["DESCRIZIONE"]);
                }
                // The rows were only read, so none are Added, Modified or Deleted, and Update
                // sends nothing. The commit just ends the read transaction.
                MyDataAdapter.Update(AllDataSet, "MESSAGGI");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null) tr.Rollback();
                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Fills Parametri and CodiceUtente from the first PARAMETRI row of the serial. It also
        /// replaces a zero speaker volume and a zero credit limit with defaults.
        /// </summary>
        public void LoadParametri(Int64 seriale, FbConnection miaConn, ref general.Tag_Parametri Parametri, ref string CodiceUtente)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();


                MyCommand = new FbCommand("SELECT * FROM PARAMETRI WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "PARAMETRI");

                // With no row stored for the serial, both Parametri and CodiceUtente keep the
                // values they came in with.
                if (AllDataSet.Tables["PARAMETRI"].Rows.Count > 0)
                {
                    DataRow dr = AllDataSet.Tables["PARAMETRI"].Rows[0];
                    Int32 indice = System.Convert.ToInt32(dr["PROGRESSIVO"]);
                    // In C#'s default unchecked context the cast keeps the 32-bit pattern, so a
                    // stored -1 becomes 4294967295 and the option bits are preserved.
                    Parametri.Opzioni = (UInt32)myLib.general.ConvertiToInt32(dr["OPZIONI"]);
                    Parametri.togli_cifre = System.Convert.ToByte(dr["TOGLI_CIFRE"]);
                    Parametri.prefisso = dr["PREFISSO"].ToString();
                    Parametri.t_checklinea = System.Convert.ToByte(dr["T_CHECKLINEA"]);
                    Parametri.t_checklineaoff = System.Convert.ToByte(dr["T_CHECKLINEA_OFF"]);
                    Parametri.CmdRichiestaResiduo = myLib.general.ConvertiToString(dr["RICHIESTARESIDUO"]);
                    CodiceUtente = myLib.general.ConvertiToString(dr["CID_CODICEUTENTE"]);
                    Parametri.temporitardo = myLib.general.ConvertiToByte(dr["TEMPORITARDO"]);
                    Parametri.tentativichiam = myLib.general.ConvertiToByte(dr["TENTATIVI"]);
                    Parametri.ripetizionechiam = myLib.general.ConvertiToByte(dr["RIPETIZIONI"]);
                    Parametri.numerosquilli = myLib.general.ConvertiToByte(dr["NUMEROSQUILLI"]);
                    Parametri.autobistabili = myLib.general.ConvertiToBoolean(dr["AUTOBISTABILI"]);
                    Parametri.VolumeSpeaker = myLib.general.ConvertiToByte(dr["NEWINT1"]);
                    // A zero volume read back is replaced by 100, so a row written before NEWINT1
                    // held a volume still loads with a usable value.
                    if (Parametri.VolumeSpeaker == 0)
                        Parametri.VolumeSpeaker = 100;
                    Parametri.Limite_Cre = myLib.general.ConvertiToByte(dr["NEWSTR1"]);
                    // Treats zero the same way, replacing it with 5. A Limite_Cre saved as "0"
                    // therefore loads as 5.
                    if (Parametri.Limite_Cre == 0)
                        Parametri.Limite_Cre = 5;
                    Parametri.opzioni_1 = myLib.general.ConvertiToByte(dr["NEWINT2"]);
                }
                MyDataAdapter.Update(AllDataSet, "PARAMETRI");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null)
                    tr.Rollback();

                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Opens its own connection from the database name and returns a DataSet whose LOGGER table
        /// holds every log row of the serial. It returns null when ApriChiudiConnessione reports
        /// failure or a Firebird error occurs.
        /// </summary>
        public DataSet LoadLogger(Int64 seriale, string nomedata)
        {
            FbConnection miaConn = new FbConnection();
            if (myLib.general.ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", nomedata, true))
            {
                FbCommand MyCommand = null;
                DataSet AllDataSet = new DataSet();
                FbDataAdapter MyDataAdapter = null;
                FbCommandBuilder MyCommandBuilder = null;
                FbTransaction tr = null;

                try
                {
                    tr = miaConn.BeginTransaction();

                    MyCommand = new FbCommand("SELECT * FROM LOGGER WHERE SERIALE = @seriale", miaConn, tr);
                    MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                    MyDataAdapter = new FbDataAdapter(MyCommand);
                    MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                    MyDataAdapter.Fill(AllDataSet, "LOGGER");
                    // The connection is closed before returning. The filled DataSet is
                    // disconnected, so its rows can still be read afterwards.
                    miaConn.Close();

                    return AllDataSet;
                }
                catch (FbException exc)
                {
                    if (tr != null)
                        tr.Rollback();

                    for (Int16 i = 0; i < exc.Errors.Count; i++)
                        MessageBox.Show(exc.Errors.ElementAt(i).Message);
                    return null;
                }
            }
            else return null;
        }

        /// <summary>
        /// Appends log entries from Logger.Log to the LOGGER table on its own connection. Only
        /// entries newer than the latest stored DATAORA for the serial are written, and they are
        /// numbered on from the highest stored PROGR. All three queries and the inserts share
        /// transaction tr.
        /// </summary>
        public void SaveLogger(Int64 seriale, string nomedata, general.Tag_Logger Logger, globaldef.globaldatatype.StringheGlobaliType StringheGlobali, System.Int16 Modello)
        {
            FbConnection miaConn = new FbConnection();
            if (myLib.general.ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", nomedata, true))
            {
                FbCommand MyCommand = null;
                DataSet AllDataSetp = new DataSet();
                DataSet AllDataSeta = new DataSet();
                DataSet AllDataSeti = new DataSet();
                FbDataAdapter MyDataAdapter = null;
                FbCommandBuilder MyCommandBuilder = null;
                FbTransaction tr = null;

                try
                {
                    tr = miaConn.BeginTransaction();
                    // MAX without GROUP BY always yields exactly one row. For a serial with no log
                    // rows that row holds NULL, so the starting number depends on what
                    // ConvertiToInt32 returns for DBNull.
                    MyCommand = new FbCommand("SELECT MAX(PROGR) FROM LOGGER WHERE SERIALE = @seriale", miaConn, tr);
                    MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                    MyDataAdapter = new FbDataAdapter(MyCommand);
                    MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                    MyDataAdapter.Fill(AllDataSetp, "LOGGER");
                    Int32 progressivo = 0;
                    if (AllDataSetp.Tables["LOGGER"].Rows.Count > 0)
                        progressivo = myLib.general.ConvertiToInt32(AllDataSetp.Tables["LOGGER"].Rows[0][0]);

                    // Finds the newest timestamp already stored, which marks the boundary for the
                    // entries appended below. It also returns a single NULL row when nothing is
                    // stored yet.
                    MyCommand = new FbCommand("SELECT MAX(DATAORA) FROM LOGGER WHERE SERIALE = @seriale", miaConn, tr);
                    MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                    MyDataAdapter = new FbDataAdapter(MyCommand);
                    MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                    MyDataAdapter.Fill(AllDataSeta, "LOGGER");
                    // This fallback applies only when the query returns no row. Any entry dated
                    // after it would then be appended.
                    DateTime lastdataora = new DateTime(2000, 1, 1, 0, 0, 0);
                    if (AllDataSeta.Tables["LOGGER"].Rows.Count > 0)
                        lastdataora = myLib.general.ConvertiToDateTime(AllDataSeta.Tables["LOGGER"].Rows[0][0]);

                    // The third adapter, built on SELECT *, is the one whose command builder can
                    // derive an INSERT for LOGGER. That is why MyDataAdapter must still refer to
                    // it when Update runs.
                    MyCommand = new FbCommand("SELECT * FROM LOGGER WHERE SERIALE = @seriale", miaConn, tr);
                    MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                    MyDataAdapter = new FbDataAdapter(MyCommand);
                    MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                    MyDataAdapter.Fill(AllDataSeti, "LOGGER");

                    DataRow dr;

                    for (Int16 i = 0; i < general.MAX_NUM_EVENTI_LOGGER; i++)
                    {
                        // A numevento of -1 ends the list. Entries after it are never looked at,
                        // even when the array holds more.
                        if (Logger.Log[i].numevento == -1)
                        {
                            break;
                        }

                        // The loop does not stop at an older entry; it skips it and keeps going.
                        // Entries therefore need not be sorted, and each one newer than
                        // lastdataora is added.
                        if (Logger.Log[i].DataOra > lastdataora)
                        {
                            dr = AllDataSeti.Tables["LOGGER"].NewRow();
                            dr["SERIALE"] = seriale;
                            dr["TIPOCENTRALE"] = 0;  // Sempre centrali                            
                            dr["MODELLO"] = Modello;
                            // Pre-increment numbers the first new row one past the stored maximum.
                            // If the highest PROGR is 7 and three entries qualify, they get 8, 9
                            // and 10.
                            dr["PROGR"] = ++progressivo;
                            dr["DATAORA"] = Logger.Log[i].DataOra;                            
                            dr["NUMEVENTO"] = Logger.Log[i].numevento;
                            // The description is looked up with id 100 plus the event number, so
                            // numevento 5 looks up 105 among StringheGlobali.
                            dr["DESCREVENTO"] = myLib.StringheFunct.CercaStringa(1000, StringheGlobali, 100 + Logger.Log[i].numevento, false);
                            AllDataSeti.Tables["LOGGER"].Rows.Add(dr);
                        }
                    }

                    // Sends only the rows added in the loop as inserts. When no entry qualified,
                    // nothing is written and the commit simply ends the transaction.
                    MyDataAdapter.Update(AllDataSeti, "LOGGER");
                    tr.Commit();
                    miaConn.Close();
                }
                catch (FbException exc)
                {
                    if (tr != null)
                        tr.Rollback();

                    for (Int16 i = 0; i < exc.Errors.Count; i++)
                        MessageBox.Show(exc.Errors.ElementAt(i).Message);
                }
            }
        }

        /// <summary>
        /// Copies the stored SMS rows into Sms.SmsCollection by PROGRESSIVO, setting the
        /// description and message text of each slot. Slots with no row are left as they were.
        /// </summary>
        public void LoadSms(Int64 seriale, FbConnection miaConn, ref general.Tag_Sms Sms)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                MyCommand = new FbCommand("SELECT * FROM SMS WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "SMS");

                DataRow dr;

                for (Int16 i = 0; i < AllDataSet.Tables["SMS"].Rows.Count; i++)
                {
                    dr = AllDataSet.Tables["SMS"].Rows[i];
                    Int32 indice = System.Convert.ToInt32(dr["PROGRESSIVO"]);
                    Sms.SmsCollection[indice].Descrizione = System.Convert.ToString(dr["DESCRIZIONE"]);
                    Sms.SmsCollection[indice].Messaggio = System.Convert.ToString(dr["MESSAGGIO"]);
                }
                // Nothing was modified, so this Update sends no commands. The commit closes the
                // read transaction.
                MyDataAdapter.Update(AllDataSet, "SMS");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null) tr.Rollback();
                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Copies the stored output rows into Uscite.Uscita by PROGRESSIVO. Columns read with
        /// System.Convert reject a NULL value (DBNull) with InvalidCastException, which is not
        /// caught here. The other columns go through the ConvertiTo helpers.
        /// </summary>
        public void LoadUscite(Int64 seriale, FbConnection miaConn, ref general.Tag_Uscite Uscite)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                MyCommand = new FbCommand("SELECT * FROM USCITE WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "USCITE");

                DataRow dr;

                for (Int16 i = 0; i < AllDataSet.Tables["USCITE"].Rows.Count; i++)
                {
                    dr = AllDataSet.Tables["USCITE"].Rows[i];
                    Int32 indice = System.Convert.ToInt32(dr["PROGRESSIVO"]);
                    Uscite.Uscita[indice].Descrizione = System.Convert.ToString(dr["DESCRIZIONE"]);
                    Uscite.Uscita[indice].usacome = myLib.general.ConvertiToByte(dr["USACOME"]);
                    Uscite.Uscita[indice].polarita = System.Convert.ToByte(dr["POLARITA"]);
                    Uscite.Uscita[indice].tipo = System.Convert.ToByte(dr["TIPO"]);
                    Uscite.Uscita[indice].tempo = System.Convert.ToByte(dr["TEMPO"]);
                    Uscite.Uscita[indice].buzzer = System.Convert.ToBoolean(dr["BUZZER"]);
                    Uscite.Uscita[indice].led = System.Convert.ToBoolean(dr["LED"]);
                    Uscite.Uscita[indice].conferma = System.Convert.ToByte(dr["CONFERMA"]);
                    Uscite.Uscita[indice].ingsoglia1 = myLib.general.ConvertiToInt32(dr["INGSOGLIA1"]);
                    Uscite.Uscita[indice].ingsoglia2 = myLib.general.ConvertiToInt32(dr["INGSOGLIA2"]);
                    Uscite.Uscita[indice].ingsoglia3 = myLib.general.ConvertiToInt32(dr["INGSOGLIA3"]);
                    Uscite.Uscita[indice].tipoingresso = myLib.general.ConvertiToByte(dr["TIPOINGRESSO"]);
                    Uscite.Uscita[indice].h24 = myLib.general.ConvertiToBoolean(dr["H24"]);
                    Uscite.Uscita[indice].bilanciamento = myLib.general.ConvertiToByte(dr["BILANCIAMENTO"]);
                    // CALIBRA is read as an Int16, matching the calibrazione field written by
                    // SaveUscite.
                    Uscite.Uscita[indice].calibrazione = myLib.general.ConvertiToInt16(dr["CALIBRA"]);

                }
                MyDataAdapter.Update(AllDataSet, "USCITE");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null) tr.Rollback();
                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Copies the stored agenda rows into Agenda.NumTel by PROGRESSIVO: description, number,
        /// three flags and opening time. The number is taken with ToString rather than a Convert
        /// call.
        /// </summary>
        public void LoadAgenda(Int64 seriale, FbConnection miaConn, ref general.Tag_Agenda Agenda)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                MyCommand = new FbCommand("SELECT * FROM AGENDA WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "AGENDA");

                DataRow dr;

                for (Int16 i = 0; i < AllDataSet.Tables["AGENDA"].Rows.Count; i++)
                {
                    dr = AllDataSet.Tables["AGENDA"].Rows[i];
                    Int32 indice = System.Convert.ToInt32(dr["PROGRESSIVO"]);
                    Agenda.NumTel[indice].descrizione = System.Convert.ToString(dr["DESCRIZIONE"]);
                    Agenda.NumTel[indice].numero = dr["NUMERO"].ToString();
                    Agenda.NumTel[indice].vivavoce = System.Convert.ToBoolean(dr["VIVAVOCE"]);
                    Agenda.NumTel[indice].ascolto = System.Convert.ToBoolean(dr["ASCOLTO"]);
                    Agenda.NumTel[indice].ricevi_sms_deviati = System.Convert.ToBoolean(dr["RICEVISMSDEVIATI"]);
                    Agenda.NumTel[indice].tempoapertura = System.Convert.ToInt16(dr["TEMPOAPERTURA"]);
                }
                MyDataAdapter.Update(AllDataSet, "AGENDA");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null)
                    tr.Rollback();
                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Copies the stored phone-number rows into NumeriTel.FunzNumTel by PROGRESSIVO. It unpacks
        /// the two-bit columns written by SaveNumeriTel back into their separate booleans.
        /// </summary>
        public void LoadNumeriTel(Int64 seriale, FbConnection miaConn, ref general.Tag_NumeriTel NumeriTel)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                MyCommand = new FbCommand("SELECT * FROM NUMERITEL WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "NUMERITEL");

                DataRow dr;

                for (Int16 i = 0; i < AllDataSet.Tables["NUMERITEL"].Rows.Count; i++)
                {
                    dr = AllDataSet.Tables["NUMERITEL"].Rows[i];
                    Int32 indice = System.Convert.ToInt32(dr["PROGRESSIVO"]);
                    NumeriTel.FunzNumTel[indice].descrizione = System.Convert.ToString(dr["DESCRIZIONE"]);
                    NumeriTel.FunzNumTel[indice].numero = dr["NUMERO"].ToString();
                    NumeriTel.FunzNumTel[indice].listanerain = System.Convert.ToBoolean(dr["LISTANERAIN"]);
                    NumeriTel.FunzNumTel[indice].listaneraout = System.Convert.ToBoolean(dr["LISTANERAOUT"]);
                    NumeriTel.FunzNumTel[indice].callerid_uscite = System.Convert.ToByte(dr["CALLERID_USCITE"]);
                    NumeriTel.FunzNumTel[indice].callerid_buzzer = System.Convert.ToBoolean(dr["CALLERID_BUZZER"]);
                    NumeriTel.FunzNumTel[indice].callerid_messvoc = System.Convert.ToInt32(dr["CALLERID_MESSVOC"]);
                    NumeriTel.FunzNumTel[indice].sms_uscite = System.Convert.ToBoolean(dr["SMS_USCITE"]);
                    NumeriTel.FunzNumTel[indice].sms_buzzer = System.Convert.ToBoolean(dr["SMS_BUZZER"]);
                    NumeriTel.FunzNumTel[indice].sms_voce = System.Convert.ToBoolean(dr["SMS_VOCE"]);
                    // Reverses the packing in SaveNumeriTel: bit 0 gives sms_stato and bit 1 gives
                    // sms_insdis. A stored 3 sets both true, 2 sets only sms_insdis, and 0 clears
                    // both.
                    byte smsstato = System.Convert.ToByte(dr["SMS_STATO"]);                    
                    if ( myLib.general.IsBitSet(smsstato, 0 ) )
                        NumeriTel.FunzNumTel[indice].sms_stato = true;
                    else
                        NumeriTel.FunzNumTel[indice].sms_stato = false;
                    if ( myLib.general.IsBitSet(smsstato, 1 ) )
                        NumeriTel.FunzNumTel[indice].sms_insdis = true;
                    else
                        NumeriTel.FunzNumTel[indice].sms_insdis = false;
                    NumeriTel.FunzNumTel[indice].devia = System.Convert.ToBoolean(dr["DEVIASMS"]);

                    // Same unpacking for the caller-id pair. Bit 0 goes to callerid_ins and bit 1
                    // to callerid_dis, so 1 sets only callerid_ins.
                    byte calleridattdis = System.Convert.ToByte(dr["CALLERID_INSDIS"]);
                    if (myLib.general.IsBitSet(calleridattdis, 0))
                        NumeriTel.FunzNumTel[indice].callerid_ins = true;
                    else
                        NumeriTel.FunzNumTel[indice].callerid_ins = false;
                    if (myLib.general.IsBitSet(calleridattdis, 1))
                        NumeriTel.FunzNumTel[indice].callerid_dis = true;
                    else
                        NumeriTel.FunzNumTel[indice].callerid_dis = false;

                }
                MyDataAdapter.Update(AllDataSet, "NUMERITEL");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null) tr.Rollback();
                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Copies the stored event rows into Eventi.Evento by PROGRESSIVO. The three phone-number
        /// fields are read as UInt32, and the message, code, output and option fields as bytes.
        /// </summary>
        public void LoadEventi(Int64 seriale, FbConnection miaConn, ref general.Tag_Eventi Eventi)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                MyCommand = new FbCommand("SELECT * FROM EVENTI WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "EVENTI");

                DataRow dr;

                for (Int16 i = 0; i < AllDataSet.Tables["EVENTI"].Rows.Count; i++)
                {
                    dr = AllDataSet.Tables["EVENTI"].Rows[i];
                    Int32 indice = System.Convert.ToInt32(dr["PROGRESSIVO"]);
                    Eventi.Evento[indice].voc_mess = System.Convert.ToByte(dr["VOC_MESS"]);
                    Eventi.Evento[indice].voc_numtel = System.Convert.ToUInt32(dr["VOC_NUMTEL"]);
                    Eventi.Evento[indice].sms_mess = System.Convert.ToByte(dr["SMS_MESS"]);
                    Eventi.Evento[indice].sms_numtel = System.Convert.ToUInt32(dr["SMS_NUMTEL"]);
                    Eventi.Evento[indice].cid_eventcode = System.Convert.ToByte(dr["CID_EVENTCODE"]);
                    Eventi.Evento[indice].cid_classcode = System.Convert.ToByte(dr["CID_CLASSCODE"]);
                    Eventi.Evento[indice].cid_numtel = System.Convert.ToUInt32(dr["CID_NUMTEL"]);
                    Eventi.Evento[indice].outon = System.Convert.ToByte(dr["OUTON"]);
                    Eventi.Evento[indice].outoff = System.Convert.ToByte(dr["OUTOFF"]);
                    Eventi.Evento[indice].opzioni = System.Convert.ToByte(dr["OPZIONI"]);                    
                }
                MyDataAdapter.Update(AllDataSet, "EVENTI");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null)
                    tr.Rollback();
                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Loads the single scheduled-event row of a serial into EvProg. With no row stored, EvProg
        /// keeps its incoming values.
        /// </summary>
        public void LoadEvProg(Int64 seriale, FbConnection miaConn, ref general.Tag_EventoProg EvProg)
        {
            FbCommand MyCommand = null;
            DataSet AllDataSet = new DataSet();
            FbDataAdapter MyDataAdapter = null;
            FbCommandBuilder MyCommandBuilder = null;
            FbTransaction tr = null;

            try
            {
                tr = miaConn.BeginTransaction();

                MyCommand = new FbCommand("SELECT * FROM EVPROG WHERE NUMEROSERIE = @seriale", miaConn, tr);
                MyCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                MyDataAdapter = new FbDataAdapter(MyCommand);
                MyCommandBuilder = new FbCommandBuilder(MyDataAdapter);
                MyDataAdapter.Fill(AllDataSet, "EVPROG");

                if (AllDataSet.Tables["EVPROG"].Rows.Count > 0)
                {
                    DataRow dr = AllDataSet.Tables["EVPROG"].Rows[0];
                    Int32 indice = myLib.general.ConvertiToInt32(dr["PROGRESSIVO"]);
					// EV_PER is the column SaveEvProg fills from evento_test, so it is read back
					// into evento_test.
					EvProg.evento_test = myLib.general.ConvertiToDateTime(dr["EV_PER"]);
					EvProg.evper_periodo = myLib.general.ConvertiToInt32(dr["EVPER_PERIODO"]);
					EvProg.evento_manu = myLib.general.ConvertiToDateTime(dr["EVENTO_MANU"]);
					EvProg.ev_scad_sim = myLib.general.ConvertiToDateTime(dr["EV_SCAD_SIM"]);
                }
                MyDataAdapter.Update(AllDataSet, "EVPROG");
                tr.Commit();
            }
            catch (FbException exc)
            {
                if (tr != null)
                    tr.Rollback();
                for (Int16 i = 0; i < exc.Errors.Count; i++)
                    MessageBox.Show(exc.Errors.ElementAt(i).Message);
            }
        }

        /// <summary>
        /// Removes everything stored for a serial: the CLIENTI row, every configuration table and
        /// the log. Nothing happens unless ApriChiudiConnessione returns true. Each table is
        /// cleared in a separate transaction, so a failure on one is reported and the remaining
        /// tables are still cleared.
        /// </summary>
        public void EliminaProgrammazione(Int64 Seriale, string nomedata)
        {
            FbConnection miaConn = new FbConnection();
            if (myLib.general.ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", nomedata, true))
            {
                // Elimino tutti i dati relativi al cliente
                Eliminazione(Seriale, "CLIENTI", miaConn);
                Eliminazione(Seriale, "MESSAGGI", miaConn);
                Eliminazione(Seriale, "PARAMETRI", miaConn);
                Eliminazione(Seriale, "SMS", miaConn);
                Eliminazione(Seriale, "USCITE", miaConn);
                Eliminazione(Seriale, "AGENDA", miaConn);
                Eliminazione(Seriale, "NUMERITEL", miaConn);
                Eliminazione(Seriale, "EVENTI", miaConn);
                Eliminazione(Seriale, "EVPROG", miaConn);
                // LOGGER is matched on SERIALE rather than NUMEROSERIE; Eliminazione picks that
                // column from the table name.
                Eliminazione(Seriale, "LOGGER", miaConn);

                miaConn.Close();
            }
        }

        /// <summary>
        /// Saves the customer record and then every configuration section for one device. Seriale
        /// is passed by reference, so after the call it holds whatever serial SaveCliente left in
        /// it.
        /// </summary>
        public void SaveProgrammazione(globaldef.globaldatatype.DatiAnagrafici Cliente, ref Int64 Seriale, string nomedata, general.Tag_RAM_Globale RamGlobale)
        {
            FbConnection miaConn = new FbConnection();
            if (myLib.general.ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", nomedata, true))
            {
                // Keeps the serial as it was before SaveCliente. The section saves use it to
                // delete old rows, and -1 there means nothing is deleted.
                Int64 Seriale1 = Seriale;
                myLib.general.SaveCliente(Cliente, ref Seriale, nomedata, ref miaConn);
                // The serial after SaveCliente is the key under which every section's new rows are
                // inserted. For an existing customer both values are normally equal, so each
                // section is replaced in place.
                Int64 Seriale2 = Seriale;               
                
                // The eight section saves each commit on their own. A failure in one is rolled
                // back and reported, sections saved before it stay committed, and the following
                // ones are still attempted.
                SaveMessaggi(Seriale1, Seriale2, miaConn, Cliente.TipoCentrale, Cliente.Modello, RamGlobale.Messaggi);
                SaveParametri(Seriale1, Seriale2, miaConn, Cliente.TipoCentrale, Cliente.Modello, RamGlobale.Parametri, RamGlobale.Codici.CodiceUtente);
                SaveSms(Seriale1, Seriale2, miaConn, Cliente.TipoCentrale, Cliente.Modello, RamGlobale.Sms);
                SaveUscite(Seriale1, Seriale2, miaConn, Cliente.TipoCentrale, Cliente.Modello, RamGlobale.Uscite);
                SaveAgenda(Seriale1, Seriale2, miaConn, Cliente.TipoCentrale, Cliente.Modello, RamGlobale.Agenda);
                SaveNumeriTel(Seriale1, Seriale2, miaConn, Cliente.TipoCentrale, Cliente.Modello, RamGlobale.NumeriTel);
                SaveEventi(Seriale1, Seriale2, miaConn, Cliente.TipoCentrale, Cliente.Modello, RamGlobale.Eventi);
                SaveEvProg(Seriale1, Seriale2, miaConn, Cliente.TipoCentrale, Cliente.Modello, RamGlobale.EvProg);

                miaConn.Close();
            }
        }

        /// <summary>
        /// Fills each section of RamGlobale from the database for the serial found in the
        /// NUMEROSERIE column of dr. Nothing is loaded unless ApriChiudiConnessione returns true.
        /// </summary>
        public void LoadProgrammazione(ref globaldef.globaldatatype.DatiAnagrafici Cliente, string nomedata, ref general.Tag_RAM_Globale RamGlobale, System.Data.DataRow dr)
        {
            FbConnection miaConn = new FbConnection();
            if (myLib.general.ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", nomedata, true))
            {

                // NUMEROSERIE is converted to Int32 and widened to the Int64 parameter, so a
                // serial beyond the Int32 range fails here with OverflowException. Each section
                // load runs in its own transaction, in the same order as the saves.
                LoadMessaggi(System.Convert.ToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale.Messaggi);
                LoadParametri(System.Convert.ToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale.Parametri, ref RamGlobale.Codici.CodiceUtente);
                LoadSms(System.Convert.ToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale.Sms);
                LoadUscite(System.Convert.ToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale.Uscite);
                LoadAgenda(System.Convert.ToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale.Agenda);
                LoadNumeriTel(System.Convert.ToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale.NumeriTel);
                LoadEventi(System.Convert.ToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale.Eventi);
                LoadEvProg(System.Convert.ToInt32(dr["NUMEROSERIE"]), miaConn, ref RamGlobale.EvProg);

                miaConn.Close();
            }
        }
    }
}
