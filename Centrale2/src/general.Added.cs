using System;

// Comm, Map and Char_set are internal, as the files declare them; the tests reach them too.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AbilityProj.Tests")]

namespace Centrale2
{
	/// <summary>
	/// Members of general that the core files read and no file declared: the link type, the model
	/// layouts of Map, the panel families of InizializzaVariabili_1, the page ids of the tree's
	/// editors, the option bit of Comm.4 and the bit helpers that COMM.3 and frmConnessioneModem
	/// call as general.X (they reach myLib.general).
	/// </summary>
	public partial class general
	{
		/// <summary>Lets a panel whose revision ends in 'S' through the revision checks.</summary>
		public static bool ISGUARDALSOFTWARE = false;

		/// <summary>Length of the TCP user and password buffers of Comm.</summary>
		public const byte LENG_USER_NAME_PASSWORD_COLLEMATICA = 16;

		/// <summary>Link types of SerialTCPSettings.TipoComm; 0, the default, is the direct cable.</summary>
		public enum TipoCommunicazione { Diretta = 0, TCP = 1 }

		/// <summary>
		/// Address layouts of Map by Modello: models 0, 1 and 4 share the first layout, 2, 3 and 5
		/// the PRO one (the terminal layout of riepilogo_generico.TrovaIndiceCorrispondente groups them the same way).
		/// </summary>
		public enum MODELLI { GAMMA_IP_1216 = 0, GAMMA_IP_1648 = 1, GAMMA_IP_1216_PRO = 2, GAMMA_IP_1648_PRO = 3, GAMMA_IP_3296 = 4, GAMMA_IP_3296_PRO = 5 }

		/// <summary>
		/// Panel families of InizializzaVariabili_1, switched on Cliente.TipoCentrale: this program's
		/// family (globaldatatype.TALMENEX_ABILITY = 1) takes the first case.
		/// </summary>
		public enum centraliv : byte { CENTRALE_BENTEL = 1, CENTRALE_AGATE, CENTRALE_RISCO, CENTRALE_HYBRID, CENTRALE_HYBRID_RISCO, CENTRALE_HYBRID_AGATE }

		/// <summary>Bit numbers of Centrale.Opzioni.</summary>
		public enum TAG_CH_OPZIONI { forza_inserimento_zona_autoesclusa = 18 }

		// Page ids of the editors opened from the tree (riepilogo_generico's pages and the forms' Tag),
		// the same numbers as the LIVING_ sections.
		public const byte IDX_CENTRALE = LIVING_CENTRALE;
		public const byte IDX_ZONE_ALLARME = LIVING_PARTIZIONI;
		public const byte IDX_MODI_INSERIMENTO = LIVING_MODI_INSERIMENTO;
		public const byte IDX_CODICI = LIVING_CODICI;
		public const byte IDX_CHIAVI = LIVING_CHIAVI;
		public const byte IDX_TIMERS = LIVING_TIMER;
		public const byte IDX_TELEFONO = LIVING_TELEFONO;
		public const byte IDX_TERMINALI = LIVING_TERMINALI;
		public const byte IDX_AREE = LIVING_ZONE;
		public const byte IDX_USCITE = LIVING_USCITE;
		public const byte IDX_TASTIERA = LIVING_TASTIERE;
		public const byte IDX_PROXI = LIVING_PROXI;
		public const byte IDX_ESPANSIONI = LIVING_ESPANSIONI;

		public static bool IsBitSet(byte valore, int bit) { return myLib.general.IsBitSet(valore, bit); }
		public static bool IsBitSet32(UInt32 valore, int bit) { return myLib.general.IsBitSet32(valore, bit); }
		public static byte SetBit(byte valore, int bit, bool stato) { return myLib.general.SetBit(valore, bit, stato); }
		public static UInt32 SetBit32(UInt32 valore, int bit, bool stato) { return myLib.general.SetBit32(valore, bit, stato); }
	}

	/// <summary>comm.9 sets presence bits as rxl_temp.SetBit64(bit, state): the same helper of myLib.general.</summary>
	static class EstensioniBit
	{
		public static ulong SetBit64(this ulong valore, byte bit, bool stato) { return myLib.general.SetBit64(valore, bit, stato); }
	}
}

// Named in `using Ability;` lines of the core files (database, formMain.4) and holding nothing they use.
namespace Ability { }
