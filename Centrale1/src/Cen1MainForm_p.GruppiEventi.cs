/*
 * Builds the column groups of the "evento" band in the ugEventi grid and fills tooltips in the
 * events, parameters and outputs grids. Each Imposta method covers one category: voice
 * communicator, SMS, CID, outputs or options. It colours the category's groups, sets captions from
 * the string table in _DatiGlobali, and moves the numbered columns into groups that start hidden.
 * These methods need the band's keyed columns to exist already, and the voice method also needs a
 * "comvoc" group to exist. VerificaDatiProgrammati reports whether one event record in _RamGlobale
 * holds any data for a category. The tooltip methods take their text from the string table or from
 * the message, phone-book and output descriptions in _RamGlobale.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using myLib;
using global;

namespace Centrale1
{
    // ------------------------------------------ FUNZIONI -------------------------------------
    public partial class Cen1MainForm_p : System.Windows.Forms.Form
    {
        /// <summary>
        /// Applies a light blue to the existing "comvoc" group and builds two hidden groups: voice
        /// messages (8 columns) and phone numbers (10 columns). The "comvoc" group is read by key
        /// and is not created here, so it must already exist or the indexer fails.
        /// </summary>
        private void ImpostaGruppoComunicatoreVocale()
        {
            Color coloregruppo = default(Color);
            coloregruppo = Color.SkyBlue;
            // SkyBlue is (135, 206, 235), so adding 50 to red gives (185, 206, 235). The sum stays
            // below 255, so Color.FromArgb accepts it without an ArgumentException.
            coloregruppo = Color.FromArgb(coloregruppo.R + 50, coloregruppo.G, coloregruppo.B);
            ugEventi.DisplayLayout.Bands["evento"].Groups["comvoc"].Header.Appearance.BackColor = coloregruppo;
            ugEventi.DisplayLayout.Bands["evento"].Groups["comvoc"].CellAppearance.BackColor = coloregruppo;

            UltraGridGroup myGroup = null;

            String tempcampo = StringheFunct.CercaStringa(3070, _DatiGlobali.StringheGlobali, 0, true);
            // Puts a line break before the first space so the header shows two lines. "ab cd"
            // becomes "ab\n cd", and the space stays at the start of the second line. The header
            // is left as it is when there is no space (IndexOf returns -1) or when the space is
            // the first character (0).
            int tempint = tempcampo.IndexOf(" ", 0);
            if (tempint > 0) tempcampo = tempcampo.Insert(tempint, "\n");
            ugEventi.DisplayLayout.Bands["evento"].Columns["comvoc"].Header.Caption = tempcampo;
            ugEventi.DisplayLayout.Bands["evento"].Columns["comvoc"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;

            // The SkyBlue-derived colour is still in coloregruppo here, so the message group
            // matches the "comvoc" group.
            myGroup = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("messaggivocali", StringheFunct.CercaStringa(3014, _DatiGlobali.StringheGlobali, 0, true));
            myGroup.Header.Appearance.BackColor = coloregruppo;
            myGroup.CellAppearance.BackColor = coloregruppo;
            myGroup.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Moves columns mess1..mess8 into the group at visible positions 1..8 on level 0. Each
            // header is just its number; the message description goes into the column tooltip
            // later, in CaricaToolTipEventi.
            for (byte i = 0; i < 8; i++)
            {
                myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["mess" + general.ConvertiToInt16(i + 1)], (short)(i + 1), 0);
                ugEventi.DisplayLayout.Bands["evento"].Columns["mess" + general.ConvertiToInt16(i + 1)].Header.Caption = general.ConvertiToString(i + 1);
            }
            // The group is created hidden, and nothing in this method makes it visible.
            myGroup.Hidden = true;


            myGroup = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("numeritel", StringheFunct.CercaStringa(3090, _DatiGlobali.StringheGlobali, 0, true));
            coloregruppo = Color.FromArgb(121, 182, 215);
            myGroup.Header.Appearance.BackColor = coloregruppo;
            myGroup.CellAppearance.BackColor = coloregruppo;
            myGroup.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Columns vocnumtel1..vocnumtel10 get positions 1..10 and plain numeric headers.
            // CaricaToolTipEventi later maps the suffix to a phone-book entry.
            for (byte i = 0; i < 10; i++)
            {
                myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["vocnumtel" + general.ConvertiToInt16(i + 1)], (short)(i + 1), 0);
                ugEventi.DisplayLayout.Bands["evento"].Columns["vocnumtel" + general.ConvertiToInt16(i + 1)].Header.Caption = general.ConvertiToString(i + 1);
            }
            myGroup.Hidden = true;
        }

        /// <summary>
        /// Sets up the SMS part. Unlike the voice method, it creates the "comsms" group itself,
        /// gives it an empty caption and puts only the comsms column in it. It then builds two
        /// hidden groups: the message group and the ten SMS phone numbers.
        /// </summary>
        private void ImpostaGruppoComunicatoreSms()
        {
            Color coloregruppo = default(Color);

            coloregruppo = Color.PowderBlue;
            UltraGridGroup myGroup = null;

            String tempcampo = StringheFunct.CercaStringa(3071, _DatiGlobali.StringheGlobali, 0, true);
            int tempint = tempcampo.IndexOf(" ", 0);
            // Same header split as the voice column: a line break goes before the first space, but
            // only when that space is not at index 0.
            if (tempint > 0) tempcampo = tempcampo.Insert(tempint, "\n");
            ugEventi.DisplayLayout.Bands["evento"].Columns["comsms"].Header.Caption = tempcampo;
            ugEventi.DisplayLayout.Bands["evento"].Columns["comsms"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;

            myGroup = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("comsms", "");
            myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["comsms"]);
            myGroup.Header.Appearance.BackColor = coloregruppo;
            myGroup.CellAppearance.BackColor = coloregruppo;

            myGroup = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("smsmess", "");
            myGroup.Header.Appearance.BackColor = coloregruppo;
            ugEventi.DisplayLayout.Bands["evento"].Columns["smsmess"].Header.Caption = StringheFunct.CercaStringa(3009, _DatiGlobali.StringheGlobali, 0, true);
            myGroup.CellAppearance.BackColor = coloregruppo;
            myGroup.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // smsmess is one column with no numeric suffix. This is why CaricaToolTipEventi
            // excludes it from the message tooltips.
            myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["smsmess"], 1, 0);
            myGroup.Hidden = true;

            coloregruppo = Color.FromArgb(122, 204, 214);
            myGroup = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("smsnumeritel", StringheFunct.CercaStringa(3090, _DatiGlobali.StringheGlobali, 0, true));
            myGroup.Header.Appearance.BackColor = coloregruppo;
            myGroup.CellAppearance.BackColor = coloregruppo;
            myGroup.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            for (byte i = 0; i < 10; i++)
            {
                // smsnumtel1..smsnumtel10 use the same suffix scheme as the voice numbers, so they
                // get tooltips from the same phone-book entries.
                myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["smsnumtel" + general.ConvertiToInt16(i + 1)], (short)(i + 1), 0);
                ugEventi.DisplayLayout.Bands["evento"].Columns["smsnumtel" + general.ConvertiToInt16(i + 1)].Header.Caption = general.ConvertiToString(i + 1);
            }
            myGroup.Hidden = true;
        }

        /// <summary>
        /// Sets up the CID part: the "comcid" group, a hidden "codici" group with class, event and
        /// qualifier columns, and a hidden group of ten CID phone numbers.
        /// </summary>
        private void ImpostaGruppoComunicatoreCID()
        {
            Color coloregruppo = default(Color);

            coloregruppo = Color.LightGray;
            UltraGridGroup myGroup = null;

            String tempcampo = StringheFunct.CercaStringa(3072, _DatiGlobali.StringheGlobali, 0, true);
            int tempint = tempcampo.IndexOf(" ", 0);
            // Header split before the first space, as in the other communicator columns.
            if (tempint > 0) tempcampo = tempcampo.Insert(tempint, "\n");
            ugEventi.DisplayLayout.Bands["evento"].Columns["comcid"].Header.Caption = tempcampo;
            ugEventi.DisplayLayout.Bands["evento"].Columns["comcid"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;

            myGroup = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("comcid", "");
            myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["comcid"]);
            ugEventi.DisplayLayout.Bands["evento"].Groups["comcid"].Header.Appearance.BackColor = coloregruppo;
            ugEventi.DisplayLayout.Bands["evento"].Groups["comcid"].CellAppearance.BackColor = coloregruppo;


            myGroup = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("codici", "");
            myGroup.Header.Appearance.BackColor = coloregruppo;
            myGroup.CellAppearance.BackColor = coloregruppo;
            myGroup.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // The positions given (classcode 2, eventcode 1, qual 3) set the display order
            // eventcode, classcode, qual, whatever order the columns are added in.
            myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["classcode"], 2, 0);
            myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["eventcode"], 1, 0);
            myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["qual"], 3, 0);
            ugEventi.DisplayLayout.Bands["evento"].Columns["eventcode"].Header.Caption = StringheFunct.CercaStringa(3075, _DatiGlobali.StringheGlobali, 0, true);
            ugEventi.DisplayLayout.Bands["evento"].Columns["classcode"].Header.Caption = StringheFunct.CercaStringa(3076, _DatiGlobali.StringheGlobali, 0, true);
            ugEventi.DisplayLayout.Bands["evento"].Columns["qual"].Header.Caption = StringheFunct.CercaStringa(3077, _DatiGlobali.StringheGlobali, 0, true);
            myGroup.Hidden = true;
            // classcode is bound to the value list from GetValueListClassiCid. With
            // DropDownValidate, edits must match an entry of that list.
            ugEventi.DisplayLayout.Bands["evento"].Columns["classcode"].ValueList = GetValueListClassiCid();
            ugEventi.DisplayLayout.Bands["evento"].Columns["classcode"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;


            coloregruppo = Color.Silver;
            myGroup = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("cidnumeritel", StringheFunct.CercaStringa(3090, _DatiGlobali.StringheGlobali, 0, true));
            myGroup.Header.Appearance.BackColor = coloregruppo;
            myGroup.CellAppearance.BackColor = coloregruppo;
            myGroup.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            for (byte i = 0; i < 10; i++)
            {
                // Positions here run from 4 to 13 (i + 4), while the SMS and voice number groups
                // start at 1.
                myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["cidnumtel" + general.ConvertiToInt16(i + 1)], (short)(i + 4), 0);
                ugEventi.DisplayLayout.Bands["evento"].Columns["cidnumtel" + general.ConvertiToInt16(i + 1)].Header.Caption = general.ConvertiToString(i + 1);
            }
            myGroup.Hidden = true;
        }

        /// <summary>
        /// Sets up the outputs part: the "uscite" group, then two hidden groups of five columns
        /// each, outon1..outon5 and outoff1..outoff5, in two different almond tones.
        /// </summary>
        private void ImpostaGruppoUscite()
        {
            Color coloregruppo = default(Color);
            coloregruppo = Color.BlanchedAlmond;
            UltraGridGroup myGroup = null;

            ugEventi.DisplayLayout.Bands["evento"].Columns["uscite"].Header.Caption = StringheFunct.CercaStringa(3073, _DatiGlobali.StringheGlobali, 0, true);
            ugEventi.DisplayLayout.Bands["evento"].Columns["uscite"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;

            myGroup = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("uscite", "");
            myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["uscite"]);
            ugEventi.DisplayLayout.Bands["evento"].Groups["uscite"].Header.Appearance.BackColor = coloregruppo;
            ugEventi.DisplayLayout.Bands["evento"].Groups["uscite"].CellAppearance.BackColor = coloregruppo;

            myGroup = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("on", StringheFunct.CercaStringa(3078, _DatiGlobali.StringheGlobali, 0, true));
            myGroup.Header.Appearance.BackColor = coloregruppo;
            myGroup.CellAppearance.BackColor = coloregruppo;
            myGroup.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            for (byte i = 0; i < 5; i++)
            {
                // The numeric suffix of outon/outoff is later used by CaricaToolTipEventi to pick
                // output description suffix − 1. For example, outoff3 maps to Uscite.Uscita[2].
                myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["outon" + general.ConvertiToInt16(i + 1)], (short)(i + 1), 0);
                ugEventi.DisplayLayout.Bands["evento"].Columns["outon" + general.ConvertiToInt16(i + 1)].Header.Caption = general.ConvertiToString(i + 1);
            }
            myGroup.Hidden = true;

            coloregruppo = Color.NavajoWhite;
            myGroup = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("off", StringheFunct.CercaStringa(3079, _DatiGlobali.StringheGlobali, 0, true));
            myGroup.Header.Appearance.BackColor = coloregruppo;
            myGroup.CellAppearance.BackColor = coloregruppo;
            myGroup.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            for (byte i = 0; i < 5; i++)
            {
                myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["outoff" + general.ConvertiToInt16(i + 1)], (short)(i + 1), 0);
                ugEventi.DisplayLayout.Bands["evento"].Columns["outoff" + general.ConvertiToInt16(i + 1)].Header.Caption = general.ConvertiToString(i + 1);
            }
            myGroup.Hidden = true;
        }

        /// <summary>
        /// Sets up the options part: the "opzioni" group, plus a hidden "descropt" group with five
        /// flag columns whose headers are wrapped with StringheFunct.WrapText.
        /// </summary>
        private void ImpostaGruppoOpzioni()
        {
            Color coloregruppo = default(Color);
            coloregruppo = Color.LavenderBlush;
            UltraGridGroup myGroup = null;

            ugEventi.DisplayLayout.Bands["evento"].Columns["opzioni"].Header.Caption = StringheFunct.CercaStringa(3074, _DatiGlobali.StringheGlobali, 0, true);
            ugEventi.DisplayLayout.Bands["evento"].Columns["opzioni"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;

            myGroup = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("opzioni", "");
            myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["opzioni"]);
            ugEventi.DisplayLayout.Bands["evento"].Groups["opzioni"].Header.Appearance.BackColor = coloregruppo;
            ugEventi.DisplayLayout.Bands["evento"].Groups["opzioni"].CellAppearance.BackColor = coloregruppo;

            // The "descropt" caption reuses string 3074, the same text as the opzioni column
            // header, but wrapped.
            myGroup = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("descropt", StringheFunct.WrapText(StringheFunct.CercaStringa(3074, _DatiGlobali.StringheGlobali, 0, true)));
            ugEventi.DisplayLayout.Bands["evento"].Columns["forzaselPSTN"].Header.Caption = StringheFunct.WrapText(StringheFunct.CercaStringa(3080, _DatiGlobali.StringheGlobali, 0, true));
            ugEventi.DisplayLayout.Bands["evento"].Columns["forzaselGSM"].Header.Caption = StringheFunct.WrapText(StringheFunct.CercaStringa(3081, _DatiGlobali.StringheGlobali, 0, true));
            ugEventi.DisplayLayout.Bands["evento"].Columns["canccoda"].Header.Caption = StringheFunct.WrapText(StringheFunct.CercaStringa(3082, _DatiGlobali.StringheGlobali, 0, true));
            ugEventi.DisplayLayout.Bands["evento"].Columns["forzasegper"].Header.Caption = StringheFunct.WrapText(StringheFunct.CercaStringa(3083, _DatiGlobali.StringheGlobali, 0, true));
            ugEventi.DisplayLayout.Bands["evento"].Columns["nonsel"].Header.Caption = StringheFunct.WrapText(StringheFunct.CercaStringa(3084, _DatiGlobali.StringheGlobali, 0, true));
            // The columns are added without positions, so they appear in the order they are added
            // here.
            myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["forzaselPSTN"]);
            myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["forzaselGSM"]);
            myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["canccoda"]);
            myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["forzasegper"]);
            myGroup.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["nonsel"]);
            myGroup.Header.Appearance.BackColor = coloregruppo;
            myGroup.CellAppearance.BackColor = coloregruppo;
            myGroup.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            myGroup.Hidden = true;
        }

        // "quale": 0=comunicatore vocale;  1=comunicatore sms;  2=comunicatore cid;  3=uscite;  4=opzioni
        private bool VerificaDatiProgrammati(byte quale, int evento)
        {
            // Each case returns true when any field of the event record differs from its "not set"
            // value. The operands are joined with the non-short-circuit |, so every field is read
            // even after one is found set.
            switch (quale)
            {
                case 0:
                    if ((_RamGlobale.Eventi.Evento[evento].voc_mess != 0) | (_RamGlobale.Eventi.Evento[evento].voc_numtel != 0))
                        return true;
                    else
                        return false;
                case 1:
                    // For sms_mess, the unset value is 0xFF, not 0. A record with sms_mess = 0 and
                    // sms_numtel = 0 therefore counts as programmed.
                    if ((_RamGlobale.Eventi.Evento[evento].sms_mess != 0xFF) | (_RamGlobale.Eventi.Evento[evento].sms_numtel != 0))
                        return true;
                    else
                        return false;
                case 2:
                    // CID counts as programmed if it has an event code, a class code, any CID
                    // phone number, or the opzioni flag tested by general.IsBitSet with index 5.
                    if ((_RamGlobale.Eventi.Evento[evento].cid_eventcode != 0) | (_RamGlobale.Eventi.Evento[evento].cid_classcode != 0) | general.IsBitSet(_RamGlobale.Eventi.Evento[evento].opzioni, 5) | (_RamGlobale.Eventi.Evento[evento].cid_numtel != 0))
                        return true;
                    else
                        return false;
                case 3:
                    // outon and outoff are compared as whole values, so any set output in either
                    // direction makes this true.
                    if ((_RamGlobale.Eventi.Evento[evento].outon != 0) | (_RamGlobale.Eventi.Evento[evento].outoff != 0))
                        return true;
                    else
                        return false;
                case 4:
                    // The mask decides which opzioni bits count as an option. For model 1, OR-ing
                    // with 0xE0 hides bits 5–7, so any of bits 0–4 counts. For other models, 0xE2
                    // also hides bit 1. For example, opzioni = 0x22 gives 0xE2, which is true for
                    // model 1 (≠ 0xE0) and false for other models (= 0xE2).
                    if (_Cliente.Modello == 1)
                    {
                        if ((_RamGlobale.Eventi.Evento[evento].opzioni | 0xE0) != 0xE0)
                            return true;
                        else
                            return false;
                    }
                    else
                    {
                        if ((_RamGlobale.Eventi.Evento[evento].opzioni | 0xE2) != 0xE2)
                            return true;
                        else
                            return false;
                    }
                // Any value of quale above 4 reports nothing programmed.
                default:
                    return false;
            }
        }

        // quale=0 per tutti, 1 per i numeri telefonici, 2 per i messaggi, 3 per le uscite, 4 per gli eventi
        private void CaricaToolTipEventi(byte quale)
        {
            // For quale 0 or 4, sets the tooltip of cell 1 in each row. The column pass then
            // applies only the header tooltips selected by quale, so 4 touches rows only and 1–3
            // touch headers only.
            int i;
            string temp;
            int index;

            if (quale == 0 || quale == 4)
            {
                for (i = 0; i < ugEventi.Rows.Count; i++)
                {
                    // The string lookup offset is 200 plus the row index, so row 0 uses 200 and
                    // row 5 uses 205. This assumes rows are in event order.
                    ugEventi.Rows[i].Cells[1].ToolTipText = StringheFunct.CercaStringa(1000, _DatiGlobali.StringheGlobali, 200 + i, true);
                }
            }

            for (i = 0; i < ugEventi.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                temp = ugEventi.DisplayLayout.Bands[0].Columns[i].Key;
                if (quale == 0 || quale == 1)
                {
                    // Matches vocnumtel, smsnumtel and cidnumtel alike. The digits after "numtel"
                    // minus one select the phone-book entry, so "cidnumtel10" gives
                    // Substring("10") → 9 → NumTel[9]. All three number groups therefore share the
                    // same descriptions.
                    if (temp.Contains("numtel"))
                    {
                        index = temp.IndexOf("numtel");
                        index = general.ConvertiToInt32(temp.Substring(index + 6, temp.Length - index - 6)) - 1;
                        ugEventi.DisplayLayout.Bands[0].Columns[i].Header.ToolTipText = _RamGlobale.Agenda.NumTel[index].descrizione;
                    }
                }

                if (quale == 0 || quale == 2)
                {
                    // smsmess is excluded because it has no numeric suffix, and converting its
                    // empty remainder would not give an index. "mess7" gives 7 − 1 = 6 →
                    // Messaggio[6].
                    if (temp.Contains("mess") && !temp.Contains("smsmess"))
                    {
                        index = temp.IndexOf("mess");
                        index = general.ConvertiToInt32(temp.Substring(index + 4, temp.Length - index - 4)) - 1;
                        ugEventi.DisplayLayout.Bands[0].Columns[i].Header.ToolTipText = _RamGlobale.Messaggi.Messaggio[index].Descrizione;
                    }
                }

                if (quale == 0 || quale == 3)
                {
                    if (temp.Contains("outon") || temp.Contains("outoff"))
                    {
                        string sTemp;
                        // outon is tested first. "outoff" does not contain "outon", so each key
                        // picks the right prefix, and the prefix length (5 or 6) sets where the
                        // digits start.
                        if (temp.Contains("outon")) sTemp = "outon";
                        else sTemp = "outoff";
                        index = temp.IndexOf(sTemp);
                        index = general.ConvertiToInt32(temp.Substring(index + sTemp.Length, temp.Length - index - sTemp.Length)) - 1;
                        ugEventi.DisplayLayout.Bands[0].Columns[i].Header.ToolTipText = _RamGlobale.Uscite.Uscita[index].Descrizione;
                    }
                }
            }
        }

        /// <summary>
        /// For each top-level row of ugParametri, walks the rows of its first child band. Only rows
        /// whose Tag is non-null get a "descr" tooltip.
        /// </summary>
        private void CaricaToolTipParametri()
        {
            for (int i = 0; i < ugParametri.Rows.Count; i++)
            {
                for (int j = 0; j < ugParametri.Rows[i].ChildBands[0].Rows.Count; j++)
                    if (ugParametri.Rows[i].ChildBands[0].Rows[j].Tag != null)
                        ugParametri.Rows[i].ChildBands[0].Rows[j].Cells["descr"].ToolTipText = StringheFunct.CercaStringa(3020, _DatiGlobali.StringheGlobali, 200 + Convert.ToInt16(ugParametri.Rows[i].ChildBands[0].Rows[j].Tag), true);

            }
        }

        private void CaricaToolTipUscite()
        {
            // Every row of ugUscite gets the same two tooltips: one on the "ingaprichiudi" cell
            // and one on the "btnleggires" cell.
            for (int i = 0; i < ugUscite.Rows.Count; i++)
            {
                ugUscite.Rows[i].Cells["ingaprichiudi"].ToolTipText = StringheFunct.CercaStringa(3136, _DatiGlobali.StringheGlobali, 0, true);
                ugUscite.Rows[i].Cells["btnleggires"].ToolTipText = StringheFunct.CercaStringa(3162, _DatiGlobali.StringheGlobali, 0, true);
            }
        }

        /// <summary>
        /// The body is empty, so a call changes nothing for any value of quale.
        /// </summary>
        private void CaricaToolTipFunzNumTel(byte quale)
        {
        }
    }
}
