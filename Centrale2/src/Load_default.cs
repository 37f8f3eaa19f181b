/*
 * Moves a control unit's settings between a Firebird database and an in-memory
 * general.Tag_RAM_Globale structure, using one table per kind of item. Each Load method selects
 * the rows stored under one NUMEROSERIE value and writes each row into the array slot named by
 * that row's number column. Slots without a row keep their values. Most Save methods write one new
 * row per RAM slot inside their own transaction, after optionally deleting the rows of another
 * serial. LoadProgrammazione opens a connection, turns the client's model into the serial value
 * and runs most loaders in a fixed order over that connection. Every Load, Save and Elimina method
 * catches all exceptions and shows the message in a message box; the saves roll their transaction
 * back, and the logger methods dispose it.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using globaldef;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTree;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinChart;
using System.Windows.Forms;

namespace Centrale2
{
	/// <summary>
	/// Holds no state, so one instance can serve any number of serials. Loaders take the RAM
	/// structure by ref and write into it. Savers take it by value and only read from it. The
	/// caller must pass an open connection, because every saver starts a transaction on it.
	/// </summary>
	public class Load_default
	{
		public Load_default ()
		{
		}

		public void LoadProgrammazione (ref  globaldef.globaldatatype.DatiAnagrafici Cliente, globaldef.globaldatatype DatiGlobali, string nomedata, ref general.Tag_RAM_Globale RamGlobale)
		{
			FbConnection miaConn = new FbConnection ();
			// ApriChiudiConnessione receives the connection by ref and the database name nomedata.
			// The loaders run only when it returns true, and the connection is closed at the end
			// of that branch once all of them have used it.
			if (myLib.general.ApriChiudiConnessione (ref miaConn, "SYSDBA", "masterkey", nomedata, true)) {
				byte centrale;
				centrale = 255;
				// Modello 0 to 5 map to the serial values 1 to 6. For example, Modello 3 gives
				// centrale 4, so every loader below reads the rows whose NUMEROSERIE is 4. Any
				// other model leaves centrale at 255, and the check that follows returns before
				// any loader runs.
				if (Cliente.Modello == 0) {
					centrale = 1;
				}
				if (Cliente.Modello == 1) {
					centrale = 2;
				}
				if (Cliente.Modello == 2) {
					centrale = 3;
				}
				if (Cliente.Modello == 3) {
					centrale = 4;
				}
				if (Cliente.Modello == 4) {
					centrale = 5;
				}
				if (Cliente.Modello == 5) {
					centrale = 6;
				}
				if (centrale == 255) {
					return;
				}
				// The byte centrale widens to each loader's long seriale parameter. Each loader
				// catches its own exceptions, so a missing or malformed table shows one message
				// box and the sequence continues with the next loader. Values already written by
				// earlier loaders stay in RamGlobale.
				this.LoadAree (centrale, miaConn, ref RamGlobale);
				this.LoadModiInserimento (centrale, miaConn, ref RamGlobale);
				this.LoadTelefono (centrale, miaConn, ref RamGlobale);
				this.LoadMacro (centrale, miaConn, ref RamGlobale);
				this.LoadChiavi (centrale, miaConn, ref RamGlobale);
				this.LoadCodici (centrale, miaConn, ref RamGlobale);
				this.LoadCodiciTasti (centrale, miaConn, ref RamGlobale);
				this.LoadEvento (centrale, miaConn, ref RamGlobale);
				this.LoadTastiere (centrale, miaConn, ref RamGlobale);
				this.LoadIcona (centrale, miaConn, ref RamGlobale);
				this.LoadProxi (centrale, miaConn, ref RamGlobale);
				// LoadExpander sets DevPresenti.Expander, and LoadDispositivi, which runs later,
				// sets DevPresenti.Tastiere and DevPresenti.Proxi. They write different fields, so
				// their relative order does not change the result.
				this.LoadExpander (centrale, miaConn, ref RamGlobale);
				this.LoadTimerEXCEPTION (centrale, miaConn, ref RamGlobale);
				this.LoadTimerWOD (centrale, miaConn, ref RamGlobale);
				this.LoadTerminali (centrale, miaConn, ref RamGlobale);
				this.LoadUscite (centrale, miaConn, ref RamGlobale);
				this.LoadZone (centrale, miaConn, ref RamGlobale);
				this.LoadVettoreTerm (centrale, miaConn, ref RamGlobale);
				this.LoadDispositivi (centrale, miaConn, ref RamGlobale);
				// LoadMessaggi, LoadMessaggiBuff, LoadDescrizioni, LoadFunzTastiere and LoadLogger
				// are not part of this sequence, so their parts of RamGlobale keep whatever they
				// held before this call.
				this.LoadCentrale (centrale, miaConn, ref RamGlobale);


				miaConn.Close ();
			}
			
		}

		
		
		/// <summary>
		/// Copies every LIVING_AREE row stored under seriale into _ram.Aree, at the index given by
		/// NUMERODEV rather than by the row's position. A NUMERODEV outside the array throws and
		/// ends the loop, so rows after it are not applied, while areas already set stay set.
		/// </summary>
		public void LoadAree (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_AREE WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_AREE");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_AREE"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_AREE"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMERODEV"]);
					_ram.Aree [i].tempo_uscita = myLib.general.ConvertiToByte (row ["TEMPO_USCITA"]);
					_ram.Aree [i].tempo_ingresso = myLib.general.ConvertiToByte (row ["TEMPO_INGRESSO"]);
					_ram.Aree [i].tempo_preavviso = myLib.general.ConvertiToByte (row ["TEMPO_PREAVVISO"]);
					_ram.Aree [i].tempo_and = myLib.general.ConvertiToByte (row ["TEMPO_AND"]);
					_ram.Aree [i].tempo_ronda = myLib.general.ConvertiToByte (row ["TEMPO_RONDA"]);
					// OPT_AREA packs four options: the low nibble is the timer, and bits 5, 6 and
					// 7 are single flags. For example, 0x45 gives timer 5, self_arm 1, autoreset 0
					// and reset_tel 0. Bit 4 is not read, and SaveAree writes it as zero.
					_ram.Aree [i].opzioni.timer = myLib.general.ConvertiToByte(myLib.general.ConvertiToByte (row ["OPT_AREA"]) & 0xf);
					// Each flag is stored as exactly 1 or 0, the values SaveAree compares against
					// when it rebuilds the byte.
					if (myLib.general.IsBitSet (myLib.general.ConvertiToByte (row ["OPT_AREA"]), 5)) {
						_ram.Aree [i].opzioni.autoreset = 1;
					} else {
						_ram.Aree [i].opzioni.autoreset = 0;
					}
					if (myLib.general.IsBitSet (myLib.general.ConvertiToByte (row ["OPT_AREA"]), 6)) {
						_ram.Aree [i].opzioni.self_arm = 1;
					} else {
						_ram.Aree [i].opzioni.self_arm = 0;
					}
					if (myLib.general.IsBitSet (myLib.general.ConvertiToByte (row ["OPT_AREA"]), 7)) {
						_ram.Aree [i].opzioni.reset_tel = 1;
					} else {
						_ram.Aree [i].opzioni.reset_tel = 0;
					}
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				// Any failure, whether a database error or an index out of range, is reported only
				// in a message box. The caller is not told, and areas updated before the failure
				// keep their new values.
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes one LIVING_AREE row per area, 0 to MAX_NUM_PARTIZIONI - 1, under seriale2 in a
		/// single transaction. When seriale1 is not -1, its rows are deleted first in the same
		/// transaction. SaveAree(-1, 5, ...) only adds rows for serial 5, SaveAree(5, 5, ...)
		/// replaces them, and SaveAree(3, 5, ...) removes serial 3's rows and writes the data under
		/// 5. The other Save methods follow this scheme except SaveLogger.
		/// </summary>
		public void SaveAree (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			byte flags = 0;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_AREE WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				// The select is bound to MyTrans, so it sees the delete above. It fetches
				// seriale2's current rows to give the data table its schema and to let
				// FbCommandBuilder derive an INSERT. The fetched rows stay unchanged, so Update
				// sends only the rows added below. Rows that seriale2 still has are kept beside
				// the new ones.
				miaCommand = new FbCommand ("SELECT * FROM LIVING_AREE WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_AREE");
				DataRow row;
				
				// NUMERODEV and PROGRESSIVO both take the array index; LoadAree uses NUMERODEV to
				// put the row back in the same slot.
				for (int i = 0; i < general.MAX_NUM_PARTIZIONI; i++) {
					row = MioDataSet.Tables["LIVING_AREE"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMERODEV"] = i;
					row ["PROGRESSIVO"] = i;
					row ["TEMPO_USCITA"] = _ram.Aree [i].tempo_uscita;
					row ["TEMPO_INGRESSO"] = _ram.Aree [i].tempo_ingresso;
					row ["TEMPO_PREAVVISO"] = _ram.Aree [i].tempo_preavviso;
					row ["TEMPO_AND"] = _ram.Aree [i].tempo_and;
					row ["TEMPO_RONDA"] = _ram.Aree [i].tempo_ronda;
					
					// The flags byte keeps the timer in the low nibble, autoreset in bit 5, self_arm
					// in bit 6 and reset_tel in bit 7, as LoadAree reads them. Example: timer 3,
					// autoreset 1, self_arm 0, reset_tel 1 gives 0xA3.
					flags = myLib.general.ConvertiToByte(_ram.Aree [i].opzioni.timer & 0xf);
					if (_ram.Aree [i].opzioni.autoreset == 1) {
						flags = myLib.general.SetBit (flags, 5, true);
					} else {
						flags = myLib.general.SetBit (flags, 5, false);
					}
					if (_ram.Aree [i].opzioni.self_arm == 1) {
						flags = myLib.general.SetBit (flags, 6, true);
					} else {
						flags = myLib.general.SetBit (flags, 6, false);
					}
					if (_ram.Aree [i].opzioni.reset_tel == 1) {
						flags = myLib.general.SetBit (flags, 7, true);
					} else {
						flags = myLib.general.SetBit (flags, 7, false);
					}
					row ["OPT_AREA"] = flags;

					MioDataSet.Tables["LIVING_AREE"].Rows.Add (row);
				}
				
				// Update issues one INSERT per added row through the builder's command. If any row
				// fails, control jumps to the catch, where the rollback also undoes the delete of
				// seriale1's rows.
				MioAdapter.Update (MioDataSet, "LIVING_AREE");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}
		
		/// <summary>
		/// Copies each LIVING_NUMTEL row into _ram.NumeriTel at the index in NUMEROTELEFONO.
		/// Numbers without a stored row keep their current values.
		/// </summary>
		public void LoadTelefono (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_NUMTEL WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_NUMTEL");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_NUMTEL"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_NUMTEL"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROTELEFONO"]);
					_ram.NumeriTel [i].data.codice_cliente = myLib.general.ConvertiToString (row ["CODICE_CLIENTE"]);
					_ram.NumeriTel [i].data.listen_time = myLib.general.ConvertiToByte (row ["LISTEN_TIME"]);
					// NUMTELDATA carries two flags: bit 0 feeds opzioni.ascolto and bit 1 feeds
					// opzioni.listening, each stored through ConvertiToByte of the bit test. With
					// NUMTELDATA 2, bit 0 is clear and bit 1 is set. Higher bits are ignored.
					_ram.NumeriTel [i].data.opzioni.ascolto = myLib.general.ConvertiToByte (myLib.general.IsBitSet (myLib.general.ConvertiToByte (row ["NUMTELDATA"]), 0));
					_ram.NumeriTel [i].data.opzioni.listening = myLib.general.ConvertiToByte (myLib.general.IsBitSet (myLib.general.ConvertiToByte (row ["NUMTELDATA"]), 1));
					_ram.NumeriTel [i].numero = myLib.general.ConvertiToString (row ["NUMERO"]);
					_ram.NumeriTel [i].data.tipo = myLib.general.ConvertiToByte (row ["TIPO"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}
		
		
		/// <summary>
		/// Writes MAX_NUM_TELEFONO rows under seriale2, one per phone slot, after the optional
		/// delete of seriale1. It uses the same transaction and insert scheme as SaveAree.
		/// </summary>
		public void SaveTelefono (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_NUMTEL WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_NUMTEL WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_NUMTEL");
				DataRow row;
				byte datoint = 0;
				for (int i = 0; i < general.MAX_NUM_TELEFONO; i++) {
					row = MioDataSet.Tables["LIVING_NUMTEL"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROTELEFONO"] = i;
					row ["PROGRESSIVO"] = i;
					row ["CODICE_CLIENTE"] = _ram.NumeriTel [i].data.codice_cliente;
					row ["LISTEN_TIME"] = _ram.NumeriTel [i].data.listen_time;
					// datoint is cleared for every slot, so no bit of the previous number carries
					// over. Only bits 0 and 1 are then set, which keeps the stored byte between 0
					// and 3. For example, ascolto converting to true and listening to false gives
					// 1.
					datoint = 0;
					datoint = myLib.general.SetBit (datoint, 0, myLib.general.ConvertiToBoolean(_ram.NumeriTel [i].data.opzioni.ascolto));
					datoint = myLib.general.SetBit (datoint, 1, myLib.general.ConvertiToBoolean(_ram.NumeriTel [i].data.opzioni.listening));
					row ["NUMTELDATA"] = datoint;
					row ["NUMERO"] = _ram.NumeriTel [i].numero;
					row ["TIPO"] = _ram.NumeriTel [i].data.tipo;
					MioDataSet.Tables["LIVING_NUMTEL"].Rows.Add (row);
				}
				MioAdapter.Update (MioDataSet, "LIVING_NUMTEL");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}


		/// <summary>
		/// Places each LIVING_MODI_INSERIMENTO row into _ram.ModoIns at NUMEROMODO. It reads the
		/// icon and as many MODOn columns as the slot's modo array has entries.
		/// </summary>
		public void LoadModiInserimento (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_MODI_INSERIMENTO WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_MODI_INSERIMENTO");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_MODI_INSERIMENTO"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_MODI_INSERIMENTO"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROMODO"]);
					_ram.ModoIns [i].icona = myLib.general.ConvertiToByte (row ["ICONA"]);
					// The loop runs over the length of the existing modo array, and the switch
					// maps index h to column MODOh for h up to 7. A 6-entry array reads MODO0 to
					// MODO5; entries from index 8 on have no case and are left untouched. The
					// array must already exist, since it is indexed here and not created.
					for (byte h = 0; h < _ram.ModoIns [i].modo.Length; h++) {
						switch (h) {
						case 0:
							_ram.ModoIns [i].modo [0] = myLib.general.ConvertiToByte (row ["MODO0"]);
							break;
						case 1:
							_ram.ModoIns [i].modo [1] = myLib.general.ConvertiToByte (row ["MODO1"]);
							break;
						case 2:
							_ram.ModoIns [i].modo [2] = myLib.general.ConvertiToByte (row ["MODO2"]);
							break;
						case 3:
							_ram.ModoIns [i].modo [3] = myLib.general.ConvertiToByte (row ["MODO3"]);
							break;
						case 4:
							_ram.ModoIns [i].modo [4] = myLib.general.ConvertiToByte (row ["MODO4"]);
							break;
						case 5:
							_ram.ModoIns [i].modo [5] = myLib.general.ConvertiToByte (row ["MODO5"]);
							break;
						case 6:
							_ram.ModoIns [i].modo [6] = myLib.general.ConvertiToByte (row ["MODO6"]);
							break;
						case 7:
							_ram.ModoIns [i].modo [7] = myLib.general.ConvertiToByte (row ["MODO7"]);
							break;
						}
						
					}
					
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_MODI_INS rows, one per insertion mode. Each row holds the icon and the
		/// MODOn columns that match the length of that mode's modo array.
		/// </summary>
		public void SaveModiInserimento (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_MODI_INSERIMENTO WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_MODI_INSERIMENTO WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_MODI_INSERIMENTO");
				DataRow row;
				int y;

				y = 0;
				for (y = 0; y < general.MAX_NUM_MODI_INS; y++) {
					row = MioDataSet.Tables ["LIVING_MODI_INSERIMENTO"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROMODO"] = y;
					row ["PROGRESSIVO"] = y;
					row ["ICONA"] = _ram.ModoIns [y].icona;
					// Only modo arrays of length 3, 6 or 8 write MODOn columns, each writing as
					// many columns as it has entries. A length of 3 leaves MODO3 to MODO7 unset in
					// the new row, and any other length leaves every MODOn column unset.
					if (_ram.ModoIns [y].modo.Length == 3) {
						row ["MODO" + 0.ToString ()] = _ram.ModoIns [y].modo [0];
						row ["MODO" + 1.ToString ()] = _ram.ModoIns [y].modo [1];
						row ["MODO" + 2.ToString ()] = _ram.ModoIns [y].modo [2];
					}
					if (_ram.ModoIns [y].modo.Length == 6) {
						row ["MODO" + 0.ToString ()] = _ram.ModoIns [y].modo [0];
						row ["MODO" + 1.ToString ()] = _ram.ModoIns [y].modo [1];
						row ["MODO" + 2.ToString ()] = _ram.ModoIns [y].modo [2];
						row ["MODO" + 3.ToString ()] = _ram.ModoIns [y].modo [3];
						row ["MODO" + 4.ToString ()] = _ram.ModoIns [y].modo [4];
						row ["MODO" + 5.ToString ()] = _ram.ModoIns [y].modo [5];
						
					}
					if (_ram.ModoIns [y].modo.Length == 8) {
						row ["MODO" + 0.ToString ()] = _ram.ModoIns [y].modo [0];
						row ["MODO" + 1.ToString ()] = _ram.ModoIns [y].modo [1];
						row ["MODO" + 2.ToString ()] = _ram.ModoIns [y].modo [2];
						row ["MODO" + 3.ToString ()] = _ram.ModoIns [y].modo [3];
						row ["MODO" + 4.ToString ()] = _ram.ModoIns [y].modo [4];
						row ["MODO" + 5.ToString ()] = _ram.ModoIns [y].modo [5];
						row ["MODO" + 6.ToString ()] = _ram.ModoIns [y].modo [6];
						row ["MODO" + 7.ToString ()] = _ram.ModoIns [y].modo [7];
					}
					MioDataSet.Tables["LIVING_MODI_INSERIMENTO"].Rows.Add (row);
				}
				
				MioAdapter.Update (MioDataSet, "LIVING_MODI_INSERIMENTO");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Only the icon of each macro is stored. Rows are placed by NUMEROMACRO, and macros
		/// without a row keep their icon.
		/// </summary>
		public void LoadMacro (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_MACRO WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_MACRO");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_MACRO"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_MACRO"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROMACRO"]);
					_ram.Macro [i].icona = myLib.general.ConvertiToByte (row ["ICONA"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_MACRO rows that hold only the icon. NUMEROMACRO and PROGRESSIVO both
		/// equal the macro index.
		/// </summary>
		public void SaveMacro (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_MACRO WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_MACRO WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_MACRO");
				DataRow row;
				int y;
				y = 0;
				for (y = 0; y < general.MAX_NUM_MACRO; y++) {
					row = MioDataSet.Tables ["LIVING_MACRO"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROMACRO"] = y;
					row ["PROGRESSIVO"] = y;
					row ["ICONA"] = _ram.Macro [y].icona;
					MioDataSet.Tables["LIVING_MACRO"].Rows.Add (row);
				}
				
				MioAdapter.Update (MioDataSet, "LIVING_MACRO");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Places each LIVING_CHIAVI row into _ram.Chiavi at NUMEROCHIAVE, with its areas value,
		/// enable flag, options byte, timer and four macro entries.
		/// </summary>
		public void LoadChiavi (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_CHIAVI WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_CHIAVI");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_CHIAVI"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_CHIAVI"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROCHIAVE"]);
					_ram.Chiavi [i].aree = myLib.general.ConvertiToUInt16 (row ["AREE"], 0);
					_ram.Chiavi [i].abilitato = myLib.general.ConvertiToBoolean (row ["ABILITATO"]);
					// A key carries four type/parameter pairs. MACRO and PARAMETRO belong to
					// macro_chiave, while TIPO1 to TIPO3 and PARAMETRO1 to PARAMETRO3 belong to
					// macro_chiave1 to macro_chiave3. The first pair's type column is therefore
					// named MACRO, not TIPO, and SaveChiavi writes the same pairing.
					_ram.Chiavi [i].macro_chiave.tipo = myLib.general.ConvertiToByte (row ["MACRO"]);
					_ram.Chiavi [i].opzioni.byte_opzioni = myLib.general.ConvertiToByte (row ["OPZIONI"]);
					_ram.Chiavi [i].timer = myLib.general.ConvertiToByte (row ["TIMER"]);
					_ram.Chiavi [i].macro_chiave.parametro = myLib.general.ConvertiToByte (row ["PARAMETRO"]);
					_ram.Chiavi [i].macro_chiave1.parametro = myLib.general.ConvertiToByte (row ["PARAMETRO1"]);
					_ram.Chiavi [i].macro_chiave2.parametro = myLib.general.ConvertiToByte (row ["PARAMETRO2"]);
					_ram.Chiavi [i].macro_chiave3.parametro = myLib.general.ConvertiToByte (row ["PARAMETRO3"]);
					_ram.Chiavi [i].macro_chiave1.tipo = myLib.general.ConvertiToByte (row ["TIPO1"]);
					_ram.Chiavi [i].macro_chiave2.tipo = myLib.general.ConvertiToByte (row ["TIPO2"]);
					_ram.Chiavi [i].macro_chiave3.tipo = myLib.general.ConvertiToByte (row ["TIPO3"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Each key row carries areas, enable flag, options, timer and the type and parameter of
		/// its four macros.
		/// </summary>
		public void SaveChiavi (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_CHIAVI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_CHIAVI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_CHIAVI");
				DataRow row;
				int y;
				y = 0;
				// One row per key from 0 to MAX_NUM_CHIAVI - 1. The column names match those
				// LoadChiavi reads, so each field written here is read back into the same field.
				for (y = 0; y < general.MAX_NUM_CHIAVI; y++) {
					row = MioDataSet.Tables ["LIVING_CHIAVI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROCHIAVE"] = y;
					row ["PROGRESSIVO"] = y;
					row ["AREE"] = _ram.Chiavi [y].aree;
					row ["ABILITATO"] = _ram.Chiavi [y].abilitato;
					row ["MACRO"] = _ram.Chiavi [y].macro_chiave.tipo;
					row ["OPZIONI"] = _ram.Chiavi [y].opzioni.byte_opzioni;
					row ["TIMER"] = _ram.Chiavi [y].timer;
					row ["PARAMETRO"] = _ram.Chiavi [y].macro_chiave.parametro;
					row ["PARAMETRO1"] = _ram.Chiavi [y].macro_chiave1.parametro;
					row ["PARAMETRO2"] = _ram.Chiavi [y].macro_chiave2.parametro;
					row ["PARAMETRO3"] = _ram.Chiavi [y].macro_chiave3.parametro;
					row ["TIPO1"] = _ram.Chiavi [y].macro_chiave1.tipo;
					row ["TIPO2"] = _ram.Chiavi [y].macro_chiave2.tipo;
					row ["TIPO3"] = _ram.Chiavi [y].macro_chiave3.tipo;
					MioDataSet.Tables["LIVING_CHIAVI"].Rows.Add (row);
				}
				
				MioAdapter.Update (MioDataSet, "LIVING_CHIAVI");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Places each LIVING_CODICI row into _ram.Codici at NUMEROCODICE: areas, enabled menus,
		/// options byte, timer and the out_enable bytes. The function and generic keys of each code
		/// are kept in LIVING_TASTI_FG and read by LoadCodiciTasti.
		/// </summary>
		public void LoadCodici (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_CODICI WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_CODICI");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_CODICI"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_CODICI"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROCODICE"]);
					_ram.Codici [i].aree = myLib.general.ConvertiToUInt16 (row ["AREE"], 0);
					_ram.Codici [i].menu_abilitati = myLib.general.ConvertiToUInt16 (row ["MENU_ABILITATI"], 0);
					_ram.Codici [i].opzioni.byte_opzioni = myLib.general.ConvertiToByte (row ["OPZIONI"]);
					_ram.Codici [i].timer = myLib.general.ConvertiToByte (row ["TIMER"]);
					// Column names are 1-based while the array is 0-based: out_enable[0] comes
					// from OUT_ENABLE1 and out_enable[6] from OUT_ENABLE7. The loop follows the
					// array's length, so entries from index 7 on have no column and are skipped.
					for (int h = 0; h < _ram.Codici [i].out_enable.Length; h++) {
						switch (h) {
						case 0:
							_ram.Codici [i].out_enable [0] = myLib.general.ConvertiToByte (row ["OUT_ENABLE1"]);
							break;
						case 1:
							_ram.Codici [i].out_enable [1] = myLib.general.ConvertiToByte (row ["OUT_ENABLE2"]);
							break;
						case 2:
							_ram.Codici [i].out_enable [2] = myLib.general.ConvertiToByte (row ["OUT_ENABLE3"]);
							break;
						case 3:
							_ram.Codici [i].out_enable [3] = myLib.general.ConvertiToByte (row ["OUT_ENABLE4"]);
							break;
						case 4:
							_ram.Codici [i].out_enable [4] = myLib.general.ConvertiToByte (row ["OUT_ENABLE5"]);
							break;
						case 5:
							_ram.Codici [i].out_enable [5] = myLib.general.ConvertiToByte (row ["OUT_ENABLE6"]);
							break;
						case 6:
							_ram.Codici [i].out_enable [6] = myLib.general.ConvertiToByte (row ["OUT_ENABLE7"]);
							break;
						}
					}
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_CODICI rows under seriale2, using the same column mapping that LoadCodici
		/// reads.
		/// </summary>
		public void SaveCodici (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_CODICI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_CODICI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_CODICI");
				DataRow row;
				int y;
				y = 0;
				for (y = 0; y < general.MAX_NUM_CODICI; y++) {
					row = MioDataSet.Tables ["LIVING_CODICI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROCODICE"] = y;
					row ["PROGRESSIVO"] = y;
					row ["AREE"] = _ram.Codici [y].aree;
					row ["MENU_ABILITATI"] = _ram.Codici [y].menu_abilitati;
					row ["OPZIONI"] = _ram.Codici [y].opzioni.byte_opzioni;
					row ["TIMER"] = _ram.Codici [y].timer;
					// Mirrors the read: index h goes to OUT_ENABLE(h+1). A 7-entry array fills
					// every column, and a shorter one leaves the remaining OUT_ENABLE columns
					// unset.
					for (byte h = 0; h < _ram.Codici [y].out_enable.Length; h++) {
						switch (h) {
						case 0:
							row ["OUT_ENABLE1"] = _ram.Codici [y].out_enable [0];
							break;
						case 1:
							row ["OUT_ENABLE2"] = _ram.Codici [y].out_enable [1];
							break;
						case 2:
							row ["OUT_ENABLE3"] = _ram.Codici [y].out_enable [2];
							break;
						case 3:
							row ["OUT_ENABLE4"] = _ram.Codici [y].out_enable [3];
							break;
						case 4:
							row ["OUT_ENABLE5"] = _ram.Codici [y].out_enable [4];
							break;
						case 5:
							row ["OUT_ENABLE6"] = _ram.Codici [y].out_enable [5];
							break;
						case 6:
							row ["OUT_ENABLE7"] = _ram.Codici [y].out_enable [6];
							break;
						}
						
					}
					MioDataSet.Tables["LIVING_CODICI"].Rows.Add (row);
				}
				MioAdapter.Update (MioDataSet, "LIVING_CODICI");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}
		
		
		/// <summary>
		/// Each row addresses one key of one code through CODICE and NUMEROTASTO. The Codici array
		/// and its two key arrays must already be allocated, since they are only indexed here.
		/// </summary>
		public void LoadCodiciTasti (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_TASTI_FG WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_TASTI_FG");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_TASTI_FG"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_TASTI_FG"].Rows [y];
					int codice;
					int numero_tasto;
					codice = myLib.general.ConvertiToInt32 (row ["CODICE"]);
					numero_tasto = myLib.general.ConvertiToInt32 (row ["NUMEROTASTO"]);
					// FUNZIONE_GENERICO 0 selects the function-key array, and any other value
					// selects the generic-key array. For example, a row with CODICE 2, NUMEROTASTO
					// 4 and FUNZIONE_GENERICO 1 sets Codici[2].tasti_generici[4].
					if (myLib.general.ConvertiToByte (row ["FUNZIONE_GENERICO"]) == 0) {
						_ram.Codici [codice].tasti_funzione [numero_tasto].tipo = myLib.general.ConvertiToByte (row ["TIPO"]);
						_ram.Codici [codice].tasti_funzione [numero_tasto].parametro = myLib.general.ConvertiToByte (row ["PARAMETRO"]);
					} else {
						_ram.Codici [codice].tasti_generici [numero_tasto].tipo = myLib.general.ConvertiToByte (row ["TIPO"]);
						_ram.Codici [codice].tasti_generici [numero_tasto].parametro = myLib.general.ConvertiToByte (row ["PARAMETRO"]);
					}
					
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes each code's function keys followed by its generic keys: MAX_NUM_CODICI ×
		/// (MAX_TASTI_FUNZIONE + MAX_TASTI_GENERICI) rows in total, all in one transaction.
		/// </summary>
		public void SaveCodiciTasti (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_TASTI_FG WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_TASTI_FG WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_TASTI_FG");
				DataRow row;
				int y;
				int x;
				for (x = 0; x < general.MAX_NUM_CODICI; x++) {
					// PROGRESSIVO restarts at 0 for each code and keeps counting across both key
					// kinds, while NUMEROTASTO restarts for each kind. If MAX_TASTI_FUNZIONE were
					// 4, generic key 0 would get PROGRESSIVO 4 and NUMEROTASTO 0. LoadCodiciTasti
					// does not read PROGRESSIVO; it tells the kinds apart by FUNZIONE_GENERICO,
					// written as 0 or 1 below.
					y = 0;
					for (int i = 0; i < general.MAX_TASTI_FUNZIONE; i++) {
						row = MioDataSet.Tables ["LIVING_TASTI_FG"].NewRow ();
						row ["NUMEROSERIE"] = seriale2;
						row ["NUMEROTASTO"] = i;
						row ["PROGRESSIVO"] = y;
						row ["CODICE"] = x;
						row ["TIPO"] = _ram.Codici [x].tasti_funzione [i].tipo;
						row ["PARAMETRO"] = _ram.Codici [x].tasti_funzione [i].parametro;
						row ["FUNZIONE_GENERICO"] = 0;
						MioDataSet.Tables["LIVING_TASTI_FG"].Rows.Add (row);
						y++;
					}
					for (int i = 0; i < general.MAX_TASTI_GENERICI; i++) {
						row = MioDataSet.Tables ["LIVING_TASTI_FG"].NewRow ();
						row ["NUMEROSERIE"] = seriale2;
						row ["NUMEROTASTO"] = i;
						row ["PROGRESSIVO"] = y;
						row ["CODICE"] = x;
						row ["TIPO"] = _ram.Codici [x].tasti_generici [i].tipo;
						row ["PARAMETRO"] = _ram.Codici [x].tasti_generici [i].parametro;
						row ["FUNZIONE_GENERICO"] = 1;
						MioDataSet.Tables["LIVING_TASTI_FG"].Rows.Add (row);
						y++;
					}
				}
				
				MioAdapter.Update (MioDataSet, "LIVING_TASTI_FG");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}





		/// <summary>
		/// Rows are sorted by NUMEROEVENTO and read by position for up to MAX_NUM_EVENTI rows.
		/// Events without a stored row keep their current contents.
		/// </summary>
		public void LoadEvento (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_EVENTO WHERE NUMEROSERIE = @seriale ORDER BY NUMEROEVENTO", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_EVENTO");
				DataRow row;
				int y;
				y = 0;
				// y only counts rows; each row is placed at the index in its own NUMEROEVENTO.
				// Rows for events 0, 2 and 5 fill eventi[0], eventi[2] and eventi[5] and leave
				// eventi[1] alone. DESCRIZIONE, which SaveEvento writes, is not read here.
				while (y < general.MAX_NUM_EVENTI && y < MioDataSet.Tables ["LIVING_EVENTO"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_EVENTO"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROEVENTO"]);
					_ram.eventi [i].numtelOn_classCode = myLib.general.ConvertiToUInt16 (row ["NUMTELON_CLASSCODE"], 0);
					_ram.eventi [i].numtelOff_loggable = myLib.general.ConvertiToUInt16 (row ["NUMTELOFF_LOGGABLE"], 0);
					_ram.eventi [i].mess_att_rip_auto = myLib.general.ConvertiToByte (row ["MESS_ATT_RIP_AUTO"]);
					_ram.eventi [i].messaggio_tipo = myLib.general.ConvertiToByte (row ["MESSAGGIO_TIPO"]);
					_ram.eventi [i].messaggio_a = myLib.general.ConvertiToByte (row ["MESSAGGIO_A"]);
					_ram.eventi [i].messaggio_b = myLib.general.ConvertiToByte (row ["MESSAGGIO_B"]);
					_ram.eventi [i].uscita_on = myLib.general.ConvertiToByte (row ["USCITA_ON"]);
					_ram.eventi [i].uscita_off = myLib.general.ConvertiToByte (row ["USCITA_OFF"]);
					_ram.eventi [i].event_code_att = myLib.general.ConvertiToByte (row ["EVENT_CODE_ATT"]);
					_ram.eventi [i].event_code_rip = myLib.general.ConvertiToByte (row ["EVENT_CODE_RIP"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_EVENTI rows, one per event. Each includes the DESCRIZIONE text, which
		/// LoadEvento does not read back.
		/// </summary>
		public void SaveEvento (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_EVENTO WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_EVENTO WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_EVENTO");
				DataRow row;
				int y;
				y = 0;
				for (y = 0; y < general.MAX_NUM_EVENTI; y++) {
					row = MioDataSet.Tables ["LIVING_EVENTO"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROEVENTO"] = y;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.eventi [y].descrizione;
					row ["NUMTELON_CLASSCODE"] = _ram.eventi [y].numtelOn_classCode;
					row ["NUMTELOFF_LOGGABLE"] = _ram.eventi [y].numtelOff_loggable;
					row ["MESS_ATT_RIP_AUTO"] = _ram.eventi [y].mess_att_rip_auto;
					row ["MESSAGGIO_TIPO"] = _ram.eventi [y].messaggio_tipo;
					row ["MESSAGGIO_A"] = _ram.eventi [y].messaggio_a;
					row ["MESSAGGIO_B"] = _ram.eventi [y].messaggio_b;
					row ["USCITA_ON"] = _ram.eventi [y].uscita_on;
					row ["USCITA_OFF"] = _ram.eventi [y].uscita_off;
					row ["EVENT_CODE_ATT"] = _ram.eventi [y].event_code_att;
					row ["EVENT_CODE_RIP"] = _ram.eventi [y].event_code_rip;
					MioDataSet.Tables["LIVING_EVENTO"].Rows.Add (row);
				}
				
				MioAdapter.Update (MioDataSet, "LIVING_EVENTO");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}
		
		
		
		
		/// <summary>
		/// Reads the areas value and flags byte of each LIVING_TASTIERE row into _ram.tastiere at
		/// NUMEROTASTIERA. The tasti_funzione entries of each tastiere slot are stored separately
		/// in LIVING_TAST_MACRO.
		/// </summary>
		public void LoadTastiere (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_TASTIERE WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_TASTIERE");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_TASTIERE"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_TASTIERE"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROTASTIERA"]);
					_ram.tastiere [i].aree = myLib.general.ConvertiToUInt16 (row ["AREE"], 0);
					_ram.tastiere [i].flags = myLib.general.ConvertiToByte (row ["FLAGS"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_TASTIERE rows with areas and flags only. The tasti_funzione entries are
		/// written by SaveFunzTastiere.
		/// </summary>
		public void SaveTastiere (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_TASTIERE WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_TASTIERE WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_TASTIERE");
				DataRow row;
				int y;
				y = 0;
				for (y = 0; y < general.MAX_NUM_TASTIERE; y++) {
					row = MioDataSet.Tables ["LIVING_TASTIERE"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROTASTIERA"] = y;
					row ["PROGRESSIVO"] = y;
					row ["AREE"] = _ram.tastiere [y].aree;
					row ["FLAGS"] = _ram.tastiere [y].flags;
					MioDataSet.Tables["LIVING_TASTIERE"].Rows.Add (row);
				}
				
				MioAdapter.Update (MioDataSet, "LIVING_TASTIERE");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}
		
		
		
		
		/// <summary>
		/// Unlike most loaders, the slot is chosen by two columns: NUMEROTAST for the tastiere
		/// entry and PROGRESSIVO for the position inside its tasti_funzione array. For example, a
		/// row with NUMEROTAST 1 and PROGRESSIVO 3 sets tastiere[1].tasti_funzione[3].
		/// LoadProgrammazione does not call this method.
		/// </summary>
		public void LoadFunzTastiere (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_TAST_MACRO WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_TAST_MACRO");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_TAST_MACRO"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_TAST_MACRO"].Rows [y];
					int numerotastiera;
					int progressivo;
					numerotastiera = myLib.general.ConvertiToInt32 (row ["NUMEROTAST"]);
					progressivo = myLib.general.ConvertiToInt32 (row ["PROGRESSIVO"]);
					_ram.tastiere [numerotastiera].tasti_funzione [progressivo].tipo = myLib.general.ConvertiToByte (row ["TIPO"]);
					_ram.tastiere [numerotastiera].tasti_funzione [progressivo].parametro = myLib.general.ConvertiToByte (row ["PARAMETRO"]);
					_ram.tastiere [numerotastiera].tasti_funzione [progressivo].opzioni.opzioni = myLib.general.ConvertiToByte (row ["OPZIONI"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_TASTIERE × MAX_NUM_F_TASTIERE rows. PROGRESSIVO carries the position y
		/// within the tastiere entry, which LoadFunzTastiere uses as the index. It must therefore
		/// stay the per-entry position and not become a running count.
		/// </summary>
		public void SaveFunzTastiere (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_TAST_MACRO WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_TAST_MACRO WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_TAST_MACRO");
				DataRow row;
				int y;
				int x;
				for (x = 0; x < general.MAX_NUM_TASTIERE; x++) {
					for (y = 0; y < general.MAX_NUM_F_TASTIERE; y++) {
						row = MioDataSet.Tables ["LIVING_TAST_MACRO"].NewRow ();
						row ["NUMEROSERIE"] = seriale2;
						row ["NUMEROTAST"] = x;
						row ["PROGRESSIVO"] = y;
						row ["TIPO"] = _ram.tastiere [x].tasti_funzione [y].tipo;
						row ["PARAMETRO"] = _ram.tastiere [x].tasti_funzione [y].parametro;
						row ["OPZIONI"] = _ram.tastiere [x].tasti_funzione [y].opzioni.opzioni;
						MioDataSet.Tables["LIVING_TAST_MACRO"].Rows.Add (row);
					}
				}
				
				MioAdapter.Update (MioDataSet, "LIVING_TAST_MACRO");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}




		/// <summary>
		/// Each icon row holds 42 byte columns, B0 to B41, copied in order into DatiIco.dati[0] to
		/// dati[41], so the dati array needs at least 42 entries. DESCRIZIONE is saved by SaveIcona
		/// but not read here.
		/// </summary>
		public void LoadIcona (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_ICONA WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_ICONA");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_ICONA"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_ICONA"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROICONA"]);
					_ram.Icona [i].DatiIco.dati [0] = myLib.general.ConvertiToByte (row ["B0"]);
					_ram.Icona [i].DatiIco.dati [1] = myLib.general.ConvertiToByte (row ["B1"]);
					_ram.Icona [i].DatiIco.dati [2] = myLib.general.ConvertiToByte (row ["B2"]);
					_ram.Icona [i].DatiIco.dati [3] = myLib.general.ConvertiToByte (row ["B3"]);
					_ram.Icona [i].DatiIco.dati [4] = myLib.general.ConvertiToByte (row ["B4"]);
					_ram.Icona [i].DatiIco.dati [5] = myLib.general.ConvertiToByte (row ["B5"]);
					_ram.Icona [i].DatiIco.dati [6] = myLib.general.ConvertiToByte (row ["B6"]);
					_ram.Icona [i].DatiIco.dati [7] = myLib.general.ConvertiToByte (row ["B7"]);
					_ram.Icona [i].DatiIco.dati [8] = myLib.general.ConvertiToByte (row ["B8"]);
					_ram.Icona [i].DatiIco.dati [9] = myLib.general.ConvertiToByte (row ["B9"]);
					_ram.Icona [i].DatiIco.dati [10] = myLib.general.ConvertiToByte (row ["B10"]);
					_ram.Icona [i].DatiIco.dati [11] = myLib.general.ConvertiToByte (row ["B11"]);
					_ram.Icona [i].DatiIco.dati [12] = myLib.general.ConvertiToByte (row ["B12"]);
					_ram.Icona [i].DatiIco.dati [13] = myLib.general.ConvertiToByte (row ["B13"]);
					_ram.Icona [i].DatiIco.dati [14] = myLib.general.ConvertiToByte (row ["B14"]);
					_ram.Icona [i].DatiIco.dati [15] = myLib.general.ConvertiToByte (row ["B15"]);
					_ram.Icona [i].DatiIco.dati [16] = myLib.general.ConvertiToByte (row ["B16"]);
					_ram.Icona [i].DatiIco.dati [17] = myLib.general.ConvertiToByte (row ["B17"]);
					_ram.Icona [i].DatiIco.dati [18] = myLib.general.ConvertiToByte (row ["B18"]);
					_ram.Icona [i].DatiIco.dati [19] = myLib.general.ConvertiToByte (row ["B19"]);
					_ram.Icona [i].DatiIco.dati [20] = myLib.general.ConvertiToByte (row ["B20"]);
					_ram.Icona [i].DatiIco.dati [21] = myLib.general.ConvertiToByte (row ["B21"]);
					_ram.Icona [i].DatiIco.dati [22] = myLib.general.ConvertiToByte (row ["B22"]);
					_ram.Icona [i].DatiIco.dati [23] = myLib.general.ConvertiToByte (row ["B23"]);
					_ram.Icona [i].DatiIco.dati [24] = myLib.general.ConvertiToByte (row ["B24"]);
					_ram.Icona [i].DatiIco.dati [25] = myLib.general.ConvertiToByte (row ["B25"]);
					_ram.Icona [i].DatiIco.dati [26] = myLib.general.ConvertiToByte (row ["B26"]);
					_ram.Icona [i].DatiIco.dati [27] = myLib.general.ConvertiToByte (row ["B27"]);
					_ram.Icona [i].DatiIco.dati [28] = myLib.general.ConvertiToByte (row ["B28"]);
					_ram.Icona [i].DatiIco.dati [29] = myLib.general.ConvertiToByte (row ["B29"]);
					_ram.Icona [i].DatiIco.dati [30] = myLib.general.ConvertiToByte (row ["B30"]);
					_ram.Icona [i].DatiIco.dati [31] = myLib.general.ConvertiToByte (row ["B31"]);
					_ram.Icona [i].DatiIco.dati [32] = myLib.general.ConvertiToByte (row ["B32"]);
					_ram.Icona [i].DatiIco.dati [33] = myLib.general.ConvertiToByte (row ["B33"]);
					_ram.Icona [i].DatiIco.dati [34] = myLib.general.ConvertiToByte (row ["B34"]);
					_ram.Icona [i].DatiIco.dati [35] = myLib.general.ConvertiToByte (row ["B35"]);
					_ram.Icona [i].DatiIco.dati [36] = myLib.general.ConvertiToByte (row ["B36"]);
					_ram.Icona [i].DatiIco.dati [37] = myLib.general.ConvertiToByte (row ["B37"]);
					_ram.Icona [i].DatiIco.dati [38] = myLib.general.ConvertiToByte (row ["B38"]);
					_ram.Icona [i].DatiIco.dati [39] = myLib.general.ConvertiToByte (row ["B39"]);
					_ram.Icona [i].DatiIco.dati [40] = myLib.general.ConvertiToByte (row ["B40"]);
					_ram.Icona [i].DatiIco.dati [41] = myLib.general.ConvertiToByte (row ["B41"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_ICONE rows. Each holds the description and the same 42 bytes, B0 to B41,
		/// that LoadIcona reads.
		/// </summary>
		public void SaveIcona (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_ICONA WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_ICONA WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_ICONA");
				DataRow row;
				int y;
				y = 0;
				for (y = 0; y < general.MAX_NUM_ICONE; y++) {
					row = MioDataSet.Tables ["LIVING_ICONA"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROICONA"] = y;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Icona [y].descrizione;
					row ["B0"] = _ram.Icona [y].DatiIco.dati [0];
					row ["B1"] = _ram.Icona [y].DatiIco.dati [1];
					row ["B2"] = _ram.Icona [y].DatiIco.dati [2];
					row ["B3"] = _ram.Icona [y].DatiIco.dati [3];
					row ["B4"] = _ram.Icona [y].DatiIco.dati [4];
					row ["B5"] = _ram.Icona [y].DatiIco.dati [5];
					row ["B6"] = _ram.Icona [y].DatiIco.dati [6];
					row ["B7"] = _ram.Icona [y].DatiIco.dati [7];
					row ["B8"] = _ram.Icona [y].DatiIco.dati [8];
					row ["B9"] = _ram.Icona [y].DatiIco.dati [9];
					row ["B10"] = _ram.Icona [y].DatiIco.dati [10];
					row ["B11"] = _ram.Icona [y].DatiIco.dati [11];
					row ["B12"] = _ram.Icona [y].DatiIco.dati [12];
					row ["B13"] = _ram.Icona [y].DatiIco.dati [13];
					row ["B14"] = _ram.Icona [y].DatiIco.dati [14];
					row ["B15"] = _ram.Icona [y].DatiIco.dati [15];
					row ["B16"] = _ram.Icona [y].DatiIco.dati [16];
					row ["B17"] = _ram.Icona [y].DatiIco.dati [17];
					row ["B18"] = _ram.Icona [y].DatiIco.dati [18];
					row ["B19"] = _ram.Icona [y].DatiIco.dati [19];
					row ["B20"] = _ram.Icona [y].DatiIco.dati [20];
					row ["B21"] = _ram.Icona [y].DatiIco.dati [21];
					row ["B22"] = _ram.Icona [y].DatiIco.dati [22];
					row ["B23"] = _ram.Icona [y].DatiIco.dati [23];
					row ["B24"] = _ram.Icona [y].DatiIco.dati [24];
					row ["B25"] = _ram.Icona [y].DatiIco.dati [25];
					row ["B26"] = _ram.Icona [y].DatiIco.dati [26];
					row ["B27"] = _ram.Icona [y].DatiIco.dati [27];
					row ["B28"] = _ram.Icona [y].DatiIco.dati [28];
					row ["B29"] = _ram.Icona [y].DatiIco.dati [29];
					row ["B30"] = _ram.Icona [y].DatiIco.dati [30];
					row ["B31"] = _ram.Icona [y].DatiIco.dati [31];
					row ["B32"] = _ram.Icona [y].DatiIco.dati [32];
					row ["B33"] = _ram.Icona [y].DatiIco.dati [33];
					row ["B34"] = _ram.Icona [y].DatiIco.dati [34];
					row ["B35"] = _ram.Icona [y].DatiIco.dati [35];
					row ["B36"] = _ram.Icona [y].DatiIco.dati [36];
					row ["B37"] = _ram.Icona [y].DatiIco.dati [37];
					row ["B38"] = _ram.Icona [y].DatiIco.dati [38];
					row ["B39"] = _ram.Icona [y].DatiIco.dati [39];
					row ["B40"] = _ram.Icona [y].DatiIco.dati [40];
					row ["B41"] = _ram.Icona [y].DatiIco.dati [41];
					MioDataSet.Tables["LIVING_ICONA"].Rows.Add (row);
				}
				
				MioAdapter.Update (MioDataSet, "LIVING_ICONA");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Each LIVING_PROXI row holds an areas value and four type/parameter pairs. Columns
		/// prefixed ROSSO, GIALLO, VERDE and BLU go to mod_ins_rosso, mod_ins_giallo, mod_ins_verde
		/// and mod_ins_blu.
		/// </summary>
		public void LoadProxi (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_PROXI WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_PROXI");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_PROXI"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_PROXI"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROPROXI"]);
					_ram.proxi [i].aree = myLib.general.ConvertiToUInt16 (row ["AREE"], 0);
					_ram.proxi [i].mod_ins_rosso.tipo = myLib.general.ConvertiToByte (row ["ROSSO_TIPO"]);
					_ram.proxi [i].mod_ins_rosso.parametro = myLib.general.ConvertiToByte (row ["ROSSO_PARAMETRO"]);
					_ram.proxi [i].mod_ins_giallo.tipo = myLib.general.ConvertiToByte (row ["GIALLO_TIPO"]);
					_ram.proxi [i].mod_ins_giallo.parametro = myLib.general.ConvertiToByte (row ["GIALLO_PARAMETRO"]);
					_ram.proxi [i].mod_ins_verde.tipo = myLib.general.ConvertiToByte (row ["VERDE_TIPO"]);
					_ram.proxi [i].mod_ins_verde.parametro = myLib.general.ConvertiToByte (row ["VERDE_PARAMETRO"]);
					_ram.proxi [i].mod_ins_blu.tipo = myLib.general.ConvertiToByte (row ["BLU_TIPO"]);
					_ram.proxi [i].mod_ins_blu.parametro = myLib.general.ConvertiToByte (row ["BLU_PARAMETRO"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_PROXI rows with the areas value and the same eight type and parameter
		/// columns that LoadProxi reads.
		/// </summary>
		public void SaveProxi (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_PROXI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_PROXI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_PROXI");
				DataRow row;
				int y;
				y = 0;
				for (y = 0; y < general.MAX_NUM_PROXI; y++) {
					row = MioDataSet.Tables ["LIVING_PROXI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROPROXI"] = y;
					row ["PROGRESSIVO"] = y;
					row ["AREE"] = _ram.proxi [y].aree;
					row ["ROSSO_TIPO"] = _ram.proxi [y].mod_ins_rosso.tipo;
					row ["ROSSO_PARAMETRO"] = _ram.proxi [y].mod_ins_rosso.parametro;
					row ["GIALLO_TIPO"] = _ram.proxi [y].mod_ins_giallo.tipo;
					row ["GIALLO_PARAMETRO"] = _ram.proxi [y].mod_ins_giallo.parametro;
					row ["VERDE_TIPO"] = _ram.proxi [y].mod_ins_verde.tipo;
					row ["VERDE_PARAMETRO"] = _ram.proxi [y].mod_ins_verde.parametro;
					row ["BLU_TIPO"] = _ram.proxi [y].mod_ins_blu.tipo;
					row ["BLU_PARAMETRO"] = _ram.proxi [y].mod_ins_blu.parametro;
					MioDataSet.Tables["LIVING_PROXI"].Rows.Add (row);
				}
				
				MioAdapter.Update (MioDataSet, "LIVING_PROXI");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// LIVING_EXPANDER holds one presence value per serial, not one row per device.
		/// </summary>
		public void LoadExpander (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_EXPANDER WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_EXPANDER");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_EXPANDER"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_EXPANDER"].Rows [y];
					// A null PRESENTE is skipped and leaves both fields as they were. Otherwise
					// the value goes to both expander.presenti and DevPresenti.Expander, and if
					// several rows exist, the last one read wins. Convert.ToUInt64 throws on a
					// negative value, which ends in the message box.
					if (!(row ["PRESENTE"] == DBNull.Value)) {
						_ram.expander.presenti = Convert.ToUInt64 (row ["PRESENTE"]);
						_ram.DevPresenti.Expander = Convert.ToUInt64 (row ["PRESENTE"]);
					}
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes one row for seriale2 with PROGRESSIVO 0 holding expander.presenti.
		/// DevPresenti.Expander, which LoadExpander also sets, is not written separately.
		/// </summary>
		public void SaveExpander (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_EXPANDER WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_EXPANDER WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_EXPANDER");
				DataRow row;
				row = MioDataSet.Tables ["LIVING_EXPANDER"].NewRow ();
				row ["NUMEROSERIE"] = seriale2;
				row ["PRESENTE"] = _ram.expander.presenti;
				row ["PROGRESSIVO"] = 0;
				MioDataSet.Tables["LIVING_EXPANDER"].Rows.Add (row);
				MioAdapter.Update (MioDataSet, "LIVING_EXPANDER");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Appends log entries instead of replacing them. Unlike the other Save methods, it deletes
		/// nothing and inserts only the RAM entries newer than the newest EVENT_TIME already stored
		/// for seriale2.
		/// </summary>
		public void SaveLogger (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				
				// The aggregate query returns one row with the largest EVENT_TIME stored for
				// seriale2. last_data is read from it before the second fill adds the full rows to
				// the same table.
				miaCommand = new FbCommand ("SELECT MAX(EVENT_TIME) FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_LOGGER");
				DataRow row;
				uint last_data = 0;
				if (MioDataSet.Tables ["LIVING_LOGGER"].Rows.Count > 0) {
					last_data = myLib.general.ConvertiToUInt32 (MioDataSet.Tables ["LIVING_LOGGER"].Rows [0] [0]);
				}
				
				miaCommand = new FbCommand ("SELECT * FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_LOGGER");
				int i;
				for (i = 0; i < general.MAX_NUM_LOGGER; i++) {
					// The comparison is strict, so an entry with the same time as the newest
					// stored one is not inserted again. With a stored maximum of 1000 and RAM
					// times 900, 1000 and 1200, only the 1200 entry is written. NUMEROEVENTO and
					// PROGRESSIVO take the entry's position i in the RAM buffer.
					if (_ram.logger [i].event_time > last_data) {
						row = MioDataSet.Tables ["LIVING_LOGGER"].NewRow ();
						row ["NUMEROSERIE"] = seriale2;
						row ["NUMEROEVENTO"] = i;
						row ["PROGRESSIVO"] = i;
						row ["EVENT_TIME"] = _ram.logger [i].event_time;
						row ["MASK"] = _ram.logger [i].mask;
						row ["AGENTE"] = _ram.logger [i].agente;
						row ["LOCAZIONE"] = _ram.logger [i].locazione;
						row ["LOGGER_TYPE"] = _ram.logger [i].logger_type.data;
						MioDataSet.Tables["LIVING_LOGGER"].Rows.Add (row);
					}
				}
				// Only the newly added rows become INSERTs. The fetched rows are unchanged and
				// produce no command.
				MioAdapter.Update (MioDataSet, "LIVING_LOGGER");
				
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Replaces the RAM log with the entries of seriale whose EVENT_TIME lies between
		/// datainizio and datafine, both ends included.
		/// </summary>
		public void LoadLogger (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram, DateTime datainizio, DateTime datafine)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				
				miaCommand = new FbCommand ("SELECT * FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale AND (EVENT_TIME >= @datainizio AND EVENT_TIME <= @datafine)", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale;
				// Both bounds go through DateTimeToSeconds with first argument 1 and are bound as
				// BigInt, so the filter compares seconds values with the stored EVENT_TIME and not
				// dates.
				miaCommand.Parameters.Add ("@datainizio", FbDbType.BigInt).Value = myLib.general.DateTimeToSeconds (1, datainizio);
				miaCommand.Parameters.Add ("@datafine", FbDbType.BigInt).Value = myLib.general.DateTimeToSeconds (1, datafine);
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_LOGGER");
				DataRow row;
				int i;
				// Every slot is first marked with logger_type 255, the value EliminaLogger writes
				// for removed entries. Slots beyond the loaded rows therefore cannot keep entries
				// from an earlier load.
				for(i=0;i<general.MAX_NUM_LOGGER;i++)
				{
					_ram.logger [i].logger_type.data = 255;
				}

				// Rows fill slots 0, 1, 2 and onward in the order the query returns them, since
				// the query has no ORDER BY. At most MAX_NUM_LOGGER rows are taken and the rest
				// are ignored. With three matching rows, slots 0 to 2 are filled and every later
				// slot keeps type 255.
				for (i = 0; i < Math.Min(MioDataSet.Tables ["LIVING_LOGGER"].Rows.Count,general.MAX_NUM_LOGGER); i++) {
					row = MioDataSet.Tables ["LIVING_LOGGER"].Rows [i];
					_ram.logger [i].event_time = myLib.general.ConvertiToUInt32 (row ["EVENT_TIME"]);					
					_ram.logger [i].agente = myLib.general.ConvertiToByte (row ["AGENTE"]);
					_ram.logger [i].mask = myLib.general.ConvertiToUInt16 (row ["MASK"],0);
					_ram.logger [i].locazione = myLib.general.ConvertiToByte (row ["LOCAZIONE"]);
					_ram.logger [i].logger_type.data = myLib.general.ConvertiToByte (row ["LOGGER_TYPE"]);
				}
				
				// No row was added or changed in the table, so Update has nothing to send, and the
				// commit ends the read transaction.
				MioAdapter.Update (MioDataSet, "LIVING_LOGGER");
				
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (MyTrans != null) MyTrans.Dispose ();
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Works like the ranged overload but with no time filter: every log row of seriale, up to
		/// MAX_NUM_LOGGER, is loaded after all slots are marked 255.
		/// </summary>
		public void LoadLogger (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				
				miaCommand = new FbCommand ("SELECT * FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_LOGGER");
				DataRow row;
				int i;
				for(i=0;i<general.MAX_NUM_LOGGER;i++)
				{
					_ram.logger [i].logger_type.data = 255;
				}
				
				for (i = 0; i < Math.Min(MioDataSet.Tables ["LIVING_LOGGER"].Rows.Count,general.MAX_NUM_LOGGER); i++) {
					row = MioDataSet.Tables ["LIVING_LOGGER"].Rows [i];
					_ram.logger [i].event_time = myLib.general.ConvertiToUInt32 (row ["EVENT_TIME"]);					
					_ram.logger [i].agente = myLib.general.ConvertiToByte (row ["AGENTE"]);
					_ram.logger [i].mask = myLib.general.ConvertiToUInt16 (row ["MASK"],0);
					_ram.logger [i].locazione = myLib.general.ConvertiToByte (row ["LOCAZIONE"]);
					_ram.logger [i].logger_type.data = myLib.general.ConvertiToByte (row ["LOGGER_TYPE"]);
				}
				
				MioAdapter.Update (MioDataSet, "LIVING_LOGGER");
				
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (MyTrans != null) MyTrans.Dispose ();
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Deletes the log rows of seriale in the inclusive time range, then marks the matching RAM
		/// entries with logger_type 255.
		/// </summary>
		public void EliminaLogger (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram, DateTime datainizio, DateTime datafine)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				miaCommand = new FbCommand ("DELETE FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale AND (EVENT_TIME >= @datainizio AND EVENT_TIME <= @datafine)", miaConn, MyTrans);

				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale;
				miaCommand.Parameters.Add ("@datainizio", FbDbType.BigInt).Value = myLib.general.DateTimeToSeconds (1, datainizio);
				miaCommand.Parameters.Add ("@datafine", FbDbType.BigInt).Value = myLib.general.DateTimeToSeconds (1, datafine);
				miaCommand.ExecuteNonQuery ();
				// The RAM log is changed only after the commit succeeds, so a failure before it
				// jumps to the catch without touching RAM. The RAM test uses the same inclusive
				// bounds as the DELETE: with bounds 100 and 200, entries at 100 and at 200 are
				// both marked.
				MyTrans.Commit ();
				int i;
				for (i = 0; i < general.MAX_NUM_LOGGER; i++) {
					if (_ram.logger [i].event_time >= myLib.general.DateTimeToSeconds (1, datainizio) && _ram.logger [i].event_time <= myLib.general.DateTimeToSeconds (1, datafine))
						_ram.logger [i].logger_type.data = 255;
				}
			} catch (Exception ex) {
				if (MyTrans != null) MyTrans.Dispose ();
				MessageBox.Show (ex.Message);
			}

		}

		/// <summary>
		/// Deletes every log row of seriale. After the commit, it marks all MAX_NUM_LOGGER RAM
		/// slots with logger_type 255, whatever their time.
		/// </summary>
		public void EliminaLogger (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				miaCommand = new FbCommand ("DELETE FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale;
				miaCommand.ExecuteNonQuery ();
				MyTrans.Commit ();
				int i;
				for (i = 0; i < general.MAX_NUM_LOGGER; i++)
					_ram.logger [i].logger_type.data = 255;
				
			} catch (Exception ex) {
				if (MyTrans != null) MyTrans.Dispose ();
				MessageBox.Show (ex.Message);
			}
			
		}









		/// <summary>
		/// Each row sets one day of one timer. NUMEROTIMER picks the Timers entry and
		/// GIORNOSETTIMANA picks the week_days entry, which receives the on and off hour and
		/// minute. For example, a row with NUMEROTIMER 2 and GIORNOSETTIMANA 6 sets
		/// Timers[2].week_days[6].
		/// </summary>
		public void LoadTimerWOD (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_TIMER_WOD WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_TIMER_WOD");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_TIMER_WOD"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_TIMER_WOD"].Rows [y];
					int i;
					int i1;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROTIMER"]);
					i1 = myLib.general.ConvertiToInt32 (row ["GIORNOSETTIMANA"]);
					
					_ram.Timers [i].week_days [i1].h_on = myLib.general.ConvertiToByte (row ["H_ON"]);
					_ram.Timers [i].week_days [i1].h_off = myLib.general.ConvertiToByte (row ["H_OFF"]);
					_ram.Timers [i].week_days [i1].min_on = myLib.general.ConvertiToByte (row ["MIN_ON"]);
					_ram.Timers [i].week_days [i1].min_off = myLib.general.ConvertiToByte (row ["MIN_OFF"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_TIMERS × MAX_NUM_DAYSOFWEEK rows, one per timer and day, in one
		/// transaction.
		/// </summary>
		public void SaveTimerWOD (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_TIMER_WOD WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_TIMER_WOD WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_TIMER_WOD");
				DataRow row;
				int y;
				int x;
				for (x = 0; x < general.MAX_NUM_TIMERS; x++) {
					for (y = 0; y < general.MAX_NUM_DAYSOFWEEK; y++) {
						row = MioDataSet.Tables ["LIVING_TIMER_WOD"].NewRow ();
						row ["NUMEROSERIE"] = seriale2;
						row ["NUMEROTIMER"] = x;
						row ["GIORNOSETTIMANA"] = y;
						// PROGRESSIVO holds the timer number x, so all rows of one timer share it
						// across the days. The row for timer 2, day 3 has PROGRESSIVO 2.
						// LoadTimerWOD does not read PROGRESSIVO; it places rows by NUMEROTIMER
						// and GIORNOSETTIMANA.
						row ["PROGRESSIVO"] = x;
						row ["H_ON"] = _ram.Timers [x].week_days [y].h_on;
						row ["H_OFF"] = _ram.Timers [x].week_days [y].h_off;
						row ["MIN_ON"] = _ram.Timers [x].week_days [y].min_on;
						row ["MIN_OFF"] = _ram.Timers [x].week_days [y].min_off;
						MioDataSet.Tables["LIVING_TIMER_WOD"].Rows.Add (row);
					}
				}
				MioAdapter.Update (MioDataSet, "LIVING_TIMER_WOD");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Each row sets one exception of one timer, chosen by NUMEROTIMER and NUMEXC. Its on/off
		/// hours and minutes go into giorno, and its start and stop day and month go into the
		/// remaining four fields.
		/// </summary>
		public void LoadTimerEXCEPTION (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_TIMER_EXCEPTION WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_TIMER_EXCEPTION");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_TIMER_EXCEPTION"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_TIMER_EXCEPTION"].Rows [y];
					int i;
					int i1;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROTIMER"]);
					i1 = myLib.general.ConvertiToInt32 (row ["NUMEXC"]);
					_ram.Timers [i].exceptions [i1].giorno.h_on = myLib.general.ConvertiToByte (row ["H_ON"]);
					_ram.Timers [i].exceptions [i1].giorno.h_off = myLib.general.ConvertiToByte (row ["H_OFF"]);
					_ram.Timers [i].exceptions [i1].giorno.min_on = myLib.general.ConvertiToByte (row ["MIN_ON"]);
					_ram.Timers [i].exceptions [i1].giorno.min_off = myLib.general.ConvertiToByte (row ["MIN_OFF"]);
					_ram.Timers [i].exceptions [i1].giorno_start = myLib.general.ConvertiToByte (row ["GIORNO_START"]);
					_ram.Timers [i].exceptions [i1].giorno_stop = myLib.general.ConvertiToByte (row ["GIORNO_STOP"]);
					_ram.Timers [i].exceptions [i1].mese_start = myLib.general.ConvertiToByte (row ["MESE_START"]);
					_ram.Timers [i].exceptions [i1].mese_stop = myLib.general.ConvertiToByte (row ["MESE_STOP"]);
					
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_TIMERS × MAX_NUM_EXCEPTIONS rows, one per exception slot of every timer.
		/// </summary>
		public void SaveTimerEXCEPTION (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_TIMER_EXCEPTION WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_TIMER_EXCEPTION WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_TIMER_EXCEPTION");
				DataRow row;
				int y;
				int x;
				for (x = 0; x < general.MAX_NUM_TIMERS; x++) {
					for (y = 0; y < general.MAX_NUM_EXCEPTIONS; y++) {
						row = MioDataSet.Tables ["LIVING_TIMER_EXCEPTION"].NewRow ();
						row ["NUMEROSERIE"] = seriale2;
						row ["NUMEROTIMER"] = x;
						row ["NUMEXC"] = y;
						// Here PROGRESSIVO is the exception index y, unlike SaveTimerWOD, where it
						// is the timer number. Neither loader reads it.
						row ["PROGRESSIVO"] = y;
						row ["H_ON"] = _ram.Timers [x].exceptions [y].giorno.h_on;
						row ["H_OFF"] = _ram.Timers [x].exceptions [y].giorno.h_off;
						row ["MIN_ON"] = _ram.Timers [x].exceptions [y].giorno.min_on;
						row ["MIN_OFF"] = _ram.Timers [x].exceptions [y].giorno.min_off;
						row ["GIORNO_START"] = _ram.Timers [x].exceptions [y].giorno_start;
						row ["GIORNO_STOP"] = _ram.Timers [x].exceptions [y].giorno_stop;
						row ["MESE_START"] = _ram.Timers [x].exceptions [y].mese_start;
						row ["MESE_STOP"] = _ram.Timers [x].exceptions [y].mese_stop;
						MioDataSet.Tables["LIVING_TIMER_EXCEPTION"].Rows.Add (row);
					}
				}
				MioAdapter.Update (MioDataSet, "LIVING_TIMER_EXCEPTION");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Places each LIVING_TERMINALI row into _ram.Terminali at NUMEROTERMINALE. SOGLIA1 to
		/// SOGLIA5 fill soglie[0] to soglie[4], and PRESENTE becomes a bool through
		/// ConvertiToBoolean.
		/// </summary>
		public void LoadTerminali (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_TERMINALI WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_TERMINALI");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_TERMINALI"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_TERMINALI"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROTERMINALE"]);
					_ram.Terminali [i].soglie [0] = myLib.general.ConvertiToByte (row ["SOGLIA1"]);
					_ram.Terminali [i].soglie [1] = myLib.general.ConvertiToByte (row ["SOGLIA2"]);
					_ram.Terminali [i].soglie [2] = myLib.general.ConvertiToByte (row ["SOGLIA3"]);
					_ram.Terminali [i].soglie [3] = myLib.general.ConvertiToByte (row ["SOGLIA4"]);
					_ram.Terminali [i].soglie [4] = myLib.general.ConvertiToByte (row ["SOGLIA5"]);
					_ram.Terminali [i].bilanciamento = myLib.general.ConvertiToByte (row ["BILANCIAMENTO"]);
					_ram.Terminali [i].livelli_1 = myLib.general.ConvertiToByte (row ["LIVELLI_1"]);
					_ram.Terminali [i].livelli_2 = myLib.general.ConvertiToByte (row ["LIVELLI_2"]);
					_ram.Terminali [i].livelli_3 = myLib.general.ConvertiToByte (row ["LIVELLI_3"]);
					_ram.Terminali [i].tempo_mono = myLib.general.ConvertiToByte (row ["TEMPO_MONO"]);
					_ram.Terminali [i].opt_out.opzioni = myLib.general.ConvertiToByte (row ["OPT_OUT"]);
					_ram.Terminali [i].tipo_term = myLib.general.ConvertiToByte (row ["TIPO_TERM"]);
					_ram.Terminali [i].presente = myLib.general.ConvertiToBoolean (row ["PRESENTE"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_TERMINALI_LOGICI * 2 rows, so the Terminali array must have at least that
		/// many entries. Each entry's soglie array needs five entries.
		/// </summary>
		public void SaveTerminali (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_TERMINALI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_TERMINALI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_TERMINALI");
				DataRow row;
				int y;
				y = 0;
				for (y = 0; y < general.MAX_NUM_TERMINALI_LOGICI * 2; y++) {
					row = MioDataSet.Tables ["LIVING_TERMINALI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROTERMINALE"] = y;
					row ["PROGRESSIVO"] = y;
					row ["SOGLIA1"] = _ram.Terminali [y].soglie [0];
					row ["SOGLIA2"] = _ram.Terminali [y].soglie [1];
					row ["SOGLIA3"] = _ram.Terminali [y].soglie [2];
					row ["SOGLIA4"] = _ram.Terminali [y].soglie [3];
					row ["SOGLIA5"] = _ram.Terminali [y].soglie [4];
					row ["BILANCIAMENTO"] = _ram.Terminali [y].bilanciamento;
					row ["LIVELLI_1"] = _ram.Terminali [y].livelli_1;
					row ["LIVELLI_2"] = _ram.Terminali [y].livelli_2;
					row ["LIVELLI_3"] = _ram.Terminali [y].livelli_3;
					row ["TEMPO_MONO"] = _ram.Terminali [y].tempo_mono;
					row ["OPT_OUT"] = _ram.Terminali [y].opt_out.opzioni;
					row ["TIPO_TERM"] = _ram.Terminali [y].tipo_term;
					row ["PRESENTE"] = _ram.Terminali [y].presente;
					MioDataSet.Tables["LIVING_TERMINALI"].Rows.Add (row);
				}
				MioAdapter.Update (MioDataSet, "LIVING_TERMINALI");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Each LIVING_USCITE row sets one Uscite entry, chosen by NUMEROUSCITA: its TEMPO_MONO
		/// time, and the OPZIONI column kept in opt_out.opzioni.
		/// </summary>
		public void LoadUscite (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_USCITE WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_USCITE");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_USCITE"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_USCITE"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROUSCITA"]);
					_ram.Uscite [i].tempo_mono = myLib.general.ConvertiToByte (row ["TEMPO_MONO"]);
					_ram.Uscite [i].opt_out.opzioni = myLib.general.ConvertiToByte (row ["OPZIONI"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_USCITE_FISSE rows, one per Uscite entry, with the same two fields that
		/// LoadUscite reads.
		/// </summary>
		public void SaveUscite (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_USCITE WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_USCITE WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_USCITE");
				DataRow row;
				int y;
				y = 0;
				for (y = 0; y < general.MAX_NUM_USCITE_FISSE; y++) {
					row = MioDataSet.Tables ["LIVING_USCITE"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROUSCITA"] = y;
					row ["PROGRESSIVO"] = y;
					row ["TEMPO_MONO"] = _ram.Uscite [y].tempo_mono;
					row ["OPZIONI"] = _ram.Uscite [y].opt_out.opzioni;
					MioDataSet.Tables["LIVING_USCITE"].Rows.Add (row);
				}
				MioAdapter.Update (MioDataSet, "LIVING_USCITE");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Places each LIVING_ZONE row into _ram.Zone at NUMEROZONA. The column NEW_FIELD1 holds
		/// tipo_zona, and SaveZone writes it under that same name.
		/// </summary>
		public void LoadZone (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_ZONE WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_ZONE");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_ZONE"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_ZONE"].Rows [y];
					int zona;
					zona = myLib.general.ConvertiToInt32 (row ["NUMEROZONA"]);
					_ram.Zone [zona].Aree = myLib.general.ConvertiToUInt16 (row ["AREE"], 0);
					_ram.Zone [zona].opzioni = myLib.general.ConvertiToByte (row ["OPZIONI"]);
					_ram.Zone [zona].cicli = myLib.general.ConvertiToByte (row ["CICLI"]);
					_ram.Zone [zona].durata = myLib.general.ConvertiToByte (row ["DURATA"]);
					_ram.Zone [zona].sensibilita = myLib.general.ConvertiToByte (row ["SENSIBILITA"]);
					_ram.Zone [zona].impulsi = myLib.general.ConvertiToByte (row ["IMPULSI"]);
					_ram.Zone [zona].tipo_zona = myLib.general.ConvertiToByte (row ["NEW_FIELD1"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_ZONE rows with the seven fields that LoadZone reads.
		/// </summary>
		public void SaveZone (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_ZONE WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_ZONE WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_ZONE");
				DataRow row;
				int y;
				y = 0;
				for (y = 0; y < general.MAX_NUM_ZONE; y++) {
					row = MioDataSet.Tables ["LIVING_ZONE"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROZONA"] = y;
					row ["PROGRESSIVO"] = y;
					row ["AREE"] = _ram.Zone [y].Aree;
					row ["OPZIONI"] = _ram.Zone [y].opzioni;
					row ["CICLI"] = _ram.Zone [y].cicli;
					row ["DURATA"] = _ram.Zone [y].durata;
					row ["SENSIBILITA"] = _ram.Zone [y].sensibilita;
					row ["IMPULSI"] = _ram.Zone [y].impulsi;
					row ["NEW_FIELD1"] = _ram.Zone [y].tipo_zona;
					MioDataSet.Tables["LIVING_ZONE"].Rows.Add (row);
				}
				MioAdapter.Update (MioDataSet, "LIVING_ZONE");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Fills the byte array VettoreTerminaliFisici: each row's DATO goes to the index in
		/// NUMEROTERM, and indexes without a row keep their byte.
		/// </summary>
		public void LoadVettoreTerm (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_VETTORE_TERMINALI WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_VETTORE_TERMINALI");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_VETTORE_TERMINALI"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_VETTORE_TERMINALI"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROTERM"]);
					_ram.VettoreTerminaliFisici [i] = myLib.general.ConvertiToByte (row ["DATO"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes one row per array entry, 0 to MAX_NUM_TERMINALI_FISICI - 1, each holding a single
		/// DATO byte.
		/// </summary>
		public void SaveVettoreTerm (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_VETTORE_TERMINALI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_VETTORE_TERMINALI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_VETTORE_TERMINALI");
				DataRow row;
				int y;
				y = 0;
				for (y = 0; y < general.MAX_NUM_TERMINALI_FISICI; y++) {
					row = MioDataSet.Tables ["LIVING_VETTORE_TERMINALI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROTERM"] = y;
					row ["PROGRESSIVO"] = y;
					row ["DATO"] = _ram.VettoreTerminaliFisici [y];
					MioDataSet.Tables["LIVING_VETTORE_TERMINALI"].Rows.Add (row);
				}
				MioAdapter.Update (MioDataSet, "LIVING_VETTORE_TERMINALI");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Reads the number, coding type, note and TTS text of each message into
		/// MessaggiVocali.messaggi at NUMEROMESS. Descrizione, which SaveMessaggi writes, is not
		/// read here, and LoadProgrammazione does not call this method.
		/// </summary>
		public void LoadMessaggi (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_MESSAGGI WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_MESSAGGI");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_MESSAGGI"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_MESSAGGI"].Rows [y];
					int i;
					i = myLib.general.ConvertiToInt32 (row ["NUMEROMESS"]);
					_ram.MessaggiVocali.messaggi [i].NMsg = myLib.general.ConvertiToByte (row ["NMSG"]);
					_ram.MessaggiVocali.messaggi [i].TipoCodifica = myLib.general.ConvertiToByte (row ["TIPOCODIFICA"]);
					_ram.MessaggiVocali.messaggi [i].Note = myLib.general.ConvertiToString (row ["NOTE"]);
					_ram.MessaggiVocali.messaggi [i].TTS = myLib.general.ConvertiToString (row ["TTS"]);
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes MAX_NUM_MESSAGGI rows, one per message slot, including DESCRIZIONE.
		/// </summary>
		public void SaveMessaggi (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_MESSAGGI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_MESSAGGI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_MESSAGGI");
				DataRow row;
				int y;
				y = 0;
				for (y = 0; y < general.MAX_NUM_MESSAGGI; y++) {
					row = MioDataSet.Tables ["LIVING_MESSAGGI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["NUMEROMESS"] = y;
					row ["PROGRESSIVO"] = y;
					row ["NMSG"] = _ram.MessaggiVocali.messaggi [y].NMsg;
					row ["DESCRIZIONE"] = _ram.MessaggiVocali.messaggi [y].Descrizione;
					row ["TIPOCODIFICA"] = _ram.MessaggiVocali.messaggi [y].TipoCodifica;
					row ["NOTE"] = _ram.MessaggiVocali.messaggi [y].Note;
					row ["TTS"] = _ram.MessaggiVocali.messaggi [y].TTS;
					MioDataSet.Tables["LIVING_MESSAGGI"].Rows.Add (row);
				}
				MioAdapter.Update (MioDataSet, "LIVING_MESSAGGI");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// The whole message buffer is stored as a single BUFF value per serial, and only the first
		/// row returned is read.
		/// </summary>
		public void LoadMessaggiBuff (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_MESSAGGI_BUFF WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_MESSAGGI_BUFF");
				DataRow row;
				// With no row for seriale, Rows[0] throws, and a null BUFF fails the byte[] cast.
				// Either way buffmsg keeps its previous value and the error appears in a message
				// box. Otherwise buffmsg is replaced by the array read from the row.
				row = MioDataSet.Tables ["LIVING_MESSAGGI_BUFF"].Rows [0];
				_ram.MessaggiVocali.buffmsg = (byte[])row ["BUFF"];
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes one row for seriale2 holding the whole buffmsg array in BUFF. Unlike the other
		/// single-row saves, it sets no PROGRESSIVO.
		/// </summary>
		public void SaveMessaggiBuff (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_MESSAGGI_BUFF WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_MESSAGGI_BUFF WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_MESSAGGI_BUFF");
				DataRow row;
				row = MioDataSet.Tables ["LIVING_MESSAGGI_BUFF"].NewRow ();
				row ["NUMEROSERIE"] = seriale2;
				row ["BUFF"] = _ram.MessaggiVocali.buffmsg;
				MioDataSet.Tables["LIVING_MESSAGGI_BUFF"].Rows.Add (row);

				MioAdapter.Update (MioDataSet, "LIVING_MESSAGGI_BUFF");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// One table holds the descriptions of every kind of item: TIPO says which Descrizioni
		/// array a row belongs to, and PROGRESSIVO gives the index in that array.
		/// </summary>
		public void LoadDescrizioni (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_DESCRIZIONI WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_DESCRIZIONI");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_DESCRIZIONI"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].Rows [y];
					// TIPO codes map as follows: 1 aree, 2 modins, 4 codici, 5 chiavi, 6 timers, 8
					// telefono, 10 zone, 14 tastiere, 15 proxi, 16 expander, 32 fisici, 33 logici,
					// 34 superkeys, 35 uscitefisse. Rows with any other TIPO are skipped. A row
					// with TIPO 5 and PROGRESSIVO 3 sets chiavi[3], and a null DESCRIZIONE becomes
					// an empty string through DBNull.ToString.
					switch (myLib.general.ConvertiToInt32 (row ["TIPO"])) {
					case 1:
						_ram.Descrizioni.aree [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
					case 6:
						_ram.Descrizioni.timers [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
					case 8:
						_ram.Descrizioni.telefono [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
					case 2:
						_ram.Descrizioni.modins [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
					case 5:
						_ram.Descrizioni.chiavi [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
					case 4:
						_ram.Descrizioni.codici [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
					case 10:
						_ram.Descrizioni.zone [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
					case 32:
						_ram.Descrizioni.fisici [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
					case 33:
						_ram.Descrizioni.logici [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
					case 14:
						_ram.Descrizioni.tastiere [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
					case 15:
						_ram.Descrizioni.proxi [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
					case 16:
						_ram.Descrizioni.expander [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
					case 34:
						_ram.Descrizioni.superkeys [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
						case 35:
						_ram.Descrizioni.uscitefisse [myLib.general.ConvertiToByte (row ["PROGRESSIVO"])].descrizione = row ["DESCRIZIONE"].ToString ();
						break;
					}
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes every description array under seriale2 in one transaction, one row per entry,
		/// tagged with the TIPO codes that LoadDescrizioni switches on. The total row count is the
		/// sum of the loop bounds below.
		/// </summary>
		public void SaveDescrizioni (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_DESCRIZIONI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_DESCRIZIONI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_DESCRIZIONI");
				DataRow row;
				int y;
				y = 0;
				// Areas use TIPO 1 and MAX_NUM_PARTIZIONI entries, the same count SaveAree writes.
				for (y = 0; y < general.MAX_NUM_PARTIZIONI; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 1;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.aree [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}
				for (y = 0; y < general.MAX_NUM_TIMERS; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 6;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.timers [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}
				for (y = 0; y < general.MAX_NUM_TELEFONO; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 8;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.telefono [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}
				for (y = 0; y < general.MAX_NUM_MODI_INS; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 2;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.modins [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}
				for (y = 0; y < general.MAX_NUM_CHIAVI; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 5;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.chiavi [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}
				for (y = 0; y < general.MAX_NUM_CODICI; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 4;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.codici [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}
				// Zone descriptions, TIPO 10, are written for MAX_NUM_TERMINALI entries of
				// Descrizioni.zone.
				for (y = 0; y < general.MAX_NUM_TERMINALI; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 10;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.zone [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}
				for (y = 0; y < general.MAX_NUM_TERMINALI_FISICI; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 32;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.fisici [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}
				// Logical-terminal descriptions use the same MAX_NUM_TERMINALI_LOGICI * 2 count as
				// SaveTerminali.
				for (y = 0; y < general.MAX_NUM_TERMINALI_LOGICI * 2; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 33;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.logici [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}
				for (y = 0; y < general.MAX_NUM_TASTIERE; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 14;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.tastiere [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}
				for (y = 0; y < general.MAX_NUM_PROXI; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 15;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.proxi [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}
				for (y = 0; y < general.MAX_NUM_EXPANDER; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 16;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.expander [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}
				// The superkey list is written with a fixed count, MAX_NUM_SUPERTASTI.
				for (y = 0; y < general.MAX_NUM_SUPERTASTI; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 34;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.superkeys [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}
				for (y = 0; y < general.MAX_NUM_USCITE_FISSE; y++) {
					row = MioDataSet.Tables ["LIVING_DESCRIZIONI"].NewRow ();
					row ["NUMEROSERIE"] = seriale2;
					row ["TIPO"] = 35;
					row ["PROGRESSIVO"] = y;
					row ["DESCRIZIONE"] = _ram.Descrizioni.uscitefisse [y].descrizione;
					MioDataSet.Tables["LIVING_DESCRIZIONI"].Rows.Add (row);
				}

				MioAdapter.Update (MioDataSet, "LIVING_DESCRIZIONI");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// LIVING_DEV_PRESENTI holds one presence value per device kind, told apart by TIPODEVICE:
		/// 0 fills DevPresenti.Tastiere as a 16-bit value and 1 fills DevPresenti.Proxi as a 64-bit
		/// value. Other TIPODEVICE values and null PRESENTE values leave the fields unchanged.
		/// Convert.ToUInt16 throws on a value above 65535 or below zero.
		/// </summary>
		public void LoadDispositivi (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_DEV_PRESENTI WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_DEV_PRESENTI");
				DataRow row;
				int y;
				y = 0;
				while (y < MioDataSet.Tables ["LIVING_DEV_PRESENTI"].Rows.Count) {
					row = MioDataSet.Tables ["LIVING_DEV_PRESENTI"].Rows [y];
					if (myLib.general.ConvertiToByte (row ["TIPODEVICE"]) == 0) {
						if (!(row ["PRESENTE"] == DBNull.Value)) {
							_ram.DevPresenti.Tastiere = Convert.ToUInt16 (row ["PRESENTE"]);
						}
					}
					if (myLib.general.ConvertiToByte (row ["TIPODEVICE"]) == 1) {
						if (!(row ["PRESENTE"] == DBNull.Value)) {
							_ram.DevPresenti.Proxi = Convert.ToUInt64 (row ["PRESENTE"]);
						}
					}
					y++;
				}
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes exactly two rows for seriale2, TIPODEVICE 0 and TIPODEVICE 1. Both have
		/// PROGRESSIVO 0, so TIPODEVICE is what tells them apart. Expander presence is saved
		/// separately by SaveExpander.
		/// </summary>
		public void SaveDispositivi (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_DEV_PRESENTI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_DEV_PRESENTI WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_DEV_PRESENTI");
				DataRow row;
				row = MioDataSet.Tables ["LIVING_DEV_PRESENTI"].NewRow ();
				row ["NUMEROSERIE"] = seriale2;
				row ["PRESENTE"] = _ram.DevPresenti.Tastiere;
				row ["TIPODEVICE"] = 0;
				row ["PROGRESSIVO"] = 0;
				MioDataSet.Tables["LIVING_DEV_PRESENTI"].Rows.Add (row);
				row = MioDataSet.Tables ["LIVING_DEV_PRESENTI"].NewRow ();
				row ["NUMEROSERIE"] = seriale2;
				row ["PRESENTE"] = _ram.DevPresenti.Proxi;
				row ["TIPODEVICE"] = 1;
				row ["PROGRESSIVO"] = 0;
				MioDataSet.Tables["LIVING_DEV_PRESENTI"].Rows.Add (row);
				MioAdapter.Update (MioDataSet, "LIVING_DEV_PRESENTI");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Reads the single row of general settings for seriale. With no row, Rows[0] throws and
		/// nothing in _ram.Centrale changes. If a later conversion fails, the fields assigned
		/// before it stay assigned.
		/// </summary>
		public void LoadCentrale (long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
		{
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			try {
				MioAdapter = new FbDataAdapter ("SELECT * FROM LIVING_CENTRALE WHERE NUMEROSERIE = @seriale", miaConn);
				MioAdapter.SelectCommand.Parameters.Add ("@seriale", seriale);
				MioAdapter.Fill (MioDataSet, "LIVING_CENTRALE");
				DataRow row;
				row = MioDataSet.Tables ["LIVING_CENTRALE"].Rows [0];
				// EEP_OPTION1 to EEP_OPTION10 are 1-based column names for options[0] to
				// options[9].
				_ram.Centrale.options [0].option = myLib.general.ConvertiToByte (row ["EEP_OPTION1"]);
				_ram.Centrale.options [1].option = myLib.general.ConvertiToByte (row ["EEP_OPTION2"]);
				_ram.Centrale.options [2].option = myLib.general.ConvertiToByte (row ["EEP_OPTION3"]);
				_ram.Centrale.options [3].option = myLib.general.ConvertiToByte (row ["EEP_OPTION4"]);
				_ram.Centrale.options [4].option = myLib.general.ConvertiToByte (row ["EEP_OPTION5"]);
				_ram.Centrale.options [5].option = myLib.general.ConvertiToByte (row ["EEP_OPTION6"]);
				_ram.Centrale.options [6].option = myLib.general.ConvertiToByte (row ["EEP_OPTION7"]);
				_ram.Centrale.options [7].option = myLib.general.ConvertiToByte (row ["EEP_OPTION8"]);
				_ram.Centrale.options [8].option = myLib.general.ConvertiToByte (row ["EEP_OPTION9"]);
				_ram.Centrale.options [9].option = myLib.general.ConvertiToByte (row ["EEP_OPTION10"]);
				_ram.Centrale.Opzioni = myLib.general.ConvertiToUInt32 (row ["OPTIONS"]);
				_ram.Centrale.ibus_baudrate = myLib.general.ConvertiToByte (row ["IBUS_BAUDRATE"]);
				_ram.Centrale.DataOraEP = myLib.general.ConvertiToDateTime (row ["DATAORAEP"]);
				_ram.Centrale.t_ev_periodico = myLib.general.ConvertiToInt16 (row ["T_EV_PERIODICO"]);

				_ram.Centrale.t_mess_locale = myLib.general.ConvertiToByte (row ["T_MESS_LOCALE"]);
				_ram.Centrale.TelSquilli = myLib.general.ConvertiToByte (row ["TEL_SQUILLI"]);
				_ram.Centrale.TelTentativi = myLib.general.ConvertiToByte (row ["TEL_TENTATIVI"]);
				_ram.Centrale.TelRipetizione = myLib.general.ConvertiToByte (row ["TEL_RIPETIZIONE"]);
				_ram.Centrale.VolumeTelefono = myLib.general.ConvertiToByte (row ["VOLUMETELEFONO"]);
				_ram.Centrale.ritardo_rete_OFF = myLib.general.ConvertiToByte (row ["RITARDO_RETE_OFF"]);
				_ram.Centrale.SensSquilli = myLib.general.ConvertiToByte (row ["SENSSQUILLI"]);
				// VolumeINTelefono is stored in the column NEW_FIELD1, the column SaveCentrale
				// writes it to.
				_ram.Centrale.VolumeINTelefono = myLib.general.ConvertiToByte (row ["NEW_FIELD1"]);
				MioAdapter.Dispose ();
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
			}
		}

		/// <summary>
		/// Writes one row for seriale2 with PROGRESSIVO 0. Each field that LoadCentrale reads goes
		/// to the column it is read from, including VolumeINTelefono in NEW_FIELD1.
		/// </summary>
		public void SaveCentrale (long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
		{
			FbCommand miaCommand = null;
			DataSet MioDataSet = new DataSet ();
			FbDataAdapter MioAdapter = null;
			FbCommandBuilder MioCommandBuilder = null;
			FbTransaction MyTrans = null;
			try {
				MyTrans = miaConn.BeginTransaction ();
				if (seriale1 != -1) {
					miaCommand = new FbCommand ("DELETE FROM LIVING_CENTRALE WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
					miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale1;
					miaCommand.ExecuteNonQuery ();
				}
				miaCommand = new FbCommand ("SELECT * FROM LIVING_CENTRALE WHERE NUMEROSERIE = @seriale", miaConn, MyTrans);
				miaCommand.Parameters.Add ("@seriale", FbDbType.BigInt).Value = seriale2;
				MioAdapter = new FbDataAdapter (miaCommand);
				MioCommandBuilder = new FbCommandBuilder (MioAdapter);
				MioAdapter.Fill (MioDataSet, "LIVING_CENTRALE");
				DataRow row;
				row = MioDataSet.Tables ["LIVING_CENTRALE"].NewRow ();
				row ["NUMEROSERIE"] = seriale2;
				row ["PROGRESSIVO"] = 0;
				row ["EEP_OPTION1"] = _ram.Centrale.options [0].option;
				row ["EEP_OPTION2"] = _ram.Centrale.options [1].option;
				row ["EEP_OPTION3"] = _ram.Centrale.options [2].option;
				row ["EEP_OPTION4"] = _ram.Centrale.options [3].option;
				row ["EEP_OPTION5"] = _ram.Centrale.options [4].option;
				row ["EEP_OPTION6"] = _ram.Centrale.options [5].option;
				row ["EEP_OPTION7"] = _ram.Centrale.options [6].option;
				row ["EEP_OPTION8"] = _ram.Centrale.options [7].option;
				row ["EEP_OPTION9"] = _ram.Centrale.options [8].option;
				row ["EEP_OPTION10"] = _ram.Centrale.options [9].option;
				row ["IBUS_BAUDRATE"] = _ram.Centrale.ibus_baudrate;
				row ["OPTIONS"] = _ram.Centrale.Opzioni;
				row ["DATAORAEP"] = _ram.Centrale.DataOraEP;
				row ["T_EV_PERIODICO"] = _ram.Centrale.t_ev_periodico;

				row ["TEL_SQUILLI"] = _ram.Centrale.TelSquilli;
				row ["TEL_TENTATIVI"] = _ram.Centrale.TelTentativi;
				row ["TEL_RIPETIZIONE"] = _ram.Centrale.TelRipetizione;
				row ["VOLUMETELEFONO"] = _ram.Centrale.VolumeTelefono;
				row ["RITARDO_RETE_OFF"] = _ram.Centrale.ritardo_rete_OFF;
				row ["T_MESS_LOCALE"] = _ram.Centrale.t_mess_locale;
				row ["SENSSQUILLI"] = _ram.Centrale.SensSquilli;
				row ["NEW_FIELD1"] = _ram.Centrale.VolumeINTelefono;
				
				MioDataSet.Tables["LIVING_CENTRALE"].Rows.Add (row);
				MioAdapter.Update (MioDataSet, "LIVING_CENTRALE");
				MyTrans.Commit ();
			} catch (Exception ex) {
				if (!(MyTrans == null)) {
					MyTrans.Rollback ();
				}
				MessageBox.Show (ex.Message);
			}
		}

	}
}
