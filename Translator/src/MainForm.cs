/*
 * Shows two side-by-side grids for translating a list of strings: the left grid holds the
 * read-only source language loaded from a file, and the right grid holds the editable target
 * language. On load, each source entry gets a key made of its numeric code and its argument padded
 * to five digits. The target file is then searched for the matching entry, so target row j is
 * built from the same source entry as source row j. Activating a row in either grid selects the
 * row with the same key in the other. Saving and copying pair rows by index, so they first re-sort
 * both grids by progressive number.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

namespace Translator
{
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Source-language entries as loaded from the file. LoadStringhe fills it, and saving and
		/// the "Cerca stringa vuota" scan read it later, so it must stay loaded for the life of the
		/// form.
		/// </summary>
		private globaldef.globaldatatype.StringheGlobaliType myListOrig = new globaldef.globaldatatype.StringheGlobaliType();

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.Panel MainForm_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Right; 
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugOrigine;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugDest;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;

		private string _Origine;
		private string _Destinazione;
		private globaldef.globaldatatype _DatiGlobali;
		
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// One find dialog is kept for the whole session, so its options and text are still there
		/// when F3 repeats the search. MainForm_FormClosing disposes it.
		/// </summary>
		private FormFind frmFind = new FormFind();
		
		/// <summary>
		/// Orig and Dest are the language names used both as file names and as band captions.
		/// DatiGlobali supplies path_lang and the global message strings.
		/// </summary>
		public MainForm(string Orig, string Dest, globaldef.globaldatatype DatiGlobali)
		{
			InitializeComponent();
			_Origine = Orig;
			_Destinazione = Dest;
			_DatiGlobali = DatiGlobali;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer-built layout. The band keys "origine" and "destinazione" and the column keys
		/// must match the keys used by the code below. Tool keys must match the cases in
		/// ultraToolbarsManager1_ToolClick, including the trailing space in "_Copiastringhe ". The
		/// "codice" column is hidden in both grids.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("progr");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stringa");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tooltip");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("breve");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("codice");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_salva", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_cerca", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("_Copiastringhe ");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_esci", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cerca stringa vuota");
			Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("TextBoxTool1");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_salva", "");
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_esci", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_cerca", "");
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("_cercaancora");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cerca stringa vuota");
			Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("TextBoxTool1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("_Copiastringhe ");
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("origine", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("progr", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stringa");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tooltip");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("breve");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codice");
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("destinazione", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("progr");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stringa");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tooltip");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("breve", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codice");
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("progr");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stringa");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tooltip");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("breve");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("codice");
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.MainForm_Fill_Panel = new System.Windows.Forms.Panel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.ugOrigine = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ugDest = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this._MainForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._MainForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.MainForm_Fill_Panel.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugOrigine)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugDest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraDataSource1
			// 
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5});
			this.ultraDataSource1.Band.Key = "origine";
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "UltraToolbar1";
			textBoxTool1.InstanceProps.Width = 86;
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            stateButtonTool2,
            buttonTool1,
            stateButtonTool3,
            buttonTool2,
            textBoxTool1});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			popupMenuTool1.SharedProps.Caption = "PopupMenuTool1";
			appearance25.Image = new System.Drawing.Bitmap(16, 16);
			stateButtonTool4.SharedProps.AppearancesSmall.Appearance = appearance25;
			stateButtonTool4.SharedProps.Caption = "Save";
			stateButtonTool5.SharedProps.Caption = "Exit";
			stateButtonTool5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			appearance26.Image = new System.Drawing.Bitmap(16, 16);
			stateButtonTool6.SharedProps.AppearancesSmall.Appearance = appearance26;
			stateButtonTool6.SharedProps.Caption = "Find";
			stateButtonTool6.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			buttonTool3.SharedProps.Caption = "_cercaancora";
			buttonTool3.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F3;
			buttonTool4.SharedProps.Caption = "Cerca stringa vuota";
			buttonTool4.SharedProps.Visible = false;
			textBoxTool2.SharedProps.Caption = "TextBoxTool1";
			textBoxTool2.SharedProps.Visible = false;
			appearance27.Image = new System.Drawing.Bitmap(16, 16);
			buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance27;
			buttonTool5.SharedProps.Caption = "Copy existing strings";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            stateButtonTool4,
            stateButtonTool5,
            stateButtonTool6,
            buttonTool3,
            buttonTool4,
            textBoxTool2,
            buttonTool5});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// MainForm_Fill_Panel
			// 
			this.MainForm_Fill_Panel.Controls.Add(this.splitContainer1);
			this.MainForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.MainForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainForm_Fill_Panel.Location = new System.Drawing.Point(0, 49);
			this.MainForm_Fill_Panel.Name = "MainForm_Fill_Panel";
			this.MainForm_Fill_Panel.Size = new System.Drawing.Size(1006, 524);
			this.MainForm_Fill_Panel.TabIndex = 0;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.ugOrigine);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.ugDest);
			this.splitContainer1.Size = new System.Drawing.Size(1006, 524);
			this.splitContainer1.SplitterDistance = 514;
			this.splitContainer1.TabIndex = 1;
			// 
			// ugOrigine
			// 
			this.ugOrigine.DataSource = this.ultraDataSource1;
			appearance28.BackColor = System.Drawing.SystemColors.Window;
			appearance28.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugOrigine.DisplayLayout.Appearance = appearance28;
			this.ugOrigine.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 3;
			ultraGridColumn1.Width = 58;
			ultraGridColumn2.Header.VisiblePosition = 0;
			ultraGridColumn2.Width = 101;
			ultraGridColumn3.Header.VisiblePosition = 1;
			ultraGridColumn3.Width = 224;
			ultraGridColumn4.Header.VisiblePosition = 2;
			ultraGridColumn4.Width = 129;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Hidden = true;
			ultraGridColumn5.Width = 82;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
			this.ugOrigine.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ugOrigine.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugOrigine.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance29.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance29.BorderColor = System.Drawing.SystemColors.Window;
			this.ugOrigine.DisplayLayout.GroupByBox.Appearance = appearance29;
			appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugOrigine.DisplayLayout.GroupByBox.BandLabelAppearance = appearance30;
			this.ugOrigine.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance31.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance31.BackColor2 = System.Drawing.SystemColors.Control;
			appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugOrigine.DisplayLayout.GroupByBox.PromptAppearance = appearance31;
			this.ugOrigine.DisplayLayout.MaxColScrollRegions = 1;
			this.ugOrigine.DisplayLayout.MaxRowScrollRegions = 1;
			appearance32.BackColor = System.Drawing.SystemColors.Window;
			appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugOrigine.DisplayLayout.Override.ActiveCellAppearance = appearance32;
			appearance33.BackColor = System.Drawing.SystemColors.Highlight;
			appearance33.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugOrigine.DisplayLayout.Override.ActiveRowAppearance = appearance33;
			this.ugOrigine.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ugOrigine.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugOrigine.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance34.BackColor = System.Drawing.SystemColors.Window;
			this.ugOrigine.DisplayLayout.Override.CardAreaAppearance = appearance34;
			appearance35.BorderColor = System.Drawing.Color.Silver;
			appearance35.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugOrigine.DisplayLayout.Override.CellAppearance = appearance35;
			this.ugOrigine.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugOrigine.DisplayLayout.Override.CellPadding = 0;
			appearance36.BackColor = System.Drawing.SystemColors.Control;
			appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance36.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance36.BorderColor = System.Drawing.SystemColors.Window;
			this.ugOrigine.DisplayLayout.Override.GroupByRowAppearance = appearance36;
			appearance37.TextHAlign = Infragistics.Win.HAlign.Left;
			this.ugOrigine.DisplayLayout.Override.HeaderAppearance = appearance37;
			this.ugOrigine.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ugOrigine.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance38.BackColor = System.Drawing.SystemColors.Window;
			appearance38.BorderColor = System.Drawing.Color.Silver;
			this.ugOrigine.DisplayLayout.Override.RowAppearance = appearance38;
			this.ugOrigine.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance39.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugOrigine.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
			this.ugOrigine.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugOrigine.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugOrigine.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugOrigine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ugOrigine.Location = new System.Drawing.Point(0, 0);
			this.ugOrigine.Name = "ugOrigine";
			this.ugOrigine.Size = new System.Drawing.Size(514, 524);
			this.ugOrigine.TabIndex = 1;
			this.ugOrigine.Text = "ultraGrid1";
			this.ugOrigine.BeforeRowRegionScroll += new Infragistics.Win.UltraWinGrid.BeforeRowRegionScrollEventHandler(this.ugOrigine_BeforeRowRegionScroll);
			this.ugOrigine.AfterRowActivate += new System.EventHandler(this.ugOrigine_AfterRowActivate);
			this.ugOrigine.AfterRowRegionScroll += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.ugOrigine_AfterRowRegionScroll);
			this.ugOrigine.AfterColRegionScroll += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ugOrigine_AfterColRegionScroll);
			this.ugOrigine.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ugOrigine_AfterSortChange);
			// 
			// ugDest
			// 
			this.ugDest.DataSource = this.ultraDataSource2;
			appearance40.BackColor = System.Drawing.SystemColors.Window;
			appearance40.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugDest.DisplayLayout.Appearance = appearance40;
			this.ugDest.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn6.Header.VisiblePosition = 3;
			ultraGridColumn6.Width = 76;
			ultraGridColumn7.Header.VisiblePosition = 0;
			ultraGridColumn7.Width = 119;
			ultraGridColumn8.Header.VisiblePosition = 1;
			ultraGridColumn8.Width = 170;
			ultraGridColumn9.Header.VisiblePosition = 2;
			ultraGridColumn9.Width = 121;
			ultraGridColumn10.Header.VisiblePosition = 4;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn10.Width = 82;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
			this.ugDest.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ugDest.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugDest.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance41.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance41.BorderColor = System.Drawing.SystemColors.Window;
			this.ugDest.DisplayLayout.GroupByBox.Appearance = appearance41;
			appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugDest.DisplayLayout.GroupByBox.BandLabelAppearance = appearance42;
			this.ugDest.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance43.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance43.BackColor2 = System.Drawing.SystemColors.Control;
			appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugDest.DisplayLayout.GroupByBox.PromptAppearance = appearance43;
			this.ugDest.DisplayLayout.MaxColScrollRegions = 1;
			this.ugDest.DisplayLayout.MaxRowScrollRegions = 1;
			appearance44.BackColor = System.Drawing.SystemColors.Window;
			appearance44.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugDest.DisplayLayout.Override.ActiveCellAppearance = appearance44;
			appearance45.BackColor = System.Drawing.SystemColors.Highlight;
			appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugDest.DisplayLayout.Override.ActiveRowAppearance = appearance45;
			this.ugDest.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ugDest.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugDest.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance46.BackColor = System.Drawing.SystemColors.Window;
			this.ugDest.DisplayLayout.Override.CardAreaAppearance = appearance46;
			appearance47.BorderColor = System.Drawing.Color.Silver;
			appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugDest.DisplayLayout.Override.CellAppearance = appearance47;
			this.ugDest.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugDest.DisplayLayout.Override.CellPadding = 0;
			appearance48.BackColor = System.Drawing.SystemColors.Control;
			appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance48.BorderColor = System.Drawing.SystemColors.Window;
			this.ugDest.DisplayLayout.Override.GroupByRowAppearance = appearance48;
			appearance49.TextHAlign = Infragistics.Win.HAlign.Left;
			this.ugDest.DisplayLayout.Override.HeaderAppearance = appearance49;
			this.ugDest.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ugDest.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance50.BackColor = System.Drawing.SystemColors.Window;
			appearance50.BorderColor = System.Drawing.Color.Silver;
			this.ugDest.DisplayLayout.Override.RowAppearance = appearance50;
			this.ugDest.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugDest.DisplayLayout.Override.TemplateAddRowAppearance = appearance51;
			this.ugDest.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugDest.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugDest.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugDest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ugDest.Location = new System.Drawing.Point(0, 0);
			this.ugDest.Name = "ugDest";
			this.ugDest.Size = new System.Drawing.Size(488, 524);
			this.ugDest.TabIndex = 1;
			this.ugDest.Text = "ultraGrid2";
			this.ugDest.BeforeSortChange += new Infragistics.Win.UltraWinGrid.BeforeSortChangeEventHandler(this.ugDest_BeforeSortChange);
			this.ugDest.AfterRowActivate += new System.EventHandler(this.ugDest_AfterRowActivate);
			this.ugDest.AfterRowRegionScroll += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.ugDest_AfterRowRegionScroll);
			// 
			// ultraDataSource2
			// 
			this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15});
			this.ultraDataSource2.Band.Key = "destinazione";
			// 
			// _MainForm_Toolbars_Dock_Area_Left
			// 
			this._MainForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._MainForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 49);
			this._MainForm_Toolbars_Dock_Area_Left.Name = "_MainForm_Toolbars_Dock_Area_Left";
			this._MainForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 524);
			this._MainForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _MainForm_Toolbars_Dock_Area_Right
			// 
			this._MainForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._MainForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1006, 49);
			this._MainForm_Toolbars_Dock_Area_Right.Name = "_MainForm_Toolbars_Dock_Area_Right";
			this._MainForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 524);
			this._MainForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _MainForm_Toolbars_Dock_Area_Top
			// 
			this._MainForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._MainForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._MainForm_Toolbars_Dock_Area_Top.Name = "_MainForm_Toolbars_Dock_Area_Top";
			this._MainForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1006, 49);
			this._MainForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _MainForm_Toolbars_Dock_Area_Bottom
			// 
			this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._MainForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._MainForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._MainForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._MainForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 573);
			this._MainForm_Toolbars_Dock_Area_Bottom.Name = "_MainForm_Toolbars_Dock_Area_Bottom";
			this._MainForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1006, 0);
			this._MainForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1006, 573);
			this.Controls.Add(this.MainForm_Fill_Panel);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Bottom);
			this.Name = "MainForm";
			this.ShowIcon = false;
			this.Text = "Translator";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.MainForm_Fill_Panel.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugOrigine)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugDest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Makes the whole source band read-only and leaves the target grid editable except for
		/// "progr". It also puts the language names in the band headers, which the find dialog
		/// later reuses as labels.
		/// </summary>
		private void ImpostaLinguaeLayout()
		{
			ultraDataSource1.Band.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			ugOrigine.DisplayLayout.Bands["origine"].HeaderVisible = true;
			ugOrigine.DisplayLayout.Bands["origine"].Header.Caption = _Origine;
			ugOrigine.DisplayLayout.Bands["origine"].ColHeadersVisible = true;

			ugDest.DisplayLayout.Bands["destinazione"].HeaderVisible = true;
			ugDest.DisplayLayout.Bands["destinazione"].Header.Caption = _Destinazione;
			ugDest.DisplayLayout.Bands["destinazione"].ColHeadersVisible = true;

			
			ugOrigine.DisplayLayout.Bands["origine"].Columns["progr"].Header.Caption = "N.";
			ugOrigine.DisplayLayout.Bands["origine"].Columns["stringa"].Header.Caption = "String";
			ugOrigine.DisplayLayout.Bands["origine"].Columns["tooltip"].Header.Caption = "Tooltip";
			ugOrigine.DisplayLayout.Bands["origine"].Columns["breve"].Header.Caption = "Short string";

			ugDest.DisplayLayout.Bands["destinazione"].Columns["progr"].Header.Caption = "N.";
			ugDest.DisplayLayout.Bands["destinazione"].Columns["stringa"].Header.Caption = "String";
			ugDest.DisplayLayout.Bands["destinazione"].Columns["tooltip"].Header.Caption = "Tooltip";
			ugDest.DisplayLayout.Bands["destinazione"].Columns["breve"].Header.Caption = "Short string";

			ultraDataSource2.Band.Columns["progr"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
		}

		/// <summary>
		/// Supplies lngExt, the file extension used when loading the target language. Saving always
		/// writes ".str" instead.
		/// </summary>
		Personal.personalSettings persSett = new Personal.personalSettings();
		private void LoadStringhe()
		{
			this.Text = "Loading strings : " + _Origine;
			globaldef.globaldatatype.StringheGlobaliType myListDest = new globaldef.globaldatatype.StringheGlobaliType();
			int i = 0;
			myLib.StringheFunct.stringastruct temp = new myLib.StringheFunct.stringastruct();
			string NomeFile = _DatiGlobali.path_lang + _Origine + ".str";
			// A missing source file is not an error: the list stays empty and the grids get no
			// rows.
			if(System.IO.File.Exists(NomeFile))myLib.StringheFunct.LoadStringheInd(NomeFile , 0 , 100000 , ref myListOrig);
			ultraDataSource1.Rows.Clear();
			for (int j = 0; j < myListOrig.stringhelingua.Count; j++)
				if (myListOrig.stringhelingua[j].ToString() != "")
				{
					temp = (myLib.StringheFunct.stringastruct) myListOrig.stringhelingua[j];
					// Entries without a numeric code are skipped. The key joins code and argument,
					// e.g. code "42" with argument "7" gives "42;00007", so keys sort and compare
					// as text of equal width.
					if(temp.codicenumerico != "")ultraDataSource1.Rows.Add(++i , temp.stringa , temp.tooltip , temp.shortstring , temp.codicenumerico + ";" + temp.argomento.PadLeft(5,'0'));
				}
			ugOrigine.DisplayLayout.Bands[0].SortedColumns.Add(ugOrigine.DisplayLayout.Bands[0].Columns["codice"],false);

			this.Text = "Loading strings : " + _Destinazione;
			i = 0;

			NomeFile = _DatiGlobali.path_lang + _Destinazione + persSett.lngExt;
			if(System.IO.File.Exists(NomeFile))myLib.StringheFunct.LoadStringheInd(NomeFile , 0 , 100000 , ref myListDest);
			ultraDataSource2.Rows.Clear();

			// Each target row is filled from the target list using the source entry's code. The
			// argument is turned into a lookup offset: "" or "-1" gives 0, values of 100 or more
			// add 500, and smaller values add 100. For example, argument 7 gives 107 and argument
			// 150 gives 650.
			for (int j = 0; j < ugOrigine.Rows.Count; j++)
			{
				string Tag = ((myLib.StringheFunct.stringastruct)myListOrig.stringhelingua[j]).codicenumerico +
					";"+ ((myLib.StringheFunct.stringastruct)myListOrig.stringhelingua[j]).argomento.PadLeft(5,'0');
				ugOrigine.Rows[j].Tag = Tag;
				int n = System.Convert.ToInt32( ((myLib.StringheFunct.stringastruct)myListOrig.stringhelingua[j]).codicenumerico);
				if (((myLib.StringheFunct.stringastruct)myListOrig.stringhelingua[j]).argomento == "" || 
					((myLib.StringheFunct.stringastruct)myListOrig.stringhelingua[j]).argomento == "-1") 
					temp = myLib.StringheFunct.CercaStringaStruct(n,myListDest,0,true);
				else
				{
					int k = System.Convert.ToInt32( ((myLib.StringheFunct.stringastruct)myListOrig.stringhelingua[j]).argomento);
					if (k >= 100)temp = myLib.StringheFunct.CercaStringaStruct(n, myListDest, 500 + k , true) ;
					else temp = myLib.StringheFunct.CercaStringaStruct(n, myListDest, 100 + k, true) ;
				}
				// Code and argument are copied from the source entry, so the target row's key
				// equals the source row's key even when no translation was found.
				temp.codicenumerico = ((myLib.StringheFunct.stringastruct)myListOrig.stringhelingua[j]).codicenumerico;
				temp.argomento =((myLib.StringheFunct.stringastruct)myListOrig.stringhelingua[j]).argomento;
				ultraDataSource2.Rows.Add(++i,temp.stringa,temp.tooltip,temp.shortstring,temp.codicenumerico + ";" + temp.argomento.PadLeft(5,'0'));
			}

			// Both grids get the same Tag per row index. SalvaDestinazione later reads the code
			// and argument back from these Tags.
			for (int j = 0; j < ugOrigine.Rows.Count ; j++ )
			{
				string Tag = ((myLib.StringheFunct.stringastruct)myListOrig.stringhelingua[j]).codicenumerico +";"+
					((myLib.StringheFunct.stringastruct)myListOrig.stringhelingua[j]).argomento.PadLeft(5,'0');
				ugOrigine.Rows[j].Tag = Tag;
				ugDest.Rows[j].Tag = Tag;
			}
	
			ugOrigine.DisplayLayout.Bands[0].SortedColumns.Add(ugOrigine.DisplayLayout.Bands[0].Columns["codice"],false);

			ugDest.DataSource = ultraDataSource2;

			this.Text = "";
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			ImpostaLinguaeLayout();
			// Repaints the form so captions and the wait cursor show before the file loading,
			// which can be long.
			this.Update();
			LoadStringhe();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		/// <summary>
		/// Set while one grid's handler moves the other grid's active row. Without it, each
		/// AfterRowActivate would fire the other handler and bounce back.
		/// </summary>
		bool fl_byCode = false;
		/// <summary>
		/// Searches the target grid linearly for the row whose hidden "codice" text equals the
		/// active source row's. DoEvents runs while the flag is still set, so events raised by the
		/// move are ignored.
		/// </summary>
		private void ugOrigine_AfterRowActivate(object sender, System.EventArgs e)
		{
			if(!fl_byCode && ugOrigine.ActiveRow.Cells["codice"].Value != null )
			{
				for(int j = 0 ; j < ugDest.Rows.Count ; j++ )
				{
					if(ugDest.Rows[j].Cells["codice"].Text == ugOrigine.ActiveRow.Cells["codice"].Text)
					{
						fl_byCode = true;
						ugDest.ActiveRow = ugDest.Rows[j];
						Application.DoEvents ();
						fl_byCode = false;
						break;
					}
				}
			}
		}

		private void ugOrigine_AfterColRegionScroll(object sender, Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs e)
		{

		}

		private void ugOrigine_BeforeRowRegionScroll(object sender, Infragistics.Win.UltraWinGrid.BeforeRowRegionScrollEventArgs e)
		{

		}

		private void ugOrigine_AfterRowRegionScroll(object sender, Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
		{

		}

		private void ugDest_AfterRowRegionScroll(object sender, Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
		{

		}

		/// <summary>
		/// Mirror of ugOrigine_AfterRowActivate: selects the source row with the same key as the
		/// active target row.
		/// </summary>
		private void ugDest_AfterRowActivate(object sender, System.EventArgs e)
		{
			if(!fl_byCode && ugDest.ActiveRow.Cells["codice"] != null )
			{
				for(int j = 0 ; j < ugOrigine.Rows.Count ; j++ )
				{
					if(ugOrigine.Rows[j].Cells["codice"].Text == ugDest.ActiveRow.Cells["codice"].Text)
					{
						fl_byCode = true;
						ugOrigine.ActiveRow = ugOrigine.Rows[j];
						Application.DoEvents ();
						fl_byCode = false;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Asks for the target language name, confirms before overwriting an existing file, and
		/// then writes one line per source row. Text comes from the target grid, and every other
		/// field comes from the source entry.
		/// </summary>
		private void SalvaDestinazione()
		{
			FormSalva frm = new FormSalva();
			frm.textBox1.Text = _Destinazione;
			bool result = (frm.ShowDialog() == DialogResult.OK);
			_Destinazione = frm.textBox1.Text;
			frm.Dispose();
			this.Update() ;
			Application.DoEvents ();
			if(result)
			{
				myLib.StringheFunct.stringastruct temp;
				globaldef.globaldatatype.StringheGlobaliType myListDest = new globaldef.globaldatatype.StringheGlobaliType();
				string NomeFile = _DatiGlobali.path_lang + _Destinazione + ".str";
				if(System.IO.File.Exists(NomeFile))
				{
				  if (System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(94,
					   _DatiGlobali.StringheGlobali,0,false), "", System.Windows.Forms.MessageBoxButtons.YesNo,
					   System.Windows.Forms.MessageBoxIcon.Warning) != DialogResult.Yes){ System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default; return ;}
				}
				// Opened with append false, so an existing file is fully replaced, written as
				// UTF-16 text.
				System.IO.StreamWriter mySW = new System.IO.StreamWriter (NomeFile , false , System.Text.Encoding.Unicode);
				try
				{
						//ordine originario delle stringhe
						ugOrigine.DisplayLayout.Bands[0].SortedColumns.Clear();
						// Re-sorting by "progr" restores load order in both grids, so row j of
						// each grid holds the same entry and the matching Tag.
						ugOrigine.DisplayLayout.Bands[0].SortedColumns.Add ("progr",false,false);
						ugDest.DisplayLayout.Bands[0].SortedColumns.Clear();
						ugDest.DisplayLayout.Bands[0].SortedColumns.Add ("progr",false,false);
					for(int j = 0 ; j < ugOrigine.Rows.Count ; j++ )
					{
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
						Application.DoEvents ();
						string Tag = System.Convert.ToString(ugOrigine.Rows[j].Tag);
						// Parses the Tag "code;argument" back into the lookup offset used at load
						// time. For example, "42;00007" gives n 42 and c 107. If parsing fails,
						// the catch keeps whatever n and c had been assigned by then.
						string[] brk = System.Convert.ToString(ugOrigine.Rows[j].Tag).Split(';');
						int n=0;int c = 0;
						try
						{
							n = System.Convert.ToInt16( brk[0] );
							c = 0;
							if(brk[1] != "")
							{
								c = System.Convert.ToInt16( brk[1] );
								if(c >= 0)
								{
									if(c >= 100)c = c + 500; else c = c + 100;
								}
							}
						}
						catch{}
						temp = myLib.StringheFunct.CercaStringaStruct(n , myListOrig , c, true);
						temp.stringa = ugDest.Rows[j].Cells["stringa"].Text;
						temp.tooltip = ugDest.Rows[j].Cells["tooltip"].Text;
						temp.shortstring = ugDest.Rows[j].Cells["breve"].Text;

						// Fields are separated by semicolons and the line ends with one. The order
						// is string, tooltip, short string, code, menu code, menu item, argument
						// and image index.
						string	riga =  temp.stringa + ";" + temp.tooltip + ";" + temp.shortstring + ";" + 
							temp.codicenumerico + ";" + temp.codicemenu + ";" + temp.vocemenu + ";" +
							temp.argomento + ";" + temp.indiceimmagine + ";";
						mySW.WriteLine(riga);
					}
				}
				finally {mySW.Close();}
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		/// <summary>
		/// Searches forward from the row after the active one and stops at the first match, without
		/// wrapping. If nothing matches, the selection is left unchanged. The column searched is
		/// "breve", "tooltip" or "stringa", depending on the dialog's radio buttons.
		/// </summary>
		private void CercaStringa()
		{
			Infragistics.Win.UltraWinGrid.UltraGrid obj;
			if(frmFind.Option.Origine) obj = ugOrigine; else obj = ugDest ;
			// When case is ignored, the stored search text is replaced by its upper-case form, and
			// each cell is upper-cased too.
			if(!frmFind.Option.Matchcase)frmFind.Option.Text = frmFind.Option.Text.ToUpper();
			int start = obj.ActiveRow == null ? 0 : obj.ActiveRow.Index + 1;
			for(int j = start ; j < obj.Rows.Count ; j++)
			{
				string Value ;
				if(frmFind.rbbreve.Checked) Value = obj.Rows[j].Cells["breve"].Text;
				else 
					if(frmFind.rbtooltip.Checked) Value = obj.Rows[j].Cells["tooltip"].Text;
				    else  Value = obj.Rows[j].Cells["stringa"].Text;
				if(!frmFind.Option.Matchcase) Value = Value.ToUpper();
				// "Whole word" here means the whole cell must equal the search text. Otherwise any
				// substring match counts.
				if(frmFind.Option.Wholeword)
				{
					if(Value == frmFind.Option.Text)
					{
						obj.ActiveRow = obj.Rows[j];
						return;
					}
				}
				else
					if(Value.IndexOf(frmFind.Option.Text) >= 0)
					{
						obj.ActiveRow = obj.Rows[j];
						return;
					}
			}
		}

		/// <summary>
		/// Dispatches on the tool key set in InitializeComponent. Keys with no case are ignored.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch(e.Tool.Key)
			{
				case "_esci":
					Close();
					break;
				case "_salva":
					SalvaDestinazione();
					break;
				case "_cerca":
					frmFind.radioButton1.Text = ugOrigine.DisplayLayout.Bands[0].Header.Caption;
					frmFind.radioButton2.Text = ugDest.DisplayLayout.Bands[0].Header.Caption;
					frmFind.rbstringa.Text = ugOrigine.DisplayLayout.Bands[0].Columns["stringa"].Header.Caption;
					frmFind.rbtooltip.Text = ugDest.DisplayLayout.Bands[0].Columns["tooltip"].Header.Caption;
					frmFind.rbbreve.Text = ugDest.DisplayLayout.Bands[0].Columns["breve"].Header.Caption;
					// The grid that has focus becomes the default target of the search.
					if (this.ActiveControl == ugDest)
						frmFind.radioButton2.Checked = true;
					else 
						frmFind.radioButton1.Checked = true;
					frmFind.button1.Text = e.Tool.SharedProps.Caption;
					if(frmFind.ShowDialog() == DialogResult.OK)
					{
						CercaStringa();
					}
					break;
				case "_cercaancora":
					CercaStringa();
					break;
				// Reads a starting code from TextBoxTool1 and tries codes from there up to 10000.
				// It shows the first result that is not just the code's own digits.
				case "Cerca stringa vuota":
					short r = System.Convert.ToInt16(((Infragistics.Win.UltraWinToolbars.TextBoxTool)ultraToolbarsManager1.Tools["TextBoxTool1"]).Text);
					string result;
					do
					{
						result = myLib.StringheFunct.CercaStringa(r,myListOrig,0,false);
						if(result != r.ToString())
						{
							System.Windows.Forms.MessageBox.Show(result);
							break;
						}
						r++;
					}while(r <= 10000);
					break;
				case "_Copiastringhe ":
					CopiaStringhe();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Fills empty target strings with a translation already given for the same source text.
		/// Both grids are first sorted by "progr" so row indices pair up.
		/// </summary>
		private void CopiaStringhe()
		{
			ugOrigine.DisplayLayout.Bands[0].SortedColumns.Clear();
			ugOrigine.DisplayLayout.Bands[0].SortedColumns.Add ("progr",false,false);
			ugDest.DisplayLayout.Bands[0].SortedColumns.Clear();
			ugDest.DisplayLayout.Bands[0].SortedColumns.Add ("progr",false,false);
			for(int j = 0 ; j < ugDest.Rows.Count ; j++ )
			{
				Application.DoEvents();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				if(ugDest.Rows[j].Cells["stringa"].Text == "")
				{
					string S = ugOrigine.Rows[j].Cells["stringa"].Text;
					for(int i = 0 ; i < ugOrigine.Rows.Count ; i++ )
					{
						// Source texts are compared case-insensitively. The first matching row
						// with a non-empty target is used, and the copied row is colored so it can
						// be reviewed.
						if(ugOrigine.Rows[i].Cells["stringa"].Text.ToUpper() == S.ToUpper())
						{
							if(ugDest.Rows[i].Cells["stringa"].Text != "")
							{
								ugDest.Rows[j].Cells["stringa"].Value = ugDest.Rows[i].Cells["stringa"].Text;
								ugDest.Rows[j].Appearance.ForeColor = System.Drawing.Color.Chocolate;
								break;
							}
						}
					}
				}
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void ugOrigine_AfterSortChange(object sender, Infragistics.Win.UltraWinGrid.BandEventArgs e)
		{

		}

		private void ugDest_BeforeSortChange(object sender, Infragistics.Win.UltraWinGrid.BeforeSortChangeEventArgs e)
		{

		}

		/// <summary>
		/// Disposes the shared find dialog, which is created outside the designer's components
		/// container.
		/// </summary>
		private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			frmFind.Dispose();
		}
	}
}
