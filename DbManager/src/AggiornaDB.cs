/*
 * Moves customer records between a Firebird database and XML files through one form, which the
 * constructor's mode byte sets up as a utility, export or import screen. The utility buttons dump
 * the database structure to StructDb.xml and parse it back into mystruct, mylistpro and mylistgen.
 * ScriviClienti fills the grid and first reloads that structure, which export and import then use
 * to find every table holding a NUMEROSERIE or SERIALE column. Export writes the selected
 * customers' rows to one XML file. Import needs a file loaded with the carica tool into XmlDs,
 * checks each customer against CLIENTI and writes the chosen ones under new serials.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using myLib;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace DbManager
{
    /// <summary>
    /// The visible group box, toolbar tools and grid columns depend on the mode kept in chiamante.
    /// Each operation opens its own database connection under DatiGlobali.path_data.
    /// </summary>
    public class AggiornaDB : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private TextBox textBox1;
        private Button button1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private OpenFileDialog openFileDialog1;
        private Button button5;
        /// <summary>
        /// Holds the dataset returned by LoadCustomersFromXml when a file is loaded with the carica
        /// tool. ImportaClienti reads its CLIENTI table and every other table from it, so this
        /// stays an empty dataset until a file has been loaded.
        /// </summary>
        private DataSet XmlDs = new DataSet();
        private Button button4;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugClienti;
        private UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel AggiornaDB_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AggiornaDB_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AggiornaDB_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AggiornaDB_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AggiornaDB_Toolbars_Dock_Area_Bottom;
        private ImageList imageList1;

        /// <summary>
        /// Supplies path_data (database folder), path_xml (folder of StructDb.xml), the string
        /// table used for captions and messages, and TipiCentrale for the grid's type names.
        /// </summary>
        protected globaldef.globaldatatype DatiGlobali;

        /// <summary>
        /// These are the values of the constructor's from argument. disegnaControlli uses them to
        /// pick the layout, and ImpostaLingua and ScriviClienti test chiamante against
        /// CALL_IMPORTA.
        /// </summary>
        private const byte CALL_UTILITY = 0;
        private const byte CALL_ESPORTA = 1;
        private const byte CALL_IMPORTA = 2;
        /// <summary>
        /// Holds the mode passed to the constructor. It is assigned only after disegnaControlli has
        /// run, so code reached from that call still sees the default 0.
        /// </summary>
        private byte chiamante;

        /// <summary>
        /// These are the values of the hidden tipooperazione column, where ScriviClienti stores
        /// VerificaDatiCliente's result. A 0 makes ImportaClienti delete the existing customer's
        /// rows before writing the imported one. Any other value only adds a new customer.
        /// </summary>
        private const byte SOVRASCRITTURA = 0;
        private const byte CREAZIONE = 1;
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// The writer is shared across calls: CreaFileXml must open it before WriteHeader and the
        /// section writers run, and ChiudiFileXml closes it. LeggiXmlStruttura creates and closes
        /// the reader within a single call.
        /// </summary>
        private XmlTextWriter writer;
        private XmlTextReader reader;
        /// <summary>
        /// Created and bound on the first ScriviClienti call, then reused; later loads only clear
        /// its rows.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udClienti = null;

        //warning>0 solo per selezionati
        private const byte WARNING1 = 1;//cliente stesso codice, altro nome -> cliente da variare
        private const byte WARNING2 = 2;//cliente stesso codice, altra centrale -> ESISTENTE
        private const byte WARNING3 = 3;//cliente stesso nome , altro codice, altra centrale -> ESISTENTE
        private const byte WARNING4 = 4;//cliente stesso nome , altro codice, stessa centrale -> DA IMPORTARE con nuovo codice

        /// <summary>
        /// Disposes the designer container, which owns the toolbars manager and the image list
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout inside a fill panel: a structure-tools group with a log text box, and
        /// a customer grid group. It also creates a bottom toolbar whose tool keys carica, esporta
        /// and importa are the ones ultraToolbarsManager1_ToolClick switches on, and an image list
        /// whose image at index 0 ScriviClienti puts in the warning column.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("carica");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("esporta");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("importa");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("carica");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("esporta");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("importa");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AggiornaDB));
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugClienti = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.AggiornaDB_Fill_Panel = new System.Windows.Forms.Panel();
            this._AggiornaDB_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AggiornaDB_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AggiornaDB_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AggiornaDB_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugClienti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.AggiornaDB_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.button4);
            this.ultraGroupBox1.Controls.Add(this.button5);
            this.ultraGroupBox1.Controls.Add(this.textBox1);
            this.ultraGroupBox1.Controls.Add(this.button1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(636, 260);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 2;
            this.ultraGroupBox1.Text = "ultraGroupBox1";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(346, 224);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(146, 23);
            this.button4.TabIndex = 5;
            this.button4.Text = "scrivi xml di controlo";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(185, 224);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(146, 23);
            this.button5.TabIndex = 4;
            this.button5.Text = "Leggi xml struttura dati";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Location = new System.Drawing.Point(20, 19);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(488, 199);
            this.textBox1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(20, 224);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "_Scrivi xml struttura dati";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ugClienti);
            this.ultraGroupBox2.Location = new System.Drawing.Point(12, 278);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(794, 231);
            this.ultraGroupBox2.SupportThemes = false;
            this.ultraGroupBox2.TabIndex = 3;
            this.ultraGroupBox2.Text = "ultraGroupBox2";
            // 
            // ugClienti
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugClienti.DisplayLayout.Appearance = appearance1;
            this.ugClienti.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugClienti.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugClienti.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugClienti.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugClienti.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugClienti.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugClienti.DisplayLayout.MaxColScrollRegions = 1;
            this.ugClienti.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugClienti.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugClienti.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugClienti.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugClienti.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugClienti.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugClienti.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugClienti.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugClienti.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugClienti.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ugClienti.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugClienti.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugClienti.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugClienti.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugClienti.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugClienti.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugClienti.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugClienti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugClienti.Location = new System.Drawing.Point(3, 16);
            this.ugClienti.Name = "ugClienti";
            this.ugClienti.Size = new System.Drawing.Size(788, 212);
            this.ugClienti.TabIndex = 0;
            this.ugClienti.Text = "ultraGrid1";
            this.ugClienti.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugClienti_DoubleClickCell);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "UltraToolbar1";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool4.SharedProps.Caption = "_Carica lista";
            buttonTool5.SharedProps.Caption = "Esporta";
            buttonTool6.SharedProps.Caption = "Importa";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // AggiornaDB_Fill_Panel
            // 
            this.AggiornaDB_Fill_Panel.Controls.Add(this.ultraGroupBox2);
            this.AggiornaDB_Fill_Panel.Controls.Add(this.ultraGroupBox1);
            this.AggiornaDB_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AggiornaDB_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AggiornaDB_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.AggiornaDB_Fill_Panel.Name = "AggiornaDB_Fill_Panel";
            this.AggiornaDB_Fill_Panel.Size = new System.Drawing.Size(809, 533);
            this.AggiornaDB_Fill_Panel.TabIndex = 0;
            // 
            // _AggiornaDB_Toolbars_Dock_Area_Left
            // 
            this._AggiornaDB_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AggiornaDB_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._AggiornaDB_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._AggiornaDB_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AggiornaDB_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._AggiornaDB_Toolbars_Dock_Area_Left.Name = "_AggiornaDB_Toolbars_Dock_Area_Left";
            this._AggiornaDB_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 533);
            this._AggiornaDB_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AggiornaDB_Toolbars_Dock_Area_Right
            // 
            this._AggiornaDB_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AggiornaDB_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._AggiornaDB_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AggiornaDB_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AggiornaDB_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(809, 0);
            this._AggiornaDB_Toolbars_Dock_Area_Right.Name = "_AggiornaDB_Toolbars_Dock_Area_Right";
            this._AggiornaDB_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 533);
            this._AggiornaDB_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AggiornaDB_Toolbars_Dock_Area_Top
            // 
            this._AggiornaDB_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AggiornaDB_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._AggiornaDB_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AggiornaDB_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AggiornaDB_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AggiornaDB_Toolbars_Dock_Area_Top.Name = "_AggiornaDB_Toolbars_Dock_Area_Top";
            this._AggiornaDB_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(809, 0);
            this._AggiornaDB_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AggiornaDB_Toolbars_Dock_Area_Bottom
            // 
            this._AggiornaDB_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AggiornaDB_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._AggiornaDB_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AggiornaDB_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AggiornaDB_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 533);
            this._AggiornaDB_Toolbars_Dock_Area_Bottom.Name = "_AggiornaDB_Toolbars_Dock_Area_Bottom";
            this._AggiornaDB_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(809, 40);
            this._AggiornaDB_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // imageList1
            // 
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16)); // no .resx: blank placeholder
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "warning_ico.gif");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.AddExtension = false;
            this.saveFileDialog1.Filter = "File XML|*.xml";
            // 
            // AggiornaDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 573);
            this.Controls.Add(this.AggiornaDB_Fill_Panel);
            this.Controls.Add(this._AggiornaDB_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AggiornaDB_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AggiornaDB_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._AggiornaDB_Toolbars_Dock_Area_Bottom);
            this.Icon = System.Drawing.SystemIcons.Application; // no .resx
            this.Name = "AggiornaDB";
            this.Text = "78";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugClienti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.AggiornaDB_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Keeps the global data, lays out the form for the mode, and then sets the captions.
        /// ImpostaLingua gets false because in utility mode no data source is bound, so the grid
        /// has no named columns to caption.
        /// </summary>
        public AggiornaDB(ref globaldef.globaldatatype _DatiGlobali, byte from)
        {
            InitializeComponent();
            DatiGlobali = _DatiGlobali;
            // Runs before chiamante is assigned. In export mode it already loads the grid, and the
            // ImpostaLingua call below sets the title again once chiamante holds the mode.
            disegnaControlli(from);
            chiamante = from;
            ImpostaLingua(false);
            this.Focus();
        }

        /// <summary>
        /// Shows one group box, docked to fill, and hides the toolbar tools that don't apply.
        /// Export mode loads the database customers at once and hides load and import. Import mode
        /// hides export and waits for a file to be loaded. Any other value leaves the designer
        /// layout as it is.
        /// </summary>
        private void disegnaControlli(byte from)
        {
            switch (from)
            {
                case CALL_UTILITY:
                    ultraGroupBox1.Visible = true;
                    ultraGroupBox2.Visible = false;
                    ultraGroupBox1.Dock = DockStyle.Fill;
                    ultraGroupBox2.Dock = DockStyle.None;
                    break;
                case CALL_ESPORTA:
                    ultraGroupBox1.Visible = false;
                    ultraGroupBox2.Visible = true;
                    ultraGroupBox2.Dock = DockStyle.Fill;
                    ultraGroupBox1.Dock = DockStyle.None;
                    ultraToolbarsManager1.Tools["carica"].SharedProps.Visible = false;
                    ultraToolbarsManager1.Tools["importa"].SharedProps.Visible = false;
                    CaricaListaClientiDadatabase();
                    ImpostaLingua(true);
                    break;
                case CALL_IMPORTA:
                    ultraGroupBox1.Visible = false;
                    ultraGroupBox2.Visible = true;
                    ultraGroupBox2.Dock = DockStyle.Fill;
                    ultraGroupBox1.Dock = DockStyle.None;
                    ultraToolbarsManager1.Tools["esporta"].SharedProps.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Hold the database structure, the procedure list and the generator list. button1_Click
        /// fills them from the database and LeggiXmlStruttura fills them from StructDb.xml. The
        /// export and import loops read table and field names from mystruct.
        /// </summary>
        private myLib.general.struct_db mystruct = new myLib.general.struct_db();
        private myLib.general.listpro mylistpro = new myLib.general.listpro();
        private myLib.general.listgen mylistgen = new myLib.general.listgen();

        /// <summary>
        /// Reads the live structure into the three lists, with leggidati writing its output into
        /// textBox1, then closes the connection and writes StructDb.xml in path_xml. The file is
        /// written even when the connection fails to open, using whatever the lists already hold.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FbConnection myConn = new FbConnection();

            if (myLib.general.ApriChiudiConnessione(ref myConn, "sysdba", "masterkey", DatiGlobali.path_data + "inimdata.fdb", true))
            {
                myLib.general.leggidati(mystruct, mylistpro, mylistgen, myConn, ref textBox1);
            }
            myLib.general.ApriChiudiConnessione(ref myConn, "sysdba", "masterkey", DatiGlobali.path_data + "inimdata.fdb", false);


            //scrivo xml
            CreaFileXml(DatiGlobali.path_xml+"StructDb.xml");
            //header (nome-data)
            WriteHeader("Tabelle");
            // The loop body is only WriteSection, giving one section per table. The procedure and
            // generator sections and the closing of the file run once, after the loop, still
            // inside ROOT.
            for (int t = 0; t < mystruct.count; t++)
                //scrivo sezione per ogni tabella
                WriteSection(t, mystruct);
                //scirvo sezione per ogni procedura
                WriteSectionProc(mylistpro);
                //scrivo sezione per ogni generator
                WriteSectionGen(mylistgen);
                //chiudo file
                ChiudiFileXml();
        }

        /// <summary>
        /// Export-mode loader: reads the customers from the database file into a list of DataRows
        /// and hands them to ScriviClienti.
        /// </summary>
        private void CaricaListaClientiDadatabase()
        {
            string path = DatiGlobali.path_data + "INIMDATA.FDB";
            ArrayList prot_list = new ArrayList();
            myLib.general.LoadCustomers(path, 0, ref prot_list);
            ScriviClienti(prot_list);
        }

        /// <summary>
        /// Returns a field's position in its table's field list, comparing both names without
        /// regard to case, or -1 when the table or field is missing. Export and import call it with
        /// NUMEROSERIE and then SERIALE to learn which column ties a table's rows to a customer.
        /// For example, fields CODICE, SERIALE, DATA give -1 for NUMEROSERIE and 1 for SERIALE.
        /// </summary>
        private int CercaIdxNomeCampo(string nometabella, string nomecampo)
        {
            int posizione = -1;
            for (int i = 0; i < mystruct.count; i++)
            {
                if (mystruct.tabelle[i].nometab.ToUpper() == nometabella.ToUpper())
                {
                    for (int j = 0; j < mystruct.tabelle[i].campicount; j++)
                    {
                        if (mystruct.tabelle[i].campi[j].nome.ToUpper() == nomecampo.ToUpper())
                        {
                            posizione = j;
                            break;
                        }
                    }
                }
                // Stops at the first table that has the field. A table name listed twice is
                // searched again only if the first copy lacks the field.
                if (posizione != -1) break;
            }
            return posizione;
        }

        /// <summary>
        /// Returns the upper-cased name of field numcampo in the named table, or an empty string
        /// when no table matches. numcampo must lie within that table's field array.
        /// </summary>
        private string CercaNomeCampo(string nometabella, int numcampo)
        {
            string campo = "";
            for (int i = 0; i < mystruct.count; i++)
            {
                if (mystruct.tabelle[i].nometab.ToUpper() == nometabella.ToUpper())
                {
                    campo = mystruct.tabelle[i].campi[numcampo].nome.ToUpper();
                    break;
                }
                if (campo != "") break;
            }
            return campo;
        }

        /// <summary>
        /// Returns the table's index in mystruct, matched without regard to case, or -1.
        /// ImportaClienti calls it only after CercaIdxNomeCampo has found a field in that table, so
        /// by then the table is known to exist.
        /// </summary>
        private int CercaIndiceTabella(string nometabella)
        {
            int posizione = -1;
            for (int i = 0; i < mystruct.count; i++)
            {
                if (mystruct.tabelle[i].nometab.ToUpper() == nometabella.ToUpper())
                {
                    posizione = i;
                    break;
                }
            }
            return posizione;
        }

        /// <summary>
        /// Fills captions from the global string table. Grid headers are set only when anchegriglia
        /// is true, because the named columns exist only after ScriviClienti has bound udClienti.
        /// </summary>
        private void ImpostaLingua(bool anchegriglia)
        {
            if (anchegriglia)
            {
                ugClienti.DisplayLayout.Bands[0].Columns["sel"].Header.Caption = "";
                ugClienti.DisplayLayout.Bands[0].Columns["codice"].Header.Caption = myLib.StringheFunct.CercaStringa(31, DatiGlobali.StringheGlobali, 0, true);
                ugClienti.DisplayLayout.Bands[0].Columns["nome"].Header.Caption = myLib.StringheFunct.CercaStringa(23, DatiGlobali.StringheGlobali, 0, true);
                ugClienti.DisplayLayout.Bands[0].Columns["citta"].Header.Caption = myLib.StringheFunct.CercaStringa(24, DatiGlobali.StringheGlobali, 0, true);
                ugClienti.DisplayLayout.Bands[0].Columns["tipocentrale"].Header.Caption = myLib.StringheFunct.CercaStringa(25, DatiGlobali.StringheGlobali, 0, true);
                ugClienti.DisplayLayout.Bands[0].Columns["firmware"].Header.Caption = myLib.StringheFunct.CercaStringa(26, DatiGlobali.StringheGlobali, 0, true);
                ugClienti.DisplayLayout.Bands[0].Columns["warning"].Header.Caption = myLib.StringheFunct.CercaStringa(602, DatiGlobali.StringheGlobali, 0, true);
                ugClienti.DisplayLayout.Bands[0].Columns["impcodice"].Header.Caption = myLib.StringheFunct.CercaStringa(603, DatiGlobali.StringheGlobali, 0, true);
            }
            ((ButtonTool)(ultraToolbarsManager1.Tools["importa"])).SharedProps.Caption = myLib.StringheFunct.CercaStringa(19, DatiGlobali.StringheGlobali, 0, true);
            ((ButtonTool)(ultraToolbarsManager1.Tools["esporta"])).SharedProps.Caption = myLib.StringheFunct.CercaStringa(20, DatiGlobali.StringheGlobali, 0, true);
            ((ButtonTool)(ultraToolbarsManager1.Tools["carica"])).SharedProps.Caption = myLib.StringheFunct.CercaStringa(601, DatiGlobali.StringheGlobali, 0, true);
            // The title follows the mode: the import caption when chiamante is CALL_IMPORTA, and
            // the export caption for any other mode, utility included.
            this.Text = (chiamante == CALL_IMPORTA ? ((ButtonTool)(ultraToolbarsManager1.Tools["importa"])).SharedProps.Caption : ((ButtonTool)(ultraToolbarsManager1.Tools["esporta"])).SharedProps.Caption);
            ultraGroupBox2.Text = myLib.StringheFunct.CercaStringa(32, DatiGlobali.StringheGlobali, 0, true);                        
        }

        /// <summary>
        /// Fills the grid from a list of customer DataRows, taken from the database in export mode
        /// or from a loaded XML file in import mode. It first reloads StructDb.xml so mystruct is
        /// current for the later export or import. In import mode it checks each row against the
        /// database to fill the hidden columns that ImportaClienti acts on.
        /// </summary>
        private void ScriviClienti(ArrayList list)
        {
            //preparo struttura
            LeggiXmlStruttura();
            //preparo il datasource
            if ((udClienti == null))
            {
                // Column order matters: the object arrays added further down fill these columns by
                // position, in this order.
                udClienti = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
                udClienti.Band.Columns.Add("seriale");
                udClienti.Band.Columns.Add("sel", typeof(bool));
                udClienti.Band.Columns.Add("codice");
                udClienti.Band.Columns.Add("nome");
                udClienti.Band.Columns.Add("citta");
                udClienti.Band.Columns.Add("tipocentrale");
                udClienti.Band.Columns.Add("firmware");
                udClienti.Band.Columns["seriale"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                udClienti.Band.Columns["codice"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                udClienti.Band.Columns["nome"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                udClienti.Band.Columns["citta"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                udClienti.Band.Columns["tipocentrale"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                udClienti.Band.Columns["firmware"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                udClienti.Band.Columns.Add("warning", typeof(System.Drawing.Image));
                udClienti.Band.Columns["warning"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;

                udClienti.Band.Columns.Add("tipooperazione");//0 sovrascrive 1 crea nuovo codice
                udClienti.Band.Columns.Add("impseriale");
                udClienti.Band.Columns.Add("impwarning");
                udClienti.Band.Columns.Add("impcodice");//solo in caso di warning 1 o 2
                // Binding creates the grid band's columns, so ImpostaLingua(true) can caption them
                // only after this line.
                ugClienti.DataSource = udClienti;

                ImpostaLingua(true);
            }
            // The bookkeeping columns are hidden whenever the grid is filled. The warning icon and
            // the proposed code stay visible only in import mode.
            ugClienti.DisplayLayout.Bands[0].Columns["seriale"].Hidden = true;
            ugClienti.DisplayLayout.Bands[0].Columns["tipooperazione"].Hidden = true;
            ugClienti.DisplayLayout.Bands[0].Columns["impseriale"].Hidden = true;
            ugClienti.DisplayLayout.Bands[0].Columns["impwarning"].Hidden = true;
            if (chiamante != CALL_IMPORTA)
            {
                ugClienti.DisplayLayout.Bands[0].Columns["warning"].Hidden = true;
                ugClienti.DisplayLayout.Bands[0].Columns["impcodice"].Hidden = true;
            }

            // Only the rows are cleared, so loading a second file replaces the previous list and
            // keeps the columns.
            udClienti.Rows.Clear();
            string tipo="";
            DataRow dr=null;
            Personal.FormImages fo = new Personal.FormImages();
            
            ArrayList lista_esistenti = null;
            if (chiamante == CALL_IMPORTA)
            {
                lista_esistenti = new ArrayList();
                myLib.general.LoadCustomers(DatiGlobali.path_data + "INIMDATA.FDB", 0, ref lista_esistenti);
            }
            // Outside import mode result stays -1, so listed rows carry -1 in tipooperazione. In
            // import mode VerificaDatiCliente resets seriale and warning for each row.
            int result = -1, seriale = -1, warning = -1;
            string impcodice = "";
            FbConnection miaConn = new FbConnection();
            //apro connessione
            if (myLib.general.ApriChiudiConnessione(ref miaConn, "SYSDBA", "masterkey", DatiGlobali.path_data + "INIMDATA.FDB", true))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    dr = ((DataRow)list[i]);
                    // A type code of 0 takes its display name from the first TipiCentrale entry.
                    // The model name is looked up by MODELLO but is not shown.
                    if (myLib.general.ConvertiToByte(dr["TIPOCENTRALE"]) == 0)//IPH
                    {
                        tipo = DatiGlobali.TipiCentrale[0].nome;
                        string provamodello = DatiGlobali.TipiCentrale[0].modello[myLib.general.ConvertiToInt16(dr["MODELLO"])];
                    }
                    warning = -1; impcodice = "";
                    //indice selezionato con cui cercare esistenti per codice e/o nome
                    if (chiamante == CALL_IMPORTA)
                    {
                        // Searches the database for this XML customer. The outputs become the
                        // row's operation, the existing serial, the warning code and the proposed
                        // code.
                        result = VerificaDatiCliente(ref dr, DatiGlobali.StringheGlobali, ref miaConn, ref warning, ref seriale, ref impcodice);
                    }
                    // Normalises the firmware text to four characters: "3" becomes "3." and then
                    // "3.00", and "3.1" becomes "3.10". Lengths of 2, or 4 and more, are left as
                    // they are. ScriviTabCliente applies the same rule when writing to the
                    // database.
                    string firmware = dr["FIRMWARE"].ToString();
                    if (firmware.Length == 1)
                    {
                        firmware += ".";//3.--ok
                        firmware = firmware.PadRight(4, '0');
                    }
                    if (firmware.Length == 3)
                    {
                        firmware = firmware.PadRight(4, '0');
                    }
                    // Values are given in data-source column order. The check's result goes to
                    // tipooperazione, the existing customer's serial to impseriale and the warning
                    // code to impwarning. The icon appears whenever warning is not -1.
                    udClienti.Rows.Add(new object[] { dr["NUMEROSERIE"], false, dr["CODICE"], dr["NOME"], dr["CITTA"], tipo, firmware,
                        warning != -1 ? imageList1.Images[0] : null, result, seriale, warning, impcodice });
                    if (warning > 0)
                    {
                        // The tooltip looks up string 600, with 100 plus the warning code as the
                        // third argument; warning 3, for example, passes 103.
                        ugClienti.Rows[ugClienti.Rows.Count - 1].Cells["warning"].ToolTipText = myLib.StringheFunct.CercaStringa(600, DatiGlobali.StringheGlobali, 100 + warning, false);
                        
                    }
                }
            }
            // The grid is sorted on impcodice with the descending flag set. Header clicks then
            // select columns instead of re-sorting.
            miaConn.Close();
            ugClienti.DisplayLayout.Bands[0].SortedColumns.Clear();
            ugClienti.DisplayLayout.Bands[0].SortedColumns.Add("impcodice", true);
            ugClienti.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;            
        }

        /// <summary>
        /// Opens the writer on the given path with UTF-8 and indentation, then writes the
        /// declaration, a comment and the opening ROOT element. ChiudiFileXml must follow to close
        /// ROOT and the file.
        /// </summary>
        private void CreaFileXml(string xmlFilename)
        {
            //create a writer and open the file
            writer = new XmlTextWriter(xmlFilename, System.Text.Encoding.UTF8);            
            writer.Formatting = Formatting.Indented;            
            // Write the Xml declaration.
            writer.WriteStartDocument();            
            //Write a comment.
            writer.WriteComment("Struttura database Talmenex");            
            //Write the root element
            writer.WriteStartElement("ROOT");
            
        }

        /// <summary>
        /// Closes ROOT, ends the document and releases the file. It must run once after each
        /// CreaFileXml, or the file is left open and incomplete.
        /// </summary>
        private void ChiudiFileXml()
        {
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
        }

        /// <summary>
        /// Writes the name as bare text directly inside ROOT, then a Data element with today's
        /// short date. LeggiXmlStruttura skips that element because it reads DATA only inside a
        /// TRIGGERS section.
        /// </summary>
        private void WriteHeader(string nome)
        {
            writer.WriteString(nome);
            writer.WriteElementString("Data", System.DateTime.Today.ToShortDateString().ToString());
        }

        /// <summary>
        /// Writes one table as a TABELLA element holding its name, followed by sibling FIELDS,
        /// INDEXES, PR_KEYS and TRIGGERS elements with each item's values in a fixed order.
        /// LeggiXmlStruttura relies on that order, since elements such as LUNGHEZZA fill the item
        /// most recently started.
        /// </summary>
        private void WriteSection(int index, myLib.general.struct_db mystruct)
        {
            writer.WriteElementString("TABELLA", mystruct.tabelle[index].nometab);
            writer.WriteStartElement("FIELDS");
            for (int i = 0; i < mystruct.tabelle[index].campicount; i++)
            {
                // The field name goes through the overload that takes prefix, local name,
                // namespace and value, with FIELDS as the prefix and NOME as the local name.
                writer.WriteElementString("FIELDS", "NOME", "", mystruct.tabelle[index].campi[i].nome);
                writer.WriteElementString("LUNGHEZZA", mystruct.tabelle[index].campi[i].lunghezza);
                writer.WriteElementString("NOTNULL", mystruct.tabelle[index].campi[i].notnull);
                writer.WriteElementString("TIPO", mystruct.tabelle[index].campi[i].tipo);
            }
            writer.WriteEndElement();
            writer.WriteStartElement("INDEXES");
            for (int i = 0; i < mystruct.tabelle[index].incount; i++)
            {
                // An index entry is written as CAMPO, then its name and its number. The reader
                // opens a new index on each CAMPO.
                writer.WriteElementString("CAMPO", mystruct.tabelle[index].indici[i].campo);
                writer.WriteElementString("FIELDS", "NOME", "", mystruct.tabelle[index].indici[i].nome);
                writer.WriteElementString("NUMERO", mystruct.tabelle[index].indici[i].numero);
            }
            writer.WriteEndElement();
            writer.WriteStartElement("PR_KEYS");
            for (int i = 0; i < mystruct.tabelle[index].pkcount; i++)
            {
                // A key entry starts with NOMECAMPO, which the reader uses to open a new key, and
                // PK_NAME then fills it.
                writer.WriteElementString("NOMECAMPO", mystruct.tabelle[index].pr_keys[i].nomecampo);
                writer.WriteElementString("PK_NAME", mystruct.tabelle[index].pr_keys[i].pk_name);
            }
            writer.WriteEndElement();
            writer.WriteStartElement("TRIGGERS");
            for (int i = 0; i < mystruct.tabelle[index].trcount; i++)
            {
                // A trigger is written as DATA, NOME, SOURCE, and the reader starts a new trigger
                // on DATA.
                writer.WriteElementString("DATA", mystruct.tabelle[index].triggers[i].data);
                writer.WriteElementString("NOME", mystruct.tabelle[index].triggers[i].nome);
                writer.WriteElementString("SOURCE", mystruct.tabelle[index].triggers[i].source);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one PROCEDURE element holding a NOMEPROC and SOURCEPROC pair per procedure, in
        /// list order.
        /// </summary>
        private void WriteSectionProc(myLib.general.listpro myListProc)
        {
            writer.WriteStartElement("PROCEDURE");
            for (int i = 0; i < myListProc.count; i++)
            {
                writer.WriteElementString("NOMEPROC", myListProc.procs[i].nomeproc);
                writer.WriteElementString("SOURCEPROC", myListProc.procs[i].sourceproc);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one GENERATORS element with a NOMEGEN per generator; only the names are kept.
        /// </summary>
        private void WriteSectionGen(myLib.general.listgen myListGen)
        {
            writer.WriteStartElement("GENERATORS");
            for (int i = 0; i < myListGen.count; i++)
            {
                writer.WriteElementString("NOMEGEN", myListGen.gens[i].nomegen);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Parses StructDb.xml from path_xml back into mystruct, mylistpro and mylistgen,
        /// overwriting their arrays from index 0 and setting each count when the matching section
        /// closes. The counters hold the current table t, field c, key p, index n, trigger z,
        /// procedure m and generator r. Each starts at -1, the element that opens an item advances
        /// it, and the following elements fill that item. The arrays in the structures must already
        /// exist with enough room.
        /// </summary>
        private void LeggiXmlStruttura()
        {
            string path = DatiGlobali.path_xml + "StructDb.xml";
            reader = new XmlTextReader(path);
            int t = -1, i = 0, c = -1, p = -1, n = -1, z = -1, m = -1, r = -1;
            string sezione = "";
            while (reader.Read())
            {
                i++;
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Empty elements are skipped entirely, so they neither start an item nor
                        // advance a counter.
                        if (!reader.IsEmptyElement)
                        {                            
                            switch (reader.Name.ToUpper())
                            {
                                case "ROOT":
                                    // A continue inside this switch moves straight on to the next
                                    // node of the while loop.
                                    continue;
                                case "TABELLA":
                                    // Read moves onto the text node, whose Value is the element's
                                    // content. Every value element below uses the same pattern.
                                    reader.Read();
                                    // A new table resets the per-table counters and the current
                                    // section.
                                    c = -1; p = -1; n = -1; sezione = ""; z = -1;
                                    mystruct.tabelle[++t].nometab = reader.Value.ToString();
                                    continue;
                                case "FIELDS":
                                    sezione = "FIELDS";
                                    continue;
                                case "NOME":
                                    reader.Read();
                                    // NOME is shared by fields, indexes and triggers, so the
                                    // current section picks the target. In FIELDS it starts a new
                                    // field, and in INDEXES it names the index opened by the last
                                    // CAMPO. In TRIGGERS it names the current trigger, starting
                                    // one only if none has been started in this table.
                                    if (sezione == "FIELDS")
                                    {
                                        mystruct.tabelle[t].campi[++c].nome = reader.Value.ToString();
                                    }
                                    if (sezione == "INDEXES")
                                    {
                                        mystruct.tabelle[t].indici[n].nome = reader.Value.ToString();
                                    }
                                    if (sezione == "TRIGGERS")
                                    {
                                        if (z == -1)
                                        {
                                            mystruct.tabelle[t].triggers[++z].nome = reader.Value.ToString();
                                        }
                                        else
                                        {
                                            mystruct.tabelle[t].triggers[z].nome = reader.Value.ToString();
                                        }
                                    }
                                    continue;
                                case "LUNGHEZZA":
                                    reader.Read();
                                    mystruct.tabelle[t].campi[c].lunghezza = reader.Value.ToString();
                                    continue;
                                case "NOTNULL":
                                    reader.Read();
                                    mystruct.tabelle[t].campi[c].notnull = reader.Value.ToString();
                                    continue;
                                case "TIPO":
                                    reader.Read();
                                    mystruct.tabelle[t].campi[c].tipo = reader.Value.ToString();
                                    continue;
                                case "INDEXES":
                                    sezione = "INDEXES";
                                    continue;
                                case "CAMPO":
                                    reader.Read();
                                    mystruct.tabelle[t].indici[++n].campo = reader.Value.ToString();
                                    continue;
                                case "NUMERO":
                                    reader.Read();
                                    mystruct.tabelle[t].indici[n].numero = reader.Value.ToString();
                                    continue;
                                case "PR_KEYS":
                                    continue;
                                case "NOMECAMPO":
                                    reader.Read();
                                    mystruct.tabelle[t].pr_keys[++p].nomecampo = reader.Value.ToString();
                                    continue;
                                case "PK_NAME":
                                    reader.Read();
                                    mystruct.tabelle[t].pr_keys[p].pk_name = reader.Value.ToString();
                                    continue;
                                case "TRIGGERS":
                                    sezione = "TRIGGERS";
                                    continue;
                                case "DATA":
                                    // Upper-casing makes the header's Data element match this case
                                    // too. It is ignored outside TRIGGERS, and inside that section
                                    // each DATA starts a new trigger.
                                    if (sezione != "TRIGGERS") continue;
                                    reader.Read();
                                    mystruct.tabelle[t].triggers[++z].data = reader.Value.ToString();
                                    continue;
                                case "SOURCE":
                                    reader.Read();
                                    if (z == -1)
                                    {
                                        mystruct.tabelle[t].triggers[++z].source = reader.Value.ToString();
                                    }
                                    else
                                    {
                                        mystruct.tabelle[t].triggers[z].source = reader.Value.ToString();
                                    }
                                    continue;
                                case "NOMEPROC":
                                    reader.Read();
                                    mylistpro.procs[++m].nomeproc = reader.Value.ToString();
                                    continue;
                                case "SOURCEPROC":
                                    reader.Read();
                                    mylistpro.procs[m].sourceproc = reader.Value.ToString();
                                    continue;
                                case "PROCEDURE":
                                    // Procedures and generators are counted over the whole file
                                    // rather than per table, so their counters reset when their
                                    // section opens.
                                    m = -1;
                                    continue;
                                case "NOMEGEN":
                                    reader.Read();
                                    mylistgen.gens[++r].nomegen = reader.Value.ToString();
                                    continue;
                                case "GENERATORS":
                                    r = -1;
                                    continue;
                                default:
                                    continue;
                            }
                        }
                        continue;
                    // Closing a section stores its count as the last index plus one. A section
                    // with no items leaves its counter at -1 and stores 0.
                    case XmlNodeType.EndElement:
                        if (reader.Name.ToUpper() == "FIELDS")
                        {
                            mystruct.tabelle[t].campicount = c + 1;
                        }
                        if (reader.Name.ToUpper() == "PR_KEYS")
                        {
                            mystruct.tabelle[t].pkcount = p + 1;
                        }
                        if (reader.Name.ToUpper() == "INDEXES")
                        {
                            mystruct.tabelle[t].incount = n + 1;
                        }
                        if (reader.Name.ToUpper() == "TRIGGERS")
                        {
                            mystruct.tabelle[t].trcount = z + 1;
                        }
                        if (reader.Name.ToUpper() == "PROCEDURE")
                        {
                            mylistpro.count = m + 1;
                        }
                        if (reader.Name.ToUpper() == "GENERATORS")
                        {
                            mylistgen.count = r + 1;
                        }
                        break;
                    default:
                        break;
                }
            }
            // t is the last table index, so three TABELLA elements give a count of 3 and a file
            // with none gives 0.
            mystruct.count = t + 1;
            reader.Close();
        }

        /// <summary>
        /// Reloads the structure from StructDb.xml into memory without writing anything.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            LeggiXmlStruttura();
        }

        /// <summary>
        /// Writes the structure now in memory, in the same section order as button1_Click, to a
        /// file named StructDb2 with no extension. The name has no folder, so it resolves against
        /// the working directory.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            CreaFileXml("StructDb2");
            //header (nome-data)
            WriteHeader("Tabelle");
            for (int t = 0; t < mystruct.count; t++)
                //scrivo sezione per ogni tabella
                WriteSection(t, mystruct);
            //scirvo sezione per ogni procedura
            WriteSectionProc(mylistpro);
            //scrivo sezione per ogni generator
            WriteSectionGen(mylistgen);
            //chiudo file
            ChiudiFileXml();
        }

        /// <summary>
        /// For each selected grid row, copies that customer's rows into dts from every table in
        /// mystruct that has a NUMEROSERIE or SERIALE column, one DataTable per database table.
        /// Several customers' rows therefore accumulate in the same tables. After the loop the user
        /// picks a file and the whole dataset is written with its schema. The form closes if any
        /// row was selected.
        /// </summary>
        private void EsportaClienti()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Commits pending cell edits so the sel check boxes read below hold their latest
            // values.
            ugClienti.UpdateData();
            FbDataAdapter dta = null;
            DataSet dts = new DataSet();
            //apro connessione
            FbConnection miaConn = new FbConnection();
            bool esportato = false;
            if (myLib.general.ApriChiudiConnessione(ref miaConn, "sysdba", "masterkey", DatiGlobali.path_data + "inimdata.fdb", true))
            {
                int i;
                for (i = 0; i < ugClienti.Rows.Count; i++)
                {
                    int contaTabelle = 0;
                    if (Convert.ToBoolean(ugClienti.Rows[i].Cells["sel"].Value))
                    {
                        esportato = true;
                        long seriale = Convert.ToInt64(ugClienti.Rows[i].Cells["seriale"].Value);

                        // NUMEROSERIE is preferred. SERIALE is used only when a table lacks it,
                        // and tables with neither are skipped.
                        string nomecampoSeriale = "NUMEROSERIE";
                        for (int j = 0; j < mystruct.count; j++)
                        {
                            if (mystruct.tabelle[j].nometab != null)
                            {
                                nomecampoSeriale = "NUMEROSERIE";
                                int k = CercaIdxNomeCampo(mystruct.tabelle[j].nometab, "NUMEROSERIE");
                                if (k == -1)
                                {
                                    k = CercaIdxNomeCampo(mystruct.tabelle[j].nometab, "SERIALE");
                                    nomecampoSeriale = "SERIALE";
                                }
                                if (k > -1)
                                {
                                    //non trovo un cliente senza dati nelle tabelle
                                    try
                                    {
                                        // The table and column names come from the structure list,
                                        // and only the serial value is passed as a parameter.
                                        dta = new FbDataAdapter("SELECT * FROM " + mystruct.tabelle[j].nometab + " WHERE " + nomecampoSeriale + " = @seriale", miaConn);
                                        dta.SelectCommand.Parameters.Add("@seriale", seriale);
                                        dta.Fill(dts, mystruct.tabelle[j].nometab);
                                    }
                                    catch (FirebirdSql.Data.FirebirdClient.FbException fe)
                                    {
                                        // A Firebird error on one table shows each of its
                                        // messages, and the loop carries on with the next table.
                                        for (int f = 0; f < fe.Errors.Count; f++)
                                        {
                                            MessageBox.Show(System.Linq.Enumerable.ElementAt(fe.Errors, f).Message);
                                        }
                                    }
                                    contaTabelle++;
                                }
                            }
                        }
                        // Clearing sel marks the row as done in the grid.
                        if (ugClienti.Rows[i].Cells["sel"].Value != null)
                            ugClienti.Rows[i].Cells["sel"].Value = false;
                        ugClienti.Refresh();
                    }
                }
                if (dts != null)
                {
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        string path = saveFileDialog1.FileName;
                        // A timestamp and ".xml" are appended to the chosen name: day, month,
                        // two-digit year, 12-hour hour and minute. "clienti" thus becomes
                        // "clienti", ten digits and ".xml". If the dialog is cancelled nothing is
                        // written, but the form still closes when rows were selected.
                        dts.WriteXml(path + DateTime.Now.ToString("ddMMyyhhmm") + ".xml", System.Data.XmlWriteMode.WriteSchema);
                    }
                }
                miaConn.Close();
            }

            Cursor.Current = Cursors.Default;
            if (esportato)
            {
                Close();
            }

        }

        /// <summary>
        /// Dispatches the three toolbar tools by key. carica asks for an XML file starting in
        /// path_xml, keeps the returned dataset in XmlDs for the import and shows the customer rows
        /// it returns. Cancelling the dialog leaves the grid and XmlDs unchanged.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "carica":
                    //load dal file
                    openFileDialog1.Filter = "XML Files|*.xml";
                    openFileDialog1.RestoreDirectory = true;
                    openFileDialog1.InitialDirectory = DatiGlobali.path_xml;
                    if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                    ArrayList esportazioni = new ArrayList();                    
                    XmlDs = myLib.general.LoadCustomersFromXml(openFileDialog1.FileName, 0, ref esportazioni); 
                    ScriviClienti(esportazioni);
                    break;
                case "esporta":
                    EsportaClienti();
                    break;
                case "importa":
                    ImportaClienti();
                    break;
            }
        }

        /// <summary>
        /// verifica se il cliente dell'xml esiste già sul database
        /// </summary>
        /// <param name="XmlRow"></param>
        /// <param name="StringheGlobali"></param>
        /// <param name="miaConn"></param>
        /// <param name="Warning">
        /// -1-cliente stesso codice, stesso nome, stessa centrale --> sovrascrive
        /// 1-cliente stesso codice, altro nome -> cliente da variare
        /// 2-cliente stesso codice, altra centrale -> ESISTENTE
        /// 3-cliente stesso nome , altro codice, altra centrale -> ESISTENTE
        /// 4-cliente stesso nome , altro codice, stessa centrale -> DA IMPORTARE con nuovo codice</param>
        /// <param name="Seriale">numero di serie del cliente esistente aggiornabile, -1 se nessuno</param>
        /// <returns>
        /// -1 codice o nome mancante
        ///  0 cliente esistente ma aggiornabile
        /// 1 cliente nuovo o esistente ma non aggiornabile</returns>
        public Int32 VerificaDatiCliente(ref DataRow XmlRow, globaldef.globaldatatype.StringheGlobaliType StringheGlobali, ref FbConnection miaConn, ref int Warning, ref int Seriale
            , ref string imp_codice)
        {            
            // First looks for a customer with the same code, compared without regard to case, and
            // if none exists, for one with the same upper-cased name; only the first matching row
            // is used. Example: XML code "a7", name "ALFA", type 0, model 2 against a stored row
            // "A7", "ALFA", 0, 2 gives result 0 and that row's serial. The same stored row with
            // model 3 gives result 1 and WARNING2.
            int result = -1;
            Seriale = -1;
            Warning = -1;
            DataSet dtS = new DataSet();
            FbDataAdapter dta1 = null;
            string SQL = "";
            // A missing code or name shows a message and returns -1 without running a query, and
            // the connection stays open on this path.
            if (Convert.ToString(XmlRow["CODICE"]) == "" || Convert.ToString(XmlRow["NOME"]) == "")
            {
                if (Convert.ToString(XmlRow["CODICE"]) == "") MessageBox.Show(myLib.StringheFunct.CercaStringa(201, StringheGlobali, 0, true));
                else MessageBox.Show(myLib.StringheFunct.CercaStringa(202, StringheGlobali, 0, true));
            }
            else
            {
                SQL = "SELECT * FROM CLIENTI WHERE "+
                    "(UPPER(CODICE) = UPPER(@codice))";
                dta1 = new FbDataAdapter(SQL, miaConn);
                dta1.SelectCommand.Parameters.Add("@codice", Convert.ToString(XmlRow["CODICE"]).ToUpper());
                dta1.Fill(dtS, "CLIENTI");
                if (dtS.Tables["CLIENTI"].Rows.Count > 0)
                {
                    DataRow dr = dtS.Tables["CLIENTI"].Rows[0];
                    // This name comparison is exact and case-sensitive, unlike the code lookup, so
                    // "Alfa" against "ALFA" yields WARNING1.
                    if (Convert.ToString(dr["NOME"]) == Convert.ToString(XmlRow["NOME"]))
                    {
                        if (Convert.ToInt16(dr["TIPOCENTRALE"]) == Convert.ToInt16(XmlRow["TIPOCENTRALE"]) && Convert.ToInt16(dr["MODELLO"]) == Convert.ToInt16(XmlRow["MODELLO"]))
                        {
                            result = 0; Seriale = Convert.ToInt32(dr["NUMEROSERIE"]);
                        }
                        else { result = 1; Warning = WARNING2; }
                    }
                    else { result = 1; Warning = WARNING1; }
                }
                else
                {                    
                    dta1 = new FbDataAdapter("SELECT * FROM CLIENTI WHERE UPPER(NOME) = @nome", miaConn);
                    dta1.SelectCommand.Parameters.Add("@nome", Convert.ToString(XmlRow["NOME"]).ToUpper());
                    dta1.Fill(dtS, "CLIENTI");
                    if (dtS.Tables["CLIENTI"].Rows.Count > 0)
                    {
                        DataRow dr = dtS.Tables["CLIENTI"].Rows[0];
                        if (Convert.ToInt16(dr["TIPOCENTRALE"]) == Convert.ToInt16(XmlRow["TIPOCENTRALE"]) && Convert.ToInt16(dr["MODELLO"]) == Convert.ToInt16(XmlRow["MODELLO"]))
                        {
                            // The same name under a different code, with matching type and model,
                            // counts as updatable. The stored code comes back in imp_codice, so
                            // the imported customer takes the database's code.
                            result = 0; Seriale = Convert.ToInt32(dr["NUMEROSERIE"]); imp_codice = Convert.ToString(dr["CODICE"]); Warning = WARNING4;//caso Talmenex
                        }
                        else { result = 1; Warning = WARNING3; }
                    }
                    else result = 1;
                }
                // The caller's connection is closed here on every path that ran a query.
                miaConn.Close();
            }
            return result;
        }

        private void ugClienti_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell.Column.Key == "warning")
            {
                int w = Convert.ToInt16(udClienti.Rows[e.Cell.Row.Index].Tag);
            }
        }

        /// <summary>
        /// cancella tutte le righe (compresa la testata) senza alcun avviso
        /// </summary>
        /// <param name="seriale"></param>
        /// <param name="nometabella"></param>
        /// <param name="miaConn"></param>
        /// <param name="nomecamposeriale"></param>
        public void Eliminazione(Int64 seriale, string nometabella, ref FbConnection miaConn,  string nomecamposeriale)
        {
            // Deletes, in its own transaction, every row of the table whose serial column equals
            // seriale. On any error it rolls back and shows the message without rethrowing, so a
            // caller looping over tables goes on to the next one.
            FbCommand comm = null;
            FbTransaction myTrans = null;
            try
            {
                myTrans = miaConn.BeginTransaction();
                comm = new FbCommand("DELETE FROM " + nometabella + " WHERE " + nomecamposeriale + " = @seriale", miaConn, myTrans);
                comm.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                comm.ExecuteNonQuery();
                myTrans.Commit();
            }
            catch (Exception fe)
            {
                if (myTrans != null) myTrans.Rollback();
                System.Windows.Forms.MessageBox.Show(fe.Message);
            }
        }

        /// <summary>
        /// scrive il cliente su db e restituisce il numero di serie
        /// </summary>
        /// <param name="miaConn"></param>
        /// <param name="xmlDr">fila del xml da importare</param>
        /// <param name="impcodice">codice cliente aggiornato, 
        /// "" in caso di nessun conflitto
        /// CODICEINIM - IMPCODICE in caso di su()
        /// CODICE si solo su()
        /// </param>
        /// <returns></returns>
        private long ScriviTabCliente(FbConnection miaConn, DataRow xmlDr, string impcodice)
        {
            // Inserts one CLIENTI row built from the XML row through a command builder over SELECT
            // * FROM CLIENTI; this loads the whole table to get its schema. It then commits, reads
            // the row back by code and returns the NUMEROSERIE the database stored. DATACREAZIONE
            // is copied from the XML, while DATAULTMODIFICA is set to the current time.
            FbCommand  comm = null;
            DataSet dtS = new DataSet();
            FbDataAdapter dta = null;
            FbTransaction myTrans = miaConn.BeginTransaction();
            comm = new FbCommand("SELECT * FROM CLIENTI", miaConn, myTrans);
            dta = new FbDataAdapter(comm);
            FbCommandBuilder cmdBuilder = new FbCommandBuilder(dta);
            dta.Fill(dtS, "CLIENTI");
            DataRow dtR = dtS.Tables["CLIENTI"].NewRow();
            // Same four-character firmware rule as in ScriviClienti, e.g. "4" becomes "4.00".
            string firmware = xmlDr["FIRMWARE"].ToString();
            if (firmware.Length == 1)
            {
                firmware += ".";//3.--ok
                firmware = firmware.PadRight(4, '0');
            }
            if (firmware.Length == 3)
            {
                firmware = firmware.PadRight(4, '0');
            }
            dtR["CITTA"] = xmlDr["CITTA"];
            // impcodice replaces the XML code whenever it is not empty.
            if (impcodice == "")
            {
                dtR["CODICE"] = xmlDr["CODICE"];
            }
            else dtR["CODICE"] = impcodice;
            dtR["DATACREAZIONE"] = xmlDr["DATACREAZIONE"];
            dtR["DATAULTMODIFICA"] = DateTime.Now;
            dtR["INDIRIZZO"] = xmlDr["INDIRIZZO"];
            dtR["NAZIONE"] = xmlDr["NAZIONE"];
            dtR["NOME"] = xmlDr["NOME"];
            dtR["NOTE"] = xmlDr["NOTE"];
            dtR["TELEFONO1"] = xmlDr["TELEFONO1"];
            dtR["TELEFONO2"] = xmlDr["TELEFONO2"];
            dtR["TELEFONO3"] = xmlDr["TELEFONO3"];
            dtR["TIPOCENTRALE"] = xmlDr["TIPOCENTRALE"];
            dtR["MODELLO"] = xmlDr["MODELLO"];
            dtR["FIRMWARE"] = firmware;
            dtS.Tables["CLIENTI"].Rows.Add(dtR);                
            dta.Update(dtS, "CLIENTI");
            myTrans.Commit();                
            //cerco il seriale del record inserito
            comm = new FbCommand("SELECT * FROM CLIENTI WHERE CODICE = @codice", miaConn, myTrans);
            dta = new FbDataAdapter(comm);
            if (impcodice == "")
            {
                dta.SelectCommand.Parameters.Add("@codice", FbDbType.VarChar).Value = xmlDr["CODICE"];
            }
            else dta.SelectCommand.Parameters.Add("@codice", FbDbType.VarChar).Value = impcodice;
            dtS = new DataSet();
            dta.Fill(dtS, "CLIENTI");
            dtR = dtS.Tables["CLIENTI"].Rows[0];
            return Convert.ToInt32(dtR["NUMEROSERIE"]);
        }

        /// <summary>
        /// For each selected row, picks the code to use, deletes the existing customer's data when
        /// the row was marked updatable, and writes the CLIENTI row. It then copies every other
        /// table in XmlDs that has a serial column, replacing the XML serial with the new one. One
        /// customer's child tables share a transaction. A Firebird error there rolls it back,
        /// closes the connection and returns, leaving later rows unimported and the form open.
        /// </summary>
        private void ImportaClienti()
        {
            Cursor.Current = Cursors.WaitCursor;
            ugClienti.UpdateData();
            FbDataAdapter fba = null;
            DataSet dtSel = new DataSet();
            FbTransaction myTrans = null;
            FbCommand comm = null;
            FbConnection miaConn = new FbConnection();
            bool importato = false;
            //apro connessione
            if (myLib.general.ApriChiudiConnessione(ref miaConn, "sysdba", "masterkey", DatiGlobali.path_data + "inimdata.fdb", true))
            {
                for (int i = 0; i < ugClienti.Rows.Count; i++)
                {
                    int contaTabelle = 0;
                    if (Convert.ToBoolean(ugClienti.Rows[i].Cells["sel"].Value))
                    {
                        importato = true;
                        long seriale = Convert.ToInt64(ugClienti.Rows[i].Cells["seriale"].Value);//seriale di xml
                        long sovrascrivi_seriale = Convert.ToInt64(ugClienti.Rows[i].Cells["impseriale"].Value);//seriale se aggiornabile
                        int tipo_operazione = Convert.ToInt16(ugClienti.Rows[i].Cells["tipooperazione"].Value);
                        int impwarningval = Convert.ToInt16(ugClienti.Rows[i].Cells["impwarning"].Value);
                        string impcodiceval = "";
                        // WARNING4 reuses the stored code found by VerificaDatiCliente. WARNING1
                        // and WARNING2 get a free code from SearchCodiceLibero, which is shown in
                        // red in the grid. Every other case leaves impcodiceval empty, so the XML
                        // code is written.
                        if (impwarningval == WARNING4)//caso Talmenex
                        {
                            impcodiceval = Convert.ToString(ugClienti.Rows[i].Cells["impcodice"].Value);
                        }
                        else
                            if (impwarningval == WARNING1 || impwarningval == WARNING2)
                            //cerco comunque un codice 
                            {
                                impcodiceval = myLib.general.SearchCodiceLibero("", miaConn);
                                ugClienti.Rows[i].Cells["impcodice"].Value = impcodiceval;
                                ugClienti.Rows[i].Cells["impcodice"].Appearance.ForeColor = Color.Red;
                            }
                        // Overwrite first removes the existing customer's rows from every table in
                        // mystruct that has a serial column, CLIENTI included when it has one.
                        // Each delete commits on its own.
                        if (tipo_operazione == SOVRASCRITTURA)
                        {
                            string nomecampoSeriale = "NUMEROSERIE";
                            for (int j = 0; j < mystruct.count; j++)
                            {
                                if (mystruct.tabelle[j].nometab != null)
                                {
                                    nomecampoSeriale = "NUMEROSERIE";
                                    int k = CercaIdxNomeCampo(mystruct.tabelle[j].nometab, "NUMEROSERIE");
                                    if (k == -1)
                                    {
                                        k = CercaIdxNomeCampo(mystruct.tabelle[j].nometab, "SERIALE");
                                        nomecampoSeriale = "SERIALE";
                                    }
                                    if (k > -1)
                                    {
                                        Eliminazione(sovrascrivi_seriale, mystruct.tabelle[j].nometab, ref miaConn, nomecampoSeriale);
                                    }
                                }
                            }
                        }
                        // Selects the XML CLIENTI row whose NUMEROSERIE matches the grid row's
                        // serial. The serial returned is the one the child rows are written under.
                        long seriale1 = ScriviTabCliente(miaConn, XmlDs.Tables["CLIENTI"].Select("NUMEROSERIE = " + seriale.ToString())[0], impcodiceval);//scrive cliente e restituisce seriale
                        myTrans = miaConn.BeginTransaction();
                        for (int j = 0; j < XmlDs.Tables.Count; j++)
                        {
                            string nomeTabella = XmlDs.Tables[j].TableName;
                            // CLIENTI is skipped here because ScriviTabCliente has already written
                            // it.
                            if (nomeTabella.ToUpper() != "CLIENTI")
                            {
                                string nomecampoSeriale = "NUMEROSERIE";
                                // NUMEROSERIE is tried first and SERIALE second, as in the export.
                                int k = CercaIdxNomeCampo(nomeTabella, nomecampoSeriale);
                                if (k == -1)
                                {
                                    nomecampoSeriale = "SERIALE";
                                    k = CercaIdxNomeCampo(nomeTabella, nomecampoSeriale);
                                }
                                if (k > -1)
                                {
                                    try
                                    {
                                        DataRow[] righeXml = XmlDs.Tables[j].Select(nomecampoSeriale + " = " + seriale.ToString());
                                        comm = new FbCommand("SELECT * FROM " + nomeTabella, miaConn, myTrans);
                                        fba = new FbDataAdapter(comm);
                                        FbCommandBuilder cmdBuilder = new FbCommandBuilder(fba);
                                        // Clear empties every table in dtSel but keeps the
                                        // schemas. Fill then loads the whole database table to
                                        // give the command builder its columns.
                                        dtSel.Clear();
                                        fba.Fill(dtSel, nomeTabella);
                                        for (int y = 0; y < righeXml.Length; y++)
                                        {
                                            DataRow dtR = dtSel.Tables[nomeTabella].NewRow();
                                            // The table is known to exist because k is above -1,
                                            // so the index is valid.
                                            int indicetab = CercaIndiceTabella(nomeTabella);
                                            // Fields follow mystruct, not the XML table. The
                                            // serial field, matched case-sensitively by name, gets
                                            // the new serial. A field the XML row lacks raises an
                                            // exception in the indexer and is set to 0.
                                            for (int z = 0; z < mystruct.tabelle[indicetab].campicount; z++)
                                            {
                                                string nome = mystruct.tabelle[indicetab].campi[z].nome;
                                                if (nome == nomecampoSeriale) dtR[nome] = seriale1;
                                                else
                                                    try
                                                    {
                                                        dtR[nome] = righeXml[y][nome];
                                                    }
                                                    catch
                                                    {
                                                        dtR[nome] = 0;
                                                    }
                                            }
                                            dtSel.Tables[nomeTabella].Rows.Add(dtR);
                                        }
                                        // Update inserts the rows added above, inside myTrans.
                                        fba.Update(dtSel, nomeTabella);
                                    }
                                    catch (FirebirdSql.Data.FirebirdClient.FbException fe)
                                    {
                                        for (int f = 0; f < fe.Errors.Count; f++)
                                        {
                                            MessageBox.Show(System.Linq.Enumerable.ElementAt(fe.Errors, f).Message);
                                        }
                                        myTrans.Rollback();
                                        miaConn.Close();
                                        return;
                                    }
                                    contaTabelle++;
                                }
                            }
                        }
                        // Commits this customer's child rows; ScriviTabCliente already committed
                        // the CLIENTI row.
                        myTrans.Commit();
                        if (ugClienti.Rows[i].Cells["sel"].Value != null)
                            ugClienti.Rows[i].Cells["sel"].Value = false;
                        ugClienti.Refresh();
                    }
                }
                miaConn.Close();
            }
            Cursor.Current = Cursors.Default;
            // Closes the form only when at least one row was selected and the loop ran to its end.
            if (importato)
            {
                Close();
            }
        }
    }
}
