/*
 * Upgrades the structure of the Firebird database inimdata.fdb, which sits in the data folder
 * named by the global data. VerificaDatabase opens a connection and reads the stored version
 * through DatabaseVersion. From that version it runs the chain of Aggiorna_ steps up to 204 and
 * then CreaTabelleLine, or, when the database is already at 204, VerificaTabelleSmartLiving and
 * CreaTabelleLine. The Altera_ and Genera_ methods each add columns to a table or create one or
 * two tables and grant rights to SYSDBA, inside a transaction kept in the shared fbTrans field. On
 * failure they roll back, set SplashScreen.fl_ChiudiSplash and show localized message 4903 with a
 * table tag, so the failure is reported to the user rather than thrown.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using globaldef;
using myLib;
using Personal;
using FirebirdSql.Data.FirebirdClient;

namespace AbilityProj
{
/// <summary>
/// Maschera per l'aggiornamento della struttura del database
/// </summary>
public partial class UpdateDatabase : System.Windows.Forms.Form
{
  /// <summary>
  /// Supplies path_data, the folder that holds inimdata.fdb, and StringheGlobali, the string table
  /// used to build every error message here, so it must be set before VerificaDatabase or any
  /// schema method runs.
  /// </summary>
  globaldatatype _DatiGlobali=null;
	/// <summary>
	/// Holds the transaction of whichever schema method is running, so its catch block can roll
	/// back the same transaction the failing command used. Each method resets it to null before
	/// beginning a new one.
	/// </summary>
	FbTransaction fbTrans = null;
  private System.ComponentModel.IContainer components = null;
  #region COSTRUTTORI ED INIZIALIZZAZIONI

  /// <summary>
  /// Costruttore principale della maschera
  /// </summary>
  public UpdateDatabase(globaldatatype DatiGlobali)
  {
    InitializeComponent();

    // Kept as a reference; later steps read path_data and StringheGlobali from it rather than from
    // a copy taken here.
    _DatiGlobali=DatiGlobali;
  }


  /// <summary>
  /// utilizzato per verifocare l'esitenza del database Inimdata
  /// </summary>
  public int DatabaseVersion(FbConnection myConn)
  {
    // Filled only to read the first row of DATABASE_VER.
    DataSet ds1 = new DataSet();
    FbDataAdapter myDA_C = null;
    int result=0;

    try
    {
      try
      {
        // Reads every row of DATABASE_VER, but only the first row's VERSIONE decides the result.
        myDA_C = new FbDataAdapter("SELECT * FROM DATABASE_VER", myConn);
        myDA_C.Fill(ds1, "DATABASE_VER");
        // An empty DATABASE_VER table makes Rows[0] throw, and the inner catch turns that into 0,
        // the same result as a missing table.
        DataRow CurrRec = ds1.Tables["DATABASE_VER"].Rows[0];
        // Convert.ToUInt16 limits the value to 0..65535. For example, VERSIONE 203 gives 203,
        // while a null VERSIONE (DBNull) or a value such as 70000 throws, and the catch below
        // returns 0.
        result = Convert.ToUInt16(CurrRec["VERSIONE"]);
      }
      catch (Exception)
      {
        // 0 stands for "version not readable". VerificaDatabase treats it as the oldest layout and
        // runs the full chain starting with Aggiorna_100_200.
        result=0;
      }
    }
    catch(Exception)
    {
      result=255;
    }
    // The adapter is released on both the success path and the failure path before the version is
    // returned.
    myDA_C.Dispose();

    return result;
  }

  /// <summary>
  /// Verifica se il database Inimdata.fdb esiste e se contiene le tabelle corrette che nascono a partire dalla versione 200
  /// </summary>
  public void VerificaDatabase(int currentver)
  {
    // A new connection object is passed by reference to ApriChiudiConnessione together with the
    // user, password and full file path. The version check goes on only when that call returns
    // true.
    FbConnection miaConn = new FbConnection();
    ushort ver=0;
    if (myLib.general.ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey",_DatiGlobali.path_data +"inimdata.fdb", true))
    {
      // DatabaseVersion returns values in 0..65535, so the cast to ushort keeps the value
      // unchanged.
      ver=(ushort)DatabaseVersion(miaConn);
      // currentver is the version the caller expects. Only a mismatch leads to the upgrade chain;
      // a match takes the else branch.
      if(ver!=currentver)
      {
        // Each case lists the whole remaining chain in order, because every Aggiorna_ step assumes
        // the one before it has run. For example, 201 runs 201_202, 202_203 and 203_204, then
        // CreaTabelleLine. A version with no case, such as 150, or 204 when currentver is
        // something else, changes nothing.
        switch(ver)
        {
          // 0 is also what DatabaseVersion returns when DATABASE_VER is missing or unreadable, so
          // such a database gets every step from Aggiorna_100_200 on.
          case 0:
            Aggiorna_100_200(miaConn);
            Aggiorna_200_201(miaConn);
            Aggiorna_201_202(miaConn);
            Aggiorna_202_203(miaConn);
            Aggiorna_203_204(miaConn);
            CreaTabelleLine(miaConn);
            break;
          case 200:
            Aggiorna_200_201(miaConn);
            Aggiorna_201_202(miaConn);
            Aggiorna_202_203(miaConn);
            Aggiorna_203_204(miaConn);
            CreaTabelleLine(miaConn);
            break;
          case 201:
            Aggiorna_201_202(miaConn);
            Aggiorna_202_203(miaConn);
            Aggiorna_203_204(miaConn);
            CreaTabelleLine(miaConn);
            break;
          case 202:
            Aggiorna_202_203(miaConn);
            Aggiorna_203_204(miaConn);
            CreaTabelleLine(miaConn);
            break;
          case 203:
            Aggiorna_203_204(miaConn);
            CreaTabelleLine(miaConn);
            break;
        }

      }
      else
      {
        // Reached only when the stored version already equals currentver. The extra table check
        // runs only if that common value is 204; any other matching value does nothing.
        if(ver==204)
        {
          VerificaTabelleSmartLiving(miaConn);
          CreaTabelleLine(miaConn);
        }
      }

    }
  }

  #region ALTERA TABELLE

  /// <summary>
  /// Adds fifteen columns in a single ALTER TABLE. If any one of them already exists, the statement
  /// fails, the transaction is rolled back and none of the columns is added. The table itself must
  /// already exist, as created by Genera_SMALL_CENTRALE.
  /// </summary>
  private void Altera_SMALL_CENTRALE(FbConnection miaConn)
  {
    try
    {
      // Resetting the field first means that if BeginTransaction throws, the catch finds null and
      // skips Rollback instead of rolling back a transaction left over from an earlier call. Every
      // schema method below follows the same pattern.
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      CM1.CommandText="ALTER TABLE SMALL_CENTRALE "+
                    "ADD LABELCENTRALE Varchar(32),"+
                    "ADD SW_ADD_ALLARME Smallint,"+
                    "ADD SW_ADD_STANDBY Smallint,"+
                    "ADD SW_AUTONOMIA_ALLARME Smallint,"+
                    "ADD SW_AUTONOMIA_STANDBY Smallint,"+
                    "ADD SW_FATTORE_EFFICIENZA Smallint,"+
                    "ADD EST_TIME_POST_EXT Smallint,"+
                    "ADD IDSCHEDA Smallint,"+
                    "ADD MAXNUMLEDON Smallint,"+
                    "ADD MAXNUMREMOTEON Smallint,"+
                    "ADD MAXLENGTHCABLE Smallint,"+
                    "ADD VERIFYTIME Smallint,"+
                    "ADD LEDONPOLLING Smallint,"+
                    "ADD FILTERTIME Smallint,"+
                    "ADD WIRES Smallint;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      // The new columns become visible to other transactions only after this commit.
      fbTrans.Commit();
    }
    catch
    {
      // Catches any failure in command setup, prepare, execution or commit, and sets the static
      // flag on SplashScreen before the message box is shown.
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      // The text is entry 4903 of the global string table with a table tag appended. The method
      // then returns normally, so the caller gets no sign of failure.
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0, true)+" EQUATION");    
    }
  }
  /// <summary>
  /// Adds the single column ATTIVO to SMALL_TIMERS, the table created by Genera_SMALL_TIMERS. It
  /// fails and rolls back if the column is already present.
  /// </summary>
  private void Altera_SMALL_TIMERS(FbConnection miaConn)
  {
    try
    {
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      CM1.CommandText="ALTER TABLE SMALL_TIMERS ADD ATTIVO SMALLINT;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
    }
    catch
    {
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0, true)+" TIMERS");    
    }
  }

  #endregion

  #region GENERA TABELLE
  /// <summary>
  /// Creates two tables in two separate transactions. The first is committed before the second
  /// begins, so a failure while creating SMALL_EQUATION_ITEM rolls back only the second transaction
  /// and leaves SMALL_EQUATION and its grant in place.
  /// </summary>
  private void Genera_EQUATION(FbConnection miaConn)
  {
    try
    {
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      // The key (NUMEROSERIE, PROGRESSIVO) allows one equation per progressive number for each
      // serial number.
      CM1.CommandText="CREATE TABLE SMALL_EQUATION("+
                    "NUMEROSERIE Integer NOT NULL,"+
                    "PROGRESSIVO Smallint NOT NULL,"+
                    "VALIDATEWINDOWS Smallint NOT NULL,"+
                    "DESCRIZIONE VarChar(32),"+
                    "NEW_FIELD_1 Smallint,"+
                    "NEW_FIELD_2 Smallint,"+
                    "NEW_FIELD_3 Smallint,"+
                    "NEW_FIELD_4 Smallint,"+
                    "CONSTRAINT PK_SMALL_EQUATION PRIMARY KEY (NUMEROSERIE, PROGRESSIVO));";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      // The grant runs in the same transaction as the CREATE, so the table and its rights are
      // committed together.
      CM1.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SMALL_EQUATION TO  SYSDBA WITH GRANT OPTION;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
      // The first transaction is finished, so a new one is started and the command must be bound
      // to it before it runs again.
      fbTrans = miaConn.BeginTransaction();
      CM1.Transaction = fbTrans;
      // The three-column key lets one equation, identified by serial number and progressive, hold
      // many items numbered by PROGR_ITEM. ITYPE and IVALUE are required for each item.
      CM1.CommandText="CREATE TABLE SMALL_EQUATION_ITEM("+
                    "NUMEROSERIE Integer NOT NULL,"+
                    "PROGRESSIVO Smallint NOT NULL,"+
                    "PROGR_ITEM Smallint NOT NULL,"+
                    "ITYPE Smallint NOT NULL,"+
                    "IVALUE Smallint NOT NULL,"+
                    "NEW_FIELD_1 Smallint,"+
                    "NEW_FIELD_2 Smallint,"+
                    "NEW_FIELD_3 Smallint,"+
                    "NEW_FIELD_4 Smallint,"+
                    "CONSTRAINT PK_SMALL_EQUATION_ITEM PRIMARY KEY (NUMEROSERIE, PROGRESSIVO, PROGR_ITEM));";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      CM1.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SMALL_EQUATION_ITEM TO  SYSDBA WITH GRANT OPTION;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
    }
    catch
    {
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0, true)+" EQUATION");    
    }
  }
  /// <summary>
  /// Creates SMALL_SW_DATA and its grant in one transaction, so a failure leaves neither behind.
  /// SEL, ORD and LIV are mandatory in every row.
  /// </summary>
  private void Genera_SW_DATA(FbConnection miaConn)
  {
    try
    {
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      CM1.CommandText="CREATE TABLE SMALL_SW_DATA("+
                      "NUMEROSERIE Integer NOT NULL,"+
                      "PROGRESSIVO Smallint NOT NULL,"+
                      "SEL Smallint NOT NULL,"+
                      "ORD Smallint NOT NULL,"+
                      "LIV Smallint NOT NULL,"+
                      "NEW_FIELD_1 Smallint,"+
                      "NEW_FIELD_2 Smallint,"+
                      "NEW_FIELD_3 Smallint,"+
                      "NEW_FIELD_4 Smallint,"+
                      "CONSTRAINT PK_SMALL_SW_DATA PRIMARY KEY (NUMEROSERIE, PROGRESSIVO));";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      CM1.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SMALL_SW_DATA TO SYSDBA WITH GRANT OPTION;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
    }
    catch
    {
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0, true)+" EQUATION");    
    }
  }
  /// <summary>
  /// SMALL_CENTRALE is keyed by NUMEROSERIE alone, so it holds at most one row per serial number.
  /// Altera_SMALL_CENTRALE later widens this same table.
  /// </summary>
  private void Genera_SMALL_CENTRALE(FbConnection miaConn)
  {
    try
    {
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      CM1.CommandText="CREATE TABLE SMALL_CENTRALE("+
                    "NUMEROSERIE Integer NOT NULL,"+
                    "DATAORA Integer,"+
                    "TACNOTTE Integer,"+
                    "SCADMANUTENZIONE Integer,"+
                    "OPTIONS Integer,"+
                    "DELAYDIALER Integer,"+
                    "DELAYMAIN Integer,"+
                    "EST_ZONE Integer,"+
                    "EST_TIME_PREESTINZIONE Integer,"+
                    "EST_TIME_ESTINZIONE Integer,"+
                    "EST_TIME_ATT_RELEASED Integer,"+
                    "EST_TIME_PREESTINZ_MAN Integer,"+
                    "EST_TIME_RIT_CONF_ESTINZ Integer,"+
                    "EST_TIME_PAUSA_TRA_SCARICHE Integer,"+
                    "EST_CKSUM_QUITER Integer,"+
                    "EST_OPTIONS Integer,"+
                    "TIPOLOOP Integer,"+
                    "NEW_FIELD_1 Smallint,"+
                    "NEW_FIELD_2 Smallint,"+
                    "NEW_FIELD_4 Smallint,"+
                    "NEW_FIELD_3 Smallint,"+
                    "CONSTRAINT PK_SMALL_CENTRALE PRIMARY KEY (NUMEROSERIE));";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      CM1.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SMALL_CENTRALE TO  SYSDBA WITH GRANT OPTION;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
    }
    catch
    {
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SMALL_CENTRALE");
    }
  }
  /// <summary>
  /// Creates a domain and a table in one transaction. The domain must come first because the
  /// DESCRIZIONE column is declared with it.
  /// </summary>
  private void Genera_SMALL_DEVICES(FbConnection miaConn)
  {
    try
    {
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      // If NEW_DOMAIN already exists, this statement throws and the table statement never runs, so
      // the rollback leaves the database as it was.
      CM1.CommandText="CREATE DOMAIN NEW_DOMAIN AS Varchar(16) COLLATE NONE;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      CM1.CommandText="CREATE TABLE SMALL_DEVICES("+
                    "NUMEROSERIE Integer NOT NULL,"+
                    "PROGRESSIVO Integer NOT NULL,"+
                    "TIPO Integer,"+
                    "SWTIPO Integer,"+
                    "DESCRIZIONE NEW_DOMAIN,"+
                    "ZONA Integer,"+
                    "ZONAOUT1 Integer,"+
                    "ZONAOUT2 Integer,"+
                    "DEVMASK Integer,"+
                    "DEVOPTION1 Integer,"+
                    "DEVOPTION2 Integer,"+
                    "DEVOUTMASK Integer,"+
                    "DEVOUTOPTIONS Integer,"+
                    "NEW_FIELD_1 Smallint,"+
                    "NEW_FIELD_2 Smallint,"+
                    "NEW_FIELD_4 Smallint,"+
                    "NEW_FIELD_3 Smallint,"+
                    "CONSTRAINT PK_SMALL_DEVICES PRIMARY KEY (NUMEROSERIE,PROGRESSIVO));";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      CM1.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SMALL_DEVICES TO  SYSDBA WITH GRANT OPTION;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
    }
    catch
    {
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SMALL_DEVICES");
    }
  }
  /// <summary>
  /// Creates SMALL_FESTIVITA with a serial-plus-progressive key, so each serial number can hold
  /// many numbered entries.
  /// </summary>
  private void Genera_SMALL_FESTIVITA(FbConnection miaConn)
  {
    try
    {
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      // DAY, MONTH and YEAR are written in double quotes so they are read as column names rather
      // than as SQL words of the same spelling. Later SQL on these columns has to quote them the
      // same way.
      CM1.CommandText="CREATE TABLE SMALL_FESTIVITA("+
                    "NUMEROSERIE Integer NOT NULL,"+
                    "PROGRESSIVO Smallint NOT NULL,"+
                    "\"DAY\" Smallint,"+
                    "\"MONTH\" Smallint,"+
                    "\"YEAR\" Smallint,"+
                    "DAYOFWEEK Smallint,"+
                    "ENDURANCE Smallint,"+
                    "LABEL Varchar(32),"+
                    "NEW_FIELD_1 Smallint,"+
                    "NEW_FIELD_2 Smallint,"+
                    "NEW_FIELD_4 Smallint,"+
                    "NEW_FIELD_3 Smallint,"+
                    "CONSTRAINT PK_SMALL_FESTIVITA PRIMARY KEY (NUMEROSERIE,PROGRESSIVO));";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      CM1.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SMALL_FESTIVITA TO  SYSDBA WITH GRANT OPTION;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
    }
    catch
    {
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SMALL_FESTIVITA");
    }
  }
  /// <summary>
  /// SMALL_LOGGER has no primary key, so duplicate rows are accepted. Every column except
  /// NUMEROSERIE may be null.
  /// </summary>
  private void Genera_SMALL_LOGGER(FbConnection miaConn)
  {
    try
    {
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      CM1.CommandText="CREATE TABLE SMALL_LOGGER("+
                      "NUMEROSERIE Integer NOT NULL,"+
                      "DATAORA Integer,"+
                      "IDLABEL Varchar(32),"+
                      "EVENTILABEL Varchar(32),"+
                      "ATTRIBUTO  Varchar(32),"+
                      "EVENTIID Smallint,"+
                      "SUBJECT Smallint,"+
                      "NEW_FIELD_1 Smallint,"+
                      "NEW_FIELD_2 Smallint,"+
                      "NEW_FIELD_4 Smallint,"+
                      "NEW_FIELD_3 Smallint);";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      CM1.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SMALL_LOGGER TO  SYSDBA WITH GRANT OPTION;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
    }
    catch
    {
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SMALL_LOGGER");
    }
  }
  /// <summary>
  /// Creates SMALL_TIMERS with two start/stop pairs per row and the same quoted date columns as
  /// SMALL_FESTIVITA. Altera_SMALL_TIMERS later adds ATTIVO to it.
  /// </summary>
  private void Genera_SMALL_TIMERS(FbConnection miaConn)
  {
    try
    {
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      CM1.CommandText="CREATE TABLE SMALL_TIMERS("+
                    "NUMEROSERIE Integer NOT NULL,"+
                    "PROGRESSIVO Integer NOT NULL,"+
                    "\"DAY\" Integer,"+
                    "\"MONTH\" Integer,"+
                    "\"YEAR\" Integer,"+
                    "DAYOFWEEK Smallint,"+
                    "AZIONI Integer,"+
                    "ZONE Integer,"+
                    "START1 Integer,"+
                    "STOP1 Integer,"+
                    "START2 Integer,"+
                    "STOP2 Integer,"+
                    "NEW_FIELD_1 Smallint,"+
                    "NEW_FIELD_2 Smallint,"+
                    "NEW_FIELD_4 Smallint,"+
                    "NEW_FIELD_3 Smallint,"+
                    "CONSTRAINT PK_SMALL_TIMERS PRIMARY KEY (NUMEROSERIE,PROGRESSIVO));";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      CM1.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SMALL_TIMERS TO  SYSDBA WITH GRANT OPTION;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
    }
    catch
    {
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SMALL_TIMERS");
    }
  }
  /// <summary>
  /// Creates SMALL_ZONE keyed by serial number and progressive, with an optional label and two
  /// optional time values per zone.
  /// </summary>
  private void Genera_SMALL_ZONE(FbConnection miaConn)
  {
    try
    {
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      CM1.CommandText="CREATE TABLE SMALL_ZONE("+
                    "NUMEROSERIE Integer NOT NULL,"+
                    "PROGRESSIVO Smallint NOT NULL,"+
                    "LABEL Varchar(32),"+
                    "PREALARMTIME Integer,"+
                    "RECOGNIZETIME Integer,"+
                    "NEW_FIELD_1 Smallint,"+
                    "NEW_FIELD_2 Smallint,"+
                    "NEW_FIELD_4 Smallint,"+
                    "NEW_FIELD_3 Smallint,"+
                    "CONSTRAINT PK_SMALL_ZONE PRIMARY KEY (NUMEROSERIE,PROGRESSIVO));";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      CM1.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SMALL_ZONE TO  SYSDBA WITH GRANT OPTION;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
    }
    catch
    {
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SMALL_ZONE");
    }
  }

  /// <summary>
  /// Creates the table SP_BELLMAP, while the error tag shown on failure reads SMALL_BELLMAP. The
  /// four-column key lets each serial, element and zone combination hold several rows numbered by
  /// PROGRESSIVO.
  /// </summary>
  private void Genera_SMALL_BELLMAP(FbConnection miaConn)
  {
    try
    {
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      CM1.CommandText="CREATE TABLE SP_BELLMAP("+
                    "NUMEROSERIE Integer NOT NULL,"+
                    "NUMEROELEMENTO Smallint NOT NULL,"+
                    "NUMEROZONA Smallint NOT NULL,"+
                    "PROGRESSIVO Smallint NOT NULL,"+
                    "FORCEDZONES Smallint,"+
                    "NEW_FIELD_1 Smallint,"+
                    "NEW_FIELD_2 Smallint,"+
                    "NEW_FIELD_3 Smallint,"+
                    "NEW_FIELD_4 Smallint,"+
                    "CONSTRAINT PK_SP_BELLMAP PRIMARY KEY (NUMEROSERIE,NUMEROELEMENTO,NUMEROZONA,PROGRESSIVO));";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      CM1.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_BELLMAP TO  SYSDBA WITH GRANT OPTION;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
    }
    catch
    {
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SMALL_BELLMAP");
    }
  }
  /// <summary>
  /// Creates SP_EQUATION_ITEM keyed by serial number, CENTRALE, GRUPPO and EQ_NUM. Unlike in
  /// SMALL_EQUATION_ITEM, ITYPE and IVALUE may be null here.
  /// </summary>
  private void Genera_SP_EQUATION_ITEM(FbConnection miaConn)
  {
    try
    {
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      CM1.CommandText="CREATE TABLE SP_EQUATION_ITEM("+
                    "NUMEROSERIE Integer NOT NULL,"+
                    "CENTRALE Smallint NOT NULL,"+
                    "GRUPPO Smallint NOT NULL,"+
                    "ITYPE Smallint,"+
                    "IVALUE Smallint,"+
                    "EQ_NUM Smallint NOT NULL,"+
                    "NEW_FIELD_1 Smallint,"+
                    "NEW_FIELD_2 Smallint,"+
                    "NEW_FIELD_3 Smallint,"+
                    "NEW_FIELD_4 Smallint,"+
                    "CONSTRAINT PK_SP_EQUATION_ITEM PRIMARY KEY (NUMEROSERIE,CENTRALE,GRUPPO,EQ_NUM));";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      CM1.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_EQUATION_ITEM TO  SYSDBA WITH GRANT OPTION;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
    }
    catch
    {
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_EQUATION_ITEM");
    }
  }
  /// <summary>
  /// Creates SP_ETHERNET keyed by serial number and PROGRESSIVO. Its address-like settings are
  /// stored as Varchar(40) text and PORT as an integer.
  /// </summary>
  private void Genera_SP_ETHERNET(FbConnection miaConn)
  {
    try
    {
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      // FROM is quoted for the same reason as DAY and MONTH, so it is read as a column name and
      // not as the SQL keyword.
      CM1.CommandText="CREATE TABLE SP_ETHERNET("+
                    "NUMEROSERIE Integer NOT NULL,"+
                    "PROGRESSIVO Smallint NOT NULL,"+
                      "IP_ADDRESS Varchar(40),"+
                      "NETMASK Varchar(40),"+
                      "GATEWAY Varchar(40),"+
                      "PROTOCOLLO Smallint,"+
                      "DNS Varchar(40),"+
                      "SERVER Varchar(40),"+
                      "PORT Integer,"+
                      "\"FROM\" Varchar(40),"+
                      "NEW_FIELD_1 Smallint,"+
                      "NEW_FIELD_2 Smallint,"+
                      "NEW_FIELD_3 Smallint,"+
                      "NEW_FIELD_4 Smallint,"+
                      "CONSTRAINT PK_SP_ETHERNET PRIMARY KEY (NUMEROSERIE,PROGRESSIVO));";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      CM1.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_ETHERNET TO  SYSDBA WITH GRANT OPTION;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
    }
    catch
    {
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_ETHERNET");
    }
  }
  /// <summary>
  /// Creates SP_ETHERNET_EMAIL. Its four-column key lets each serial number, CENTRALE and LINE
  /// combination hold several addresses numbered by N_EMAIL.
  /// </summary>
  private void Genera_SP_ETHERNET_EMAIL(FbConnection miaConn)
  {
    try
    {
      fbTrans = null;
      FbCommand CM1 = new FbCommand();
      fbTrans = miaConn.BeginTransaction();
      CM1.Connection = miaConn;
      CM1.Transaction = fbTrans;
      CM1.CommandText="CREATE TABLE SP_ETHERNET_EMAIL("+
                "NUMEROSERIE Integer NOT NULL,"+
                "CENTRALE Smallint NOT NULL,"+
                "LINE Smallint NOT NULL,"+
                "N_EMAIL Smallint NOT NULL,"+
                      "EMAIL Varchar(40),"+
                      "IP Smallint,"+
                      "NEW_FIELD_1 Smallint,"+
                      "NEW_FIELD_2 Smallint,"+
                      "NEW_FIELD_3 Smallint,"+
                      "NEW_FIELD_4 Smallint,"+
                      "CONSTRAINT PK_SP_ETHERNET_EMAIL PRIMARY KEY (NUMEROSERIE,CENTRALE,LINE,N_EMAIL));";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      CM1.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON SP_ETHERNET_EMAIL TO  SYSDBA WITH GRANT OPTION;";
      CM1.Prepare();
      CM1.ExecuteNonQuery();
      fbTrans.Commit();
    }
    catch
    {
      SplashScreen.fl_ChiudiSplash=true;
      
      if (fbTrans != null) fbTrans.Rollback();
      MessageBox.Show(myLib.StringheFunct.CercaStringa(4903, _DatiGlobali.StringheGlobali, 0, true) + " SP_ETHERNET_EMAIL");
    }
  }
  #endregion

  #endregion
}

}
