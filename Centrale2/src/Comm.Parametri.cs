/*
 * Reads and writes the settings of a control unit over a serial link, moving data between device
 * memory, reached through read_d_d and write_d_d at mappaRam addresses, and the
 * general.Tag_RAM_Globale structure passed by ref. A three-byte option block at eep_options is
 * mirrored bit by bit into the 32-bit Centrale.Opzioni, and each settings group (phone, keypads,
 * readers, control unit, codes) owns its own subset of those bits. The write methods therefore
 * read the block first, change only their group's bits and write all three bytes back, so bits of
 * other groups keep their stored values. Each method shows progress on a ToolStripProgressBar and
 * returns false without any transfer when PortaSeriale is 0xFF. A transfer returning 0 counts as
 * success; a failed transfer is passed to MessaggioErrore with 0 after a read and 1 after a write.
 * Timestamps are stored as four little-endian bytes counting seconds since 1 January 2000.
 */
namespace Centrale2
{
	using System;
	using System.Text;

	using System.IO.Ports;

	using Microsoft.VisualBasic;

	using myLib;

	using System.Windows.Forms;
	partial class Comm
	{
		#region LEGGI PARAMETRI TELEFONO
		/// <summary>
		/// Loads the phone group: Opzioni bits 0–5, 7, 8, 13, 15 and 16 from the option block, then
		/// the ring sensitivity byte into SensSquilli. The progress bar runs 0..2, one step per
		/// stage, as in the other methods here.
		/// </summary>
		public bool LeggiParametriTelefono(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			uint pRet = 0;
			byte bRetVal = 0xFF;
			byte[] bBuffer = new byte[3];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			// 0xFF in PortaSeriale means no port is assigned, so the method returns false at once,
			// without calling MessaggioErrore.
			if (PortaSeriale == 0xFF) return false;

			pb1.Visible = true;
			// Reads the 3 option bytes from the EEPROM area into bBuffer; bRetVal is 0 on success.
			bRetVal = read_d_d(bBuffer, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);
			pb1.Value = 1;

			if (bRetVal == 0)
			{
				// Opzioni bit n mirrors bit n%8 of option byte n/8, so bits 0–5 and 7 come from
				// byte 0. Bit 6 of byte 0 belongs to the control-unit group and is not touched
				// here.
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 0, general.IsBitSet(bBuffer[0], 0));
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 1, general.IsBitSet(bBuffer[0], 1));
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 2, general.IsBitSet(bBuffer[0], 2));
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 3, general.IsBitSet(bBuffer[0], 3));
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 4, general.IsBitSet(bBuffer[0], 4));
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 5, general.IsBitSet(bBuffer[0], 5));
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 7, general.IsBitSet(bBuffer[0], 7));

				// Only bits 0, 5 and 7 of byte 1 belong to the phone group. For example, Opzioni
				// bit 13 = 8 + 5 maps to byte 1, bit 5.
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 8, general.IsBitSet(bBuffer[1], 0));
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 13, general.IsBitSet(bBuffer[1], 5));
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 15, general.IsBitSet(bBuffer[1], 7));

				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 16, general.IsBitSet(bBuffer[2], 0));

				pb1.Value = 2;

				if (PortaSeriale == 0xFF) return false;

				// This second read runs only after the options read succeeded. SensSquilli is
				// taken only when it succeeds too.
				bRetVal = read_d_d(bBuffer, 1, mappaRam.eep_sensib_squillo, 1, general.EEPROM, 0, PortaSeriale, 0);

				if (bRetVal == 0)
					_ram.Centrale.SensSquilli = bBuffer[0];
			}
			// bRetVal holds the code of the last read attempted: the option read if it failed,
			// otherwise the sensitivity read. One check therefore reports whichever stage failed.
			if (bRetVal != 0)
			{
				MessaggioErrore(bRetVal, 0);
				pb1.Visible = false;
				return false;
			}

			pb1.Visible = false;
			return true;
		}
		#endregion

		#region LEGGI PARAMETRI TASTIERE
		/// <summary>
		/// Loads the keypad group: Opzioni bits 10 and 11 from bits 2 and 3 of option byte 1. Every
		/// other bit of Opzioni is left as it was.
		/// </summary>
		public bool LeggiParametriTastiere(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			uint pRet = 0;
			byte bRetVal = 0xFF;
			byte[] bBuffer = new byte[3];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			if (PortaSeriale == 0xFF) return false;

			pb1.Visible = true;
			bRetVal = read_d_d(bBuffer, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);
			pb1.Value = 1;

			if (bRetVal == 0)
			{
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 10, general.IsBitSet(bBuffer[1], 2));
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 11, general.IsBitSet(bBuffer[1], 3));

				pb1.Value = 2;
			}
			else
			{
				MessaggioErrore(bRetVal, 0);
				pb1.Visible = false;
				return false;
			}

			pb1.Visible = false;
			return true;
		}
		#endregion

		#region LEGGI PARAMETRI LETTORI
		/// <summary>
		/// Loads the reader group: Opzioni bit 9 from bit 1 of option byte 1. No other field of
		/// _ram changes.
		/// </summary>
		public bool LeggiParametriLettori(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			uint pRet = 0;
			byte bRetVal = 0xFF;
			byte[] bBuffer = new byte[3];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			if (PortaSeriale == 0xFF) return false;

			pb1.Visible = true;
			bRetVal = read_d_d(bBuffer, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);
			pb1.Value = 1;

			if (bRetVal == 0)
			{
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 9, general.IsBitSet(bBuffer[1], 1));

				pb1.Value = 2;
			}
			else
			{
				MessaggioErrore(bRetVal, 0);
				pb1.Visible = false;
				return false;
			}

			pb1.Visible = false;
			return true;
		}
		#endregion

		#region LEGGI MESSAGGI TASTIERE
		/// <summary>
		/// Reads the single byte at eep_time_mess_on_kbd into Centrale.t_mess_locale;
		/// ScriviMessTast writes the same byte.
		/// </summary>
		public bool LeggiMessTast(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			uint pRet = 0;
			byte bRetVal = 0xFF;
			byte[] bBuffer = new byte[1];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			if (PortaSeriale == 0xFF) return false;

			pb1.Visible = true;
			bRetVal = read_d_d(bBuffer, 1, mappaRam.eep_time_mess_on_kbd, 1, general.EEPROM, 0, PortaSeriale, 0);
			pb1.Value = 1;

			if (bRetVal == 0)
			{
				_ram.Centrale.t_mess_locale = bBuffer[0];
				pb1.Value = 2;
			}
			else
			{
				MessaggioErrore(bRetVal, 0);
				pb1.Visible = false;
				return false;
			}

			pb1.Visible = false;
			return true;
		}
		#endregion

		#region LEGGI PARAMETRI CENTRALE
		/// <summary>
		/// Loads the control-unit group with nine reads issued one after another, without stopping
		/// early. The option bits, the bus baud rate, the mains-fault delay, the clock, the
		/// periodic event, the volumes and the wireless supervision time are copied into _ram only
		/// when all nine reads return 0.
		/// </summary>
		public bool LeggiParametriCentrale(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			uint pRet = 0;
			byte bRetVal1 = 0xFF;
			byte bRetVal3 = 0xFF;
			byte bRetVal4 = 0xFF;
			byte bRetVal5 = 0xFF;
			byte bRetVal6 = 0xFF;
			byte bRetVal7 = 0xFF;
			byte bRetVal11 = 0xFF;

			byte bRetVal13 = 0xFF;
			byte bRetVal15 = 0xFF;
			byte bRetVal17 = 0xFF;

			byte[] bBuffer1 = new byte[3];
			byte[] bBuffer3 = new byte[1];
			byte[] bBuffer4 = new byte[1];
			byte[] bBuffer5 = new byte[4];
			byte[] bBuffer6 = new byte[4];
			byte[] bBuffer7 = new byte[2];
			byte[] bBuffer11 = new byte[1];

			byte[] bBuffer13 = new byte[1];
			byte[] bBuffer15 = new byte[1];
			byte[] bBuffer17 = new byte[1];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			if (PortaSeriale == 0xFF) return false;

			pb1.Visible = true;
			bRetVal1 = read_d_d(bBuffer1, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);
			bRetVal3 = read_d_d(bBuffer3, 1, mappaRam.eep_bus_baudrate, 1, general.EEPROM, 0, PortaSeriale, 0);
			bRetVal4 = read_d_d(bBuffer4, 1, mappaRam.eep_delay_fault_ac, 1, general.EEPROM, 0, PortaSeriale, 0);
			// The time counter is read with area argument 0 instead of general.EEPROM, unlike the
			// other reads here. ScriviDataOra writes the same counter to both time_cnt and
			// eep_time_cnt.
			bRetVal5 = read_d_d(bBuffer5, 4, mappaRam.time_cnt, 4, 0, 0, PortaSeriale, 0);
			bRetVal6 = read_d_d(bBuffer6, 4, mappaRam.eep_evt_periodico, 4, general.EEPROM, 0, PortaSeriale, 0);
			bRetVal7 = read_d_d(bBuffer7, 2, mappaRam.eep_periodicita, 2, general.EEPROM, 0, PortaSeriale, 0);
			bRetVal13 = read_d_d(bBuffer13, 1, mappaRam.eep_voice_vol, 1, general.EEPROM, 0, PortaSeriale, 0);
			bRetVal15 = read_d_d(bBuffer15, 1, mappaRam.eep_guadagno_telefonico, 1, general.EEPROM, 0, PortaSeriale, 0);
			bRetVal17 = read_d_d(bBuffer17, 1, mappaRam.eep_supervisione_wls, 1, general.EEPROM, 0, PortaSeriale, 0);
			pb1.Value = 1;

			// All nine codes must be 0. Otherwise no field of _ram is changed and the method
			// returns false.
			if (bRetVal1 == 0 && bRetVal3 == 0 && bRetVal4 == 0 && 
				bRetVal5 == 0 && bRetVal6 == 0 && bRetVal7 == 0 && 
				bRetVal13 == 0 && bRetVal15 == 0 && bRetVal17 == 0)
			{
				// Control-unit bits: Opzioni 6 from byte 0 bit 6, 12 and 14 from byte 1 bits 4 and
				// 6, and 17–20 from byte 2 bits 1–4. Bit 18 is also read by the two code-options
				// readers.
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 6, general.IsBitSet(bBuffer1[0], 6));

				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 12, general.IsBitSet(bBuffer1[1], 4));
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 14, general.IsBitSet(bBuffer1[1], 6));

				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 17, general.IsBitSet(bBuffer1[2], 1));
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 18, general.IsBitSet(bBuffer1[2], 2));
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 19, general.IsBitSet(bBuffer1[2], 3));
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 20, general.IsBitSet(bBuffer1[2], 4));

				_ram.Centrale.ibus_baudrate = bBuffer3[0];
				_ram.Centrale.ritardo_rete_OFF = bBuffer4[0];

				// Rebuilds a little-endian 32-bit second count. For example, bytes {0x10, 0x0E, 0,
				// 0} give 16 + 14·256 = 3600, so DataOra becomes 1 January 2000 01:00:00. The
				// largest top byte, 255·2^24, still fits in a uint.
				pRet = (uint)(bBuffer5[3] * Math.Pow(2, 24)) + (uint)(bBuffer5[2] * Math.Pow(2, 16)) + (uint)(bBuffer5[1] * Math.Pow(2, 8)) + bBuffer5[0];

				// 1 January 2000 is the epoch that all stored timestamps count from; the write
				// methods subtract the same date.
				_ram.Centrale.DataOra = DateAndTime.DateSerial(2000, 1, 1);
				_ram.Centrale.DataOra = _ram.Centrale.DataOra.AddSeconds(pRet);

				// Same decoding for the periodic-event start time, stored at eep_evt_periodico.
				pRet = (uint)(bBuffer6[3] * Math.Pow(2, 24)) + (uint)(bBuffer6[2] * Math.Pow(2, 16)) + (uint)(bBuffer6[1] * Math.Pow(2, 8)) + bBuffer6[0];

				_ram.Centrale.DataOraEP = DateAndTime.DateSerial(2000, 1, 1);
				_ram.Centrale.DataOraEP = _ram.Centrale.DataOraEP.AddSeconds(pRet);

				// BitConverter reads in the platform byte order, the same order GetBytes uses when
				// ScriviEP and ScriviParametriCentrale write eep_periodicita, so the value
				// round-trips.
				_ram.Centrale.t_ev_periodico = BitConverter.ToInt16(bBuffer7, 0);

				_ram.Centrale.VolumeTelefono = bBuffer13[0];
				_ram.Centrale.VolumeINTelefono = bBuffer15[0];

				_ram.Centrale.t_superv_viaradio = bBuffer17[0];

				pb1.Value = 2;
			}
			else
			{
				MessaggioErrore(bRetVal1, 0);
				pb1.Visible = false;
				return false;
			}

			pb1.Visible = false;
			return true;
		}
		#endregion

		#region SCRIVI DATA E ORA CENTRALE
		/// <summary>
		/// Writes Centrale.DataOra as seconds since 2000 to the time counter at time_cnt (area 0),
		/// then to eep_time_cnt in EEPROM. Both writes use the same four-byte buffer.
		/// </summary>
		public bool ScriviDataOra(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			TimeSpan pRet;
			byte bRetVal = 0xFF;
			byte[] bBuffer = new byte[4];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			pb1.Value = 1;

			pRet = _ram.Centrale.DataOra.Subtract(DateAndTime.DateSerial(2000, 1, 1));
			// The (uint) cast drops fractional seconds; the shifts then split the count low byte
			// first. For example, 3600 s gives {0x10, 0x0E, 0x00, 0x00}.
			bBuffer[3] = (byte)((uint)pRet.TotalSeconds >> 24);
			bBuffer[2] = (byte)((uint)pRet.TotalSeconds >> 16);
			bBuffer[1] = (byte)((uint)pRet.TotalSeconds >> 8);
			bBuffer[0] = (byte)(uint)pRet.TotalSeconds;

			// The port check comes after the buffer is built, so nothing is sent when no port is
			// assigned.
			if (PortaSeriale == 0xFF) return false;

			bRetVal = write_d_d(bBuffer, 4, mappaRam.time_cnt, 4, 0, 0, PortaSeriale, 0);

			// The code kept for the check below is the one returned by this EEPROM write.
			bRetVal = write_d_d(bBuffer, 4, mappaRam.eep_time_cnt, 4, general.EEPROM, 0, PortaSeriale, 0);

			pb1.Value = 2;
			pb1.Visible = false;

			if (bRetVal == 0)
			{
				return true;
			}
			else
			{
				MessaggioErrore(bRetVal, 1);
				return false;
			}
		}
		#endregion

		#region SCRIVI EVENTO PERIODICO
		/// <summary>
		/// Writes the periodic event: DataOraEP as four little-endian bytes of seconds since 2000
		/// at eep_evt_periodico, then t_ev_periodico at eep_periodicita. The result and any error
		/// message come from the eep_evt_periodico write.
		/// </summary>
		public bool ScriviEP(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			TimeSpan pRet;
			byte bRetVal1 = 0xFF;
			byte bRetVal2 = 0xFF;
			byte[] bBuffer1 = new byte[4];
			byte[] bBuffer2 = new byte[2];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			pb1.Value = 1;

			pRet = _ram.Centrale.DataOraEP.Subtract(DateAndTime.DateSerial(2000, 1, 1));
			bBuffer1[3] = (byte)((uint)pRet.TotalSeconds >> 24);
			bBuffer1[2] = (byte)((uint)pRet.TotalSeconds >> 16);
			bBuffer1[1] = (byte)((uint)pRet.TotalSeconds >> 8);
			bBuffer1[0] = (byte)(uint)pRet.TotalSeconds;

			// bBuffer2 is replaced by the array that GetBytes returns; the write below sends its
			// first 2 bytes.
			bBuffer2 = BitConverter.GetBytes(_ram.Centrale.t_ev_periodico);

			if (PortaSeriale == 0xFF) return false;

			bRetVal1 = write_d_d(bBuffer1, 4, mappaRam.eep_evt_periodico, 4, general.EEPROM, 0, PortaSeriale, 0);
			bRetVal2 = write_d_d(bBuffer2, 2, mappaRam.eep_periodicita, 2, general.EEPROM, 0, PortaSeriale, 0);

			pb1.Value = 2;
			pb1.Visible = false;

			if (bRetVal1 == 0)
			{
				return true;
			}
			else
			{
				MessaggioErrore(bRetVal1, 1);
				return false;
			}
		}
		#endregion

		#region SCRIVI PARAMETRI TELEFONO
		/// <summary>
		/// Saves the phone group by read-modify-write of the option block, then writes SensSquilli.
		/// Each step runs only if the step before it returned 0.
		/// </summary>
		public bool ScriviParametriTelefono(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			TimeSpan pRet;
			byte bRetVal = 0xFF;
			byte[] bBuffer = new byte[3];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			pb1.Value = 1;

			if (PortaSeriale == 0xFF) return false;

			// The current block is read first, so bits owned by other groups go back to the device
			// unchanged.
			bRetVal = read_d_d(bBuffer, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);

			if (bRetVal == 0)
			{
				// Reverse of the mapping in LeggiParametriTelefono: Opzioni bit n goes into bit
				// n%8 of byte n/8.
				bBuffer[0] = general.SetBit(bBuffer[0], 0, general.IsBitSet32(_ram.Centrale.Opzioni, 0));
				bBuffer[0] = general.SetBit(bBuffer[0], 1, general.IsBitSet32(_ram.Centrale.Opzioni, 1));
				bBuffer[0] = general.SetBit(bBuffer[0], 2, general.IsBitSet32(_ram.Centrale.Opzioni, 2));
				bBuffer[0] = general.SetBit(bBuffer[0], 3, general.IsBitSet32(_ram.Centrale.Opzioni, 3));
				bBuffer[0] = general.SetBit(bBuffer[0], 4, general.IsBitSet32(_ram.Centrale.Opzioni, 4));
				bBuffer[0] = general.SetBit(bBuffer[0], 5, general.IsBitSet32(_ram.Centrale.Opzioni, 5));
				bBuffer[0] = general.SetBit(bBuffer[0], 7, general.IsBitSet32(_ram.Centrale.Opzioni, 7));

				bBuffer[1] = general.SetBit(bBuffer[1], 0, general.IsBitSet32(_ram.Centrale.Opzioni, 8));
				bBuffer[1] = general.SetBit(bBuffer[1], 5, general.IsBitSet32(_ram.Centrale.Opzioni, 13));
				bBuffer[1] = general.SetBit(bBuffer[1], 7, general.IsBitSet32(_ram.Centrale.Opzioni, 15));

				bBuffer[2] = general.SetBit(bBuffer[2], 0, general.IsBitSet32(_ram.Centrale.Opzioni, 16));

				if (PortaSeriale == 0xFF) return false;

				bRetVal = write_d_d(bBuffer, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);

				if (bRetVal == 0)
				{
					// bBuffer is reused; with a length of 1 only byte 0, now holding SensSquilli,
					// is sent.
					bBuffer[0] = _ram.Centrale.SensSquilli;

					if (PortaSeriale == 0xFF) return false;

					bRetVal = write_d_d(bBuffer, 1, mappaRam.eep_sensib_squillo, 1, general.EEPROM, 0, PortaSeriale, 0);
				}
			}

			pb1.Value = 2;
			pb1.Visible = false;

			// Later steps are skipped after a failure, so bRetVal holds the code of the first
			// failing step, or 0 when every step succeeded.
			if (bRetVal == 0)
			{
				return true;
			}
			else
			{
				MessaggioErrore(bRetVal, 1);
				return false;
			}
		}
		#endregion

		#region SCRIVI PARAMETRI TASTIERA
		/// <summary>
		/// Saves the keypad group: Opzioni bits 10 and 11 go into bits 2 and 3 of option byte 1,
		/// inside a read-modify-write of the whole 3-byte block.
		/// </summary>
		public bool ScriviParametriTastiera(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			TimeSpan pRet;
			byte bRetVal = 0xFF;
			byte[] bBuffer = new byte[3];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			pb1.Value = 1;

			if (PortaSeriale == 0xFF) return false;

			// When this read fails nothing is written, and its code is what the final check
			// reports.
			bRetVal = read_d_d(bBuffer, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);

			if (bRetVal == 0)
			{
				bBuffer[1] = general.SetBit(bBuffer[1], 2, general.IsBitSet32(_ram.Centrale.Opzioni, 10));
				bBuffer[1] = general.SetBit(bBuffer[1], 3, general.IsBitSet32(_ram.Centrale.Opzioni, 11));

				if (PortaSeriale == 0xFF) return false;

				bRetVal = write_d_d(bBuffer, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);
			}
			
			pb1.Value = 2;
			pb1.Visible = false;

			if (bRetVal == 0)
			{
				return true;
			}
			else
			{
				MessaggioErrore(bRetVal, 1);
				return false;
			}
		}
		#endregion

		#region SCRIVI PARAMETRI LETTORE
		/// <summary>
		/// Saves the reader group: Opzioni bit 9 goes into bit 1 of option byte 1, using the same
		/// read-modify-write of the 3-byte block as the other group writers.
		/// </summary>
		public bool ScriviParametriLettore(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			TimeSpan pRet;
			byte bRetVal = 0xFF;
			byte[] bBuffer = new byte[3];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			pb1.Value = 1;

			if (PortaSeriale == 0xFF) return false;

			bRetVal = read_d_d(bBuffer, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);

			if (bRetVal == 0)
			{
				bBuffer[1] = general.SetBit(bBuffer[1], 1, general.IsBitSet32(_ram.Centrale.Opzioni, 9));

				if (PortaSeriale == 0xFF) return false;

				bRetVal = write_d_d(bBuffer, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);
			}
			
			pb1.Value = 2;
			pb1.Visible = false;

			if (bRetVal == 0)
			{
				return true;
			}
			else
			{
				MessaggioErrore(bRetVal, 1);
				return false;
			}
		}
		#endregion

		#region SCRIVI MESSAGGI TASTIERE
		/// <summary>
		/// Writes Centrale.t_mess_locale as the single byte at eep_time_mess_on_kbd. Unlike the
		/// group writers, it does not read anything first.
		/// </summary>
		public bool ScriviMessTast(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			byte bRetVal = 0xFF;
			byte[] bBuffer = new byte[1];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			pb1.Value = 1;

			bBuffer[0] = _ram.Centrale.t_mess_locale;

			if (PortaSeriale == 0xFF) return false;

			bRetVal = write_d_d(bBuffer, 1, mappaRam.eep_time_mess_on_kbd, 1, general.EEPROM, 0, PortaSeriale, 0);
			
			pb1.Value = 2;
			pb1.Visible = false;

			if (bRetVal == 0)
			{
				return true;
			}
			else
			{
				MessaggioErrore(bRetVal, 1);
				return false;
			}
		}
		#endregion

		#region SCRIVI PARAMETRI CENTRALE
		/// <summary>
		/// Saves the control-unit group. Option bits 6, 12, 14 and 17–20 are merged into the block
		/// read back from the device, and the single-byte and periodicity settings are written to
		/// their own EEPROM addresses.
		/// </summary>
		public bool ScriviParametriCentrale(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			TimeSpan pRet;
			byte bRetVal1 = 0xFF;
			byte bRetVal3 = 0xFF;
			byte bRetVal4 = 0xFF;
			byte bRetVal5 = 0xFF;
			byte bRetVal6 = 0xFF;
			byte bRetVal7 = 0xFF;
			byte bRetVal13 = 0xFF;
			byte bRetVal15 = 0xFF;
			byte bRetVal17 = 0xFF;

			byte[] bBuffer1 = new byte[3];
			byte[] bBuffer3 = new byte[1];
			byte[] bBuffer4 = new byte[1];
			byte[] bBuffer5 = new byte[4];
			byte[] bBuffer6 = new byte[4];
			byte[] bBuffer7 = new byte[2];
			byte[] bBuffer13 = new byte[1];
			byte[] bBuffer15 = new byte[1];
			byte[] bBuffer17 = new byte[1];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			pb1.Value = 1;

			if (PortaSeriale == 0xFF) return false;

			// Read-modify-write of the option block, as in the other group writers, so bits of
			// other groups are preserved.
			bRetVal1 = read_d_d(bBuffer1, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);

			if (bRetVal1 == 0)
			{
				// Inverse of the decoding in LeggiParametriCentrale: for example, Opzioni bit 17 =
				// 16 + 1 goes into byte 2, bit 1.
				bBuffer1[0] = general.SetBit(bBuffer1[0], 6, general.IsBitSet32(_ram.Centrale.Opzioni, 6));

				bBuffer1[1] = general.SetBit(bBuffer1[1], 4, general.IsBitSet32(_ram.Centrale.Opzioni, 12));
				bBuffer1[1] = general.SetBit(bBuffer1[1], 6, general.IsBitSet32(_ram.Centrale.Opzioni, 14));

				bBuffer1[2] = general.SetBit(bBuffer1[2], 1, general.IsBitSet32(_ram.Centrale.Opzioni, 17));
				bBuffer1[2] = general.SetBit(bBuffer1[2], 2, general.IsBitSet32(_ram.Centrale.Opzioni, 18));
				bBuffer1[2] = general.SetBit(bBuffer1[2], 3, general.IsBitSet32(_ram.Centrale.Opzioni, 19));
				bBuffer1[2] = general.SetBit(bBuffer1[2], 4, general.IsBitSet32(_ram.Centrale.Opzioni, 20));

				if (PortaSeriale == 0xFF) return false;

				bRetVal1 = write_d_d(bBuffer1, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);
			}

			bBuffer3[0] = _ram.Centrale.ibus_baudrate;
			bBuffer4[0] = _ram.Centrale.ritardo_rete_OFF;

			pRet = _ram.Centrale.DataOra.Subtract(DateAndTime.DateSerial(2000, 1, 1));
			bBuffer5[3] = (byte)((uint)pRet.TotalSeconds >> 24);
			bBuffer5[2] = (byte)((uint)pRet.TotalSeconds >> 16);
			bBuffer5[1] = (byte)((uint)pRet.TotalSeconds >> 8);
			bBuffer5[0] = (byte)(uint)pRet.TotalSeconds;

			pRet = _ram.Centrale.DataOraEP.Subtract(DateAndTime.DateSerial(2000, 1, 1));
			bBuffer6[3] = (byte)((uint)pRet.TotalSeconds >> 24);
			bBuffer6[2] = (byte)((uint)pRet.TotalSeconds >> 16);
			bBuffer6[1] = (byte)((uint)pRet.TotalSeconds >> 8);
			bBuffer6[0] = (byte)(uint)pRet.TotalSeconds;

			bBuffer7 = BitConverter.GetBytes(_ram.Centrale.t_ev_periodico);

			bBuffer13[0] = _ram.Centrale.VolumeTelefono;
			bBuffer15[0] = _ram.Centrale.VolumeINTelefono;
			bBuffer17[0] = _ram.Centrale.t_superv_viaradio;

			bRetVal1 = write_d_d(bBuffer1, 2, mappaRam.eep_options, 2, general.EEPROM, 0, PortaSeriale, 0);
			bRetVal3 = write_d_d(bBuffer3, 1, mappaRam.eep_bus_baudrate, 1, general.EEPROM, 0, PortaSeriale, 0);
			bRetVal4 = write_d_d(bBuffer4, 1, mappaRam.eep_delay_fault_ac, 1, general.EEPROM, 0, PortaSeriale, 0);
			bRetVal7 = write_d_d(bBuffer7, 2, mappaRam.eep_periodicita, 2, general.EEPROM, 0, PortaSeriale, 0);
			bRetVal13 = write_d_d(bBuffer13, 1, mappaRam.eep_voice_vol, 1, general.EEPROM, 0, PortaSeriale, 0);
			bRetVal15 = write_d_d(bBuffer15, 1, mappaRam.eep_guadagno_telefonico, 1, general.EEPROM, 0, PortaSeriale, 0);
			bRetVal17 = write_d_d(bBuffer17, 1, mappaRam.eep_supervisione_wls, 1, general.EEPROM, 0, PortaSeriale, 0);
			
			pb1.Value = 2;
			pb1.Visible = false;

			// Returns true only when all seven write codes are 0; otherwise the error shown uses
			// bRetVal1.
			if (bRetVal1 == 0 && bRetVal3 == 0 && bRetVal4 == 0 && bRetVal7 == 0 && 
				bRetVal13 == 0 && bRetVal15 == 0 && bRetVal17 == 0)
			{
				return true;
			}
			else
			{
				MessaggioErrore(bRetVal1, 1);
				return false;
			}
		}
		#endregion

		#region LEGGI PARAMETRI CODICI
		/// <summary>
		/// Loads the code-options flag: Opzioni bit 18 from bit 2 of option byte 2. This is the
		/// same bit that LeggiParametriCentrale copies as part of bits 17–20.
		/// </summary>
		public bool LeggiParametriCodici(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			uint pRet = 0;
			byte bRetVal = 0xFF;
			byte[] bBuffer = new byte[3];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			if (PortaSeriale == 0xFF) return false;

			pb1.Visible = true;
			bRetVal = read_d_d(bBuffer, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);
			pb1.Value = 1;

			if (bRetVal == 0)
			{
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 18, general.IsBitSet(bBuffer[2], 2));

				pb1.Value = 2;
			}
			else
			{
				MessaggioErrore(bRetVal, 0);
				pb1.Visible = false;
				return false;
			}

			pb1.Visible = false;
			return true;
		}
		#endregion

		#region SCRIVI PARAMETRI CODICI
		/// <summary>
		/// Saves Opzioni bit 18 into bit 2 of option byte 2 by read-modify-write of the 3-byte
		/// block.
		/// </summary>
		public bool ScriviParametriCodici(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
		{
			byte bRetVal = 0xFF;
			byte[] bBuffer = new byte[3];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			pb1.Value = 1;

			if (PortaSeriale == 0xFF) return false;

			bRetVal = read_d_d(bBuffer, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);

			if (bRetVal == 0)
			{
				bBuffer[2] = general.SetBit(bBuffer[2], 2, general.IsBitSet32(_ram.Centrale.Opzioni, 18));

				if (PortaSeriale == 0xFF) return false;

				bRetVal = write_d_d(bBuffer, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);
			}
			
			pb1.Value = 2;
			pb1.Visible = false;

			if (bRetVal == 0)
			{
				return true;
			}
			else
			{
				MessaggioErrore(bRetVal, 1);
				return false;
			}
		}
		#endregion

		#region LEGGI STRUTTURA CODICI
		/// <summary>
		/// Loads user-code records. With quale equal to 0xFFFF, the whole table
		/// (MAX_NUM_STRUCT_CODICI bytes from eep_prg_codici) is read in one transfer and every
		/// entry of _ram.Codici is filled. Any other value reads only the record at that index,
		/// which must be valid for _ram.Codici.
		/// </summary>
		public bool LeggiCodici(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
		{
			byte bRetVal = 0xFF;
			int Handle = 0;
			byte[] bBuffer;

			if (quale == 0xFFFF)
			{
				bBuffer = new byte[mappaRam.MAX_NUM_STRUCT_CODICI];

				pb1.Visible = true;
				pb1.Minimum = 0;
				// The bar counts records in this branch and advances once per decoded code.
				pb1.Maximum = general.MAX_NUM_CODICI;
				pb1.Value = 0;

				if (PortaSeriale == 0xFF) return false;

				bRetVal = read_d_d(bBuffer, mappaRam.MAX_NUM_STRUCT_CODICI, mappaRam.eep_prg_codici, mappaRam.MAX_NUM_STRUCT_CODICI, general.EEPROM, 0, PortaSeriale, 0);

				if (bRetVal == 0)
				{
					for (byte j = 0; j < general.MAX_NUM_CODICI; j++)
					{
						// Record j starts at j·MAX_NUM_DATI_CODICI. Its first two bytes form aree,
						// low byte first, so 0x05, 0x01 gives 0x0105 = 261; the next two bytes
						// form menu_abilitati the same way.
						_ram.Codici[j].aree = (ushort)(bBuffer[j * general.MAX_NUM_DATI_CODICI] + (bBuffer[(j * general.MAX_NUM_DATI_CODICI) + 1] << 8));
						_ram.Codici[j].menu_abilitati = (ushort)(bBuffer[(j * general.MAX_NUM_DATI_CODICI) + 2] + (bBuffer[(j * general.MAX_NUM_DATI_CODICI) + 3] << 8));

						// Handle is the offset inside the current record. After the two 16-bit
						// fields it restarts at 4 for each record, then walks through the key
						// pairs, the option byte, the timer and the output masks in that order.
						Handle = 4;
						
						// Each function key takes two bytes, tipo then parametro; the generic keys
						// below use the same pair layout.
						for (byte k = 0; k < general.MAX_TASTI_FUNZIONE; k++)
						{
							_ram.Codici[j].tasti_funzione[k].tipo = bBuffer[(j * general.MAX_NUM_DATI_CODICI) + Handle++];
							_ram.Codici[j].tasti_funzione[k].parametro = bBuffer[(j * general.MAX_NUM_DATI_CODICI) + Handle++];
						}

						for (byte k = 0; k < general.MAX_TASTI_GENERICI; k++)
						{
							_ram.Codici[j].tasti_generici[k].tipo = bBuffer[(j * general.MAX_NUM_DATI_CODICI) + Handle++];
							_ram.Codici[j].tasti_generici[k].parametro = bBuffer[(j * general.MAX_NUM_DATI_CODICI) + Handle++];
						}

						_ram.Codici[j].opzioni.byte_opzioni = bBuffer[(j * general.MAX_NUM_DATI_CODICI) + Handle++];
						_ram.Codici[j].timer = bBuffer[(j * general.MAX_NUM_DATI_CODICI) + Handle++];

						// One out_enable byte per output mask closes the record; the single-record
						// branch below decodes the same layout.
						for (byte k = 0; k < general.MAX_NUM_MASK_USCITE; k++)
						{
							_ram.Codici[j].out_enable[k] = bBuffer[(j * general.MAX_NUM_DATI_CODICI) + Handle++];
						}

						pb1.Value += 1;
					}
				}
				else
				{
					MessaggioErrore(bRetVal, 0);
					pb1.Visible = false;
					return false;
				}
				pb1.Visible = false;
			}
			else
			{
				bBuffer = new byte[general.MAX_NUM_DATI_CODICI];

				pb1.Visible = true;
				pb1.Minimum = 0;
				pb1.Maximum = 2;
				pb1.Value = 0;

				if (PortaSeriale == 0xFF) return false;

				// The record's device address is eep_prg_codici plus quale record lengths. For
				// example, quale 2 starts 2·MAX_NUM_DATI_CODICI bytes past the table start.
				bRetVal = read_d_d(bBuffer, general.MAX_NUM_DATI_CODICI, mappaRam.eep_prg_codici + (general.MAX_NUM_DATI_CODICI * quale), general.MAX_NUM_DATI_CODICI, general.EEPROM, 0, PortaSeriale, 0);
				pb1.Value = 1;

				if (bRetVal == 0)
				{
					Handle = 0;

					// Same layout as in the full-table loop, with offsets counted from the start
					// of bBuffer because only one record was read.
					_ram.Codici[quale].aree = (ushort)(bBuffer[Handle] + (bBuffer[Handle + 1] << 8));
					_ram.Codici[quale].menu_abilitati = (ushort)(bBuffer[Handle + 2] + (bBuffer[Handle + 3] << 8));

					Handle = 4;

					for (byte j = 0; j < general.MAX_TASTI_FUNZIONE; j++)
					{
						_ram.Codici[quale].tasti_funzione[j].tipo = bBuffer[Handle++];
						_ram.Codici[quale].tasti_funzione[j].parametro = bBuffer[Handle++];
					}

					for (byte j = 0; j < general.MAX_TASTI_GENERICI; j++)
					{
						_ram.Codici[quale].tasti_generici[j].tipo = bBuffer[Handle++];
						_ram.Codici[quale].tasti_generici[j].parametro = bBuffer[Handle++];
					}

					_ram.Codici[quale].opzioni.byte_opzioni = bBuffer[Handle++];
					_ram.Codici[quale].timer = bBuffer[Handle++];

					for (byte j = 0; j < general.MAX_NUM_MASK_USCITE; j++)
					{
						_ram.Codici[quale].out_enable[j] = bBuffer[Handle++];
					}

					pb1.Value = 2;
				}
				else
				{
					MessaggioErrore(bRetVal, 0);
					pb1.Visible = false;
					return false;
				}
				pb1.Visible = false;
			}
			return true;
		}
		#endregion

		#region LEGGI OPZIONI CODICI
		/// <summary>
		/// Reads the option block and refreshes only Opzioni bit 18 from bit 2 of byte 2, the same
		/// result as LeggiParametriCodici.
		/// </summary>
		public bool LeggiOpzioniCodici(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
		{
			uint pRet = 0;
			byte bRetVal = 0xFF;
			byte[] bBuffer = new byte[3];

			pb1.Visible = true;
			pb1.Minimum = 0;
			pb1.Maximum = 2;
			pb1.Value = 0;

			if (PortaSeriale == 0xFF) return false;

			bRetVal = read_d_d(bBuffer, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);
			pb1.Value = 1;

			if (bRetVal == 0)
			{
				_ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, 18, general.IsBitSet(bBuffer[2], 2));

				pb1.Value = 2;
				if (PortaSeriale == 0xFF) return false;
			}
			else
			{
				MessaggioErrore(bRetVal, 0);
				pb1.Visible = false;
				return false;
			}

			pb1.Visible = false;
			return true;
		}
		#endregion
	}
}
