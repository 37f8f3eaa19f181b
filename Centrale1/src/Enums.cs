namespace Centrale1
{
	/// <summary>
	/// Parameter kinds: each is the Tag code of a value row of the parameters grid (StructToForm,
	/// FormToStruct), and picks the editor that InizializzaEditorParametri gives that row.
	/// </summary>
	public enum EnumTipiParametri
	{
		tuL4 = 16,			// digits to remove, 0..4
		tuC4 = 17,			// prefix, 4 characters
		tuS12 = 18,			// credit request string, 12 characters
		tuTimeout = 22,		// delay time
		tuMinOnOff = 23,	// call attempts
		tuRipetizioni = 24,	// call repetitions
		tuMinRit = 25,		// rings before answering
		tuAge = 27			// credit limit
	}

	/// <summary>
	/// What an output is used as (the "usacome" column, values of GetValueListUsaCome).
	/// </summary>
	public enum EnumUsacomecentrale
	{
		cenavanzamento = 2
	}

	/// <summary>
	/// Bits of an event's opzioni byte.
	/// </summary>
	public enum flagsOpzioni
	{
		FlagOpzioneRipetitoreCID = 5
	}

	/// <summary>
	/// Bits of the high byte of Parametri.Opzioni.
	/// </summary>
	public enum flagsOpzioniGlobali
	{
		flagAbilitaOutS = 6
	}
}
