using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace myLib
{
    /// <summary>
    /// Funzioni di libreria comuni a tutti i programmi: conversioni, bit, date della centrale,
    /// connessione al database e gestione dei clienti (tabella CLIENTI).
    /// Not static and not sealed, so that a part's own general class can derive from it.
    /// </summary>
    public class general
    {
        /// <summary>
        /// Codes of the "yes" and "no" texts in the language file (ConvertiBooleanToString).
        /// </summary>
        private const int STRINGA_SI = 16;
        private const int STRINGA_NO = 17;

        /// <summary>
        /// The panels count their clock in seconds from 2000-01-01 00:00.
        /// </summary>
        private static readonly DateTime EpocaCentrale = new DateTime(2000, 1, 1, 0, 0, 0);

        #region "Strutture del database"
        /// <summary>
        /// Structure of the database as read by leggidati or from StructDb.xml: the arrays are
        /// allocated here, and the callers fill them by index.
        /// </summary>
        public class struct_db
        {
            public const int MAX_TABELLE = 256;
            public int count;
            public tabella[] tabelle = new tabella[MAX_TABELLE];

            public struct campo { public string nome, lunghezza, notnull, tipo; }
            public struct indice { public string campo, nome, numero; }
            public struct pr_key { public string nomecampo, pk_name; }
            public struct trigger { public string data, nome, source; }

            public class tabella
            {
                public string nometab;
                public int campicount, incount, pkcount, trcount;
                public campo[] campi = new campo[256];
                public indice[] indici = new indice[64];
                public pr_key[] pr_keys = new pr_key[16];
                public trigger[] triggers = new trigger[32];
            }

            public struct_db()
            {
                for (int i = 0; i < MAX_TABELLE; i++)
                    tabelle[i] = new tabella();
            }
        }

        /// <summary>
        /// Stored procedures of the database.
        /// </summary>
        public class listpro
        {
            public struct procedura { public string nomeproc, sourceproc; }
            public int count;
            public procedura[] procs = new procedura[256];
        }

        /// <summary>
        /// Generators of the database.
        /// </summary>
        public class listgen
        {
            public struct generatore { public string nomegen; }
            public int count;
            public generatore[] gens = new generatore[256];
        }
        #endregion

        #region "Conversioni"
        /// <summary>
        /// True for the values that a DataRow or a grid cell holds when empty.
        /// </summary>
        private static bool Vuoto(object valore)
        {
            return valore == null || valore == DBNull.Value || (valore is string && ((string)valore).Trim() == "");
        }

        public static byte ConvertiToByte(object valore)
        {
            return Vuoto(valore) ? (byte)0 : Convert.ToByte(valore, CultureInfo.InvariantCulture);
        }

        public static short ConvertiToInt16(object valore)
        {
            return Vuoto(valore) ? (short)0 : Convert.ToInt16(valore, CultureInfo.InvariantCulture);
        }

        public static int ConvertiToInt32(object valore)
        {
            return Vuoto(valore) ? 0 : Convert.ToInt32(valore, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The database stores the 16-bit masks in signed columns, so the bits are kept as they are.
        /// </summary>
        public static ushort ConvertiToUInt16(object valore, ushort predefinito)
        {
            return Vuoto(valore) ? predefinito : unchecked((ushort)Convert.ToInt64(valore, CultureInfo.InvariantCulture));
        }

        public static uint ConvertiToUInt32(object valore)
        {
            return Vuoto(valore) ? 0 : unchecked((uint)Convert.ToInt64(valore, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Text is read with a dot (or a comma) as decimal separator, whatever the culture, and
        /// only its leading number counts, so a firmware text such as "1.1x" gives 1.1.
        /// </summary>
        public static double ConvertiToDouble(object valore)
        {
            if (Vuoto(valore)) return 0;
            if (!(valore is string || valore is char))
                return Convert.ToDouble(valore, CultureInfo.InvariantCulture);
            string testo = Convert.ToString(valore).Trim().Replace(',', '.');
            int n = 0;
            while (n < testo.Length && (char.IsDigit(testo[n]) || (testo[n] == '.' && testo.IndexOf('.') == n) || (n == 0 && testo[n] == '-'))) n++;
            double risultato;
            return double.TryParse(testo.Substring(0, n).TrimEnd('.'), NumberStyles.Float, CultureInfo.InvariantCulture, out risultato) ? risultato : 0;
        }

        public static string ConvertiToString(object valore)
        {
            return valore == null || valore == DBNull.Value ? "" : Convert.ToString(valore, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Numbers count as true when not zero; texts "1", "true" and "True" are true.
        /// </summary>
        public static bool ConvertiToBoolean(object valore)
        {
            if (Vuoto(valore)) return false;
            if (valore is string)
            {
                double numero;
                if (double.TryParse((string)valore, NumberStyles.Float, CultureInfo.InvariantCulture, out numero)) return numero != 0;
                return Convert.ToBoolean(((string)valore).Trim());
            }
            return Convert.ToBoolean(valore, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A text as the masked editors give it, in the Italian order ("08.30" a time, "25/12" a day and month),
        /// or else in the invariant form; an empty value gives DateTime.MinValue.
        /// </summary>
        public static DateTime ConvertiToDateTime(object valore)
        {
            DateTime data;
            if (valore is string && DateTime.TryParseExact(((string)valore).Trim(), new[] { "H.mm", "d/M" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
                return data;
            return Vuoto(valore) ? DateTime.MinValue : Convert.ToDateTime(valore, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Hexadecimal text ("1A") or a single hexadecimal character to a byte.
        /// </summary>
        public static byte ConvertiStrHexToByte(object valore)
        {
            return Vuoto(valore) ? (byte)0 : Convert.ToByte(Convert.ToString(valore).Trim(), 16);
        }

        /// <summary>
        /// The number in testo, kept within [minimo, massimo]; predefinito when testo is not a number.
        /// </summary>
        public static int ConvertiTextToInt(string testo, int minimo, int massimo, int predefinito)
        {
            int valore;
            if (!int.TryParse(testo == null ? "" : testo.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out valore))
                return predefinito;
            return Math.Min(Math.Max(valore, minimo), massimo);
        }

        /// <summary>
        /// The yes or no text of the current language.
        /// </summary>
        public static string ConvertiBooleanToString(bool valore, globaldef.globaldatatype.StringheGlobaliType StringheGlobali)
        {
            return StringheFunct.CercaStringa(valore ? STRINGA_SI : STRINGA_NO, StringheGlobali);
        }

        /// <summary>
        /// Writes the number in valore (base daBase) in base aBase (2, 8, 10 or 16, hexadecimal in
        /// capitals). Text that is not a number in daBase gives "-".
        /// </summary>
        public static string ConvertAny2Any(string valore, int daBase, int aBase)
        {
            try
            {
                return Convert.ToString(Convert.ToInt64(valore.Trim(), daBase), aBase).ToUpperInvariant();
            }
            catch
            {
                return "-";
            }
        }
        #endregion

        #region "Bit"
        public static bool IsBitSet(byte valore, int bit) { return (valore & (1 << bit)) != 0; }
        public static bool IsBitSet16(ushort valore, int bit) { return (valore & (1 << bit)) != 0; }
        public static bool IsBitSet32(uint valore, int bit) { return (valore & (1u << bit)) != 0; }
        public static bool IsBitSet64(ulong valore, int bit) { return (valore & (1ul << bit)) != 0; }

        public static byte SetBit(byte valore, int bit, bool stato)
        {
            return (byte)(stato ? valore | (1 << bit) : valore & ~(1 << bit));
        }

        public static ushort SetBit16(ushort valore, int bit, bool stato)
        {
            return (ushort)(stato ? valore | (1 << bit) : valore & ~(1 << bit));
        }

        public static uint SetBit32(uint valore, int bit, bool stato)
        {
            return stato ? valore | (1u << bit) : valore & ~(1u << bit);
        }

        public static ulong SetBit64(ulong valore, int bit, bool stato)
        {
            return stato ? valore | (1ul << bit) : valore & ~(1ul << bit);
        }
        #endregion

        #region "Date della centrale"
        /// <summary>
        /// Panel time: seconds from 2000-01-01. tipo is the panel family (0 SmartLink, 1 Ability);
        /// both count from the same date.
        /// </summary>
        public static uint DateTimeToSeconds(int tipo, DateTime data)
        {
            return (uint)(data - EpocaCentrale).TotalSeconds;
        }

        public static DateTime SecondsToDateTime(int tipo, uint secondi)
        {
            return EpocaCentrale.AddSeconds(secondi);
        }
        #endregion

        #region "Tastiera"
        /// <summary>
        /// Returns true (the key is handled, so refused) for a character not in ammessi, or when
        /// the focused text box already holds lunghezza characters. Control keys always pass.
        /// </summary>
        public static bool ControlloKeyPress(int lunghezza, KeyPressEventArgs e, char[] ammessi)
        {
            if (char.IsControl(e.KeyChar)) return false;
            if (Array.IndexOf(ammessi, e.KeyChar) < 0) return true;
            Control attivo = Form.ActiveForm;
            while (attivo is ContainerControl && ((ContainerControl)attivo).ActiveControl != null)
                attivo = ((ContainerControl)attivo).ActiveControl;
            TextBoxBase testo = attivo as TextBoxBase;
            return lunghezza > 0 && testo != null && testo.TextLength - testo.SelectionLength >= lunghezza;
        }
        #endregion

        #region "Registro"
        /// <summary>
        /// Encrypts a password for the registry (AES, key bound to this machine and user), as
        /// Base64 text. An empty or missing password gives "".
        /// </summary>
        public static string EncryptString(string testo)
        {
            if (string.IsNullOrEmpty(testo)) return "";
            using (Rfc2898DeriveBytes chiave = new Rfc2898DeriveBytes(Environment.MachineName + Environment.UserName, Encoding.UTF8.GetBytes("myLib.general")))
            using (RijndaelManaged aes = new RijndaelManaged())
            {
                aes.Key = chiave.GetBytes(32);
                aes.IV = chiave.GetBytes(16);
                byte[] dati = Encoding.UTF8.GetBytes(testo);
                using (ICryptoTransform cifra = aes.CreateEncryptor())
                    return Convert.ToBase64String(cifra.TransformFinalBlock(dati, 0, dati.Length));
            }
        }
        #endregion

        #region "Database"
        /// <summary>
        /// The code writes Windows paths (cwd + @"\Data\INIMDATA.FDB", "inimdata.fdb"): on this
        /// system the separators become '/', and each part of the path that does not exist as
        /// written is matched ignoring case.
        /// </summary>
        private static string PercorsoReale(string percorso)
        {
            if (Path.DirectorySeparatorChar == '\\') return percorso;
            string[] parti = percorso.Replace('\\', '/').Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string reale = percorso.StartsWith("/") || percorso.StartsWith("\\") ? "/" : Directory.GetCurrentDirectory();
            foreach (string parte in parti)
            {
                string prossimo = Path.Combine(reale, parte);
                if (!File.Exists(prossimo) && !Directory.Exists(prossimo) && Directory.Exists(reale))
                    foreach (string voce in Directory.GetFileSystemEntries(reale))
                        if (string.Equals(Path.GetFileName(voce), parte, StringComparison.OrdinalIgnoreCase)) { prossimo = voce; break; }
                reale = prossimo;
            }
            return reale;
        }

        /// <summary>
        /// apri = true: builds the connection to the database file for the embedded server and
        /// opens it; returns false when it cannot be opened. apri = false: closes the connection.
        /// </summary>
        public static bool ApriChiudiConnessione(ref FbConnection miaConn, string utente, string password, string nomedata, bool apri)
        {
            if (!apri)
            {
                if (miaConn != null) miaConn.Close();
                return true;
            }
            string percorso = PercorsoReale(nomedata);
            if (!File.Exists(percorso)) return false;
            try
            {
                if (miaConn == null) miaConn = new FbConnection();
                if (miaConn.State != ConnectionState.Closed) miaConn.Close();
                FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
                cs.UserID = utente;
                cs.Password = password;
                cs.Database = percorso;
                cs.ServerType = FbServerType.Embedded;
                cs.ClientLibrary = "libfbclient.so.2";
                cs.Charset = "NONE";
                // A pooled embedded attachment keeps the file open after Close and can hang the
                // process when the pool is cleared: every Close detaches.
                cs.Pooling = false;
                miaConn.ConnectionString = cs.ToString();
                miaConn.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string TestoDb(FbDataReader dr, int colonna)
        {
            return dr.IsDBNull(colonna) ? "" : Convert.ToString(dr.GetValue(colonna), CultureInfo.InvariantCulture).Trim();
        }

        private static string NomeTipo(int tipo)
        {
            switch (tipo)
            {
                case 7: return "SMALLINT";
                case 8: return "INTEGER";
                case 10: return "FLOAT";
                case 12: return "DATE";
                case 13: return "TIME";
                case 14: return "CHAR";
                case 16: return "BIGINT";
                case 23: return "BOOLEAN";
                case 27: return "DOUBLE PRECISION";
                case 35: return "TIMESTAMP";
                case 37: return "VARCHAR";
                case 261: return "BLOB";
                default: return tipo.ToString();
            }
        }

        /// <summary>
        /// Reads the structure of the open database from the system tables: user tables with their
        /// fields, indices, primary keys and triggers, then the procedures and the generators.
        /// Each table read is written to log.
        /// </summary>
        public static void leggidati(struct_db mystruct, listpro mylistpro, listgen mylistgen, FbConnection miaConn, ref TextBox log)
        {
            mystruct.count = 0;
            FbCommand comm = new FbCommand("SELECT RDB$RELATION_NAME FROM RDB$RELATIONS WHERE COALESCE(RDB$SYSTEM_FLAG, 0) = 0 AND RDB$VIEW_BLR IS NULL ORDER BY RDB$RELATION_NAME", miaConn);
            using (FbDataReader dr = comm.ExecuteReader())
                while (dr.Read() && mystruct.count < struct_db.MAX_TABELLE)
                    mystruct.tabelle[mystruct.count++].nometab = TestoDb(dr, 0);

            for (int t = 0; t < mystruct.count; t++)
            {
                struct_db.tabella tab = mystruct.tabelle[t];
                tab.campicount = tab.incount = tab.pkcount = tab.trcount = 0;

                comm = new FbCommand("SELECT RF.RDB$FIELD_NAME, F.RDB$FIELD_LENGTH, RF.RDB$NULL_FLAG, F.RDB$FIELD_TYPE FROM RDB$RELATION_FIELDS RF JOIN RDB$FIELDS F ON F.RDB$FIELD_NAME = RF.RDB$FIELD_SOURCE WHERE RF.RDB$RELATION_NAME = @tabella ORDER BY RF.RDB$FIELD_POSITION", miaConn);
                comm.Parameters.Add("@tabella", tab.nometab);
                using (FbDataReader dr = comm.ExecuteReader())
                    while (dr.Read() && tab.campicount < tab.campi.Length)
                    {
                        tab.campi[tab.campicount].nome = TestoDb(dr, 0);
                        tab.campi[tab.campicount].lunghezza = TestoDb(dr, 1);
                        tab.campi[tab.campicount].notnull = dr.IsDBNull(2) ? "0" : TestoDb(dr, 2);
                        tab.campi[tab.campicount++].tipo = NomeTipo(dr.GetInt32(3));
                    }

                comm = new FbCommand("SELECT S.RDB$FIELD_NAME, I.RDB$INDEX_NAME, S.RDB$FIELD_POSITION FROM RDB$INDICES I JOIN RDB$INDEX_SEGMENTS S ON S.RDB$INDEX_NAME = I.RDB$INDEX_NAME WHERE I.RDB$RELATION_NAME = @tabella ORDER BY I.RDB$INDEX_NAME, S.RDB$FIELD_POSITION", miaConn);
                comm.Parameters.Add("@tabella", tab.nometab);
                using (FbDataReader dr = comm.ExecuteReader())
                    while (dr.Read() && tab.incount < tab.indici.Length)
                    {
                        tab.indici[tab.incount].campo = TestoDb(dr, 0);
                        tab.indici[tab.incount].nome = TestoDb(dr, 1);
                        tab.indici[tab.incount++].numero = TestoDb(dr, 2);
                    }

                comm = new FbCommand("SELECT S.RDB$FIELD_NAME, C.RDB$CONSTRAINT_NAME FROM RDB$RELATION_CONSTRAINTS C JOIN RDB$INDEX_SEGMENTS S ON S.RDB$INDEX_NAME = C.RDB$INDEX_NAME WHERE C.RDB$RELATION_NAME = @tabella AND C.RDB$CONSTRAINT_TYPE = 'PRIMARY KEY' ORDER BY S.RDB$FIELD_POSITION", miaConn);
                comm.Parameters.Add("@tabella", tab.nometab);
                using (FbDataReader dr = comm.ExecuteReader())
                    while (dr.Read() && tab.pkcount < tab.pr_keys.Length)
                    {
                        tab.pr_keys[tab.pkcount].nomecampo = TestoDb(dr, 0);
                        tab.pr_keys[tab.pkcount++].pk_name = TestoDb(dr, 1);
                    }

                // data holds the trigger type (the moment it fires), as Firebird numbers it.
                comm = new FbCommand("SELECT RDB$TRIGGER_TYPE, RDB$TRIGGER_NAME, RDB$TRIGGER_SOURCE FROM RDB$TRIGGERS WHERE RDB$RELATION_NAME = @tabella AND COALESCE(RDB$SYSTEM_FLAG, 0) = 0", miaConn);
                comm.Parameters.Add("@tabella", tab.nometab);
                using (FbDataReader dr = comm.ExecuteReader())
                    while (dr.Read() && tab.trcount < tab.triggers.Length)
                    {
                        tab.triggers[tab.trcount].data = TestoDb(dr, 0);
                        tab.triggers[tab.trcount].nome = TestoDb(dr, 1);
                        tab.triggers[tab.trcount++].source = TestoDb(dr, 2);
                    }
                if (log != null) log.AppendText(tab.nometab + Environment.NewLine);
            }

            mylistpro.count = 0;
            comm = new FbCommand("SELECT RDB$PROCEDURE_NAME, RDB$PROCEDURE_SOURCE FROM RDB$PROCEDURES WHERE COALESCE(RDB$SYSTEM_FLAG, 0) = 0", miaConn);
            using (FbDataReader dr = comm.ExecuteReader())
                while (dr.Read() && mylistpro.count < mylistpro.procs.Length)
                {
                    mylistpro.procs[mylistpro.count].nomeproc = TestoDb(dr, 0);
                    mylistpro.procs[mylistpro.count++].sourceproc = TestoDb(dr, 1);
                }

            mylistgen.count = 0;
            comm = new FbCommand("SELECT RDB$GENERATOR_NAME FROM RDB$GENERATORS WHERE COALESCE(RDB$SYSTEM_FLAG, 0) = 0", miaConn);
            using (FbDataReader dr = comm.ExecuteReader())
                while (dr.Read() && mylistgen.count < mylistgen.gens.Length)
                    mylistgen.gens[mylistgen.count++].nomegen = TestoDb(dr, 0);
        }
        #endregion

        #region "Clienti"
        /// <summary>
        /// Adds the CLIENTI rows to table "CLIENTI" of ds; false when the database cannot be opened.
        /// </summary>
        private static bool LeggiClienti(string nomedata, DataSet ds)
        {
            FbConnection miaConn = new FbConnection();
            if (!ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", nomedata, true)) return false;
            try
            {
                new FbDataAdapter("SELECT * FROM CLIENTI ORDER BY NOME", miaConn).Fill(ds, "CLIENTI");
            }
            finally
            {
                miaConn.Close();
            }
            return true;
        }

        /// <summary>
        /// Adds one DataRow per customer of the database to lista. tipo is 0 in every caller, here
        /// and below: all the customers.
        /// </summary>
        public static void LoadCustomers(string nomedata, int tipo, ref ArrayList lista)
        {
            DataSet ds = new DataSet();
            if (LeggiClienti(nomedata, ds))
                foreach (DataRow dr in ds.Tables["CLIENTI"].Rows) lista.Add(dr);
        }

        /// <summary>
        /// Fills ds with the customers of the database (table "CLIENTI", the first one of a new ds).
        /// </summary>
        public static void LoadCustomersToDataset(string nomedata, int tipo, ref DataSet ds)
        {
            LeggiClienti(nomedata, ds);
        }

        /// <summary>
        /// Reads a file written by the customer export (DataSet with its schema), adds its CLIENTI
        /// rows to lista and returns the whole DataSet.
        /// </summary>
        public static DataSet LoadCustomersFromXml(string nomefile, int tipo, ref ArrayList lista)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(nomefile, XmlReadMode.ReadSchema);
            if (ds.Tables.Contains("CLIENTI"))
                foreach (DataRow dr in ds.Tables["CLIENTI"].Rows) lista.Add(dr);
            return ds;
        }

        /// <summary>
        /// Returns codice when no customer has it yet, otherwise the first free six-digit code
        /// after it (after 000000 when codice is not a number). An empty codice is never free.
        /// </summary>
        public static string SearchCodiceLibero(string codice, FbConnection miaConn)
        {
            DataSet ds = new DataSet();
            new FbDataAdapter("SELECT CODICE FROM CLIENTI", miaConn).Fill(ds, "CLIENTI");
            Hashtable usati = new Hashtable();
            foreach (DataRow dr in ds.Tables["CLIENTI"].Rows)
                usati[ConvertiToString(dr["CODICE"]).Trim().ToUpperInvariant()] = true;

            codice = (codice ?? "").Trim();
            if (codice != "" && !usati.ContainsKey(codice.ToUpperInvariant())) return codice;
            long numero;
            if (!long.TryParse(codice, NumberStyles.None, CultureInfo.InvariantCulture, out numero)) numero = 0;
            do numero++; while (usati.ContainsKey(numero.ToString("D6")));
            return numero.ToString("D6");
        }

        public static string SearchCodiceLibero(string codice, string nomedata)
        {
            FbConnection miaConn = new FbConnection();
            if (!ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", nomedata, true)) return codice;
            try
            {
                return SearchCodiceLibero(codice, miaConn);
            }
            finally
            {
                miaConn.Close();
            }
        }

        /// <summary>
        /// Checks the customer edited in the dialog (nuovo) against CLIENTI. A code or name left
        /// empty, or a code that another customer already has, is refused with a message and gives
        /// -2. Otherwise it returns the serial of attuale when that customer is in the database
        /// (nuovo keeps its creation date), or -1 for a customer not yet saved.
        /// </summary>
        public static int VerificaDatiCliente(ref globaldef.globaldatatype.DatiAnagrafici nuovo, globaldef.globaldatatype.StringheGlobaliType StringheGlobali, string nomedata, globaldef.globaldatatype.DatiAnagrafici attuale)
        {
            if (string.IsNullOrEmpty(nuovo.Codice) || string.IsNullOrEmpty(nuovo.Nome))
            {
                MessageBox.Show(StringheFunct.CercaStringa(string.IsNullOrEmpty(nuovo.Codice) ? 201 : 202, StringheGlobali, 0, true));
                return -2;
            }
            FbConnection miaConn = new FbConnection();
            if (!ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", nomedata, true)) return -2;
            DataSet ds = new DataSet();
            try
            {
                FbDataAdapter dta = new FbDataAdapter("SELECT * FROM CLIENTI WHERE UPPER(CODICE) = @codice OR NUMEROSERIE = @seriale", miaConn);
                dta.SelectCommand.Parameters.Add("@codice", nuovo.Codice.Trim().ToUpperInvariant());
                dta.SelectCommand.Parameters.Add("@seriale", FbDbType.BigInt).Value = attuale.Seriale;
                dta.Fill(ds, "CLIENTI");
            }
            finally
            {
                miaConn.Close();
            }
            int risultato = -1;
            foreach (DataRow dr in ds.Tables["CLIENTI"].Rows)
            {
                if (Convert.ToInt64(dr["NUMEROSERIE"]) == attuale.Seriale)
                {
                    risultato = Convert.ToInt32(dr["NUMEROSERIE"]);
                    nuovo.Datacreazione = ConvertiToDateTime(dr["DATACREAZIONE"]);
                }
                else
                {
                    // Warning texts of the customer import: 1 same code and another name, 2 same
                    // code and another panel.
                    bool stessoNome = ConvertiToString(dr["NOME"]) == nuovo.Nome;
                    MessageBox.Show(StringheFunct.CercaStringa(600, StringheGlobali, stessoNome ? 102 : 101, false));
                    return -2;
                }
            }
            return risultato;
        }

        /// <summary>
        /// Writes the customer into CLIENTI: the row of NUMEROSERIE Seriale is updated when it
        /// exists, otherwise a new row is added and Seriale becomes its NUMEROSERIE (given by the
        /// database). miaConn is opened on nomedata when it is closed.
        /// </summary>
        public static void SaveCliente(globaldef.globaldatatype.DatiAnagrafici Cliente, ref long Seriale, string nomedata, ref FbConnection miaConn)
        {
            if (miaConn == null || miaConn.State != ConnectionState.Open)
                if (!ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", nomedata, true)) return;
            FbTransaction tr = null;
            try
            {
                tr = miaConn.BeginTransaction();
                FbCommand comm = new FbCommand("SELECT COUNT(*) FROM CLIENTI WHERE NUMEROSERIE = @seriale", miaConn, tr);
                comm.Parameters.Add("@seriale", FbDbType.BigInt).Value = Seriale;
                bool esiste = Convert.ToInt32(comm.ExecuteScalar()) > 0;

                comm = new FbCommand(esiste
                    ? "UPDATE CLIENTI SET CODICE = @codice, NOME = @nome, INDIRIZZO = @indirizzo, CITTA = @citta, NAZIONE = @nazione, TELEFONO1 = @tel1, TELEFONO2 = @tel2, TELEFONO3 = @tel3, NOTE = @note, FIRMWARE = @firmware, TIPOCENTRALE = @tipocentrale, MODELLO = @modello, DATAULTMODIFICA = @datamodifica WHERE NUMEROSERIE = @seriale"
                    : "INSERT INTO CLIENTI (CODICE, NOME, INDIRIZZO, CITTA, NAZIONE, TELEFONO1, TELEFONO2, TELEFONO3, NOTE, FIRMWARE, TIPOCENTRALE, MODELLO, DATACREAZIONE, DATAULTMODIFICA) VALUES (@codice, @nome, @indirizzo, @citta, @nazione, @tel1, @tel2, @tel3, @note, @firmware, @tipocentrale, @modello, @datacreazione, @datamodifica) RETURNING NUMEROSERIE",
                    miaConn, tr);
                comm.Parameters.Add("@codice", (object)Cliente.Codice ?? DBNull.Value);
                comm.Parameters.Add("@nome", (object)Cliente.Nome ?? DBNull.Value);
                comm.Parameters.Add("@indirizzo", (object)Cliente.Indirizzo ?? DBNull.Value);
                comm.Parameters.Add("@citta", (object)Cliente.Citta ?? DBNull.Value);
                comm.Parameters.Add("@nazione", (object)Cliente.Nazione ?? DBNull.Value);
                comm.Parameters.Add("@tel1", (object)Cliente.Tel1 ?? DBNull.Value);
                comm.Parameters.Add("@tel2", (object)Cliente.Tel2 ?? DBNull.Value);
                comm.Parameters.Add("@tel3", (object)Cliente.Tel3 ?? DBNull.Value);
                comm.Parameters.Add("@note", (object)Cliente.Note ?? DBNull.Value);
                comm.Parameters.Add("@firmware", (object)Cliente.Firmware ?? DBNull.Value);
                comm.Parameters.Add("@tipocentrale", Cliente.TipoCentrale);
                comm.Parameters.Add("@modello", Cliente.Modello);
                comm.Parameters.Add("@datamodifica", DateTime.Now);
                if (esiste)
                {
                    comm.Parameters.Add("@seriale", FbDbType.BigInt).Value = Seriale;
                    comm.ExecuteNonQuery();
                }
                else
                {
                    comm.Parameters.Add("@datacreazione", Cliente.Datacreazione == DateTime.MinValue ? DateTime.Now : Cliente.Datacreazione);
                    Seriale = Convert.ToInt64(comm.ExecuteScalar());
                }
                tr.Commit();
            }
            catch (Exception ex)
            {
                if (tr != null) tr.Rollback();
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
