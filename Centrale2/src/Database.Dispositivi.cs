/*
 * Copies four groups of device-panel settings between a Firebird database and the in-memory
 * general.Tag_RAM_Globale, with one Load/Save pair per table, all filtered on NUMEROSERIE. Each
 * Load fills a DataSet with the rows for one serial and copies columns into the structure passed
 * by ref, so the caller sees the new values. Each Save works inside one transaction on the given
 * connection: it deletes the rows of seriale1 unless that is -1, reads the table for seriale2,
 * adds rows built from the structure, and lets a command builder turn them into INSERTs through
 * Update before committing. Every method shows an exception in a message box and does not rethrow
 * it; Saves roll back first. Saves need an already open connection, since they begin a transaction
 * on it.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

using myLib;
using ESIax00;
using ESIt3;

using Infragistics;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;

namespace Centrale2
{
    public partial class Database
    {
        #region LOAD-SAVE DISPOSITIVI
        /// <summary>
        /// Reads every LIVING_DEV_PRESENTI row for the serial; TIPODEVICE picks which field of
        /// _ram.DevPresenti receives PRESENTE, and rows of any other type are ignored.
        /// </summary>
        public void LoadDispositivi(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet miods = new DataSet();
            FbDataAdapter miParamsDataAdapter = null;

            try
            {
                miParamsDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_DEV_PRESENTI WHERE NUMEROSERIE = @seriale", miaConn);
                miParamsDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);
                miParamsDataAdapter.Fill(miods, "LIVING_DEV_PRESENTI");

                DataRow row;
                // If several rows share a type, the last one read wins, because each overwrites
                // the same field.
                for (int i = 0; i < miods.Tables["LIVING_DEV_PRESENTI"].Rows.Count; i++)
                {
                    row = miods.Tables["LIVING_DEV_PRESENTI"].Rows[i];
                    // Type 0 fills Tastiere as a 16-bit value; type 1 fills Proxi as a 64-bit
                    // value, so PRESENTE must fit the target width or Convert throws and the loop
                    // stops.
                    if (myLib.general.ConvertiToByte(row["TIPODEVICE"]) == 0)
                    {
                        // Convert would throw on DBNull, so a NULL PRESENTE is skipped and the
                        // field keeps its previous value.
                        if (row["PRESENTE"] != System.DBNull.Value)
                            _ram.DevPresenti.Tastiere = Convert.ToUInt16(row["PRESENTE"]);
                    }

                    if (myLib.general.ConvertiToByte(row["TIPODEVICE"]) == 1)
                    {
                        if (row["PRESENTE"] != System.DBNull.Value)
                            _ram.DevPresenti.Proxi = Convert.ToUInt64(row["PRESENTE"]);
                    }
                }

                // Reached only when no exception occurs; an error jumps to the catch without
                // disposing the adapter.
                miParamsDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the device-presence rows: seriale1 selects what is deleted, seriale2 is the
        /// serial written on the new rows, and passing -1 as seriale1 skips the delete.
        /// </summary>
        public void SaveDispositivi(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {
            FbCommand miaQuery = null;

            DataSet miods = new DataSet();
            FbDataAdapter miParamsDataAdapter = null; //per gestire parametri
            FbCommandBuilder miParamsCommandsBuilder = null;

            FbTransaction miaTransazione = null;

            try
            {
                miaTransazione = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    // Runs inside the transaction, so the SELECT below sees the deletion; with
                    // seriale1 equal to seriale2 that SELECT returns no rows and only the two new
                    // rows remain.
                    miaQuery = new FbCommand("DELETE FROM LIVING_DEV_PRESENTI WHERE NUMEROSERIE = @seriale", miaConn, miaTransazione);
                    miaQuery.Parameters.Add("@seriale", FbDbType.Numeric).Value = seriale1;
                    miaQuery.ExecuteNonQuery();
                }

                // The rows read for seriale2 are left unchanged by Update; they are loaded with
                // the table schema, and the new rows are inserted beside them.
                miaQuery = new FbCommand("SELECT * FROM LIVING_DEV_PRESENTI WHERE NUMEROSERIE = @seriale", miaConn, miaTransazione);
                miaQuery.Parameters.Add("@seriale", FbDbType.Numeric).Value = seriale2;
                miParamsDataAdapter = new FbDataAdapter(miaQuery);
                // Creating the builder attaches it to the adapter, and Update depends on it to
                // generate the INSERT for added rows, even though nothing reads the variable
                // afterwards.
                miParamsCommandsBuilder = new FbCommandBuilder(miParamsDataAdapter);

                miParamsDataAdapter.Fill(miods, "LIVING_DEV_PRESENTI");

                // Exactly two rows are written, one per device type, both with PROGRESSIVO 0;
                // LoadDispositivi relies on TIPODEVICE 0 and 1 to tell them apart.
                DataRow nuova_combinazione = miods.Tables["LIVING_DEV_PRESENTI"].NewRow();

                nuova_combinazione["NUMEROSERIE"] = seriale2;
                nuova_combinazione["PRESENTE"] = _ram.DevPresenti.Tastiere;
                nuova_combinazione["TIPODEVICE"] = 0;
                nuova_combinazione["PROGRESSIVO"] = 0;
                miods.Tables["LIVING_DEV_PRESENTI"].Rows.Add(nuova_combinazione);

                nuova_combinazione = miods.Tables["LIVING_DEV_PRESENTI"].NewRow();

                nuova_combinazione["NUMEROSERIE"] = seriale2;
                nuova_combinazione["PRESENTE"] = _ram.DevPresenti.Proxi;
                nuova_combinazione["TIPODEVICE"] = 1;
                nuova_combinazione["PROGRESSIVO"] = 0;
                miods.Tables["LIVING_DEV_PRESENTI"].Rows.Add(nuova_combinazione);

                // Sends only the rows in Added state, that is the two built above, as INSERTs
                // within the transaction.
                miParamsDataAdapter.Update(miods, "LIVING_DEV_PRESENTI");

                miaTransazione.Commit();
            }
            catch (Exception ex)
            {
                // The null check covers a failure in BeginTransaction itself, when there is no
                // transaction to roll back.
                miaTransazione?.Rollback();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region LOAD-SAVE CENTRALE
        /// <summary>
        /// Reads the single LIVING_CENTRALE row for the serial into _ram.Centrale, converting each
        /// column with the myLib helpers.
        /// </summary>
        public void LoadCentrale(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet miods = new DataSet();
            FbDataAdapter miParamsDataAdapter = null;

            try
            {
                miParamsDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_CENTRALE WHERE NUMEROSERIE = @seriale", miaConn);
                miParamsDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);
                miParamsDataAdapter.Fill(miods, "LIVING_CENTRALE");

                DataRow row;
                // No row for the serial makes Rows[0] throw before any field is set, so the
                // structure stays untouched and the message box appears; a conversion failure
                // further down leaves earlier fields already updated.
                row = miods.Tables["LIVING_CENTRALE"].Rows[0];

                //Opzioni di funzionamento
                _ram.Centrale.options[0].option = myLib.general.ConvertiToByte(row["EEP_OPTION1"]);
                // Columns EEP_OPTION1 to EEP_OPTION10 map to options[0] to options[9], so the
                // array needs at least ten entries.
                _ram.Centrale.options[1].option = myLib.general.ConvertiToByte(row["EEP_OPTION2"]);
                _ram.Centrale.options[2].option = myLib.general.ConvertiToByte(row["EEP_OPTION3"]);
                _ram.Centrale.options[3].option = myLib.general.ConvertiToByte(row["EEP_OPTION4"]);
                _ram.Centrale.options[4].option = myLib.general.ConvertiToByte(row["EEP_OPTION5"]);
                _ram.Centrale.options[5].option = myLib.general.ConvertiToByte(row["EEP_OPTION6"]);
                _ram.Centrale.options[6].option = myLib.general.ConvertiToByte(row["EEP_OPTION7"]);
                _ram.Centrale.options[7].option = myLib.general.ConvertiToByte(row["EEP_OPTION8"]);
                _ram.Centrale.options[8].option = myLib.general.ConvertiToByte(row["EEP_OPTION9"]);
                _ram.Centrale.options[9].option = myLib.general.ConvertiToByte(row["EEP_OPTION10"]);

                _ram.Centrale.Opzioni = myLib.general.ConvertiToUInt32(row["OPTIONS"]);

                _ram.Centrale.ibus_baudrate = myLib.general.ConvertiToByte(row["IBUS_BAUDRATE"]);
                _ram.Centrale.DataOraEP = myLib.general.ConvertiToDateTime(row["DATAORAEP"]);
                _ram.Centrale.t_ev_periodico = myLib.general.ConvertiToInt16(row["T_EV_PERIODICO"]);
                _ram.Centrale.t_mess_locale = myLib.general.ConvertiToByte(row["T_MESS_LOCALE"]);
                _ram.Centrale.TelSquilli = myLib.general.ConvertiToByte(row["TEL_SQUILLI"]);
                _ram.Centrale.TelTentativi = myLib.general.ConvertiToByte(row["TEL_TENTATIVI"]);
                _ram.Centrale.TelRipetizione = myLib.general.ConvertiToByte(row["TEL_RIPETIZIONE"]);
                _ram.Centrale.VolumeTelefono = myLib.general.ConvertiToByte(row["VOLUMETELEFONO"]);

                _ram.Centrale.ritardo_rete_OFF = myLib.general.ConvertiToByte(row["RITARDO_RETE_OFF"]);
                _ram.Centrale.SensSquilli = myLib.general.ConvertiToByte(row["SENSSQUILLI"]);
                // NEW_FIELD1 is read into VolumeINTelefono; SaveCentrale writes that field back to
                // the same column, and the two mappings must stay in step.
                _ram.Centrale.VolumeINTelefono = myLib.general.ConvertiToByte(row["NEW_FIELD1"]);

                miParamsDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites the single LIVING_CENTRALE row: the row of seriale1 is deleted unless it is -1,
        /// then one row for seriale2 is inserted with PROGRESSIVO 0.
        /// </summary>
        public void SaveCentrale(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {
            FbCommand miaQuery = null;

            DataSet miods = new DataSet();
            FbDataAdapter miParamsDataAdapter = null; //per gestire parametri
            FbCommandBuilder miParamsCommandsBuilder = null;

            FbTransaction miaTransazione = null;

            try
            {
                miaTransazione = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    miaQuery = new FbCommand("DELETE FROM LIVING_CENTRALE WHERE NUMEROSERIE = @seriale", miaConn, miaTransazione);
                    miaQuery.Parameters.Add("@seriale", FbDbType.Numeric).Value = seriale1;
                    miaQuery.ExecuteNonQuery();
                }

                miaQuery = new FbCommand("SELECT * FROM LIVING_CENTRALE WHERE NUMEROSERIE = @seriale", miaConn, miaTransazione);
                miaQuery.Parameters.Add("@seriale", FbDbType.Numeric).Value = seriale2;
                miParamsDataAdapter = new FbDataAdapter(miaQuery);
                // Needed for Update to produce the INSERT, as in SaveDispositivi.
                miParamsCommandsBuilder = new FbCommandBuilder(miParamsDataAdapter);

                miParamsDataAdapter.Fill(miods, "LIVING_CENTRALE");

                // Each column written here matches one read in LoadCentrale, though in a different
                // order; a column added to one method must be added to the other.
                DataRow nuova_combinazione = miods.Tables["LIVING_CENTRALE"].NewRow();

                nuova_combinazione["NUMEROSERIE"] = seriale2;
                nuova_combinazione["PROGRESSIVO"] = 0;

                //Opzioni di funzionamento
                nuova_combinazione["EEP_OPTION1"] = _ram.Centrale.options[0].option;
                nuova_combinazione["EEP_OPTION2"] = _ram.Centrale.options[1].option;
                nuova_combinazione["EEP_OPTION3"] = _ram.Centrale.options[2].option;
                nuova_combinazione["EEP_OPTION4"] = _ram.Centrale.options[3].option;
                nuova_combinazione["EEP_OPTION5"] = _ram.Centrale.options[4].option;
                nuova_combinazione["EEP_OPTION6"] = _ram.Centrale.options[5].option;
                nuova_combinazione["EEP_OPTION7"] = _ram.Centrale.options[6].option;
                nuova_combinazione["EEP_OPTION8"] = _ram.Centrale.options[7].option;
                nuova_combinazione["EEP_OPTION9"] = _ram.Centrale.options[8].option;
                nuova_combinazione["EEP_OPTION10"] = _ram.Centrale.options[9].option;

                nuova_combinazione["IBUS_BAUDRATE"] = _ram.Centrale.ibus_baudrate;

                nuova_combinazione["OPTIONS"] = _ram.Centrale.Opzioni;

                nuova_combinazione["DATAORAEP"] = _ram.Centrale.DataOraEP;
                nuova_combinazione["T_EV_PERIODICO"] = _ram.Centrale.t_ev_periodico;
                nuova_combinazione["TEL_SQUILLI"] = _ram.Centrale.TelSquilli;
                nuova_combinazione["TEL_TENTATIVI"] = _ram.Centrale.TelTentativi;
                nuova_combinazione["TEL_RIPETIZIONE"] = _ram.Centrale.TelRipetizione;
                nuova_combinazione["VOLUMETELEFONO"] = _ram.Centrale.VolumeTelefono;

                nuova_combinazione["RITARDO_RETE_OFF"] = _ram.Centrale.ritardo_rete_OFF;
                nuova_combinazione["T_MESS_LOCALE"] = _ram.Centrale.t_mess_locale;
                nuova_combinazione["SENSSQUILLI"] = _ram.Centrale.SensSquilli;
                nuova_combinazione["NEW_FIELD1"] = _ram.Centrale.VolumeINTelefono;

                miods.Tables["LIVING_CENTRALE"].Rows.Add(nuova_combinazione);

                // Inserts the one added row; any row already stored for seriale2 with a different
                // serial from seriale1 is not touched.
                miParamsDataAdapter.Update(miods, "LIVING_CENTRALE");

                miaTransazione.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back the delete as well, so a failed insert leaves the previous row of
                // seriale1 in place.
                miaTransazione?.Rollback();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region LOAD-SAVE WL
        /// <summary>
        /// Reads the per-terminal wireless settings; NUMEROTERMINALE in each row is the index into
        /// _ram.wls_pgm_data where SENSITIVITY and SENSOR_DATA are stored.
        /// </summary>
        public void LoadWlsPgmData(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet miods = new DataSet();
            FbDataAdapter miParamsDataAdapter = null;

            try
            {
                miParamsDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_WLSPGMDATA WHERE NUMEROSERIE = @seriale", miaConn);
                miParamsDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);
                miParamsDataAdapter.Fill(miods, "LIVING_WLSPGMDATA");

                DataRow row;
                for (int i = 0; i < miods.Tables["LIVING_WLSPGMDATA"].Rows.Count; i++)
                {
                    row = miods.Tables["LIVING_WLSPGMDATA"].Rows[i];
                    // A terminal number outside the array bounds throws, which ends the loop; rows
                    // handled before it keep their values and the rest are not read.
                    int x = myLib.general.ConvertiToInt32(row["NUMEROTERMINALE"]);

                    _ram.wls_pgm_data[x].sensitivity = myLib.general.ConvertiToByte(row["SENSITIVITY"]);
                    // SENSOR_DATA lands in type_amp, the same pairing SaveWlsPgmData uses in
                    // reverse.
                    _ram.wls_pgm_data[x].type_amp = myLib.general.ConvertiToByte(row["SENSOR_DATA"]);
                }

                miParamsDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Writes one LIVING_WLSPGMDATA row per logical terminal for seriale2, after optionally
        /// deleting the rows of seriale1.
        /// </summary>
        public void SaveWlsPgmData(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {
            FbCommand miaQuery = null;

            DataSet miods = new DataSet();
            FbDataAdapter miParamsDataAdapter = null; //per gestire parametri
            FbCommandBuilder miParamsCommandsBuilder = null;

            FbTransaction miaTransazione = null;

            try
            {
                miaTransazione = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    miaQuery = new FbCommand("DELETE FROM LIVING_WLSPGMDATA WHERE NUMEROSERIE = @seriale", miaConn, miaTransazione);
                    miaQuery.Parameters.Add("@seriale", FbDbType.Numeric).Value = seriale1;
                    miaQuery.ExecuteNonQuery();
                }

                miaQuery = new FbCommand("SELECT * FROM LIVING_WLSPGMDATA WHERE NUMEROSERIE = @seriale", miaConn, miaTransazione);
                miaQuery.Parameters.Add("@seriale", FbDbType.Numeric).Value = seriale2;
                miParamsDataAdapter = new FbDataAdapter(miaQuery);
                // Required for Update to generate the INSERTs, as in the other Save methods.
                miParamsCommandsBuilder = new FbCommandBuilder(miParamsDataAdapter);

                miParamsDataAdapter.Fill(miods, "LIVING_WLSPGMDATA");

                DataRow nuova_combinazione;

                // Writes general.MAX_NUM_TERMINALI_LOGICI rows, numbered 0 up to that value minus
                // one; wls_pgm_data must have at least that many entries.
                for (int x = 0; x < general.MAX_NUM_TERMINALI_LOGICI; x++)
                {
                    nuova_combinazione = miods.Tables["LIVING_WLSPGMDATA"].NewRow();

                    nuova_combinazione["NUMEROSERIE"] = seriale2;
                    // NUMEROTERMINALE and PROGRESSIVO both get x, so terminal 3 is stored with
                    // NUMEROTERMINALE 3 and PROGRESSIVO 3, and LoadWlsPgmData puts it back at
                    // index 3.
                    nuova_combinazione["NUMEROTERMINALE"] = x;
                    nuova_combinazione["PROGRESSIVO"] = x;
                    nuova_combinazione["SENSITIVITY"] = _ram.wls_pgm_data[x].sensitivity;
                    nuova_combinazione["SENSOR_DATA"] = _ram.wls_pgm_data[x].type_amp;

                    miods.Tables["LIVING_WLSPGMDATA"].Rows.Add(nuova_combinazione);
                }

                // Sends all the added rows as INSERTs in the one transaction, so an error on any
                // of them rolls back the whole set together with the delete.
                miParamsDataAdapter.Update(miods, "LIVING_WLSPGMDATA");
                miaTransazione.Commit();
            }
            catch (Exception ex)
            {
                miaTransazione?.Rollback();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region LOAD-SAVE VIARADIO
        /// <summary>
        /// Reads the radio-interface settings from the first LIVING_VIARADIO row for the serial
        /// into _ram.
        /// </summary>
        public void LoadViaradio(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {
            DataSet miods = new DataSet();
            FbDataAdapter miParamsDataAdapter = null;

            try
            {
                miParamsDataAdapter = new FbDataAdapter("SELECT * FROM LIVING_VIARADIO WHERE NUMEROSERIE = @seriale", miaConn);
                miParamsDataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);
                miParamsDataAdapter.Fill(miods, "LIVING_VIARADIO");

                DataRow row;
                // Unlike LoadCentrale, a missing row is checked for: with no row, the radio fields
                // keep their previous values and no error is shown.
                if (miods.Tables["LIVING_VIARADIO"].Rows.Count > 0)
                {
                    row = miods.Tables["LIVING_VIARADIO"].Rows[0];

                    _ram.Radiointerface = myLib.general.ConvertiToByte(row["RADIOINTERFACE"]);
                    _ram.RadioType = myLib.general.ConvertiToString(row["RADIOTYPE"]);
                    _ram.RadioRelease = myLib.general.ConvertiToString(row["RADIORELEASE"]);
                    // EXP_WIRELESS goes through Convert.ToUInt64 directly, so a NULL there throws
                    // and the catch shows the message, while the three fields above are already
                    // set.
                    _ram.exp_wireless.abilitati = Convert.ToUInt64(row["EXP_WIRELESS"]);
                }

                miParamsDataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rewrites the single LIVING_VIARADIO row, following the same delete-select-insert
        /// sequence as the other Save methods.
        /// </summary>
        public void SaveViaradio(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {
            FbCommand miaQuery = null;

            DataSet miods = new DataSet();
            FbDataAdapter miParamsDataAdapter = null; //per gestire parametri
            FbCommandBuilder miParamsCommandsBuilder = null;

            FbTransaction miaTransazione = null;

            try
            {
                miaTransazione = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    miaQuery = new FbCommand("DELETE FROM LIVING_VIARADIO WHERE NUMEROSERIE = @seriale", miaConn, miaTransazione);
                    miaQuery.Parameters.Add("@seriale", FbDbType.Numeric).Value = seriale1;
                    miaQuery.ExecuteNonQuery();
                }

                miaQuery = new FbCommand("SELECT * FROM LIVING_VIARADIO WHERE NUMEROSERIE = @seriale", miaConn, miaTransazione);
                miaQuery.Parameters.Add("@seriale", FbDbType.Numeric).Value = seriale2;
                miParamsDataAdapter = new FbDataAdapter(miaQuery);
                // Needed for Update to generate the INSERT statement for the new row.
                miParamsCommandsBuilder = new FbCommandBuilder(miParamsDataAdapter);

                miParamsDataAdapter.Fill(miods, "LIVING_VIARADIO");

                // One row with PROGRESSIVO 0 carrying the same four values that LoadViaradio
                // reads.
                DataRow nuova_combinazione = miods.Tables["LIVING_VIARADIO"].NewRow();

                nuova_combinazione["NUMEROSERIE"] = seriale2;
                nuova_combinazione["PROGRESSIVO"] = 0;
                nuova_combinazione["RADIOINTERFACE"] = _ram.Radiointerface;
                nuova_combinazione["RADIOTYPE"] = _ram.RadioType;
                nuova_combinazione["RADIORELEASE"] = _ram.RadioRelease;
                nuova_combinazione["EXP_WIRELESS"] = _ram.exp_wireless.abilitati;

                miods.Tables["LIVING_VIARADIO"].Rows.Add(nuova_combinazione);

                // Inserts the new row and then commits; on an exception the catch rolls back both
                // the insert and the earlier delete.
                miParamsDataAdapter.Update(miods, "LIVING_VIARADIO");
                miaTransazione.Commit();
            }
            catch (Exception ex)
            {
                miaTransazione?.Rollback();
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
