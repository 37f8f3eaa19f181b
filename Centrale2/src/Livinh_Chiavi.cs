/*
 * Edits the key records in _ram that _CHIAVE selects: an enabled flag, a 16-bit area mask, an
 * option byte, a timer choice, four macro type/parameter pairs and a description. Through Comm it
 * can also read those records from the panel or write them to it. The constructor fills texts and
 * combo lists in ImpostaLingua, and Load then copies slot _CHIAVE[0] into the controls with
 * structToForm. formToStruct copies the controls back on closing, before printing and before a
 * write. Type combos reload their parameter lists through caricaComboParametriMacro, two check
 * boxes decide which macro combos are enabled, and during panel work the toolbar plus the main
 * form's tree and tabs are locked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using myLib;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.Misc;

namespace Centrale2
{
    /// <summary>
    /// All working state sits in fields set by the constructor. No method takes key data as an
    /// argument, so every handler reaches _ram through the slot numbers held in _CHIAVE.
    /// </summary>
    public class Livinh_Chiavi : Form
    {
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        /// <summary>
        /// ultraComboEditor1 is the timer list. Its SelectedIndex, not an item value, is what gets
        /// stored as the key's timer byte.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        /// <summary>
        /// ultraCheckEditor4 to ultraCheckEditor18 are the fifteen area check boxes. The bit each
        /// one drives is its Tag, which runs four below the number in its name. For example,
        /// ultraCheckEditor13 has Tag "9" and drives bit 9 of aree, and ultraCheckEditor18 has Tag
        /// "14".
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor13;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor12;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor11;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor10;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor8;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor7;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor5;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor18;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor14;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor15;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor16;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor17;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// chkAbilitata starts hidden in the designer and no method of this class shows it, yet
        /// formToStruct and structToForm still move its Checked to and from abilitato.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAbilitata;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// toolStripProgressBar1 starts hidden and is handed by ref to every Comm read and write
        /// call in this class.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDescr;
        private System.Windows.Forms.Label lbDescr;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor8;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor9;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor7;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor20;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor19;
        /// <summary>
        /// ultraCheckEditor3 is created disabled and no method of this class enables it. The user
        /// therefore never toggles it, and its Checked comes only from stored option bit 7.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// By layout, label4, label5, label7 and label8 sit above type combos 2, 4, 7 and 9 in that
        /// order. label6, label1, label2 and label3 sit above parameter combos 5, 3, 6 and 8.
        /// </summary>
        private System.Windows.Forms.Label label4;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// _CHIAVE holds slot indices into _ram.Chiavi; only its first _nDev entries are used for
        /// reads and writes, while the form itself always shows _CHIAVE[0].
        /// </summary>
        public globaldef.globaldatatype _DatiGlobali;
        /// <summary>
        /// _ram is passed by ref to every Comm call and is read by the print form. Its Chiavi and
        /// Descrizioni.chiavi arrays are indexed by the bytes stored in _CHIAVE, not by the loop
        /// counters used here.
        /// </summary>
        public general.Tag_RAM_Globale _ram;
        public byte[] _CHIAVE;
        /// <summary>
        /// _tree is touched only by tbDescr_ValueChanged, which renames its first selected node.
        /// </summary>
        private UltraTree _tree;
        /// <summary>
        /// _nDev counts how many leading _CHIAVE entries to act on. With 0, a write behaves as with
        /// 1 because both branches fall back to index 0. A read with 0 skips every key, because its
        /// loop runs zero times.
        /// </summary>
        private byte _nDev;
        private UltraProgressBar _pb;
        /// <summary>
        /// _Cliente.Modello decides which area boxes are shown and which physical terminals are
        /// offered as macro parameters. _Cliente is also passed by ref to Comm and to the firmware
        /// check.
        /// </summary>
        public globaldef.globaldatatype.DatiAnagrafici _Cliente;
        /// <summary>
        /// _myForm supplies the tree and tab control locked during panel work, the _ActiveTab
        /// passed to the firmware check, and aggiungiChiavi, which is called after a read.
        /// </summary>
        private formMain _myForm;

        /// <summary>
        /// The designer container is disposed only on the disposing path and only when it exists.
        /// Form then releases its own resources in every case.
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
        /// Builds the layout and wires the handlers that carry the form's logic. These are
        /// CheckedChanged on ultraCheckEditor3 and ultraCheckEditor19, ValueChanged on type combos
        /// 2, 4, 7 and 9 and on tbDescr, the three button clicks, and Load and FormClosing. tbDescr
        /// accepts at most 16 characters. The option, timer and macro groups are placed inside
        /// ultraExpandableGroupBox1's panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Livinh_Chiavi));
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditor20 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor19 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ultraComboEditor8 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditor9 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraComboEditor6 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditor7 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraComboEditor3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditor4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.ultraComboEditor5 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditor2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditor18 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraCheckEditor14 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor15 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor16 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor17 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor13 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor12 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor11 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor10 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor9 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor8 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor7 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor6 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.chkAbilitata = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbDescr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbDescr = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescr)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraCheckEditor20);
            this.ultraGroupBox1.Controls.Add(this.ultraCheckEditor19);
            this.ultraGroupBox1.Controls.Add(this.ultraCheckEditor3);
            this.ultraGroupBox1.Controls.Add(this.ultraCheckEditor2);
            this.ultraGroupBox1.Controls.Add(this.ultraCheckEditor1);
            this.ultraGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(210, 104);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "ultraGroupBox1";
            // 
            // ultraCheckEditor20
            // 
            this.ultraCheckEditor20.Location = new System.Drawing.Point(9, 81);
            this.ultraCheckEditor20.Name = "ultraCheckEditor20";
            this.ultraCheckEditor20.Size = new System.Drawing.Size(193, 20);
            this.ultraCheckEditor20.TabIndex = 5;
            this.ultraCheckEditor20.Text = "ultraCheckEditor20";
            // 
            // ultraCheckEditor19
            // 
            this.ultraCheckEditor19.Location = new System.Drawing.Point(9, 64);
            this.ultraCheckEditor19.Name = "ultraCheckEditor19";
            this.ultraCheckEditor19.Size = new System.Drawing.Size(193, 20);
            this.ultraCheckEditor19.TabIndex = 4;
            this.ultraCheckEditor19.Text = "ultraCheckEditor19";
            this.ultraCheckEditor19.CheckedChanged += new System.EventHandler(this.ultraCheckEditor19_CheckedChanged);
            // 
            // ultraCheckEditor3
            // 
            this.ultraCheckEditor3.Enabled = false;
            this.ultraCheckEditor3.Location = new System.Drawing.Point(9, 47);
            this.ultraCheckEditor3.Name = "ultraCheckEditor3";
            this.ultraCheckEditor3.Size = new System.Drawing.Size(193, 20);
            this.ultraCheckEditor3.TabIndex = 3;
            this.ultraCheckEditor3.Text = "ultraCheckEditor3";
            this.ultraCheckEditor3.CheckedChanged += new System.EventHandler(this.ultraCheckEditor3_CheckedChanged);
            // 
            // ultraCheckEditor2
            // 
            this.ultraCheckEditor2.Location = new System.Drawing.Point(9, 30);
            this.ultraCheckEditor2.Name = "ultraCheckEditor2";
            this.ultraCheckEditor2.Size = new System.Drawing.Size(193, 20);
            this.ultraCheckEditor2.TabIndex = 2;
            this.ultraCheckEditor2.Text = "ultraCheckEditor2";
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.Location = new System.Drawing.Point(9, 13);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(193, 20);
            this.ultraCheckEditor1.TabIndex = 1;
            this.ultraCheckEditor1.Text = "ultraCheckEditor1";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraComboEditor1);
            this.ultraGroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox2.Location = new System.Drawing.Point(219, 3);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(231, 55);
            this.ultraGroupBox2.SupportThemes = false;
            this.ultraGroupBox2.TabIndex = 2;
            this.ultraGroupBox2.Text = "ultraGroupBox2";
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.AutoSize = true;
            this.ultraComboEditor1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor1.Location = new System.Drawing.Point(7, 23);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(218, 21);
            this.ultraComboEditor1.TabIndex = 1;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.label8);
            this.ultraGroupBox3.Controls.Add(this.label7);
            this.ultraGroupBox3.Controls.Add(this.label5);
            this.ultraGroupBox3.Controls.Add(this.label4);
            this.ultraGroupBox3.Controls.Add(this.label3);
            this.ultraGroupBox3.Controls.Add(this.ultraComboEditor8);
            this.ultraGroupBox3.Controls.Add(this.ultraComboEditor9);
            this.ultraGroupBox3.Controls.Add(this.label2);
            this.ultraGroupBox3.Controls.Add(this.ultraComboEditor6);
            this.ultraGroupBox3.Controls.Add(this.ultraComboEditor7);
            this.ultraGroupBox3.Controls.Add(this.label1);
            this.ultraGroupBox3.Controls.Add(this.ultraComboEditor3);
            this.ultraGroupBox3.Controls.Add(this.ultraComboEditor4);
            this.ultraGroupBox3.Controls.Add(this.label6);
            this.ultraGroupBox3.Controls.Add(this.ultraComboEditor5);
            this.ultraGroupBox3.Controls.Add(this.ultraComboEditor2);
            this.ultraGroupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox3.Location = new System.Drawing.Point(3, 105);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(447, 209);
            this.ultraGroupBox3.SupportThemes = false;
            this.ultraGroupBox3.TabIndex = 3;
            this.ultraGroupBox3.Text = "ultraGroupBox3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(235, 155);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 54;
            this.label3.Text = "label3";
            // 
            // ultraComboEditor8
            // 
            this.ultraComboEditor8.AutoSize = true;
            this.ultraComboEditor8.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.ultraComboEditor8.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor8.Location = new System.Drawing.Point(232, 172);
            this.ultraComboEditor8.Name = "ultraComboEditor8";
            this.ultraComboEditor8.Size = new System.Drawing.Size(135, 21);
            this.ultraComboEditor8.TabIndex = 53;
            // 
            // ultraComboEditor9
            // 
            this.ultraComboEditor9.AutoSize = true;
            this.ultraComboEditor9.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.ultraComboEditor9.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor9.Location = new System.Drawing.Point(8, 172);
            this.ultraComboEditor9.Name = "ultraComboEditor9";
            this.ultraComboEditor9.Size = new System.Drawing.Size(199, 21);
            this.ultraComboEditor9.TabIndex = 52;
            this.ultraComboEditor9.ValueChanged += new System.EventHandler(this.ultraComboEditor9_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(235, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 51;
            this.label2.Text = "label2";
            // 
            // ultraComboEditor6
            // 
            this.ultraComboEditor6.AutoSize = true;
            this.ultraComboEditor6.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.ultraComboEditor6.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor6.Location = new System.Drawing.Point(232, 128);
            this.ultraComboEditor6.Name = "ultraComboEditor6";
            this.ultraComboEditor6.Size = new System.Drawing.Size(135, 21);
            this.ultraComboEditor6.TabIndex = 50;
            // 
            // ultraComboEditor7
            // 
            this.ultraComboEditor7.AutoSize = true;
            this.ultraComboEditor7.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.ultraComboEditor7.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor7.Location = new System.Drawing.Point(8, 128);
            this.ultraComboEditor7.Name = "ultraComboEditor7";
            this.ultraComboEditor7.Size = new System.Drawing.Size(199, 21);
            this.ultraComboEditor7.TabIndex = 49;
            this.ultraComboEditor7.ValueChanged += new System.EventHandler(this.ultraComboEditor7_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(235, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 48;
            this.label1.Text = "label1";
            // 
            // ultraComboEditor3
            // 
            this.ultraComboEditor3.AutoSize = true;
            this.ultraComboEditor3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.ultraComboEditor3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor3.Location = new System.Drawing.Point(232, 84);
            this.ultraComboEditor3.Name = "ultraComboEditor3";
            this.ultraComboEditor3.Size = new System.Drawing.Size(135, 21);
            this.ultraComboEditor3.TabIndex = 47;
            // 
            // ultraComboEditor4
            // 
            this.ultraComboEditor4.AutoSize = true;
            this.ultraComboEditor4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.ultraComboEditor4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor4.Location = new System.Drawing.Point(8, 84);
            this.ultraComboEditor4.Name = "ultraComboEditor4";
            this.ultraComboEditor4.Size = new System.Drawing.Size(199, 21);
            this.ultraComboEditor4.TabIndex = 46;
            this.ultraComboEditor4.ValueChanged += new System.EventHandler(this.ultraComboEditor4_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(235, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 45;
            this.label6.Text = "label6";
            // 
            // ultraComboEditor5
            // 
            this.ultraComboEditor5.AutoSize = true;
            this.ultraComboEditor5.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.ultraComboEditor5.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor5.Location = new System.Drawing.Point(232, 40);
            this.ultraComboEditor5.Name = "ultraComboEditor5";
            this.ultraComboEditor5.Size = new System.Drawing.Size(135, 21);
            this.ultraComboEditor5.TabIndex = 2;
            // 
            // ultraComboEditor2
            // 
            this.ultraComboEditor2.AutoSize = true;
            this.ultraComboEditor2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.ultraComboEditor2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor2.Location = new System.Drawing.Point(8, 40);
            this.ultraComboEditor2.Name = "ultraComboEditor2";
            this.ultraComboEditor2.Size = new System.Drawing.Size(199, 21);
            this.ultraComboEditor2.TabIndex = 1;
            this.ultraComboEditor2.ValueChanged += new System.EventHandler(this.ultraComboEditor2_ValueChanged);
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor18);
            this.ultraGroupBox4.Controls.Add(this.ultraExpandableGroupBox1);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor14);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor15);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor16);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor17);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor13);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor12);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor11);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor10);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor9);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor8);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor7);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor6);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor5);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor4);
            this.ultraGroupBox4.Location = new System.Drawing.Point(8, 60);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(470, 486);
            this.ultraGroupBox4.SupportThemes = false;
            this.ultraGroupBox4.TabIndex = 3;
            this.ultraGroupBox4.Text = "ultraGroupBox4";
            // 
            // ultraCheckEditor18
            // 
            this.ultraCheckEditor18.Location = new System.Drawing.Point(339, 111);
            this.ultraCheckEditor18.Name = "ultraCheckEditor18";
            this.ultraCheckEditor18.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor18.TabIndex = 19;
            this.ultraCheckEditor18.Tag = "14";
            this.ultraCheckEditor18.Text = "ultraCheckEditor18";
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(459, 252);
            this.ultraExpandableGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(5, 137);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(459, 342);
            this.ultraExpandableGroupBox1.SupportThemes = false;
            this.ultraExpandableGroupBox1.TabIndex = 20;
            this.ultraExpandableGroupBox1.Text = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ultraExpandableGroupBox1_ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraGroupBox1);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraGroupBox2);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraGroupBox3);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(453, 320);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // ultraCheckEditor14
            // 
            this.ultraCheckEditor14.Location = new System.Drawing.Point(339, 19);
            this.ultraCheckEditor14.Name = "ultraCheckEditor14";
            this.ultraCheckEditor14.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor14.TabIndex = 15;
            this.ultraCheckEditor14.Tag = "10";
            this.ultraCheckEditor14.Text = "ultraCheckEditor14";
            // 
            // ultraCheckEditor15
            // 
            this.ultraCheckEditor15.Location = new System.Drawing.Point(339, 40);
            this.ultraCheckEditor15.Name = "ultraCheckEditor15";
            this.ultraCheckEditor15.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor15.TabIndex = 16;
            this.ultraCheckEditor15.Tag = "11";
            this.ultraCheckEditor15.Text = "ultraCheckEditor15";
            // 
            // ultraCheckEditor16
            // 
            this.ultraCheckEditor16.Location = new System.Drawing.Point(339, 65);
            this.ultraCheckEditor16.Name = "ultraCheckEditor16";
            this.ultraCheckEditor16.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor16.TabIndex = 17;
            this.ultraCheckEditor16.Tag = "12";
            this.ultraCheckEditor16.Text = "ultraCheckEditor16";
            // 
            // ultraCheckEditor17
            // 
            this.ultraCheckEditor17.Location = new System.Drawing.Point(339, 88);
            this.ultraCheckEditor17.Name = "ultraCheckEditor17";
            this.ultraCheckEditor17.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor17.TabIndex = 18;
            this.ultraCheckEditor17.Tag = "13";
            this.ultraCheckEditor17.Text = "ultraCheckEditor17";
            // 
            // ultraCheckEditor13
            // 
            this.ultraCheckEditor13.Location = new System.Drawing.Point(176, 111);
            this.ultraCheckEditor13.Name = "ultraCheckEditor13";
            this.ultraCheckEditor13.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor13.TabIndex = 14;
            this.ultraCheckEditor13.Tag = "9";
            this.ultraCheckEditor13.Text = "ultraCheckEditor13";
            // 
            // ultraCheckEditor12
            // 
            this.ultraCheckEditor12.Location = new System.Drawing.Point(176, 88);
            this.ultraCheckEditor12.Name = "ultraCheckEditor12";
            this.ultraCheckEditor12.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor12.TabIndex = 13;
            this.ultraCheckEditor12.Tag = "8";
            this.ultraCheckEditor12.Text = "ultraCheckEditor12";
            // 
            // ultraCheckEditor11
            // 
            this.ultraCheckEditor11.Location = new System.Drawing.Point(176, 65);
            this.ultraCheckEditor11.Name = "ultraCheckEditor11";
            this.ultraCheckEditor11.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor11.TabIndex = 12;
            this.ultraCheckEditor11.Tag = "7";
            this.ultraCheckEditor11.Text = "ultraCheckEditor11";
            // 
            // ultraCheckEditor10
            // 
            this.ultraCheckEditor10.Location = new System.Drawing.Point(176, 42);
            this.ultraCheckEditor10.Name = "ultraCheckEditor10";
            this.ultraCheckEditor10.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor10.TabIndex = 11;
            this.ultraCheckEditor10.Tag = "6";
            this.ultraCheckEditor10.Text = "ultraCheckEditor10";
            // 
            // ultraCheckEditor9
            // 
            this.ultraCheckEditor9.Location = new System.Drawing.Point(176, 19);
            this.ultraCheckEditor9.Name = "ultraCheckEditor9";
            this.ultraCheckEditor9.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor9.TabIndex = 10;
            this.ultraCheckEditor9.Tag = "5";
            this.ultraCheckEditor9.Text = "ultraCheckEditor9";
            // 
            // ultraCheckEditor8
            // 
            this.ultraCheckEditor8.Location = new System.Drawing.Point(6, 111);
            this.ultraCheckEditor8.Name = "ultraCheckEditor8";
            this.ultraCheckEditor8.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor8.TabIndex = 9;
            this.ultraCheckEditor8.Tag = "4";
            this.ultraCheckEditor8.Text = "ultraCheckEditor8";
            // 
            // ultraCheckEditor7
            // 
            this.ultraCheckEditor7.Location = new System.Drawing.Point(6, 88);
            this.ultraCheckEditor7.Name = "ultraCheckEditor7";
            this.ultraCheckEditor7.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor7.TabIndex = 8;
            this.ultraCheckEditor7.Tag = "3";
            this.ultraCheckEditor7.Text = "ultraCheckEditor7";
            // 
            // ultraCheckEditor6
            // 
            this.ultraCheckEditor6.Location = new System.Drawing.Point(6, 65);
            this.ultraCheckEditor6.Name = "ultraCheckEditor6";
            this.ultraCheckEditor6.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor6.TabIndex = 7;
            this.ultraCheckEditor6.Tag = "2";
            this.ultraCheckEditor6.Text = "ultraCheckEditor6";
            // 
            // ultraCheckEditor5
            // 
            this.ultraCheckEditor5.Location = new System.Drawing.Point(6, 42);
            this.ultraCheckEditor5.Name = "ultraCheckEditor5";
            this.ultraCheckEditor5.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor5.TabIndex = 6;
            this.ultraCheckEditor5.Tag = "1";
            this.ultraCheckEditor5.Text = "ultraCheckEditor5";
            // 
            // ultraCheckEditor4
            // 
            this.ultraCheckEditor4.Location = new System.Drawing.Point(6, 19);
            this.ultraCheckEditor4.Name = "ultraCheckEditor4";
            this.ultraCheckEditor4.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor4.TabIndex = 5;
            this.ultraCheckEditor4.Tag = "0";
            this.ultraCheckEditor4.Text = "ultraCheckEditor4";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.toolStripButton2,
            this.toolStripSeparator2,
            this.toolStripButton3,
            this.toolStripSeparator3,
            this.toolStripProgressBar1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(488, 25);
            this.toolStrip1.TabIndex = 42;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 22);
            this.toolStripProgressBar1.Visible = false;
            // 
            // chkAbilitata
            // 
            this.chkAbilitata.Location = new System.Drawing.Point(358, 34);
            this.chkAbilitata.Name = "chkAbilitata";
            this.chkAbilitata.Size = new System.Drawing.Size(120, 20);
            this.chkAbilitata.TabIndex = 1;
            this.chkAbilitata.Tag = "0";
            this.chkAbilitata.Text = "_Chiave abilitata";
            this.chkAbilitata.Visible = false;
            // 
            // tbDescr
            // 
            this.tbDescr.AutoSize = true;
            this.tbDescr.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.tbDescr.Location = new System.Drawing.Point(106, 30);
            this.tbDescr.MaxLength = 16;
            this.tbDescr.Name = "tbDescr";
            this.tbDescr.Size = new System.Drawing.Size(100, 21);
            this.tbDescr.TabIndex = 0;
            this.tbDescr.ValueChanged += new System.EventHandler(this.tbDescr_ValueChanged);
            // 
            // lbDescr
            // 
            this.lbDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDescr.Location = new System.Drawing.Point(12, 36);
            this.lbDescr.Name = "lbDescr";
            this.lbDescr.Size = new System.Drawing.Size(97, 15);
            this.lbDescr.TabIndex = 44;
            this.lbDescr.Text = "lbDescr";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 55;
            this.label4.Text = "label4";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 56;
            this.label5.Text = "label5";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 57;
            this.label7.Text = "label7";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 155);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 58;
            this.label8.Text = "label8";
            // 
            // Livinh_Chiavi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(488, 549);
            this.Controls.Add(this.tbDescr);
            this.Controls.Add(this.lbDescr);
            this.Controls.Add(this.chkAbilitata);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.ultraGroupBox4);
            this.Name = "Livinh_Chiavi";
            this.Text = "_Chiave Abilitata";
            this.Load += new System.EventHandler(this.Livinh_Chiavi_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Livinh_Chiavi_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
     
        /// <summary>
        /// The fields are assigned before ImpostaLingua runs, because it reads _ram, _DatiGlobali
        /// and _Cliente. No key values reach the controls until Load calls structToForm.
        /// </summary>
        public Livinh_Chiavi(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, byte[] CHIAVE, UltraTree myTree, byte nDev, UltraProgressBar pb, ref globaldef.globaldatatype.DatiAnagrafici cliente, formMain myForm)
        {
            InitializeComponent();
            _ram = ram;
            _DatiGlobali = DatiGlobali;
            _CHIAVE = CHIAVE;
            _tree = myTree;
            _nDev = nDev;
            _pb = pb;
            _Cliente = cliente;
            _myForm = myForm;
            ImpostaLingua();
           
            // Sets the macro combos' enable state once before any data is loaded. The handler
            // ignores sender and e, so null arguments are fine.
            ultraCheckEditor19_CheckedChanged(this, null);
        }
        #region "Funzioni"
        /// <summary>
        /// chiave indexes _CHIAVE, not _ram.Chiavi. _CHIAVE[chiave] is the slot actually written.
        /// Copies every control on the form into that one slot of _ram.
        /// </summary>
        private void formToStruct(byte chiave)
        {
            // The description is whatever tbDescr holds, so it is capped by the box's 16-character
            // limit.
            _ram.Descrizioni.chiavi[_CHIAVE[chiave]].descrizione = tbDescr.Text;
            // The hidden chkAbilitata was loaded from slot _CHIAVE[0]. In a multi-key write, every
            // key therefore takes the first key's enabled flag.
            _ram.Chiavi[_CHIAVE[chiave]].abilitato = chkAbilitata.Checked;
            // All UltraCheckEditor children of ultraGroupBox4 are written here, hidden ones
            // included; structToForm skips hidden ones. A hidden box writes whatever its Checked
            // holds, which is its designer state unless set elsewhere. ultraExpandableGroupBox1 is
            // also a child but fails the type test.
            for (byte i = 0; i < ultraGroupBox4.Controls.Count; i++)
            {
                if (ultraGroupBox4.Controls[i] is UltraCheckEditor)
                {
                    // Each check box's Tag string is the bit index in aree, "0" to "14". A check
                    // box added to ultraGroupBox4 needs a numeric Tag. A non-numeric Tag makes
                    // Convert.ToByte throw. A null Tag converts to 0 and silently drives bit 0.
                    _ram.Chiavi[_CHIAVE[chiave]].aree = general.SetBit16(_ram.Chiavi[_CHIAVE[chiave]].aree, Convert.ToByte(((UltraCheckEditor)ultraGroupBox4.Controls[i]).Tag), ((UltraCheckEditor)ultraGroupBox4.Controls[i]).Checked);
                }
            }
            // Option bits come from: 0 from ultraCheckEditor1, 1 from ultraCheckEditor2, 2 from
            // ultraCheckEditor19, 3 from ultraCheckEditor20, 7 from ultraCheckEditor3. Bits 4 to 6
            // are never touched and keep whatever value they already had.
            _ram.Chiavi[_CHIAVE[chiave]].opzioni.byte_opzioni = general.SetBit(_ram.Chiavi[_CHIAVE[chiave]].opzioni.byte_opzioni, 0, ultraCheckEditor1.Checked);
            _ram.Chiavi[_CHIAVE[chiave]].opzioni.byte_opzioni = general.SetBit(_ram.Chiavi[_CHIAVE[chiave]].opzioni.byte_opzioni, 1, ultraCheckEditor2.Checked);
            // The stored timer is the list position, and position 0 is the extra entry from string
            // 9038 added in ImpostaLingua. Stored 3 therefore shows _ram.Descrizioni.timers[2].
            // With no selection SelectedIndex is -1 and Convert.ToByte throws OverflowException.
            _ram.Chiavi[_CHIAVE[chiave]].timer = Convert.ToByte(ultraComboEditor1.SelectedIndex);
            // Macro pairs are type/parameter: ultraComboEditor2/5, 4/3, 7/6, 9/8. Types are list
            // positions, while parameters are the item data values set in
            // caricaComboParametriMacro. Those values may be a terminal index, MAX_NUM_ZONE+k, or
            // 0 for "-".
            _ram.Chiavi[_CHIAVE[chiave]].macro_chiave.tipo = Convert.ToByte(ultraComboEditor2.SelectedIndex);
            // Value is the data value of the selected item, not its position. For type 1 the two
            // coincide. For types 5 and 6, picking uscitefisse[1] at position 1 stores
            // MAX_NUM_ZONE+1.
            _ram.Chiavi[_CHIAVE[chiave]].macro_chiave.parametro = Convert.ToByte(ultraComboEditor5.Value);
            _ram.Chiavi[_CHIAVE[chiave]].macro_chiave1.tipo = Convert.ToByte(ultraComboEditor4.SelectedIndex);
            _ram.Chiavi[_CHIAVE[chiave]].macro_chiave1.parametro = Convert.ToByte(ultraComboEditor3.Value);
            _ram.Chiavi[_CHIAVE[chiave]].macro_chiave2.tipo = Convert.ToByte(ultraComboEditor7.SelectedIndex);
            _ram.Chiavi[_CHIAVE[chiave]].macro_chiave2.parametro = Convert.ToByte(ultraComboEditor6.Value);
            _ram.Chiavi[_CHIAVE[chiave]].macro_chiave3.tipo = Convert.ToByte(ultraComboEditor9.SelectedIndex);
            _ram.Chiavi[_CHIAVE[chiave]].macro_chiave3.parametro = Convert.ToByte(ultraComboEditor8.Value);

            // Each SetBit call changes a single bit, so the split between these calls and the
            // earlier ones does not affect the resulting byte.
            _ram.Chiavi[_CHIAVE[chiave]].opzioni.byte_opzioni = general.SetBit(_ram.Chiavi[_CHIAVE[chiave]].opzioni.byte_opzioni, 7, ultraCheckEditor3.Checked);
            _ram.Chiavi[_CHIAVE[chiave]].opzioni.byte_opzioni = general.SetBit(_ram.Chiavi[_CHIAVE[chiave]].opzioni.byte_opzioni, 3, ultraCheckEditor20.Checked);
            _ram.Chiavi[_CHIAVE[chiave]].opzioni.byte_opzioni = general.SetBit(_ram.Chiavi[_CHIAVE[chiave]].opzioni.byte_opzioni, 2, ultraCheckEditor19.Checked);
        }

        /// <summary>
        /// Always reads slot _CHIAVE[0], even when _nDev &gt; 1. The first key stands for the whole
        /// group shown.
        /// </summary>
        private void structToForm()
        {
            // The hidden box is loaded too, so formToStruct can write the flag back unchanged.
            chkAbilitata.Checked = _ram.Chiavi[_CHIAVE[0]].abilitato;
            // Tags are parsed with Convert.ToByte exactly as in formToStruct, so both loops agree
            // on which bit each box stands for.
            for (byte i = 0; i < ultraGroupBox4.Controls.Count; i++)
            {
                if ((ultraGroupBox4.Controls[i] is UltraCheckEditor) && (ultraGroupBox4.Controls[i].Visible))
                {
                    ((UltraCheckEditor)ultraGroupBox4.Controls[i]).Checked = general.IsBitSet16(_ram.Chiavi[_CHIAVE[0]].aree, Convert.ToByte(((UltraCheckEditor)ultraGroupBox4.Controls[i]).Tag));
                }
            }
            ultraCheckEditor1.Checked = general.IsBitSet(_ram.Chiavi[_CHIAVE[0]].opzioni.byte_opzioni, 0);
            ultraCheckEditor2.Checked = general.IsBitSet(_ram.Chiavi[_CHIAVE[0]].opzioni.byte_opzioni, 1);
            ultraComboEditor1.SelectedIndex = _ram.Chiavi[_CHIAVE[0]].timer;
            // The type must be selected before its parameter list is loaded, since the list
            // content depends on the type index. Selecting the type also fires the ValueChanged
            // handler, which loads the same list from the same stored parameter.
            ultraComboEditor2.SelectedIndex = _ram.Chiavi[_CHIAVE[0]].macro_chiave.tipo;
            caricaComboParametriMacro(ref ultraComboEditor5, ultraComboEditor2.SelectedIndex, _ram.Chiavi[_CHIAVE[0]].macro_chiave.parametro);
            // The type-then-parameter order repeats for the other three pairs, each read from its
            // own macro field.
            ultraComboEditor4.SelectedIndex = _ram.Chiavi[_CHIAVE[0]].macro_chiave1.tipo;
            caricaComboParametriMacro(ref ultraComboEditor3, ultraComboEditor4.SelectedIndex, _ram.Chiavi[_CHIAVE[0]].macro_chiave1.parametro);
            ultraComboEditor7.SelectedIndex = _ram.Chiavi[_CHIAVE[0]].macro_chiave2.tipo;
            caricaComboParametriMacro(ref ultraComboEditor6, ultraComboEditor7.SelectedIndex, _ram.Chiavi[_CHIAVE[0]].macro_chiave2.parametro);
            ultraComboEditor9.SelectedIndex = _ram.Chiavi[_CHIAVE[0]].macro_chiave3.tipo;
            caricaComboParametriMacro(ref ultraComboEditor8, ultraComboEditor9.SelectedIndex, _ram.Chiavi[_CHIAVE[0]].macro_chiave3.parametro);

            // If this checks ultraCheckEditor3, its handler checks and locks ultraCheckEditor19.
            // The next line then reloads bit 2 and may uncheck it again, which the forcing step
            // below undoes.
            ultraCheckEditor3.Checked = general.IsBitSet(_ram.Chiavi[_CHIAVE[0]].opzioni.byte_opzioni, 7);
            ultraCheckEditor20.Checked = general.IsBitSet(_ram.Chiavi[_CHIAVE[0]].opzioni.byte_opzioni, 3);
            // When this changes the value, ultraCheckEditor19_CheckedChanged runs and sets the
            // enable state of combos 4, 7, 9, 3, 6 and 8. When the value is unchanged, the state
            // left by the constructor's call stays.
            ultraCheckEditor19.Checked = general.IsBitSet(_ram.Chiavi[_CHIAVE[0]].opzioni.byte_opzioni, 2);

            // Option bit 7 (ultraCheckEditor3) forces ultraCheckEditor19 on, the same rule
            // ultraCheckEditor3_CheckedChanged applies. A stored state with bit 7 set and bit 2
            // clear therefore shows as checked, and the next formToStruct writes bit 2 back as
            // set.
            if (ultraCheckEditor3.Checked)
                ultraCheckEditor19.Checked = true;


            // Labels 4, 5, 7 and 8 are shown only when ultraCheckEditor19 is on and
            // ultraCheckEditor3 is off. This is the same rule ultraCheckEditor19_CheckedChanged
            // applies, and the two must stay in step.
            if (ultraCheckEditor19.Checked && !ultraCheckEditor3.Checked)
            {
                label4.Visible = true;
                label5.Visible = true;
                label7.Visible = true;
                label8.Visible = true;
            }
            else
            {
                label4.Visible = false;
                label5.Visible = false;
                label7.Visible = false;
                label8.Visible = false;
            }

            // Setting tbDescr.Text raises tbDescr_ValueChanged, which renames
            // _tree.SelectedNodes[0]. A node must therefore be selected in _tree whenever this
            // runs, including at Load.
            tbDescr.Text = _ram.Descrizioni.chiavi[_CHIAVE[0]].descrizione;
            
        }

        /// <summary>
        /// Items.Add appends without clearing, so this must run once per form. A second call would
        /// append another full copy of each list, after the existing entries.
        /// </summary>
        private void ImpostaLingua()
        {
            // Button 1 reads keys from the panel, button 2 writes them, and button 3 prints, as
            // their Click handlers show.
            toolStripButton1.ToolTipText = StringheFunct.CercaStringa(9092, _DatiGlobali.StringheGlobali);
            toolStripButton2.ToolTipText = StringheFunct.CercaStringa(9093, _DatiGlobali.StringheGlobali);
            toolStripButton3.ToolTipText = StringheFunct.CercaStringa(9100, _DatiGlobali.StringheGlobali);
            chkAbilitata.Text = StringheFunct.CercaStringa(9329, _DatiGlobali.StringheGlobali);
            ultraGroupBox4.Text = StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 101);
            ultraExpandableGroupBox1.Text = StringheFunct.CercaStringa(9013, _DatiGlobali.StringheGlobali);
            ultraGroupBox1.Text = StringheFunct.CercaStringa(9045, _DatiGlobali.StringheGlobali);
            ultraCheckEditor1.Text = StringheFunct.CercaStringa(9043, _DatiGlobali.StringheGlobali);
            ultraCheckEditor2.Text = StringheFunct.CercaStringa(9044, _DatiGlobali.StringheGlobali);
            ultraGroupBox2.Text = StringheFunct.CercaStringa(9003, _DatiGlobali.StringheGlobali);
            ultraGroupBox3.Text = StringheFunct.CercaStringa(9040, _DatiGlobali.StringheGlobali);
            label6.Text = StringheFunct.CercaStringa(9056, _DatiGlobali.StringheGlobali);

            // Every model handled here shows only area check boxes 0 to 4 (Tags "0" to "4") and
            // hides the other ten. A Modello value outside 0 to 5 leaves all fifteen visible, with
            // their designer texts.
            switch (_Cliente.Modello)
            {
                case 0:
                    // Area descriptions 0 to 4 label the boxes with Tags "0" to "4", so the text
                    // matches the bit each box drives.
                    ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor14.Visible = false;
                    ultraCheckEditor15.Visible = false;
                    ultraCheckEditor16.Visible = false;
                    ultraCheckEditor17.Visible = false;
                    ultraCheckEditor18.Visible = false;
                    break;
                case 1:
                    ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor14.Visible = false;
                    ultraCheckEditor15.Visible = false;
                    ultraCheckEditor16.Visible = false;
                    ultraCheckEditor17.Visible = false;
                    ultraCheckEditor18.Visible = false;
                    break;
                // Case order in a switch does not matter, so listing 4 before 2 and 3 changes
                // nothing.
                case 4:
                    ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor14.Visible = false;
                    ultraCheckEditor15.Visible = false;
                    ultraCheckEditor16.Visible = false;
                    ultraCheckEditor17.Visible = false;
                    ultraCheckEditor18.Visible = false;
                    break;
                case 2:
                    ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor14.Visible = false;
                    ultraCheckEditor15.Visible = false;
                    ultraCheckEditor16.Visible = false;
                    ultraCheckEditor17.Visible = false;
                    ultraCheckEditor18.Visible = false;
                    break;
                case 3:
                    ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor14.Visible = false;
                    ultraCheckEditor15.Visible = false;
                    ultraCheckEditor16.Visible = false;
                    ultraCheckEditor17.Visible = false;
                    ultraCheckEditor18.Visible = false;
                    break;
                case 5:
                    ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor14.Visible = false;
                    ultraCheckEditor15.Visible = false;
                    ultraCheckEditor16.Visible = false;
                    ultraCheckEditor17.Visible = false;
                    ultraCheckEditor18.Visible = false;
                    break;
            }

            // Position 0 of every type and timer list is string 9038. Each description after it
            // sits one position higher than its array index.
            ultraComboEditor1.Items.Add(StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            // The timer list ends with MAX_NUM_TIMERS + 1 items, so stored timer values from 0 to
            // MAX_NUM_TIMERS have an entry.
            for (byte i = 0; i < general.MAX_NUM_TIMERS; i++)
                ultraComboEditor1.Items.Add(_ram.Descrizioni.timers[i].descrizione);

            ultraComboEditor2.Items.Add(StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            // ultraComboEditor2 ends with MAX_NUM_MACRO + 1 items. Type index 1 is macro[0], and
            // that index is also what caricaComboParametriMacro treats as the modins case.
            for (byte i = 0; i < general.MAX_NUM_MACRO; i++)
                ultraComboEditor2.Items.Add(_ram.Descrizioni.macro[i].descrizione);
            lbDescr.Text = StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali);
            // The three parameter labels take the same string as label6, one above each parameter
            // combo.
            label1.Text = StringheFunct.CercaStringa(9056, _DatiGlobali.StringheGlobali);
            label2.Text = StringheFunct.CercaStringa(9056, _DatiGlobali.StringheGlobali);
            label3.Text = StringheFunct.CercaStringa(9056, _DatiGlobali.StringheGlobali);
            ultraComboEditor4.Items.Add(StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ultraComboEditor7.Items.Add(StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ultraComboEditor9.Items.Add(StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            // ultraComboEditor4, 7 and 9 hold MAX_NUM_MODI_INS descriptions plus the first entry,
            // whereas ultraComboEditor2 holds MAX_NUM_MACRO. The highest type index each can store
            // differs accordingly.
            for (byte i = 0; i < general.MAX_NUM_MODI_INS; i++)
            {
                // These three lists use the macro descriptions, but only the first
                // MAX_NUM_MODI_INS of them.
                ultraComboEditor4.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ultraComboEditor7.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ultraComboEditor9.Items.Add(_ram.Descrizioni.macro[i].descrizione);
            }
            ultraComboEditor3.Visible = true;
            ultraComboEditor4.Visible = true;
            ultraComboEditor6.Visible = true;
            ultraComboEditor7.Visible = true;
            ultraComboEditor8.Visible = true;
            ultraComboEditor9.Visible = true;
            label1.Visible = true;
            label2.Visible = true;
            label3.Visible = true;
            ultraCheckEditor3.Visible = true;
            ultraCheckEditor19.Visible = true;
            ultraCheckEditor20.Visible = true;
            // Only the texts of these option boxes come from the string table here. Their Checked
            // values are set later by structToForm.
            ultraCheckEditor3.Text = StringheFunct.CercaStringa(9429, _DatiGlobali.StringheGlobali);
            ultraCheckEditor19.Text = StringheFunct.CercaStringa(9431, _DatiGlobali.StringheGlobali);
            ultraCheckEditor20.Text = StringheFunct.CercaStringa(9430, _DatiGlobali.StringheGlobali);

            // Only the texts are set here. Whether these four labels show is decided by
            // ultraCheckEditor19_CheckedChanged and by structToForm.
            label4.Text = StringheFunct.CercaStringa(9173, _DatiGlobali.StringheGlobali);
            label5.Text = StringheFunct.CercaStringa(9176, _DatiGlobali.StringheGlobali);
            label7.Text = StringheFunct.CercaStringa(9175, _DatiGlobali.StringheGlobali);
            label8.Text = StringheFunct.CercaStringa(9174, _DatiGlobali.StringheGlobali);
        }
        #endregion

        /// <summary>
        /// Closing commits the form into _ram for slot _CHIAVE[0] only. Nothing is sent to the
        /// panel here.
        /// </summary>
        private void Livinh_Chiavi_FormClosing(object sender, FormClosingEventArgs e)
        {
            formToStruct(0);
        }
        /// <summary>
        /// 1 disables this toolbar plus the main tree and tabs, so no other selection or operation
        /// starts while the panel link is busy. 0 re-enables them, and other values change nothing.
        /// </summary>
        private void AbilitaDisabilitaOperazioni(byte Op)
        {
            // Each case sets the same three controls, so the toolbar and the main form's tree and
            // tabs are always locked or unlocked together.
            switch (Op)
            {
                case 0:
                    toolStrip1.Enabled = true;
                _myForm.ultraTree1.Enabled = true;
                _myForm.tabControl1.Enabled = true;
                break;
                case 1:
                    toolStrip1.Enabled = false;
                _myForm.ultraTree1.Enabled = false;
                _myForm.tabControl1.Enabled = false;
                break;
            }
        }

        /// <summary>
        /// Reads from the panel. The flow is: lock the controls, check the firmware, read settings
        /// then descriptions for each key into _ram, unlock, refresh this form, and refresh the
        /// main form's keys.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Comm oC = new Comm(_ram, _DatiGlobali, ref _Cliente, 0, true);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Locking happens before the connection is used, so the user cannot start another
                // selection or operation while the firmware check runs.
                AbilitaDisabilitaOperazioni(1);
                // On a failed firmware check the connection is closed here, because the early
                // return bypasses the ChiudiConnessione after the try.
                if (!oC.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab))
                {
                    oC.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                // The single-key branch does exactly what one pass of the loop below would do with
                // x equal to 0.
                if (_nDev == 1)
                {
                    // Descriptions are read only for a key whose settings read succeeded. A
                    // failure on one key does not stop the loop over the others.
                    if (oC.LeggiChiavi(ref _ram, _CHIAVE[0], ref toolStripProgressBar1))
                        oC.LeggiDescrizioniChiavi(ref _ram, _CHIAVE[0], ref toolStripProgressBar1);
                }
                else
                    for (byte x = 0; x < _nDev; x++)
                        if (oC.LeggiChiavi(ref _ram, _CHIAVE[x], ref toolStripProgressBar1))
                            oC.LeggiDescrizioniChiavi(ref _ram, _CHIAVE[x], ref toolStripProgressBar1);
                // Controls are re-enabled before the form is refreshed. Any exception lands in the
                // catch, which only restores controls and cursor; no message is shown.
                AbilitaDisabilitaOperazioni(0);
                // Only slot _CHIAVE[0] is shown, even after several keys were read. Setting
                // tbDescr.Text here also renames the selected tree node.
                structToForm();
                // Setting Checked to the value it already holds raises no CheckedChanged, so
                // structToForm alone may leave enable states stale after a read. Both handlers are
                // run here in dependency order, ultraCheckEditor3 first because it can change
                // ultraCheckEditor19.
                ultraCheckEditor3_CheckedChanged(this, null);
                ultraCheckEditor19_CheckedChanged(this, null);
                // This runs after structToForm, so the tree node has already been renamed from the
                // description just read.
                _myForm.aggiungiChiavi(general.MAX_NUM_CHIAVI, true);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception)
            {
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            // Reached after both the normal path and a caught exception. An exception thrown by
            // this call itself is not caught in this handler.
            oC.ChiudiConnessione();

        }

        /// <summary>
        /// Writes to the panel. The flow is: lock the controls, copy the form into _ram for each
        /// key, check the firmware, ask before a multi-key write, write settings then descriptions,
        /// unlock, and reset the bus.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Comm oC = new Comm(_ram, _DatiGlobali, ref _Cliente, 0, true);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // The lock is applied before the form is copied, so no tree selection can change
                // the target slots during the copy.
                AbilitaDisabilitaOperazioni(1);
                // Every slot in _CHIAVE[0.._nDev-1] receives the same form values, including the
                // description. A multi-key write gives all those keys one name and one set of
                // options.
                if (_nDev > 1)
                    for (byte x = 0; x < _nDev; x++)
                        formToStruct(x);
                else
                    formToStruct(0);


                // The form is copied into _ram before the firmware check, so _ram holds the edits
                // even if the check fails and nothing is written.
                if (!oC.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab))
                {
                    oC.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                if (_nDev > 1)
                {
                    // The Yes/No prompt appears only for multi-key writes. Answering No skips the
                    // panel write, but formToStruct has already changed _ram above.
                    if (MessageBox.Show(StringheFunct.CercaStringa(9198, _DatiGlobali.StringheGlobali), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // A key whose settings write fails skips only its own descriptions. The
                        // loop still goes on to the next key.
                        for (byte x = 0; x < _nDev; x++)
                            if (oC.ScriviChiavi(ref _ram, _CHIAVE[x], ref toolStripProgressBar1))
                                oC.ScriviDescrizioniChiavi(ref _ram, _CHIAVE[x], ref toolStripProgressBar1);
                    }
                }
                else
                {
                    // Descriptions are written only after the key's settings write succeeds.
                    if (oC.ScriviChiavi(ref _ram, _CHIAVE[0], ref toolStripProgressBar1))
                        oC.ScriviDescrizioniChiavi(ref _ram, _CHIAVE[0], ref toolStripProgressBar1);
                }
                // Controls are unlocked before ResetBus, so the form is usable again even while
                // that last call runs.
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // ResetBus runs only on the normal path; an exception skips it and goes straight
                // to closing the connection.
                oC.ResetBus();

            }
            catch (Exception ex)
            {
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // Unlike the read handler, a failure during a write shows the exception message to
                // the user.
                MessageBox.Show(ex.Message);
            }
            // Reached after the normal path and after a caught exception. The early return above
            // closes the connection on its own.
            oC.ChiudiConnessione();
        
        }

        /// <summary>
        /// This relies on the constructor's call to the ultraCheckEditor19 handler. With bit 2
        /// clear, Checked stays false and no CheckedChanged fires, so the disabled combos and
        /// hidden labels set in the constructor are what is shown.
        /// </summary>
        private void Livinh_Chiavi_Load(object sender, EventArgs e)
        {
            // Runs after the constructor's ImpostaLingua has filled the combo lists. The
            // SelectedIndex values set in structToForm index into those lists.
            structToForm();
        }

          /// <summary>
          /// The list is cleared first, so repeated calls for the same combo never accumulate
          /// items. The type index picks the content: 1 gives modins, 5 or 6 give outputs, and
          /// anything else gives a single "-".
          /// </summary>
          private void caricaComboParametriMacro(ref UltraComboEditor mycombo, int TipoMacro, byte selected)
          {
              mycombo.Items.Clear();
              // TipoMacro is the type combo's SelectedIndex. Nothing selected gives -1, which
              // falls to the default case.
              switch (TipoMacro)
              {
                  case 1:
                      // Each item's value is the byte i, so Convert.ToByte in formToStruct reads
                      // it back as that position.
                      for (byte i = 0; i < general.MAX_NUM_MODI_INS; i++)
                          mycombo.Items.Add(i, _ram.Descrizioni.modins[i].descrizione);
                      // Here each item's value equals its position, so the stored parameter is
                      // used directly as the index. A value not below MAX_NUM_MODI_INS selects
                      // the first mode.
                      if (selected < mycombo.Items.Count) mycombo.SelectedIndex = selected;
                      else mycombo.SelectedIndex = 0;
                      break;
                  case 5:
                  case 6:
                      // The three fixed outputs take values MAX_NUM_ZONE, MAX_NUM_ZONE+1 and
                      // MAX_NUM_ZONE+2. A stored parameter of MAX_NUM_ZONE+1 selects
                      // uscitefisse[1]. These values must fit in a byte for formToStruct.
                      mycombo.Items.Add((int)general.MAX_NUM_ZONE, _ram.Descrizioni.uscitefisse[0].descrizione);
                     mycombo.Items.Add(general.MAX_NUM_ZONE + 1, _ram.Descrizioni.uscitefisse[1].descrizione);
                     mycombo.Items.Add(general.MAX_NUM_ZONE + 2, _ram.Descrizioni.uscitefisse[2].descrizione);
                      // Only terminals that pass both the model filter and the presence and type
                      // tests add an item. A model without any such terminal still offers the
                      // three fixed outputs.
                      for (byte i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
                      {
                          // For models 0, 1 and 4, physical terminals 5 to 9 are never offered.
                          if ((_Cliente.Modello == 0 || _Cliente.Modello == 1 || _Cliente.Modello == 4) && (i > 4) && (i < 10))
                              continue;
                         
                          //Se il terminale è presente
                                  if (_ram.VettoreTerminaliFisici[i] != 255)
                                  {
                                      //Carica tutte le uscite con+out e out
                                      if (_ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 1 || _ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 2)
                                      {
                                          // The item value is the logical terminal index taken
                                          // from VettoreTerminaliFisici, and it becomes the stored
                                          // parameter.
                                          mycombo.Items.Add(_ram.VettoreTerminaliFisici[i], _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[i]].descrizione.Trim());
                                      }
                                  
                              }
                      }
                      // When the stored parameter is not in the list, the first item, the fixed
                      // output at MAX_NUM_ZONE, is selected instead.
                      Living_Editor.SelezionaValore(mycombo, selected);
                  break;
                  
              // This branch covers type 0 (the first entry), the types other than 1, 5 and 6, and
              // -1. All of them store parameter 0.
              default:
                      // With a single item of value 0, formToStruct writes 0 as the parameter for
                      // any other macro type.
                      mycombo.Items.Add(0, "-");
                      mycombo.SelectedIndex = 0;
                      break;
              }              
          }

          /// <summary>
          /// The parameter list is reloaded from the value stored in _ram, not from the previous
          /// on-screen choice. Switching the type away and back restores the stored parameter.
          /// </summary>
          private void ultraComboEditor2_ValueChanged(object sender, EventArgs e)
        {
            caricaComboParametriMacro(ref ultraComboEditor5, ultraComboEditor2.SelectedIndex,_ram.Chiavi[_CHIAVE[0]].macro_chiave.parametro);
        }
        private void tbDescr_ValueChanged(object sender, EventArgs e)
        {
            // The node is renamed on every change to the text, before anything is written. The
            // description in _ram changes only when formToStruct runs.
            _tree.SelectedNodes[0].Text = tbDescr.Text;
        }

        /// <summary>
        /// The form is copied into slot _CHIAVE[0] first so the printout shows unsaved edits; this
        /// also commits them to _ram.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            formToStruct(0);

            // The print form receives the same _ram, so it sees the values formToStruct has just
            // copied.
            Living_Stampe frmStampe = new Living_Stampe(_ram, _DatiGlobali, 5, 0, _Cliente);
            frmStampe.ShowDialog();
        
        }

        /// <summary>
        /// Each pair handler reloads its own parameter combo from its own stored field: 4 from
        /// macro_chiave1, 7 from macro_chiave2 and 9 from macro_chiave3. All three read slot
        /// _CHIAVE[0].
        /// </summary>
        private void ultraComboEditor4_ValueChanged(object sender, EventArgs e)
        {
            caricaComboParametriMacro(ref ultraComboEditor3, ultraComboEditor4.SelectedIndex, _ram.Chiavi[_CHIAVE[0]].macro_chiave1.parametro);
        }

        private void ultraComboEditor7_ValueChanged(object sender, EventArgs e)
        {
            caricaComboParametriMacro(ref ultraComboEditor6, ultraComboEditor7.SelectedIndex, _ram.Chiavi[_CHIAVE[0]].macro_chiave2.parametro);
        }

        private void ultraComboEditor9_ValueChanged(object sender, EventArgs e)
        {
            caricaComboParametriMacro(ref ultraComboEditor8, ultraComboEditor9.SelectedIndex, _ram.Chiavi[_CHIAVE[0]].macro_chiave3.parametro);
        }
        private void ultraExpandableGroupBox1_ExpandedStateChanging(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// While ultraCheckEditor3 is checked, ultraCheckEditor19 is forced on and locked.
        /// Unchecking ultraCheckEditor3 unlocks it but leaves it checked.
        /// </summary>
        private void ultraCheckEditor3_CheckedChanged(object sender, EventArgs e)
        {
            if (ultraCheckEditor3.Checked)
            {
                ultraCheckEditor19.Enabled = false;
                // When this changes ultraCheckEditor19, its handler runs next. With
                // ultraCheckEditor3 checked, that handler enables all macro combos and hides
                // labels 4, 5, 7 and 8.
                ultraCheckEditor19.Checked = true;
            }
            else
            {
                ultraCheckEditor19.Enabled = true;
            }

        }

        /// <summary>
        /// With ultraCheckEditor19 off, only the first macro pair (2 and 5) stays enabled. Disabled
        /// combos are still written by formToStruct with whatever they hold.
        /// </summary>
        private void ultraCheckEditor19_CheckedChanged(object sender, EventArgs e)
        {
            // Checked enables all eight macro combos, and label visibility then depends on
            // ultraCheckEditor3.
            if (ultraCheckEditor19.Checked)
            {
                ultraComboEditor2.Enabled = true;
                ultraComboEditor4.Enabled = true;
                ultraComboEditor7.Enabled = true;
                ultraComboEditor9.Enabled = true;
                ultraComboEditor5.Enabled = true;
                ultraComboEditor3.Enabled = true;
                ultraComboEditor6.Enabled = true;
                ultraComboEditor8.Enabled = true;
                if (!ultraCheckEditor3.Checked)
                {
                    label4.Visible = true;
                    label5.Visible = true;
                    label7.Visible = true;
                    label8.Visible = true;
                }
                else
                {
                    label4.Visible = false;
                    label5.Visible = false;
                    label7.Visible = false;
                    label8.Visible = false;
                }
            }
            else
            {
                // ultraComboEditor2 and ultraComboEditor5 are enabled in both branches. Unchecking
                // leaves only the first pair editable, and the other pairs keep the values they
                // hold.
                ultraComboEditor2.Enabled = true;
                ultraComboEditor4.Enabled = false;
                ultraComboEditor7.Enabled = false;
                ultraComboEditor9.Enabled = false;
                ultraComboEditor5.Enabled =  true;
                ultraComboEditor3.Enabled = false;
                ultraComboEditor6.Enabled = false;
                ultraComboEditor8.Enabled = false;
                label4.Visible = false;
                label5.Visible = false;
                label7.Visible = false;
                label8.Visible = false;
            }
        }



    }
}
