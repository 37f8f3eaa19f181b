/*
 * Builds the unit lists for duration grid columns and packs or unpacks small codes kept in bit
 * fields. LeggiTipo reads a 4-bit type from the top of a 16-bit word. TapparellaInerziale and
 * LeggiTappIn convert between a 0–2 code and bits 7 and 6 of a byte, in opposite directions.
 */
using System;
using System.Windows.Forms;
using AxACTIVEVOICEPROJECTLib;
using SpeechLib;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

namespace Centrale2
{
    public partial class riepilogo_generico : System.Windows.Forms.Form
    {
        private Infragistics.Win.ValueList GetUDMDurataZonaGenerica()
        {
            Infragistics.Win.ValueList r = new Infragistics.Win.ValueList();
            // Adds two items, values 0 and 1, with text from CercaStringa using 9308 and selector
            // 100 or 101.
            for (byte appo = 0; appo < 2; appo++)
            {
                r.ValueListItems.Add(appo, myLib.StringheFunct.CercaStringa(9308, _datiglob.StringheGlobali, (byte)(100 + appo), true));
            }
            return r;
        }
        private Infragistics.Win.ValueList GetUDMDurataTapparella()
        {
            Infragistics.Win.ValueList r = new Infragistics.Win.ValueList();
            r.ValueListItems.Add(0, "-");

            return r;
        }
        private Infragistics.Win.ValueList GetUDMDurataInerziale()
        {
            Infragistics.Win.ValueList r = new Infragistics.Win.ValueList();
            r.ValueListItems.Add(0, "-");
            return r;
        }
        private byte LeggiTipo(UInt16 appo)
        {
            byte appo_byte = 0;
            // Shifts in bits 15 down to 12, highest first, giving 0–15; set, clear, set, clear
            // gives 10.
            for (byte appo_bit = 0; appo_bit < 4; appo_bit++)
            {
                if (myLib.general.IsBitSet16(appo, Convert.ToByte(15 - appo_bit)))
                    appo_byte = Convert.ToByte((appo_byte << 1) + 1);
                else
                    appo_byte = Convert.ToByte(appo_byte << 1);
            }
            return appo_byte;
        }
        private byte TapparellaInerziale(byte appo)
        {
            // Bit 7 is tested first, so a byte with both bits set reads as 1.
            if (myLib.general.IsBitSet(appo, 7)) return 1;
            else if (myLib.general.IsBitSet(appo, 6)) return 2;
            else return 0;
        }
        private void LeggiTappIn(byte appo, ref byte var)
        {
            // Codes above 2 leave var unchanged. Each branch clears the other bit, so at most one
            // of bits 6 and 7 stays set.
            if (appo == 0)
            {
                var = myLib.general.SetBit(var, 6, false);
                var = myLib.general.SetBit(var, 7, false);
            }
            if (appo == 1)
            {
                var = myLib.general.SetBit(var, 7, true);
                var = myLib.general.SetBit(var, 6, false);
            }
            if (appo == 2)
            {
                var = myLib.general.SetBit(var, 6, true);
                var = myLib.general.SetBit(var, 7, false);
            }
        }
    }
}
