/*
 * Builds and extends tables of a Firebird database, with one method per table, each working on the
 * connection the caller passes in. Every method resets the shared fbTrans field, opens its own
 * transaction and binds a single FbCommand to it. It then runs a CREATE TABLE followed by a GRANT
 * of all table privileges to SYSDBA, or a single ALTER TABLE, and commits, so each table succeeds
 * or fails on its own. On any exception the method sets SplashScreen.fl_ChiudiSplash, rolls back,
 * shows a looked-up message with the table name and returns normally, so callers never see the
 * exception. Because the transaction lives in the shared fbTrans field, these calls must run one
 * after another, and each ALTER needs its table to exist already.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using myLib;
using System.Data.OleDb;
using globaldef;
using Personal;
using System.Data.Odbc;
using Infragistics.Win.UltraWinExplorerBar;
using FirebirdSql.Data.FirebirdClient;
using Infragistics.Win.Printing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Translator;

namespace AbilityProj {
    public partial class UpdateDatabase : System.Windows.Forms.Form {

        #region create tables

        /// <summary>
        /// Creates SP_PANELCONFIGURATION keyed on (NUMEROSERIE, PROGRESSIVO), so one NUMEROSERIE
        /// can hold several rows told apart by PROGRESSIVO. For example, rows (5,0) and (5,1)
        /// coexist, but a second (5,1) is rejected. If the table already exists, the CREATE fails
        /// and control goes to the catch.
        /// </summary>
        private void Genera_SP_PANELCONFIGURATION(FbConnection miaConn) {

            try {
                // The shared field is cleared first so that, if BeginTransaction throws, the catch
                // sees null and skips Rollback. Otherwise it would act on the transaction left
                // from an earlier call, which that call already committed.
                fbTrans = null;
                FbCommand c = new FbCommand();
                // The transaction is started before it is attached to the command, and both
                // statements below run inside it. The GRANT therefore becomes durable only
                // together with the CREATE.
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "CREATE TABLE SP_PANELCONFIGURATION(NUMEROSERIE Integer NOT NULL,PROGRESSIVO Smallint NOT NULL,ISPRESENTE Smallint,LABEL Varchar(40),TIPOCENTRALE Smallint,MAXLOOPBASE Smallint,LOCKSILENCETIME Integer,AUTOSILENCETIME Integer,CLEARSILENCETIME Integer,DELAYMISSINGTIME Integer,INIMCODE Char(10),DELAYEDBATTERYTEST Integer,TESTONALARM Smallint,TESTONEARLYWARNING Smallint,TESTONEVACUATE Smallint,TESTONFAULT Smallint,TESTONPREALARM Smallint,TESTONSUPERVISORY Smallint,TESTONWATERFLOW Smallint,SW_ADD_ALLARME Smallint,SW_ADD_STANDBY Smallint,SW_AUTONOMIA_ALLARME Smallint,SW_AUTONOMIA_STANDBY Smallint,SW_FATTOREEFFICENZA Smallint,PANELOPTIONS Smallint,PANEL_VIEWED Bigint,ENABROADCAST Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,POSTRESETQUIETTIME Integer,BR Varchar(40),FW Varchar(40),ID Varchar(40),L Varchar(40),PROT Varchar(40),CONSTRAINT PK_SP_PANELCONFIGURATION PRIMARY KEY (NUMEROSERIE,PROGRESSIVO));";
                // Each statement is prepared right after its text is set and before it runs. The
                // same command object is reused for the GRANT by replacing CommandText.
                c.Prepare();
                c.ExecuteNonQuery();

                // Gives SYSDBA every privilege on the new table, with the right to pass them on.
                // It shares the CREATE's transaction, so if it fails the table creation is rolled
                // back too.
                c.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_PANELCONFIGURATION TO  SYSDBA WITH GRANT OPTION;";
                c.Prepare();
                c.ExecuteNonQuery();
                fbTrans.Commit();

            } catch {
                // Any exception from either statement or from the commit lands here. The flag is
                // set before the message box is shown. The rollback runs only if a transaction was
                // obtained. The text looked up under 4903 in _DatiGlobali.StringheGlobali,
                // followed by the table name, is displayed. The exception itself is discarded.
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " SP_PANELCONFIGURATION");
            }
        }
        /// <summary>
        /// SP_PATTERNS is keyed on three columns, (NUMEROSERIE, NUMEROPATTERN, PROGRESSIVO). For
        /// example, (5,2,0) and (5,2,1) are separate rows under pattern 2 of serial 5, while a
        /// repeated (5,2,1) violates the key.
        /// </summary>
        private void Genera_SP_PATTERNS(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "CREATE TABLE SP_PATTERNS(NUMEROSERIE Integer NOT NULL,NUMEROPATTERN Smallint NOT NULL,PROGRESSIVO Smallint NOT NULL,ACTIVATION Bigint,PERIOD Integer,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_PATTERNS PRIMARY KEY (NUMEROSERIE,NUMEROPATTERN,PROGRESSIVO));";
                c.Prepare();
                c.ExecuteNonQuery();

                c.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_PATTERNS TO  SYSDBA WITH GRANT OPTION;";
                c.Prepare();
                c.ExecuteNonQuery();
                // Nothing this method did persists until this commit. A failure anywhere above
                // leaves neither the table nor the grant behind.
                fbTrans.Commit();

            } catch {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " SP_PATTERNS");
            }
        }
        /// <summary>
        /// SP_SCHEDATEL uses the same two-column key shape as SP_PANELCONFIGURATION: rows are
        /// unique per (NUMEROSERIE, PROGRESSIVO).
        /// </summary>
        private void Genera_SP_SCHEDATEL(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "CREATE TABLE SP_SCHEDATEL(NUMEROSERIE Integer NOT NULL,PROGRESSIVO Smallint NOT NULL,OPZIONI Smallint,RITARDO_START Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_SCHEDATEL PRIMARY KEY (NUMEROSERIE,PROGRESSIVO));";
                c.Prepare();
                c.ExecuteNonQuery();

                c.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_SCHEDATEL TO  SYSDBA WITH GRANT OPTION;";
                c.Prepare();
                c.ExecuteNonQuery();
                fbTrans.Commit();

            } catch {
                SplashScreen.fl_ChiudiSplash = true;
                // When the exception comes from BeginTransaction itself, fbTrans is still null
                // from the reset above, so only the message is shown.
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " SP_SCHEDATEL");
            }
        }
        /// <summary>
        /// SP_SCHEDATEL_AZTEL adds CENTRALE to the key, so the same (NUMEROSERIE, PROGRESSIVO) pair
        /// may appear once per CENTRALE value. For example, (5,1,0) and (5,1,3) are both allowed.
        /// </summary>
        private void Genera_SP_SCHEDATEL_AZTEL(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                // TRIGGER is a reserved word in Firebird SQL, so the column is written as a
                // double-quoted identifier through the C# escape. Quoted identifiers are
                // case-sensitive, so queries must also write it as "TRIGGER" in quotes and in
                // upper case.
                c.CommandText = "CREATE TABLE SP_SCHEDATEL_AZTEL(NUMEROSERIE Integer NOT NULL,PROGRESSIVO Smallint NOT NULL,CENTRALE Smallint NOT NULL,DESCRIZIONE Varchar(40),MASKPANEL Bigint,MASKZONA_A Bigint,MASKZONA_B Bigint,POINTMASK Bigint,FOLLOWSIGNAL Smallint,ZONA_A Smallint,ZONA_B Smallint,ZONA_C Smallint,GROUP_1 Smallint,GROUP_2 Smallint,GROUP_3 Smallint,POINTTRIGGER Smallint,LOOPTRIGGER Smallint,IDEVENTODA Smallint,IDEVENTOA Smallint,ZONADA Smallint,ZONAA Smallint,LOOPPUNTO Smallint,PUNTODA Smallint,PUNTOA Smallint,DACENTRALI  Bigint,CIDCLASSCODE Smallint,CODEV0 Char(10),CODEV1 Char(10),CODEV2 Char(10),CODEV3 Char(10),OPZIONI Smallint,\"TRIGGER\" Smallint,MASKMESSAGGIVOC Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_SCHEDATEL_AZTEL PRIMARY KEY (NUMEROSERIE,PROGRESSIVO,CENTRALE));";
                c.Prepare();
                c.ExecuteNonQuery();

                c.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_SCHEDATEL_AZTEL TO  SYSDBA WITH GRANT OPTION;";
                c.Prepare();
                c.ExecuteNonQuery();
                fbTrans.Commit();

            } catch {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " SP_SCHEDATEL_AZTEL");
            }
        }
        /// <summary>
        /// SP_SCHEDATEL_CALLS has the same three-column key as SP_SCHEDATEL_AZTEL. Its data columns
        /// form two parallel sets with CE_ and CL_ prefixes, each holding a client code, four CODEV
        /// values, a phone number and a protocol.
        /// </summary>
        private void Genera_SP_SCHEDATEL_CALLS(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "CREATE TABLE SP_SCHEDATEL_CALLS(NUMEROSERIE Integer NOT NULL,PROGRESSIVO Smallint NOT NULL,CENTRALE Smallint NOT NULL,CE_CODICECLIENTE Varchar(40),CE_CODEV0 Smallint,CE_CODEV1 Smallint,CE_CODEV2 Smallint,CE_CODEV3 Smallint,CE_NUMEROTEL Varchar(40),CE_PROTOCOLLO Integer,CL_CODICECLIENTE Varchar(40),CL_CODEV0 Smallint,CL_CODEV1 Smallint,CL_CODEV2 Smallint,CL_CODEV3 Smallint,CL_NUMEROTEL Varchar(40),CL_PROTOCOLLO Integer,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_SCHEDATEL_CALLS PRIMARY KEY (NUMEROSERIE,PROGRESSIVO,CENTRALE));";
                c.Prepare();
                c.ExecuteNonQuery();

                c.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_SCHEDATEL_CALLS TO  SYSDBA WITH GRANT OPTION;";
                c.Prepare();
                c.ExecuteNonQuery();
                // The CREATE and GRANT are committed as one unit, as in every method of this file.
                fbTrans.Commit();

            } catch {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " SP_SCHEDATEL_CALLS");
            }
        }
        /// <summary>
        /// SP_SCHEDATEL_MESS is keyed on (NUMEROSERIE, PROGRESSIVO, CENTRALE) and stores a single
        /// DESCRIZIONE per key, plus the four NEW_FIELD columns that nearly every table here also
        /// carries.
        /// </summary>
        private void Genera_SP_SCHEDATEL_MESS(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "CREATE TABLE SP_SCHEDATEL_MESS(NUMEROSERIE Integer NOT NULL,PROGRESSIVO Smallint NOT NULL,CENTRALE Smallint NOT NULL,DESCRIZIONE Varchar(40),NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_SCHEDATEL_MESS PRIMARY KEY (NUMEROSERIE,PROGRESSIVO,CENTRALE));";
                c.Prepare();
                c.ExecuteNonQuery();

                c.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_SCHEDATEL_MESS TO  SYSDBA WITH GRANT OPTION;";
                c.Prepare();
                c.ExecuteNonQuery();
                fbTrans.Commit();

            } catch {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " SP_SCHEDATEL_MESS");
            }
        }
        /// <summary>
        /// SP_SCHEDATEL_RUB uses the same three-column key. PROTOCOLLO is Smallint here, while the
        /// protocol columns of SP_SCHEDATEL_CALLS are Integer, so values copied between them must
        /// fit the Smallint range of -32768 to 32767.
        /// </summary>
        private void Genera_SP_SCHEDATEL_RUB(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "CREATE TABLE SP_SCHEDATEL_RUB(NUMEROSERIE Integer NOT NULL,PROGRESSIVO Smallint NOT NULL,CENTRALE Smallint NOT NULL,DESCRIZIONE Varchar(40),NUMERO Varchar(40),CODICE_CLIENTE Varchar(40),PROTOCOLLO Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_SCHEDATEL_RUB PRIMARY KEY (NUMEROSERIE,PROGRESSIVO,CENTRALE));";
                c.Prepare();
                c.ExecuteNonQuery();

                c.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_SCHEDATEL_RUB TO  SYSDBA WITH GRANT OPTION;";
                c.Prepare();
                c.ExecuteNonQuery();
                fbTrans.Commit();

            } catch {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " SP_SCHEDATEL_RUB");
            }
        }
        /// <summary>
        /// In SP_SWDATA the key order (NUMEROSERIE, CENTRALE, PROGRESSIVO) differs from the column
        /// order, where SEL, ORD and LIV come before CENTRALE. Code relying on key order, such as
        /// the index order of the primary key, must follow the CONSTRAINT clause rather than the
        /// column list.
        /// </summary>
        private void Genera_SP_SWDATA(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "CREATE TABLE SP_SWDATA(NUMEROSERIE Integer NOT NULL,SEL Smallint,ORD Smallint,LIV Smallint,CENTRALE Smallint NOT NULL,PROGRESSIVO Smallint NOT NULL,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_SWDATA PRIMARY KEY (NUMEROSERIE,CENTRALE,PROGRESSIVO));";
                c.Prepare();
                c.ExecuteNonQuery();

                c.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_SWDATA TO  SYSDBA WITH GRANT OPTION;";
                c.Prepare();
                c.ExecuteNonQuery();
                // If this commit throws, the catch still finds fbTrans set and calls Rollback on
                // it.
                fbTrans.Commit();

            } catch {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " SP_SWDATA");
            }
        }
        /// <summary>
        /// SP_TESTIAGGIUNTIVI is keyed on (NUMEROSERIE, NUMEROTESTO, PROGRESSIVO), so a text number
        /// can span several PROGRESSIVO rows of up to 40 characters each in TESTO.
        /// </summary>
        private void Genera_SP_TESTIAGGIUNTIVI(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "CREATE TABLE SP_TESTIAGGIUNTIVI(NUMEROSERIE Integer NOT NULL,NUMEROTESTO Smallint NOT NULL,PROGRESSIVO Smallint NOT NULL,TESTO Varchar(40),NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_TESTIAGGIUNTIVI PRIMARY KEY (NUMEROSERIE,NUMEROTESTO,PROGRESSIVO));";
                c.Prepare();
                c.ExecuteNonQuery();

                c.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_TESTIAGGIUNTIVI TO  SYSDBA WITH GRANT OPTION;";
                c.Prepare();
                c.ExecuteNonQuery();
                fbTrans.Commit();

            } catch {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " SP_TESTIAGGIUNTIVI");
            }
        }
        /// <summary>
        /// SP_TIMERS is keyed on (NUMEROSERIE, NUMEROTIMER, PROGRESSIVO). Each FASCIA1 and FASCIA2
        /// start and stop time is split into separate Smallint hour and minute columns rather than
        /// stored as a single time value.
        /// </summary>
        private void Genera_SP_TIMERS(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "CREATE TABLE SP_TIMERS(NUMEROSERIE Integer NOT NULL,NUMEROTIMER Smallint NOT NULL,PROGRESSIVO Smallint NOT NULL,LABEL Varchar(40),FASCIA1_ORASTART Smallint,FASCIA1_MINSTART Smallint,FASCIA1_ORASTOP Smallint,FASCIA1_MINSTOP Smallint,FASCIA2_ORASTART Smallint,FASCIA2_MINSTART Smallint,FASCIA2_ORASTOP Smallint,FASCIA2_MINSTOP Smallint,FLAGS Bigint,GIORNO Smallint,MESE Smallint,ANNO Smallint,FUNZSUATTIVAZIONE Integer,FUNZSUDISATTIVAZIONE Integer,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_TIMERS PRIMARY KEY (NUMEROSERIE,NUMEROTIMER,PROGRESSIVO));";
                c.Prepare();
                c.ExecuteNonQuery();

                c.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_TIMERS TO  SYSDBA WITH GRANT OPTION;";
                c.Prepare();
                c.ExecuteNonQuery();
                fbTrans.Commit();

            } catch {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                // The table name appended after the looked-up text is the only way the message
                // identifies which of these methods failed.
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " SP_TIMERS");
            }
        }
        /// <summary>
        /// SP_ZONE is keyed on (NUMEROSERIE, NUMEROZONA, PROGRESSIVO). Most of its mask and time
        /// columns are Bigint, but NIGHTEVACUATEDELAY and EXTINGUISHDELAY are Integer and ZONARULES
        /// is Smallint, which matters when values are moved between them.
        /// </summary>
        private void Genera_SP_ZONE(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "CREATE TABLE SP_ZONE(NUMEROSERIE Integer NOT NULL,NUMEROZONA Smallint NOT NULL,PROGRESSIVO Smallint NOT NULL,LABEL Varchar(40),OUTGROUPMASK1 Bigint,OUTGROUPMASK2 Bigint,OUTGROUPMASK3 Bigint,GROUPCONDMASKINHIBIT Bigint,GROUPCONDMASKACTIVATE Bigint,PREALARMTIME Bigint,VERIFYTIME Bigint,IGNORETIME Bigint,RECOGNIZETIME Bigint,DOUBLEALARMWINDOW Bigint,DAYEVACUATEDELAY Bigint,ZONARULES Smallint,GROUP1 Bigint,GROUP2 Bigint,GROUP3 Bigint,GROUPCONDITION Bigint,INHIBITMODE Bigint,TESTO_SU_ALLARME Smallint,TESTO_SU_GUASTO Smallint,NIGHTEVACUATEDELAY Integer,EXTINGUISHDELAY Integer,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_ZONE PRIMARY KEY (NUMEROSERIE,NUMEROZONA,PROGRESSIVO));";
                c.Prepare();
                c.ExecuteNonQuery();

                c.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_ZONE TO  SYSDBA WITH GRANT OPTION;";
                c.Prepare();
                c.ExecuteNonQuery();
                fbTrans.Commit();

            } catch {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " SP_ZONE");
            }
        }
        /// <summary>
        /// The table actually created is DATABASE_VER, keyed on NUMEROSERIE alone, so it holds at
        /// most one VERSIONE per serial number. A second insert for the same NUMEROSERIE fails, and
        /// changing the version needs an UPDATE.
        /// </summary>
        private void Genera_SP_DATABASEVER(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "CREATE TABLE DATABASE_VER(NUMEROSERIE Integer NOT NULL,VERSIONE Smallint NOT NULL,CONSTRAINT PK_DATABASE_VER PRIMARY KEY (NUMEROSERIE));";
                c.Prepare();
                c.ExecuteNonQuery();

                c.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON DATABASE_VER TO  SYSDBA WITH GRANT OPTION;";
                c.Prepare();
                c.ExecuteNonQuery();
                fbTrans.Commit();

            } catch {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + "SP_DATABASEVER");
            }
        }

        #endregion

        #region alter tables

        /// <summary>
        /// Adds 18 SMALLINT columns to SP_PANELCONFIGURATION in one ALTER statement, so
        /// SP_PANELCONFIGURATION must already exist. If any one of the columns is already present,
        /// the whole statement fails, none of the columns is added, and the catch reports it.
        /// Running this twice therefore shows the error message.
        /// </summary>
        private void Altera_SP_PANELCONFIGURATION(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "ALTER TABLE SP_PANELCONFIGURATION ADD SNDFIRE SMALLINT, ADD SNDDOUBLEFIRE SMALLINT, ADD SNDEVACUATE SMALLINT, ADD SNDEXTINCTION SMALLINT, ADD SNDINHIBIT SMALLINT, ADD SNDRELEASE SMALLINT, ADD SNDPREALARM SMALLINT, ADD SNDWATERFLOW SMALLINT, ADD SNDEARLYWARNING SMALLINT, ADD SNDFAULT SMALLINT, ADD SNDSUPERVISORY SMALLINT, ADD SNDMONITOR SMALLINT, ADD SNDDRILL SMALLINT, ADD SNDVOICE SMALLINT, ADD SNDDISABLE SMALLINT, ADD SNDTEST SMALLINT, ADD SNDGROUP SMALLINT, ADD SNDSIGNAL SMALLINT;";
                c.Prepare();
                c.ExecuteNonQuery();


                // Only the ALTER runs before this commit; no GRANT is issued here, unlike in the
                // create methods.
                fbTrans.Commit();

            } catch {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " PANELCONFIGURATION");
            }
        }
        /// <summary>
        /// Adds DESC_GRUPPO to NEW_TABLE, which none of the methods in this file create, so that
        /// table must already exist on the connection. As with the other ALTER, a second run fails
        /// because the column is already there, and the transaction is rolled back.
        /// </summary>
        private void Altera_SP_NEWTABLE(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "ALTER TABLE NEW_TABLE ADD DESC_GRUPPO VARCHAR(40);";
                c.Prepare();
                c.ExecuteNonQuery();


                fbTrans.Commit();

            } catch {
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " PANELCONFIGURATION");
            }
        }

        #endregion

        #region create line tables
        /// <summary>
        /// LINE_ALIM is keyed on NUMEROSERIE alone, so it holds at most one row of power-supply
        /// settings per serial number. Its extra columns are FIELD0 to FIELD5 rather than the
        /// NEW_FIELD_1 to NEW_FIELD_4 found in the SP_ tables.
        /// </summary>
        private void Genera_LINE_ALIM(FbConnection miaConn) {

            try {
                fbTrans = null;
                FbCommand c = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                c.Connection = miaConn;
                c.Transaction = fbTrans;

                c.CommandText = "CREATE TABLE LINE_ALIM(NUMEROSERIE Integer NOT NULL,RITARDOAVVMANCRETE Smallint,SW_ADD_ALLARME Smallint,SW_ADD_STANDBY Smallint,SW_AUTONOMIA_ALLARME Smallint,SW_AUTONOMIA_STANDBY Smallint,SW_FATTORE_EFFICIENZA Smallint,FIELD0 Smallint,FIELD1 Smallint,FIELD2 Smallint,FIELD3 Smallint,FIELD4 Smallint,FIELD5 Smallint,CONSTRAINT PK_LINE_ALIM PRIMARY KEY (NUMEROSERIE));";
                c.Prepare();
                c.ExecuteNonQuery();

                c.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_ALIM TO  SYSDBA WITH GRANT OPTION;";
                c.Prepare();
                c.ExecuteNonQuery();
                fbTrans.Commit();

            } catch {
                // Failure handling matches the other methods: the flag is set, a rollback runs if
                // a transaction was opened, and a message names LINE_ALIM. The caller continues
                // without knowing the table was not created.
                SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LINE_ALIM");
            }
        }


        #endregion

    }
}
