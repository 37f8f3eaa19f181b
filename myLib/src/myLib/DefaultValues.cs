/*
 * Declares a class whose two public fields start with fixed values and whose empty constructor
 * leaves them unchanged.
 */
namespace myLib
{
	class DefaultValues
	{
		public string pippo = "ciao";
		public byte ciao = 1;

		public DefaultValues()
		{

		}
	}
}
