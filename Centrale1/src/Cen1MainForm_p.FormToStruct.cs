/*
 * Copies the form's grids, track bars, text boxes and date editors into the matching sections of
 * _RamGlobale, and packs check-box columns into bit fields. It also sets up the grid data sources
 * and column visibility that those reads depend on. FormToStruct takes a section key, or an empty
 * string for all sections, and runs only after SalvaEditingGriglie succeeds, so pending cell edits
 * are already in the rows it reads. Sections depend on each other: the output section derives
 * event bit 7 from the options word that the parameter section writes. InizializzaLayout creates
 * the column keys and order that FormToStruct reads by, and both it and
 * ScopriNascondiGruppoIngresso lock or show input columns according to bit 6 of the second options
 * byte.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using globaldef;
using static globaldef.globaldatatype;
using myLib;
using System.IO;
using Microsoft.Win32;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;

namespace Centrale1
{
    public partial class Cen1MainForm_p : Form
    {
        

        
        
        /// <summary>
        /// Returns true when the requested sections were written, and false when saving grid edits
        /// fails or any conversion or indexing throws; a throw is shown in a message box. Each grid
        /// loop indexes its target array by row number, so every array must hold at least as many
        /// entries as its grid has rows.
        /// </summary>
        public bool FormToStruct(string chiave)
        {
            // Pending edits are committed first; if that reports failure, nothing in _RamGlobale
            // is touched and the cursor is reset.
            if (SalvaEditingGriglie())
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                   
                    int i;
                    // Each section runs when chiave is empty or equals its own key, so an empty
                    // key rewrites every section in the order written here.
                    if (chiave == "" || chiave == "messvoc")
                    {
                        for (i = 0; i < ugMessVoc.Rows.Count; i++)
                        {
                           
                            // The description comes from the second cell of each row, read by
                            // position rather than by column key.
                            _RamGlobale.Messaggi.Messaggio[i].Descrizione = myLib.general.ConvertiToString(ugMessVoc.Rows[i].Cells[1].Value );
                        }
                    }

                    // Parametri
                    if (chiave == "" || chiave == "parametri")
                    {
                       
                        // Two 4-bit values share one byte: trackBar1 goes to the high nibble and
                        // trackBar2 to the low nibble, so 3 and 5 give 0x35 (53). Convert.ToByte
                        // throws OverflowException if the result exceeds 255, for instance when
                        // trackBar1 is 16 or more, and the catch below reports it.
                        _RamGlobale.Parametri.VolumeSpeaker = Convert.ToByte((trackBar1.Value << 4) | trackBar2.Value);
                        // The three bit accumulators start at zero on every call, so an option
                        // whose row is absent from the grid ends up cleared instead of keeping its
                        // previous value.
                        byte op1 = 0;
                        byte op2 = 0;
                        byte op3 = 0;

                        for (i = 0; i < ugParametri.Rows.Count; i++)
                        {
                            // Options live in the child band of each category row; only child rows
                            // with a Tag are read, and the Tag is the parameter code that decides
                            // where the value goes.
                            for (int j = 0; j < ugParametri.Rows[i].ChildBands[0].Rows.Count; j++)
                                if (ugParametri.Rows[i].ChildBands[0].Rows[j].Tag != null)
                                {
                                    int codice = myLib.general.ConvertiToInt16(ugParametri.Rows[i].ChildBands[0].Rows[j].Tag);
                                    // Codes 0–7 go straight to bits 0–7 of op1, so code 5 sets bit
                                    // 5 from the row's "stato" check box.
                                    if (codice < 8)
                                    {
                                        op1 = myLib.general.SetBit(op1, (byte)codice, (bool)ugParametri.Rows[i].ChildBands[0].Rows[j].Cells["stato"].Value);
                                        continue;
                                    }
                                    // Codes 30–32 map to bits 0–2 of op3, which is stored
                                    // separately in opzioni_1; this test comes before the under-16
                                    // one, but the two ranges do not overlap.
                                    if (codice >= 30 && codice <= 32)
                                    {
                                        op3 = myLib.general.SetBit(op3, (byte)(codice - 30), (bool)ugParametri.Rows[i].ChildBands[0].Rows[j].Cells["stato"].Value);
                                        continue;
                                    }
                                    // Codes 8–15 are rebased to bits 0–7 of op2, so code 14
                                    // becomes bit 6 of op2, the bit later tested to enable the
                                    // input columns and event bit 7.
                                    if (codice < 16)
                                    {
                                        op2 = myLib.general.SetBit(op2, (byte)(codice - 8), (bool)ugParametri.Rows[i].ChildBands[0].Rows[j].Cells["stato"].Value);
                                        continue;
                                    }
                                    
                                    // Codes not matched above are single parameters; most take the
                                    // "valore" cell, while the ROW_PAR8 row takes its "stato"
                                    // check box. Codes matching no case are ignored.
                                    switch (codice)
                                    {
                                        //Togli cifre
                                        case ROW_PAR1:
                                            _RamGlobale.Parametri.togli_cifre = myLib.general.ConvertiToByte(ugParametri.Rows[i].ChildBands[0].Rows[j].Cells["valore"].Value);
                                            break;
                                        case ROW_PAR2:
                                            _RamGlobale.Parametri.prefisso = myLib.general.ConvertiToString(ugParametri.Rows[i].ChildBands[0].Rows[j].Cells["valore"].Value);
                                            break;
                                       
                                        // Tempo ritardo
                                        case ROW_PAR3:
                                            _RamGlobale.Parametri.temporitardo = myLib.general.ConvertiToByte(ugParametri.Rows[i].ChildBands[0].Rows[j].Cells["valore"].Value);
                                            break;

                                        //Richiesta residuo
                                        
                                        case ROW_PAR4:
                                            _RamGlobale.Parametri.CmdRichiestaResiduo = myLib.general.ConvertiToString(ugParametri.Rows[i].ChildBands[0].Rows[j].Cells["valore"].Value);
                                            break;
                                        case ROW_PAR5:
                                            _RamGlobale.Parametri.tentativichiam = myLib.general.ConvertiToByte(ugParametri.Rows[i].ChildBands[0].Rows[j].Cells["valore"].Value);
                                            break;
                                        case ROW_PAR6:
                                            _RamGlobale.Parametri.ripetizionechiam = myLib.general.ConvertiToByte(ugParametri.Rows[i].ChildBands[0].Rows[j].Cells["valore"].Value);
                                            break;
                                        // Squilli prima di rispondere
                                        case ROW_PAR7:
                                            _RamGlobale.Parametri.numerosquilli = myLib.general.ConvertiToByte(ugParametri.Rows[i].ChildBands[0].Rows[j].Cells["valore"].Value);
                                            break;
                                        // Auto stabili
                                        case ROW_PAR8:
                                            _RamGlobale.Parametri.autobistabili = myLib.general.ConvertiToBoolean(ugParametri.Rows[i].ChildBands[0].Rows[j].Cells["stato"].Value); 
                                            break;

                                        case ROW_LIMITE_CRE:
                                            _RamGlobale.Parametri.Limite_Cre = myLib.general.ConvertiToByte(ugParametri.Rows[i].ChildBands[0].Rows[j].Cells["valore"].Value);
                                            break;
                                    }
                                }
                           
                        }

                        // op2 is shifted into the second byte, so op1 = 0x05 and op2 = 0x40 give
                        // Opzioni = 0x4005; the uscite section and InizializzaLayout read that
                        // byte back with Opzioni >> 8.
                        _RamGlobale.Parametri.Opzioni = (UInt32)(op1 | (op2 << 8));
                        _RamGlobale.Parametri.opzioni_1 = op3;
                    }

                    // Uscite
                    if (chiave == "" || chiave == "uscite")
                    {
                        // Each output row is copied field by field by column key, and the keys
                        // must match those created for udUscite in InizializzaLayout. "buzzer" and
                        // "3035" go through Convert.ToBoolean, the rest through the myLib
                        // converters.
                        for (i = 0; i < ugUscite.Rows.Count; i++)
                        {
                            _RamGlobale.Uscite.Uscita[i].Descrizione = myLib.general.ConvertiToString(ugUscite.Rows[i].Cells["descr"].Value);
                            _RamGlobale.Uscite.Uscita[i].usacome = myLib.general.ConvertiToByte(ugUscite.Rows[i].Cells["usacome"].Value);
                            _RamGlobale.Uscite.Uscita[i].polarita = myLib.general.ConvertiToByte(ugUscite.Rows[i].Cells["polarita"].Value);
                            _RamGlobale.Uscite.Uscita[i].tipo = myLib.general.ConvertiToByte(ugUscite.Rows[i].Cells["tipo"].Value);
                         
                            // Scrivo oggetti in ram
                            _RamGlobale.Uscite.Uscita[i].tempo = myLib.general.ConvertiToByte(ugUscite.Rows[i].Cells["tempoon"].Value);
                            _RamGlobale.Uscite.Uscita[i].buzzer = Convert.ToBoolean(ugUscite.Rows[i].Cells["buzzer"].Value);
                            _RamGlobale.Uscite.Uscita[i].led = Convert.ToBoolean(ugUscite.Rows[i].Cells["3035"].Value);
                            _RamGlobale.Uscite.Uscita[i].conferma = myLib.general.ConvertiToByte(ugUscite.Rows[i].Cells["3036"].Value);
                            _RamGlobale.Uscite.Uscita[i].tipoingresso = myLib.general.ConvertiToByte(ugUscite.Rows[i].Cells["tipoingresso"].Value);
                            _RamGlobale.Uscite.Uscita[i].bilanciamento = myLib.general.ConvertiToByte(ugUscite.Rows[i].Cells["bilanciamento"].Value);
                            _RamGlobale.Uscite.Uscita[i].h24 = myLib.general.ConvertiToBoolean(ugUscite.Rows[i].Cells["24h"].Value); ; 
                            _RamGlobale.Uscite.Uscita[i].ingsoglia1 = myLib.general.ConvertiToInt32(ugUscite.Rows[i].Cells["soglia1"].Value); 
                            _RamGlobale.Uscite.Uscita[i].ingsoglia2 = myLib.general.ConvertiToInt32(ugUscite.Rows[i].Cells["soglia2"].Value);
                            _RamGlobale.Uscite.Uscita[i].ingsoglia3 = myLib.general.ConvertiToInt32(ugUscite.Rows[i].Cells["soglia3"].Value);
                        }

                        // in base alle uscito mi preparo il bit di abilitazione ingresso
                        for (i = 0; i < 20; i++)
                        {
                            // Bit 7 of each event's options is cleared before being recomputed, so
                            // an input that no longer qualifies does not keep a stale enable bit;
                            // the loop covers 20 events, four per output.
                            _RamGlobale.Eventi.Evento[i].opzioni=myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].opzioni, 7, false);
           
                            // Event index i belongs to output i / 4 at position i % 4, so event 7
                            // is position 3 of output 1.
                            int normale = i % 4;
                            int sezione = i / 4;
                            int bilanciamento = _RamGlobale.Uscite.Uscita[sezione].bilanciamento;
                            // When chiave is empty, the options word read here is the one the
                            // parameter section just wrote; with the "uscite" key alone, it is
                            // whatever _RamGlobale already holds. When bit 6 of its second byte is
                            // clear, all 20 events are left with bit 7 cleared.
                            if (myLib.general.IsBitSet((byte)(_RamGlobale.Parametri.Opzioni >> 8), 6))
                            {

                                // An output marked 24h enables all four of its events and skips
                                // the balancing rules.
                                if (_RamGlobale.Uscite.Uscita[sezione].h24)
                                {
                                    _RamGlobale.Eventi.Evento[i].opzioni = myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].opzioni, 7, true);
                                    continue;
                                }

                                // Balancing type 3 enables positions 0 and 3, and type 2 enables
                                // positions 2 and 3; any other value leaves all four disabled. For
                                // example, output 2 with type 2 enables events 10 and 11.
                                if (bilanciamento == 3 && (normale == 0 || normale == 3))
                                    _RamGlobale.Eventi.Evento[i].opzioni = myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].opzioni, 7, true);
                                if (bilanciamento == 2 && (normale == 2 || normale == 3)) 
                                    _RamGlobale.Eventi.Evento[i].opzioni = myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].opzioni, 7, true);
                            }

                        }
                    }

                    // Funzioni numeri telefonici
                    if (chiave == "" || chiave == "agenda")
                    {
                        // Cells are read by position: 1 to 5 give description, number, two flags
                        // and the Int16 time, the same order in which InizializzaLayout adds the
                        // columns after the read-only first one. Convert.ToBoolean returns false
                        // for a null cell value.
                        for (i = 0; i < ugNumTel.Rows.Count; i++)
                        {
                            _RamGlobale.Agenda.NumTel[i].descrizione = myLib.general.ConvertiToString(ugNumTel.Rows[i].Cells[1].Value);
                            _RamGlobale.Agenda.NumTel[i].numero = myLib.general.ConvertiToString(ugNumTel.Rows[i].Cells[2].Value);
                            _RamGlobale.Agenda.NumTel[i].vivavoce = Convert.ToBoolean(ugNumTel.Rows[i].Cells[3].Value);
                            _RamGlobale.Agenda.NumTel[i].ascolto = Convert.ToBoolean(ugNumTel.Rows[i].Cells[4].Value);
                            _RamGlobale.Agenda.NumTel[i].tempoapertura = myLib.general.ConvertiToInt16(ugNumTel.Rows[i].Cells[5].Value);
                        }
                    }

                    // SMS: the grid's rows, as StructToForm fills them from the SMS collection.
                    if (chiave == "" || chiave == "sms")
                    {
                        for (i = 0; i < ugSms.Rows.Count; i++)
                        {
                            _RamGlobale.Sms.SmsCollection[i].Descrizione = myLib.general.ConvertiToString(ugSms.Rows[i].Cells["descr"].Value);
                            _RamGlobale.Sms.SmsCollection[i].Messaggio = myLib.general.ConvertiToString(ugSms.Rows[i].Cells["messaggio"].Value);
                        }
                    }

                    // Funzioni su numeri di telefono: the columns that StructToForm fills, with the
                    // five output boxes as bits 0-4 of callerid_uscite.
                    if (chiave == "" || chiave == "telefono")
                    {
                        // Every column key read here matches one added to udFunzNumTel in
                        // InizializzaLayout; only "progr" is not read back.
                        for (i = 0; i < ugFunzNumTel.Rows.Count; i++)
                        {
                            UltraGridRow r = ugFunzNumTel.Rows[i];
                            _RamGlobale.NumeriTel.FunzNumTel[i].descrizione = myLib.general.ConvertiToString(r.Cells["descr"].Value);
                            _RamGlobale.NumeriTel.FunzNumTel[i].numero = myLib.general.ConvertiToString(r.Cells["numero"].Value);
                            _RamGlobale.NumeriTel.FunzNumTel[i].listanerain = Convert.ToBoolean(r.Cells["nerain"].Value);
                            _RamGlobale.NumeriTel.FunzNumTel[i].listaneraout = Convert.ToBoolean(r.Cells["neraout"].Value);
                            for (int j = 0; j < 5; j++)
                                _RamGlobale.NumeriTel.FunzNumTel[i].callerid_uscite = myLib.general.SetBit(_RamGlobale.NumeriTel.FunzNumTel[i].callerid_uscite, (byte)j, Convert.ToBoolean(r.Cells["out" + (j + 1)].Value));
                            _RamGlobale.NumeriTel.FunzNumTel[i].callerid_buzzer = Convert.ToBoolean(r.Cells["buzzer"].Value);
                            _RamGlobale.NumeriTel.FunzNumTel[i].callerid_messvoc = myLib.general.ConvertiToInt32(r.Cells["messvoc"].Value);
                            _RamGlobale.NumeriTel.FunzNumTel[i].sms_uscite = Convert.ToBoolean(r.Cells["smsuscite"].Value);
                            _RamGlobale.NumeriTel.FunzNumTel[i].sms_buzzer = Convert.ToBoolean(r.Cells["smsbuzzer"].Value);
                            _RamGlobale.NumeriTel.FunzNumTel[i].sms_voce = Convert.ToBoolean(r.Cells["smsvoce"].Value);
                            _RamGlobale.NumeriTel.FunzNumTel[i].sms_stato = Convert.ToBoolean(r.Cells["smsstato"].Value);
                            _RamGlobale.NumeriTel.FunzNumTel[i].devia = Convert.ToBoolean(r.Cells["devia"].Value);
                            _RamGlobale.NumeriTel.FunzNumTel[i].callerid_ins = Convert.ToBoolean(r.Cells["callerid_ins"].Value);
                            _RamGlobale.NumeriTel.FunzNumTel[i].callerid_dis = Convert.ToBoolean(r.Cells["callerid_dis"].Value);
                            _RamGlobale.NumeriTel.FunzNumTel[i].sms_insdis = Convert.ToBoolean(r.Cells["smsinsdis"].Value);
                        }
                    }

                    if (chiave == "" || chiave == "codici")
                    {
                        // The first two PIN slots come from two separate text boxes, trimmed of
                        // surrounding spaces.
                        _RamGlobale.Codici.Codice[0].pin = edcodinst.Text.Trim();
                        _RamGlobale.Codici.Codice[1].pin = edcodute.Text.Trim();
                        // The user code is right-padded with '0' to four characters, and the
                        // padded text is written back into the text box too, so "12" becomes
                        // "1200" in both places; a longer code is left as typed.
                        edCodice.Text = edCodice.Text.PadRight(4, '0');
                        _RamGlobale.Codici.CodiceUtente = edCodice.Text.PadRight(4, '0');

                    }
               


                  
                    // Eventi....
                    if (chiave == "" || chiave == "eventi")
                    {
                        for (i = 0; i < ugEventi.Rows.Count; i++)
                        {

                            // Columns mess1 to mess8 become bits 0–7 of voc_mess.
                            for (int j = 0; j < 8; j++)
                            {
                                _RamGlobale.Eventi.Evento[i].voc_mess = myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].voc_mess, (byte)j, Convert.ToBoolean(ugEventi.Rows[i].Cells["mess" + myLib.general.ConvertiToByte(j + 1)].Value));
                            }
                            byte op1 = 0;
                            byte op2 = 0;
                            // Ten number check boxes are split across two bytes: vocnumtel1–8 go
                            // to op1 bits 0–7 and vocnumtel9–10 to op2 bits 0–1, then the two
                            // bytes are combined into a 10-bit mask.
                            for (int j = 0; j < 10; j++)
                            {
                               
                                if (j<8) op1 = myLib.general.SetBit(op1, (byte)j, Convert.ToBoolean(ugEventi.Rows[i].Cells["vocnumtel" + myLib.general.ConvertiToByte(j + 1)].Value));
                                else op2 = myLib.general.SetBit(op2, (byte)(j-8), Convert.ToBoolean(ugEventi.Rows[i].Cells["vocnumtel" + myLib.general.ConvertiToByte(j + 1)].Value)); ;

                            }
                            // For example, numbers 1 and 9 checked give op1 = 0x01, op2 = 0x01 and
                            // voc_numtel = 0x101 (257).
                            _RamGlobale.Eventi.Evento[i].voc_numtel = (uint)(op1 | (op2 << 8));
                           //---- Sms
                            _RamGlobale.Eventi.Evento[i].sms_mess = myLib.general.ConvertiToByte(ugEventi.Rows[i].Cells["smsmess"].Value);
                            // The grid value is shifted down by one, with 0 mapped to 255: grid 3
                            // is stored as 2 and grid 0 as 255.
                            if(_RamGlobale.Eventi.Evento[i].sms_mess==0) _RamGlobale.Eventi.Evento[i].sms_mess = 255;
                            else _RamGlobale.Eventi.Evento[i].sms_mess--;

                            // The accumulators are reset before reuse so bits from the voice mask
                            // do not carry into the SMS mask.
                            op1 = 0;
                            op2 = 0;
                            for (int j = 0; j < 10; j++)
                            {

                                if (j < 8) op1 = myLib.general.SetBit(op1, (byte)j, Convert.ToBoolean(ugEventi.Rows[i].Cells["smsnumtel" + myLib.general.ConvertiToByte(j + 1)].Value));
                                else op2 = myLib.general.SetBit(op2, (byte)(j - 8), Convert.ToBoolean(ugEventi.Rows[i].Cells["smsnumtel" + myLib.general.ConvertiToByte(j + 1)].Value)); ;

                            }
                            // Multiplying by 0x100 moves op2 into bits 8–9 just as the shift does
                            // above, so sms_numtel has the same layout as voc_numtel.
                            _RamGlobale.Eventi.Evento[i].sms_numtel = (uint)(op1 | (op2 * 0x100));

                            //-- Cid
                            
                            _RamGlobale.Eventi.Evento[i].cid_eventcode= myLib.general.ConvertiStrHexToByte(ugEventi.Rows[i].Cells["eventcode"].Value);
                            // classcode is converted as a plain byte, unlike eventcode above,
                            // which goes through the hex-string converter.
                            _RamGlobale.Eventi.Evento[i].cid_classcode = myLib.general.ConvertiToByte(ugEventi.Rows[i].Cells["classcode"].Value);
                            op1 = 0;
                            op2 = 0;
                            for (int j = 0; j < 10; j++)
                            {

                                if (j < 8) op1 = myLib.general.SetBit(op1, (byte)j, Convert.ToBoolean(ugEventi.Rows[i].Cells["cidnumtel" + myLib.general.ConvertiToByte(j + 1)].Value));
                                else op2 = myLib.general.SetBit(op2, (byte)(j - 8), Convert.ToBoolean(ugEventi.Rows[i].Cells["cidnumtel" + myLib.general.ConvertiToByte(j + 1)].Value)); ;

                            }
                            // Adding op2 * 0x100 gives the same result as OR-ing it because op1
                            // uses only bits 0–7, so cid_numtel keeps the same 10-bit layout.
                            _RamGlobale.Eventi.Evento[i].cid_numtel = (uint)(op1 + op2 * 0x100);




                            // Columns outon1–5 and outoff1–5 fill bits 0–4 of outon and outoff
                            // respectively.
                            for (int j = 0; j < 5; j++)
                            {
                                _RamGlobale.Eventi.Evento[i].outon  = myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].outon, (byte)j, Convert.ToBoolean(ugEventi.Rows[i].Cells["outon" + myLib.general.ConvertiToByte(j + 1)].Value));
                                _RamGlobale.Eventi.Evento[i].outoff = myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].outoff, (byte)j, Convert.ToBoolean(ugEventi.Rows[i].Cells["outoff" + myLib.general.ConvertiToByte(j + 1)].Value));
                            }
                            // Bits 0–6 of opzioni are set one by one and none of these calls
                            // targets bit 7, so bit 7 stays as the uscite section computed it;
                            // saving only the "eventi" key does not recompute bit 7.
                            _RamGlobale.Eventi.Evento[i].opzioni = myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].opzioni, 0, Convert.ToBoolean(ugEventi.Rows[i].Cells["forzaselPSTN"].Value));
                            _RamGlobale.Eventi.Evento[i].opzioni = myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].opzioni, 1, Convert.ToBoolean(ugEventi.Rows[i].Cells["forzaselGSM"].Value));
                            _RamGlobale.Eventi.Evento[i].opzioni = myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].opzioni, 2, Convert.ToBoolean(ugEventi.Rows[i].Cells["canccoda"].Value));
                            _RamGlobale.Eventi.Evento[i].opzioni = myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].opzioni, 3, Convert.ToBoolean(ugEventi.Rows[i].Cells["forzasegper"].Value));
                            _RamGlobale.Eventi.Evento[i].opzioni = myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].opzioni, 4, Convert.ToBoolean(ugEventi.Rows[i].Cells["nonsel"].Value));
                            // Bit 5 is true only when the "qual" cell converts to exactly 1;
                            // Convert.ToByte throws for values outside 0–255.
                            _RamGlobale.Eventi.Evento[i].opzioni = myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].opzioni, 5, Convert.ToByte(ugEventi.Rows[i].Cells["qual"].Value) == 1);
                            _RamGlobale.Eventi.Evento[i].opzioni = myLib.general.SetBit(_RamGlobale.Eventi.Evento[i].opzioni, 6, Convert.ToBoolean(ugEventi.Rows[i].Cells["log"].Value));

                        }

                    }

                    // Eventi programmati
                    if (chiave == "" || chiave == "evprog")
                    {
                        // The three date editors and the period text box fill the scheduled-event
                        // section; the period goes through ConvertiToInt16.
                        _RamGlobale.EvProg.evento_test = ultraDateTimeEditor1.DateTime;
                        _RamGlobale.EvProg.evper_periodo = myLib.general.ConvertiToInt16(tbPeriodo.Text);
                        _RamGlobale.EvProg.evento_manu = ultraDateTimeEditor2.DateTime;
                        _RamGlobale.EvProg.ev_scad_sim = ultraDateTimeEditor3.DateTime;
                    }

                    // Only a single-section save reports that section to ControllaPagineModificate
                    // with true; a full save with an empty key skips the call.
                    if(chiave!="")ControllaPagineModificate(chiave, true);
                    
                    
                    return true;
                }
                catch (Exception Ex)
                {
                    // Concatenating a null InnerException adds nothing but the newline, so the box
                    // then shows just the outer message.
                    MessageBox.Show(Ex.Message+"\n"+Ex.InnerException, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Cursor.Current = Cursors.Default;
                    return false;
                }
            }
            else
            {
                Cursor.Current = Cursors.Default;
                return false;
            }
        }

       /// <summary>
       /// Restores the saved dock layout if the file exists, brings the "eventi" pane forward, then
       /// rebuilds the columns of the grid data sources that FormToStruct reads by key or position.
       /// The read-only state of the input columns depends on the options word as it stands when
       /// this runs.
       /// </summary>
       public void InizializzaLayout()
        {
            // The layout file is looked for in a "Layout" folder under the application's startup
            // directory.
            string nomefile = Application.StartupPath + "\\Layout";
            // Se esiste carico il layout per l'utente 
            string layoutfile = nomefile + "\\cen1default.udm";

            // Carico layout standard
            if (File.Exists(layoutfile))
                LoadLayout(layoutfile);

            // Activation sits in an empty catch, so a missing "eventi" pane or any other failure
            // is ignored and setup continues.
            try
            {
                if (!this.ultraDockManager1.ControlPanes["eventi"].IsSelectedTab)
                    this.ultraDockManager1.ControlPanes["eventi"].Activate();
            }
            catch { }

           



            // Ricreo struttura griglie visto che non è dinamica
            udNumTel.Band.Columns.Clear();
            // The first column is read-only; FormToStruct reads the five after it by position 1–5,
            // so their order must not change.
            udNumTel.Band.Columns.Add("3012");
            udNumTel.Band.Columns["3012"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            udNumTel.Band.Columns.Add("3015", typeof(string));
            udNumTel.Band.Columns.Add("3056", typeof(string));
            udNumTel.Band.Columns.Add("3053", typeof(bool));
            udNumTel.Band.Columns.Add("3054", typeof(bool));
            udNumTel.Band.Columns.Add("3055", typeof(Int16));
            // The "eventi" child band gives each number a description column plus three check-box
            // columns.
            udNumTel.Band.ChildBands.Add("eventi");
            udNumTel.Band.ChildBands["eventi"].Columns.Add("descrevento");
            udNumTel.Band.ChildBands["eventi"].Columns.Add("comvoc", typeof(bool));
            udNumTel.Band.ChildBands["eventi"].Columns.Add("comsms", typeof(bool));
            udNumTel.Band.ChildBands["eventi"].Columns.Add("comcid", typeof(bool));
           
            // Every key added here except "progr" is read back by the "telefono" section of
            // FormToStruct.
            udFunzNumTel.Band.Columns.Clear();
            udFunzNumTel.Band.Columns.Add("progr");
            udFunzNumTel.Band.Columns["progr"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            udFunzNumTel.Band.Columns.Add("descr");
            udFunzNumTel.Band.Columns.Add("numero");
            udFunzNumTel.Band.Columns.Add("nerain", typeof(bool));
            udFunzNumTel.Band.Columns.Add("neraout", typeof(bool));
            udFunzNumTel.Band.Columns.Add("out1", typeof(bool));
            udFunzNumTel.Band.Columns.Add("out2", typeof(bool));
            udFunzNumTel.Band.Columns.Add("out3", typeof(bool));
            udFunzNumTel.Band.Columns.Add("out4", typeof(bool));
            udFunzNumTel.Band.Columns.Add("out5", typeof(bool));
            udFunzNumTel.Band.Columns.Add("buzzer", typeof(bool));
            udFunzNumTel.Band.Columns.Add("messvoc");
            udFunzNumTel.Band.Columns.Add("smsuscite", typeof(bool));
            udFunzNumTel.Band.Columns.Add("smsbuzzer", typeof(bool));
            udFunzNumTel.Band.Columns.Add("smsvoce", typeof(bool));
            udFunzNumTel.Band.Columns.Add("smsstato", typeof(bool));
            udFunzNumTel.Band.Columns.Add("devia", typeof(bool));
            udFunzNumTel.Band.Columns.Add("callerid_ins", typeof(bool));
            udFunzNumTel.Band.Columns.Add("callerid_dis", typeof(bool));
            udFunzNumTel.Band.Columns.Add("smsinsdis", typeof(bool));


            // The parameter grid has a read-only category row with a "param" child band;
            // FormToStruct reads ChildBands[0] of each row and its "stato" and "valore" cells.
            // "valore" is typed object so a row can hold either text or a number.
            udParametri.Band.Columns.Clear();
            udParametri.Band.Columns.Add("descr");
            udParametri.Band.Columns["descr"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            udParametri.Band.ChildBands.Add("param");
            udParametri.Band.ChildBands["param"].Columns.Add("descr", typeof(string));
            udParametri.Band.ChildBands["param"].Columns["descr"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            udParametri.Band.ChildBands["param"].Columns.Add("stato", typeof(bool));
            udParametri.Band.ChildBands["param"].Columns.Add("valore", typeof(object));
            ImpostaStrutturaEventi();
            udUscite.Band.Columns.Clear();
            udUscite.Band.Columns.Add("progr");
            udUscite.Band.Columns["progr"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            udUscite.Band.Columns.Add("descr", typeof(string));
            udUscite.Band.Columns.Add("usacome");
            udUscite.Band.Columns.Add("polarita");
            udUscite.Band.Columns.Add("tipo");
            udUscite.Band.Columns.Add("tempoon", typeof(Int16));
            udUscite.Band.Columns.Add("buzzer", typeof(bool));
            udUscite.Band.Columns.Add("3035", typeof(bool));
            udUscite.Band.Columns.Add("3036");
            udUscite.Band.Columns.Add("ingaprichiudi", typeof(Image));
            udUscite.Band.Columns.Add("tipoingresso");
            udUscite.Band.Columns.Add("bilanciamento");
            udUscite.Band.Columns.Add("24h", typeof(bool));

            // Bit 6 of the second options byte (parameter code 14) unlocks the input columns. When
            // it is clear, input type, balancing and 24h become read-only, and the "stato" column
            // of the event grid's first band is hidden.
            byte op2 = (byte)(_RamGlobale.Parametri.Opzioni >> 8);
            if (!myLib.general.IsBitSet(op2, 6))
            {
                udUscite.Band.Columns["tipoingresso"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                udUscite.Band.Columns["bilanciamento"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                udUscite.Band.Columns["24h"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                ugEventi.DisplayLayout.Bands[0].Columns["stato"].Hidden = true;
            }
                
            // These columns are added after the bit-6 check, so their editability does not depend
            // on it.
            udUscite.Band.Columns.Add("aprichiudi", typeof(Image));
            udUscite.Band.Columns.Add("soglia1");
            udUscite.Band.Columns.Add("soglia2");
            udUscite.Band.Columns.Add("soglia3");
            udUscite.Band.Columns.Add("btnleggires");
            udUscite.Band.Columns.Add("btncalibra", typeof(Button));

 
           
          

            // Each output row gets an "eventi" child band with on and off check boxes.
            udUscite.Band.ChildBands.Add("eventi");
            udUscite.Band.ChildBands["eventi"].Columns.Add("descrevento");
            udUscite.Band.ChildBands["eventi"].Columns.Add("on", typeof(bool));
            udUscite.Band.ChildBands["eventi"].Columns.Add("off", typeof(bool));

            // A new logger data source is created on every call and bound to ugLogger, and its
            // whole band is read-only.
            udLogger = new UltraDataSource();
            udLogger.Band.Columns.Add("progr",typeof(Int16));
            udLogger.Band.Columns.Add("dataora");
            udLogger.Band.Columns.Add("ora");
            udLogger.Band.Columns.Add("descrevento");
            udLogger.Band.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ugLogger.DataSource =udLogger;
        }

       /// <summary>
       /// Shows either the single "ingaprichiudi" column or the other columns of the "grpingresso"
       /// group, depending on bit 6 of the second options byte and the client model. It also moves
       /// the header caption so the text appears once.
       /// </summary>
       private void ScopriNascondiGruppoIngresso()
        {
            byte op2 = (byte)(_RamGlobale.Parametri.Opzioni >> 8);
            // vis is true when bit 6 is clear or the model is 0; it is false only when bit 6 is
            // set on another model.
            bool vis = (!myLib.general.IsBitSet(op2, 6) || _Cliente.Modello==0) ? true : false;
            UltraGridGroup ug = ugUscite.DisplayLayout.Bands[0].Groups["grpingresso"];
            // Model 0 hides the whole group and returns before any column is touched.
            if (_Cliente.Modello == 0)
            {
                ug.Hidden = true;
                return;
            }
            foreach (UltraGridColumn uc in ug.Columns)
            {
                // With vis true, "ingaprichiudi" is shown and the other group columns are hidden;
                // with vis false it is the reverse. For example, bit 6 set on model 1 hides
                // "ingaprichiudi" and shows the rest.
                if (uc.Key=="ingaprichiudi")
                {
                    uc.Hidden = !vis;
                    if (vis)
                    {
                        // The caption moves between the column and the group. When the column is
                        // shown, it takes the group caption if it has none and the group header is
                        // emptied, so the text is not displayed twice; when it is hidden, the
                        // group header gets the column's caption back.
                        if (uc.Header.Caption == "") uc.Header.Caption = ug.Header.Caption;
                        ug.Header.Caption = "";
                    }
                    else
                    {

                        if (uc.Header.Caption != "") ug.Header.Caption = uc.Header.Caption;
                    }
                }
                else uc.Hidden = vis;
                // Every column in the group, hidden or not, is auto-sized to the visible rows.
                uc.PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
            }
        }

        
 

    }
}
