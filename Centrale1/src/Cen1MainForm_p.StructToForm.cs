/*
 * Copies the device settings held in _RamGlobale onto the main form's grids and controls: SMS
 * texts, voice messages, option flags, outputs, phone book, caller-number functions, scheduled
 * events and access codes. Each data source is cleared and refilled with a fixed number of rows,
 * and the grid layout is then adjusted by row position, so the order of the adds and the later
 * Hidden and Tag lines depend on each other. Option flags are unpacked from the Opzioni and
 * opzioni_1 bytes into checkbox rows. Which rows exist depends on _Cliente.Firmware compared with
 * Centrale1.general.Release entries and on _Cliente.Modello. Helper methods run only after their
 * grid is filled, and window redraw stays locked for the whole rebuild.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Net.Mail;

using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using myLib;
using Infragistics.Shared;
namespace Centrale1
{
     partial class Cen1MainForm_p 
    {
        /// <summary>
        /// Rebuilds every section from scratch on each call, because each data source is cleared
        /// before it is filled. Calling it twice therefore gives the same rows rather than doubling
        /// them. The parameter grid is the one part whose shape changes with firmware and model.
        /// </summary>
        public void StructToForm()
        {


            // The wait cursor and LockWindowUpdate on the form handle bracket the whole rebuild,
            // so the many row adds do not repaint the form one by one. The lock is released only
            // by the LockWindowUpdate(IntPtr.Zero) call near the end of the method.
            Cursor.Current = Cursors.WaitCursor;
            LockWindowUpdate(this.Handle);
            
            // SMS
            udSms.Rows.Clear();
            // The single counter i is reused by every loop below.
            int i;
            for (i = 0; i < 10; i++)
            {

                // PadLeft(2) right-aligns the row number, so 1 shows as " 1" and 10 as "10". The
                // loop reads SmsCollection[0..9], so the collection must hold at least ten
                // entries.
                udSms.Rows.Add(new object[] { myLib.general.ConvertiToString(i + 1).PadLeft(2),_RamGlobale.Sms.SmsCollection[i].Descrizione,
                                                                        _RamGlobale.Sms.SmsCollection[i].Messaggio});
            }



            // Parlato
            udMessVoc.Rows.Clear();
            for (i = 0; i < 8; i++)
            {

                // Eight voice messages are listed, indexes 0 to 7 of Messaggio.
                udMessVoc.Rows.Add(new object[] { myLib.general.ConvertiToString(i + 1).PadLeft(2),_RamGlobale.Messaggi.Messaggio[i].Descrizione});
            }
            // Column 0 holds the generated row number, so it is locked against editing.
            udMessVoc.Band.Columns[0].ReadOnly = DefaultableBoolean.True;
            // The description cell of each message accepts at most 20 characters.
            ugMessVoc.DisplayLayout.Bands[0].Columns[1].MaxLength = 20;



            // Parametri
            udParametri.Rows.Clear();
	        byte b1, b2,b3;
	         
            // The cast keeps only the low 8 bits, so b1 is bits 0–7 of Opzioni and b2 is bits
            // 8–15. For example, Opzioni 0x4281 gives b1 = 0x81 and b2 = 0x42.
            b1 = (byte) _RamGlobale.Parametri.Opzioni;
	        b2=(byte) (_RamGlobale.Parametri.Opzioni >> 8);
            // b3 feeds only the rows that are gated on Release[2] and Modello == 1.
            b3 = _RamGlobale.Parametri.opzioni_1;
            
              // Eight parent rows in fixed order: strings 3112–3117 at indexes 0–5, then 3196 at
              // index 6 and 3118 at index 7. Every later Rows[n] access depends on this order.
              for (i=0;i<6;i++)
              {
                  udParametri.Rows.Add(new object[] { StringheFunct.CercaStringa ( 3112 + i, _DatiGlobali.StringheGlobali,0, true) });
              }
              udParametri.Rows.Add(new object[] { StringheFunct.CercaStringa(3196, _DatiGlobali.StringheGlobali, 0, true) });
              udParametri.Rows.Add(new object[] { StringheFunct.CercaStringa(3118, _DatiGlobali.StringheGlobali, 0, true) });

              // Child rows take a label, a "stato" bool and a "valore" value. A two-item array
              // fills "stato", so its "valore" cell is hidden. A three-item array passes false for
              // "stato" and fills "valore", so its "stato" cell is hidden instead.
              udParametri.Rows[0].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa(3020, _DatiGlobali.StringheGlobali, 114, true),myLib.general. IsBitSet (b2, 6)});
              udParametri.Rows[0].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa(3020, _DatiGlobali.StringheGlobali, 122, true),false, _RamGlobale.Parametri.temporitardo});
              ugParametri.DisplayLayout.Rows[0].ChildBands["param"].Rows[0].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[0].ChildBands["param"].Rows[0].Tag = 14;
              ugParametri.DisplayLayout.Rows[0].ChildBands["param"].Rows[1].Cells["stato"].Hidden = true;
              ugParametri.DisplayLayout.Rows[0].ChildBands["param"].Rows[1].Tag = 22;

              udParametri.Rows[1].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa(3020, _DatiGlobali.StringheGlobali, 107, true),myLib.general. IsBitSet (b1, 7)});
              udParametri.Rows[1].GetChildRows("param").Add(new object[] {StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 106, true),myLib.general. IsBitSet (b1, 6)});
              ugParametri.DisplayLayout.Rows[1].ChildBands["param"].Rows[0].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[1].ChildBands["param"].Rows[0].Tag = 7;
              ugParametri.DisplayLayout.Rows[1].ChildBands["param"].Rows[1].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[1].ChildBands["param"].Rows[1].Tag = 6;

              udParametri.Rows[2].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 103, true),myLib.general. IsBitSet (b1, 3)});
              udParametri.Rows[2].GetChildRows("param").Add(new object[] {StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 102, true),  myLib.general.IsBitSet (b1, 2)});
              ugParametri.DisplayLayout.Rows[2].ChildBands["param"].Rows[0].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[2].ChildBands["param"].Rows[0].Tag = 3;
              ugParametri.DisplayLayout.Rows[2].ChildBands["param"].Rows[1].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[2].ChildBands["param"].Rows[1].Tag = 2;

              udParametri.Rows[3].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 113, true), myLib.general. IsBitSet (b2, 5)});
              udParametri.Rows[3].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 112, true), myLib.general. IsBitSet (b2, 4)});
              udParametri.Rows[3].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 111, true),myLib.general. IsBitSet (b2, 3)});
              udParametri.Rows[3].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 125, true),false, _RamGlobale.Parametri.numerosquilli});
              // When this row is added, it becomes child index 4 of parent row 3 and reads bit 1
              // of opzioni_1.
              if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(Centrale1.general.Release[2]) && _Cliente.Modello == 1)
                  udParametri.Rows[3].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa(3206, _DatiGlobali.StringheGlobali, 0, true), myLib.general.IsBitSet(b3, 1) });

              ugParametri.DisplayLayout.Rows[3].ChildBands["param"].Rows[0].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[3].ChildBands["param"].Rows[0].Tag = 13;
              ugParametri.DisplayLayout.Rows[3].ChildBands["param"].Rows[1].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[3].ChildBands["param"].Rows[1].Tag = 12;
              ugParametri.DisplayLayout.Rows[3].ChildBands["param"].Rows[2].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[3].ChildBands["param"].Rows[2].Tag = 11;
              ugParametri.DisplayLayout.Rows[3].ChildBands["param"].Rows[3].Cells["stato"].Hidden = true;
              ugParametri.DisplayLayout.Rows[3].ChildBands["param"].Rows[3].Tag = (byte) 25;

              // Index 4 exists only if the Release[2] row above was added. The firmware condition
              // here must stay the same as the one at the add. The Modello == 1 check matches
              // the model test used when the row is added.
              if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(Centrale1.general.Release[2]))
              {
                  if (_Cliente.Modello == 1)
                  {
                      // limitazione GSM
                      ugParametri.DisplayLayout.Rows[3].ChildBands["param"].Rows[4].Cells["valore"].Hidden = true;
                      // The opzioni_1 rows use Tag 30 + bit: bit 1 gives 31 here, bit 0 gives 30
                      // and bit 2 gives 32 below.
                      ugParametri.DisplayLayout.Rows[3].ChildBands["param"].Rows[4].Tag = 31;

                  }
              }
              // Parent row 4 always gets b1 bits 0 and 1 and two value rows at indexes 0–3.
              // Indexes 4 and 5 exist only under the Release[2]/Modello == 1 condition.
              udParametri.Rows[4].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 100, true), myLib.general. IsBitSet (b1, 0)});
              udParametri.Rows[4].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 101, true), myLib.general. IsBitSet (b1, 1)});
              udParametri.Rows[4].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 123, true),false, _RamGlobale.Parametri.tentativichiam});
              udParametri.Rows[4].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 124, true), false, _RamGlobale.Parametri.ripetizionechiam});
              if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(Centrale1.general.Release[2]) && _Cliente.Modello == 1)
                  udParametri.Rows[4].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3205, _DatiGlobali.StringheGlobali, 0, true),myLib.general. IsBitSet (b3, 0)});
              if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(Centrale1.general.Release[2]) && _Cliente.Modello == 1)
                  udParametri.Rows[4].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3207, _DatiGlobali.StringheGlobali, 0, true),myLib.general. IsBitSet (b3, 2)});

              ugParametri.DisplayLayout.Rows[4].ChildBands["param"].Rows[0].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[4].ChildBands["param"].Rows[0].Tag = 0;
              ugParametri.DisplayLayout.Rows[4].ChildBands["param"].Rows[1].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[4].ChildBands["param"].Rows[1].Tag = 1;
              ugParametri.DisplayLayout.Rows[4].ChildBands["param"].Rows[2].Cells["stato"].Hidden = true;
              ugParametri.DisplayLayout.Rows[4].ChildBands["param"].Rows[2].Tag = 23;
              ugParametri.DisplayLayout.Rows[4].ChildBands["param"].Rows[3].Cells["stato"].Hidden = true;
              ugParametri.DisplayLayout.Rows[4].ChildBands["param"].Rows[3].Tag = 24;
              if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(Centrale1.general.Release[2]))
              {
                  if (_Cliente.Modello == 1)
                  {
                      // consenso modifica messaggio
                      ugParametri.DisplayLayout.Rows[4].ChildBands["param"].Rows[4].Cells["valore"].Hidden = true;
                      ugParametri.DisplayLayout.Rows[4].ChildBands["param"].Rows[4].Tag = 30;

                  }
              }
              if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(Centrale1.general.Release[2]))
              {
                  if (_Cliente.Modello == 1)
                  {
                      // attesa risposta chiamata
                      ugParametri.DisplayLayout.Rows[4].ChildBands["param"].Rows[5].Cells["valore"].Hidden = true;
                      ugParametri.DisplayLayout.Rows[4].ChildBands["param"].Rows[5].Tag = 32;

                  }
              }

              // Two value rows for togli_cifre and prefisso always take indexes 0 and 1.
              udParametri.Rows[5].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 116, true),false, _RamGlobale.Parametri.togli_cifre});
              udParametri.Rows[5].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 117, true),false, _RamGlobale.Parametri.prefisso});
              if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(Centrale1.general.Release[1]))
                  udParametri.Rows[5].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 109, true),myLib.general. IsBitSet (b2, 1)});
              ugParametri.DisplayLayout.Rows[5].ChildBands["param"].Rows[0].Cells["stato"].Hidden = true;
              ugParametri.DisplayLayout.Rows[5].ChildBands["param"].Rows[0].Tag = 16;
              ugParametri.DisplayLayout.Rows[5].ChildBands["param"].Rows[1].Cells["stato"].Hidden = true;
              ugParametri.DisplayLayout.Rows[5].ChildBands["param"].Rows[1].Tag = 17;
              if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(Centrale1.general.Release[1]))
              {
                  ugParametri.DisplayLayout.Rows[5].ChildBands["param"].Rows[2].Cells["valore"].Hidden = true;
                  ugParametri.DisplayLayout.Rows[5].ChildBands["param"].Rows[2].Tag = 9;
              }

              // parametri solo traspondentri
              if (myLib.general.ConvertiToDouble(_Cliente.Firmware) < myLib.general.ConvertiToDouble(Centrale1.general.Release[1]))
              {
                  udParametri.Rows[6].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 118, true),false, _RamGlobale.Parametri.CmdRichiestaResiduo});
                  ugParametri.DisplayLayout.Rows[6].ChildBands["param"].Rows[0].Cells["stato"].Hidden = true;
                  ugParametri.DisplayLayout.Rows[6].ChildBands["param"].Rows[0].Tag = 18;

              }
              else
              {
                  udParametri.Rows[6].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 110, true), myLib.general.IsBitSet(b2, 2) });
                  udParametri.Rows[6].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 127, true), false, _RamGlobale.Parametri.Limite_Cre });


                  ugParametri.DisplayLayout.Rows[6].ChildBands["param"].Rows[0].Cells["valore"].Hidden = true;
                  ugParametri.DisplayLayout.Rows[6].ChildBands["param"].Rows[0].Tag = 10;
                  ugParametri.DisplayLayout.Rows[6].ChildBands["param"].Rows[1].Cells["stato"].Hidden = true;
                  ugParametri.DisplayLayout.Rows[6].ChildBands["param"].Rows[1].Tag = (byte) 27;
              }

              // Parent row 7 starts with b1 bits 5 and 4 and b2 bit 7 (Tags 5, 4 and 15 below).
              // autobistabili goes in the "stato" column, since the array has only two items.
              udParametri.Rows[7].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 105, true), myLib.general. IsBitSet (b1, 5)});
              udParametri.Rows[7].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 104, true), myLib.general. IsBitSet (b1, 4)});
              udParametri.Rows[7].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 115, true), myLib.general. IsBitSet (b2, 7)});
              udParametri.Rows[7].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 126, true),_RamGlobale.Parametri.autobistabili});

              // From Release[1] on, two more rows are added at indexes 4 and 5. Both firmware
              // branches read b2 bit 0 and differ only in their label: string 3208 from Release[2]
              // on, otherwise 3020/108.
              if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(Centrale1.general.Release[1]))
              {
                  if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(Centrale1.general.Release[2])) {
                      udParametri.Rows[7].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa(3208, _DatiGlobali.StringheGlobali, 0, true), myLib.general.IsBitSet(b2, 0) });
                  }
                  else
                  {
                      udParametri.Rows[7].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 108, true), myLib.general.IsBitSet(b2, 0) });
                  }
                  udParametri.Rows[7].GetChildRows("param").Add(new object[] { StringheFunct.CercaStringa ( 3020, _DatiGlobali.StringheGlobali, 128, true),false, _RamGlobale.Parametri.CmdRichiestaResiduo});
              }

              ugParametri.DisplayLayout.Rows[7].ChildBands["param"].Rows[0].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[7].ChildBands["param"].Rows[0].Tag = 5;
              ugParametri.DisplayLayout.Rows[7].ChildBands["param"].Rows[1].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[7].ChildBands["param"].Rows[1].Tag = 4;
              ugParametri.DisplayLayout.Rows[7].ChildBands["param"].Rows[2].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[7].ChildBands["param"].Rows[2].Tag = 15;
              ugParametri.DisplayLayout.Rows[7].ChildBands["param"].Rows[3].Cells["valore"].Hidden = true;
              ugParametri.DisplayLayout.Rows[7].ChildBands["param"].Rows[3].Tag = (byte) 26;
              if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(Centrale1.general.Release[1]))
              {
                  ugParametri.DisplayLayout.Rows[7].ChildBands["param"].Rows[4].Cells["valore"].Hidden = true;
                  ugParametri.DisplayLayout.Rows[7].ChildBands["param"].Rows[4].Tag = 8;

                  ugParametri.DisplayLayout.Rows[7].ChildBands["param"].Rows[5].Cells["stato"].Hidden = true;
                  ugParametri.DisplayLayout.Rows[7].ChildBands["param"].Rows[5].Tag = 18;
              }

              // Headers are hidden on both bands, since each row carries its own label.
              ugParametri.DisplayLayout.Bands[0].ColHeadersVisible = false;
              ugParametri.DisplayLayout.Bands[1].ColHeadersVisible = false;
              // The masked "valore" editor shows literals and prompts, and stores values with
              // literals only.
              ugParametri.DisplayLayout.Bands[1].Columns["valore"].MaskDisplayMode = MaskMode.IncludeBoth;
              ugParametri.DisplayLayout.Bands[1].Columns["valore"].MaskDataMode = MaskMode.IncludeLiterals;

              // Every parent row is expanded, so all option rows are visible without clicking.
              for (i = 0; i < ugParametri.Rows.Count; i++)
                  ugParametri.Rows[i].ExpandAll();

              // leggo stato volume speaker
              if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(Centrale1.general.Release[1]))
              {
                  int v1, v2;
                  // VolumeSpeaker packs two 4-bit levels: the high nibble goes to trackBar1 and
                  // the low nibble to trackBar2. For example, 0x37 gives v1 = 3 and v2 = 7.
                  v1 = (_RamGlobale.Parametri.VolumeSpeaker & 0xF0) >> 4;
                  // Each level is clamped into the track bar's Minimum..Maximum range first,
                  // because TrackBar.Value throws ArgumentOutOfRangeException for a value outside
                  // it.
                  if (v1 > trackBar1.Maximum)
                      v1 = trackBar1.Maximum;
                  if (v1 < trackBar1.Minimum)
                      v1 = trackBar1.Minimum;
                  v2 = _RamGlobale.Parametri.VolumeSpeaker & 0x0F;
                  if (v2 > trackBar2.Maximum)
                      v2 = trackBar2.Maximum;
                  if (v2 < trackBar2.Minimum)
                      v2 = trackBar2.Minimum;
                  trackBar1.Value = v1;
                  trackBar2.Value = v2;
                  // The volume panel is shown only for firmware at or above Release[1], and hidden
                  // otherwise.
                  pnlVolume.Visible = true;
              }
              else
                  pnlVolume.Visible = false;


              // These helpers run after the parameter rows, Tags and hidden cells are all in
              // place.
              InizializzaEditorParametri();
              PerformResizeColonne(ugParametri);
              CaricaToolTipParametri();

            // Uscite
              byte imgled=0;
              // The image placed in every output row depends on whether the soglia1 column of the
              // "grpcalibra" group is hidden: 16 if hidden, 15 otherwise.
              if (ugUscite.DisplayLayout.Bands[0].Groups["grpcalibra"].Columns["soglia1"].Hidden)
                  imgled=16;
              else
                  imgled=15;
              udUscite.Rows.Clear();

              // Any tempo above 200 is overwritten in _RamGlobale itself, not just in the grid. A
              // stored value such as 250 therefore stays 200 from here on.
              for (i=0;i<5;i++) // datri non validi
            {
                if (_RamGlobale.Uscite.Uscita[i].tempo>200)
                    _RamGlobale.Uscite.Uscita[i].tempo = 200;
            }

              for (i = 0; i < 5; i++)
            {
                  // The item order must match udUscite's column order. Images[18] is the same for
                  // every row, and the last two items are an empty string and string 3087.
                  udUscite.Rows.Add(new object[] { myLib.general.ConvertiToString(i + 1).PadLeft(2),_RamGlobale.Uscite.Uscita[i].Descrizione, 
                                                 _RamGlobale.Uscite.Uscita[i].usacome,  
                      _RamGlobale.Uscite.Uscita[i].polarita,  
                      _RamGlobale.Uscite.Uscita[i].tipo,  
                      _RamGlobale.Uscite.Uscita[i].tempo,  
                      _RamGlobale.Uscite.Uscita[i].buzzer,  
                      _RamGlobale.Uscite.Uscita[i].led,  
                      _RamGlobale.Uscite.Uscita[i].conferma, 
                      imageList1.Images[18], 
                      _RamGlobale.Uscite.Uscita[i].tipoingresso,  
                      _RamGlobale.Uscite.Uscita[i].bilanciamento,  
                      _RamGlobale.Uscite.Uscita[i].h24, imageList1.Images[imgled],
                      _RamGlobale.Uscite.Uscita[i].ingsoglia1,
                      _RamGlobale.Uscite.Uscita[i].ingsoglia2,
                      _RamGlobale.Uscite.Uscita[i].ingsoglia3,"",
                      StringheFunct.CercaStringa ( 3087, _DatiGlobali.StringheGlobali, 0, true) });
            }
            for (i = 0; i < 5; i++)
                CaricaEventiProgrammati(i,true);
           
            PerformResizeColonne(ugUscite);
            // Group visibility and tooltips are set after the output rows and columns are filled.
            ScopriNascondiGruppoIngresso();
            CaricaToolTipUscite();



            // Numeri di telefono
          
            ScopriNascondiNumeriVuoti();
          
            // The phone book holds ten entries (NumTel[0..9]), each listed with its number,
            // hands-free, listening and opening-time fields.
            udNumTel.Rows.Clear();
            
            for (i = 0; i < 10; i++){
                udNumTel.Rows.Add(new object[] { myLib.general.ConvertiToString(i + 1).PadLeft(2),_RamGlobale.Agenda.NumTel[i].descrizione,
                                                    _RamGlobale.Agenda.NumTel[i].numero,
                                                    _RamGlobale.Agenda.NumTel[i].vivavoce,
                                                    _RamGlobale.Agenda.NumTel[i].ascolto,
                                                    _RamGlobale.Agenda.NumTel[i].tempoapertura
                                                    
                                                    });
            }

            // The number and description columns are limited to 20 characters.
            ugNumTel.DisplayLayout.Bands[0].Columns[2].MaxLength = 20;
            ugNumTel.DisplayLayout.Bands[0].Columns[1].MaxLength = 20;
            // Every column header of the top band gets the same LightSteelBlue back color.
            for (i = 0; i < ugNumTel.DisplayLayout.Bands[0].Columns.Count; i++){
                ugNumTel.DisplayLayout.Bands[0].Columns[i].Header.Appearance.BackColor = Color.LightSteelBlue;

            }

            // Events are loaded for each of the ten phone entries once their rows exist.
            for (i = 0; i < 10; i++)
                CaricaEventiProgrammati(i, false);

            // Child-band captions are taken from the string table, using ids 3013 and 3070–3072.
            ugNumTel.DisplayLayout.Bands[1].Columns["descrevento"].Header.Caption = StringheFunct.CercaStringa ( 3013, _DatiGlobali.StringheGlobali, 0, true);
            ugNumTel.DisplayLayout.Bands[1].Columns["comvoc"].Header.Caption = StringheFunct.CercaStringa ( 3070, _DatiGlobali.StringheGlobali, 0, true);
            ugNumTel.DisplayLayout.Bands[1].Columns["comsms"].Header.Caption = StringheFunct.CercaStringa ( 3071, _DatiGlobali.StringheGlobali, 0, true);
            ugNumTel.DisplayLayout.Bands[1].Columns["comcid"].Header.Caption = StringheFunct.CercaStringa ( 3072, _DatiGlobali.StringheGlobali, 0, true);

            UltraGridBand band;
            band = ugUscite.DisplayLayout.Bands[1];
            band = ugNumTel.DisplayLayout.Bands[1];
            // The groups are cleared first, so each call rebuilds one "group1" holding the four
            // event columns, captioned with string 3164.
            band.Groups.Clear();
            Infragistics.Win.UltraWinGrid.UltraGridGroup grid;
            grid = band.Groups.Add("group1", StringheFunct.CercaStringa(3164, _DatiGlobali.StringheGlobali, 0, true));

            grid.Columns.Add(ugNumTel.DisplayLayout.Bands[1].Columns["descrevento"]);
            grid.Columns.Add(ugNumTel.DisplayLayout.Bands[1].Columns["comvoc"]);
            grid.Columns.Add(ugNumTel.DisplayLayout.Bands[1].Columns["comsms"]);
            grid.Columns.Add(ugNumTel.DisplayLayout.Bands[1].Columns["comcid"]);



            // The vertical band view with solid connectors shows each number's event rows beneath
            // it.
            ugNumTel.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Vertical;
            ugNumTel.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            PerformResizeColonne(ugNumTel);

            
            // Funzioni su numeri di telefono
           

            udFunzNumTel.Rows.Clear();
            // One hundred caller-number entries are listed, padded to width 3, so 1 shows as "  1"
            // and 100 as "100".
            for (i = 0; i < 100; i++){
                udFunzNumTel.Rows.Add(new object[] { myLib.general.ConvertiToString(i + 1).PadLeft(3),_RamGlobale.NumeriTel.FunzNumTel[i].descrizione,
                                                    _RamGlobale.NumeriTel.FunzNumTel[i].numero,
                                                    _RamGlobale.NumeriTel.FunzNumTel[i].listanerain,
                                                    _RamGlobale.NumeriTel.FunzNumTel[i].listaneraout,
                                                    myLib.general.IsBitSet(_RamGlobale.NumeriTel.FunzNumTel[i].callerid_uscite,0),
                                                    myLib.general.IsBitSet(_RamGlobale.NumeriTel.FunzNumTel[i].callerid_uscite,1),
                                                    myLib.general.IsBitSet(_RamGlobale.NumeriTel.FunzNumTel[i].callerid_uscite,2),
                                                    myLib.general.IsBitSet(_RamGlobale.NumeriTel.FunzNumTel[i].callerid_uscite,3),
                                                    myLib.general.IsBitSet(_RamGlobale.NumeriTel.FunzNumTel[i].callerid_uscite,4),
                                                    
                                                    _RamGlobale.NumeriTel.FunzNumTel[i].callerid_buzzer,
                                                    _RamGlobale.NumeriTel.FunzNumTel[i].callerid_messvoc,
                                                    _RamGlobale.NumeriTel.FunzNumTel[i].sms_uscite,
                                                    _RamGlobale.NumeriTel.FunzNumTel[i].sms_buzzer,
                                                    _RamGlobale.NumeriTel.FunzNumTel[i].sms_voce,
                                                    _RamGlobale.NumeriTel.FunzNumTel[i].sms_stato,
                                                    _RamGlobale.NumeriTel.FunzNumTel[i].devia,
                                                    _RamGlobale.NumeriTel.FunzNumTel[i].callerid_ins,
                                                    _RamGlobale.NumeriTel.FunzNumTel[i].callerid_dis,
                                                    _RamGlobale.NumeriTel.FunzNumTel[i].sms_insdis
                                                    });




            }

           

            // The scheduled-event dates and the period go onto their editors before StructToEventi
            // fills the event list.
            ultraDateTimeEditor1.DateTime = _RamGlobale.EvProg.evento_test;
            // A period of 0 or less is shown as 1 on tbPeriodo, while the value in _RamGlobale is
            // left unchanged.
            if (_RamGlobale.EvProg.evper_periodo > 0)
                tbPeriodo.Value = _RamGlobale.EvProg.evper_periodo;
            else
                tbPeriodo.Value = 1;
            ultraDateTimeEditor2.DateTime = _RamGlobale.EvProg.evento_manu;
            ultraDateTimeEditor3.DateTime = _RamGlobale.EvProg.ev_scad_sim;
            StructToEventi();
            CaricaDescrStatoe24hEvento();

          
            // Codice[0] and Codice[1] fill the two PIN fields, and CodiceUtente fills edCodice.
            edcodinst.Text = _RamGlobale.Codici.Codice[0].pin;
            edcodute.Text = _RamGlobale.Codici.Codice[1].pin;
            edCodice.Text = _RamGlobale.Codici.CodiceUtente;
            PerformResizeColonne(ugEventi);

            

           


            // Item visibility is set last, from the client's model, after every grid has been
            // filled.
            ScopriNascondiItem (_Cliente.Modello);
            LoggerToForm ( null);

            // Passing IntPtr.Zero releases the redraw lock taken at the start, so the form
            // repaints once with all the new content.
            LockWindowUpdate(IntPtr.Zero);
          
               
            // The default cursor is restored only after everything, including the logger view, has
            // been loaded.
            Cursor.Current = Cursors.Default;


        }
    }
}
