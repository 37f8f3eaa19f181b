/*
 * Creates the LIVING_* tables of a Firebird database and adds columns to two of them, as methods
 * of the UpdateDatabase form. Each Genera_ method opens a transaction on the given connection,
 * runs CREATE TABLE, adds a composite primary key and grants DELETE, INSERT, REFERENCES, SELECT
 * and UPDATE to SYSDBA, then commits, so the table is kept only if all three statements reach the
 * commit. The transaction lives in the class field fbTrans, which every method here overwrites, so
 * two of these calls must not run at the same time on one form. On failure a Genera_ method sets
 * SplashScreen.fl_ChiudiSplash, rolls back and shows a message ending in the table name, while the
 * Alter_ methods roll back without telling the user.
 */
using System.Windows.Forms;

using Infragistics.Win.UltraWinStatusBar;

using myLib;
using DbManager;
using globaldef;
using Personal;

namespace AbilityProj
{
	/// <summary>
	/// Descrizione di riepilogo per UpdateDatabase.
	/// </summary>
	public partial class UpdateDatabase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds LIVING_TASTIERE, keyed by NUMEROSERIE, NUMEROTASTIERA and PROGRESSIVO. The
		/// connection must already be open, because BeginTransaction is called on it directly. If
		/// the table already exists, CREATE TABLE fails and the catch block reports it.
		/// </summary>
		private void Genera_LIVING_TASTIERE(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Creazione tastiere
			try
			{
				// Clearing the shared field first means that if BeginTransaction throws, the catch
				// sees null and skips Rollback instead of rolling back a transaction left over
				// from an earlier call.
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				// All three statements below share this one transaction, so the table, its key and
				// its grant are committed together or rolled back together.
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				// Only the three key columns are NOT NULL, because Firebird requires every primary
				// key column to be NOT NULL. The other columns, including NEW_FIELD1 to
				// NEW_FIELD4, accept nulls.
				myCommand.CommandText=
					"CREATE TABLE LIVING_TASTIERE ("+
					"NUMEROSERIE     INTEGER NOT NULL,"+
					"NUMEROTASTIERA  SMALLINT NOT NULL,"+
					"PROGRESSIVO     SMALLINT NOT NULL,"+
					"AREE            INTEGER,"+
					"NEW_FIELD1      INTEGER,"+
					"NEW_FIELD2      INTEGER,"+
					"NEW_FIELD3      INTEGER,"+
					"NEW_FIELD4      INTEGER,"+
					"FLAGS           SMALLINT);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				// Composite key: rows (1,2,0) and (1,2,1) can both exist, but a second insert of
				// (1,2,0) is rejected by the database.
				myCommand.CommandText=
					"ALTER TABLE LIVING_TASTIERE ADD CONSTRAINT PK_LIVING_TASTIERE PRIMARY KEY (NUMEROSERIE, NUMEROTASTIERA, PROGRESSIVO);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				// SYSDBA is granted every data privilege on the table, and WITH GRANT OPTION lets
				// it pass them on to other users.
				myCommand.CommandText=
					"GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_TASTIERE TO  SYSDBA WITH GRANT OPTION;";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				// Commit is reached only after all three ExecuteNonQuery calls succeed. Any
				// exception before this point jumps to the catch below.
				fbTrans.Commit();
			}
			catch 
			{
				// The flag is set before MessageBox.Show, which is modal and blocks this thread
				// until the user closes the box.
				SplashScreen.fl_ChiudiSplash=true;
				// The null check covers a failure inside BeginTransaction, where fbTrans was never
				// assigned after being cleared above.
				if (fbTrans!=null) fbTrans.Rollback();
				// The message is the text StringheFunct.CercaStringa returns for 4903, followed by
				// a space and the table name, so the user can see which table failed.
				System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0,true)+" LIVING_TASTIERE");
			}
		}

		/// <summary>
		/// Builds LIVING_TASTI_FG. Its key adds CODICE to the usual three columns, so one
		/// NUMEROSERIE/NUMEROTASTO/PROGRESSIVO triple can hold several rows, for example (1,3,0,10)
		/// and (1,3,0,11). CODICE is therefore NOT NULL too.
		/// </summary>
		private void Genera_LIVING_TASTI_FG(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Creazione function
			try
			{
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				myCommand.CommandText=
					"CREATE TABLE LIVING_TASTI_FG ("+
					"NUMEROSERIE        INTEGER NOT NULL,"+
					"NUMEROTASTO        SMALLINT NOT NULL,"+
					"PROGRESSIVO        SMALLINT NOT NULL,"+
					"CODICE             INTEGER NOT NULL,"+
					"TIPO               SMALLINT,"+
					"PARAMETRO          SMALLINT,"+
					"FUNZIONE_GENERICO  INTEGER,"+
					"NEW_FIELD1         INTEGER,"+
					"NEW_FIELD2         INTEGER,"+
					"NEW_FIELD3         INTEGER,"+
					"NEW_FIELD4         INTEGER);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"ALTER TABLE LIVING_TASTI_FG ADD CONSTRAINT PK_LIVING_TASTI_FG "+
					"PRIMARY KEY (NUMEROSERIE, NUMEROTASTO, PROGRESSIVO, CODICE);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				// Same grant as for the other tables, written on a single line here.
				myCommand.CommandText="GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_TASTI_FG TO  SYSDBA WITH GRANT OPTION;";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				fbTrans.Commit();
			}
			catch 
			{
				SplashScreen.fl_ChiudiSplash=true;
				if (fbTrans!=null) fbTrans.Rollback();
				System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0,true)+" LIVING_TASTI_FG");
			}
		}

		/// <summary>
		/// Builds LIVING_TAST_MACRO, keyed by NUMEROSERIE, NUMEROTAST and PROGRESSIVO. TIPO,
		/// PARAMETRO and OPZIONI are SMALLINT, so each holds values from -32768 to 32767.
		/// </summary>
		private void Genera_LIVING_TAST_MACRO(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Creazione macro tastiere
			try
			{
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				myCommand.CommandText=
					"CREATE TABLE LIVING_TAST_MACRO ("+
					"NUMEROSERIE  INTEGER NOT NULL,"+
					"NUMEROTAST   SMALLINT NOT NULL,"+
					"PROGRESSIVO  SMALLINT NOT NULL,"+
					"TIPO         SMALLINT,"+
					"PARAMETRO    SMALLINT,"+
					"OPZIONI      SMALLINT,"+
					"NEW_FIELD1   INTEGER,"+
					"NEW_FIELD2   INTEGER,"+
					"NEW_FIELD3   INTEGER,"+
					"NEW_FIELD4   INTEGER);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"ALTER TABLE LIVING_TAST_MACRO ADD CONSTRAINT PK_LIVING_TAST_MACRO "+
					"PRIMARY KEY (NUMEROSERIE, NUMEROTAST, PROGRESSIVO);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_TAST_MACRO TO  SYSDBA WITH GRANT OPTION;";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				// As in the other methods, commit happens only once the key and the grant have
				// both been applied.
				fbTrans.Commit();
			}
			catch 
			{
				SplashScreen.fl_ChiudiSplash=true;
				if (fbTrans!=null) fbTrans.Rollback();
				System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0,true)+" LIVING_TAST_MACRO");
			}
		}

		/// <summary>
		/// Builds LIVING_TERMINALI, the widest of the per-device tables, with one row per
		/// NUMEROSERIE/NUMEROTERMINALE/PROGRESSIVO.
		/// </summary>
		private void Genera_LIVING_TERMINALI(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Creazione terminali
			try
			{
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				// SOGLIA1 to SOGLIA5, LIVELLI_1 to LIVELLI_3 and the other settings are nullable
				// SMALLINT columns, limited to the range -32768 to 32767.
				myCommand.CommandText=
					"CREATE TABLE LIVING_TERMINALI ("+
					"NUMEROSERIE      INTEGER NOT NULL,"+
					"NUMEROTERMINALE  SMALLINT NOT NULL,"+
					"PROGRESSIVO      SMALLINT NOT NULL,"+
					"SOGLIA1          SMALLINT,"+
					"SOGLIA2          SMALLINT,"+
					"SOGLIA3          SMALLINT,"+
					"SOGLIA4          SMALLINT,"+
					"SOGLIA5          SMALLINT,"+
					"BILANCIAMENTO    SMALLINT,"+
					"LIVELLI_1        SMALLINT,"+
					"LIVELLI_2        SMALLINT,"+
					"LIVELLI_3        SMALLINT,"+
					"TEMPO_MONO       SMALLINT,"+
					"OPT_OUT          SMALLINT,"+
					"TIPO_TERM        SMALLINT,"+
					"PRESENTE         SMALLINT,"+
					"NEW_FIELD1       INTEGER,"+
					"NEW_FIELD2       INTEGER,"+
					"NEW_FIELD3       INTEGER,"+
					"NEW_FIELD4       INTEGER);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"ALTER TABLE LIVING_TERMINALI ADD CONSTRAINT PK_LIVING_TERMINALI "+
					"PRIMARY KEY (NUMEROSERIE, NUMEROTERMINALE, PROGRESSIVO);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_TERMINALI TO  SYSDBA WITH GRANT OPTION;";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				fbTrans.Commit();
			}
			catch 
			{
				SplashScreen.fl_ChiudiSplash=true;
				if (fbTrans!=null) fbTrans.Rollback();
				System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0,true)+" LIVING_TERMINALI");
			}
		}

		/// <summary>
		/// Builds LIVING_TIMER_EXCEPTION. NUMEXC is part of the key, so one timer (NUMEROSERIE,
		/// NUMEROTIMER, PROGRESSIVO) can have several exception rows, numbered 0, 1, 2 and so on.
		/// </summary>
		private void Genera_LIVING_TIMER_EXCEPTION(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Creazione eccezioni timer
			try
			{
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				// Start and stop are split into month and day, and the on and off times into hours
				// and minutes. No CHECK constraint limits their ranges, so out-of-range values are
				// stored as given.
				myCommand.CommandText=
					"CREATE TABLE LIVING_TIMER_EXCEPTION ("+
					"NUMEROSERIE   INTEGER NOT NULL,"+
					"NUMEROTIMER   SMALLINT NOT NULL,"+
					"PROGRESSIVO   SMALLINT NOT NULL,"+
					"NUMEXC        SMALLINT NOT NULL,"+
					"MESE_START    SMALLINT,"+
					"GIORNO_START  SMALLINT,"+
					"MESE_STOP     SMALLINT,"+
					"GIORNO_STOP   SMALLINT,"+
					"H_ON          SMALLINT,"+
					"MIN_ON        SMALLINT,"+
					"H_OFF         SMALLINT,"+
					"MIN_OFF       SMALLINT,"+
					"NEW_FIELD1    INTEGER,"+
					"NEW_FIELD2    INTEGER,"+
					"NEW_FIELD3    INTEGER,"+
					"NEW_FIELD4    INTEGER);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"ALTER TABLE LIVING_TIMER_EXCEPTION ADD CONSTRAINT PK_LIVING_TIMER_EXCEPTION "+
					"PRIMARY KEY (NUMEROSERIE, NUMEROTIMER, PROGRESSIVO, NUMEXC);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_TIMER_EXCEPTION TO  SYSDBA WITH GRANT OPTION;";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				fbTrans.Commit();
			}
			catch 
			{
				SplashScreen.fl_ChiudiSplash=true;
				if (fbTrans!=null) fbTrans.Rollback();
				System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0,true)+" LIVING_TIMER_EXCEPTION");
			}
		}

		/// <summary>
		/// Builds LIVING_TIMER_WOD. GIORNOSETTIMANA is in the key, so one timer can hold up to one
		/// row per distinct day value, for example seven rows for days 0 to 6.
		/// </summary>
		private void Genera_LIVING_TIMER_WOD(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Creazione timer settimanali
			try
			{
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				// The column order here is H_ON, H_OFF, MIN_ON, MIN_OFF, which differs from
				// LIVING_TIMER_EXCEPTION. Statements that insert rows without naming columns must
				// follow this order.
				myCommand.CommandText=
					"CREATE TABLE LIVING_TIMER_WOD ("+
					"NUMEROSERIE      INTEGER NOT NULL,"+
					"NUMEROTIMER      SMALLINT NOT NULL,"+
					"PROGRESSIVO      SMALLINT NOT NULL,"+
					"GIORNOSETTIMANA  SMALLINT NOT NULL,"+
					"H_ON             SMALLINT,"+
					"H_OFF            SMALLINT,"+
					"MIN_ON           SMALLINT,"+
					"MIN_OFF          SMALLINT,"+
					"NEW_FIELD1       INTEGER,"+
					"NEW_FIELD2       INTEGER,"+
					"NEW_FIELD3       INTEGER,"+
					"NEW_FIELD4       INTEGER);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"ALTER TABLE LIVING_TIMER_WOD ADD CONSTRAINT PK_LIVING_TIMER_WOD "+
					"PRIMARY KEY (NUMEROSERIE, NUMEROTIMER, PROGRESSIVO, GIORNOSETTIMANA);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_TIMER_WOD TO  SYSDBA WITH GRANT OPTION;";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				fbTrans.Commit();
			}
			catch 
			{
				SplashScreen.fl_ChiudiSplash=true;
				if (fbTrans!=null) fbTrans.Rollback();
				System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0,true)+" LIVING_TIMER_WOD");
			}
		}

		/// <summary>
		/// Builds LIVING_USCITE, keyed by NUMEROSERIE, NUMEROUSCITA and PROGRESSIVO. It has five
		/// spare integer columns, NEW_FIELD1 to NEW_FIELD5, one more than most tables here.
		/// </summary>
		private void Genera_LIVING_USCITE(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Creazione utenze
			try
			{
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				myCommand.CommandText=
					"CREATE TABLE LIVING_USCITE ("+
					"NUMEROSERIE   INTEGER NOT NULL,"+
					"NUMEROUSCITA  SMALLINT NOT NULL,"+
					"PROGRESSIVO   SMALLINT NOT NULL,"+
					"TEMPO_MONO    SMALLINT,"+
					"OPZIONI       SMALLINT,"+
					"NEW_FIELD1    INTEGER,"+
					"NEW_FIELD2    INTEGER,"+
					"NEW_FIELD3    INTEGER,"+
					"NEW_FIELD4    INTEGER,"+
					"NEW_FIELD5    INTEGER);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"ALTER TABLE LIVING_USCITE ADD CONSTRAINT PK_LIVING_USCITE "+
					"PRIMARY KEY (NUMEROSERIE, NUMEROUSCITA, PROGRESSIVO);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_USCITE TO  SYSDBA WITH GRANT OPTION;";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				fbTrans.Commit();
			}
			catch 
			{
				SplashScreen.fl_ChiudiSplash=true;
				if (fbTrans!=null) fbTrans.Rollback();
				System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0,true)+" LIVING_USCITE");
			}
		}

		/// <summary>
		/// Builds LIVING_VETTORE_TERMINALI, which holds one SMALLINT DATO for each
		/// NUMEROSERIE/NUMEROTERM/PROGRESSIVO key.
		/// </summary>
		private void Genera_LIVING_VETTORE_TERMINALI(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Creazione vettore terminali
			try
			{
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				// The spare columns here are spelled NEW_FIELD_1 to NEW_FIELD_5, with an
				// underscore, unlike the other tables, so queries against this table must use
				// these exact names.
				myCommand.CommandText=
					"CREATE TABLE LIVING_VETTORE_TERMINALI ("+
					"NUMEROSERIE  INTEGER NOT NULL,"+
					"NUMEROTERM   SMALLINT NOT NULL,"+
					"PROGRESSIVO  SMALLINT NOT NULL,"+
					"DATO         SMALLINT,"+
					"NEW_FIELD_1  INTEGER,"+
					"NEW_FIELD_2  INTEGER,"+
					"NEW_FIELD_3  INTEGER,"+
					"NEW_FIELD_4  INTEGER,"+
					"NEW_FIELD_5  INTEGER);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"ALTER TABLE LIVING_VETTORE_TERMINALI ADD CONSTRAINT PK_LIVING_VETTORE_TERMINALI "+
					"PRIMARY KEY (NUMEROSERIE, NUMEROTERM, PROGRESSIVO);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_VETTORE_TERMINALI TO  SYSDBA WITH GRANT OPTION;";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				fbTrans.Commit();
			}
			catch 
			{
				SplashScreen.fl_ChiudiSplash=true;
				if (fbTrans!=null) fbTrans.Rollback();
				System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0,true)+" LIVING_VETTORE_TERMINALI");
			}
		}

		/// <summary>
		/// Builds LIVING_ZONE. Like LIVING_TASTIERE it stores AREE as INTEGER, and it adds five
		/// nullable SMALLINT settings and five spare columns.
		/// </summary>
		private void Genera_LIVING_ZONE(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Creazione zone
			try
			{
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				myCommand.CommandText=
					"CREATE TABLE LIVING_ZONE ("+
					"NUMEROSERIE  INTEGER NOT NULL,"+
					"NUMEROZONA   SMALLINT NOT NULL,"+
					"PROGRESSIVO  SMALLINT NOT NULL,"+
					"AREE         INTEGER,"+
					"OPZIONI      SMALLINT,"+
					"CICLI        SMALLINT,"+
					"DURATA       SMALLINT,"+
					"SENSIBILITA  SMALLINT,"+
					"IMPULSI      SMALLINT,"+
					"NEW_FIELD1   INTEGER,"+
					"NEW_FIELD2   INTEGER,"+
					"NEW_FIELD3   INTEGER,"+
					"NEW_FIELD4   INTEGER,"+
					"NEW_FIELD5   INTEGER);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"ALTER TABLE LIVING_ZONE ADD CONSTRAINT PK_LIVING_ZONE "+
					"PRIMARY KEY (NUMEROSERIE, NUMEROZONA, PROGRESSIVO);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_ZONE TO  SYSDBA WITH GRANT OPTION;";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				fbTrans.Commit();
			}
			catch 
			{
				SplashScreen.fl_ChiudiSplash=true;
				if (fbTrans!=null) fbTrans.Rollback();
				System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0,true)+" LIVING_ZONE");
			}
		}



		/// <summary>
		/// Builds LIVING_DEV_PRESENTI. Unlike the other tables, its key columns TIPODEVICE and
		/// PROGRESSIVO are INTEGER, and PRESENTE is BIGINT, so it can hold 64-bit values.
		/// </summary>
		private void Genera_LIVING_DEV_PRESENTI(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Creazione DEV_PRESENTI
			try
			{
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				// NEW_FIELD1 to NEW_FIELD4 are created here directly. On a table made by this
				// method, Alter_Table_DevPresenti therefore finds the columns already present.
				myCommand.CommandText=
					"CREATE TABLE LIVING_DEV_PRESENTI ("+
					"NUMEROSERIE  INTEGER NOT NULL,"+
					"TIPODEVICE   INTEGER NOT NULL,"+
					"PROGRESSIVO  INTEGER NOT NULL,"+
					"PRESENTE     BIGINT,"+
					"NEW_FIELD1        INTEGER,"+
					"NEW_FIELD2        INTEGER,"+
					"NEW_FIELD3        INTEGER,"+
					"NEW_FIELD4        INTEGER);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"ALTER TABLE LIVING_DEV_PRESENTI ADD CONSTRAINT PK_LIVING_DEV_PRESENTI PRIMARY KEY (NUMEROSERIE, TIPODEVICE, PROGRESSIVO);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_DEV_PRESENTI TO  SYSDBA WITH GRANT OPTION;";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				fbTrans.Commit();
			}
			catch 
			{
				SplashScreen.fl_ChiudiSplash=true;
				if (fbTrans!=null) fbTrans.Rollback();
				System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0,true)+" LIVING_DEV_PRESENTI");
			}
		}

		/// <summary>
		/// Adds NEW_FIELD1 to NEW_FIELD4 to an existing LIVING_DEV_PRESENTI. It fails if the table
		/// is missing or any of the columns already exists, so it only changes a table that lacks
		/// all four columns.
		/// </summary>
		private void Alter_Table_DevPresenti(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Altera tabella dev_presenti
			try
			{
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				// All four ADD clauses form one ALTER statement, so either every column is added
				// or none is. For example, if NEW_FIELD2 already exists, NEW_FIELD1, NEW_FIELD3
				// and NEW_FIELD4 are not added either.
				myCommand.CommandText=
					"ALTER TABLE LIVING_DEV_PRESENTI "+
					"ADD NEW_FIELD1        INTEGER,"+
					"ADD NEW_FIELD2        INTEGER,"+
					"ADD NEW_FIELD3        INTEGER,"+
					"ADD NEW_FIELD4        INTEGER";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				fbTrans.Commit();
			}
			catch 
			{
				// The error is swallowed without any message or splash flag, so running this again
				// on a table that already has the columns ends as a silent rollback, with the
				// schema unchanged.
				if (fbTrans!=null) fbTrans.Rollback();
			}
		}

		/// <summary>
		/// Adds SENSSQUILLI to LIVING_CENTRALE. Genera_LIVING_CENTRALE already creates that column,
		/// so this only changes tables that do not have it yet. A table without the column needs
		/// this call after LIVING_CENTRALE exists.
		/// </summary>
		private void Alter_Table_SensSquilli(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Altera tabella LIVING_CENTRALE
			try
			{
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				// A single-column ALTER. It fails if the column exists or the table is missing,
				// and the catch below handles both cases the same way.
				myCommand.CommandText=
					"ALTER TABLE LIVING_CENTRALE "+
					"ADD SENSSQUILLI    SMALLINT";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				fbTrans.Commit();
			}
			catch 
			{
				// Rolls back with no message, so a caller cannot tell whether the column was added
				// or was already there.
				if (fbTrans!=null) fbTrans.Rollback();
			}
		}

		/// <summary>
		/// Adds VOLUMETELEFONO to LIVING_CENTRALE, with the same rules as Alter_Table_SensSquilli.
		/// The two calls are independent, and either can run first.
		/// </summary>
		private void Alter_Table_Volumetel(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Altera tabella LIVING_CENTRALE
			try
			{
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				// As with SENSSQUILLI, this column is also part of the CREATE TABLE in
				// Genera_LIVING_CENTRALE, so on a new table this statement fails and is rolled
				// back.
				myCommand.CommandText=
					"ALTER TABLE LIVING_CENTRALE "+
					"ADD VOLUMETELEFONO    SMALLINT";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				fbTrans.Commit();
			}
			catch 
			{
				// No user message here, unlike the Genera_ methods.
				if (fbTrans!=null) fbTrans.Rollback();
			}
		}

		/// <summary>
		/// Builds LIVING_CENTRALE, keyed only by NUMEROSERIE and PROGRESSIVO. Rows (5,0) and (5,1)
		/// can coexist, but there is no third key column as in the other tables.
		/// </summary>
		private void Genera_LIVING_CENTRALE(FirebirdSql.Data.FirebirdClient.FbConnection miaConn)
		{
			//Creazione LIVING_CENTRALE
			try
			{
				fbTrans=null;
				FirebirdSql.Data.FirebirdClient.FbCommand myCommand =new FirebirdSql.Data.FirebirdClient.FbCommand();
				fbTrans = miaConn.BeginTransaction();
				myCommand.Connection=miaConn;
				myCommand.Transaction=fbTrans;
				// DATAORA and DATAORAEP are TIMESTAMP, TIME_CNT is BIGINT and OPTIONS is INTEGER.
				// VOLUMETELEFONO and SENSSQUILLI are already included, the same columns the two
				// Alter_ methods add to older tables.
				myCommand.CommandText=
					"CREATE TABLE LIVING_CENTRALE ("+
					"NUMEROSERIE       INTEGER NOT NULL,"+
					"PROGRESSIVO       SMALLINT NOT NULL,"+
					"EEP_OPTION1       SMALLINT,"+
					"EEP_OPTION2       SMALLINT,"+
					"EEP_OPTION3       SMALLINT,"+
					"EEP_OPTION4       SMALLINT,"+
					"EEP_OPTION5       SMALLINT,"+
					"EEP_OPTION6       SMALLINT,"+
					"EEP_OPTION7       SMALLINT,"+
					"EEP_OPTION8       SMALLINT,"+
					"EEP_OPTION9       SMALLINT,"+
					"EEP_OPTION10      SMALLINT,"+
					"OPTIONS           INTEGER,"+
					"TIME_CNT          BIGINT,"+
					"IBUS_BAUDRATE     SMALLINT,"+
					"RITARDO_RETE_OFF  SMALLINT,"+
					"DATAORA           TIMESTAMP,"+
					"DATAORAEP         TIMESTAMP,"+
					"T_EV_PERIODICO    SMALLINT,"+
					"T_MESS_LOCALE     SMALLINT,"+
					"TEL_SQUILLI       SMALLINT,"+
					"TEL_TENTATIVI     SMALLINT,"+
					"TEL_RIPETIZIONE   SMALLINT,"+
					"VOLUMETELEFONO    SMALLINT,"+
					"SENSSQUILLI       SMALLINT,"+
					"NEW_FIELD1        INTEGER,"+
					"NEW_FIELD2        INTEGER,"+
					"NEW_FIELD3        INTEGER,"+
					"NEW_FIELD4        INTEGER);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"ALTER TABLE LIVING_CENTRALE ADD CONSTRAINT PK_LIVING_CENTRALE PRIMARY KEY (NUMEROSERIE, PROGRESSIVO);";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				myCommand.CommandText=
					"GRANT DELETE, INSERT, REFERENCES, SELECT, UPDATE ON LIVING_CENTRALE TO  SYSDBA WITH GRANT OPTION;";
				myCommand.Prepare();
				myCommand.ExecuteNonQuery();
				// The commit makes the table, its two-column key and the SYSDBA grant permanent
				// together.
				fbTrans.Commit();
			}
			catch 
			{
				// Same failure path as the other Genera_ methods. The flag is set and the
				// transaction is rolled back before the modal message naming LIVING_CENTRALE
				// appears.
				SplashScreen.fl_ChiudiSplash=true;
				if (fbTrans!=null) fbTrans.Rollback();
				System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(4903,_DatiGlobali.StringheGlobali,0,true)+" LIVING_CENTRALE");
			}
		}
	}
}
