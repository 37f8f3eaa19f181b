/*
 * Hit-tests a coordinate pair against fixed rectangles for a main unit, ten repeaters in two
 * columns, forty keypads in a five-column, eight-row grid, and an alternate main-unit layout. The
 * result goes back through three ref outputs: a category code in Device (0 main unit, 1 repeater,
 * 2 keypad, 3 alternate main unit), the index within that category in ordDevice, and a sub-box
 * number in Terminale. Every region is gated by EsisteDevice, and the two main-unit regions also
 * by currimpianto.TipoCentrale, so a region whose check fails is never reported. The tests are a
 * flat run of independent ifs with no early return, so a later match overwrites an earlier one.
 * The repeater, keypad and main-unit rectangles do not overlap one another, and the two main-unit
 * rectangles, which do overlap, require different TipoCentrale values, so at most one category
 * block fires for a point.
 */
using Microsoft.Win32;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
namespace Centrale2
{
    //////////////////////////////////////////////////////////////////////////////////////    
    // _/_/_/_/_/_/_/_/_/_/_/_/_/_/ CLASSE ANTEPRIMA LIVING


    public partial class Living_Terminali : System.Windows.Forms.Form
    {
        //******************************************************************************
        //**************************************** Seleziona
        //******************************************************************************
        private void ElaboraSelezione(int X, int Y, ref int Device, ref int ordDevice, ref int Terminale)
        {
            // All three outputs are reset to -1 before any test, so whatever the caller passed in
            // is discarded. A result of -1 in every field means the point hit no selectable
            // region, or hit one whose EsisteDevice or TipoCentrale gate failed.
            Device = -1;
            ordDevice = -1;
            // Terminale can stay -1 while Device and ordDevice are set: a point inside a device's
            // outer rectangle but in a gap between its terminal boxes selects the device with no
            // terminal.
            Terminale = -1;
            
            //CENTRALE
            if ((X >= 20 && X <= 200) && (Y >= 5 && Y <= 114) && currimpianto.TipoCentrale == (int)TIPO_CENTRALE.IB100 && EsisteDevice(0))
            {
                // Reached only when TipoCentrale is IB100 and EsisteDevice(0) holds, with the
                // point in X 20..200, Y 5..114; all bounds in this method are inclusive at both
                // ends. There is a single main unit, so ordDevice is always 0 here.
                Device = 0;
                ordDevice = 0;

                // The three leftmost boxes on the strip Y 88..113 report 11, 12 and 13 rather than
                // continuing from 0, so Terminale is a label and not a left-to-right position.
                // Example: X=50, Y=100 falls in 43..58 and gives Terminale 12.
                if ((X >= 22 && X <= 36) && (Y >= 88 && Y <= 113)) Terminale = 11;
                if ((X >= 43 && X <= 58) && (Y >= 88 && Y <= 113)) Terminale = 12;
                if ((X >= 64 && X <= 80) && (Y >= 88 && Y <= 113)) Terminale = 13;

                // The next five boxes report 0..4 from left to right and are separated by gaps of
                // 2 to 4 units. Example: X=110, Y=95 falls in 106..124 and gives Terminale 1,
                // while X=104 lies between 102 and 106 and leaves Terminale at -1.
                if ((X >= 85 && X <= 102) && (Y >= 88 && Y <= 113)) Terminale = 0;
                if ((X >= 106 && X <= 124) && (Y >= 88 && Y <= 113)) Terminale = 1;
                if ((X >= 128 && X <= 146) && (Y >= 88 && Y <= 113)) Terminale = 2;
                if ((X >= 150 && X <= 168) && (Y >= 88 && Y <= 113)) Terminale = 3;
                if ((X >= 172 && X <= 190) && (Y >= 88 && Y <= 113)) Terminale = 4;
            }


            //RIPETITORI
            int offX = 0, offY = 0;

            // primo ripetitore
            if ((X >= 50 + offX && X <= 180 + offX) && (Y >= 203 + offY && Y <= 360 + offY) && EsisteDevice(0 + 41))
            {
                // offX and offY are both 0, so the literals are the effective coordinates; giving
                // them other values would shift every repeater rectangle and its terminal box
                // together. This first repeater covers X 50..180, Y 203..360. For repeater n the
                // EsisteDevice index is n + 41, so the ten repeaters check indices 41..50.
                Device = 1;
                ordDevice = 0;
                // A repeater has one terminal box, always reported as 0, placed 28 units below the
                // top of its rectangle at its left edge: here X 50..65, Y 231..251. A point
                // elsewhere in the rectangle selects the repeater with Terminale -1.
                if ((X >= 50 + offX && X <= 50 + 15 + offX) && (Y >= 231 + offY && Y <= 231 + 20 + offY)) Terminale = 0;
            }

            // secondo ripetitore
            if ((X >= 237 + offX && X <= 367 + offX) && (Y >= 203 + offY && Y <= 360 + offY) && EsisteDevice(1 + 41))
            {
                // The right column starts at X 237 with the same 130-unit width, and this repeater
                // shares the row Y 203..360 with the first. Repeaters therefore alternate left and
                // right: even ordDevice values sit in the left column and odd ones in the right.
                Device = 1;
                ordDevice = 1;
                // In the right column the terminal box starts one unit inside the rectangle, at X
                // 238, and is 13 wide instead of 15, giving X 238..251. Example: X=245, Y=240
                // gives Terminale 0; X=237 is inside the repeater but left of the box, so
                // Terminale stays -1.
                if ((X >= 238 + offX && X <= 238 + 13 + offX) && (Y >= 231 + offY && Y <= 231 + 20 + offY)) Terminale = 0;
            }

            // terzo ripetitore
            if ((X >= 50 + offX && X <= 180 + offX) && (Y >= 363 + offY && Y <= 520 + offY) && EsisteDevice(2 + 41))
            {
                // Each further row of repeaters starts 160 units lower, at Y 203, 363, 523, 683
                // and 843, and is 157 tall. That leaves two-unit bands such as Y 361..362 that
                // belong to no repeater, so a point there returns -1 in every field.
                Device = 1;
                ordDevice = 2;
                // The terminal box keeps the same 28-unit offset from the top of its row: 363 + 28
                // = 391, spanning Y 391..411.
                if ((X >= 50 + offX && X <= 50 + 15 + offX) && (Y >= 391 + offY && Y <= 391 + 20 + offY)) Terminale = 0;
            }

            // quarto ripetitore
            if ((X >= 237 + offX && X <= 367 + offX) && (Y >= 363 + offY && Y <= 520 + offY) && EsisteDevice(3 + 41))
            {
                // Fourth repeater, in the right column of the second row; it checks
                // EsisteDevice(44). Example: X=300, Y=450 gives Device 1 and ordDevice 3, with
                // Terminale -1 because 300 lies outside X 238..251.
                Device = 1;
                ordDevice = 3;
                if ((X >= 238 + offX && X <= 238 + 13 + offX) && (Y >= 391 + offY && Y <= 391 + 20 + offY)) Terminale = 0;
            }

            // quinto ripetitore 
            if ((X >= 50 + offX && X <= 180 + offX) && (Y >= 523 + offY && Y <= 680 + offY) && EsisteDevice(4 + 41))
            {
                // Third row, Y 523..680, left column; it checks index 45 and its terminal box is
                // at Y 551..571.
                Device = 1;
                ordDevice = 4;
                if ((X >= 50 + offX && X <= 50 + 15 + offX) && (Y >= 551 + offY && Y <= 551 + 20 + offY)) Terminale = 0;
            }
            // sesto ripetitore 
            if ((X >= 237 + offX && X <= 367 + offX) && (Y >= 523 + offY && Y <= 680 + offY) && EsisteDevice(5 + 41))
            {
                // Right column of the third row; it checks index 46 and reports ordDevice 5.
                Device = 1;
                ordDevice = 5;
                if ((X >= 238 + offX && X <= 238 + 13 + offX) && (Y >= 551 + offY && Y <= 551 + 20 + offY)) Terminale = 0;
            }
            // settimo ripetitore 
            if ((X >= 50 + offX && X <= 180 + offX) && (Y >= 683 + offY && Y <= 840 + offY) && EsisteDevice(6 + 41))
            {
                // Fourth row, Y 683..840; the terminal box is at 683 + 28 = 711 and the
                // EsisteDevice index is 47.
                Device = 1;
                ordDevice = 6;
                if ((X >= 50 + offX && X <= 50 + 15 + offX) && (Y >= 711 + offY && Y <= 711 + 20 + offY)) Terminale = 0;
            }

            // ottavo ripetitore 
            if ((X >= 237 + offX && X <= 367 + offX) && (Y >= 683 + offY && Y <= 840 + offY) && EsisteDevice(7 + 41))
            {
                // Right column of the fourth row; it checks index 48 and reports ordDevice 7.
                Device = 1;
                ordDevice = 7;
                if ((X >= 238 + offX && X <= 238 + 13 + offX) && (Y >= 711 + offY && Y <= 711 + 20 + offY)) Terminale = 0;
            }
            // nono ripetitore 
            if ((X >= 50 + offX && X <= 180 + offX) && (Y >= 843 + offY && Y <= 1000 + offY) && EsisteDevice(8 + 41))
            {
                // Fifth and last row, Y 843..1000; it checks index 49 and the terminal box is at Y
                // 871..891.
                Device = 1;
                ordDevice = 8;
                if ((X >= 50 + offX && X <= 50 + 15 + offX) && (Y >= 871 + offY && Y <= 871 + 20 + offY)) Terminale = 0;
            }

            // decimo ripetitore 
            if ((X >= 237 + offX && X <= 367 + offX) && (Y >= 843 + offY && Y <= 1000 + offY) && EsisteDevice(9 + 41))
            {
                // Last repeater, ordDevice 9, checking index 50, the highest EsisteDevice index
                // used in this method. No repeater row exists below Y 1000.
                Device = 1;
                ordDevice = 9;
                if ((X >= 238 + offX && X <= 238 + 13 + offX) && (Y >= 871 + offY && Y <= 871 + 20 + offY)) Terminale = 0;
            }
            
            // TASTIERE
            // prima tastiera
            if ((X >= 377 && X <= (377 + 100)) && (Y >= 10 && Y <= (10 + 63))  && EsisteDevice(0+ 1) )
            {
                // Keypads sit in a grid of five columns starting at X 377, 489, 601, 713 and 825
                // (step 112, width 100) and eight rows starting at Y 10, 150, 290, 430, 570, 710,
                // 850 and 990 (step 140, height 63). ordDevice runs row by row from left to right,
                // so ordDevice = row * 5 + column. The EsisteDevice index is written differently
                // along the way but always evaluates to ordDevice + 1 for the fifteenth keypad's
                // neighbours; the fifteenth itself uses MAX_NUM_TTX.
                Device = 2;
                ordDevice = 0;

                // Five terminal boxes lie on a strip 38 units below the keypad top (Y 48..71
                // here). Each box is 17 units wide, and they repeat every 20 units, so terminal i
                // spans column + 20i to column + 20i + 16. Example: X=430, Y=60 is inside this
                // keypad, 430 - 377 = 53 falls in 40..56, giving Terminale 2. At X=395 (offset 18)
                // the point is in a gap and Terminale stays -1.
                if ((X >= 377 && X <= 377 + 16) && (Y >= 48 && Y <= 48 + 23)) Terminale = 0;
                // The 3-unit gaps between boxes (offsets 17..19, 37..39 and so on) select the
                // keypad with no terminal.
                if ((X >= 377 + 20 && X <= 377 + 36) && (Y >= 48 && Y <= 48 + 23)) Terminale = 1;
                if ((X >= 377 + 40 && X <= 377 + 56) && (Y >= 48 && Y <= 48 + 23)) Terminale = 2;
                if ((X >= 377 + 60 && X <= 377 + 76) && (Y >= 48 && Y <= 48 + 23)) Terminale = 3;
                // The last box ends at offset 96, so offsets 97..100 at the right edge of the
                // keypad select no terminal.
                if ((X >= 377 + 80 && X <= 377 + 96) && (Y >= 48 && Y <= 48 + 23)) Terminale = 4;
            }

            // seconda tastiera
            if ((X >= 489 && X <= (489 + 100)) && (Y >= 10 && Y <= (10 + 63)) && EsisteDevice(1 + 1))
            {
                // Same row as the first keypad, one column (112 units) to the right; it checks
                // index 2. Its terminal offsets are measured from 489.
                Device = 2;
                ordDevice = 1;

                if ((X >= 489 && X <= 489 + 16) && (Y >= 48 && Y <= 48 + 23)) Terminale = 0;
                if ((X >= 489 + 20 && X <= 489 + 36) && (Y >= 48 && Y <= 48 + 23)) Terminale = 1;
                if ((X >= 489 + 40 && X <= 489 + 56) && (Y >= 48 && Y <= 48 + 23)) Terminale = 2;
                if ((X >= 489 + 60 && X <= 489 + 76) && (Y >= 48 && Y <= 48 + 23)) Terminale = 3;
                if ((X >= 489 + 80 && X <= 489 + 96) && (Y >= 48 && Y <= 48 + 23)) Terminale = 4;
            }

            // terza tastiera
            if ((X >= 601 && X <= (601 + 100)) && (Y >= 10 && Y <= (10 + 63)) && EsisteDevice(2 + 1))
            {
                // Third column of the first row, X 601..701; it checks index 3.
                Device = 2;
                ordDevice = 2;

                if ((X >= 601 && X <= 601 + 16) && (Y >= 48 && Y <= 48 + 23)) Terminale = 0;
                if ((X >= 601 + 20 && X <= 601 + 36) && (Y >= 48 && Y <= 48 + 23)) Terminale = 1;
                if ((X >= 601 + 40 && X <= 601 + 56) && (Y >= 48 && Y <= 48 + 23)) Terminale = 2;
                if ((X >= 601 + 60 && X <= 601 + 76) && (Y >= 48 && Y <= 48 + 23)) Terminale = 3;
                if ((X >= 601 + 80 && X <= 601 + 96) && (Y >= 48 && Y <= 48 + 23)) Terminale = 4;
            }

            // quarta tastiera
            if ((X >= 713 && X <= (713 + 100)) && (Y >= 10 && Y <= (10 + 63)) && EsisteDevice(3 + 1))
            {
                // Fourth column, X 713..813; it checks index 4.
                Device = 2;
                ordDevice = 3;

                if ((X >= 713 && X <= 713 + 16) && (Y >= 48 && Y <= 48 + 23)) Terminale = 0;
                if ((X >= 713 + 20 && X <= 713 + 36) && (Y >= 48 && Y <= 48 + 23)) Terminale = 1;
                if ((X >= 713 + 40 && X <= 713 + 56) && (Y >= 48 && Y <= 48 + 23)) Terminale = 2;
                if ((X >= 713 + 60 && X <= 713 + 76) && (Y >= 48 && Y <= 48 + 23)) Terminale = 3;
                if ((X >= 713 + 80 && X <= 713 + 96) && (Y >= 48 && Y <= 48 + 23)) Terminale = 4;
            }

            // quinta tastiera
            if ((X >= 825 && X <= (825 + 100)) && (Y >= 10 && Y <= (10 + 63)) && EsisteDevice(4 + 1))
            {
                // Fifth and last column of the first row, X 825..925; it checks index 5.
                Device = 2;
                ordDevice = 4;

                if ((X >= 825 && X <= 825 + 16) && (Y >= 48 && Y <= 48 + 23)) Terminale = 0;
                if ((X >= 825 + 20 && X <= 825 + 36) && (Y >= 48 && Y <= 48 + 23)) Terminale = 1;
                if ((X >= 825 + 40 && X <= 825 + 56) && (Y >= 48 && Y <= 48 + 23)) Terminale = 2;
                if ((X >= 825 + 60 && X <= 825 + 76) && (Y >= 48 && Y <= 48 + 23)) Terminale = 3;
                if ((X >= 825 + 80 && X <= 825 + 96) && (Y >= 48 && Y <= 48 + 23)) Terminale = 4;

            }

            // sesta tastiera
            if ((X >= 377 && X <= (377 + 100)) && (Y >= 150 && Y <= (150 + 63)) && EsisteDevice(5 + 1))
            {
                // Sixth keypad, first column of the second row, Y 150..213. It checks index 6, and
                // its terminal strip is at 150 + 38 = 188, spanning Y 188..211.
                Device = 2;
                ordDevice = 5;

                // Example: X=380, Y=200 falls at offset 3 on the strip 188..211 and gives
                // Terminale 0 for ordDevice 5.
                if ((X >= 377 && X <= 377 + 16) && (Y >= 188 && Y <= 188 + 23)) Terminale = 0;
                if ((X >= 377 + 20 && X <= 377 + 36) && (Y >= 188 && Y <= 188 + 23)) Terminale = 1;
                if ((X >= 377 + 40 && X <= 377 + 56) && (Y >= 188 && Y <= 188 + 23)) Terminale = 2;
                if ((X >= 377 + 60 && X <= 377 + 76) && (Y >= 188 && Y <= 188 + 23)) Terminale = 3;
                if ((X >= 377 + 80 && X <= 377 + 96) && (Y >= 188 && Y <= 188 + 23)) Terminale = 4;
            }

            // settima tastiera
            if ((X >= 489 && X <= (489 + 100)) && (Y >= 150 && Y <= (150 + 63)) && EsisteDevice(6 + 1))
            {
                // Second column of the second row; it checks index 7.
                Device = 2;
                ordDevice = 6;
                if ((X >= 489 && X <= 489 + 16) && (Y >= 188 && Y <= 188 + 23)) Terminale = 0;
                if ((X >= 489 + 20 && X <= 489 + 36) && (Y >= 188 && Y <= 188 + 23)) Terminale = 1;
                if ((X >= 489 + 40 && X <= 489 + 56) && (Y >= 188 && Y <= 188 + 23)) Terminale = 2;
                if ((X >= 489 + 60 && X <= 489 + 76) && (Y >= 188 && Y <= 188 + 23)) Terminale = 3;
                if ((X >= 489 + 80 && X <= 489 + 96) && (Y >= 188 && Y <= 188 + 23)) Terminale = 4;

            }

           // ottava tastiera
            if ((X >= 601 && X <= (601 + 100)) && (Y >= 150 && Y <= (150 + 63)) && EsisteDevice(7 + 1))
            {
                // Third column of the second row; it checks index 8.
                Device = 2;
                ordDevice = 7;

                if ((X >= 601 && X <= 601 + 16) && (Y >= 188 && Y <= 188 + 23)) Terminale = 0;
                if ((X >= 601 + 20 && X <= 601 + 36) && (Y >= 188 && Y <= 188 + 23)) Terminale = 1;
                if ((X >= 601 + 40 && X <= 601 + 56) && (Y >= 188 && Y <= 188 + 23)) Terminale = 2;
                if ((X >= 601 + 60 && X <= 601 + 76) && (Y >= 188 && Y <= 188 + 23)) Terminale = 3;
                if ((X >= 601 + 80 && X <= 601 + 96) && (Y >= 188 && Y <= 188 + 23)) Terminale = 4;
            }

            // nona tastiera
            if ((X >= 713 && X <= (713 + 100)) && (Y >= 150 && Y <= (150 + 63)) && EsisteDevice(8 + 1))
            {
                // Fourth column of the second row; it checks index 9.
                Device = 2;
                ordDevice = 8;

                if ((X >= 713 && X <= 713 + 16) && (Y >= 188 && Y <= 188 + 23)) Terminale = 0;
                if ((X >= 713 + 20 && X <= 713 + 36) && (Y >= 188 && Y <= 188 + 23)) Terminale = 1;
                if ((X >= 713 + 40 && X <= 713 + 56) && (Y >= 188 && Y <= 188 + 23)) Terminale = 2;
                if ((X >= 713 + 60 && X <= 713 + 76) && (Y >= 188 && Y <= 188 + 23)) Terminale = 3;
                if ((X >= 713 + 80 && X <= 713 + 96) && (Y >= 188 && Y <= 188 + 23)) Terminale = 4;
            }

            // decima tastiera
            if ((X >= 825 && X <= (825 + 100)) && (Y >= 150 && Y <= (150 + 63)) && EsisteDevice(9 + 1))
            {
                // Last keypad of the second row, ordDevice 9; it checks index 10.
                Device = 2;
                ordDevice = 9;

                if ((X >= 825 && X <= 825 + 16) && (Y >= 188 && Y <= 188 + 23)) Terminale = 0;
                if ((X >= 825 + 20 && X <= 825 + 36) && (Y >= 188 && Y <= 188 + 23)) Terminale = 1;
                if ((X >= 825 + 40 && X <= 825 + 56) && (Y >= 188 && Y <= 188 + 23)) Terminale = 2;
                if ((X >= 825 + 60 && X <= 825 + 76) && (Y >= 188 && Y <= 188 + 23)) Terminale = 3;
                if ((X >= 825 + 80 && X <= 825 + 96) && (Y >= 188 && Y <= 188 + 23)) Terminale = 4;
            }

            // undicesima tastiera
            if ((X >= 377 && X <= (377 + 100)) && (Y >= 290 && Y <= (290 + 63)) && EsisteDevice(10 + 1))
            {
                // Third row, Y 290..353, with the terminal strip at Y 328..351; this first keypad
                // of the row checks index 11.
                Device = 2;
                ordDevice = 10;

                if ((X >= 377 && X <= 377 + 16) && (Y >= 328 && Y <= 328 + 23)) Terminale = 0;
                if ((X >= 377 + 20 && X <= 377 + 36) && (Y >= 328 && Y <= 328 + 23)) Terminale = 1;
                if ((X >= 377 + 40 && X <= 377 + 56) && (Y >= 328 && Y <= 328 + 23)) Terminale = 2;
                if ((X >= 377 + 60 && X <= 377 + 76) && (Y >= 328 && Y <= 328 + 23)) Terminale = 3;
                if ((X >= 377 + 80 && X <= 377 + 96) && (Y >= 328 && Y <= 328 + 23)) Terminale = 4;
            }

            // dodicesima tastiera
            if ((X >= 489 && X <= (489 + 100)) && (Y >= 290 && Y <= (290 + 63)) && EsisteDevice(11 + 1))
            {
                // Second column of the third row; it checks index 12.
                Device = 2;
                ordDevice = 11;

                if ((X >= 489 && X <= 489 + 16) && (Y >= 328 && Y <= 328 + 23)) Terminale = 0;
                if ((X >= 489 + 20 && X <= 489 + 36) && (Y >= 328 && Y <= 328 + 23)) Terminale = 1;
                if ((X >= 489 + 40 && X <= 489 + 56) && (Y >= 328 && Y <= 328 + 23)) Terminale = 2;
                if ((X >= 489 + 60 && X <= 489 + 76) && (Y >= 328 && Y <= 328 + 23)) Terminale = 3;
                if ((X >= 489 + 80 && X <= 489 + 96) && (Y >= 328 && Y <= 328 + 23)) Terminale = 4;
            }

            // tredicesima tastiera
            if ((X >= 601 && X <= (601 + 100)) && (Y >= 290 && Y <= (290 + 63)) && EsisteDevice(12 + 1))
            {
                // Third column of the third row; it checks index 13.
                Device = 2;
                ordDevice = 12;

                if ((X >= 601 && X <= 601 + 16) && (Y >= 328 && Y <= 328 + 23)) Terminale = 0;
                if ((X >= 601 + 20 && X <= 601 + 36) && (Y >= 328 && Y <= 328 + 23)) Terminale = 1;
                if ((X >= 601 + 40 && X <= 601 + 56) && (Y >= 328 && Y <= 328 + 23)) Terminale = 2;
                if ((X >= 601 + 60 && X <= 601 + 76) && (Y >= 328 && Y <= 328 + 23)) Terminale = 3;
                if ((X >= 601 + 80 && X <= 601 + 96) && (Y >= 328 && Y <= 328 + 23)) Terminale = 4;
            }

            // quattordicesima tastiera
            if ((X >= 713 && X <= (713 + 100)) && (Y >= 290 && Y <= (290 + 63)) && EsisteDevice(13 + 1))
            {
                // Fourth column of the third row; it checks index 14.
                Device = 2;
                ordDevice = 13;

                if ((X >= 713 && X <= 713 + 16) && (Y >= 328 && Y <= 328 + 23)) Terminale = 0;
                if ((X >= 713 + 20 && X <= 713 + 36) && (Y >= 328 && Y <= 328 + 23)) Terminale = 1;
                if ((X >= 713 + 40 && X <= 713 + 56) && (Y >= 328 && Y <= 328 + 23)) Terminale = 2;
                if ((X >= 713 + 60 && X <= 713 + 76) && (Y >= 328 && Y <= 328 + 23)) Terminale = 3;
                if ((X >= 713 + 80 && X <= 713 + 96) && (Y >= 328 && Y <= 328 + 23)) Terminale = 4;

            }

            // quindicesima tastiera
            if ((X >= 825 && X <= (825 + 100)) && (Y >= 290 && Y <= (290 + 63)) && EsisteDevice(MAX_NUM_TTX))
            {
                // This keypad is gated by EsisteDevice(MAX_NUM_TTX) rather than an index written
                // as an offset. Its rectangle and terminal boxes follow the grid at X 825, Y 290,
                // and it reports ordDevice 14.
                Device = 2;
                ordDevice = 14;

                if ((X >= 825 && X <= 825 + 16) && (Y >= 328 && Y <= 328 + 23)) Terminale = 0;
                if ((X >= 825 + 20 && X <= 825 + 36) && (Y >= 328 && Y <= 328 + 23)) Terminale = 1;
                if ((X >= 825 + 40 && X <= 825 + 56) && (Y >= 328 && Y <= 328 + 23)) Terminale = 2;
                if ((X >= 825 + 60 && X <= 825 + 76) && (Y >= 328 && Y <= 328 + 23)) Terminale = 3;
                if ((X >= 825 + 80 && X <= 825 + 96) && (Y >= 328 && Y <= 328 + 23)) Terminale = 4;
             }

            // sedicesima tastiera
            if ((X >= 377 && X <= (377 + 100)) && (Y >= 430 && Y <= (430 + 63)) && EsisteDevice(14 + 2))
            {
                // From here on the index is written as (ordDevice - 1) + 2, which is the same
                // ordDevice + 1 pattern as before: this keypad, ordDevice 15 in the fourth row (Y
                // 430..493), checks 16.
                Device = 2;
                ordDevice = 15;

                // The terminal strip for the fourth row is at 430 + 38 = 468, spanning Y 468..491.
                if ((X >= 377 && X <= 377 + 16) && (Y >= 468 && Y <= 468 + 23)) Terminale = 0;
                if ((X >= 377 + 20 && X <= 377 + 36) && (Y >= 468 && Y <= 468 + 23)) Terminale = 1;
                if ((X >= 377 + 40 && X <= 377 + 56) && (Y >= 468 && Y <= 468 + 23)) Terminale = 2;
                if ((X >= 377 + 60 && X <= 377 + 76) && (Y >= 468 && Y <= 468 + 23)) Terminale = 3;
                if ((X >= 377 + 80 && X <= 377 + 96) && (Y >= 468 && Y <= 468 + 23)) Terminale = 4;
            }

            // diciasettesima tastiera
            if ((X >= 489 && X <= (489 + 100)) && (Y >= 430 && Y <= (430 + 63)) && EsisteDevice(15 + 2))
            {
                // Second column of the fourth row; it checks index 17.
                Device = 2;
                ordDevice = 16;

                if ((X >= 489 && X <= 489 + 16) && (Y >= 468 && Y <= 468 + 23)) Terminale = 0;
                if ((X >= 489 + 20 && X <= 489 + 36) && (Y >= 468 && Y <= 468 + 23)) Terminale = 1;
                if ((X >= 489 + 40 && X <= 489 + 56) && (Y >= 468 && Y <= 468 + 23)) Terminale = 2;
                if ((X >= 489 + 60 && X <= 489 + 76) && (Y >= 468 && Y <= 468 + 23)) Terminale = 3;
                if ((X >= 489 + 80 && X <= 489 + 96) && (Y >= 468 && Y <= 468 + 23)) Terminale = 4;
            }

            // diciottesima tastiera
            if ((X >= 601 && X <= (601 + 100)) && (Y >= 430 && Y <= (430 + 63)) && EsisteDevice(16 + 2))
            {
                // Third column of the fourth row; it checks index 18.
                Device = 2;
                ordDevice = 17;

                if ((X >= 601 && X <= 601 + 16) && (Y >= 468 && Y <= 468 + 23)) Terminale = 0;
                if ((X >= 601 + 20 && X <= 601 + 36) && (Y >= 468 && Y <= 468 + 23)) Terminale = 1;
                if ((X >= 601 + 40 && X <= 601 + 56) && (Y >= 468 && Y <= 468 + 23)) Terminale = 2;
                if ((X >= 601 + 60 && X <= 601 + 76) && (Y >= 468 && Y <= 468 + 23)) Terminale = 3;
                if ((X >= 601 + 80 && X <= 601 + 96) && (Y >= 468 && Y <= 468 + 23)) Terminale = 4;
            }

            // diciannovesima tastiera
            if ((X >= 713 && X <= (713 + 100)) && (Y >= 430 && Y <= (430 + 63)) && EsisteDevice(17 + 2))
            {
                // Fourth column of the fourth row; it checks index 19.
                Device = 2;
                ordDevice = 18;

                if ((X >= 713 && X <= 713 + 16) && (Y >= 468 && Y <= 468 + 23)) Terminale = 0;
                if ((X >= 713 + 20 && X <= 713 + 36) && (Y >= 468 && Y <= 468 + 23)) Terminale = 1;
                if ((X >= 713 + 40 && X <= 713 + 56) && (Y >= 468 && Y <= 468 + 23)) Terminale = 2;
                if ((X >= 713 + 60 && X <= 713 + 76) && (Y >= 468 && Y <= 468 + 23)) Terminale = 3;
                if ((X >= 713 + 80 && X <= 713 + 96) && (Y >= 468 && Y <= 468 + 23)) Terminale = 4;
            }

            // ventesima tastiera
            if ((X >= 825 && X <= (825 + 100)) && (Y >= 430 && Y <= (430 + 63)) && EsisteDevice(18 + 2))
            {
                // Last keypad of the fourth row, ordDevice 19; it checks index 20.
                Device = 2;
                ordDevice = 19;

                if ((X >= 825 && X <= 825 + 16) && (Y >= 468 && Y <= 468 + 23)) Terminale = 0;
                if ((X >= 825 + 20 && X <= 825 + 36) && (Y >= 468 && Y <= 468 + 23)) Terminale = 1;
                if ((X >= 825 + 40 && X <= 825 + 56) && (Y >= 468 && Y <= 468 + 23)) Terminale = 2;
                if ((X >= 825 + 60 && X <= 825 + 76) && (Y >= 468 && Y <= 468 + 23)) Terminale = 3;
                if ((X >= 825 + 80 && X <= 825 + 96) && (Y >= 468 && Y <= 468 + 23)) Terminale = 4;
            }

            // ventunesima tastiera
            if ((X >= 377 && X <= (377 + 100)) && (Y >= 570 && Y <= (570 + 63)) && EsisteDevice(19 + 2))
            {
                // Fifth row, Y 570..633, with the terminal strip at Y 608..631; it checks index
                // 21.
                Device = 2;
                ordDevice = 20;

                // Example: X=460, Y=620 gives offset 83, within 80..96, so Terminale is 4 for
                // ordDevice 20.
                if ((X >= 377 && X <= 377 + 16) && (Y >= 608 && Y <= 608 + 23)) Terminale = 0;
                if ((X >= 377 + 20 && X <= 377 + 36) && (Y >= 608 && Y <= 608 + 23)) Terminale = 1;
                if ((X >= 377 + 40 && X <= 377 + 56) && (Y >= 608 && Y <= 608 + 23)) Terminale = 2;
                if ((X >= 377 + 60 && X <= 377 + 76) && (Y >= 608 && Y <= 608 + 23)) Terminale = 3;
                if ((X >= 377 + 80 && X <= 377 + 96) && (Y >= 608 && Y <= 608 + 23)) Terminale = 4;

            }

            // ventiduesima tastiera
            if ((X >= 489 && X <= (489 + 100)) && (Y >= 570 && Y <= (570 + 63)) && EsisteDevice(20 + 2))
            {
                // Second column of the fifth row; it checks index 22.
                Device = 2;
                ordDevice = 21;

                if ((X >= 489 && X <= 489 + 16) && (Y >= 608 && Y <= 608 + 23)) Terminale = 0;
                if ((X >= 489 + 20 && X <= 489 + 36) && (Y >= 608 && Y <= 608 + 23)) Terminale = 1;
                if ((X >= 489 + 40 && X <= 489 + 56) && (Y >= 608 && Y <= 608 + 23)) Terminale = 2;
                if ((X >= 489 + 60 && X <= 489 + 76) && (Y >= 608 && Y <= 608 + 23)) Terminale = 3;
                if ((X >= 489 + 80 && X <= 489 + 96) && (Y >= 608 && Y <= 608 + 23)) Terminale = 4;
            }
            // ventitreesima tastiera
            if ((X >= 601 && X <= (601 + 100)) && (Y >= 570 && Y <= (570 + 63)) && EsisteDevice(21 + 2))
            {
                // Third column of the fifth row; it checks index 23.
                Device = 2;
                ordDevice = 22;

                if ((X >= 601 && X <= 601 + 16) && (Y >= 608 && Y <= 608 + 23)) Terminale = 0;
                if ((X >= 601 + 20 && X <= 601 + 36) && (Y >= 608 && Y <= 608 + 23)) Terminale = 1;
                if ((X >= 601 + 40 && X <= 601 + 56) && (Y >= 608 && Y <= 608 + 23)) Terminale = 2;
                if ((X >= 601 + 60 && X <= 601 + 76) && (Y >= 608 && Y <= 608 + 23)) Terminale = 3;
                if ((X >= 601 + 80 && X <= 601 + 96) && (Y >= 608 && Y <= 608 + 23)) Terminale = 4;
            }

            // ventiquattresima tastiera
            if ((X >= 713 && X <= (713 + 100)) && (Y >= 570 && Y <= (570 + 63)) && EsisteDevice(22 + 2))
            {
                // Fourth column of the fifth row; it checks index 24.
                Device = 2;
                ordDevice = 23;

                if ((X >= 713 && X <= 713 + 16) && (Y >= 608 && Y <= 608 + 23)) Terminale = 0;
                if ((X >= 713 + 20 && X <= 713 + 36) && (Y >= 608 && Y <= 608 + 23)) Terminale = 1;
                if ((X >= 713 + 40 && X <= 713 + 56) && (Y >= 608 && Y <= 608 + 23)) Terminale = 2;
                if ((X >= 713 + 60 && X <= 713 + 76) && (Y >= 608 && Y <= 608 + 23)) Terminale = 3;
                if ((X >= 713 + 80 && X <= 713 + 96) && (Y >= 608 && Y <= 608 + 23)) Terminale = 4;
            }

            // venticinquesima tastiera
            if ((X >= 825 && X <= (825 + 100)) && (Y >= 570 && Y <= (570 + 63)) && EsisteDevice(23 + 2))
            {
                // Last keypad of the fifth row, ordDevice 24; it checks index 25.
                Device = 2;
                ordDevice = 24;

                if ((X >= 825 && X <= 825 + 16) && (Y >= 608 && Y <= 608 + 23)) Terminale = 0;
                if ((X >= 825 + 20 && X <= 825 + 36) && (Y >= 608 && Y <= 608 + 23)) Terminale = 1;
                if ((X >= 825 + 40 && X <= 825 + 56) && (Y >= 608 && Y <= 608 + 23)) Terminale = 2;
                if ((X >= 825 + 60 && X <= 825 + 76) && (Y >= 608 && Y <= 608 + 23)) Terminale = 3;
                if ((X >= 825 + 80 && X <= 825 + 96) && (Y >= 608 && Y <= 608 + 23)) Terminale = 4;
            }

            // ventiseiesima tastiera
            if ((X >= 377 && X <= (377 + 100)) && (Y >= 710 && Y <= (710 + 63)) && EsisteDevice(24 + 2))
            {
                // Sixth row, Y 710..773, with the terminal strip at Y 748..771; it checks index
                // 26.
                Device = 2;
                ordDevice = 25;

                if ((X >= 377 && X <= 377 + 16) && (Y >= 748 && Y <= 748 + 23)) Terminale = 0;
                if ((X >= 377 + 20 && X <= 377 + 36) && (Y >= 748 && Y <= 748 + 23)) Terminale = 1;
                if ((X >= 377 + 40 && X <= 377 + 56) && (Y >= 748 && Y <= 748 + 23)) Terminale = 2;
                if ((X >= 377 + 60 && X <= 377 + 76) && (Y >= 748 && Y <= 748 + 23)) Terminale = 3;
                if ((X >= 377 + 80 && X <= 377 + 96) && (Y >= 748 && Y <= 748 + 23)) Terminale = 4;

            }

            // ventisettesima tastiera
            if ((X >= 489 && X <= (489 + 100)) && (Y >= 710 && Y <= (710 + 63)) && EsisteDevice(25 + 2))
            {
                // Second column of the sixth row; it checks index 27.
                Device = 2;
                ordDevice = 26;

                if ((X >= 489 && X <= 489 + 16) && (Y >= 748 && Y <= 748 + 23)) Terminale = 0;
                if ((X >= 489 + 20 && X <= 489 + 36) && (Y >= 748 && Y <= 748 + 23)) Terminale = 1;
                if ((X >= 489 + 40 && X <= 489 + 56) && (Y >= 748 && Y <= 748 + 23)) Terminale = 2;
                if ((X >= 489 + 60 && X <= 489 + 76) && (Y >= 748 && Y <= 748 + 23)) Terminale = 3;
                if ((X >= 489 + 80 && X <= 489 + 96) && (Y >= 748 && Y <= 748 + 23)) Terminale = 4;
            }

            // ventottesima tastiera
            if ((X >= 601) && (X <= (601 + 100)) && (Y >= 710) && (Y <= (710 + 63)) && EsisteDevice(26 + 2))
            {
                // This block and the next two put each comparison in its own parentheses. The
                // ranges tested are the same as in the other keypad blocks: X 601..701, Y
                // 710..773, index 28.
                Device = 2;
                ordDevice = 27;

                if ((X >= 601) && (X <= 601 + 16) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 0;
                if ((X >= 601 + 20) && (X <= 601 + 36) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 1;
                if ((X >= 601 + 40) && (X <= 601 + 56) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 2;
                if ((X >= 601 + 60) && (X <= 601 + 76) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 3;
                if ((X >= 601 + 80) && (X <= 601 + 96) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 4;
            }

            // ventinovesima tastiera
            if ((X >= 713) && (X <= (713 + 100)) && (Y >= 710) && (Y <= (710 + 63)) && EsisteDevice(27 + 2))
            {
                // Fourth column of the sixth row; it checks index 29.
                Device = 2;
                ordDevice = 28;

                if ((X >= 713) && (X <= 713 + 16) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 0;
                if ((X >= 713 + 20) && (X <= 713 + 36) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 1;
                if ((X >= 713 + 40) && (X <= 713 + 56) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 2;
                if ((X >= 713 + 60) && (X <= 713 + 76) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 3;
                if ((X >= 713 + 80) && (X <= 713 + 96) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 4;
            }

            // trentesima tastiera
            if ((X >= 825) && (X <= (825 + 100)) && (Y >= 710) && (Y <= (710 + 63)) && EsisteDevice(28 + 2))
            {
                // Last keypad of the sixth row, ordDevice 29; it checks index 30.
                Device = 2;
                ordDevice = 29;

                if ((X >= 825) && (X <= 825 + 16) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 0;
                if ((X >= 825 + 20) && (X <= 825 + 36) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 1;
                if ((X >= 825 + 40) && (X <= 825 + 56) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 2;
                if ((X >= 825 + 60) && (X <= 825 + 76) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 3;
                if ((X >= 825 + 80) && (X <= 825 + 96) && (Y >= 748) && (Y <= 748 + 23)) Terminale = 4;

            }

            // trentunesima tastiera
            if ((X >= 377 && X <= (377 + 100)) && (Y >= 850 && Y <= (850 + 63)) && EsisteDevice(29 + 2))
            {
                // Seventh row, Y 850..913, with the terminal strip at Y 888..911; it checks index
                // 31.
                Device = 2;
                ordDevice = 30;

                if ((X >= 377 && X <= 377 + 16) && (Y >= 888 && Y <= 888 + 23)) Terminale = 0;
                if ((X >= 377 + 20 && X <= 377 + 36) && (Y >= 888 && Y <= 888 + 23)) Terminale = 1;
                if ((X >= 377 + 40 && X <= 377 + 56) && (Y >= 888 && Y <= 888 + 23)) Terminale = 2;
                if ((X >= 377 + 60 && X <= 377 + 76) && (Y >= 888 && Y <= 888 + 23)) Terminale = 3;
                if ((X >= 377 + 80 && X <= 377 + 96) && (Y >= 888 && Y <= 888 + 23)) Terminale = 4;
            }

            // trentaduesima tastiera
            if ((X >= 489 && X <= (489 + 100)) && (Y >= 850 && Y <= (850 + 63)) && EsisteDevice(30 + 2))
            {
                // Second column of the seventh row; it checks index 32.
                Device = 2;
                ordDevice = 31;
                if ((X >= 489 && X <= 489 + 16) && (Y >= 888 && Y <= 888 + 23)) Terminale = 0;
                if ((X >= 489 + 20 && X <= 489 + 36) && (Y >= 888 && Y <= 888 + 23)) Terminale = 1;
                if ((X >= 489 + 40 && X <= 489 + 56) && (Y >= 888 && Y <= 888 + 23)) Terminale = 2;
                if ((X >= 489 + 60 && X <= 489 + 76) && (Y >= 888 && Y <= 888 + 23)) Terminale = 3;
                if ((X >= 489 + 80 && X <= 489 + 96) && (Y >= 888 && Y <= 888 + 23)) Terminale = 4;

            }

            // trentatreesima tastiera
            if ((X >= 601 && X <= (601 + 100)) && (Y >= 850 && Y <= (850 + 63)) && EsisteDevice(31 + 2))
            {
                // Third column of the seventh row; it checks index 33.
                Device = 2;
                ordDevice = 32;

                if ((X >= 601 && X <= 601 + 16) && (Y >= 888 && Y <= 888 + 23)) Terminale = 0;
                if ((X >= 601 + 20 && X <= 601 + 36) && (Y >= 888 && Y <= 888 + 23)) Terminale = 1;
                if ((X >= 601 + 40 && X <= 601 + 56) && (Y >= 888 && Y <= 888 + 23)) Terminale = 2;
                if ((X >= 601 + 60 && X <= 601 + 76) && (Y >= 888 && Y <= 888 + 23)) Terminale = 3;
                if ((X >= 601 + 80 && X <= 601 + 96) && (Y >= 888 && Y <= 888 + 23)) Terminale = 4;
            }

            // trentaquattresima tastiera
            if ((X >= 713 && X <= (713 + 100)) && (Y >= 850 && Y <= (850 + 63)) && EsisteDevice(32 + 2))
            {
                // Fourth column of the seventh row; it checks index 34.
                Device = 2;
                ordDevice = 33;

                if ((X >= 713 && X <= 713 + 16) && (Y >= 888 && Y <= 888 + 23)) Terminale = 0;
                if ((X >= 713 + 20 && X <= 713 + 36) && (Y >= 888 && Y <= 888 + 23)) Terminale = 1;
                if ((X >= 713 + 40 && X <= 713 + 56) && (Y >= 888 && Y <= 888 + 23)) Terminale = 2;
                if ((X >= 713 + 60 && X <= 713 + 76) && (Y >= 888 && Y <= 888 + 23)) Terminale = 3;
                if ((X >= 713 + 80 && X <= 713 + 96) && (Y >= 888 && Y <= 888 + 23)) Terminale = 4;
            }

            // trentacinquesima tastiera
            if ((X >= 825 && X <= (825 + 100)) && (Y >= 850 && Y <= (850 + 63)) && EsisteDevice(33 + 2))
            {
                // Last keypad of the seventh row, ordDevice 34; it checks index 35.
                Device = 2;
                ordDevice = 34;

                if ((X >= 825 && X <= 825 + 16) && (Y >= 888 && Y <= 888 + 23)) Terminale = 0;
                if ((X >= 825 + 20 && X <= 825 + 36) && (Y >= 888 && Y <= 888 + 23)) Terminale = 1;
                if ((X >= 825 + 40 && X <= 825 + 56) && (Y >= 888 && Y <= 888 + 23)) Terminale = 2;
                if ((X >= 825 + 60 && X <= 825 + 76) && (Y >= 888 && Y <= 888 + 23)) Terminale = 3;
                if ((X >= 825 + 80 && X <= 825 + 96) && (Y >= 888 && Y <= 888 + 23)) Terminale = 4;
            }

            // trentaseiesima tastiera
            if ((X >= 377 && X <= (377 + 100)) && (Y >= 990 && Y <= (990 + 63)) && EsisteDevice(34 + 2))
            {
                // Eighth and last row, Y 990..1053, with the terminal strip at Y 1028..1051. Its
                // five keypads, ordDevice 35..39, check indices 36..40.
                Device = 2;
                ordDevice = 35;

                // Example: X=390, Y=1040 gives offset 13 on the strip and Terminale 0 for
                // ordDevice 35.
                if ((X >= 377 && X <= 377 + 16) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 0;
                if ((X >= 377 + 20 && X <= 377 + 36) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 1;
                if ((X >= 377 + 40 && X <= 377 + 56) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 2;
                if ((X >= 377 + 60 && X <= 377 + 76) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 3;
                if ((X >= 377 + 80 && X <= 377 + 96) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 4;
            }

            // trentasettesima tastiera
            if ((X >= 489 && X <= (489 + 100)) && (Y >= 990 && Y <= (990 + 63)) && EsisteDevice(35 + 2))
            {
                // Second column of the last row; it checks index 37.
                Device = 2;
                ordDevice = 36;

                if ((X >= 489 && X <= 489 + 16) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 0;
                if ((X >= 489 + 20 && X <= 489 + 36) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 1;
                if ((X >= 489 + 40 && X <= 489 + 56) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 2;
                if ((X >= 489 + 60 && X <= 489 + 76) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 3;
                if ((X >= 489 + 80 && X <= 489 + 96) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 4;
            }

            // trentottesima tastiera
            if ((X >= 601 && X <= (601 + 100)) && (Y >= 990 && Y <= (990 + 63)) && EsisteDevice(36 + 2))
            {
                // Third column of the last row; it checks index 38.
                Device = 2;
                ordDevice = 37;

                if ((X >= 601 && X <= 601 + 16) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 0;
                if ((X >= 601 + 20 && X <= 601 + 36) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 1;
                if ((X >= 601 + 40 && X <= 601 + 56) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 2;
                if ((X >= 601 + 60 && X <= 601 + 76) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 3;
                if ((X >= 601 + 80 && X <= 601 + 96) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 4;
            }

            // trentanovesima tastiera
            if ((X >= 713 && X <= (713 + 100)) && (Y >= 990 && Y <= (990 + 63)) && EsisteDevice(37 + 2))
            {
                // Fourth column of the last row; it checks index 39.
                Device = 2;
                ordDevice = 38;

                if ((X >= 713 && X <= 713 + 16) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 0;
                if ((X >= 713 + 20 && X <= 713 + 36) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 1;
                if ((X >= 713 + 40 && X <= 713 + 56) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 2;
                if ((X >= 713 + 60 && X <= 713 + 76) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 3;
                if ((X >= 713 + 80 && X <= 713 + 96) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 4;
            }

            // quarantesima tastiera
            if ((X >= 825 && X <= (825 + 100)) && (Y >= 990 && Y <= (990 + 63)) && EsisteDevice(38 + 2))
            {
                // Last keypad, ordDevice 39, checking index 40. Keypads therefore use EsisteDevice
                // indices 1..40 (with MAX_NUM_TTX for ordDevice 14), between the main unit's 0 and
                // the repeaters' 41..50.
                Device = 2;
                ordDevice = 39;

                if ((X >= 825 && X <= 825 + 16) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 0;
                if ((X >= 825 + 20 && X <= 825 + 36) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 1;
                if ((X >= 825 + 40 && X <= 825 + 56) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 2;
                if ((X >= 825 + 60 && X <= 825 + 76) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 3;
                if ((X >= 825 + 80 && X <= 825 + 96) && (Y >= 1028 && Y <= 1028 + 23)) Terminale = 4;
            }
            // general input device

            if ((X >= 20 && X <= 295) && (Y >= 13 && Y <= 110) && (currimpianto.TipoCentrale == (int)TIPO_CENTRALE.IB100_PLUS) && EsisteDevice(0))
            {
                // The alternate main unit requires TipoCentrale IB100_PLUS and uses the same
                // EsisteDevice(0) as the IB100 block. The two blocks require different
                // TipoCentrale values, so they exclude each other even though their rectangles
                // overlap. This one reports Device 3 instead of 0 and covers the wider area X
                // 20..295, Y 13..110, which holds ten numbered boxes instead of five.
                Device = 3;
                ordDevice = 0;

                // These three boxes keep the 11..13 labels and the exact coordinate ranges of the
                // IB100 layout.
                if ((X >= 22 && X <= 36) && (Y >= 88 && Y <= 113)) Terminale = 11;
                if ((X >= 43 && X <= 58) && (Y >= 88 && Y <= 113)) Terminale = 12;
                if ((X >= 64 && X <= 80) && (Y >= 88 && Y <= 113)) Terminale = 13;

                // Ten boxes labelled 0..9 lie on the strip Y 85..110. Each is 20 units wide and
                // they repeat every 21, so box i spans 85 + 21i to 104 + 21i, leaving a 1-unit gap
                // between boxes. Example: X=200, Y=100 falls in 190..209 and gives Terminale 5;
                // X=105 is in a gap and leaves Terminale -1.
                if ((X >= 85 && X <= 104) && (Y >= 85 && Y <= 110)) Terminale = 0;
                if ((X >= 106 && X <= 125) && (Y >= 85 && Y <= 110)) Terminale = 1;
                if ((X >= 127 && X <= 146) && (Y >= 85 && Y <= 110)) Terminale = 2;
                if ((X >= 148 && X <= 167) && (Y >= 85 && Y <= 110)) Terminale = 3;
                if ((X >= 169 && X <= 188) && (Y >= 85 && Y <= 110)) Terminale = 4;
                if ((X >= 190 && X <= 209) && (Y >= 85 && Y <= 110)) Terminale = 5;
                if ((X >= 211 && X <= 230) && (Y >= 85 && Y <= 110)) Terminale = 6;
                if ((X >= 232 && X <= 251) && (Y >= 85 && Y <= 110)) Terminale = 7;
                if ((X >= 253 && X <= 272) && (Y >= 85 && Y <= 110)) Terminale = 8;
                // The last box ends at X 293, so X 294..295 selects the device with no terminal.
                if ((X >= 274 && X <= 293) && (Y >= 85 && Y <= 110)) Terminale = 9;
            }
        }
    }
}
