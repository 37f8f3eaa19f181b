/*
 * Turns raw numeric values from the panel configuration and event log into display text for
 * printing. Most methods take a byte and either look up a localized string with
 * StringheFunct.CercaStringa (a group id plus an offset, usually 100 plus the value) or read a
 * description from the arrays in _Tag_Ram.Descrizioni. For a log event, LeggiDescrizione,
 * TrovaAgente, TrovaLocazione, TrovaCategoria and LeggiMaschera each build one column from the
 * same event, agent and location bytes. Events 5, 7, 8, 11, 19 and 42 are decoded by agent and
 * location ranges. Other events use the TabellaLogger and TabellaCategorie tables to pick which
 * description table applies. AggiungiLogo also changes pictureBox1's DefaultImage, so the logo it
 * loads stays shown on the form.
 */
using System;
using System.Windows.Forms;
using myLib;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace Centrale2
{
	public partial class Living_Stampe : System.Windows.Forms.Form
	{
        /******* CONVERSIONE ETICHETTE IN STRINGA *******/

        public void CaricaLingua() {
	        // APPLICAZIONE
            this.Text = StringheFunct.CercaStringa(7180, _DatiGlobali.StringheGlobali, 0, true);
        }
	    /// <summary>
	    /// Maps an object kind and its value, passed as text, to a description. For "TIMER", "0"
	    /// gives an empty string and other values are 1-based, so "3" reads timers[2];
	    /// Convert.ToSByte throws on text that is not a number from -128 to 127. For "PARTIZIONI",
	    /// "2" gives string 9038 at offset 102. Any other kind returns "".
	    /// </summary>
	    private string Decodifica(string Oggetto, string Valore)
	    {
	        string RitornoV = "";

	        switch (Oggetto) {
	            case "TIMER":
	                if (Valore == "0")
	                    RitornoV = "";
	                else
	                    RitornoV = _Tag_Ram.Descrizioni.timers[System.Convert.ToSByte(Valore) - 1].descrizione;
	                break;
	            case "PARTIZIONI":
	                RitornoV = StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali, (100 + Convert.ToInt32(Valore)), true);
	                break;
	        }
	        return RitornoV;
	    }
        /// <summary>
        /// Returns the logo as BMP bytes. If the configured print image path is non-empty and the
        /// file exists, that image first replaces pictureBox1.DefaultImage. Any load error is
        /// swallowed, so whatever DefaultImage already held is returned instead.
        /// </summary>
        private byte[] AggiungiLogo()
        {
            //********** LOGO STAMPA
            if (_DatiGlobali.PrinterSettings.printimage != "" && System.IO.File.Exists(_DatiGlobali.PrinterSettings.printimage))
            {
                try
                {
                    System.Drawing.Image imgTemp = new Bitmap(_DatiGlobali.PrinterSettings.printimage);
                    pictureBox1.DefaultImage = imgTemp;
                    pictureBox1.Update();
                    pictureBox1.Refresh();
                }
                catch { } 
            }

            // The cast below needs DefaultImage to be a Bitmap; a null image makes Save throw.
            Image myImage = pictureBox1.DefaultImage;
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                ((System.Drawing.Bitmap)myImage).Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                // ToArray copies the whole buffer whatever the stream position, so no rewind is
                // needed after Save.
                return stream.ToArray(); ;
            }
        }
        /// <summary>
        /// Macro types are 1-based, so 0 shows "-" and type 3 reads macro[2].
        /// </summary>
        private string CodificaDescrizioneMacroTastiere(byte tipo)
        {
            if (tipo > 0)
                return _Tag_Ram.Descrizioni.macro[tipo - 1].descrizione;
            else return "-";
        }
        /// <summary>
        /// The meaning of the parameter depends on the macro type. Type 1 uses it directly as a
        /// 0-based index into modins. Types 5 and 6 map the three values from MAX_NUM_ZONE upward
        /// to fixed outputs, and lower values to trimmed logical zone names. Any other type returns
        /// "-".
        /// </summary>
        private string  CodificaDescrizioneParametriMacroTastiere(byte TipoMacro,  byte Parametro)
        {
            switch (TipoMacro)
            {
                case 0x01:
				    return _Tag_Ram.Descrizioni.modins[Parametro].descrizione;
				case 0x05:
				case 0x06:
				    // Parameter MAX_NUM_ZONE gives uscitefisse[0] and MAX_NUM_ZONE + 1 gives
				    // uscitefisse[1]; Convert.ToByte throws OverflowException if one of these sums
				    // is above 255.
				    if  (Parametro == System.Convert.ToByte(general.MAX_NUM_ZONE)) return _Tag_Ram.Descrizioni.uscitefisse[0].descrizione;
				    if  (Parametro == System.Convert.ToByte(general.MAX_NUM_ZONE + 1)) return _Tag_Ram.Descrizioni.uscitefisse[1].descrizione;
				    if  (Parametro == System.Convert.ToByte(general.MAX_NUM_ZONE + 2)) return _Tag_Ram.Descrizioni.uscitefisse[2].descrizione;
				    return _Tag_Ram.Descrizioni.logici[Parametro].descrizione.Trim();
            }
            return "-";
        }
        /// <summary>
        /// The order of the tests sets the priority. Opt 0x03 gives 9183, 0x05 gives 9182 because
        /// bit 0 outranks bit 2, 0x04 gives 9184, and 0x02 alone falls through to "".
        /// </summary>
        private string  CodificaDescrizioneOpzioniMacroTastiere(byte Opt)
        {
            if ((myLib.general.IsBitSet(Opt, 0) == true) && (myLib.general.IsBitSet(Opt, 1) == true))
                return StringheFunct.CercaStringa(9183, _DatiGlobali.StringheGlobali, 0, true);
            else if (myLib.general.IsBitSet(Opt, 0) == true)
                return StringheFunct.CercaStringa(9182, _DatiGlobali.StringheGlobali, 0, true);
            else if (myLib.general.IsBitSet(Opt, 2) == true)
                return StringheFunct.CercaStringa(9184, _DatiGlobali.StringheGlobali, 0, true);
            return "";
        }

		/// <summary>
		/// Builds the event description column. The default is group 9190 at offset 100 plus the
		/// event, so event 12 reads offset 112. Events 5, 7, 8, 11, 19 and 42 switch to variant
		/// texts in group 9322 that depend on the agent and location. A combination that matches no
		/// test leaves the result empty.
		/// </summary>
		private string LeggiDescrizione(byte evento, byte agente, byte locazione)
		{
            string RitornoV;

            RitornoV = "";

            switch (evento)
            {
                case 5:
                    {
                        // Location 255 selects the "total" variant; any other location keeps the
                        // event's normal text.
                        if (locazione == 255)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 100, true); // totale
                        else
                            RitornoV = StringheFunct.CercaStringa(9190, _DatiGlobali.StringheGlobali, 100 + evento, true);
                        break;
                    }
                // The tests are separate ifs rather than else-if, so when several match, the last
                // one wins. Agent 255 at location 0 fails every earlier test and ends on offset
                // 106. An agent of 120 at a location below MAX_NUM_TASTIERE matches nothing and
                // returns "". Locations from MAX_NUM_TASTIERE to 19 form the reader range.
                case 7:
                    {
                        if (agente == 255 && locazione == 255)
                            RitornoV = StringheFunct.CercaStringa(9190, _DatiGlobali.StringheGlobali, 100 + evento, true);

                        if (locazione == 255 && agente != 255)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 101, true);// logico

                        if (agente >= 0 && agente <= 99 && locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 102, true);// cod su tast

                        if (agente >= 0 && agente <= 149 && locazione >= general.MAX_NUM_TASTIERE && locazione <= 19)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 103, true);//chi su lett

                        if (locazione == 254)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 104, true);//tel

                        if (agente == 255 && locazione == general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 105, true);//timer

                        if (agente == 255 && locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 106, true);//super

                        break;
                    }
                // Same ladder as event 7, minus the logical-zone variant for location 255 with a
                // real agent.
                case 8:
                    {
                        if (agente == 255 && locazione == 255)
                            RitornoV = StringheFunct.CercaStringa(9190, _DatiGlobali.StringheGlobali, 100 + evento, true);

                        if (agente >= 0 && agente <= 99 && locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 102, true);// cod su tast

                        if (agente >= 0 && agente <= 149 && locazione >= general.MAX_NUM_TASTIERE && locazione <= 19)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 103, true);//chi su lett

                        if (locazione == 254)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 104, true);//tel

                        if (agente == 255 && locazione == general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 105, true);//timer

                        if (agente == 255 && locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 106, true);//super
                        break;
                    }
                // Agent 255 gives the generic text whatever the location. Keypad codes and reader
                // keys use offsets 107 and 108 instead of 102 and 103.
                case 11:
                    {
                        if (agente == 255)
                            RitornoV = StringheFunct.CercaStringa(9190, _DatiGlobali.StringheGlobali, 100 + evento, true);

                        if (agente >= 0 && agente <= 99 && locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 107, true);// cod su tast

                        if (agente >= 0 && agente <= 149 && locazione >= general.MAX_NUM_TASTIERE && locazione <= 19)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 108, true);//chi su lett

                        break;
                    }
                // Keypad codes keep the generic event text, reader keys get offset 109, and any
                // other combination stays empty.
                case 19:
                    {
                        if (agente >= 0 && agente <= 99 && locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)
                            RitornoV = StringheFunct.CercaStringa(9190, _DatiGlobali.StringheGlobali, 100 + evento, true);

                        if (agente >= 0 && agente <= 149 && locazione >= general.MAX_NUM_TASTIERE && locazione <= 19)
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 109, true);//est su lett

                        break;
                    }
                // Location 255 gives the generic text; any other location uses the variant at
                // offset 110.
                case 42:
                    {
                        if (locazione == 255)
                            RitornoV = StringheFunct.CercaStringa(9190, _DatiGlobali.StringheGlobali, 100 + evento, true);
                        else
                            RitornoV = StringheFunct.CercaStringa(9322, _DatiGlobali.StringheGlobali, 110, true);
                        break;
                    }
                default:
                    RitornoV = StringheFunct.CercaStringa(9190, _DatiGlobali.StringheGlobali, 100 + evento, true);
                    break;
            }

            return RitornoV;
		}
		/// <summary>
		/// Lists the areas flagged in the 16-bit mask, one per line, but only for events whose
		/// column 2 in TabellaLogger is non-zero. Mask 0x0005 yields area 0 and area 2, each
		/// followed by a newline, so the result ends with a trailing newline. Other events return
		/// "".
		/// </summary>
		private string LeggiMaschera(byte evento, ushort mask)
		{
		    string RitornoV = "";

			if (TabellaLogger[evento,2] != 0) {
				// Only bits 0 to MAX_NUM_PARTIZIONI - 1 are tested; higher mask bits are ignored.
				for (byte i = 0; i <= general.MAX_NUM_PARTIZIONI - 1; i++) {
					if (myLib.general.IsBitSet16(mask, i)) {
						RitornoV = RitornoV + _Tag_Ram.Descrizioni.aree[i].descrizione + Environment.NewLine;
                    }
                }
	        }
            
            return RitornoV;

		}

	    /// <summary>
	    /// Builds the agent column (who caused the event). Events 7, 8, 11 and 19 test ranges of
	    /// agent and location, with the last matching test winning. Every other event uses
	    /// TabellaLogger[evento,0] as a selector of which table the agent indexes. The agent is
	    /// used directly as a 0-based index, and an index error is not caught here.
	    /// </summary>
	    private string TrovaAgente(byte evento, byte agente, byte locazione)
		{
		    string RitornoV;

			RitornoV = "";

			switch (evento) {
	            // spec agent 
				case 7:
					if (agente == 255 && locazione == 255)
						RitornoV = "";

					// Location 255 with a real agent means the agent is a logical zone.
					if (locazione == 255 && agente != 255)
						RitornoV = _Tag_Ram.Descrizioni.logici[agente].descrizione;


					if (agente >= 0 && agente <= general.MAX_NUM_CODICI-1 && locazione >= 0 && locazione <= general.MAX_NUM_TASTIERE-1)
						RitornoV = _Tag_Ram.Descrizioni.codici[agente].descrizione;

					if (agente >= 0 && agente <= general.MAX_NUM_CHIAVI-1 && locazione >= general.MAX_NUM_TASTIERE && locazione <= general.MAX_NUM_TASTIERE + (general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI-1))
						RitornoV = _Tag_Ram.Descrizioni.chiavi[agente].descrizione;

					// Location 254 still names the agent from the user-code table.
					if (locazione == 254)
						RitornoV = _Tag_Ram.Descrizioni.codici[agente].descrizione;

					// Timer and keypad locations with agent 255 have no named agent; coming last,
					// these tests override any earlier match.
					if (agente == 255 && locazione == general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI) // 15 timer
						RitornoV = "";

					if (agente == 255 && locazione >= 0 && locazione <= general.MAX_NUM_TASTIERE-1)  //15
						RitornoV = "";
					break;
				case 8:
					if (agente == 255 && locazione == 255)
						RitornoV = "";

					// Codes entered on a keypad name the code; keys on a reader name the key.
					if (agente >= 0 && agente <= general.MAX_NUM_CODICI-1 && locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)
						RitornoV = _Tag_Ram.Descrizioni.codici[agente].descrizione;

					if (agente >= 0 && agente <= general.MAX_NUM_CHIAVI-1 && locazione >= general.MAX_NUM_TASTIERE && locazione <= general.MAX_NUM_TASTIERE + (general.MAX_NUM_PROXI-1))
						RitornoV = _Tag_Ram.Descrizioni.chiavi[agente].descrizione;

					if (locazione == 254)
						RitornoV = _Tag_Ram.Descrizioni.codici[agente].descrizione;

					if (agente == 255 && locazione == general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI) // 15 timer
						RitornoV = "";

					if (agente == 255 && locazione >= 0 && locazione <= general.MAX_NUM_TASTIERE-1)  //15
						RitornoV = "";
					break;
				// Event 11 has no telephone, timer or keypad-only cases, so those combinations
				// keep "".
				case 11:
					if (agente == 255 && locazione == 255)
						RitornoV = "";

					if (agente >= 0 && agente <= general.MAX_NUM_CODICI-1 && locazione >= 0 && locazione <= general.MAX_NUM_TASTIERE-1)
						RitornoV = _Tag_Ram.Descrizioni.codici[agente].descrizione;

					if (agente >= 0 && agente < general.MAX_NUM_CHIAVI-1 && locazione >= general.MAX_NUM_TASTIERE && locazione <= general.MAX_NUM_TASTIERE + (general.MAX_NUM_PROXI-1))
						RitornoV = _Tag_Ram.Descrizioni.chiavi[agente].descrizione;

					break;
				    /* EST ERSONALIZZALE */
				case 19:

                    // For event 19, keypad codes show no agent name, while keys on a reader show
                    // the key name.
                    if (agente >= 0 && agente <= general.MAX_NUM_CODICI && locazione >= 0 && locazione <= general.MAX_NUM_TASTIERE-1)
                        RitornoV = "";

					if (agente >= 0 && agente <= general.MAX_NUM_CHIAVI && locazione >= general.MAX_NUM_TASTIERE && locazione <= general.MAX_NUM_TASTIERE + (general.MAX_NUM_PROXI-1))
						RitornoV = _Tag_Ram.Descrizioni.chiavi[agente].descrizione;

					break;
                
                default:
                     // Selector values: 1 logical zones, 3 codes, 4 keys, 5 telephone, 6 timers, 7
                     // a fixed label, 8 expanders, 9 keypads, 10 readers. Any other value,
                     // including 0 and 2, leaves "".
                     switch (TabellaLogger[evento,0])
                     {
                        case 1:
                             RitornoV = _Tag_Ram.Descrizioni.logici[agente].descrizione;
				        break;
			            case 3:
				            RitornoV = _Tag_Ram.Descrizioni.codici[agente].descrizione;
				        break;
                        case 4:
                            RitornoV = _Tag_Ram.Descrizioni.chiavi[agente].descrizione;
				        break;
                        case 5:
                            RitornoV = _Tag_Ram.Descrizioni.telefono[agente].descrizione;
				        break;
                        case 6:
                            RitornoV = _Tag_Ram.Descrizioni.timers[agente].descrizione;
				        break;
                        case 7:
                            RitornoV = StringheFunct.CercaStringa(9150, _DatiGlobali.StringheGlobali, 125, true);
				        break;
                        case 8:
                            RitornoV = _Tag_Ram.Descrizioni.expander[agente].descrizione;
				        break;
                        case 9:
                            RitornoV = _Tag_Ram.Descrizioni.tastiere[agente].descrizione;
				        break;
                        case 10:
                            RitornoV = _Tag_Ram.Descrizioni.proxi[agente].descrizione;
				        break;
                     }
                break;
			}
			return RitornoV;

		}
		/// <summary>
		/// TabellaCategorie gives the event's category number. Category 3 reads group 9374 at
		/// offset 103.
		/// </summary>
		private string TrovaCategoria(byte evento)
		{
            return StringheFunct.CercaStringa(9374, _DatiGlobali.StringheGlobali, 100 + TabellaCategorie[evento], true);
		}
		/// <summary>
		/// Builds the location column (where the event happened), using the same special events and
		/// last-match-wins ladders as TrovaAgente. Other events use TabellaLogger[evento,1] to pick
		/// the table. Readers are numbered after keypads, so location MAX_NUM_TASTIERE + 2 reads
		/// proxi[2].
		/// </summary>
		private string TrovaLocazione(byte evento, byte agente, byte locazione)
		{
		    string RitornoV;

		    RitornoV = "";

			switch (evento) {
			    //spec location
				case 5:
					// For event 5 the location byte holds a user-code index; 255 means no code is
					// named.
					if (locazione == 255)
					    RitornoV = ""; // alarm code
					else
					    RitornoV = _Tag_Ram.Descrizioni.codici[locazione].descrizione;////Alarm code !!
					break;
				case 7: // TASTIERA SU UTENTE S
					if (agente == 255 && locazione == 255)
					    RitornoV = "";

					if (locazione == 255 && agente != 255)
					    RitornoV = "";



					// Code on a keypad names the keypad; key on a reader names the reader, after
					// subtracting the keypad count.
					if (agente >= 0 && agente <= general.MAX_NUM_CODICI && locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)
						RitornoV = _Tag_Ram.Descrizioni.tastiere[locazione].descrizione;

					if (agente >= 0 && agente <= general.MAX_NUM_CHIAVI && locazione >= general.MAX_NUM_TASTIERE && locazione <= general.MAX_NUM_TASTIERE + (general.MAX_NUM_PROXI-1))
						RitornoV = _Tag_Ram.Descrizioni.proxi[locazione-general.MAX_NUM_TASTIERE].descrizione;

					// Telephone (254) and timer locations have no place name, so they clear any
					// earlier match.
					if (locazione == 254)
					    RitornoV = "";

					if (agente == 255 && locazione == general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI) // 15 timer
					    RitornoV = "";

					// Agent 255 at a keypad location still names the keypad.
					if (agente == 255 && locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)  //15
						RitornoV = _Tag_Ram.Descrizioni.tastiere[locazione].descrizione;
					break;

				case 8: // TASTIERA SU UTENTE NON S

					if (agente == 255 && locazione == 255)
					    RitornoV = "";

					if (agente >= 0 && agente <= general.MAX_NUM_CODICI && locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)
						RitornoV = _Tag_Ram.Descrizioni.tastiere[locazione].descrizione;

					if (agente >= 0 && agente <= general.MAX_NUM_CHIAVI && locazione >= general.MAX_NUM_TASTIERE && locazione <= general.MAX_NUM_TASTIERE + (general.MAX_NUM_PROXI-1))
						RitornoV = _Tag_Ram.Descrizioni.proxi[locazione-general.MAX_NUM_TASTIERE].descrizione;

					if (locazione == 254)
					    RitornoV = "";

                    if (agente == 255 && locazione == general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI) // 15 timer
					    RitornoV = "";

					if (agente == 255 && locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)  //15
						RitornoV = _Tag_Ram.Descrizioni.tastiere[locazione].descrizione;
					break;
				case 11: // TASTIERA SU UTENTE INT

					if (agente == 255 && locazione == 255)
					    RitornoV = "";

					// Agent 255 names the keypad only when the location is within the keypad
					// range; otherwise the earlier result stands.
					if (agente == 255 && locazione != 255)
					    if (locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)
					        RitornoV = _Tag_Ram.Descrizioni.tastiere[locazione].descrizione;

					if (agente >= 0 && agente <= general.MAX_NUM_CODICI && locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)
						RitornoV = _Tag_Ram.Descrizioni.tastiere[locazione].descrizione;
					if (agente >= 0 && agente <= general.MAX_NUM_CHIAVI && locazione >= general.MAX_NUM_TASTIERE && locazione <= general.MAX_NUM_TASTIERE + (general.MAX_NUM_PROXI-1))
						RitornoV = _Tag_Ram.Descrizioni.proxi[locazione-general.MAX_NUM_TASTIERE].descrizione;
					break;
				case 19: // TASTIERA SU UTENTE EXT
				    // Event 19 has no 255, telephone or timer cases, so those locations keep "".
				    if (agente >= 0 && agente <= general.MAX_NUM_CODICI && locazione >= 0 && locazione < general.MAX_NUM_TASTIERE)
				        RitornoV = _Tag_Ram.Descrizioni.tastiere[locazione].descrizione;

					if (agente >= 0 && agente <= general.MAX_NUM_CHIAVI && locazione >= general.MAX_NUM_TASTIERE && locazione <= general.MAX_NUM_TASTIERE + (general.MAX_NUM_PROXI-1))
						RitornoV = _Tag_Ram.Descrizioni.proxi[locazione-general.MAX_NUM_TASTIERE].descrizione;
					break;

				case 42:
					// Event 42: location 255 gives no place; any other value indexes the keypad
					// table directly.
					if (locazione == 255)
						RitornoV = "";
					else
						RitornoV = _Tag_Ram.Descrizioni.tastiere[locazione].descrizione; //
					break;

				default:
                    // Same selector values as TrovaAgente column 0, but applied to the location
                    // byte.
                    switch (TabellaLogger[evento,1])
                    {
                        case 1:
				            RitornoV = _Tag_Ram.Descrizioni.logici[locazione].descrizione;
				        break;
			            case 3:
				            RitornoV = _Tag_Ram.Descrizioni.codici[locazione].descrizione;
				        break;
                        case 4:
                            RitornoV = _Tag_Ram.Descrizioni.chiavi[locazione].descrizione;
				        break;
                        case 5:
                            RitornoV = _Tag_Ram.Descrizioni.telefono[locazione].descrizione;
				        break;
                        case 6:
                            RitornoV = _Tag_Ram.Descrizioni.timers[locazione].descrizione;
				        break;
                        case 7:
                            RitornoV = StringheFunct.CercaStringa(9150, _DatiGlobali.StringheGlobali, 125, true);
				        break;
                        case 8:
                            RitornoV = _Tag_Ram.Descrizioni.expander[locazione].descrizione;
				        break;
                        case 9:
                            // Location 255 gives the fixed string 9354. Only this branch catches a
                            // failed keypad lookup and turns it into "".
                            try
                            {
                                if (locazione == 255)
                                    RitornoV = StringheFunct.CercaStringa(9354, _DatiGlobali.StringheGlobali, 0, true);  
                                else      
                                    RitornoV = _Tag_Ram.Descrizioni.tastiere[locazione].descrizione;
                            }
                            catch
                            {
                                RitornoV = "";
                            }


				        break;
                        case 10:
                            RitornoV = _Tag_Ram.Descrizioni.proxi[locazione].descrizione;
				        break;
                    }
				break;
			}
			return RitornoV;

		}

	    /// <summary>
	    /// 255 means unset and prints two spaces, keeping the column width of the zero-padded form;
	    /// 7 prints "07".
	    /// </summary>
	    private string CodificaTimerToString(byte MyVal)
        {
            if (MyVal == 255)
                return "  ";
            else
                return MyVal.ToString("00");
        }
        /// <summary>
        /// Same as above but shown 1-based, so 4 prints "05". The largest value reaching the
        /// conversion is 254, which gives 255 and fits in a byte.
        /// </summary>
        private string CodificaTimerToString1(byte MyVal)
        {
            if (MyVal == 255)
                return "  ";
            else
                return Convert.ToByte(MyVal + 1).ToString("00");
        }
        /// <summary>
        /// Zone type 2 reads group 9064 at offset 102.
        /// </summary>
        private string CodificaTipoZona(byte MyTipoZona)
        {
            return StringheFunct.CercaStringa(9064, _DatiGlobali.StringheGlobali, 100 + MyTipoZona, true);
        }
        /// <summary>
        /// Balancing value 1 reads group 9073 at offset 101.
        /// </summary>
        private string CodificaBilanciamentoZona(byte MyBilanciamentoZona)
        {
            return StringheFunct.CercaStringa(9073, _DatiGlobali.StringheGlobali, 100 + MyBilanciamentoZona, true);
        }
        /// <summary>
        /// Value 0 reads group 9306 at offset 100.
        /// </summary>
        private string CodificaTapparellaInerzialeZona(byte MyTappIn)
        {
            return StringheFunct.CercaStringa(9306, _DatiGlobali.StringheGlobali, 100 + MyTappIn, true);
        }
        /// <summary>
        /// Type 0 prints the literal "0". Types 2 to 5 map to offsets 101 to 104, one below 100
        /// plus the type. Type 1 and all other values give "".
        /// </summary>
        private string CodificaDescrizioneTipoRadio(byte TipoRadio)
        {
            switch (TipoRadio)
            {
                case 0x00:
                    return "0";
                case 0x02:
                    return StringheFunct.CercaStringa(9425, _DatiGlobali.StringheGlobali, 101, true);
                case 0x03:
                    return StringheFunct.CercaStringa(9425, _DatiGlobali.StringheGlobali, 102, true);
                case 0x04:
                    return StringheFunct.CercaStringa(9425, _DatiGlobali.StringheGlobali, 103, true);
                case 0x05:
                    return StringheFunct.CercaStringa(9425, _DatiGlobali.StringheGlobali, 104, true);
                default:
                    return "";
            }
        }
        /// <summary>
        /// Values 0 to 2 map straight to offsets 100 to 102; anything else gives "".
        /// </summary>
        private string CodificaDescrizioneTipoAmpolla(byte TipoAmpolla)
        {
            switch (TipoAmpolla)
            {
                case 0x00:
                    return StringheFunct.CercaStringa(9428, _DatiGlobali.StringheGlobali, 100, true);
                case 0x01:
                    return StringheFunct.CercaStringa(9428, _DatiGlobali.StringheGlobali, 101, true);
                case 0x02:
                    return StringheFunct.CercaStringa(9428, _DatiGlobali.StringheGlobali, 102, true);
                default:
                    return "";
            }
        }
        /// <summary>
        /// Bit 7 takes priority over bit 6, so 0xC0 gives 1, 0x40 gives 2 and 0x00 gives 0.
        /// </summary>
        private byte TapparellaInerziale(byte appo)
        {
            if (myLib.general.IsBitSet(appo, 7))
                return 1;
            else if (myLib.general.IsBitSet(appo, 6))
                return 2;

            return 0;
        }
        /// <summary>
        /// Menu entry value 5 reads group 9377 at offset 105.
        /// </summary>
        private string CodificaIngressoMenuUtente(byte MyAppo)
        {
            return StringheFunct.CercaStringa(9377, _DatiGlobali.StringheGlobali, 100 + MyAppo, true);
        }
        /// <summary>
        /// Timer numbers are 1-based, so 0 shows "-" and 2 reads timers[1].
        /// </summary>
        private string CodificaTimer(byte MyTimer)
        {
            if (MyTimer == 0)
                return "-";
            else
                return _Tag_Ram.Descrizioni.timers[MyTimer - 1].descrizione;
        }

		/******************************* EVENTI ********************************/
		private string CodificaDescrizioneEventi(int dettaglio, int i)
		{
            // The detail code chooses the description table, and i is the 0-based index into it.
            // Zone tables are trimmed; area, code, key, keypad, reader, telephone and timer names
            // are not. A detail matching no test reads group 9150 at offset 126 plus i. Any
            // exception, such as an index beyond a table, returns "".
            try
            {
				if (dettaglio == general.IDX_ALLARME_ZONA)
					return _Tag_Ram.Descrizioni.logici[i].descrizione.Trim();
				if (dettaglio == general.IDX_SABOTAGGIO_TERMINALE)
					return _Tag_Ram.Descrizioni.logici[i].descrizione.Trim();
				if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_TOTALE)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_SABOTAGGIO_PARTIZIONE)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_ESCLUSIONE_ZONA)
					return _Tag_Ram.Descrizioni.logici[i].descrizione.Trim();
				if (dettaglio == general.IDX_PARTIZIONE_NON_PRONTA_INS)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE_STAY)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_INSERIMENTO_EFF_PART)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_INSERIMENTO_EFF_PART_STAY)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_RESET_PARTIZIONE)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_TEMPO_DI_USCITA_PARTIZIONE)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_TEMPO_DI_INGRESSO_PARTIZIONE)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_TEMPO_DI_PREAVVISO_PARTIZIONE)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_CAMPANELLO_PARTIZIONE)
					return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_UTENTE)
					return _Tag_Ram.Descrizioni.codici[i].descrizione;
				if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_VALIDA)
					return _Tag_Ram.Descrizioni.chiavi[i].descrizione;
				if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA)
					return _Tag_Ram.Descrizioni.tastiere[i].descrizione;
				if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE)
					return _Tag_Ram.Descrizioni.proxi[i].descrizione;
                if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE)
                    return _Tag_Ram.Descrizioni.aree[i].descrizione;
                if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE)
                    return _Tag_Ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_TELEFONATA_FALLITA)
					return _Tag_Ram.Descrizioni.telefono[i].descrizione;
				if (dettaglio == general.IDX_TIMER)
					return _Tag_Ram.Descrizioni.timers[i].descrizione;
				// Super-key entries show the fixed label plus a 1-based three-digit number, so i =
				// 4 gives the label followed by "005".
				if (dettaglio == general.IDX_SUPERTASTO)
					return StringheFunct.CercaStringa(9150, _DatiGlobali.StringheGlobali, 125, true) + " " + (i+1).ToString("000");
				return StringheFunct.CercaStringa(9150, _DatiGlobali.StringheGlobali, 126 + i, true); // event
            }
            catch { return ""; }
		}
	}
}
