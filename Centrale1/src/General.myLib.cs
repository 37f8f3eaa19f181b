/*
 * Each member passes its arguments unchanged to the method of the same name in myLib.general and
 * returns that method's result. These members add no checks or state of their own, so ranges,
 * rounding and failure cases are those of myLib.general. The class is partial, so they sit beside
 * the rest of Centrale1's general.
 */
using System.Windows.Forms;

namespace Centrale1
{
	/// <summary>
	/// The bit and conversion helpers that the form calls as general.X: they reach myLib.general.
	/// </summary>
	public partial class general
	{
		public static bool IsBitSet(byte valore, int bit) { return myLib.general.IsBitSet(valore, bit); }
		public static byte SetBit(byte valore, int bit, bool stato) { return myLib.general.SetBit(valore, bit, stato); }
		public static byte ConvertiToByte(object valore) { return myLib.general.ConvertiToByte(valore); }
		public static short ConvertiToInt16(object valore) { return myLib.general.ConvertiToInt16(valore); }
		public static int ConvertiToInt32(object valore) { return myLib.general.ConvertiToInt32(valore); }
		public static double ConvertiToDouble(object valore) { return myLib.general.ConvertiToDouble(valore); }
		public static string ConvertiToString(object valore) { return myLib.general.ConvertiToString(valore); }
		public static bool ControlloKeyPress(int lunghezza, KeyPressEventArgs e, char[] ammessi) { return myLib.general.ControlloKeyPress(lunghezza, e, ammessi); }
	}
}
