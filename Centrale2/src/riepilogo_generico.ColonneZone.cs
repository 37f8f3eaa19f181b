/*
 * Gives the first band of the summary grid a fixed column layout. One method takes a short
 * selector and, for each value it recognises, assigns a width to twenty-one columns looked up by
 * key in band 0 of ultraGrid1. The six recognised values, 0 through 5, all produce the same
 * widths, so which of them is passed does not change the result. Any other value leaves every
 * width as it was. The method only writes widths and reads nothing back, so it overwrites any
 * width set earlier, including one a user has dragged. It relies on band 0 already holding columns
 * with these keys, so it must run after the grid has been bound and its layout built.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;


namespace Centrale2
{
	public partial class riepilogo_generico : System.Windows.Forms.Form
	{
        /// <summary>
        /// Applies the fixed widths to band 0 of ultraGrid1 when tipo is between 0 and 5. The
        /// checks are separate ifs rather than an else chain, but each tests a distinct value, so
        /// at most one block runs per call. Example: tipo 4 runs only the third block, while tipo 7
        /// or -1 matches none and returns with no width changed.
        /// </summary>
        private void RidimensionaColonneZone(short tipo)
        {
            // Block for tipo 0. In every block the twenty-one widths add up to 1060. The five text
            // columns at 120, 120, 60, 120 and 100 make 520, the two _UDM_ columns at 60 make 120,
            // and fourteen narrow columns at 30 make 420.
            if (tipo == 0)
            {
                // Every line looks the column up again by its string key. A key changed in the
                // grid's columns must therefore be changed here too, in each of the six blocks
                // that name it.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].Width = 120;
                // _TIPO takes 60, half the width of the text columns on either side of it.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Width = 120;
                // _TAPP_IN is the only column at 100, which puts the text group at 520 rather than
                // a round multiple of 120.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Width = 100;
                // From here the count-like columns use 30. Both _UDM_ columns sit right after the
                // column they follow and get 60, twice their neighbour's width. Every block keeps
                // this pairing in the same order.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CICLI_ALL"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"].Width = 30;
                // Same 60 as _UDM_TEMPO below, so the two _UDM_ columns line up at equal width.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"].Width = 30;
                // The five area columns, _AREA1 to _AREA5, take 30 each, 150 together.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Width = 30;
                // The last five columns, _INTERNA to _TEST, also take 30 each, adding another 150
                // at the end of the row.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"].Width = 30;
            }
            // Block for tipo 1, with the same widths as tipo 0. Changing a width for one selector
            // value means editing only that block, but a change meant for every value must be
            // repeated in all six.
            if (tipo == 1)
            {
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Width = 100;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CICLI_ALL"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"].Width = 30;
            }
            // tipo 4 is tested before 2 and 3. Only one value can match, so this order does not
            // affect the result.
            if (tipo == 4)
            {
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Width = 100;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CICLI_ALL"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"].Width = 30;
            }
            // Block for tipo 2. It sets the same twenty-one widths, which again total 1060.
            if (tipo == 2)
            {
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Width = 100;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CICLI_ALL"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"].Width = 30;
            }
            // Block for tipo 3, with the same widths and order of keys as the other blocks.
            if (tipo == 3)
            {
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Width = 100;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CICLI_ALL"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"].Width = 30;
            }
            // tipo 5 is the highest value handled. A value of 6 or above, or any negative value,
            // falls through every check.
            if (tipo == 5)
            {
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Width = 120;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Width = 100;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CICLI_ALL"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].Width = 60;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"].Width = 30;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"].Width = 30;
                // This is the last write of the last block. The method does not refresh or read
                // the grid afterwards, so any redraw or measurement of the new widths happens
                // outside it.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"].Width = 30;
            }
        }
    }
}
