namespace Centrale2
{
    using System;
    using System.Windows.Forms;

    public partial class riepilogo_generico : Form
    {
        /// <summary>
        /// Copies the key grid back into _ram, one row per key. Nothing is cleared first, so any
        /// bit or field not named below keeps whatever value it held before the call.
        /// </summary>
        private void formToStructChiavi()
        {
            // Row x writes Chiavi[x] and Descrizioni.chiavi[x]. Grid rows must therefore be in key
            // order, and there can be no more rows than those arrays hold.
            for (byte x = 0; (x < this.ultraGrid1.Rows.Count); x = ((byte)(x + 1)))
            {
                // Models 0 to 5 all share the same column layout. For any other Modello value no
                // case matches, and the row's key is left exactly as it was.
                switch (this._Cliente.Modello)
                {
                    // Column layout: 0 enabled, 1 description, 2-6 area flags, 7-10 option flags,
                    // 11 timer. Convert.ToBoolean turns a null cell into false, and
                    // Convert.ToString turns it into an empty description.
                    case 0:
                        this._ram.Chiavi[x].abilitato = Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[0].Value);
                        this._ram.Descrizioni.chiavi[x].descrizione = Convert.ToString(this.ultraGrid1.Rows[x].Cells[1].Value);
                        // Cells 2-6 go to bits 0-4 of aree. The word is not zeroed, so bits 5 and
                        // above survive from the previous contents.
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 0, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[2].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 1, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[3].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 2, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[4].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 3, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[5].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 4, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[6].Value));
                        // Cells 7-10 go to bits 0, 1, 3 and 7 of byte_opzioni. Bits 2, 4, 5 and 6
                        // are never written here and keep their previous values.
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 0, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[7].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 1, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[8].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 3, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[9].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 7, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[10].Value));
                        // Convert.ToByte turns a null cell into 0. It throws for text that is not
                        // a number or for a value outside 0-255, which aborts the rest of the
                        // copy.
                        this._ram.Chiavi[x].timer = Convert.ToByte(this.ultraGrid1.Rows[x].Cells[11].Value);
                        break;

                    case 1:
                        this._ram.Chiavi[x].abilitato = Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[0].Value);
                        this._ram.Descrizioni.chiavi[x].descrizione = Convert.ToString(this.ultraGrid1.Rows[x].Cells[1].Value);
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 0, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[2].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 1, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[3].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 2, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[4].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 3, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[5].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 4, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[6].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 0, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[7].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 1, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[8].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 3, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[9].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 7, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[10].Value));
                        this._ram.Chiavi[x].timer = Convert.ToByte(this.ultraGrid1.Rows[x].Cells[11].Value);
                        break;

                    case 4:
                        this._ram.Chiavi[x].abilitato = Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[0].Value);
                        this._ram.Descrizioni.chiavi[x].descrizione = Convert.ToString(this.ultraGrid1.Rows[x].Cells[1].Value);
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 0, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[2].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 1, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[3].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 2, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[4].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 3, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[5].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 4, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[6].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 0, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[7].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 1, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[8].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 3, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[9].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 7, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[10].Value));
                        this._ram.Chiavi[x].timer = Convert.ToByte(this.ultraGrid1.Rows[x].Cells[11].Value);
                        break;

                    case 2:
                        this._ram.Chiavi[x].abilitato = Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[0].Value);
                        this._ram.Descrizioni.chiavi[x].descrizione = Convert.ToString(this.ultraGrid1.Rows[x].Cells[1].Value);
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 0, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[2].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 1, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[3].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 2, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[4].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 3, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[5].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 4, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[6].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 0, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[7].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 1, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[8].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 3, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[9].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 7, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[10].Value));
                        this._ram.Chiavi[x].timer = Convert.ToByte(this.ultraGrid1.Rows[x].Cells[11].Value);
                        break;

                    case 3:
                        this._ram.Chiavi[x].abilitato = Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[0].Value);
                        this._ram.Descrizioni.chiavi[x].descrizione = Convert.ToString(this.ultraGrid1.Rows[x].Cells[1].Value);
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 0, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[2].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 1, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[3].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 2, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[4].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 3, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[5].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 4, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[6].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 0, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[7].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 1, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[8].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 3, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[9].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 7, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[10].Value));
                        this._ram.Chiavi[x].timer = Convert.ToByte(this.ultraGrid1.Rows[x].Cells[11].Value);
                        break;

                    case 5:
                        this._ram.Chiavi[x].abilitato = Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[0].Value);
                        this._ram.Descrizioni.chiavi[x].descrizione = Convert.ToString(this.ultraGrid1.Rows[x].Cells[1].Value);
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 0, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[2].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 1, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[3].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 2, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[4].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 3, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[5].Value));
                        this._ram.Chiavi[x].aree = myLib.general.SetBit16(this._ram.Chiavi[x].aree, 4, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[6].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 0, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[7].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 1, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[8].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 3, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[9].Value));
                        this._ram.Chiavi[x].opzioni.byte_opzioni = myLib.general.SetBit(this._ram.Chiavi[x].opzioni.byte_opzioni, 7, Convert.ToBoolean(this.ultraGrid1.Rows[x].Cells[10].Value));
                        this._ram.Chiavi[x].timer = Convert.ToByte(this.ultraGrid1.Rows[x].Cells[11].Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the event grid for one detail group back into _ram.eventi. Each row lands at the
        /// group's base offset plus its own progressive number.
        /// </summary>
        private void formToStructEventi(int MyDettaglio)
        {
            short indice1 = 0;
            short indice2 = 0;
            short ev = 0;

            // indice1 is the first slot of this group in _ram.eventi; only indice1 is used below.
            DeterminaLUBound1(MyDettaglio, ref indice1, ref indice2);
            for (short num = 0; (num < this.ultraGrid1.Rows.Count); num = ((short)(num + 1)))
            {
                // The slot comes from the _Progressivo cell, not from the row position. Sorting or
                // filtering the grid therefore does not move data to the wrong event.
                ev = Convert.ToInt16(this.ultraGrid1.Rows[num].Cells["_Progressivo"].Value);
                // Cleared first so that the class code ORed in below and the bits 0-4 from the
                // previous save cannot linger.
                this._ram.eventi[indice1 + ev].numtelOn_classCode = 0;
                this._ram.eventi[indice1 + ev].numtelOn_classCode = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOn_classCode, 0, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[1].Value));
                this._ram.eventi[indice1 + ev].numtelOn_classCode = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOn_classCode, 1, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[2].Value));
                this._ram.eventi[indice1 + ev].numtelOn_classCode = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOn_classCode, 2, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[3].Value));
                this._ram.eventi[indice1 + ev].numtelOn_classCode = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOn_classCode, 3, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[4].Value));
                this._ram.eventi[indice1 + ev].numtelOn_classCode = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOn_classCode, 4, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[5].Value));
                // Cleared before any bit is set. This reset must stay ahead of the cell 14 bit and
                // the cells 19-23 flags, because all of them live in this same word and would be
                // erased if it came later.
                this._ram.eventi[indice1 + ev].numtelOff_loggable = 0;
                this._ram.eventi[indice1 + ev].numtelOff_loggable = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOff_loggable, 0, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[6].Value));
                this._ram.eventi[indice1 + ev].numtelOff_loggable = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOff_loggable, 1, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[7].Value));
                this._ram.eventi[indice1 + ev].numtelOff_loggable = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOff_loggable, 2, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[8].Value));
                this._ram.eventi[indice1 + ev].numtelOff_loggable = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOff_loggable, 3, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[9].Value));
                this._ram.eventi[indice1 + ev].numtelOff_loggable = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOff_loggable, 4, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[10].Value));
                this._ram.eventi[indice1 + ev].uscita_on = Convert.ToByte(this.ultraGrid1.Rows[num].Cells[11].Value);
                this._ram.eventi[indice1 + ev].uscita_off = Convert.ToByte(this.ultraGrid1.Rows[num].Cells[12].Value);
                this._ram.eventi[indice1 + ev].messaggio_tipo = Convert.ToByte(this.ultraGrid1.Rows[num].Cells[13].Value);
                // The bit position comes from a general constant, so it must not overlap bits 0-4
                // written just above.
                this._ram.eventi[indice1 + ev].numtelOff_loggable = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOff_loggable, general.EVENTO_COMBINATORE_MESSAGGIO_DI_INDIRIZZO, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[14].Value));
                // mess_att_rip_auto is not cleared, so only this one bit changes; its other bits
                // keep their previous values.
                this._ram.eventi[indice1 + ev].mess_att_rip_auto = myLib.general.SetBit(this._ram.eventi[indice1 + ev].mess_att_rip_auto, general.EVENTO_COMBINATORE_AUTOMATICO, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[15].Value));
                // Cell 16 holds a hex digit for the class code. When it is empty, the class bits
                // stay zero after the reset above.
                if (this.ultraGrid1.Rows[num].Cells[0x10].Text != "")
                {
                    // Appending "000" shifts the hex value up by 0x1000 before the OR. For example
                    // "A" becomes "A000", which is 40960 and lands in bits 12-15, leaving bits 0-4
                    // untouched. Two or more hex digits give a value above 65535, and
                    // Convert.ToUInt16 throws.
                    this._ram.eventi[indice1 + ev].numtelOn_classCode = Convert.ToUInt16(this._ram.eventi[indice1 + ev].numtelOn_classCode | Convert.ToUInt16(myLib.general.ConvertAny2Any(this.ultraGrid1.Rows[num].Cells[0x10].Text + "000", 0x10, 10)));
                }
                // Cells 17 and 18 hold hex event codes. An empty cell, or a conversion result of
                // "-", leaves the stored code unchanged rather than zeroing it.
                if (this.ultraGrid1.Rows[num].Cells[0x11].Text != "")
                {
                    if (myLib.general.ConvertAny2Any(this.ultraGrid1.Rows[num].Cells[0x11].Text, 0x10, 10) != "-")
                    {
                        // Convert.ToByte throws when the hex value exceeds FF, for example "1FF"
                        // gives 511.
                        this._ram.eventi[indice1 + ev].event_code_att = Convert.ToByte(myLib.general.ConvertAny2Any(this.ultraGrid1.Rows[num].Cells[0x11].Text, 0x10, 10));
                    }
                }
                if (this.ultraGrid1.Rows[num].Cells[0x12].Text != "")
                {
                    if (myLib.general.ConvertAny2Any(this.ultraGrid1.Rows[num].Cells[0x12].Text, 0x10, 10) != "-")
                    {
                        this._ram.eventi[indice1 + ev].event_code_rip = Convert.ToByte(myLib.general.ConvertAny2Any(this.ultraGrid1.Rows[num].Cells[0x12].Text, 0x10, 10));
                    }
                }
                // Columns 0x13 to 0x17 are cells 19 to 23. Cell 20 is simply written in decimal
                // and is the next column in the sequence. These flags must be set after the reset
                // of numtelOff_loggable.
                this._ram.eventi[indice1 + ev].numtelOff_loggable = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_ON, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[0x13].Value));
                this._ram.eventi[indice1 + ev].numtelOff_loggable = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_OFF, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[20].Value));
                this._ram.eventi[indice1 + ev].numtelOff_loggable = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOff_loggable, general.EVENTO_OPT_EVENTO_PERIODICO, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[0x15].Value));
                this._ram.eventi[indice1 + ev].numtelOff_loggable = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOff_loggable, general.EVENTO_OPT_SILENZIOSO, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[0x16].Value));
                this._ram.eventi[indice1 + ev].numtelOff_loggable = myLib.general.SetBit16(this._ram.eventi[indice1 + ev].numtelOff_loggable, general.EVENTO_OPT_RESET_CODA_TELEFONICA, Convert.ToBoolean(this.ultraGrid1.Rows[num].Cells[0x17].Value));
            }
        }
    }
}
