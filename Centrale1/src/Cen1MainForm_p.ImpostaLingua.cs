/*
 * Puts display text from the shared table _DatiGlobali.StringheGlobali onto the form's toolbar
 * buttons, tabs, labels, group boxes and grids. It also shapes the grids: data sources, drop-down
 * value lists, value limits, column groups and button columns. Every text comes from
 * myLib.StringheFunct.CercaStringa with a numeric key and an index. Index 0 gives a caption, 1 a
 * tooltip, and 2 a unit placed in parentheses. Each grid is bound to its data source before its
 * columns are touched. The grouping of ugUscite relies on the order of the columns in its band.
 * The volume track bars get ranges that depend on how _Cliente.Firmware compares with
 * general.Release[2].
 */
using System;
using System.Drawing;
using System.Net.Security;
using System.Net.Sockets;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace Centrale1
{
    public partial class Cen1MainForm_p : Form
    {

        /// <summary>
        /// Reapplies every text and grid setting in one pass, so it can run again to refresh the
        /// screen. Grid groups are cleared before they are rebuilt, so a second call replaces them
        /// rather than stacking them. The same key is read with index 0 for the button text and
        /// index 1 for its tooltip.
        /// </summary>
        public void ImpostaLingua()
        {
            tbpulisci.Text = myLib.StringheFunct.CercaStringa(3027, _DatiGlobali.StringheGlobali, 0, true); 
            tbpulisci.ToolTipText = myLib.StringheFunct.CercaStringa(3027, _DatiGlobali.StringheGlobali, 1, true);

            tbcid.Text = myLib.StringheFunct.CercaStringa(3028, _DatiGlobali.StringheGlobali, 0, true);
            tbcid.ToolTipText = myLib.StringheFunct.CercaStringa(3028, _DatiGlobali.StringheGlobali, 1, true);
            
            // ImpostaTab gets the tab key, a text key and a number, and runs before the grid is
            // bound.
            ImpostaTab("messvoc", 3014, 13);
            // The grid is bound first, so Bands[0] holds the udMessVoc columns that the next lines
            // reach by position.
            ugMessVoc.DataSource = udMessVoc;
            ugMessVoc.DisplayLayout.Bands[0].Columns[0].Header.Caption = myLib.StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 0, true);
            ugMessVoc.DisplayLayout.Bands[0].Columns[1].Header.Caption = myLib.StringheFunct.CercaStringa(3015, _DatiGlobali.StringheGlobali, 0, true);
            ugMessVoc.DisplayLayout.Bands[0].Columns[1].Header.ToolTipText = myLib.StringheFunct.CercaStringa(3015, _DatiGlobali.StringheGlobali, 1, true);
            // HeaderClickAction.Default leaves a header click to the grid's own default handling,
            // and the same choice is repeated for ugUscite and ugNumTel.
            ugMessVoc.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Default;

            // Without a saved layout LoadLayout does not run: the SMS and phone panes get their captions here too.
            ImpostaTab("sms", 3011, 9);
            ImpostaTab("telefono", 3044, 7);
            ImpostaTab("parametri", 3016, 8);
            ugParametri.DataSource = udParametri;
            // Bold is set on the band's cell appearance, so every parameter cell shows in bold.
            ugParametri.DisplayLayout.Bands[0].Override.CellAppearance.FontData.Bold = DefaultableBoolean.True;
            ugParametri.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = myLib.StringheFunct.CercaStringa(3017, _DatiGlobali.StringheGlobali, 0, true);

            ImpostaTab("uscite", 3085, 12);
            ugUscite.DataSource = udUscite;
            ugUscite.DisplayLayout.Bands[0].Columns["progr"].Header.Caption = myLib.StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 0, true);
            ugUscite.DisplayLayout.Bands[0].Columns["progr"].Width = 40;
            ugUscite.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = myLib.StringheFunct.CercaStringa(3015, _DatiGlobali.StringheGlobali, 0, true);
            ugUscite.DisplayLayout.Bands[0].Columns["descr"].AutoSizeEdit = DefaultableBoolean.True;
            ugUscite.DisplayLayout.Bands[0].Columns["usacome"].Header.Caption = myLib.StringheFunct.CercaStringa(3190, _DatiGlobali.StringheGlobali, 0, true);
            ugUscite.DisplayLayout.Bands[0].Columns["polarita"].Header.Caption = myLib.StringheFunct.CercaStringa(3031, _DatiGlobali.StringheGlobali, 0, true);
            ugUscite.DisplayLayout.Bands[0].Columns["tipo"].Header.Caption = myLib.StringheFunct.CercaStringa(3032, _DatiGlobali.StringheGlobali, 0, true);
            // The caption has two lines: the text from key 3033, then a newline, then the unit
            // from key 52 index 2 in parentheses. With WrapHeaderText turned on further down, the
            // header shows both lines.
            ugUscite.DisplayLayout.Bands[0].Columns["tempoon"].Header.Caption = myLib.StringheFunct.CercaStringa(3033, _DatiGlobali.StringheGlobali, 0, true) + "\n(" + myLib.StringheFunct.CercaStringa(52, _DatiGlobali.StringheGlobali, 2, true) + ")";
            ugUscite.DisplayLayout.Bands[0].Columns["tempoon"].Header.ToolTipText = myLib.StringheFunct.CercaStringa(3033, _DatiGlobali.StringheGlobali, 1, true);
            ugUscite.DisplayLayout.Bands[0].Columns["buzzer"].Header.Caption = myLib.StringheFunct.CercaStringa(3034, _DatiGlobali.StringheGlobali, 0, true);
            // The columns named "3035" and "3036" are reached by those names exactly, and their
            // captions come from the keys of the same number.
            ugUscite.DisplayLayout.Bands[0].Columns["3035"].Header.Caption = myLib.StringheFunct.CercaStringa(3035, _DatiGlobali.StringheGlobali, 0, true);
            ugUscite.DisplayLayout.Bands[0].Columns["3036"].Header.Caption = myLib.StringheFunct.CercaStringa(3036, _DatiGlobali.StringheGlobali, 0, true);
            // Each DropDownList column pairs a value list with that style, so a cell can only take
            // a value from its list and free typing is not accepted.
            ugUscite.DisplayLayout.Bands[0].Columns["polarita"].ValueList = GetValueListPolarita();
            ugUscite.DisplayLayout.Bands[0].Columns["polarita"].Style = ColumnStyle.DropDownList;
            ugUscite.DisplayLayout.Bands[0].Columns["usacome"].ValueList = GetValueListUsaCome();
            ugUscite.DisplayLayout.Bands[0].Columns["usacome"].Style = ColumnStyle.DropDownList;
            ugUscite.DisplayLayout.Bands[0].Columns["tipo"].ValueList = GetValueListTipoUscita();
            ugUscite.DisplayLayout.Bands[0].Columns["tipo"].Style = ColumnStyle.DropDownList;
            ugUscite.DisplayLayout.Bands[0].Columns["3036"].ValueList = GetValueListConferma();
            ugUscite.DisplayLayout.Bands[0].Columns["3036"].Style = ColumnStyle.DropDownList;
            // Descriptions are capped at 20 characters when typed in the grid.
            ugUscite.DisplayLayout.Bands[0].Columns["descr"].MaxLength = 20;

            // LoadCaptionAndToolTipGrid takes the string table by ref and is given the grid, key
            // 3019 and the column name "tipoingresso".
            myLib.StringheFunct.LoadCaptionAndToolTipGrid(ugUscite, 3019, 0, "tipoingresso", ref _DatiGlobali.StringheGlobali);
            // The two-item list stores 0 or 1 in the cell and shows the texts from keys 3021 and
            // 3022. No style is set for this column, so it keeps its default style.
            Infragistics.Win.ValueList list1 = new Infragistics.Win.ValueList();
                list1.ValueListItems.Add(0, myLib.StringheFunct.CercaStringa(3021, _DatiGlobali.StringheGlobali, 0, true));
                list1.ValueListItems.Add(1, myLib.StringheFunct.CercaStringa(3022, _DatiGlobali.StringheGlobali, 0, true));
                ugUscite.DisplayLayout.Bands[0].Columns["tipoingresso"].ValueList = list1;

            myLib.StringheFunct.LoadCaptionAndToolTipGrid(ugUscite, 3119, 0, "bilanciamento", ref _DatiGlobali.StringheGlobali);
            Infragistics.Win.ValueList list2 = new Infragistics.Win.ValueList();
                // The same counter i is used later for the column-group loops.
                int i;
                // The stored value i is paired with key 3120 + i, so the four items are 0 to 3
                // with keys 3120 to 3123. For example, value 2 shows the text of key 3122.
                for (i = 0; i < 4; i++)
                    list2.ValueListItems.Add(i, myLib.StringheFunct.CercaStringa(3120 + i, _DatiGlobali.StringheGlobali, 0, true));
                ugUscite.DisplayLayout.Bands[0].Columns["bilanciamento"].ValueList = list2;

            // The three threshold captions share key 3102 and differ only in the suffix. For
            // soglia2 the result is the looked-up text, then " 2", a newline, and " (Ohm)".
            ugUscite.DisplayLayout.Bands[0].Columns["soglia1"].Header.Caption = myLib.StringheFunct.CercaStringa(3102, _DatiGlobali.StringheGlobali, 0, true) + " 1\n" + " (Ohm)";
            ugUscite.DisplayLayout.Bands[0].Columns["soglia2"].Header.Caption = myLib.StringheFunct.CercaStringa(3102, _DatiGlobali.StringheGlobali, 0, true) + " 2\n" + " (Ohm)";
            ugUscite.DisplayLayout.Bands[0].Columns["soglia3"].Header.Caption = myLib.StringheFunct.CercaStringa(3102, _DatiGlobali.StringheGlobali, 0, true) + " 3\n" + " (Ohm)";

            ugUscite.DisplayLayout.Bands[0].Columns["btncalibra"].Header.Caption = myLib.StringheFunct.CercaStringa(3160, _DatiGlobali.StringheGlobali, 0, true);
            ugUscite.DisplayLayout.Bands[0].Columns["btnleggires"].Header.Caption = myLib.StringheFunct.CercaStringa(3161, _DatiGlobali.StringheGlobali, 0, true);
            // These two columns have empty headers and centred images, so only the cell image
            // shows.
            ugUscite.DisplayLayout.Bands[0].Columns["aprichiudi"].Header.Caption = "";
            ugUscite.DisplayLayout.Bands[0].Columns["ingaprichiudi"].Header.Caption = "";
            ugUscite.DisplayLayout.Bands[0].Columns["aprichiudi"].CellAppearance.ImageHAlign = HAlign.Center;
            ugUscite.DisplayLayout.Bands[0].Columns["ingaprichiudi"].CellAppearance.ImageHAlign = HAlign.Center;

            // Each threshold accepts at most 22000, and the grid rejects a larger entry on edit.
            ugUscite.DisplayLayout.Bands[0].Columns["soglia1"].MaxValue = 22000;
            ugUscite.DisplayLayout.Bands[0].Columns["soglia2"].MaxValue = 22000;
            ugUscite.DisplayLayout.Bands[0].Columns["soglia3"].MaxValue = 22000;

            // Only group3 starts as null; group1 and group2 get their values from Groups.Add
            // below.
            UltraGridGroup group1, group2, group3 = null;
            UltraGridBand band = ugUscite.DisplayLayout.Bands[0];

            //ingresso
            band.Groups.Clear();            
            // group1 has an empty header and holds the three identifying columns; group2 and
            // group3 get coloured headers and cells.
            group1 = band.Groups.Add("group1", "");
            group2 = band.Groups.Add("group2", myLib.StringheFunct.CercaStringa(3100, _DatiGlobali.StringheGlobali, 0, true));
            group2.Header.Appearance.BackColor = Color.LightSteelBlue;
            group2.CellAppearance.BackColor = Color.LightSteelBlue;
            group2.Header.Appearance.TextHAlign = HAlign.Center;
            group3 = band.Groups.Add("grpingresso", myLib.StringheFunct.CercaStringa(3101, _DatiGlobali.StringheGlobali, 0, true));
            group3.Header.Appearance.BackColor = Color.PowderBlue;
            group3.CellAppearance.BackColor = Color.PowderBlue;
            group3.Header.Appearance.TextHAlign = HAlign.Center;
            group1.Columns.Add(band.Columns["progr"]);
            group1.Columns.Add(band.Columns["descr"]);
            group1.Columns.Add(band.Columns["usacome"]);
            // The range is taken by column index, so every column lying between "polarita" and
            // "3036" in the band joins group2. Adding or moving a column inside that span changes
            // the group. If "3036" came before "polarita", nothing would be added.
            for (i = band.Columns["polarita"].Index; i <= band.Columns["3036"].Index; i++)
                group2.Columns.Add(band.Columns[i]);
            // The same index-span rule fills the input group, from "ingaprichiudi" to "24h"
            // inclusive.
            for (i = band.Columns["ingaprichiudi"].Index; i <= band.Columns["24h"].Index; i++)
                group3.Columns.Add(band.Columns[i]);

            //calibra
            group3 = band.Groups.Add("grpcalibra", myLib.StringheFunct.CercaStringa(3160, _DatiGlobali.StringheGlobali, 0, true));
            // group3 now points to the new calibration group; the input group added before stays
            // in band.Groups under the key "grpingresso".
            group3.Header.Appearance.BackColor = Color.LightGray;
            group3.CellAppearance.BackColor = Color.LightGray;
            group3.Header.Appearance.TextHAlign = HAlign.Center;
            // This span runs from "aprichiudi" to "btncalibra", so the calibration group contains
            // both the image column and the calibrate button.
            for (i = band.Columns["aprichiudi"].Index; i <= band.Columns["btncalibra"].Index; i++)
                group3.Columns.Add(band.Columns[i]);

            ugUscite.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Default;
           
            // Each value in tempoon must lie between 0 and 200, which matches the unit shown in
            // its header.
            ugUscite.DisplayLayout.Bands[0].Columns["tempoon"].MinValue = 0;
            ugUscite.DisplayLayout.Bands[0].Columns["tempoon"].MaxValue = 200;

            //schede->eventi ON/OFF uscite
            band = ugUscite.DisplayLayout.Bands[1];
            // From here band is the second band of ugUscite, which must exist or Bands[1] throws.
            // Its groups are cleared so the single event group can be rebuilt.
            band.Groups.Clear();
            group1 = band.Groups.Add("group1", myLib.StringheFunct.CercaStringa(3164, _DatiGlobali.StringheGlobali, 0, true));
            // The event group shows the event description followed by its on and off columns.
            group1.Columns.Add(ugUscite.DisplayLayout.Bands[1].Columns["descrevento"]);
            group1.Columns.Add(ugUscite.DisplayLayout.Bands[1].Columns["on"]);
            group1.Columns.Add(ugUscite.DisplayLayout.Bands[1].Columns["off"]);
            ugUscite.DisplayLayout.Bands[1].Columns["descrevento"].Header.Caption = myLib.StringheFunct.CercaStringa(3013, _DatiGlobali.StringheGlobali, 0, true); 
            ugUscite.DisplayLayout.Bands[1].Columns["on"].Header.Caption = myLib.StringheFunct.CercaStringa(3078, _DatiGlobali.StringheGlobali, 0, true);
            ugUscite.DisplayLayout.Bands[1].Columns["off"].Header.Caption = myLib.StringheFunct.CercaStringa(3079, _DatiGlobali.StringheGlobali, 0, true); 

            // btncalibra is drawn as a plain button, and btnleggires as an editable cell with a
            // button.
            ugUscite.DisplayLayout.Bands[0].Columns["btncalibra"].Style=ColumnStyle.Button;
            ugUscite.DisplayLayout.Bands[0].Columns["btnleggires"].Style=ColumnStyle.EditButton;
            // The button image is taken by position from imageList1, so the list must hold at
            // least 20 images.
            ugUscite.DisplayLayout.Bands[0].Columns["btnleggires"].CellButtonAppearance.Image = imageList1.Images[19];

            ugUscite.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            // With vertical band view, child-band rows show indented under their parent row,
            // linked by solid connector lines.
            ugUscite.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
            ugUscite.DisplayLayout.RowConnectorStyle = RowConnectorStyle.Solid;
            ugUscite.DisplayLayout.Bands[0].Columns["btnleggires"].Style = ColumnStyle.EditButton;
            ugUscite.DisplayLayout.Bands[0].Columns["btnleggires"].Style = ColumnStyle.EditButton;

            //TELEFONO
            ugNumTel.DataSource = udNumTel;
            // The ugNumTel captions are set by position, so they rely on the column order of
            // udNumTel.
            ugNumTel.DisplayLayout.Bands[0].Columns[0].Header.Caption = myLib.StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 0, true); 
            ugNumTel.DisplayLayout.Bands[0].Columns[1].Header.Caption = myLib.StringheFunct.CercaStringa(3015, _DatiGlobali.StringheGlobali, 0, true); 
            ugNumTel.DisplayLayout.Bands[0].Columns[2].Header.Caption = myLib.StringheFunct.CercaStringa(3056, _DatiGlobali.StringheGlobali, 0, true);
            ugNumTel.DisplayLayout.Bands[0].Columns[2].Header.ToolTipText = myLib.StringheFunct.CercaStringa(3056, _DatiGlobali.StringheGlobali, 1, true);            
            ugNumTel.DisplayLayout.Bands[0].Columns[3].Header.Caption = myLib.StringheFunct.CercaStringa(3053, _DatiGlobali.StringheGlobali, 0, true); 
            ugNumTel.DisplayLayout.Bands[0].Columns[3].Header.ToolTipText = myLib.StringheFunct.CercaStringa(3053, _DatiGlobali.StringheGlobali, 1, true); 
            ugNumTel.DisplayLayout.Bands[0].Columns[4].Header.Caption = myLib.StringheFunct.CercaStringa(3054, _DatiGlobali.StringheGlobali, 0, true); 
            ugNumTel.DisplayLayout.Bands[0].Columns[4].Header.ToolTipText = myLib.StringheFunct.CercaStringa(3054, _DatiGlobali.StringheGlobali, 1, true); 
            ugNumTel.DisplayLayout.Bands[0].Columns[5].Header.Caption = myLib.StringheFunct.CercaStringa(3055, _DatiGlobali.StringheGlobali, 0, true); 
            ugNumTel.DisplayLayout.Bands[0].Columns[5].Header.ToolTipText = myLib.StringheFunct.CercaStringa(3055, _DatiGlobali.StringheGlobali, 1, true); 
            ugNumTel.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Default;
            // Columns 3 to 5 get captions and tooltips above but stay hidden, so their texts only
            // appear if a layout shows them again.
            ugNumTel.DisplayLayout.Bands[0].Columns[3].Hidden=true;
            ugNumTel.DisplayLayout.Bands[0].Columns[4].Hidden=true;
            ugNumTel.DisplayLayout.Bands[0].Columns[5].Hidden=true;
            // band still points to the second band of ugUscite here, so these two settings stop
            // groups and columns being moved there and do not touch ugNumTel.
            band.Override.AllowGroupMoving=AllowGroupMoving.NotAllowed;
            band.Override.AllowColMoving=AllowColMoving.NotAllowed;

            //---------------------------  

            // periodico
            this.grpEvPer.Text = myLib.StringheFunct.CercaStringa(3138, _DatiGlobali.StringheGlobali, 0, true);
            // manuale
            this.grpEvMan.Text = myLib.StringheFunct.CercaStringa(3139, _DatiGlobali.StringheGlobali, 0, true);
            // scariche simulazioni
            this.grpEvScaSim.Text = myLib.StringheFunct.CercaStringa(3140, _DatiGlobali.StringheGlobali, 0, true);

         
            // Key 3141 labels the test, manual and simulation date-time fields alike.
            this.lbEvTest.Text = myLib.StringheFunct.CercaStringa(3141, _DatiGlobali.StringheGlobali, 0, true);
            // The period label reads as the key 3143 text followed by the key 3144 text in
            // parentheses.
            this.lbPeriodo.Text = myLib.StringheFunct.CercaStringa(3143, _DatiGlobali.StringheGlobali, 0, true) + " ("+myLib.StringheFunct.CercaStringa(3144, _DatiGlobali.StringheGlobali, 0, true)+")";
            this.lbDataOraEvMan.Text = myLib.StringheFunct.CercaStringa(3141, _DatiGlobali.StringheGlobali, 0, true);
            this.lbDataOraEvScaSim.Text = myLib.StringheFunct.CercaStringa(3141, _DatiGlobali.StringheGlobali, 0, true);


            this.btInit.Text = myLib.StringheFunct.CercaStringa(3146, _DatiGlobali.StringheGlobali, 0, true);

            // These tabs get their captions in the same way as the grid tabs above.
            ImpostaTab("eventi", 3104, 10);
            ImpostaTab("evprog", 3105, 11);
            ImpostaTab("agenda", 3002, 6);
            ImpostaTab("codici", 3151, 14);
            ImpostaTab("logger", 3029, 17);

            // These lookups pass false as the last argument where most others pass true, so check
            // CercaStringa before making them match.
            lbCodinst.Text = myLib.StringheFunct.CercaStringa(3150, _DatiGlobali.StringheGlobali, 0, false);
            lbCodute.Text =  myLib.StringheFunct.CercaStringa(3168, _DatiGlobali.StringheGlobali, 0, false);
            // A chained assignment gives both labels of each pair the same text.
            lbNewUte1.Text = lbNew1.Text = myLib.StringheFunct.CercaStringa(3163, _DatiGlobali.StringheGlobali, 0, true);
            lbNewUte2.Text = lbNew2.Text = myLib.StringheFunct.CercaStringa(3158, _DatiGlobali.StringheGlobali, 0, false);
            // Text is set on the ugContactID control itself, not on a column caption.
            this.ugContactID.Text = myLib.StringheFunct.CercaStringa(3147, _DatiGlobali.StringheGlobali, 0, true);
            lbCIDUte.Text = myLib.StringheFunct.CercaStringa(3148, _DatiGlobali.StringheGlobali, 0, true);
            ugLogger.DisplayLayout.Bands[0].Columns["progr"].Header.Caption = myLib.StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 0, true);
            ugLogger.DisplayLayout.Bands[0].Columns["dataora"].Header.Caption = myLib.StringheFunct.CercaStringa(3133, _DatiGlobali.StringheGlobali, 0, true);
            ugLogger.DisplayLayout.Bands[0].Columns["descrevento"].Header.Caption = myLib.StringheFunct.CercaStringa(3134, _DatiGlobali.StringheGlobali, 0, true);
            ugLogger.DisplayLayout.Bands[0].Columns["ora"].Header.Caption = myLib.StringheFunct.CercaStringa(3170, _DatiGlobali.StringheGlobali, 0, true);
            // The logger shows dataora with the Date style and ora with the Time style, so each
            // column shows one part of the time.
            ugLogger.DisplayLayout.Bands[0].Columns["dataora"].Style = ColumnStyle.Date;
            ugLogger.DisplayLayout.Bands[0].Columns["ora"].Style = ColumnStyle.Time;

            this.grpcodiciacc.Text = myLib.StringheFunct.CercaStringa(3149, _DatiGlobali.StringheGlobali, 0, false);
            // These two controls are given empty text on purpose, so no caption shows on them.
            this.ugCodeaccesso.Text = "";
            this.grpCodinst.Text = "";
            this.tbLeggiLogger.Text = myLib.StringheFunct.CercaStringa(3171, _DatiGlobali.StringheGlobali, 0, true);
            this.toolStripButton1.Text = myLib.StringheFunct.CercaStringa(3154, _DatiGlobali.StringheGlobali, 0, true);
            this.tbSaveLogger.Text = myLib.StringheFunct.CercaStringa(3155, _DatiGlobali.StringheGlobali, 0, true);
            this.tbPrintLogger.Text = myLib.StringheFunct.CercaStringa(11, _DatiGlobali.StringheGlobali, 0, true);
            // Both code-change buttons share the key 3135 text.
            this.btncambiacodiceutente.Text =this.btncambiacodice.Text= myLib.StringheFunct.CercaStringa(3135, _DatiGlobali.StringheGlobali, 0, true);
            
            // Runs after all grids are set up, so the default colours go onto the final layouts.
            ColoraGrigliediDefault();

            //volumi
            this.gbVolume.Text = myLib.StringheFunct.CercaStringa(3200, _DatiGlobali.StringheGlobali, 0, true);
            this.ultraLabel1.Text = myLib.StringheFunct.CercaStringa(3201, _DatiGlobali.StringheGlobali, 0, true);
            this.ultraLabel2.Text = myLib.StringheFunct.CercaStringa(3202, _DatiGlobali.StringheGlobali, 0, true);
            this.ultraButton1.Text = myLib.StringheFunct.CercaStringa(3203, _DatiGlobali.StringheGlobali, 0, true);

            // Both versions go through ConvertiToDouble and are compared as numbers. For example,
            // a firmware of 5 against a release of 4 takes the first branch, while 3 against 4
            // takes the second.
            if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(general.Release[2]))
            {
                // Maximum is raised before Minimum and Value are set, so each value assigned stays
                // within the range the TrackBar accepts. Both bars then run from 1 to 9 and start
                // at 1.
                trackBar1.Maximum = 9;
                trackBar2.Maximum = 9;
                trackBar1.Minimum = 1;
                trackBar2.Minimum = 1;
                trackBar1.Value = 1;
                trackBar2.Value = 1;
            } 
            else
            {
                // For older firmware trackBar1 runs from 3 to 9 and starts at 3, and trackBar2
                // runs from 1 to 7 and starts at 1. Each start value lies within its own range.
                trackBar1.Maximum = 9; trackBar2.Maximum = 7;
                trackBar1.Minimum = 3; trackBar2.Minimum = 1;
                trackBar1.Value = 3; trackBar2.Value = 1;
            }
        }
    }
}
