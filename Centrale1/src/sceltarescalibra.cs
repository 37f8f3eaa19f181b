using System;
using System.IO.Ports;
using System.Windows.Forms;
using Infragistics.Win.UltraWinStatusBar;
using globaldef;
using myLib;

namespace Centrale1
{
	/// <summary>
	/// Calibration of one input: the nominal resistance fitted on the input is chosen (10k, 12k,
	/// 15k, as GetValueListCalibra lists them), the panel measures it and stores the correction.
	/// </summary>
	public class sceltarescalibra : Form
	{
		private globaldatatype.DatiAnagrafici _Cliente;
		private globaldatatype _DatiGlobali;
		private general.Tag_RAM_Globale _RamGlobale;
		private UltraStatusPanel _progress;
		private byte _Ingresso;
		public ComboBox cbResistenza;
		private Button btCalibra;

		public sceltarescalibra(ref globaldatatype.DatiAnagrafici Cliente, byte ingresso, ref globaldatatype DatiGlobali, ref general.Tag_RAM_Globale RamGlobale, UltraStatusPanel progress)
		{
			_Cliente = Cliente;
			_DatiGlobali = DatiGlobali;
			_RamGlobale = RamGlobale;
			_progress = progress;
			_Ingresso = ingresso;
			Text = StringheFunct.CercaStringa(3160, _DatiGlobali.StringheGlobali, 0, true) + " " + ingresso;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(260, 70);
			cbResistenza = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 10, Top = 20, Width = 100 };
			cbResistenza.Items.AddRange(new object[] { "10 k", "12 k", "15 k" });
			cbResistenza.SelectedIndex = 0;
			btCalibra = new Button { Text = StringheFunct.CercaStringa(3160, _DatiGlobali.StringheGlobali, 0, true), Left = 130, Top = 18, Width = 120 };
			btCalibra.Click += new EventHandler(btCalibra_Click);
			Controls.AddRange(new Control[] { cbResistenza, btCalibra });
		}

		private void btCalibra_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			if (Calibra((byte)cbResistenza.SelectedIndex)) Close();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Checks the installer code, loads the stored corrections, measures the input against the
		/// nominal value resistenza (0 = 10k, 1 = 12k, 2 = 15k) and stores the new corrections.
		/// </summary>
		public bool Calibra(byte resistenza)
		{
			Comm comunicazione = new Comm(_DatiGlobali, _RamGlobale, _progress, false, false);
			SerialPort porta = new SerialPort();
			porta.BaudRate = _DatiGlobali.CommSettings[0].SerialeLocale.BaudRate;
			porta.PortName = _DatiGlobali.CommSettings[0].SerialeLocale.NumPorta;
			porta.Parity = _DatiGlobali.CommSettings[0].SerialeLocale.Parity;
			porta.StopBits = _DatiGlobali.CommSettings[0].SerialeLocale.StopBit;
			porta.ReadTimeout = 2000;
			porta.WriteTimeout = 2000;
			bool ok = comunicazione.verificaCodiceInstallatore(ref _Cliente.Firmware, _RamGlobale.Codici.Codice[0].pin, porta)
				&& comunicazione.leggiZonesAdj(ref _RamGlobale.zones_adj, porta)
				&& comunicazione.leggiValoriRes(ref _RamGlobale.zones_adj, (byte)(_Ingresso - 1), resistenza, porta)
				&& comunicazione.inviaZonesAdj(_RamGlobale.zones_adj, porta);
			porta.Dispose();
			return ok;
		}
	}
}
