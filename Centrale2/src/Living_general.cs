using System;
using System.Windows.Forms;

namespace Centrale2
{
	/// <summary>
	/// The helpers and codes that the editor forms call as general.X: the helpers reach myLib.general.
	/// Model codes: only the grouping of Modello {0,1,4} / {2,3,5} is known, the names stand in that order.
	/// Terminal codes: tipo_term is the drawing state less 2 (Living_Terminali.MenuDispositivo.cs InserisciTerminaleLogico);
	/// 4 is the unused value that general.InizializzaTerminali gives.
	/// </summary>
	public partial class general
	{
		public static bool ISGUARDAL = false;

		public static bool IsBitSet16(UInt16 valore, int bit) { return myLib.general.IsBitSet16(valore, bit); }
		public static bool IsBitSet64(UInt64 valore, int bit) { return myLib.general.IsBitSet64(valore, bit); }
		public static UInt16 SetBit16(UInt16 valore, int bit, bool stato) { return myLib.general.SetBit16(valore, bit, stato); }
		public static string ConvertAny2Any(string valore, int da, int a) { return myLib.general.ConvertAny2Any(valore, da, a); }
		public static DateTime ConvertiToDateTime(object valore) { return myLib.general.ConvertiToDateTime(valore); }
		public static bool ControlloKeyPress(int lunghezza, KeyPressEventArgs e, char[] ammessi) { return myLib.general.ControlloKeyPress(lunghezza, e, ammessi); }

		public enum Modelli_Super { MAX = 0, MAXSI = 1, MIDI = 4, MINI = 2, MINISI = 3, NANO = 5 }
		public enum model_id { CLIENTE_REMOTE, CLIENTE_ESCLUSIVO, CLIENTE_EVOLUTO, CLIENTE_COMBINATORE, CLIENTE_COMBINATORE_ESCLUSIVO, CLIENTE_COMBINATORE_EVOLUTO }
		public enum TIPO_MESSAGGIO { VOID = 0, PCM_123 = 1, PCM_246 = 2 }
		public enum CodiceTerminal { T_ANTINTR = 0, T_BADENIA = 1, T_CONTOUT = 2, T_DOPPIO = 3, T_NONUSATO = 4 }
		public enum TipiTerminale { filo = 0, zone = 1, double_proximity = 3 }
		public enum Costanti { tipo_zona = 0, tipo_ingresso_analogico = 1, tipo_doppiobil = 3 }
		public enum eDeviceType { Centrale = 3 }
	}

	/// <summary>Model codes of riepilogo_generico.RidimensionaColonneChiavi and StructToFormCodici, in the order of their switches.</summary>
	public static class VariabiliProgetto
	{
		public enum Modello { Bentel, Combivox, Age, Aritech, Lince, Polare }
	}
	public enum StrutturaDB { T1_F, ULISSE, SmartLiving, TIANO, EVOLUTION, EVO192 }
	/// <summary>Bits of Codici.menu (riepilogo_generico.GetMenu reads bits 0..9) and of Chiavi.opzioni.</summary>
	public enum OFFSET_TABLE_ABIL_MENU { MANUTENTORE = 4, MOVIMENTI_CENTRALE, THERMO, ACCESSI, RIEPILOGO, INVIO_SMS }
	public enum OFFSET_BIT_CHIAVI { SILENZIOSA, TEMPORIZZATA, NON_RIATTIVANTE, MANUTENZIONE }
}
