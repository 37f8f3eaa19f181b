/*
 * Creates the Firebird tables of the LINE_ and LIVING_ groups for the UpdateDatabase form, one
 * private method per table, each given an already open FbConnection. Every method follows the same
 * sequence: clear the shared fbTrans field, begin a transaction on the connection, run CREATE
 * TABLE (LIVING_AREE and LIVING_CHIAVI add their primary key with a separate ALTER TABLE), grant
 * privileges to SYSDBA, and commit. On any exception the method raises the
 * SplashScreen.fl_ChiudiSplash flag, rolls back whatever transaction was started, and shows a
 * looked-up string followed by the table name. No exception leaves these methods. No table
 * declares a foreign key to another, so the methods do not depend on each other's order.
 */
using System.Windows.Forms;


using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;

using myLib;

using Personal;

using FirebirdSql.Data.FirebirdClient;

namespace AbilityProj
  {
  public partial class UpdateDatabase : Form
    {
    #region tabelle
    /// <summary>
    /// LINE_CENTRALE has NUMEROSERIE alone as its primary key, so it holds at most one row per
    /// NUMEROSERIE. Inserting 100 twice fails on the second insert. The steps below are repeated in
    /// every method of this file.
    /// </summary>
    private void Genera_LINE_CENTRALE(FbConnection miaConn)
      {
      try
        {
        // Clearing the shared field before BeginTransaction means that if BeginTransaction throws,
        // the catch finds null and skips Rollback. Without this it would try to roll back a
        // transaction left in fbTrans by an earlier call.
        fbTrans = null;

        // One command object runs every statement of the method by swapping CommandText.
        // Connection and Transaction are set before the first Prepare so each statement runs
        // inside fbTrans.
        FbCommand fbComm = new FbCommand();

        // BeginTransaction needs miaConn to be open. If it is not, the call throws before fbTrans
        // is assigned, and control goes to the catch with fbTrans still null.
        fbTrans = miaConn.BeginTransaction();
        fbComm.Connection = miaConn;
        fbComm.Transaction = fbTrans;

        // LINE_CENTRALE
        fbComm.CommandText =
             "CREATE TABLE LINE_CENTRALE("
            + "NUMEROSERIE        Integer NOT NULL,"
            + "DATAORA               Timestamp,"
            + "TIMEFAULT             Timestamp,"
            + "PROTECTEDCODE         Integer,"
            + "DELAYMAIN             Integer,"
            + "TIMEDMODE             Integer,"
            + "ZEROAUXONMASK         Integer,"
            + "LOGZONEBYPASSED       Integer,"
            + "DELAYDIALER           Integer,"
            + "LOCKTIME           Smallint,"
            + "NIGHTSILENCETIME   Smallint,"
            + "BUSCONFIG           Smallint,"
            + "RESETTIME           Smallint,"
            + "POSTRESETIGNORETIME Smallint,"
            + "EXTBUSCONFIG        Smallint,"
            + "ZONEMASK0      Smallint,"
            + "ZONEMASK1      Smallint,"
            + "ZONEMASK2      Smallint,"
            + "ZONEMASK3      Smallint,"
            + "ZONEMASK4      Smallint,"
            + "VIEWRTMASK0    Smallint,"
            + "VIEWRTMASK1    Smallint,"
            + "VIEWRTMASK2    Smallint,"
            + "VIEWRTMASK3    Smallint,"
            + "VIEWRTMASK4    Smallint,"
            + "CONSOLERTVIEW  Smallint,"
            + "FIELD0         Smallint,"
            + "FIELD1         Smallint,"
            + "FIELD2         Smallint,"
            + "FIELD3         Smallint,"
            + "FIELD4         Smallint,"
            + "FIELD5         Smallint,"
            // Keys
            + "CONSTRAINT PK_LINE_CENTRALE PRIMARY KEY (NUMEROSERIE)"
            + ");";
        // Smallint is a signed 16-bit Firebird type (−32768 to 32767) and Integer is 32-bit. A
        // value such as 40000 fits DELAYMAIN but not LOCKTIME, and writing it there makes the
        // insert fail. If LINE_CENTRALE or the PK_LINE_CENTRALE name already exists, this CREATE
        // throws.
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        // The GRANT runs in the same transaction as the CREATE. If the GRANT fails, the Rollback
        // in the catch discards the new table as well, leaving no LINE_CENTRALE at all.
        fbComm.CommandText =
              "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_CENTRALE TO  SYSDBA WITH GRANT OPTION;";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        // This line is reached only when every statement above succeeded, and it makes the table
        // and its grants permanent together.
        fbTrans.Commit();
        }

      catch
        {
        // The untyped catch takes any exception, including one thrown by Commit, and does not
        // rethrow it. The caller keeps going and learns of the failure only through the message
        // box. The static splash flag is set before the box is shown.
        SplashScreen.fl_ChiudiSplash = true;

        // fbTrans is null here only when BeginTransaction did not complete, so nothing needs
        // undoing.
        if (fbTrans != null)
          fbTrans.Rollback();

        // The text is fetched by key 4903 from _DatiGlobali.StringheGlobali, followed by a space
        // and the table name, which identifies which method failed.
        MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LINE_CENTRALE");
        }
      }

    /// <summary>
    /// LINE_EQUATION is keyed by (NUMEROSERIE, PROGRESSIVO), so one NUMEROSERIE can own many rows.
    /// For example, (100,1) and (100,2) coexist, but a second (100,1) is rejected. VALIDATEWINDOWS
    /// is NOT NULL with no default, so every insert must supply it.
    /// </summary>
    private void Genera_LINE_EQUATION(FbConnection miaConn)
      {
      try
        {
        fbTrans = null;

        FbCommand fbComm = new FbCommand();

        fbTrans = miaConn.BeginTransaction();
        fbComm.Connection = miaConn;
        fbComm.Transaction = fbTrans;

        // LINE_EQUATION
        fbComm.CommandText =
             "CREATE TABLE LINE_EQUATION("
            + "NUMEROSERIE Integer NOT NULL,"
            + "PROGRESSIVO  Smallint NOT NULL,"
            + "VALIDATEWINDOWS  Smallint NOT NULL,"
            + "DESCRIZIONE  Varchar(32),"

            + "FIELD0         Smallint,"
            + "FIELD1         Smallint,"
            + "FIELD2         Smallint,"
            + "FIELD3         Smallint,"
            + "FIELD4         Smallint,"
            + "FIELD5         Smallint,"
            // Keys
            + "CONSTRAINT PK_LINE_EQUATION PRIMARY KEY (NUMEROSERIE, PROGRESSIVO)"
            + ");";
        // Only the three NOT NULL columns are required; DESCRIZIONE and the FIELD columns accept
        // NULL, so readers must handle DBNull for them.
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        fbComm.CommandText =
              "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_EQUATION TO  SYSDBA WITH GRANT OPTION;";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
        fbTrans.Commit();
        }

      catch
        {
        SplashScreen.fl_ChiudiSplash = true;

        if (fbTrans != null)
          fbTrans.Rollback();

        MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LINE_EQUATION");
        }
      }

    /// <summary>
    /// LINE_EQUATION_ITEM adds PROGR_ITEM to the LINE_EQUATION key, so (100,1,0) and (100,1,1) are
    /// two items of the same pair. No FOREIGN KEY is declared, so items can exist for a pair with
    /// no LINE_EQUATION row, and deleting that row leaves its items in place. ITYPE and IVALUE are
    /// NOT NULL.
    /// </summary>
    private void Genera_LINE_EQUATION_ITEM(FbConnection miaConn)
      {
      try
        {
        fbTrans = null;

        FbCommand fbComm = new FbCommand();

        fbTrans = miaConn.BeginTransaction();
        fbComm.Connection = miaConn;
        fbComm.Transaction = fbTrans;

        // LINE_EQUATION_ITEM
        fbComm.CommandText =
             "CREATE TABLE LINE_EQUATION_ITEM("
            + "NUMEROSERIE Integer NOT NULL,"
            + "PROGRESSIVO  Smallint NOT NULL,"
            + "PROGR_ITEM  Smallint NOT NULL,"
            + "ITYPE  Smallint NOT NULL,"
            + "IVALUE Smallint NOT NULL,"

            + "FIELD0         Smallint,"
            + "FIELD1         Smallint,"
            + "FIELD2         Smallint,"
            + "FIELD3         Smallint,"
            + "FIELD4         Smallint,"
            + "FIELD5         Smallint,"
            // Keys
            + "CONSTRAINT PK_LINE_EQUATION_ITEM PRIMARY KEY (NUMEROSERIE, PROGRESSIVO, PROGR_ITEM)"
            + ");";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        fbComm.CommandText =
              "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_EQUATION_ITEM TO  SYSDBA WITH GRANT OPTION;";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
        fbTrans.Commit();
        }

      catch
        {
        SplashScreen.fl_ChiudiSplash = true;

        if (fbTrans != null)
          fbTrans.Rollback();

        MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LINE_EQUATION_ITEM");
        }
      }

    /// <summary>
    /// LINE_ESTINZIONE is keyed by (NUMEROSERIE, IDSCHEDA) instead of a PROGRESSIVO column, so rows
    /// are found by their IDSCHEDA value within each NUMEROSERIE.
    /// </summary>
    private void Genera_LINE_ESTINZIONE(FbConnection miaConn)
      {
      try
        {
        fbTrans = null;

        FbCommand fbComm = new FbCommand();

        fbTrans = miaConn.BeginTransaction();
        fbComm.Connection = miaConn;
        fbComm.Transaction = fbTrans;

        // LINE_ESTINZIONE
        fbComm.CommandText =
             "CREATE TABLE LINE_ESTINZIONE("
            + "NUMEROSERIE Integer NOT NULL,"
            + "IDSCHEDA Smallint NOT NULL,"
            + "ZONEBLOCK_8_1 Smallint,"
            + "ZONEBLOCK_16_9 Smallint,"
            + "ZONEBLOCK_24_17 Smallint,"
            + "ZONEBLOCK_32_25 Smallint,"
            + "MODE Smallint,"
            + "PREEXTTIME Integer,"
            + "EXTINTIONTIME Integer,"
            + "RELEASEDTIME Integer,"
            + "PREEXTMANTIME Integer,"
            + "CONFIRMEXT Integer,"
            + "PAUSAFRASCARICHE Integer,"
            + "FIELD0         Smallint,"
            + "FIELD1         Smallint,"
            + "FIELD2         Smallint,"
            + "FIELD3         Smallint,"
            + "FIELD4         Smallint,"
            + "FIELD5         Smallint,"
            // Keys
            + "CONSTRAINT PK_LINE_ESTINZIONE PRIMARY KEY (NUMEROSERIE, IDSCHEDA)"
            + ");";
        // Apart from the two key columns, every column here is nullable and has no default, so a
        // row inserted with only the key reads back NULL in all the others.
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        fbComm.CommandText =
              "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_ESTINZIONE TO  SYSDBA WITH GRANT OPTION;";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
        fbTrans.Commit();
        }

      catch
        {
        SplashScreen.fl_ChiudiSplash = true;

        if (fbTrans != null)
          fbTrans.Rollback();

        MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LINE_ESTINZIONE");
        }
      }

    /// <summary>
    /// "DAY", "MONTH" and "YEAR" are double-quoted because they are keywords in Firebird SQL. Any
    /// later statement naming these columns must quote them the same way. ATTIVA comes after
    /// FIELD5, so an INSERT without a column list must supply values in that order.
    /// </summary>
    private void Genera_LINE_FESTIVITA(FbConnection miaConn)
      {
      try
        {
        fbTrans = null;

        FbCommand fbComm = new FbCommand();

        fbTrans = miaConn.BeginTransaction();
        fbComm.Connection = miaConn;
        fbComm.Transaction = fbTrans;

        // LINE_FESTIVITA
        fbComm.CommandText =
             "CREATE TABLE LINE_FESTIVITA("
            + "NUMEROSERIE Integer NOT NULL,"
            + "PROGRESSIVO Smallint NOT NULL,"
            + "\"DAY\" Smallint,"
            + "\"MONTH\" Smallint,"
            + "\"YEAR\" Smallint,"
            + "DAYOFWEEK Smallint,"
            + "ENDURANCE Smallint,"
            + "LABEL Varchar(50),"

            + "FIELD0         Smallint,"
            + "FIELD1         Smallint,"
            + "FIELD2         Smallint,"
            + "FIELD3         Smallint,"
            + "FIELD4         Smallint,"
            + "FIELD5         Smallint,"
            + "ATTIVA         Smallint,"
            // Keys
            + "CONSTRAINT PK_LINE_FESTIVITA PRIMARY KEY (NUMEROSERIE, PROGRESSIVO)"
            + ");";
        // LABEL is Varchar(50), so storing a longer string makes Firebird raise a truncation error
        // instead of cutting the text.
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        fbComm.CommandText =
              "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_FESTIVITA TO  SYSDBA WITH GRANT OPTION;";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
        fbTrans.Commit();
        }

      catch
        {
        SplashScreen.fl_ChiudiSplash = true;

        if (fbTrans != null)
          fbTrans.Rollback();

        MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LINE_FESTIVITA");
        }
      }

    /// <summary>
    /// LINE_LOGGER declares no PRIMARY KEY, so rows with equal NUMEROSERIE, ORADATA and EVENTID are
    /// all accepted, and this method creates no index on them. ORADATA is an Integer, while
    /// LINE_CENTRALE stores its time columns as Timestamp.
    /// </summary>
    private void Genera_LINE_LOGGER(FbConnection miaConn)
      {
      try
        {
        fbTrans = null;

        FbCommand fbComm = new FbCommand();

        fbTrans = miaConn.BeginTransaction();
        fbComm.Connection = miaConn;
        fbComm.Transaction = fbTrans;

        // LINE_LOGGER
        fbComm.CommandText =
             "CREATE TABLE LINE_LOGGER("
            + "NUMEROSERIE Integer NOT NULL,"
            + "ORADATA Integer NOT NULL,"
            + "EVENTID Smallint NOT NULL,"
            + "SUBJECT Smallint,"
            + "STATUSELEMENT Smallint,"
            + "STATUSLOGGER Smallint,"
   
            + "FIELD0         Smallint,"
            + "FIELD1         Smallint,"
            + "FIELD2         Smallint,"
            + "FIELD3         Smallint,"
            + "FIELD4         Smallint,"
            + "FIELD5         Smallint"
            + ");";
        // The column list ends at FIELD5 without a trailing comma because no CONSTRAINT clause
        // follows. Adding a column or a key after it needs that comma first, or the CREATE fails.
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        fbComm.CommandText =
              "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_LOGGER TO  SYSDBA WITH GRANT OPTION;";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
        fbTrans.Commit();
        }

      catch
        {
        SplashScreen.fl_ChiudiSplash = true;

        if (fbTrans != null)
          fbTrans.Rollback();

        MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LINE_LOGGER");
        }
      }

    /// <summary>
    /// LINE_OUT is keyed by (NUMEROSERIE, PROGRESSIVO) like LINE_EQUATION. AZMMASK0 to AZMMASK5 are
    /// six separate Smallint columns, each limited to the signed 16-bit range.
    /// </summary>
    private void Genera_LINE_OUT(FbConnection miaConn)
      {
      try
        {
        fbTrans = null;

        FbCommand fbComm = new FbCommand();

        fbTrans = miaConn.BeginTransaction();
        fbComm.Connection = miaConn;
        fbComm.Transaction = fbTrans;

        // LINE_OUT
        fbComm.CommandText =
             "CREATE TABLE LINE_OUT("
            + "NUMEROSERIE Integer NOT NULL,"
            + "PROGRESSIVO Smallint NOT NULL,"
            + "MODE Smallint,"
            + "ENDURANCE Smallint,"
            + "FLAGS Smallint,"

            + "AZMMASK0 Smallint,"
            + "AZMMASK1 Smallint,"
            + "AZMMASK2 Smallint,"
            + "AZMMASK3 Smallint,"
            + "AZMMASK4 Smallint,"
            + "AZMMASK5 Smallint,"

            + "ASFOLLOWED Smallint,"
            + "AEOSIGNALS Smallint,"
            + "ATMMASK Smallint,"
            + "AEMMASK Smallint,"

            + "FIELD0         Smallint,"
            + "FIELD1         Smallint,"
            + "FIELD2         Smallint,"
            + "FIELD3         Smallint,"
            + "FIELD4         Smallint,"
            + "FIELD5         Smallint,"
            // Keys
            + "CONSTRAINT PK_LINE_OUT PRIMARY KEY (NUMEROSERIE, PROGRESSIVO)"
            + ");";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        // WITH GRANT OPTION lets SYSDBA pass these five privileges on to others; this method
        // grants rights to no other user.
        fbComm.CommandText =
              "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_OUT TO  SYSDBA WITH GRANT OPTION;";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
        fbTrans.Commit();
        }

      catch
        {
        SplashScreen.fl_ChiudiSplash = true;

        if (fbTrans != null)
          fbTrans.Rollback();

        MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LINE_OUT");
        }
      }

    /// <summary>
    /// LINE_TIMERS holds two START/STOP pairs as 32-bit Integer columns, while the date parts are
    /// Smallint and quoted as in LINE_FESTIVITA.
    /// </summary>
    private void Genera_LINE_TIMERS(FbConnection miaConn)
      {
      try
        {
        fbTrans = null;

        FbCommand fbComm = new FbCommand();

        fbTrans = miaConn.BeginTransaction();
        fbComm.Connection = miaConn;
        fbComm.Transaction = fbTrans;

        // LINE_TIMERS
        fbComm.CommandText =
             "CREATE TABLE LINE_TIMERS("
            + "NUMEROSERIE Integer NOT NULL,"
            + "PROGRESSIVO Smallint NOT NULL,"
            + "START1 Integer,"
            + "STOP1 Integer,"
            + "START2 Integer,"
            + "STOP2 Integer,"

            + "\"DAY\" Smallint,"
            + "\"MONTH\" Smallint,"
            + "\"YEAR\" Smallint,"
            + "DAYOFWEEK Smallint,"

            + "ACTIONS Smallint,"
            + "ZONEMASK0 Smallint,"
            + "ZONEMASK1 Smallint,"
            + "ZONEMASK2 Smallint,"
            + "ZONEMASK3 Smallint,"
            + "ZONEMASK4 Smallint,"

            + "FIELD0         Smallint,"
            + "FIELD1         Smallint,"
            + "FIELD2         Smallint,"
            + "FIELD3         Smallint,"
            + "FIELD4         Smallint,"
            + "FIELD5         Smallint,"
            // Keys
            + "CONSTRAINT PK_LINE_TIMERS PRIMARY KEY (NUMEROSERIE, PROGRESSIVO)"
            + ");";
        // ZONEMASK0 to ZONEMASK4 repeat the LINE_CENTRALE column names, but the two tables are
        // independent and nothing here links their values.
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        fbComm.CommandText =
              "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_TIMERS TO  SYSDBA WITH GRANT OPTION;";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
        fbTrans.Commit();
        }

      catch
        {
        SplashScreen.fl_ChiudiSplash = true;

        if (fbTrans != null)
          fbTrans.Rollback();

        MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LINE_TIMERS");
        }
      }

    /// <summary>
    /// LINE_ZONE groups its columns by prefix, G_, Z_ and I_, following the inline comments.
    /// Everything except G_LABEL is Smallint, and only the two key columns are NOT NULL.
    /// </summary>
    private void Genera_LINE_ZONE(FbConnection miaConn)
      {
      try
        {
        fbTrans = null;

        FbCommand fbComm = new FbCommand();

        fbTrans = miaConn.BeginTransaction();
        fbComm.Connection = miaConn;
        fbComm.Transaction = fbTrans;

        // LINE_ZONE
        fbComm.CommandText =
             "CREATE TABLE LINE_ZONE("
            + "NUMEROSERIE Integer NOT NULL,"
            + "PROGRESSIVO Smallint NOT NULL,"
            + "G_LABEL Varchar(50),"
            + "G_PREALARMTIME Smallint,"
            + "G_RECOGNIZETIME Smallint,"
            + "G_VERIFYTIME Smallint,"
            + "G_FILTERTIME Smallint,"
            // Tipo Centrale
            + "Z_THERESHOLDS0 Smallint,"
            + "Z_THERESHOLDS1 Smallint,"
            + "Z_THERESHOLDS2 Smallint,"
            + "Z_THERESHOLDS3 Smallint,"

            + "Z_MODE Smallint,"
            + "Z_BYTE1 Smallint,"
            + "Z_BYTE2 Smallint,"
            + "Z_OPTION Smallint,"
            + "Z_EXTINCTIONSIGNAL Smallint,"
            // Tipo Ingresso
            + "I_THERESHOLDS0 Smallint,"
            + "I_THERESHOLDS1 Smallint,"
            + "I_THERESHOLDS2 Smallint,"
            + "I_THERESHOLDS3 Smallint,"
            + "I_MODE Smallint,"
            + "I_ENDURANCE Smallint,"
            + "I_FLAGS Smallint,"
            + "I_ASINPUT Smallint,"
            + "I_AZMMASK0 Smallint,"
            + "I_AZMMASK1 Smallint,"
            + "I_AZMMASK2 Smallint,"
            + "I_AZMMASK3 Smallint,"
            + "I_AZMMASK4 Smallint,"
            + "I_AZMMASK5 Smallint,"
            + "I_AEISIGNAL Smallint,"
            + "I_AEIBOARD Smallint,"
            + "I_AEOSIGNALS Smallint,"
            + "I_AEOBOARD Smallint,"
            + "I_ATMMASK Smallint,"
            + "I_AEMMASK Smallint,"
            + "I_AIACTION Smallint,"
            + "I_ASFOLLOWED Smallint,"
            + "I_AOGMASK0 Smallint,"
            + "I_AOGMASK1 Smallint,"
            + "I_AOGMASK2 Smallint,"
            + "I_AOGMASK3 Smallint,"
            + "I_AOGMASK4 Smallint,"
            // Extra
            + "FIELD0         Smallint,"
            + "FIELD1         Smallint,"
            + "FIELD2         Smallint,"
            + "FIELD3         Smallint,"
            + "FIELD4         Smallint,"
            + "FIELD5         Smallint,"
            // Keys
            + "CONSTRAINT PK_LINE_ZONE PRIMARY KEY (NUMEROSERIE, PROGRESSIVO)"
            + ");";
        // A failure in this long CREATE (for example a duplicated column name after an edit) is
        // reported only as the message with " LINE_ZONE"; the Firebird error text is not shown.
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        fbComm.CommandText =
              "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_ZONE TO  SYSDBA WITH GRANT OPTION;";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
        fbTrans.Commit();
        }

      catch
        {
        SplashScreen.fl_ChiudiSplash = true;

        if (fbTrans != null)
          fbTrans.Rollback();

        MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LINE_ZONE");
        }
      }

    /// <summary>
    /// LINE_ZONE1 has the same column list as LINE_ZONE; only the table and constraint names
    /// differ. A column added to one of them is not added to the others by this code. Constraint
    /// names must be unique in the database, so each table needs its own PK name.
    /// </summary>
    private void Genera_LINE_ZONE1(FbConnection miaConn)
      {
      try
        {
        fbTrans = null;

        FbCommand fbComm = new FbCommand();

        fbTrans = miaConn.BeginTransaction();
        fbComm.Connection = miaConn;
        fbComm.Transaction = fbTrans;

        // LINE_ZONE1
        fbComm.CommandText =
             "CREATE TABLE LINE_ZONE1("
            + "NUMEROSERIE Integer NOT NULL,"
            + "PROGRESSIVO Smallint NOT NULL,"
            + "G_LABEL Varchar(50),"
            + "G_PREALARMTIME Smallint,"
            + "G_RECOGNIZETIME Smallint,"
            + "G_VERIFYTIME Smallint,"
            + "G_FILTERTIME Smallint,"
            // Tipo Centrale
            + "Z_THERESHOLDS0 Smallint,"
            + "Z_THERESHOLDS1 Smallint,"
            + "Z_THERESHOLDS2 Smallint,"
            + "Z_THERESHOLDS3 Smallint,"

            + "Z_MODE Smallint,"
            + "Z_BYTE1 Smallint,"
            + "Z_BYTE2 Smallint,"
            + "Z_OPTION Smallint,"
            + "Z_EXTINCTIONSIGNAL Smallint,"
            // Tipo Ingresso
            + "I_THERESHOLDS0 Smallint,"
            + "I_THERESHOLDS1 Smallint,"
            + "I_THERESHOLDS2 Smallint,"
            + "I_THERESHOLDS3 Smallint,"
            + "I_MODE Smallint,"
            + "I_ENDURANCE Smallint,"
            + "I_FLAGS Smallint,"
            + "I_ASINPUT Smallint,"
            + "I_AZMMASK0 Smallint,"
            + "I_AZMMASK1 Smallint,"
            + "I_AZMMASK2 Smallint,"
            + "I_AZMMASK3 Smallint,"
            + "I_AZMMASK4 Smallint,"
            + "I_AZMMASK5 Smallint,"
            + "I_AEISIGNAL Smallint,"
            + "I_AEIBOARD Smallint,"
            + "I_AEOSIGNALS Smallint,"
            + "I_AEOBOARD Smallint,"
            + "I_ATMMASK Smallint,"
            + "I_AEMMASK Smallint,"
            + "I_AIACTION Smallint,"
            + "I_ASFOLLOWED Smallint,"
            + "I_AOGMASK0 Smallint,"
            + "I_AOGMASK1 Smallint,"
            + "I_AOGMASK2 Smallint,"
            + "I_AOGMASK3 Smallint,"
            + "I_AOGMASK4 Smallint,"
            // Extra
            + "FIELD0         Smallint,"
            + "FIELD1         Smallint,"
            + "FIELD2         Smallint,"
            + "FIELD3         Smallint,"
            + "FIELD4         Smallint,"
            + "FIELD5         Smallint,"
            // Keys
            + "CONSTRAINT PK_LINE_ZONE1 PRIMARY KEY (NUMEROSERIE, PROGRESSIVO)"
            + ");";
        // If PK_LINE_ZONE1 is renamed to match another table's constraint, this CREATE fails even
        // when LINE_ZONE1 itself does not exist yet.
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        fbComm.CommandText =
              "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_ZONE1 TO  SYSDBA WITH GRANT OPTION;";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
        fbTrans.Commit();
        }

      catch
        {
        SplashScreen.fl_ChiudiSplash = true;

        if (fbTrans != null)
          fbTrans.Rollback();

        MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LINE_ZONE1");
        }
      }

    /// <summary>
    /// LINE_ZONE2 is a third copy of the LINE_ZONE layout, so code that reads these tables by
    /// column name sees the same columns in all three.
    /// </summary>
    private void Genera_LINE_ZONE2(FbConnection miaConn)
      {
      try
        {
        fbTrans = null;

        FbCommand fbComm = new FbCommand();

        fbTrans = miaConn.BeginTransaction();
        fbComm.Connection = miaConn;
        fbComm.Transaction = fbTrans;

        // LINE_ZONE2
        fbComm.CommandText =
             "CREATE TABLE LINE_ZONE2("
            + "NUMEROSERIE Integer NOT NULL,"
            + "PROGRESSIVO Smallint NOT NULL,"
            + "G_LABEL Varchar(50),"
            + "G_PREALARMTIME Smallint,"
            + "G_RECOGNIZETIME Smallint,"
            + "G_VERIFYTIME Smallint,"
            + "G_FILTERTIME Smallint,"
            // Tipo Centrale
            + "Z_THERESHOLDS0 Smallint,"
            + "Z_THERESHOLDS1 Smallint,"
            + "Z_THERESHOLDS2 Smallint,"
            + "Z_THERESHOLDS3 Smallint,"

            + "Z_MODE Smallint,"
            + "Z_BYTE1 Smallint,"
            + "Z_BYTE2 Smallint,"
            + "Z_OPTION Smallint,"
            + "Z_EXTINCTIONSIGNAL Smallint,"
            // Tipo Ingresso
            + "I_THERESHOLDS0 Smallint,"
            + "I_THERESHOLDS1 Smallint,"
            + "I_THERESHOLDS2 Smallint,"
            + "I_THERESHOLDS3 Smallint,"
            + "I_MODE Smallint,"
            + "I_ENDURANCE Smallint,"
            + "I_FLAGS Smallint,"
            + "I_ASINPUT Smallint,"
            + "I_AZMMASK0 Smallint,"
            + "I_AZMMASK1 Smallint,"
            + "I_AZMMASK2 Smallint,"
            + "I_AZMMASK3 Smallint,"
            + "I_AZMMASK4 Smallint,"
            + "I_AZMMASK5 Smallint,"
            + "I_AEISIGNAL Smallint,"
            + "I_AEIBOARD Smallint,"
            + "I_AEOSIGNALS Smallint,"
            + "I_AEOBOARD Smallint,"
            + "I_ATMMASK Smallint,"
            + "I_AEMMASK Smallint,"
            + "I_AIACTION Smallint,"
            + "I_ASFOLLOWED Smallint,"
            + "I_AOGMASK0 Smallint,"
            + "I_AOGMASK1 Smallint,"
            + "I_AOGMASK2 Smallint,"
            + "I_AOGMASK3 Smallint,"
            + "I_AOGMASK4 Smallint,"
            // Extra
            + "FIELD0         Smallint,"
            + "FIELD1         Smallint,"
            + "FIELD2         Smallint,"
            + "FIELD3         Smallint,"
            + "FIELD4         Smallint,"
            + "FIELD5         Smallint,"
            // Keys
            + "CONSTRAINT PK_LINE_ZONE2 PRIMARY KEY (NUMEROSERIE, PROGRESSIVO)"
            + ");";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        fbComm.CommandText =
              "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LINE_ZONE2 TO  SYSDBA WITH GRANT OPTION;";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
        fbTrans.Commit();
        }

      catch
        {
        SplashScreen.fl_ChiudiSplash = true;

        if (fbTrans != null)
          fbTrans.Rollback();

        MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LINE_ZONE2");
        }
      }
    #endregion

    /// <summary>
    /// LIVING_AREE is created without an inline constraint; its three-part key (NUMEROSERIE,
    /// NUMERODEV, PROGRESSIVO) is added afterwards in the same transaction. Its spare columns are
    /// NEW_FIELD1 to NEW_FIELD4 Integer instead of the FIELD0 to FIELD5 Smallint used by the LINE_
    /// tables.
    /// </summary>
    private void Genera_LIVING_AREE(FbConnection miaConn)
      {
      try
        {
        fbTrans = null;

        FbCommand fbComm = new FbCommand();

        fbTrans = miaConn.BeginTransaction();
        fbComm.Connection = miaConn;
        fbComm.Transaction = fbTrans;

        // LIVING_AREE
        fbComm.CommandText =
             "CREATE TABLE LIVING_AREE" +
             "(NUMEROSERIE      INTEGER NOT NULL," +
             "NUMERODEV        SMALLINT NOT NULL," +
             "PROGRESSIVO      SMALLINT NOT NULL," +
             "TEMPO_USCITA     SMALLINT," +
             "TEMPO_INGRESSO   SMALLINT," +
             "TEMPO_PREAVVISO  SMALLINT," +
             "TEMPO_AND        SMALLINT," +
             "TEMPO_RONDA      SMALLINT," +
             "OPT_AREA         SMALLINT," +

             "NEW_FIELD1       INTEGER," +
             "NEW_FIELD2       INTEGER," +
             "NEW_FIELD3       INTEGER," +
             "NEW_FIELD4       INTEGER);";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        // This ALTER runs only after the CREATE succeeded. If the ALTER fails, for example because
        // the PK_LIVING_AREE name is already taken, the Rollback discards the new table too.
        fbComm.CommandText =
             "ALTER TABLE LIVING_AREE ADD CONSTRAINT PK_LIVING_AREE PRIMARY KEY (NUMEROSERIE, NUMERODEV, PROGRESSIVO);";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();

        fbComm.CommandText =
              "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_AREE TO  SYSDBA WITH GRANT OPTION;";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
        fbTrans.Commit();
        }

      catch
        {
        SplashScreen.fl_ChiudiSplash = true;

        if (fbTrans != null)
          fbTrans.Rollback();

        MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LIVING_AREE");
        }
      }

    /// <summary>
    /// LIVING_CHIAVI is keyed by (NUMEROSERIE, NUMEROCHIAVE, PROGRESSIVO), with the key added by
    /// ALTER TABLE as in LIVING_AREE. AREE is a 32-bit Integer, unlike the Smallint option columns,
    /// and PARAMETRO comes after the NEW_FIELD columns in column order.
    /// </summary>
    private void Genera_LIVING_CHIAVI(FbConnection miaConn)
      {
      try
        {
        fbTrans = null;

        FbCommand fbComm = new FbCommand();

        fbTrans = miaConn.BeginTransaction();
        fbComm.Connection = miaConn;
        fbComm.Transaction = fbTrans;

        // LIVING_CHIAVI
        fbComm.CommandText =
             "CREATE TABLE LIVING_CHIAVI" + 
             "(NUMEROSERIE   INTEGER NOT NULL," + 
             "NUMEROCHIAVE  SMALLINT NOT NULL," +
             "PROGRESSIVO   SMALLINT NOT NULL," +
             "AREE          INTEGER," +
             "MACRO         SMALLINT," +
             "OPZIONI       SMALLINT," +
             "TIMER         SMALLINT," +
             "ABILITATO     SMALLINT," +

             "NEW_FIELD1    INTEGER," +
             "NEW_FIELD2    INTEGER," +
             "NEW_FIELD3    INTEGER," +
             "NEW_FIELD4    INTEGER," +
             "PARAMETRO     SMALLINT);";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
        // The key is added before the GRANT, so all three statements commit or roll back together.
        fbComm.CommandText = "ALTER TABLE LIVING_CHIAVI ADD CONSTRAINT PK_LIVING_CHIAVI PRIMARY KEY (NUMEROSERIE, NUMEROCHIAVE, PROGRESSIVO);";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
 
        fbComm.CommandText =
              "GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_CHIAVI TO  SYSDBA WITH GRANT OPTION;";
        fbComm.Prepare();
        fbComm.ExecuteNonQuery();
        fbTrans.Commit();
        }

      catch
        {
        // The handling matches the other methods: set the splash flag, roll back if a transaction
        // was started, and show the message with " LIVING_CHIAVI" appended.
        SplashScreen.fl_ChiudiSplash = true;

        if (fbTrans != null)
          fbTrans.Rollback();

        MessageBox.Show(StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali) + " LIVING_CHIAVI");
        }
      }
    }
  }
