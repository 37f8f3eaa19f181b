/*
 * Brings a Firebird database up to the current schema, one version step at a time. Each
 * Aggiorna_X_Y method creates or alters tables through helper methods and then records version Y
 * in the DATABASE_VER table. VerificaTabelleSmartLiving and CreaTabelleLine check whether a table
 * exists by running a SELECT on it, and create or alter the table when that query throws. Every
 * step opens its own transaction on the passed connection and stores it in the shared fbTrans
 * field, so the steps have to run one after another, never at the same time. Aggiorna_100_200
 * inserts the version row and the later steps edit that row, so the 100→200 step must run before
 * any other. Errors are reported to the user with message boxes rather than thrown to the caller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Personal;
using myLib;


namespace AbilityProj
{
    public partial class UpdateDatabase : Form
    {
        /// <summary>
        /// Checks the LIVING_DEV_PRESENTI and LIVING_CENTRALE tables by probing them with SELECTs.
        /// A probe that throws on a whole table leads to a Genera_ call. A probe that succeeds
        /// leads to a column check or an Alter_Table_ call. Nothing is returned, and a failed probe
        /// is not reported to the caller.
        /// </summary>
        private void VerificaTabelleSmartLiving(FbConnection miaConn)
        {
            // A single command object is reused for both probes on LIVING_DEV_PRESENTI; its text
            // and transaction are replaced before each run.
            FbCommand Cmd;

            #region Tabella LIVING_DEV_PRESENTI
            try
            {
                // Clearing fbTrans first means that, if BeginTransaction throws, the catch below
                // sees null rather than a transaction left over from an earlier step.
                fbTrans = null;

                Cmd = new FbCommand();
                fbTrans = miaConn.BeginTransaction();

                Cmd.Connection = miaConn;
                Cmd.Transaction = fbTrans;

                // The table's existence is tested by running a query on it: if LIVING_DEV_PRESENTI
                // is missing, Prepare or ExecuteReader throws and control jumps to the outer
                // catch.
                Cmd.CommandText = "SELECT * FROM LIVING_DEV_PRESENTI;";
                Cmd.Prepare();
                Cmd.ExecuteReader();
                fbTrans.Commit();
                // This nested probe runs only when the table exists. It checks for the NEW_FIELD1
                // column, so an existing table that lacks the column is altered rather than
                // created again.
                try
                {
                    fbTrans = null;

                    fbTrans = miaConn.BeginTransaction();

                    Cmd.Connection = miaConn;
                    Cmd.Transaction = fbTrans;

                    // Selecting one named column fails when that column is absent, even if the
                    // table itself is present.
                    Cmd.CommandText = "SELECT NEW_FIELD1 FROM LIVING_DEV_PRESENTI;";
                    Cmd.Prepare();
                    Cmd.ExecuteReader();
                    fbTrans.Commit();
                }
                catch
                {
                    // The flag is set before any repair work, on both the alter path and the
                    // create path.
                    SplashScreen.fl_ChiudiSplash = true;
                    // The probe transaction is rolled back before Alter_Table_DevPresenti runs, so
                    // the alter step can start its own transaction in fbTrans.
                    fbTrans.Rollback();
                    Alter_Table_DevPresenti(miaConn);
                }
            }
            catch
            {
                SplashScreen.fl_ChiudiSplash = true;
                fbTrans.Rollback();
                // Reached when the table probe fails. A new LIVING_DEV_PRESENTI is generated;
                // Alter_Table_DevPresenti is not called on this path.
                Genera_LIVING_DEV_PRESENTI(miaConn);
            }
            #endregion  



            #region Tabella LIVING_CENTRALE
            // First LIVING_CENTRALE check: if the table answers the SELECT, Alter_Table_Volumetel
            // is applied to it; otherwise the table is generated.
            try
            {
                FbCommand Cmd5;
                fbTrans = null;

                Cmd5 = new FbCommand();
                fbTrans = miaConn.BeginTransaction();

                Cmd5.Connection = miaConn;
                Cmd5.Transaction = fbTrans;

                Cmd5.CommandText = "SELECT * FROM LIVING_CENTRALE;";
                Cmd5.Prepare();
                Cmd5.ExecuteReader();
                fbTrans.Commit();
                try
                {
                    // The empty catch swallows any failure of this alter, so it does not fall into
                    // the outer catch and trigger Genera_LIVING_CENTRALE on a table that exists.
                    Alter_Table_Volumetel(miaConn);
                }
                catch
                {
                }
            }
            catch
            {
                SplashScreen.fl_ChiudiSplash = true;
                fbTrans.Rollback();
                Genera_LIVING_CENTRALE(miaConn);
            }
            #endregion

            #region Tabella LIVING_CENTRALE
            // Second, separate probe of the same table, this time paired with
            // Alter_Table_SensSquilli. Because the two regions are independent, a failure in the
            // first alter does not stop this one.
            try
            {
                FbCommand Cmd5;
                fbTrans = null;

                Cmd5 = new FbCommand();
                fbTrans = miaConn.BeginTransaction();

                Cmd5.Connection = miaConn;
                Cmd5.Transaction = fbTrans;

                Cmd5.CommandText = "SELECT * FROM LIVING_CENTRALE;";
                Cmd5.Prepare();
                Cmd5.ExecuteReader();
                fbTrans.Commit();
                try
                {
                    // Failures here are silenced for the same reason as the Volumetel alter above.
                    Alter_Table_SensSquilli(miaConn);
                }
                catch
                {
                }
            }
            catch
            {
                SplashScreen.fl_ChiudiSplash = true;
                fbTrans.Rollback();
                Genera_LIVING_CENTRALE(miaConn);
            }
            #endregion


        }

        /// <summary>
        /// Makes sure LINE_ZONE3 and LINE_ZONE4 exist, generating each one that fails its probe
        /// query. Returns true unless an FbException escapes one of the inner catch blocks, for
        /// example from Rollback.
        /// </summary>
        private bool CreaTabelleLine(FbConnection miaConn)
        {
           
            try
            {
                FbCommand Cmd;
                #region Tabella LINE_ZONE3
                try
                {
                    fbTrans = null;

                    Cmd = new FbCommand();
                    fbTrans = miaConn.BeginTransaction();

                    Cmd.Connection = miaConn;
                    Cmd.Transaction = fbTrans;

                    // A SELECT on the table is the existence test; any exception from Prepare or
                    // ExecuteReader counts as the table being absent.
                    Cmd.CommandText = "SELECT * FROM LINE_ZONE3;";
                    Cmd.Prepare();
                    Cmd.ExecuteReader();
                    fbTrans.Commit();
                }
                catch
                {
                    // Rollback comes first because Genera_LINE_ZONE3 overwrites fbTrans with a new
                    // transaction.
                    fbTrans.Rollback();
                    Genera_LINE_ZONE3(miaConn);
                }
                #endregion


                #region Tabella LINE_ZONE4
                // The LINE_ZONE4 check runs whatever happened to LINE_ZONE3, because the previous
                // inner catch handles every exception.
                try
                {
                    fbTrans = null;

                    Cmd = new FbCommand();
                    fbTrans = miaConn.BeginTransaction();

                    Cmd.Connection = miaConn;
                    Cmd.Transaction = fbTrans;

                    Cmd.CommandText = "SELECT * FROM LINE_ZONE4;";
                    Cmd.Prepare();
                    Cmd.ExecuteReader();
                    fbTrans.Commit();
                }
                catch
                {
                    fbTrans.Rollback();
                    Genera_LINE_ZONE4(miaConn);
                }
                #endregion
                // True means both checks ran, not that both tables now exist: the Genera_ methods
                // report their own failures and do not throw.
                return true;
            }
            catch (FbException ex)
            {
                // One message box is shown for each entry in the FbException's error collection;
                // an exception with three errors shows three boxes.
                for (int i = 0; i < ex.Errors.Count; i++)
                    MessageBox.Show(System.Linq.Enumerable.ElementAt(ex.Errors, i).Message);
                return false;
            }

        }

        /// <summary>
        /// Creates LINE_ZONE3 and grants rights on it in one transaction, so a failed GRANT also
        /// undoes the CREATE TABLE. Any exception is caught here; the caller is never told that
        /// creation failed.
        /// </summary>
        private void Genera_LINE_ZONE3(FbConnection miaConn)
        {
            try
            {

                // Reset so the null check in the catch skips Rollback when BeginTransaction itself
                // failed.
                fbTrans = null;
                FbCommand Cmd = new FbCommand();
                fbTrans = miaConn.BeginTransaction();

                Cmd.Connection = miaConn;
                Cmd.Transaction = fbTrans;

                // The primary key is the pair NUMEROSERIE, PROGRESSIVO, so each serial number can
                // hold many rows, one per PROGRESSIVO value.
                Cmd.CommandText = "CREATE TABLE LINE_ZONE3(NUMEROSERIE Integer NOT NULL,PROGRESSIVO Smallint NOT NULL,G_LABEL Varchar(50),G_PREALARMTIME Smallint,G_RECOGNIZETIME Smallint,G_VERIFYTIME Smallint,G_FILTERTIME Smallint,Z_THERESHOLDS0 Smallint,Z_THERESHOLDS1 Smallint,Z_THERESHOLDS2 Smallint,Z_THERESHOLDS3 Smallint,Z_MODE Smallint,Z_BYTE1 Smallint,Z_BYTE2 Smallint,Z_OPTION Smallint,Z_EXTINCTIONSIGNAL Smallint,I_THERESHOLDS0 Smallint,I_THERESHOLDS1 Smallint,I_THERESHOLDS2 Smallint,I_THERESHOLDS3 Smallint,I_MODE Smallint,I_ENDURANCE Smallint,I_FLAGS Smallint,I_ASINPUT Smallint,I_AZMMASK0 Smallint,I_AZMMASK1 Smallint,I_AZMMASK2 Smallint,I_AZMMASK3 Smallint,I_AZMMASK4 Smallint,I_AZMMASK5 Smallint,I_AEISIGNAL Smallint,I_AEIBOARD Smallint,I_AEOSIGNALS Smallint,I_AEOBOARD Smallint,I_ATMMASK Smallint,I_AEMMASK Smallint,I_AIACTION Smallint,I_ASFOLLOWED Smallint,I_AOGMASK0 Smallint,I_AOGMASK1 Smallint,I_AOGMASK2 Smallint,I_AOGMASK3 Smallint,I_AOGMASK4 Smallint,FIELD0 Smallint,FIELD1 Smallint,FIELD2 Smallint,FIELD3 Smallint,FIELD4 Smallint,FIELD5 Smallint,CONSTRAINT PK_LINE_ZONE3 PRIMARY KEY (NUMEROSERIE, PROGRESSIVO));";
                Cmd.Prepare();
                Cmd.ExecuteNonQuery();

                // The grant reuses the same command and transaction, so it is only committed
                // together with the table creation.
                Cmd.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_ZONE3 TO  SYSDBA WITH GRANT OPTION;";
                Cmd.Prepare();
                Cmd.ExecuteNonQuery();
                // Nothing is kept until this commit; an exception before it leaves the database
                // without LINE_ZONE3.
                fbTrans.Commit();
            }
            catch
            {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null)
                    fbTrans.Rollback();
                // The user sees a localized text, looked up by number 4903 in the global string
                // table, with the table name appended.
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LINE_ZONE3");
            }
        }

        /// <summary>
        /// Same flow as Genera_LINE_ZONE3, for LINE_ZONE4, with its own primary key constraint
        /// name. The column list is identical.
        /// </summary>
        private void Genera_LINE_ZONE4(FbConnection miaConn)
        {
            try
            {

                fbTrans = null;
                FbCommand Cmd = new FbCommand();
                fbTrans = miaConn.BeginTransaction();

                Cmd.Connection = miaConn;
                Cmd.Transaction = fbTrans;

                Cmd.CommandText = "CREATE TABLE LINE_ZONE4(NUMEROSERIE Integer NOT NULL,PROGRESSIVO Smallint NOT NULL,G_LABEL Varchar(50),G_PREALARMTIME Smallint,G_RECOGNIZETIME Smallint,G_VERIFYTIME Smallint,G_FILTERTIME Smallint,Z_THERESHOLDS0 Smallint,Z_THERESHOLDS1 Smallint,Z_THERESHOLDS2 Smallint,Z_THERESHOLDS3 Smallint,Z_MODE Smallint,Z_BYTE1 Smallint,Z_BYTE2 Smallint,Z_OPTION Smallint,Z_EXTINCTIONSIGNAL Smallint,I_THERESHOLDS0 Smallint,I_THERESHOLDS1 Smallint,I_THERESHOLDS2 Smallint,I_THERESHOLDS3 Smallint,I_MODE Smallint,I_ENDURANCE Smallint,I_FLAGS Smallint,I_ASINPUT Smallint,I_AZMMASK0 Smallint,I_AZMMASK1 Smallint,I_AZMMASK2 Smallint,I_AZMMASK3 Smallint,I_AZMMASK4 Smallint,I_AZMMASK5 Smallint,I_AEISIGNAL Smallint,I_AEIBOARD Smallint,I_AEOSIGNALS Smallint,I_AEOBOARD Smallint,I_ATMMASK Smallint,I_AEMMASK Smallint,I_AIACTION Smallint,I_ASFOLLOWED Smallint,I_AOGMASK0 Smallint,I_AOGMASK1 Smallint,I_AOGMASK2 Smallint,I_AOGMASK3 Smallint,I_AOGMASK4 Smallint,FIELD0 Smallint,FIELD1 Smallint,FIELD2 Smallint,FIELD3 Smallint,FIELD4 Smallint,FIELD5 Smallint,CONSTRAINT PK_LINE_ZONE4 PRIMARY KEY (NUMEROSERIE, PROGRESSIVO));";
                Cmd.Prepare();
                Cmd.ExecuteNonQuery();

                Cmd.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_ZONE4 TO  SYSDBA WITH GRANT OPTION;";
                Cmd.Prepare();
                Cmd.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null)
                    fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LINE_ZONE4");
            }
        }

        /// <summary>
        /// Upgrade step from version 203 to 204. It generates the LIVING_ tables in the listed
        /// order, then writes 204 into the first row of DATABASE_VER.
        /// </summary>
        private bool Aggiorna_203_204(FbConnection miaConn)
        {
            try
            {
                // Each Genera_ call handles its own errors, so a failed table does not stop the
                // following ones, and the version is still advanced.
                Genera_LIVING_AREE(miaConn);
                Genera_LIVING_CHIAVI(miaConn);
                Genera_LIVING_CODICI(miaConn);
                Genera_LIVING_DESCRIZIONI(miaConn);
                Genera_LIVING_EVENTO(miaConn);
                Genera_LIVING_EXPANDER(miaConn);
                Genera_LIVING_ICONA(miaConn);
                Genera_LIVING_LOGGER(miaConn);
                Genera_LIVING_MACRO(miaConn);
                Genera_LIVING_MESSAGGI(miaConn);
                Genera_LIVING_MESSAGGI_BUFF(miaConn);
                Genera_LIVING_MODI_INSERIMENTO(miaConn);
                Genera_LIVING_NUMTEL(miaConn);
                Genera_LIVING_PROXI(miaConn);
                Genera_LIVING_TASTIERE(miaConn);
                Genera_LIVING_TASTI_FG(miaConn);
                Genera_LIVING_TAST_MACRO(miaConn);
                Genera_LIVING_TERMINALI(miaConn);
                Genera_LIVING_TIMER_EXCEPTION(miaConn);
                Genera_LIVING_TIMER_WOD(miaConn);
                Genera_LIVING_USCITE(miaConn);
                Genera_LIVING_VETTORE_TERMINALI(miaConn);
                Genera_LIVING_ZONE(miaConn);
                Genera_LIVING_DEV_PRESENTI(miaConn);
                Genera_LIVING_CENTRALE(miaConn);


                FbCommand Cmd = new FbCommand();
                Cmd = null;

                DataSet DataSet1 = new DataSet();
                FbDataAdapter Dap1 = null;
                FbCommandBuilder Cmdb1 = null;

                #region Setto nuova versione DB


                try
                {
                    // The version update uses a transaction separate from the ones used to create
                    // the tables; the tables are already committed when this step starts.
                    fbTrans = miaConn.BeginTransaction();
                    Cmd = new FbCommand("SELECT * FROM DATABASE_VER", miaConn, fbTrans);

                    Dap1 = new FbDataAdapter(Cmd);
                    // The command builder derives the UPDATE statement that Dap1.Update runs from
                    // the SELECT command. Without it, Update would have no command for the
                    // modified row.
                    Cmdb1 = new FbCommandBuilder(Dap1);

                    Dap1.Fill(DataSet1, "DATABASE_VER");
                    // Rows[0] requires at least one row. An empty DATABASE_VER throws
                    // IndexOutOfRangeException, which is not an FbException, so neither handler
                    // here catches it.
                    DataRow row1 = DataSet1.Tables["DATABASE_VER"].Rows[0];
                    // NUMEROSERIE is written as 0 in every version step.
                    row1["NUMEROSERIE"] = 0;
                    row1["VERSIONE"] = 204;
                    // Only the changed row is sent; Update issues an UPDATE for it within fbTrans.
                    Dap1.Update(DataSet1, "DATABASE_VER");


                    fbTrans.Commit();
                }
                catch (FbException ex)
                {
                    // A failed version write is reported and rolled back, but execution then
                    // reaches return true, so the caller cannot tell that the version was not
                    // changed.
                    for (int i = 0; i < ex.Errors.Count; i++)
                        MessageBox.Show(System.Linq.Enumerable.ElementAt(ex.Errors, i).Message);
                    if (fbTrans != null)
                        fbTrans.Rollback();
                }
                #endregion
                return true;
            }
            catch (FbException ex)
            {
                for (int i = 0; i < ex.Errors.Count; i++)
                    MessageBox.Show(System.Linq.Enumerable.ElementAt(ex.Errors, i).Message);
                return false;
            }
        }

        /// <summary>
        /// Upgrade step from 202 to 203. It generates the LINE_ tables, but not LINE_ZONE3 or
        /// LINE_ZONE4, which CreaTabelleLine handles. It then sets VERSIONE to 203.
        /// </summary>
        private bool Aggiorna_202_203(FbConnection miaConn)
        {
            try
            {
                Genera_LINE_ALIM(miaConn);
                Genera_LINE_CENTRALE(miaConn);
                Genera_LINE_EQUATION(miaConn);
                Genera_LINE_EQUATION_ITEM(miaConn);
                Genera_LINE_ESTINZIONE(miaConn);
                Genera_LINE_FESTIVITA(miaConn);
                Genera_LINE_LOGGER(miaConn);
                Genera_LINE_OUT(miaConn);
                Genera_LINE_TIMERS(miaConn);
                Genera_LINE_ZONE(miaConn);
                Genera_LINE_ZONE1(miaConn);
                Genera_LINE_ZONE2(miaConn);


                FbCommand Cmd = new FbCommand();
                Cmd = null;

                DataSet DataSet1 = new DataSet();
                FbDataAdapter Dap1 = null;
                FbCommandBuilder Cmdb1 = null;

                #region Setto nuova versione DB


                try
                {
                    fbTrans = miaConn.BeginTransaction();
                    Cmd = new FbCommand("SELECT * FROM DATABASE_VER", miaConn, fbTrans);

                    Dap1 = new FbDataAdapter(Cmd);
                    Cmdb1 = new FbCommandBuilder(Dap1);

                    Dap1.Fill(DataSet1, "DATABASE_VER");
                    DataRow row1 = DataSet1.Tables["DATABASE_VER"].Rows[0];
                    row1["NUMEROSERIE"] = 0;
                    // Same read-modify-update of the first DATABASE_VER row as in the 203→204
                    // step, with the value 203.
                    row1["VERSIONE"] = 203;
                    Dap1.Update(DataSet1, "DATABASE_VER");


                    fbTrans.Commit();
                }
                catch (FbException ex)
                {
                    for (int i = 0; i < ex.Errors.Count; i++)
                        MessageBox.Show(System.Linq.Enumerable.ElementAt(ex.Errors, i).Message);
                    if (fbTrans != null)
                        fbTrans.Rollback();
                }
                #endregion
                return true;
            }
            catch (FbException ex)
            {
                for (int i = 0; i < ex.Errors.Count; i++)
                    MessageBox.Show(System.Linq.Enumerable.ElementAt(ex.Errors, i).Message);
                return false;
            }
        }

        /// <summary>
        /// Upgrade step from 201 to 202. It alters two SP_ tables and then records version 202.
        /// This step returns true on every path that ends in a caught FbException.
        /// </summary>
        private bool Aggiorna_201_202(FbConnection miaConn)
        {
            try
            {

                Altera_SP_PANELCONFIGURATION(miaConn);
                Altera_SP_NEWTABLE(miaConn);


                FbCommand Cmd = new FbCommand();
                Cmd = null;

                DataSet DataSet1 = new DataSet();
                FbDataAdapter Dap1 = null;
                FbCommandBuilder Cmdb1 = null;

                #region Setto nuova versione DB


                try
                {
                    fbTrans = miaConn.BeginTransaction();
                    Cmd = new FbCommand("SELECT * FROM DATABASE_VER", miaConn, fbTrans);

                    Dap1 = new FbDataAdapter(Cmd);
                    Cmdb1 = new FbCommandBuilder(Dap1);

                    Dap1.Fill(DataSet1, "DATABASE_VER");
                    DataRow row1 = DataSet1.Tables["DATABASE_VER"].Rows[0];
                    row1["NUMEROSERIE"] = 0;
                    row1["VERSIONE"] = 202;
                    Dap1.Update(DataSet1, "DATABASE_VER");


                    fbTrans.Commit();
                }
                catch (FbException ex)
                {
                    for (int i = 0; i < ex.Errors.Count; i++)
                        MessageBox.Show(System.Linq.Enumerable.ElementAt(ex.Errors, i).Message);
                    if (fbTrans != null)
                        fbTrans.Rollback();
                }
                #endregion
            }
            catch (FbException ex)
            {
                for (int i = 0; i < ex.Errors.Count; i++)
                    MessageBox.Show(System.Linq.Enumerable.ElementAt(ex.Errors, i).Message);
                if (fbTrans != null)
                    fbTrans.Rollback();
            }
            return true;
        }

        /// <summary>
        /// Upgrade step from 200 to 201. It generates EQUATION, SW_DATA and SMALL_LOGGER, alters
        /// two SMALL_ tables, then records version 201.
        /// </summary>
        private bool Aggiorna_200_201(FbConnection miaConn)
        {
            try
            {
                
                Genera_EQUATION(miaConn);

                Genera_SW_DATA(miaConn);

                Genera_SMALL_LOGGER(miaConn);

                Altera_SMALL_CENTRALE(miaConn);
                Altera_SMALL_TIMERS(miaConn);
                 

                FbCommand Cmd = new FbCommand();
                Cmd = null;

                DataSet DataSet1 = new DataSet();
                FbDataAdapter Dap1 = null;
                FbCommandBuilder Cmdb1 = null;

                #region Setto nuova versione DB


                    try
                    {
                        fbTrans = miaConn.BeginTransaction();
                        Cmd = new FbCommand("SELECT * FROM DATABASE_VER", miaConn, fbTrans);

                        Dap1 = new FbDataAdapter(Cmd);
                        Cmdb1 = new FbCommandBuilder(Dap1);

                        Dap1.Fill(DataSet1, "DATABASE_VER");
                        DataRow row1 = DataSet1.Tables["DATABASE_VER"].Rows[0];
                        row1["NUMEROSERIE"] = 0;
                        row1["VERSIONE"] = 201;
                        Dap1.Update(DataSet1, "DATABASE_VER");


                        fbTrans.Commit();
                    }
                    catch (FbException ex)
                    {
                        for (int i = 0; i < ex.Errors.Count; i++)
                            MessageBox.Show(System.Linq.Enumerable.ElementAt(ex.Errors, i).Message);
                        if (fbTrans != null)
                            fbTrans.Rollback();
                    }
                    #endregion
                return true;
            }
            catch (FbException ex)
            {
                for (int i = 0; i < ex.Errors.Count; i++)
                    MessageBox.Show(System.Linq.Enumerable.ElementAt(ex.Errors, i).Message);
                return false;
            }
        }

        /// <summary>
        /// First upgrade step, from 100 to 200. It generates NEW_TABLE, the SMALL_ tables and the
        /// SP_ tables, then adds the version row with the value 200.
        /// </summary>
        private bool Aggiorna_100_200(FbConnection miaConn)
        {
            try
            {
                Genera_NEW_TABLE(miaConn);

                Genera_SMALL_CENTRALE(miaConn);
                Genera_SMALL_DEVICES(miaConn);
                Genera_SMALL_FESTIVITA(miaConn);
                Genera_SMALL_TIMERS(miaConn);
                Genera_SMALL_ZONE(miaConn);
                Genera_SMALL_BELLMAP(miaConn);

                Genera_SP_EQUATION_ITEM(miaConn);
                Genera_SP_ETHERNET(miaConn);
                Genera_SP_ETHERNET_EMAIL(miaConn);
                Genera_SP_ETHERNET_LINE(miaConn);
                Genera_SP_EXPIO(miaConn);
                Genera_SP_EXPIOLINE(miaConn);
                Genera_SP_IP(miaConn);
                Genera_SP_LED(miaConn);
                Genera_SP_LED_VM(miaConn);
                Genera_SP_LOGDATA(miaConn);
                Genera_SP_LOGGER(miaConn);
                Genera_SP_LOGGERFILTERS(miaConn);
                Genera_SP_LOGGERFILTERS_ELEMENTO(miaConn);
                Genera_SP_LOOP(miaConn);
                Genera_SP_LOOPDEVICE(miaConn);
                Genera_SP_NAC(miaConn);
                Genera_SP_PANELCONFIGURATION(miaConn);
                Genera_SP_PATTERNS(miaConn);
                Genera_SP_SCHEDATEL(miaConn);
                Genera_SP_SCHEDATEL_AZTEL(miaConn);
                Genera_SP_SCHEDATEL_CALLS(miaConn);
                Genera_SP_SCHEDATEL_MESS(miaConn);
                Genera_SP_SCHEDATEL_RUB(miaConn);
                Genera_SP_SWDATA(miaConn);
                Genera_SP_TESTIAGGIUNTIVI(miaConn);
                Genera_SP_TIMERS(miaConn);
                Genera_SP_ZONE(miaConn);
                // Genera_SP_DATABASEVER is called last, just before the version row is written
                // below.
                Genera_SP_DATABASEVER(miaConn);


                FbCommand Cmd = new FbCommand();
                Cmd = null;

                DataSet DataSet1 = new DataSet();
                FbDataAdapter Dap1 = null;
                FbCommandBuilder Cmdb1 = null;

                #region Setto nuova versione DB


                    try
                    {
                        fbTrans = miaConn.BeginTransaction();
                        Cmd = new FbCommand("SELECT * FROM DATABASE_VER", miaConn, fbTrans);

                        Dap1 = new FbDataAdapter(Cmd);
                        Cmdb1 = new FbCommandBuilder(Dap1);

                        Dap1.Fill(DataSet1, "DATABASE_VER");
                        // This step adds a new row rather than editing Rows[0]. It expects
                        // DATABASE_VER to have no row yet, and later steps rely on the row it
                        // creates.
                        DataRow row1 = DataSet1.Tables["DATABASE_VER"].NewRow();
                        row1["NUMEROSERIE"] = 0;
                        row1["VERSIONE"] = 200;
                        DataSet1.Tables["DATABASE_VER"].Rows.Add(row1);
                        // With an added row, Update sends an INSERT built by the command builder
                        // instead of an UPDATE.
                        Dap1.Update(DataSet1, "DATABASE_VER");


                        fbTrans.Commit();
                    }
                    catch (FbException ex)
                    {
                        for (int i = 0; i < ex.Errors.Count; i++)
                            MessageBox.Show(System.Linq.Enumerable.ElementAt(ex.Errors, i).Message);
                        if (fbTrans != null)
                            fbTrans.Rollback();
                    }
                    #endregion
                return true;
            }
            catch (FbException ex)
            {
                for (int i = 0; i < ex.Errors.Count; i++)
                    MessageBox.Show(System.Linq.Enumerable.ElementAt(ex.Errors, i).Message);
                return false;
            }
        }

        /// <summary>
        /// Creates NEW_TABLE and grants rights on it in one transaction, and reports any failure
        /// with the same 4903 message. It follows the same pattern as Genera_LINE_ZONE3.
        /// </summary>
        private void Genera_NEW_TABLE(FbConnection miaConn)
        {
            try
            {

                fbTrans = null;
                FbCommand Cmd = new FbCommand();
                fbTrans = miaConn.BeginTransaction();

                Cmd.Connection = miaConn;
                Cmd.Transaction = fbTrans;

                // The key is three columns, NUMEROSERIE, CENTRALE and GRUPPO, so one row is
                // allowed per group of each panel within a serial number.
                Cmd.CommandText = "CREATE TABLE NEW_TABLE(NUMEROSERIE Integer NOT NULL,CENTRALE Smallint NOT NULL,GRUPPO Smallint NOT NULL,ACTIVATION_TIME Bigint,DEACTIVATION_TIME Bigint,FUNZ_SU_ATTIVAZIONI Integer,FUNZ_SU_DISATTIVAZIONE Integer,FL_ENABLED Smallint,FL_FORCEDEACTIVATION Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_4 Smallint,NEW_FIELD_3 Smallint,CONSTRAINT PK_NEW_TABLE PRIMARY KEY (NUMEROSERIE,CENTRALE,GRUPPO));";
                Cmd.Prepare();
                Cmd.ExecuteNonQuery();

                Cmd.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON NEW_TABLE TO  SYSDBA WITH GRANT OPTION;";
                Cmd.Prepare();
                Cmd.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null)
                    fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " NEW_TABLE");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only during explicit disposal, not
            // when called from a finalizer, and only if the designer created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UpdateDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 27);
            this.Name = "UpdateDatabase";
            this.Text = "UpdateDatabase";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
