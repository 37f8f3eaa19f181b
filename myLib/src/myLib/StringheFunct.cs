using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using System.Text;
using System.Collections;

namespace myLib
{
/// <summary>
/// Funzioni di libreria per la traduzione delle stringhe. NOTE: Le stringhe vengono caricate da file in 
/// memoria a seconda della lingua impostata. A seconda dello stringaindice passato, si può avere la stringa
/// o il suo tooltip o lo stringaindice.
/// NOTE IMPORTANTI: 
/// - DEVE ESSERE USATA ALL'INIZIO DEL FORM LOAD: varible,LoadStringheLingua.LinguaCorrente, array, Datiglobali
/// - DEVE ESSERE CARICATA ALL'ULTIMA ISTRUZIONE DEL FORM_LOAD: LoadStringaLingua(@"c:\Program Files\GSM\LanguageItaliano.str")
/// </summary>
public class StringheFunct
{
    /// <summary>
    /// Highest field index in a language line: fields 0 to 7 map to the eight members of
    /// stringastruct.
    /// </summary>
    private const byte MAX_STRINGHE_STRUCT = 7;

    #region "Structure"
    #region "Strings Structure for translation"

    /// <summary>
    /// 
    /// stringastruct
    /// 
    /// </summary>
    public struct stringastruct
    {
        public string		stringa;
		public string		tooltip;
		public string		shortstring;
		public string		codicenumerico;
		public string		codicemenu;
		public string		vocemenu;
		public string		argomento;
		public string		indiceimmagine;
    }

    #endregion
    #endregion

    #region "Funct.attive"
    /// <summary>
    /// Utilizzata per il caricamento vecchio tipo.
    /// 
    /// Purpose:   cerca una stringa nell'array "stringhelingua" corrispondente al valore di "quale"
    ///			   in base a cio che contiene "qualestringa" esegue una delle seguenti operazioni:
    ///			   -se < 100 : stringa Normale.
    ///			   -se < 200 : stringa tooltip.
    ///			   -se < 300 : stringa corta.
    ///			   -se < 500 : cerca il testo a partire dalla stringa corta.
    ///			   -se < 600 : cerca il testo a partire dalla tolltip.
    /// </summary>
    public static string CercaStringa(int quale, globaldef.globaldatatype.StringheGlobaliType StringheGlobali, int qualestringa, bool okEmpty)
    {
        int elemento;
        try
        {
            elemento = StringheGlobali.stringhelinguaInd.IndexOf(quale);
            if (elemento >= 0)
            {
                if (qualestringa >= 100)
                {
                    bool daToolTip = false;
                    bool daShort = false;

                    // Ranges are tested from the top down, so 500 and above is checked before 300
                    // and 200; values from 400 to 499 fall into the short text branch.
                    if (qualestringa >= 500)
                        qualestringa -=  500;
                    else if (qualestringa >= 300)
                    {
                        daShort = true;
                        qualestringa -= 300;
                    }
                    else if (qualestringa >= 200)
                    {
                        daToolTip = true;
                        qualestringa -=  200;
                    }
                    else
                        qualestringa -= 100;

                    string ritorno = "";

                    // Entries sharing a code must be contiguous in the lists, since the scan stops
                    // at the first entry with a different code or at the end of the list.
                    do
                    {    //cerco il contesto corretto
                        // argomento is parsed on every step; a non-numeric value throws and is
                        // handled by the catch below, giving the okEmpty fallback.
                        if (Convert.ToInt32(((stringastruct)StringheGlobali.stringhelingua[elemento]).argomento) == qualestringa)
                        {
                            if (daToolTip)
                                ritorno = ((stringastruct)StringheGlobali.stringhelingua[elemento]).tooltip;
                            else if (daShort)
                            {
                                ritorno = ((stringastruct)StringheGlobali.stringhelingua[elemento]).shortstring;
                                // An empty short text falls back to the full text, the same rule
                                // as for qualestringa 2.
                                if (ritorno == "")
                                    ritorno = ((stringastruct)StringheGlobali.stringhelingua[elemento]).stringa;
                            }
                            else
                                ritorno = ((stringastruct)StringheGlobali.stringhelingua[elemento]).stringa;

                            break;
                        }
                        else
                            elemento += 1;

                        if (! (elemento < StringheGlobali.stringhelinguaInd.Count))
                            break;
                    } while (((int)StringheGlobali.stringhelinguaInd[elemento] == quale));

                    // When no entry in the run has the requested argomento, this returns "" even
                    // when okEmpty is false.
                    return ritorno;
                }
                else if (qualestringa == 0)
                    return ((stringastruct)StringheGlobali.stringhelingua[elemento]).stringa;
                else if (qualestringa == 1)
                    return ((stringastruct)StringheGlobali.stringhelingua[elemento]).tooltip;
                else if (qualestringa == 2)
                {
                    if (((stringastruct)StringheGlobali.stringhelingua[elemento]).shortstring != "")
                        return ((stringastruct)StringheGlobali.stringhelingua[elemento]).shortstring;
                    else
                        return ((stringastruct)StringheGlobali.stringhelingua[elemento]).stringa;
                }
                else if (qualestringa == 3)
                    return ((stringastruct)StringheGlobali.stringhelingua[elemento]).codicenumerico;
                else if (qualestringa == 4)
                    return ((stringastruct)StringheGlobali.stringhelingua[elemento]).codicemenu;
                else if (qualestringa == 5)
                    return ((stringastruct)StringheGlobali.stringhelingua[elemento]).vocemenu;
                else if (qualestringa == 6)
                    return ((stringastruct)StringheGlobali.stringhelingua[elemento]).argomento;
                else if (qualestringa == 7)
                    return ((stringastruct)StringheGlobali.stringhelingua[elemento]).indiceimmagine;
                else
                    return "";
            }
            else if (okEmpty)
                return "";
            else
                return Convert.ToString(quale); 
        }
        catch
        {
            if(okEmpty)
                return "";
            else
                return Convert.ToString(quale); 
        }
    }

    /// <summary>
    /// The normal text (qualestringa 0) of code quale; a missing code shows its number.
    /// </summary>
    public static string CercaStringa(int quale, globaldef.globaldatatype.StringheGlobaliType StringheGlobali)
    {
        return CercaStringa(quale, StringheGlobali, 0, false);
    }

    /// <summary>
    /// The text qualestringa of code quale, as above; a missing code shows its number.
    /// </summary>
    public static string CercaStringa(int quale, globaldef.globaldatatype.StringheGlobaliType StringheGlobali, int qualestringa)
    {
        return CercaStringa(quale, StringheGlobali, qualestringa, false);
    }
    #endregion

    #region "Funzioni dismesse"
    /// <summary>
    /// Returns the whole record instead of one field. When nothing matches, the defaults below are
    /// returned: empty strings, code "00000" and -1 for argomento and indiceimmagine.
    /// </summary>
    public static stringastruct CercaStringaStruct( int quale, 
													globaldef.globaldatatype.StringheGlobaliType StringheGlobali, 
													int qualestringa, 
													bool okEmpty)
    { 
		int elemento = 0;

		int elementoSalvato = qualestringa;
		stringastruct ritorno = new stringastruct();
		ritorno.stringa = "";
		ritorno.tooltip = "";
		ritorno.shortstring = "";
		ritorno.codicenumerico = "00000";
		ritorno.codicemenu = "";
		ritorno.argomento = "-1";
		ritorno.indiceimmagine = "-1";
		ritorno.vocemenu = "";
		bool trovato = false;
    
		// IndexOf resumes from elemento, so every run of the code is tried until a record is found
		// or no occurrence remains.
		while((elemento = StringheGlobali.stringhelinguaInd.IndexOf(quale, elemento)) != -1)
            {
                qualestringa = elementoSalvato;
                if (elemento >= 0)
                {
                    if (qualestringa >= 100)
                    {
                        bool daToolTip;
                        bool daShort;
                        daToolTip = false;
                        daShort = false;

                        if (qualestringa >= 500)
                            qualestringa -=  500;
                        else if (qualestringa >= 300)
                        {
                            daShort = true;
                            qualestringa -= 300;
                        }
                        else if (qualestringa >= 200)
                        {
                            daToolTip = true;
                            qualestringa -=  200;
                        }
                        else
                            qualestringa -=  100;


                        do
                        {    //cerco il contesto corretto
                            if (Convert.ToInt32(((stringastruct) StringheGlobali.stringhelingua[elemento]).argomento) == qualestringa)
                            {
                                ritorno = (stringastruct) StringheGlobali.stringhelingua[elemento];
                                trovato = true;
                                break;
                            }
                            else
                                elemento += 1;

                            if (! (elemento < StringheGlobali.stringhelinguaInd.Count))
                                break;
                        } while ((int)StringheGlobali.stringhelinguaInd[elemento] == quale);
                    }
                    else
                    {
                        ritorno = (stringastruct) StringheGlobali.stringhelingua[elemento];
                        trovato = true;
                    }

                    if(trovato)
                    	return ritorno;
                }
                else
                	elemento++;
            }
			
    	return ritorno;
    }
    #endregion

    #region "Funzioni di gestione stringhe"
    /// <summary>
    /// Scrive la stringa passata nella caption del controllo e la aggiunge al tooltip
    /// </summary>
    /// <param name="Ctrl"></param>
    /// <param name="Ctrl2"></param>
    /// <param name="stringa"></param>
    /// <param name="titolo"></param>
    /// <param name="ToolTipManager"></param>
    public static void LoadCaptionAndToolTipText(Control Ctrl, Control Ctrl2, string stringa, string titolo, ref UltraToolTipManager ToolTipManager)
    {
		// The text is always assigned, even when it is empty; the tooltip is set only for
		// non-empty text.
		Ctrl.Text = stringa;

		if(stringa!="")
		{
			UltraToolTipInfo tti = new UltraToolTipInfo();
			tti.ToolTipText = stringa;
			tti.ToolTipTitle = titolo;
			ToolTipManager.SetUltraToolTip(Ctrl, tti);
			// The same tooltip goes on the second control so that both controls show it.
			if (Ctrl2!=null)//mettiamolo attivo anche sull'altra label...altrimenti non fa vede l'altra!
				ToolTipManager.SetUltraToolTip(Ctrl2, tti);
			tti.Dispose();
		}
    }
	
    /// <summary>
    /// Cerca la stringa desiderata a seconda della lingua e lo scrive nella caption del controllo e lo aggiunge al tooltip
    /// </summary>
    /// <param name="Ctrl"></param>
    /// <param name="Ctrl2"></param>
    /// <param name="NumStringa"></param>
    /// <param name="StringheGlobali"></param>
    /// <param name="ToolTipManager"></param>
    public static void LoadCaptionAndToolTip(Control Ctrl, Control Ctrl2, int NumStringa, ref globaldef.globaldatatype.StringheGlobaliType StringheGlobali, ref UltraToolTipManager ToolTipManager)
	{
        // okEmpty is true, so a missing code clears the caption instead of showing the number.
        Ctrl.Text = CercaStringa(NumStringa, StringheGlobali, 0, true);
        if (CercaStringa(NumStringa, StringheGlobali, 1, true) != "")
        {
            UltraToolTipInfo tti = new UltraToolTipInfo();
            tti.ToolTipText = CercaStringa(NumStringa, StringheGlobali, 1, true);
			tti.ToolTipTitle = Ctrl.Text;
            ToolTipManager.SetUltraToolTip(Ctrl, tti);
            if(Ctrl2 != null)//mettiamolo attivo anche sull'altra label...altrimenti non fa vede l'altra!
                ToolTipManager.SetUltraToolTip(Ctrl2, tti);
            tti.Dispose();
        }
	}

    /// <summary>
    /// Cerca la stringa desiderata a seconda della lingua e lo scrive nella caption della colonna e nel suo tooltip
    /// </summary>
    /// <param name="Ctrl"></param>
    /// <param name="NumStringa"></param>
    /// <param name="NumBanda"></param>
    /// <param name="Colonna"></param>
    /// <param name="StringheGlobali"></param>
    public static void LoadCaptionAndToolTipGrid(UltraGrid Ctrl, int NumStringa, int NumBanda, string Colonna, ref  globaldef.globaldatatype.StringheGlobaliType StringheGlobali) 
	{
		// The band index and column key must exist in the grid layout; an invalid one throws,
		// since this method does not catch.
		Ctrl.DisplayLayout.Bands[NumBanda].Columns[Colonna].Header.Caption = CercaStringa(NumStringa, StringheGlobali, 0, true);
		Ctrl.DisplayLayout.Bands[NumBanda].Columns[Colonna].Header.ToolTipText = CercaStringa(NumStringa, StringheGlobali, 1, true);
	}

    /// <summary>
    /// Caricamento nuovo tipo di stringhe.
    /// </summary>
    public static void LoadStringheInd(string nomefile, int limite1, int limite2, ref globaldef.globaldatatype.StringheGlobaliType StringheGlobali)
    {
		try
        {
            if (File.Exists(nomefile))
            {
                // elemento is reused across lines, so a field missing from a line keeps its value
                // from the previous line; only indiceimmagine is reset for each line.
                stringastruct elemento = new stringastruct();
                using (StreamReader stream = new StreamReader(nomefile, System.Text.Encoding.Default))
                {
                    string line;

                    int prossimo = 0;
                    int campo = 0;
                    int qualetringa = 0;
                    while ((line = stream.ReadLine()) != null)
                    {
                        prossimo = 0;
						if (line != "" && line.IndexOf(";", prossimo) > 0)
						{
							#region "In caso di mancanza di stringa imposto il valore indiceimmagine a -1"
							elemento.indiceimmagine = "-1";
							#endregion
							campo = 0;
                            while(campo <= MAX_STRINGHE_STRUCT)
                            {
                                qualetringa = line.IndexOf(";", prossimo);
                                // Every field must end with a semicolon; the text after the last
                                // semicolon is never read. Since the test is greater than zero, a
                                // line that starts with a semicolon is skipped entirely.
                                if (qualetringa > 0)
                                {
                                    if (campo == 0)
                                        elemento.stringa = line.Substring(prossimo, qualetringa - prossimo);
                                    if (campo == 1)
                                        elemento.tooltip = line.Substring(prossimo, qualetringa - prossimo);
                                    if (campo == 2)
                                        elemento.shortstring = line.Substring(prossimo, qualetringa - prossimo);
                                    if (campo == 3)
                                        elemento.codicenumerico = line.Substring(prossimo, qualetringa - prossimo);
                                    if (campo == 4)
                                        elemento.codicemenu = line.Substring(prossimo, qualetringa - prossimo);
                                    if (campo == 5)
                                        elemento.vocemenu = line.Substring(prossimo, qualetringa - prossimo);
                                    if (campo == 6)
                                    {
                                        elemento.argomento = line.Substring(prossimo, qualetringa - prossimo);
                                        if (elemento.argomento == "")
                                            elemento.argomento = "-1";
                                    }
                                    if (campo == 7)
                                    {
                                        elemento.indiceimmagine = line.Substring(prossimo, qualetringa - prossimo);
                                        if (elemento.indiceimmagine == "")
                                        {
                                            elemento.indiceimmagine = "-1";
                                        }
                                    }
                                }
                                campo++;
                                // When no more semicolons are found, qualetringa is -1 and the
                                // remaining fields keep their current values.
                                if (qualetringa < 0)
                                    break;
                                prossimo = qualetringa + 1;
                            } //comincio il caricamento di una stringa

                            if (int.Parse(elemento.codicenumerico) >= limite1 && int.Parse(elemento.codicenumerico) <= limite2)
                            {
                                StringheGlobali.stringhelingua.Add(elemento);
                                StringheGlobali.stringhelinguaInd.Add(int.Parse(elemento.codicenumerico));
                            }

                        }
                    } //comincia il caricamento di una riga di stringa
                } //End Using

            } //se file esiste
        }
        catch
        {
        }
    } //finisce la sub di caricamento delle stringhe

    /// <summary>
    /// Carica le stringhe dal file in una lista.
    /// </summary>
    public static ArrayList LoadStringhe(string nomefile, int limite1, int limite2)
	{
        ArrayList sviluppo = new ArrayList();

		try
        {
            if (File.Exists(nomefile))
            {
                stringastruct elemento = new stringastruct();
                using (StreamReader stream = new StreamReader(nomefile, System.Text.Encoding.Default))
                {
                    string line;

                    int campo = 0;
                    int prossimo = 0;
                    int qualetringa = 0;
                    while ((line = stream.ReadLine()) != null)
                    {
                        campo = 0;
                        prossimo = 0;
                        while(campo <= MAX_STRINGHE_STRUCT)
						{
							qualetringa = line.IndexOf(";", prossimo);
							if (qualetringa > 0)
							{
								if (campo == 0)
									elemento.stringa = line.Substring(prossimo, qualetringa - prossimo);
								if (campo == 1)
									elemento.tooltip = line.Substring(prossimo, qualetringa - prossimo);
								if (campo == 2)
									elemento.shortstring = line.Substring(prossimo, qualetringa - prossimo);
								if (campo == 3)
									elemento.codicenumerico = line.Substring(prossimo, qualetringa - prossimo);
								if (campo == 4)
									elemento.codicemenu = line.Substring(prossimo, qualetringa - prossimo);
								if (campo == 5)
									elemento.vocemenu = line.Substring(prossimo, qualetringa - prossimo);
								if (campo == 6)
								{
									elemento.argomento = line.Substring(prossimo, qualetringa - prossimo);
									if (elemento.argomento == "")
										elemento.argomento = "-1";
								}
								if (campo == 7)
								{
									elemento.indiceimmagine = line.Substring(prossimo, qualetringa - prossimo);
									if (elemento.indiceimmagine == "")
                                        elemento.indiceimmagine = "-1";
								}
							}
							campo++;
							if (qualetringa < 0)
								break;
							prossimo = qualetringa + 1;
                        } //comincio il caricamento di una stringa

                        // A line without a code keeps the previous line's code, so it can be added
                        // again with the earlier values.
                        if (int.Parse(elemento.codicenumerico) >= limite1 && int.Parse(elemento.codicenumerico) <= limite2)
                            sviluppo.Add(elemento);

                    } //comincia il caricamento di una riga di stringa
                } //End Using
            } //se file esiste
            return sviluppo;
        }
        catch
        {
            return sviluppo;
        }
	} //finisce la sub di caricamento delle stringhe

    /// <summary>
    /// Se la parola è lunga la andiamo a spezzare con il CRLF.
    /// </summary>
    /// <returns></returns>
    public static string WrapText(string Text)
    {
        string result = Text;
        int spaceIndex = result.IndexOf(" ", 0);
        if (spaceIndex > 0)
            result = result.Insert(spaceIndex, "\n");
        return result;
    }
    #endregion
}
}
