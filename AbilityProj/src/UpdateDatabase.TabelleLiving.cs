/*
 * Creates a set of Firebird tables whose names start with LIVING_, one method per table, each run
 * against a connection the caller passes in. Every method follows the same sequence on one reused
 * FbCommand: begin a transaction held in the shared fbTrans field, run CREATE TABLE, add a primary
 * key with ALTER TABLE, grant privileges to SYSDBA, then commit. Any exception from these steps is
 * caught inside the method. The catch raises the splash-close flag, rolls back the open
 * transaction and shows a message naming the table, and then the method returns normally. No table
 * refers to another, so the methods can run in any order, but each one expects its table to be
 * absent.
 */
using Microsoft.Win32;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;

using DbManager;
using Infragistics.Win.UltraWinStatusBar;

namespace AbilityProj {
    public partial class UpdateDatabase : Form {

        #region LISTA DEGLI AGGIORNAMENTI DEL DATABASE
        /// <summary>
        /// Builds LIVING_CODICI with a three-column key. Failure shows up only as a message box,
        /// and the method returns normally either way.
        /// </summary>
        void Genera_LIVING_CODICI(FbConnection miaConn) {
            // Everything from transaction start to commit sits in one try, so a failure at any of
            // the three statements lands in the same catch and rolls back all earlier steps of
            // this call.
            try {
                // fbTrans is a class field shared by every Genera_ method. Clearing it first means
                // that if BeginTransaction throws, the catch sees null and does not roll back a
                // transaction left over from an earlier call.
                fbTrans = null;
                // One command object serves all three statements. Only CommandText changes between
                // steps, while the Connection and Transaction set below stay bound for every step.
                FbCommand _myFBCommandCreatore = new FbCommand();

                //INIZIALIZZAZIONE DELLA TRANSAZIONE
                fbTrans = miaConn.BeginTransaction();
                //INIZIALIZZAZIONE DEL COMMAND
                _myFBCommandCreatore.Connection = miaConn;
                //IMPIEGA LA TRANSAZIONE
                _myFBCommandCreatore.Transaction = fbTrans;

                // The three key columns are NOT NULL because they make up the primary key added
                // next. Every other column accepts nulls, so a row such as (1, 7, 0) can be
                // inserted with only the key and everything else left null.
                _myFBCommandCreatore.CommandText = "CREATE TABLE LIVING_CODICI (" +
                    "NUMEROSERIE     INTEGER NOT NULL," +
                    "NUMEROCODICE    INTEGER NOT NULL," +
                    "PROGRESSIVO     INTEGER NOT NULL," +
                    "AREE            INTEGER," +
                    "MENU_ABILITATI  INTEGER," +
                    "OPZIONI         SMALLINT," +
                    "TIMER           SMALLINT," +
                    "OUT_ENABLE1     SMALLINT," +
                    "OUT_ENABLE2     SMALLINT," +
                    "OUT_ENABLE3     SMALLINT," +
                    "OUT_ENABLE4     SMALLINT," +
                    "OUT_ENABLE5     SMALLINT," +
                    "OUT_ENABLE6     SMALLINT," +
                    "OUT_ENABLE7     SMALLINT," +
                    "NEW_FIELD1      INTEGER," +
                    "NEW_FIELD2      INTEGER," +
                    "NEW_FIELD3      INTEGER," +
                    "NEW_FIELD4      INTEGER);";
                // Each statement is prepared against the current CommandText before it runs.
                // Changing the text means preparing again, which is why every step repeats the
                // Prepare and ExecuteNonQuery pair.
                _myFBCommandCreatore.Prepare();
                // If LIVING_CODICI already exists, this call throws and control goes straight to
                // the catch. The key and the grant are then never attempted.
                _myFBCommandCreatore.ExecuteNonQuery();

                // The key is added as a named constraint after creation. With (NUMEROSERIE,
                // NUMEROCODICE, PROGRESSIVO), the rows (1, 7, 0) and (1, 7, 1) can coexist, but a
                // second (1, 7, 0) is rejected.
                _myFBCommandCreatore.CommandText = "ALTER TABLE LIVING_CODICI ADD CONSTRAINT PK_LIVING_CODICI PRIMARY KEY (NUMEROSERIE, NUMEROCODICE, PROGRESSIVO);";
                _myFBCommandCreatore.Prepare();
                _myFBCommandCreatore.ExecuteNonQuery();

                // WITH GRANT OPTION lets SYSDBA pass these five privileges on to other users. The
                // grant runs in the same transaction as the table, so both commit or roll back
                // together.
                _myFBCommandCreatore.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_CODICI TO  SYSDBA WITH GRANT OPTION;";
                _myFBCommandCreatore.Prepare();
                // This is the last statement before the commit. Until then the new table, its key
                // and the grant are uncommitted metadata of this transaction and not visible to
                // other connections.
                _myFBCommandCreatore.ExecuteNonQuery();

                //RIPORTA IN STALLO
                fbTrans.Commit();
            }
            catch {
                //DISATTIVA SE PRESENTE LA SPLASH
                Personal.SplashScreen.fl_ChiudiSplash = true;

                //ESCE DALLA TRASCAZIONE PER PROSEGUIRE
                if (fbTrans != null) fbTrans.Rollback();
                // MessageBox.Show blocks until the user dismisses it. The text is the entry found
                // under 4903 in the global string table with the table name appended, and that
                // name is the only sign of which table failed.
                System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LIVING_CODICI");
            }
        }

        /// <summary>
        /// Builds LIVING_DESCRIZIONI with the same begin, create, key, grant and commit sequence
        /// used by every Genera_ method here.
        /// </summary>
        void Genera_LIVING_DESCRIZIONI(FbConnection miaConn) {
            try {
                // Same reset as in every method: a stale fbTrans from a previous table must not be
                // rolled back if this BeginTransaction fails.
                fbTrans = null;
                FbCommand _myFBCommandCreatore = new FbCommand();

                //INIZIALIZZAZIONE DELLA TRANSAZIONE
                fbTrans = miaConn.BeginTransaction();
                //INIZIALIZZAZIONE DEL COMMAND
                _myFBCommandCreatore.Connection = miaConn;
                //IMPIEGA LA TRANSAZIONE
                _myFBCommandCreatore.Transaction = fbTrans;

                // DESCRIZIONE is VARCHAR(100). A longer value is refused by Firebird with a
                // truncation error rather than being cut short, so callers must trim text before
                // inserting.
                _myFBCommandCreatore.CommandText = "CREATE TABLE LIVING_DESCRIZIONI (" +
                    "NUMEROSERIE  INTEGER NOT NULL," +
                    "TIPO         INTEGER NOT NULL," +
                    "PROGRESSIVO  INTEGER NOT NULL," +
                    "DESCRIZIONE  VARCHAR(100)," +
                    "NEW_FIELD_1  INTEGER," +
                    "NEW_FIELD_2  INTEGER," +
                    "NEW_FIELD_3  INTEGER," +
                    "NEW_FIELD_4  INTEGER," +
                    "NEW_FIELD_5  INTEGER);";
                _myFBCommandCreatore.Prepare();
                // A failure here, for example because the table already exists, leaves nothing
                // half-built: the catch rolls back before the key or grant runs.
                _myFBCommandCreatore.ExecuteNonQuery();


                // The middle key column is TIPO, so one serial number holds a separate progressive
                // series per type. The rows (3, 1, 0) and (3, 2, 0) are distinct, while a repeated
                // (3, 1, 0) violates the key.
                _myFBCommandCreatore.CommandText = "ALTER TABLE LIVING_DESCRIZIONI ADD CONSTRAINT PK_LIVING_DESCRIZIONI PRIMARY KEY (NUMEROSERIE, TIPO, PROGRESSIVO);";
                _myFBCommandCreatore.Prepare();
                _myFBCommandCreatore.ExecuteNonQuery();


                // If the grant fails, the rollback in the catch also discards the table and key
                // created earlier in this transaction, so a later run can try again from scratch.
                _myFBCommandCreatore.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_DESCRIZIONI TO  SYSDBA WITH GRANT OPTION;";
                _myFBCommandCreatore.Prepare();
                _myFBCommandCreatore.ExecuteNonQuery();

                //RIPORTA IN STALLO
                fbTrans.Commit();
            }
            catch {
                //DISATTIVA SE PRESENTE LA SPLASH
                Personal.SplashScreen.fl_ChiudiSplash = true;

                //ESCE DALLA TRASCAZIONE PER PROSEGUIRE
                if (fbTrans != null) fbTrans.Rollback();
                // The appended table name distinguishes this failure from those of the other
                // Genera_ methods, which all show the same looked-up text.
                System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LIVING_DESCRIZIONI");
            }
        }

        /// <summary>
        /// Builds LIVING_EVENTO, keyed by serial number, event number and progressive.
        /// </summary>
        void Genera_LIVING_EVENTO(FbConnection miaConn) {
            try {
                // fbTrans must be null before BeginTransaction so that the null check in the catch
                // reflects only this call.
                fbTrans = null;
                FbCommand _myFBCommandCreatore = new FbCommand();

                //INIZIALIZZAZIONE DELLA TRANSAZIONE
                fbTrans = miaConn.BeginTransaction();
                //INIZIALIZZAZIONE DEL COMMAND
                _myFBCommandCreatore.Connection = miaConn;
                //IMPIEGA LA TRANSAZIONE
                _myFBCommandCreatore.Transaction = fbTrans;

                // DESCRIZIONE here is VARCHAR(40), narrower than the 100 used in
                // LIVING_DESCRIZIONI, so text copied between the two tables may not fit. The two
                // INTEGER and eleven SMALLINT payload columns are all nullable.
                _myFBCommandCreatore.CommandText = "CREATE TABLE LIVING_EVENTO (" +
                    "NUMEROSERIE         INTEGER NOT NULL," +
                    "NUMEROEVENTO        INTEGER NOT NULL," +
                    "PROGRESSIVO         INTEGER NOT NULL," +
                    "DESCRIZIONE         VARCHAR(40)," +
                    "NUMTELON_CLASSCODE  INTEGER," +
                    "NUMTELOFF_LOGGABLE  INTEGER," +
                    "MESS_ATT_RIP_AUTO   SMALLINT," +
                    "MESSAGGIO_TIPO      SMALLINT," +
                    "MESSAGGIO_A         SMALLINT," +
                    "MESSAGGIO_B         SMALLINT," +
                    "USCITA_ON           SMALLINT," +
                    "USCITA_OFF          SMALLINT," +
                    "EVENT_CODE_ATT      SMALLINT," +
                    "EVENT_CODE_RIP      SMALLINT," +
                    "NEW_FIELD1          INTEGER," +
                    "NEW_FIELD2          INTEGER," +
                    "NEW_FIELD3          INTEGER," +
                    "NEW_FIELD4          INTEGER);";
                _myFBCommandCreatore.Prepare();
                // The CREATE must succeed before the ALTER below can name the table. The
                // statements run strictly in this order on the same transaction.
                _myFBCommandCreatore.ExecuteNonQuery();

                // Key example: (5, 12, 0) and (5, 12, 1) are two progressives of event 12 for
                // serial 5, and neither can be inserted twice.
                _myFBCommandCreatore.CommandText = "ALTER TABLE LIVING_EVENTO ADD CONSTRAINT PK_LIVING_EVENTO PRIMARY KEY (NUMEROSERIE, NUMEROEVENTO, PROGRESSIVO);";
                _myFBCommandCreatore.Prepare();
                _myFBCommandCreatore.ExecuteNonQuery();

                _myFBCommandCreatore.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_EVENTO TO  SYSDBA WITH GRANT OPTION;";
                _myFBCommandCreatore.Prepare();
                // The grant is the last statement. Its success lets the commit that follows make
                // the whole table definition permanent.
                _myFBCommandCreatore.ExecuteNonQuery();

                //RIPORTA IN STALLO
                fbTrans.Commit();
            }
            catch {
                //DISATTIVA SE PRESENTE LA SPLASH
                Personal.SplashScreen.fl_ChiudiSplash = true;

                //ESCE DALLA TRASCAZIONE PER PROSEGUIRE
                if (fbTrans != null) fbTrans.Rollback();
                // After the box is closed, the exception is not rethrown, so the caller continues
                // with whatever it runs next.
                System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LIVING_EVENTO");
            }
        }

        /// <summary>
        /// Builds LIVING_EXPANDER, the table here whose primary key has only two columns.
        /// </summary>
        void Genera_LIVING_EXPANDER(FbConnection miaConn) {
            try {
                // Shared fbTrans reset, as in the other methods.
                fbTrans = null;
                FbCommand _myFBCommandCreatore = new FbCommand();

                //INIZIALIZZAZIONE DELLA TRANSAZIONE
                fbTrans = miaConn.BeginTransaction();
                //INIZIALIZZAZIONE DEL COMMAND
                _myFBCommandCreatore.Connection = miaConn;
                //IMPIEGA LA TRANSAZIONE
                _myFBCommandCreatore.Transaction = fbTrans;

                // Only NUMEROSERIE and PROGRESSIVO are NOT NULL. PRESENTE is BIGINT, a 64-bit
                // signed column, and it is the only integer in this table wider than 32 bits.
                _myFBCommandCreatore.CommandText = "CREATE TABLE LIVING_EXPANDER (" +
                    "NUMEROSERIE  INTEGER NOT NULL," +
                    "PROGRESSIVO  INTEGER NOT NULL," +
                    "PRESENTE     BIGINT," +
                    "NEW_FIELD1   INTEGER," +
                    "NEW_FIELD2   INTEGER," +
                    "NEW_FIELD3   INTEGER," +
                    "NEW_FIELD4   INTEGER);";
                _myFBCommandCreatore.Prepare();
                // Executes the CREATE inside the open transaction. The table stays uncommitted
                // until the commit at the end of the try.
                _myFBCommandCreatore.ExecuteNonQuery();


                // With a two-column key, each (NUMEROSERIE, PROGRESSIVO) pair appears once. For
                // example, (2, 0) and (2, 1) are allowed, but a second (2, 0) is rejected.
                _myFBCommandCreatore.CommandText = "ALTER TABLE LIVING_EXPANDER ADD CONSTRAINT PK_LIVING_EXPANDER PRIMARY KEY (NUMEROSERIE, PROGRESSIVO);";
                _myFBCommandCreatore.Prepare();
                _myFBCommandCreatore.ExecuteNonQuery();


                _myFBCommandCreatore.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_EXPANDER TO  SYSDBA WITH GRANT OPTION;";
                _myFBCommandCreatore.Prepare();
                // Same five privileges as every other LIVING_ table, granted before the commit.
                _myFBCommandCreatore.ExecuteNonQuery();

                //RIPORTA IN STALLO
                fbTrans.Commit();
            }
            catch {
                //DISATTIVA SE PRESENTE LA SPLASH
                Personal.SplashScreen.fl_ChiudiSplash = true;

                //ESCE DALLA TRASCAZIONE PER PROSEGUIRE
                if (fbTrans != null) fbTrans.Rollback();
                // The rollback above runs only when BeginTransaction succeeded, because fbTrans
                // stays null otherwise.
                System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LIVING_EXPANDER");
            }
        }

        /// <summary>
        /// Builds LIVING_ICONA, the widest table in this set.
        /// </summary>
        void Genera_LIVING_ICONA(FbConnection miaConn) {
            try {
                // Shared fbTrans reset, as in the other methods.
                fbTrans = null;
                FbCommand _myFBCommandCreatore = new FbCommand();

                //INIZIALIZZAZIONE DELLA TRANSAZIONE
                fbTrans = miaConn.BeginTransaction();
                //INIZIALIZZAZIONE DEL COMMAND
                _myFBCommandCreatore.Connection = miaConn;
                //IMPIEGA LA TRANSAZIONE
                _myFBCommandCreatore.Transaction = fbTrans;

                // NUMEROICONA and PROGRESSIVO are SMALLINT, so their key values are limited to
                // -32768..32767, unlike the INTEGER key columns of LIVING_CODICI. B0 through B41
                // add 42 nullable SMALLINT columns.
                _myFBCommandCreatore.CommandText = "CREATE TABLE LIVING_ICONA (" +
                    "NUMEROSERIE  INTEGER NOT NULL," +
                    "NUMEROICONA  SMALLINT NOT NULL," +
                    "PROGRESSIVO  SMALLINT NOT NULL," +
                    "DESCRIZIONE  VARCHAR(100)," +
                    "B0           SMALLINT," +
                    "B1           SMALLINT," +
                    "B2           SMALLINT," +
                    "B3           SMALLINT," +
                    "B4           SMALLINT," +
                    "B5           SMALLINT," +
                    "B6           SMALLINT," +
                    "B7           SMALLINT," +
                    "B8           SMALLINT," +
                    "B9           SMALLINT," +
                    "B10          SMALLINT," +
                    "B11          SMALLINT," +
                    "B12          SMALLINT," +
                    "B13          SMALLINT," +
                    "B14          SMALLINT," +
                    "B15          SMALLINT," +
                    "B16          SMALLINT," +
                    "B17          SMALLINT," +
                    "B18          SMALLINT," +
                    "B19          SMALLINT," +
                    "B20          SMALLINT," +
                    "B21          SMALLINT," +
                    "B22          SMALLINT," +
                    "B23          SMALLINT," +
                    "B24          SMALLINT," +
                    "B25          SMALLINT," +
                    "B26          SMALLINT," +
                    "B27          SMALLINT," +
                    "B28          SMALLINT," +
                    "B29          SMALLINT," +
                    "B30          SMALLINT," +
                    "B31          SMALLINT," +
                    "B32          SMALLINT," +
                    "B33          SMALLINT," +
                    "B34          SMALLINT," +
                    "B35          SMALLINT," +
                    "B36          SMALLINT," +
                    "B37          SMALLINT," +
                    "B38          SMALLINT," +
                    "B39          SMALLINT," +
                    "B40          SMALLINT," +
                    "B41          SMALLINT," +
                    "NEW_FIELD1   INTEGER," +
                    "NEW_FIELD2   INTEGER," +
                    "NEW_FIELD3   INTEGER," +
                    "NEW_FIELD4   INTEGER);";
                _myFBCommandCreatore.Prepare();
                // A single ExecuteNonQuery creates all 48 columns at once. If any column
                // definition is rejected, no part of the table is created.
                _myFBCommandCreatore.ExecuteNonQuery();


                // Key example: icon 3 of serial 9 with progressives 0 and 1 gives rows (9, 3, 0)
                // and (9, 3, 1).
                _myFBCommandCreatore.CommandText = "ALTER TABLE LIVING_ICONA ADD CONSTRAINT PK_LIVING_ICONA PRIMARY KEY (NUMEROSERIE, NUMEROICONA, PROGRESSIVO);";
                _myFBCommandCreatore.Prepare();
                _myFBCommandCreatore.ExecuteNonQuery();


                _myFBCommandCreatore.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_ICONA TO  SYSDBA WITH GRANT OPTION;";
                _myFBCommandCreatore.Prepare();
                // The grant shares the transaction with the CREATE and ALTER above, so a failure
                // here undoes all three.
                _myFBCommandCreatore.ExecuteNonQuery();

                //RIPORTA IN STALLO
                fbTrans.Commit();
            }
            catch {
                //DISATTIVA SE PRESENTE LA SPLASH
                Personal.SplashScreen.fl_ChiudiSplash = true;

                //ESCE DALLA TRASCAZIONE PER PROSEGUIRE
                if (fbTrans != null) fbTrans.Rollback();
                // The message box follows the rollback, so the database is already back in its
                // prior state while the box is shown.
                System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LIVING_ICONA");
            }
        }

        /// <summary>
        /// Builds LIVING_LOGGER, keyed by serial number, event number and progressive.
        /// </summary>
        void Genera_LIVING_LOGGER(FbConnection miaConn) {
            try {
                // Shared fbTrans reset, as in the other methods.
                fbTrans = null;
                FbCommand _myFBCommandCreatore = new FbCommand();

                //INIZIALIZZAZIONE DELLA TRANSAZIONE
                fbTrans = miaConn.BeginTransaction();
                //INIZIALIZZAZIONE DEL COMMAND
                _myFBCommandCreatore.Connection = miaConn;
                //IMPIEGA LA TRANSAZIONE
                _myFBCommandCreatore.Transaction = fbTrans;

                // NUMEROEVENTO is SMALLINT here but INTEGER in LIVING_EVENTO, so event numbers
                // above 32767 fit in LIVING_EVENTO yet overflow this key column. EVENT_TIME is
                // BIGINT, a 64-bit signed value.
                _myFBCommandCreatore.CommandText = "CREATE TABLE LIVING_LOGGER (" +
                    "NUMEROSERIE   INTEGER NOT NULL," +
                    "NUMEROEVENTO  SMALLINT NOT NULL," +
                    "PROGRESSIVO   SMALLINT NOT NULL," +
                    "EVENT_TIME    BIGINT," +
                    "MASK          INTEGER," +
                    "AGENTE        SMALLINT," +
                    "LOCAZIONE     SMALLINT," +
                    "LOGGER_TYPE   SMALLINT," +
                    "NEW_FIELD1    INTEGER," +
                    "NEW_FIELD2    INTEGER," +
                    "NEW_FIELD3    INTEGER," +
                    "NEW_FIELD4    INTEGER," +
                    "NEW_FIELD5    INTEGER);";
                _myFBCommandCreatore.Prepare();
                // Creating the table inside the transaction means the ALTER that follows can refer
                // to it before anything is committed.
                _myFBCommandCreatore.ExecuteNonQuery();


                // Key example: (4, 100, 0) and (4, 100, 1) are separate rows for event 100 of
                // serial 4.
                _myFBCommandCreatore.CommandText = "ALTER TABLE LIVING_LOGGER ADD CONSTRAINT PK_LIVING_LOGGER PRIMARY KEY (NUMEROSERIE, NUMEROEVENTO, PROGRESSIVO);";
                _myFBCommandCreatore.Prepare();
                _myFBCommandCreatore.ExecuteNonQuery();


                _myFBCommandCreatore.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_LOGGER TO  SYSDBA WITH GRANT OPTION;";
                _myFBCommandCreatore.Prepare();
                // Final statement before the commit.
                _myFBCommandCreatore.ExecuteNonQuery();

                //RIPORTA IN STALLO
                fbTrans.Commit();
            }
            catch {
                //DISATTIVA SE PRESENTE LA SPLASH
                Personal.SplashScreen.fl_ChiudiSplash = true;

                //ESCE DALLA TRASCAZIONE PER PROSEGUIRE
                if (fbTrans != null) fbTrans.Rollback();
                // The exception is swallowed after the message, so the caller cannot tell by
                // return value whether the table now exists.
                System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LIVING_LOGGER");
            }
        }

        /// <summary>
        /// Builds LIVING_MACRO, one of the smallest tables here.
        /// </summary>
        void Genera_LIVING_MACRO(FbConnection miaConn) {
            try {
                // Shared fbTrans reset, as in the other methods.
                fbTrans = null;
                FbCommand _myFBCommandCreatore = new FbCommand();

                //INIZIALIZZAZIONE DELLA TRANSAZIONE
                fbTrans = miaConn.BeginTransaction();
                //INIZIALIZZAZIONE DEL COMMAND
                _myFBCommandCreatore.Connection = miaConn;
                //IMPIEGA LA TRANSAZIONE
                _myFBCommandCreatore.Transaction = fbTrans;

                // Besides the three key columns, the only payload is a SMALLINT ICONA and four
                // spare INTEGER columns.
                _myFBCommandCreatore.CommandText = "CREATE TABLE LIVING_MACRO (" +
                    "NUMEROSERIE  INTEGER NOT NULL," +
                    "NUMEROMACRO  SMALLINT NOT NULL," +
                    "PROGRESSIVO  SMALLINT NOT NULL," +
                    "ICONA        SMALLINT," +
                    "NEW_FIELD1   INTEGER," +
                    "NEW_FIELD2   INTEGER," +
                    "NEW_FIELD3   INTEGER," +
                    "NEW_FIELD4   INTEGER);";
                _myFBCommandCreatore.Prepare();
                // Fails into the catch if LIVING_MACRO is already present, as with every CREATE
                // here.
                _myFBCommandCreatore.ExecuteNonQuery();


                // Key example: (1, 2, 0) and (1, 2, 1) are two progressives of macro 2 for serial
                // 1.
                _myFBCommandCreatore.CommandText = "ALTER TABLE LIVING_MACRO ADD CONSTRAINT PK_LIVING_MACRO PRIMARY KEY (NUMEROSERIE, NUMEROMACRO, PROGRESSIVO);";
                _myFBCommandCreatore.Prepare();
                _myFBCommandCreatore.ExecuteNonQuery();


                _myFBCommandCreatore.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_MACRO TO  SYSDBA WITH GRANT OPTION;";
                _myFBCommandCreatore.Prepare();
                // The grant completes the definition. The commit that follows makes table, key and
                // privileges permanent together.
                _myFBCommandCreatore.ExecuteNonQuery();

                //RIPORTA IN STALLO
                fbTrans.Commit();
            }
            catch {
                //DISATTIVA SE PRESENTE LA SPLASH
                Personal.SplashScreen.fl_ChiudiSplash = true;

                //ESCE DALLA TRASCAZIONE PER PROSEGUIRE
                if (fbTrans != null) fbTrans.Rollback();
                // The looked-up text is the same for every table, so only the appended name
                // identifies this one.
                System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LIVING_MACRO");
            }
        }

        /// <summary>
        /// Builds LIVING_MESSAGGI, which holds three text columns.
        /// </summary>
        void Genera_LIVING_MESSAGGI(FbConnection miaConn) {
            try {
                // Shared fbTrans reset, as in the other methods.
                fbTrans = null;
                FbCommand _myFBCommandCreatore = new FbCommand();

                //INIZIALIZZAZIONE DELLA TRANSAZIONE
                fbTrans = miaConn.BeginTransaction();
                //INIZIALIZZAZIONE DEL COMMAND
                _myFBCommandCreatore.Connection = miaConn;
                //IMPIEGA LA TRANSAZIONE
                _myFBCommandCreatore.Transaction = fbTrans;

                // DESCRIZIONE, NOTE and TTS are each VARCHAR(100) with the same truncation rule on
                // longer input. The spare columns use an underscore (NEW_FIELD_1) and the last two
                // are SMALLINT, so code reading them must use these exact names and ranges.
                _myFBCommandCreatore.CommandText = "CREATE TABLE LIVING_MESSAGGI (" +
                    "NUMEROSERIE   INTEGER NOT NULL," +
                    "NUMEROMESS    SMALLINT NOT NULL," +
                    "PROGRESSIVO   SMALLINT NOT NULL," +
                    "NMSG          INTEGER," +
                    "DESCRIZIONE   VARCHAR(100)," +
                    "TIPOCODIFICA  INTEGER," +
                    "NOTE          VARCHAR(100)," +
                    "TTS           VARCHAR(100)," +
                    "NEW_FIELD_1   INTEGER," +
                    "NEW_FIELD_2   INTEGER," +
                    "NEW_FIELD_3   INTEGER," +
                    "NEW_FIELD_4   SMALLINT," +
                    "NEW_FIELD_5   SMALLINT);";
                _myFBCommandCreatore.Prepare();
                // Runs the CREATE, and if it throws, control skips the key and grant and goes to
                // the catch.
                _myFBCommandCreatore.ExecuteNonQuery();


                // Key example: (6, 10, 0) and (6, 10, 1) are two progressives of message 10 for
                // serial 6. A duplicate triple is rejected.
                _myFBCommandCreatore.CommandText = "ALTER TABLE LIVING_MESSAGGI ADD CONSTRAINT PK_LIVING_MESSAGGI PRIMARY KEY (NUMEROSERIE, NUMEROMESS, PROGRESSIVO);";
                _myFBCommandCreatore.Prepare();
                _myFBCommandCreatore.ExecuteNonQuery();


                _myFBCommandCreatore.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_MESSAGGI TO  SYSDBA WITH GRANT OPTION;";
                _myFBCommandCreatore.Prepare();
                // Final statement before the commit.
                _myFBCommandCreatore.ExecuteNonQuery();

                //RIPORTA IN STALLO
                fbTrans.Commit();
            }
            catch {
                //DISATTIVA SE PRESENTE LA SPLASH
                Personal.SplashScreen.fl_ChiudiSplash = true;

                //ESCE DALLA TRASCAZIONE PER PROSEGUIRE
                if (fbTrans != null) fbTrans.Rollback();
                // After the rollback and message, control returns to the caller as if the method
                // had completed.
                System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LIVING_MESSAGGI");
            }
        }

        /// <summary>
        /// Builds LIVING_MESSAGGI_BUFF, the table here that holds binary data.
        /// </summary>
        void Genera_LIVING_MESSAGGI_BUFF(FbConnection miaConn) {
            try {
                // Shared fbTrans reset, as in the other methods.
                fbTrans = null;
                FbCommand _myFBCommandCreatore = new FbCommand();

                //INIZIALIZZAZIONE DELLA TRANSAZIONE
                fbTrans = miaConn.BeginTransaction();
                //INIZIALIZZAZIONE DEL COMMAND
                _myFBCommandCreatore.Connection = miaConn;
                //IMPIEGA LA TRANSAZIONE
                _myFBCommandCreatore.Transaction = fbTrans;

                // BLOB SUB_TYPE 0 is Firebird's binary blob with no character set. SEGMENT SIZE 80
                // is a hint for segment-wise access and does not cap the blob's total size.
                _myFBCommandCreatore.CommandText = "CREATE TABLE LIVING_MESSAGGI_BUFF (" +
                    "NUMEROSERIE  INTEGER NOT NULL," +
                    "BUFF         BLOB SUB_TYPE 0 SEGMENT SIZE 80," +
                    "NEW_FIELD_1  INTEGER," +
                    "NEW_FIELD_2  INTEGER," +
                    "NEW_FIELD_3  INTEGER," +
                    "NEW_FIELD_4  INTEGER," +
                    "NEW_FIELD_5  INTEGER);";
                _myFBCommandCreatore.Prepare();
                // The table has no PROGRESSIVO, so it is created with only NUMEROSERIE as a NOT
                // NULL column.
                _myFBCommandCreatore.ExecuteNonQuery();


                // A single-column key allows at most one row per NUMEROSERIE, so a second buffer
                // for the same serial number must update the existing row instead of inserting a
                // new one.
                _myFBCommandCreatore.CommandText = "ALTER TABLE LIVING_MESSAGGI_BUFF ADD CONSTRAINT PK_LIVING_MESSAGGI_BUFF PRIMARY KEY (NUMEROSERIE);";
                _myFBCommandCreatore.Prepare();
                _myFBCommandCreatore.ExecuteNonQuery();


                _myFBCommandCreatore.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_MESSAGGI_BUFF TO  SYSDBA WITH GRANT OPTION;";
                _myFBCommandCreatore.Prepare();
                // Final statement before the commit.
                _myFBCommandCreatore.ExecuteNonQuery();

                //RIPORTA IN STALLO
                fbTrans.Commit();
            }
            catch {
                //DISATTIVA SE PRESENTE LA SPLASH
                Personal.SplashScreen.fl_ChiudiSplash = true;

                //ESCE DALLA TRASCAZIONE PER PROSEGUIRE
                if (fbTrans != null) fbTrans.Rollback();
                // Same failure path as the other methods, with this table's name appended.
                System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LIVING_MESSAGGI_BUFF");
            }
        }

        /// <summary>
        /// Builds LIVING_MODI_INSERIMENTO, keyed by serial number, mode number and progressive.
        /// </summary>
        void Genera_LIVING_MODI_INSERIMENTO(FbConnection miaConn) {
            try {
                // Shared fbTrans reset, as in the other methods.
                fbTrans = null;
                FbCommand _myFBCommandCreatore = new FbCommand();

                //INIZIALIZZAZIONE DELLA TRANSAZIONE
                fbTrans = miaConn.BeginTransaction();
                //INIZIALIZZAZIONE DEL COMMAND
                _myFBCommandCreatore.Connection = miaConn;
                //IMPIEGA LA TRANSAZIONE
                _myFBCommandCreatore.Transaction = fbTrans;

                // MODO0 through MODO8 add nine nullable SMALLINT columns, followed by an ICONA
                // SMALLINT and four spare INTEGER columns.
                _myFBCommandCreatore.CommandText = "CREATE TABLE LIVING_MODI_INSERIMENTO (" +
                    "NUMEROSERIE  INTEGER NOT NULL," +
                    "NUMEROMODO   SMALLINT NOT NULL," +
                    "PROGRESSIVO  SMALLINT NOT NULL," +
                    "MODO0        SMALLINT," +
                    "MODO1        SMALLINT," +
                    "MODO2        SMALLINT," +
                    "MODO3        SMALLINT," +
                    "MODO4        SMALLINT," +
                    "MODO5        SMALLINT," +
                    "MODO6        SMALLINT," +
                    "MODO7        SMALLINT," +
                    "MODO8        SMALLINT," +
                    "ICONA        SMALLINT," +
                    "NEW_FIELD1   INTEGER," +
                    "NEW_FIELD2   INTEGER," +
                    "NEW_FIELD3   INTEGER," +
                    "NEW_FIELD4   INTEGER);";
                _myFBCommandCreatore.Prepare();
                // Any error creating the table sends control to the catch, where the whole
                // transaction is rolled back.
                _myFBCommandCreatore.ExecuteNonQuery();


                // Key example: (2, 1, 0) and (2, 1, 1) coexist for mode 1 of serial 2.
                _myFBCommandCreatore.CommandText = "ALTER TABLE LIVING_MODI_INSERIMENTO ADD CONSTRAINT PK_LIVING_MODI_INSERIMENTO PRIMARY KEY (NUMEROSERIE, NUMEROMODO, PROGRESSIVO);";
                _myFBCommandCreatore.Prepare();
                _myFBCommandCreatore.ExecuteNonQuery();


                _myFBCommandCreatore.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_MODI_INSERIMENTO TO  SYSDBA WITH GRANT OPTION;";
                _myFBCommandCreatore.Prepare();
                // Final statement before the commit.
                _myFBCommandCreatore.ExecuteNonQuery();

                //RIPORTA IN STALLO
                fbTrans.Commit();
            }
            catch {
                //DISATTIVA SE PRESENTE LA SPLASH
                Personal.SplashScreen.fl_ChiudiSplash = true;

                //ESCE DALLA TRASCAZIONE PER PROSEGUIRE
                if (fbTrans != null) fbTrans.Rollback();
                // The flag, rollback and message sequence is identical across all methods, and
                // only this appended name differs.
                System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LIVING_MODI_INSERIMENTO");
            }
        }

        /// <summary>
        /// Builds LIVING_NUMTEL, keyed by serial number, phone entry number and progressive.
        /// </summary>
        void Genera_LIVING_NUMTEL(FbConnection miaConn) {
            try {
                // Shared fbTrans reset, as in the other methods.
                fbTrans = null;
                FbCommand _myFBCommandCreatore = new FbCommand();

                //INIZIALIZZAZIONE DELLA TRANSAZIONE
                fbTrans = miaConn.BeginTransaction();
                //INIZIALIZZAZIONE DEL COMMAND
                _myFBCommandCreatore.Connection = miaConn;
                //IMPIEGA LA TRANSAZIONE
                _myFBCommandCreatore.Transaction = fbTrans;

                // NUMERO is VARCHAR(40), so a number is stored as text and keeps leading zeros or
                // a plus sign. CODICE_CLIENTE is capped at 10 characters, and TIPO through
                // RIPETIZIONE are nullable SMALLINT columns.
                _myFBCommandCreatore.CommandText = "CREATE TABLE LIVING_NUMTEL (" +
                    "NUMEROSERIE     INTEGER NOT NULL," +
                    "NUMEROTELEFONO  SMALLINT NOT NULL," +
                    "PROGRESSIVO     SMALLINT NOT NULL," +
                    "NUMERO          VARCHAR(40)," +
                    "NUMTELDATA      SMALLINT," +
                    "NEW_FIELD1      INTEGER," +
                    "NEW_FIELD2      INTEGER," +
                    "NEW_FIELD3      INTEGER," +
                    "NEW_FIELD5      INTEGER," +
                    "TIPO            SMALLINT," +
                    "LISTEN_TIME     SMALLINT," +
                    "CODICE_CLIENTE  VARCHAR(10)," +
                    "SQUILLI         SMALLINT," +
                    "TENTATIVI       SMALLINT," +
                    "RIPETIZIONE     SMALLINT);";
                _myFBCommandCreatore.Prepare();
                // Creates the table inside the transaction opened above, so it is discarded if a
                // later step fails.
                _myFBCommandCreatore.ExecuteNonQuery();

                // Key example: (8, 1, 0) and (8, 2, 0) are two separate phone entries for serial
                // 8.
                _myFBCommandCreatore.CommandText = "ALTER TABLE LIVING_NUMTEL ADD CONSTRAINT PK_LIVING_NUMTEL PRIMARY KEY (NUMEROSERIE, NUMEROTELEFONO, PROGRESSIVO);";
                _myFBCommandCreatore.Prepare();
                _myFBCommandCreatore.ExecuteNonQuery();

                _myFBCommandCreatore.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_NUMTEL TO  SYSDBA WITH GRANT OPTION;";
                _myFBCommandCreatore.Prepare();
                // Final statement before the commit.
                _myFBCommandCreatore.ExecuteNonQuery();

                //RIPORTA IN STALLO
                fbTrans.Commit();
            }
            catch {
                //DISATTIVA SE PRESENTE LA SPLASH
                Personal.SplashScreen.fl_ChiudiSplash = true;

                //ESCE DALLA TRASCAZIONE PER PROSEGUIRE
                if (fbTrans != null) fbTrans.Rollback();
                // The user sees this message once per failed table, because each Genera_ method
                // catches its own exception.
                System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LIVING_NUMTEL");
            }
        }

        /// <summary>
        /// Builds LIVING_PROXI, keyed by serial number, proxi number and progressive.
        /// </summary>
        void Genera_LIVING_PROXI(FbConnection miaConn) {
            try {
                // Shared fbTrans reset, as in the other methods.
                fbTrans = null;
                FbCommand _myFBCommandCreatore = new FbCommand();

                //INIZIALIZZAZIONE DELLA TRANSAZIONE
                fbTrans = miaConn.BeginTransaction();
                //INIZIALIZZAZIONE DEL COMMAND
                _myFBCommandCreatore.Connection = miaConn;
                //IMPIEGA LA TRANSAZIONE
                _myFBCommandCreatore.Transaction = fbTrans;

                // Four colour groups each contribute a _TIPO and a _PARAMETRO SMALLINT column,
                // giving eight columns in paired order, after an INTEGER AREE column.
                _myFBCommandCreatore.CommandText = "CREATE TABLE LIVING_PROXI (" +
                    "NUMEROSERIE       INTEGER NOT NULL," +
                    "NUMEROPROXI       SMALLINT NOT NULL," +
                    "PROGRESSIVO       SMALLINT NOT NULL," +
                    "AREE              INTEGER," +
                    "ROSSO_TIPO        SMALLINT," +
                    "ROSSO_PARAMETRO   SMALLINT," +
                    "GIALLO_TIPO       SMALLINT," +
                    "GIALLO_PARAMETRO  SMALLINT," +
                    "VERDE_TIPO        SMALLINT," +
                    "VERDE_PARAMETRO   SMALLINT," +
                    "BLU_TIPO          SMALLINT," +
                    "BLU_PARAMETRO     SMALLINT," +
                    "NEW_FIELD1        INTEGER," +
                    "NEW_FIELD2        INTEGER," +
                    "NEW_FIELD3        INTEGER," +
                    "NEW_FIELD4        INTEGER);";
                _myFBCommandCreatore.Prepare();
                // Runs the CREATE, and if it throws, the key and grant below are skipped.
                _myFBCommandCreatore.ExecuteNonQuery();

                // Key example: (3, 4, 0) and (3, 4, 1) are two progressives of proxi 4 for serial
                // 3.
                _myFBCommandCreatore.CommandText = "ALTER TABLE LIVING_PROXI ADD CONSTRAINT PK_LIVING_PROXI PRIMARY KEY (NUMEROSERIE, NUMEROPROXI, PROGRESSIVO);";
                _myFBCommandCreatore.Prepare();
                _myFBCommandCreatore.ExecuteNonQuery();

                _myFBCommandCreatore.CommandText = "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_PROXI TO  SYSDBA WITH GRANT OPTION;";
                _myFBCommandCreatore.Prepare();
                // Final statement before the commit.
                _myFBCommandCreatore.ExecuteNonQuery();

                //RIPORTA IN STALLO
                fbTrans.Commit();
            }
            catch {
                //DISATTIVA SE PRESENTE LA SPLASH
                Personal.SplashScreen.fl_ChiudiSplash = true;

                //ESCE DALLA TRASCAZIONE PER PROSEGUIRE
                if (fbTrans != null) fbTrans.Rollback();
                // As in every method here, the exception ends at this message and is not passed to
                // the caller.
                System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " LIVING_PROXI");
            }
        }
        #endregion
    }
}
