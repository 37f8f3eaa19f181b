/*
 * Adds thirteen SP_ tables to a Firebird database, one per method, using an open FbConnection
 * passed in by the caller. Every method follows the same path: clear the shared fbTrans field,
 * begin a transaction on the connection, run CREATE TABLE and then a GRANT to SYSDBA through one
 * prepared FbCommand, and commit both together. On any exception the method raises the
 * splash-screen close flag, rolls back, shows localized text 4903 followed by a table label, and
 * returns normally. fbTrans is a single field of the form, so these methods must run one after
 * another and never overlap on it.
 */
using System.Windows.Forms;

using myLib;
using GestioneDB;
using FirebirdSql.Data.FirebirdClient;

using globaldef;

namespace AbilityProj
{
    public partial class UpdateDatabase : Form
    {
        #region "Dichiarazioni delle funzioni di creazione delle tabelle"

        /// <summary>
        /// Creates SP_ETHERNET_LINE, keyed by NUMEROSERIE, CENTRALE and LINE. The exception is
        /// swallowed and the method returns as if it had succeeded, so a caller that needs the
        /// table cannot learn from this call whether it exists.
        /// </summary>
        private void Genera_SP_ETHERNET_LINE(FbConnection miaConn)
        {
            try
            {
                // Reset before BeginTransaction so that, if BeginTransaction itself throws, the
                // catch sees null and does not roll back a transaction that an earlier method left
                // in this field.
                fbTrans = null;
                FbCommand cmdUpdate = new FbCommand();
                // CREATE and GRANT share this transaction, and Firebird DDL is transactional, so
                // if the GRANT fails the rollback also removes the table just created.
                fbTrans = miaConn.BeginTransaction();
                cmdUpdate.Connection = miaConn;
                cmdUpdate.Transaction = fbTrans;
                // The composite key allows each (NUMEROSERIE, CENTRALE, LINE) triple once: rows
                // (1,0,3) and (1,1,3) can coexist, but a second (1,0,3) is rejected. FILE is a
                // quoted identifier, which Firebird treats as case-sensitive, so queries that
                // quote it must keep the upper-case spelling.
                cmdUpdate.CommandText = "CREATE TABLE SP_ETHERNET_LINE(NUMEROSERIE Integer NOT NULL,CENTRALE Smallint NOT NULL,LINE Smallint NOT NULL,\"FILE\" Varchar(500),SUBJ Varchar(500),OBJ Varchar(500),ABILI Smallint,IP Varchar(40),PROTO Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_ETHERNET_LINE PRIMARY KEY (NUMEROSERIE,CENTRALE,LINE));"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                // Gives SYSDBA full rights on the new table, with the power to pass them on; it
                // runs before Commit, so the table is never committed without the grant.
                cmdUpdate.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_ETHERNET_LINE TO  SYSDBA WITH GRANT OPTION;"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                // Reached only when both statements succeeded; the table and the grant become
                // permanent together.
                fbTrans.Commit();
            }
            catch
            {
                // The flag is set before the modal MessageBox, so whatever reads it already sees
                // it while the box waits for the user.
                Personal.SplashScreen.fl_ChiudiSplash = true;
                // Null here means BeginTransaction never returned, so there is nothing to undo;
                // otherwise both statements are undone, including a table already created when the
                // GRANT was the step that failed.
                if (fbTrans != null) fbTrans.Rollback();
                // Text 4903 is looked up in the global string table and the table label is
                // appended. For example, running this against a database that already holds
                // SP_ETHERNET_LINE makes CREATE TABLE fail, lands here, and ends the method
                // without rethrowing.
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_ETHERNET_LINE");
            }
        }

        /// <summary>
        /// Creates SP_EXPIO with the same transaction, grant and error handling as the other
        /// methods; its key (NUMEROSERIE, PROGRESSIVO) allows one row per progressive number within
        /// a serial number.
        /// </summary>
        private void Genera_SP_EXPIO(FbConnection miaConn)
        {
            try
            {
                fbTrans = null;
                FbCommand cmdUpdate = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                cmdUpdate.Connection = miaConn;
                cmdUpdate.Transaction = fbTrans;
                // PROGRESSIVO is a Smallint, so it ranges from -32768 to 32767. Like every table
                // in this file, SP_EXPIO ends with four Smallint columns, NEW_FIELD_1 to
                // NEW_FIELD_4.
                cmdUpdate.CommandText = "CREATE TABLE SP_EXPIO(NUMEROSERIE Integer NOT NULL,PROGRESSIVO Smallint NOT NULL,DESCRIZIONE Varchar(40),ENROLLED Smallint,ENABLED Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_EXPIO PRIMARY KEY (NUMEROSERIE,PROGRESSIVO));"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_EXPIO TO  SYSDBA WITH GRANT OPTION;"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                Personal.SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                // The message label matches the table name, so the user sees which table failed.
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_EXPIO");
            }
        }

        /// <summary>
        /// Creates SP_EXPIOLINE, whose key is (NUMEROSERIE, NUMLINE, CENTRALE) even though CENTRALE
        /// is declared after all the BI_ and BN_ columns; Firebird lets key columns sit anywhere in
        /// the column list.
        /// </summary>
        private void Genera_SP_EXPIOLINE(FbConnection miaConn)
        {
            try
            {
                fbTrans = null;
                FbCommand cmdUpdate = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                cmdUpdate.Connection = miaConn;
                cmdUpdate.Transaction = fbTrans;
                // Mask columns such as BI_MASKPANEL are Bigint (64 bits), while group and zone
                // numbers are Smallint. Values written here must fit those ranges: a Smallint
                // column cannot hold 40000, because its maximum is 32767.
                cmdUpdate.CommandText = "CREATE TABLE SP_EXPIOLINE(NUMEROSERIE Integer NOT NULL,NUMLINE Smallint NOT NULL,TIPOLOGY Smallint,BI_ALLZONES Bigint,BI_DESCRIZIONE Varchar(40),BI_GROUP1 Smallint,BI_GROUP2 Smallint,BI_GROUP3 Smallint,BI_INPUTOPTION Smallint,BI_MASKGROUP1 Bigint,BI_MASKGROUP2 Bigint,BI_MASKGROUP3 Bigint,BI_MASKPANEL Bigint,BI_MASKZONA_A Bigint,BI_MASKZONA_B Bigint,BI_SPECIALACTION Smallint,BI_TIPOLOGY Smallint,BI_ZONA_A Smallint,BI_ZONA_B Smallint,BI_ZONA_C Smallint,BN_DESCRIZIONE Varchar(40),BN_ENDURANCE Bigint,BN_FOLLOWSIGNAL Smallint,BN_GROUP1 Smallint,BN_GROUP2 Smallint,BN_GROUP3 Smallint,BN_GROUPPATTERN Smallint,BN_LOOPTRIGGER Smallint,BN_MASKPATTERN Bigint,BN_OUTMASKPANEL Bigint,BN_OUTMASKZONA_A Bigint,BN_OUTMASKZONA_B Bigint,BN_OUTPUTOPTION Smallint,BN_POINTMASK Bigint,BN_POINTTRIGGER Smallint,BN_ZONA_A Smallint,BN_ZONA_B Smallint,BN_ZONA_C Smallint,CENTRALE Smallint NOT NULL,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_EXPIOLINE PRIMARY KEY (NUMEROSERIE,NUMLINE,CENTRALE));"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_EXPIOLINE TO  SYSDBA WITH GRANT OPTION;"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                Personal.SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_EXPIOLINE");
            }
        }

        /// <summary>
        /// Creates SP_IP, with one row per (NUMEROSERIE, CENTRALE, NUMIP).
        /// </summary>
        private void Genera_SP_IP(FbConnection miaConn)
        {
            try
            {
                fbTrans = null;
                FbCommand cmdUpdate = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                cmdUpdate.Connection = miaConn;
                cmdUpdate.Transaction = fbTrans;
                // IP is Varchar(50), so an insert with a longer text is rejected by the database
                // rather than truncated.
                cmdUpdate.CommandText = "CREATE TABLE SP_IP(NUMEROSERIE Integer NOT NULL,CENTRALE Smallint NOT NULL,NUMIP Smallint NOT NULL,IP Varchar(50),PROTO Smallint,PORTA Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_IP PRIMARY KEY (NUMEROSERIE,CENTRALE,NUMIP));"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_IP TO  SYSDBA WITH GRANT OPTION;"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                Personal.SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_IP");
            }
        }

        /// <summary>
        /// Creates SP_LED. Its four-column key (NUMEROSERIE, NUMEROLED, NUMEROREPEATER,
        /// PROGRESSIVO) means the same progressive number may recur under different LED or repeater
        /// numbers.
        /// </summary>
        private void Genera_SP_LED(FbConnection miaConn)
        {
            try
            {
                fbTrans = null;
                FbCommand cmdUpdate = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                cmdUpdate.Connection = miaConn;
                cmdUpdate.Transaction = fbTrans;
                // TYPE is quoted like FILE in SP_ETHERNET_LINE; when quoting it, queries must use
                // the upper-case spelling. MASK is a Bigint.
                cmdUpdate.CommandText = "CREATE TABLE SP_LED(NUMEROSERIE Integer NOT NULL,NUMEROLED Smallint NOT NULL,NUMEROREPEATER Smallint NOT NULL,PROGRESSIVO Smallint NOT NULL,MASK Bigint,\"TYPE\" Smallint,POINT Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_LED PRIMARY KEY (NUMEROSERIE,NUMEROLED,NUMEROREPEATER,PROGRESSIVO));"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_LED TO  SYSDBA WITH GRANT OPTION;"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                Personal.SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_LED");
            }
        }

        /// <summary>
        /// Creates SP_LED_VM, keyed like SP_LED but without NUMEROLED, so one row per (NUMEROSERIE,
        /// NUMEROREPEATER, PROGRESSIVO).
        /// </summary>
        private void Genera_SP_LED_VM(FbConnection miaConn)
        {
            try
            {
                fbTrans = null;
                FbCommand cmdUpdate = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                cmdUpdate.Connection = miaConn;
                cmdUpdate.Transaction = fbTrans;
                // DESCRIZIONE here allows 20 characters, not the 40 used in the other tables, so
                // copying a description from one of them can exceed this limit.
                cmdUpdate.CommandText = "CREATE TABLE SP_LED_VM(NUMEROSERIE Integer NOT NULL,NUMEROREPEATER Smallint NOT NULL,PROGRESSIVO Smallint NOT NULL,VIEWMONITOR Smallint,DESCRIZIONE Varchar(20),NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_LED_VM PRIMARY KEY (NUMEROSERIE,NUMEROREPEATER,PROGRESSIVO));"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_LED_VM TO  SYSDBA WITH GRANT OPTION;"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                Personal.SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_LED_VM");
            }
        }

        /// <summary>
        /// Creates SP_LOGDATA, keyed by (NUMEROSERIE, PROGRESSIVO); the transaction handling
        /// matches the other methods.
        /// </summary>
        private void Genera_SP_LOGDATA(FbConnection miaConn)
        {
            try
            {
                fbTrans = null;
                FbCommand cmdUpdate = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                cmdUpdate.Connection = miaConn;
                cmdUpdate.Transaction = fbTrans;
                cmdUpdate.CommandText = "CREATE TABLE SP_LOGDATA(NUMEROSERIE Integer NOT NULL,PROGRESSIVO Smallint NOT NULL,DATA1 Smallint,DATA2 Smallint,LOGGERFILTER Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_LOGDATA PRIMARY KEY (NUMEROSERIE,PROGRESSIVO));"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_LOGDATA TO  SYSDBA WITH GRANT OPTION;"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                Personal.SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_LOGDATA");
            }
        }

        /// <summary>
        /// Creates SP_LOGGER. Its ELEMENTO and PROGRESSIVO key columns are Integer rather than
        /// Smallint, so they reach 2147483647 instead of 32767.
        /// </summary>
        private void Genera_SP_LOGGER(FbConnection miaConn)
        {
            try
            {
                fbTrans = null;
                FbCommand cmdUpdate = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                cmdUpdate.Connection = miaConn;
                cmdUpdate.Transaction = fbTrans;
                // BLOCK is quoted like FILE and TYPE elsewhere. CENTRALE is text of up to 40
                // characters here but a Smallint in the other tables, so comparing the two needs a
                // conversion.
                cmdUpdate.CommandText = "CREATE TABLE SP_LOGGER(NUMEROSERIE Integer NOT NULL,ELEMENTO Integer NOT NULL,PROGRESSIVO Integer NOT NULL,PUNTO Varchar(40),ZONA Varchar(40),CENTRALE Varchar(40),ORADATA Integer,POINT Smallint,\"BLOCK\" Smallint,PANEL Smallint,ZONE Smallint,TIPOEVENTO Smallint,LOGDETAILS Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_LOGGER PRIMARY KEY (NUMEROSERIE,ELEMENTO,PROGRESSIVO));"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_LOGGER TO  SYSDBA WITH GRANT OPTION;"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                Personal.SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                // The exception is not rethrown, so a caller running these methods in sequence
                // goes on to the next table after the user closes the box.
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_LOGGER");
            }
        }

        /// <summary>
        /// Creates SP_LOGGERFILTERS, keyed by (NUMEROSERIE, PROGRESSIVO).
        /// </summary>
        private void Genera_SP_LOGGERFILTERS(FbConnection miaConn)
        {
            try
            {
                fbTrans = null;
                FbCommand cmdUpdate = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                cmdUpdate.Connection = miaConn;
                cmdUpdate.Transaction = fbTrans;
                cmdUpdate.CommandText = "CREATE TABLE SP_LOGGERFILTERS(NUMEROSERIE Integer NOT NULL,PROGRESSIVO Smallint NOT NULL,NODEINFO_ADDRESS Smallint,LOGGERFILTERFLAGPROG Smallint,LOGGEROUTPUTFILTER Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_LOGGERFILTERS PRIMARY KEY (NUMEROSERIE,PROGRESSIVO));"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_LOGGERFILTERS TO  SYSDBA WITH GRANT OPTION;"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                Personal.SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_LOGGERFILTERS");
            }
        }

        /// <summary>
        /// Creates the table SP_LOGGERFILTERSELEMENTO, without the underscore that the method name
        /// carries; queries must use the name in the CREATE statement.
        /// </summary>
        private void Genera_SP_LOGGERFILTERS_ELEMENTO(FbConnection miaConn)
        {
            try
            {
                fbTrans = null;
                FbCommand cmdUpdate = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                cmdUpdate.Connection = miaConn;
                cmdUpdate.Transaction = fbTrans;
                // Unlike SP_LOGGERFILTERS, the key adds CENTRALE, so the same progressive number
                // may appear once per CENTRALE value.
                cmdUpdate.CommandText = "CREATE TABLE SP_LOGGERFILTERSELEMENTO(NUMEROSERIE Integer NOT NULL,PROGRESSIVO Smallint NOT NULL,LOGGERINPUTFILTER Smallint,RESETPANLEDARETE Smallint,TACITAZIONEPANELDARETE Smallint,CENTRALE Smallint NOT NULL,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_LOGGERFILTERSELEMENTO PRIMARY KEY (NUMEROSERIE,PROGRESSIVO,CENTRALE));"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_LOGGERFILTERSELEMENTO TO  SYSDBA WITH GRANT OPTION;"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                Personal.SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                // The label shown is SP_LOGGERFILTERS_ELEMENTO, which differs from the created
                // table's name.
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_LOGGERFILTERS_ELEMENTO");
            }
        }

        /// <summary>
        /// Creates SP_LOOP, keyed by (NUMEROSERIE, NUMEROLOOP, PROGRESSIVO).
        /// </summary>
        private void Genera_SP_LOOP(FbConnection miaConn)
        {
            try
            {
                fbTrans = null;
                FbCommand cmdUpdate = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                cmdUpdate.Connection = miaConn;
                cmdUpdate.Transaction = fbTrans;
                // MAXLENGTHCABLE is the only Integer column outside the key; the other numeric
                // columns are Smallint. TYPE is quoted as in SP_LED.
                cmdUpdate.CommandText = "CREATE TABLE SP_LOOP(NUMEROSERIE Integer NOT NULL,NUMEROLOOP Smallint NOT NULL,PROGRESSIVO Smallint NOT NULL,LABEL Varchar(40),STATUS_ENABLED Smallint,\"TYPE\" Smallint,BOARDOPTIONS Smallint,FIRMWARE Smallint,MAXNUMLEDON Smallint,MAXNUMREMOTEON Smallint,MAXLENGTHCABLE Integer,STATUS_ENROLLED Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_LOOP PRIMARY KEY (NUMEROSERIE,NUMEROLOOP,PROGRESSIVO));"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_LOOP TO  SYSDBA WITH GRANT OPTION;"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                Personal.SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                // A failure here rolls back only SP_LOOP's transaction; tables created by earlier
                // methods were already committed and stay in place.
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_LOOP");
            }
        }

        /// <summary>
        /// Creates SP_LOOPDEVICE, the widest table here, keyed by (NUMEROSERIE, NUMEROLOOPDEV,
        /// NUMLOOP, NUMCENTRALE); the panel column is NUMCENTRALE rather than the CENTRALE used in
        /// the other tables.
        /// </summary>
        private void Genera_SP_LOOPDEVICE(FbConnection miaConn)
        {
            try
            {
                fbTrans = null;
                FbCommand cmdUpdate = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                cmdUpdate.Connection = miaConn;
                cmdUpdate.Transaction = fbTrans;
                // DEVICE_ENDURANCE is Integer, while the ENDURANCE columns in SP_EXPIOLINE and
                // SP_NACS are Bigint, so values copied from those tables must fit the Integer
                // range.
                cmdUpdate.CommandText = "CREATE TABLE SP_LOOPDEVICE(NUMEROSERIE Integer NOT NULL,NUMEROLOOPDEV Smallint NOT NULL,NUMLOOP Smallint NOT NULL,NUMCENTRALE Smallint NOT NULL,DEVICE_DESCRIZIONE Varchar(40),DEVICE_MASKPANEL Bigint,DEVICE_MASKZONA_A Bigint,DEVICE_MASKZONA_B Bigint,DEVICE_ALLZONES Bigint,DEVICE_MASKGROUP1 Bigint,DEVICE_MASKGROUP2 Bigint,DEVICE_MASKGROUP3 Bigint,DEVICE_OUTMASKPANEL Bigint,DEVICE_OUTMASKZONA_A Bigint,DEVICE_OUTMASKZONA_B Bigint,DEVICE_POINTMASK Bigint,DEVICE_ENDURANCE Integer,DEVICE_OUTPUTOPTION Smallint,DEVICE_INPUTOPTION Smallint,DEVICE_SPECIALACTION Smallint,DEVICE_FOLLOWSIGNAL Smallint,DEVICE_TYPOLOGY Smallint,DEVICE_TYPE Smallint,DEVICE_DAYSENSITIVITY Smallint,DEVICE_NIGHTSENSITIVITY Smallint,DEVICE_EWSENSITIVITY Smallint,DEVICE_ZONA_A Smallint,DEVICE_ZONA_B Smallint,DEVICE_ZONA_C Smallint,DEVICE_GROUP1 Smallint,DEVICE_GROUP2 Smallint,DEVICE_GROUP3 Smallint,DEVICE_POINTTRIGGER Smallint,DEVICE_LOOPTRIGGER Smallint,DEVICE_SW_TYPE Smallint,DEVICE_SW_BASE Smallint,DEVICE_SW_LED Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_LOOPDEVICE PRIMARY KEY (NUMEROSERIE,NUMEROLOOPDEV,NUMLOOP,NUMCENTRALE));"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_LOOPDEVICE TO  SYSDBA WITH GRANT OPTION;"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                Personal.SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_LOOPDEVICE");
            }
        }

        /// <summary>
        /// Creates the table SP_NACS with primary key PK_SP_NACS, keyed by (NUMEROSERIE, NUMERONAC,
        /// PROGRESSIVO).
        /// </summary>
        private void Genera_SP_NAC(FbConnection miaConn)
        {
            try
            {
                fbTrans = null;
                FbCommand cmdUpdate = new FbCommand();
                fbTrans = miaConn.BeginTransaction();
                cmdUpdate.Connection = miaConn;
                cmdUpdate.Transaction = fbTrans;
                // The column set matches the BN_ columns of SP_EXPIOLINE without their prefix,
                // with the same Bigint masks and Smallint zones and groups.
                cmdUpdate.CommandText = "CREATE TABLE SP_NACS(NUMEROSERIE Integer NOT NULL,NUMERONAC Smallint NOT NULL,PROGRESSIVO Smallint NOT NULL,DESCRIZIONE Varchar(40),ENDURANCE Bigint,FOLLOWSIGNAL Smallint,GROUP1 Smallint,GROUP2 Smallint,GROUP3 Smallint,GROUPPATTERN Smallint,LOOPTRIGGER Smallint,MASKPATTERN Bigint,OUTMASKPANEL Bigint,OUTMASKZONA_A Bigint,OUTMASKZONA_B Bigint,OUTPUTOPTION Smallint,POINTMASK Bigint,POINTTRIGGER Smallint,ZONA_A Smallint,ZONA_B Smallint,ZONA_C Smallint,NEW_FIELD_1 Smallint,NEW_FIELD_2 Smallint,NEW_FIELD_3 Smallint,NEW_FIELD_4 Smallint,CONSTRAINT PK_SP_NACS PRIMARY KEY (NUMEROSERIE,NUMERONAC,PROGRESSIVO));"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_NACS TO  SYSDBA WITH GRANT OPTION;"; cmdUpdate.Prepare();
                cmdUpdate.ExecuteNonQuery();
                fbTrans.Commit();
            }
            catch
            {
                Personal.SplashScreen.fl_ChiudiSplash = true;
                if (fbTrans != null) fbTrans.Rollback();
                // The label shown is SP_NAC, which differs from the created table's name SP_NACS.
                MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_NAC");
            }
        }

        #endregion "Dichiarazioni delle funzioni di creazione delle tabelle"

    }
}
