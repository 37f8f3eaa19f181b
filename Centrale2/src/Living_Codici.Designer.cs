namespace Centrale2
{
    partial class Living_Codici
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Living_Codici));
            this.udTastiFunzione = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this.udTastiInterni = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this.udTerminali = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditor36 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucmacro_10 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucmacro_9 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucmacro_8 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucmacro_7 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucmacro_6 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucmacro_5 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucmacro_4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucmacro_3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucmacro_2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucmacro_1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpar_10 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpar_9 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucpar_8 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucpar_7 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucpar_6 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucpar_5 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucpar_4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucpar_3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucpar_2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucpar_1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ucpar4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucmacro4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucpar3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucmacro3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucpar2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucmacro2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucpar1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucmacro1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraExpandableGroupBox3 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox8 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraCheckEditor26 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor27 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor28 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor21 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor22 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor23 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor24 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor17 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor19 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor20 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbDescr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbDescr = new System.Windows.Forms.Label();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditor29 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor32 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor33 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor34 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor35 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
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
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor14 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.udTastiFunzione)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTastiInterni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTerminali)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).BeginInit();
            this.ultraExpandableGroupBox2.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
            this.ultraGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).BeginInit();
            this.ultraGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).BeginInit();
            this.ultraExpandableGroupBox3.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).BeginInit();
            this.ultraGroupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 547);
            this.panel1.TabIndex = 7;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ultraExpandableGroupBox1);
            this.panel3.Controls.Add(this.ultraExpandableGroupBox2);
            this.panel3.Controls.Add(this.ultraExpandableGroupBox3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 148);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(767, 790);
            this.panel3.TabIndex = 13;
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox1.Expanded = false;
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(767, 103);
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 285);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(767, 21);
            this.ultraExpandableGroupBox1.SupportThemes = false;
            this.ultraExpandableGroupBox1.TabIndex = 16;
            this.ultraExpandableGroupBox1.Text = "ultraExpandableGroupBox1";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraGroupBox3);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraGroupBox2);
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(761, 81);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel1.Visible = false;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.ultraComboEditor1);
            this.ultraGroupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox3.Location = new System.Drawing.Point(368, -3);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(206, 53);
            this.ultraGroupBox3.SupportThemes = false;
            this.ultraGroupBox3.TabIndex = 7;
            this.ultraGroupBox3.Text = "ultraGroupBox3";
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.AutoSize = true;
            this.ultraComboEditor1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor1.Location = new System.Drawing.Point(7, 17);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(162, 21);
            this.ultraComboEditor1.TabIndex = 3;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraCheckEditor36);
            this.ultraGroupBox2.Location = new System.Drawing.Point(7, -3);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(344, 53);
            this.ultraGroupBox2.SupportThemes = false;
            this.ultraGroupBox2.TabIndex = 6;
            this.ultraGroupBox2.Text = "ultraGroupBox2";
            // 
            // ultraCheckEditor36
            // 
            this.ultraCheckEditor36.Location = new System.Drawing.Point(6, 17);
            this.ultraCheckEditor36.Name = "ultraCheckEditor36";
            this.ultraCheckEditor36.Size = new System.Drawing.Size(332, 20);
            this.ultraCheckEditor36.TabIndex = 11;
            this.ultraCheckEditor36.Tag = "1";
            this.ultraCheckEditor36.Text = "ultraCheckEditor36";
            // 
            // ultraExpandableGroupBox2
            // 
            this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox2.Expanded = false;
            this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(767, 417);
            this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 264);
            this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
            this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(767, 21);
            this.ultraExpandableGroupBox2.SupportThemes = false;
            this.ultraExpandableGroupBox2.TabIndex = 15;
            this.ultraExpandableGroupBox2.Text = "ultraExpandableGroupBox2";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraGroupBox7);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraGroupBox6);
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(761, 395);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel2.Visible = false;
            // 
            // ultraGroupBox7
            // 
            this.ultraGroupBox7.Controls.Add(this.ucmacro_10);
            this.ultraGroupBox7.Controls.Add(this.ucmacro_9);
            this.ultraGroupBox7.Controls.Add(this.ucmacro_8);
            this.ultraGroupBox7.Controls.Add(this.ucmacro_7);
            this.ultraGroupBox7.Controls.Add(this.ucmacro_6);
            this.ultraGroupBox7.Controls.Add(this.ucmacro_5);
            this.ultraGroupBox7.Controls.Add(this.ucmacro_4);
            this.ultraGroupBox7.Controls.Add(this.ucmacro_3);
            this.ultraGroupBox7.Controls.Add(this.ucmacro_2);
            this.ultraGroupBox7.Controls.Add(this.ucmacro_1);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel26);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel25);
            this.ultraGroupBox7.Controls.Add(this.ucpar_10);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel20);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel21);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel22);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel23);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel24);
            this.ultraGroupBox7.Controls.Add(this.ucpar_9);
            this.ultraGroupBox7.Controls.Add(this.ucpar_8);
            this.ultraGroupBox7.Controls.Add(this.ucpar_7);
            this.ultraGroupBox7.Controls.Add(this.ucpar_6);
            this.ultraGroupBox7.Controls.Add(this.ucpar_5);
            this.ultraGroupBox7.Controls.Add(this.ucpar_4);
            this.ultraGroupBox7.Controls.Add(this.ucpar_3);
            this.ultraGroupBox7.Controls.Add(this.ucpar_2);
            this.ultraGroupBox7.Controls.Add(this.ucpar_1);
            this.ultraGroupBox7.Location = new System.Drawing.Point(389, 3);
            this.ultraGroupBox7.Name = "ultraGroupBox7";
            this.ultraGroupBox7.Size = new System.Drawing.Size(370, 356);
            this.ultraGroupBox7.SupportThemes = false;
            this.ultraGroupBox7.TabIndex = 13;
            this.ultraGroupBox7.Text = "ultraGroupBox7";
            // 
            // ucmacro_10
            // 
            this.ucmacro_10.AutoSize = true;
            this.ucmacro_10.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro_10.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro_10.Location = new System.Drawing.Point(27, 281);
            this.ucmacro_10.Name = "ucmacro_10";
            this.ucmacro_10.Size = new System.Drawing.Size(201, 21);
            this.ucmacro_10.TabIndex = 134;
            this.ucmacro_10.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucmacro_9
            // 
            this.ucmacro_9.AutoSize = true;
            this.ucmacro_9.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro_9.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro_9.Location = new System.Drawing.Point(27, 253);
            this.ucmacro_9.Name = "ucmacro_9";
            this.ucmacro_9.Size = new System.Drawing.Size(201, 21);
            this.ucmacro_9.TabIndex = 116;
            this.ucmacro_9.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucmacro_8
            // 
            this.ucmacro_8.AutoSize = true;
            this.ucmacro_8.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro_8.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro_8.Location = new System.Drawing.Point(27, 226);
            this.ucmacro_8.Name = "ucmacro_8";
            this.ucmacro_8.Size = new System.Drawing.Size(201, 21);
            this.ucmacro_8.TabIndex = 114;
            this.ucmacro_8.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucmacro_7
            // 
            this.ucmacro_7.AutoSize = true;
            this.ucmacro_7.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro_7.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro_7.Location = new System.Drawing.Point(27, 199);
            this.ucmacro_7.Name = "ucmacro_7";
            this.ucmacro_7.Size = new System.Drawing.Size(201, 21);
            this.ucmacro_7.TabIndex = 112;
            this.ucmacro_7.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucmacro_6
            // 
            this.ucmacro_6.AutoSize = true;
            this.ucmacro_6.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro_6.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro_6.Location = new System.Drawing.Point(27, 172);
            this.ucmacro_6.Name = "ucmacro_6";
            this.ucmacro_6.Size = new System.Drawing.Size(201, 21);
            this.ucmacro_6.TabIndex = 110;
            this.ucmacro_6.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucmacro_5
            // 
            this.ucmacro_5.AutoSize = true;
            this.ucmacro_5.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro_5.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro_5.Location = new System.Drawing.Point(27, 145);
            this.ucmacro_5.Name = "ucmacro_5";
            this.ucmacro_5.Size = new System.Drawing.Size(201, 21);
            this.ucmacro_5.TabIndex = 108;
            this.ucmacro_5.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucmacro_4
            // 
            this.ucmacro_4.AutoSize = true;
            this.ucmacro_4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro_4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro_4.Location = new System.Drawing.Point(27, 118);
            this.ucmacro_4.Name = "ucmacro_4";
            this.ucmacro_4.Size = new System.Drawing.Size(201, 21);
            this.ucmacro_4.TabIndex = 106;
            this.ucmacro_4.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucmacro_3
            // 
            this.ucmacro_3.AutoSize = true;
            this.ucmacro_3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro_3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro_3.Location = new System.Drawing.Point(27, 91);
            this.ucmacro_3.Name = "ucmacro_3";
            this.ucmacro_3.Size = new System.Drawing.Size(201, 21);
            this.ucmacro_3.TabIndex = 104;
            this.ucmacro_3.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucmacro_2
            // 
            this.ucmacro_2.AutoSize = true;
            this.ucmacro_2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro_2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro_2.Location = new System.Drawing.Point(27, 64);
            this.ucmacro_2.Name = "ucmacro_2";
            this.ucmacro_2.Size = new System.Drawing.Size(201, 21);
            this.ucmacro_2.TabIndex = 102;
            this.ucmacro_2.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucmacro_1
            // 
            this.ucmacro_1.AutoSize = true;
            this.ucmacro_1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro_1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro_1.Location = new System.Drawing.Point(27, 37);
            this.ucmacro_1.Name = "ucmacro_1";
            this.ucmacro_1.Size = new System.Drawing.Size(201, 21);
            this.ucmacro_1.TabIndex = 100;
            this.ucmacro_1.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ultraLabel26
            // 
            appearance1.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel26.Appearance = appearance1;
            this.ultraLabel26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel26.Location = new System.Drawing.Point(236, 20);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(130, 11);
            this.ultraLabel26.TabIndex = 139;
            this.ultraLabel26.Text = "F1";
            // 
            // ultraLabel25
            // 
            appearance2.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel25.Appearance = appearance2;
            this.ultraLabel25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel25.Location = new System.Drawing.Point(27, 20);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(165, 11);
            this.ultraLabel25.TabIndex = 138;
            this.ultraLabel25.Text = "F1";
            // 
            // ucpar_10
            // 
            this.ucpar_10.AutoSize = true;
            this.ucpar_10.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar_10.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar_10.Location = new System.Drawing.Point(234, 281);
            this.ucpar_10.Name = "ucpar_10";
            this.ucpar_10.Size = new System.Drawing.Size(130, 21);
            this.ucpar_10.TabIndex = 135;
            // 
            // ultraLabel1
            // 
            appearance3.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(6, 288);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(27, 14);
            this.ultraLabel1.TabIndex = 133;
            this.ultraLabel1.Text = "9";
            // 
            // ultraLabel3
            // 
            appearance4.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel3.Appearance = appearance4;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(6, 256);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(27, 14);
            this.ultraLabel3.TabIndex = 132;
            this.ultraLabel3.Text = "8";
            // 
            // ultraLabel5
            // 
            appearance5.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel5.Appearance = appearance5;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(6, 230);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(27, 13);
            this.ultraLabel5.TabIndex = 131;
            this.ultraLabel5.Text = "7";
            // 
            // ultraLabel18
            // 
            appearance6.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel18.Appearance = appearance6;
            this.ultraLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel18.Location = new System.Drawing.Point(6, 203);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(27, 12);
            this.ultraLabel18.TabIndex = 130;
            this.ultraLabel18.Text = "6";
            // 
            // ultraLabel19
            // 
            appearance7.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel19.Appearance = appearance7;
            this.ultraLabel19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel19.Location = new System.Drawing.Point(6, 176);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(27, 13);
            this.ultraLabel19.TabIndex = 129;
            this.ultraLabel19.Text = "5";
            // 
            // ultraLabel20
            // 
            appearance8.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel20.Appearance = appearance8;
            this.ultraLabel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel20.Location = new System.Drawing.Point(6, 148);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(27, 14);
            this.ultraLabel20.TabIndex = 128;
            this.ultraLabel20.Text = "4";
            // 
            // ultraLabel21
            // 
            appearance9.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel21.Appearance = appearance9;
            this.ultraLabel21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel21.Location = new System.Drawing.Point(6, 122);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(27, 12);
            this.ultraLabel21.TabIndex = 127;
            this.ultraLabel21.Text = "3";
            // 
            // ultraLabel22
            // 
            appearance10.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel22.Appearance = appearance10;
            this.ultraLabel22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel22.Location = new System.Drawing.Point(6, 96);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(27, 15);
            this.ultraLabel22.TabIndex = 126;
            this.ultraLabel22.Text = "2";
            // 
            // ultraLabel23
            // 
            appearance11.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel23.Appearance = appearance11;
            this.ultraLabel23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel23.Location = new System.Drawing.Point(6, 68);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(27, 12);
            this.ultraLabel23.TabIndex = 125;
            this.ultraLabel23.Text = "1";
            // 
            // ultraLabel24
            // 
            appearance12.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel24.Appearance = appearance12;
            this.ultraLabel24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel24.Location = new System.Drawing.Point(6, 41);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(27, 11);
            this.ultraLabel24.TabIndex = 124;
            this.ultraLabel24.Text = "0";
            // 
            // ucpar_9
            // 
            this.ucpar_9.AutoSize = true;
            this.ucpar_9.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar_9.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar_9.Location = new System.Drawing.Point(234, 253);
            this.ucpar_9.Name = "ucpar_9";
            this.ucpar_9.Size = new System.Drawing.Size(130, 21);
            this.ucpar_9.TabIndex = 117;
            // 
            // ucpar_8
            // 
            this.ucpar_8.AutoSize = true;
            this.ucpar_8.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar_8.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar_8.Location = new System.Drawing.Point(234, 226);
            this.ucpar_8.Name = "ucpar_8";
            this.ucpar_8.Size = new System.Drawing.Size(130, 21);
            this.ucpar_8.TabIndex = 115;
            // 
            // ucpar_7
            // 
            this.ucpar_7.AutoSize = true;
            this.ucpar_7.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar_7.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar_7.Location = new System.Drawing.Point(234, 199);
            this.ucpar_7.Name = "ucpar_7";
            this.ucpar_7.Size = new System.Drawing.Size(130, 21);
            this.ucpar_7.TabIndex = 113;
            // 
            // ucpar_6
            // 
            this.ucpar_6.AutoSize = true;
            this.ucpar_6.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar_6.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar_6.Location = new System.Drawing.Point(234, 172);
            this.ucpar_6.Name = "ucpar_6";
            this.ucpar_6.Size = new System.Drawing.Size(130, 21);
            this.ucpar_6.TabIndex = 111;
            // 
            // ucpar_5
            // 
            this.ucpar_5.AutoSize = true;
            this.ucpar_5.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar_5.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar_5.Location = new System.Drawing.Point(234, 145);
            this.ucpar_5.Name = "ucpar_5";
            this.ucpar_5.Size = new System.Drawing.Size(130, 21);
            this.ucpar_5.TabIndex = 109;
            // 
            // ucpar_4
            // 
            this.ucpar_4.AutoSize = true;
            this.ucpar_4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar_4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar_4.Location = new System.Drawing.Point(234, 118);
            this.ucpar_4.Name = "ucpar_4";
            this.ucpar_4.Size = new System.Drawing.Size(130, 21);
            this.ucpar_4.TabIndex = 107;
            // 
            // ucpar_3
            // 
            this.ucpar_3.AutoSize = true;
            this.ucpar_3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar_3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar_3.Location = new System.Drawing.Point(234, 91);
            this.ucpar_3.Name = "ucpar_3";
            this.ucpar_3.Size = new System.Drawing.Size(130, 21);
            this.ucpar_3.TabIndex = 105;
            // 
            // ucpar_2
            // 
            this.ucpar_2.AutoSize = true;
            this.ucpar_2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar_2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar_2.Location = new System.Drawing.Point(234, 64);
            this.ucpar_2.Name = "ucpar_2";
            this.ucpar_2.Size = new System.Drawing.Size(130, 21);
            this.ucpar_2.TabIndex = 103;
            // 
            // ucpar_1
            // 
            this.ucpar_1.AutoSize = true;
            this.ucpar_1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar_1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar_1.Location = new System.Drawing.Point(234, 37);
            this.ucpar_1.Name = "ucpar_1";
            this.ucpar_1.Size = new System.Drawing.Size(130, 21);
            this.ucpar_1.TabIndex = 101;
            // 
            // ultraGroupBox6
            // 
            this.ultraGroupBox6.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox6.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox6.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox6.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox6.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox6.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox6.Controls.Add(this.ucpar4);
            this.ultraGroupBox6.Controls.Add(this.ucmacro4);
            this.ultraGroupBox6.Controls.Add(this.ucpar3);
            this.ultraGroupBox6.Controls.Add(this.ucmacro3);
            this.ultraGroupBox6.Controls.Add(this.ucpar2);
            this.ultraGroupBox6.Controls.Add(this.ucmacro2);
            this.ultraGroupBox6.Controls.Add(this.ucpar1);
            this.ultraGroupBox6.Controls.Add(this.ucmacro1);
            this.ultraGroupBox6.Location = new System.Drawing.Point(3, 3);
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            this.ultraGroupBox6.Size = new System.Drawing.Size(380, 356);
            this.ultraGroupBox6.SupportThemes = false;
            this.ultraGroupBox6.TabIndex = 12;
            this.ultraGroupBox6.Text = "ultraGroupBox6";
            // 
            // ultraLabel4
            // 
            appearance13.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel4.Appearance = appearance13;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(244, 21);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(130, 11);
            this.ultraLabel4.TabIndex = 137;
            this.ultraLabel4.Text = "F1";
            // 
            // ultraLabel2
            // 
            appearance14.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel2.Appearance = appearance14;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(37, 21);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(165, 11);
            this.ultraLabel2.TabIndex = 136;
            this.ultraLabel2.Text = "F1";
            // 
            // ultraLabel9
            // 
            appearance15.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel9.Appearance = appearance15;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(4, 123);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(27, 12);
            this.ultraLabel9.TabIndex = 127;
            this.ultraLabel9.Text = "F4";
            // 
            // ultraLabel8
            // 
            appearance16.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel8.Appearance = appearance16;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(4, 97);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(27, 15);
            this.ultraLabel8.TabIndex = 126;
            this.ultraLabel8.Text = "F3";
            // 
            // ultraLabel7
            // 
            appearance17.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel7.Appearance = appearance17;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(4, 69);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(27, 12);
            this.ultraLabel7.TabIndex = 125;
            this.ultraLabel7.Text = "F2";
            // 
            // ultraLabel6
            // 
            appearance18.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel6.Appearance = appearance18;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(4, 42);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(27, 11);
            this.ultraLabel6.TabIndex = 124;
            this.ultraLabel6.Text = "F1";
            // 
            // ucpar4
            // 
            this.ucpar4.AutoSize = true;
            this.ucpar4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar4.Location = new System.Drawing.Point(244, 119);
            this.ucpar4.Name = "ucpar4";
            this.ucpar4.Size = new System.Drawing.Size(130, 21);
            this.ucpar4.TabIndex = 107;
            // 
            // ucmacro4
            // 
            this.ucmacro4.AutoSize = true;
            this.ucmacro4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro4.Location = new System.Drawing.Point(37, 119);
            this.ucmacro4.Name = "ucmacro4";
            this.ucmacro4.Size = new System.Drawing.Size(201, 21);
            this.ucmacro4.TabIndex = 106;
            this.ucmacro4.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucpar3
            // 
            this.ucpar3.AutoSize = true;
            this.ucpar3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar3.Location = new System.Drawing.Point(244, 92);
            this.ucpar3.Name = "ucpar3";
            this.ucpar3.Size = new System.Drawing.Size(130, 21);
            this.ucpar3.TabIndex = 105;
            // 
            // ucmacro3
            // 
            this.ucmacro3.AutoSize = true;
            this.ucmacro3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro3.Location = new System.Drawing.Point(37, 92);
            this.ucmacro3.Name = "ucmacro3";
            this.ucmacro3.Size = new System.Drawing.Size(201, 21);
            this.ucmacro3.TabIndex = 104;
            this.ucmacro3.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucpar2
            // 
            this.ucpar2.AutoSize = true;
            this.ucpar2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar2.Location = new System.Drawing.Point(244, 65);
            this.ucpar2.Name = "ucpar2";
            this.ucpar2.Size = new System.Drawing.Size(130, 21);
            this.ucpar2.TabIndex = 103;
            // 
            // ucmacro2
            // 
            this.ucmacro2.AutoSize = true;
            this.ucmacro2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro2.Location = new System.Drawing.Point(37, 65);
            this.ucmacro2.Name = "ucmacro2";
            this.ucmacro2.Size = new System.Drawing.Size(201, 21);
            this.ucmacro2.TabIndex = 102;
            this.ucmacro2.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucpar1
            // 
            this.ucpar1.AutoSize = true;
            this.ucpar1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar1.Location = new System.Drawing.Point(244, 38);
            this.ucpar1.Name = "ucpar1";
            this.ucpar1.Size = new System.Drawing.Size(130, 21);
            this.ucpar1.TabIndex = 101;
            // 
            // ucmacro1
            // 
            this.ucmacro1.AutoSize = true;
            this.ucmacro1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro1.Location = new System.Drawing.Point(37, 38);
            this.ucmacro1.Name = "ucmacro1";
            this.ucmacro1.Size = new System.Drawing.Size(201, 21);
            this.ucmacro1.TabIndex = 100;
            this.ucmacro1.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ultraExpandableGroupBox3
            // 
            this.ultraExpandableGroupBox3.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.ultraExpandableGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox3.ExpandedSize = new System.Drawing.Size(767, 264);
            this.ultraExpandableGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox3.Name = "ultraExpandableGroupBox3";
            this.ultraExpandableGroupBox3.Size = new System.Drawing.Size(767, 264);
            this.ultraExpandableGroupBox3.SupportThemes = false;
            this.ultraExpandableGroupBox3.TabIndex = 14;
            this.ultraExpandableGroupBox3.Text = "ultraExpandableGroupBox3";
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.AutoScroll = true;
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraGroupBox5);
            this.ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(761, 242);
            this.ultraExpandableGroupBoxPanel3.TabIndex = 0;
            // 
            // ultraGroupBox5
            // 
            this.ultraGroupBox5.Controls.Add(this.ultraGroupBox8);
            this.ultraGroupBox5.Controls.Add(this.ultraCheckEditor26);
            this.ultraGroupBox5.Controls.Add(this.ultraCheckEditor27);
            this.ultraGroupBox5.Controls.Add(this.ultraCheckEditor28);
            this.ultraGroupBox5.Controls.Add(this.ultraCheckEditor21);
            this.ultraGroupBox5.Controls.Add(this.ultraCheckEditor22);
            this.ultraGroupBox5.Controls.Add(this.ultraCheckEditor23);
            this.ultraGroupBox5.Controls.Add(this.ultraCheckEditor24);
            this.ultraGroupBox5.Controls.Add(this.ultraCheckEditor17);
            this.ultraGroupBox5.Controls.Add(this.ultraCheckEditor19);
            this.ultraGroupBox5.Controls.Add(this.ultraCheckEditor20);
            this.ultraGroupBox5.Location = new System.Drawing.Point(6, 0);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(594, 217);
            this.ultraGroupBox5.SupportThemes = false;
            this.ultraGroupBox5.TabIndex = 6;
            this.ultraGroupBox5.Text = "ultraGroupBox5";
            // 
            // ultraGroupBox8
            // 
            this.ultraGroupBox8.Controls.Add(this.ultraGrid1);
            this.ultraGroupBox8.Location = new System.Drawing.Point(252, 13);
            this.ultraGroupBox8.Name = "ultraGroupBox8";
            this.ultraGroupBox8.Size = new System.Drawing.Size(336, 196);
            this.ultraGroupBox8.SupportThemes = false;
            this.ultraGroupBox8.TabIndex = 20;
            this.ultraGroupBox8.Text = "ultraGroupBox8";
            // 
            // ultraGrid1
            // 
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid1.DisplayLayout.Appearance = appearance19;
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance20.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance20;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance21;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance22.BackColor2 = System.Drawing.SystemColors.Control;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance22;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Highlight;
            appearance24.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance24;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance25;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance26;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance27.BackColor = System.Drawing.SystemColors.Control;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance27;
            appearance28.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance28;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance29;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance30;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.Location = new System.Drawing.Point(23, 19);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(290, 160);
            this.ultraGrid1.TabIndex = 21;
            this.ultraGrid1.Text = "ultraGrid1";
            // 
            // ultraCheckEditor26
            // 
            this.ultraCheckEditor26.Location = new System.Drawing.Point(6, 172);
            this.ultraCheckEditor26.Name = "ultraCheckEditor26";
            this.ultraCheckEditor26.Size = new System.Drawing.Size(238, 20);
            this.ultraCheckEditor26.TabIndex = 17;
            this.ultraCheckEditor26.Tag = "0";
            this.ultraCheckEditor26.Text = "ultraCheckEditor26";
            // 
            // ultraCheckEditor27
            // 
            this.ultraCheckEditor27.Location = new System.Drawing.Point(6, 155);
            this.ultraCheckEditor27.Name = "ultraCheckEditor27";
            this.ultraCheckEditor27.Size = new System.Drawing.Size(240, 20);
            this.ultraCheckEditor27.TabIndex = 16;
            this.ultraCheckEditor27.Tag = "1";
            this.ultraCheckEditor27.Text = "ultraCheckEditor27";
            // 
            // ultraCheckEditor28
            // 
            this.ultraCheckEditor28.Location = new System.Drawing.Point(6, 138);
            this.ultraCheckEditor28.Name = "ultraCheckEditor28";
            this.ultraCheckEditor28.Size = new System.Drawing.Size(240, 20);
            this.ultraCheckEditor28.TabIndex = 15;
            this.ultraCheckEditor28.Tag = "0";
            this.ultraCheckEditor28.Text = "ultraCheckEditor28";
            // 
            // ultraCheckEditor21
            // 
            this.ultraCheckEditor21.Location = new System.Drawing.Point(6, 121);
            this.ultraCheckEditor21.Name = "ultraCheckEditor21";
            this.ultraCheckEditor21.Size = new System.Drawing.Size(240, 20);
            this.ultraCheckEditor21.TabIndex = 14;
            this.ultraCheckEditor21.Tag = "1";
            this.ultraCheckEditor21.Text = "ultraCheckEditor21";
            // 
            // ultraCheckEditor22
            // 
            this.ultraCheckEditor22.Location = new System.Drawing.Point(6, 104);
            this.ultraCheckEditor22.Name = "ultraCheckEditor22";
            this.ultraCheckEditor22.Size = new System.Drawing.Size(240, 20);
            this.ultraCheckEditor22.TabIndex = 13;
            this.ultraCheckEditor22.Tag = "0";
            this.ultraCheckEditor22.Text = "ultraCheckEditor22";
            // 
            // ultraCheckEditor23
            // 
            this.ultraCheckEditor23.Location = new System.Drawing.Point(6, 87);
            this.ultraCheckEditor23.Name = "ultraCheckEditor23";
            this.ultraCheckEditor23.Size = new System.Drawing.Size(240, 20);
            this.ultraCheckEditor23.TabIndex = 12;
            this.ultraCheckEditor23.Tag = "1";
            this.ultraCheckEditor23.Text = "ultraCheckEditor23";
            // 
            // ultraCheckEditor24
            // 
            this.ultraCheckEditor24.Location = new System.Drawing.Point(6, 70);
            this.ultraCheckEditor24.Name = "ultraCheckEditor24";
            this.ultraCheckEditor24.Size = new System.Drawing.Size(248, 20);
            this.ultraCheckEditor24.TabIndex = 11;
            this.ultraCheckEditor24.Tag = "0";
            this.ultraCheckEditor24.Text = "ultraCheckEditor24";
            // 
            // ultraCheckEditor17
            // 
            this.ultraCheckEditor17.Location = new System.Drawing.Point(6, 53);
            this.ultraCheckEditor17.Name = "ultraCheckEditor17";
            this.ultraCheckEditor17.Size = new System.Drawing.Size(240, 20);
            this.ultraCheckEditor17.TabIndex = 10;
            this.ultraCheckEditor17.Tag = "1";
            this.ultraCheckEditor17.Text = "ultraCheckEditor17";
            // 
            // ultraCheckEditor19
            // 
            this.ultraCheckEditor19.Location = new System.Drawing.Point(6, 36);
            this.ultraCheckEditor19.Name = "ultraCheckEditor19";
            this.ultraCheckEditor19.Size = new System.Drawing.Size(240, 20);
            this.ultraCheckEditor19.TabIndex = 8;
            this.ultraCheckEditor19.Tag = "1";
            this.ultraCheckEditor19.Text = "ultraCheckEditor19";
            // 
            // ultraCheckEditor20
            // 
            this.ultraCheckEditor20.Location = new System.Drawing.Point(6, 19);
            this.ultraCheckEditor20.Name = "ultraCheckEditor20";
            this.ultraCheckEditor20.Size = new System.Drawing.Size(240, 20);
            this.ultraCheckEditor20.TabIndex = 7;
            this.ultraCheckEditor20.Tag = "0";
            this.ultraCheckEditor20.Text = "ultraCheckEditor20";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.tbDescr);
            this.panel2.Controls.Add(this.lbDescr);
            this.panel2.Controls.Add(this.ultraGroupBox4);
            this.panel2.Controls.Add(this.ultraGroupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(767, 148);
            this.panel2.TabIndex = 12;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // tbDescr
            // 
            this.tbDescr.AutoSize = true;
            this.tbDescr.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.tbDescr.Location = new System.Drawing.Point(120, 4);
            this.tbDescr.MaxLength = 16;
            this.tbDescr.Name = "tbDescr";
            this.tbDescr.Size = new System.Drawing.Size(100, 21);
            this.tbDescr.TabIndex = 0;
            this.tbDescr.ValueChanged += new System.EventHandler(this.tbDescr_ValueChanged_1);
            // 
            // lbDescr
            // 
            this.lbDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDescr.Location = new System.Drawing.Point(6, 7);
            this.lbDescr.Name = "lbDescr";
            this.lbDescr.Size = new System.Drawing.Size(108, 18);
            this.lbDescr.TabIndex = 45;
            this.lbDescr.Text = "lbDescr";
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor29);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor32);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor33);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor34);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor35);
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
            this.ultraGroupBox4.Location = new System.Drawing.Point(3, 24);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(574, 104);
            this.ultraGroupBox4.SupportThemes = false;
            this.ultraGroupBox4.TabIndex = 11;
            this.ultraGroupBox4.Text = "ultraGroupBox4";
            // 
            // ultraCheckEditor29
            // 
            this.ultraCheckEditor29.Location = new System.Drawing.Point(412, 82);
            this.ultraCheckEditor29.Name = "ultraCheckEditor29";
            this.ultraCheckEditor29.Size = new System.Drawing.Size(156, 20);
            this.ultraCheckEditor29.TabIndex = 19;
            this.ultraCheckEditor29.Tag = "14";
            this.ultraCheckEditor29.Text = "ultraCheckEditor29";
            // 
            // ultraCheckEditor32
            // 
            this.ultraCheckEditor32.Location = new System.Drawing.Point(412, 65);
            this.ultraCheckEditor32.Name = "ultraCheckEditor32";
            this.ultraCheckEditor32.Size = new System.Drawing.Size(160, 20);
            this.ultraCheckEditor32.TabIndex = 18;
            this.ultraCheckEditor32.Tag = "13";
            this.ultraCheckEditor32.Text = "ultraCheckEditor32";
            // 
            // ultraCheckEditor33
            // 
            this.ultraCheckEditor33.Location = new System.Drawing.Point(412, 48);
            this.ultraCheckEditor33.Name = "ultraCheckEditor33";
            this.ultraCheckEditor33.Size = new System.Drawing.Size(156, 20);
            this.ultraCheckEditor33.TabIndex = 17;
            this.ultraCheckEditor33.Tag = "12";
            this.ultraCheckEditor33.Text = "ultraCheckEditor33";
            // 
            // ultraCheckEditor34
            // 
            this.ultraCheckEditor34.Location = new System.Drawing.Point(412, 31);
            this.ultraCheckEditor34.Name = "ultraCheckEditor34";
            this.ultraCheckEditor34.Size = new System.Drawing.Size(160, 20);
            this.ultraCheckEditor34.TabIndex = 16;
            this.ultraCheckEditor34.Tag = "11";
            this.ultraCheckEditor34.Text = "ultraCheckEditor34";
            // 
            // ultraCheckEditor35
            // 
            this.ultraCheckEditor35.Location = new System.Drawing.Point(412, 14);
            this.ultraCheckEditor35.Name = "ultraCheckEditor35";
            this.ultraCheckEditor35.Size = new System.Drawing.Size(156, 20);
            this.ultraCheckEditor35.TabIndex = 15;
            this.ultraCheckEditor35.Tag = "10";
            this.ultraCheckEditor35.Text = "ultraCheckEditor35";
            // 
            // ultraCheckEditor13
            // 
            this.ultraCheckEditor13.Location = new System.Drawing.Point(210, 82);
            this.ultraCheckEditor13.Name = "ultraCheckEditor13";
            this.ultraCheckEditor13.Size = new System.Drawing.Size(196, 20);
            this.ultraCheckEditor13.TabIndex = 14;
            this.ultraCheckEditor13.Tag = "9";
            this.ultraCheckEditor13.Text = "ultraCheckEditor13";
            // 
            // ultraCheckEditor12
            // 
            this.ultraCheckEditor12.Location = new System.Drawing.Point(210, 65);
            this.ultraCheckEditor12.Name = "ultraCheckEditor12";
            this.ultraCheckEditor12.Size = new System.Drawing.Size(196, 20);
            this.ultraCheckEditor12.TabIndex = 13;
            this.ultraCheckEditor12.Tag = "8";
            this.ultraCheckEditor12.Text = "ultraCheckEditor12";
            // 
            // ultraCheckEditor11
            // 
            this.ultraCheckEditor11.Location = new System.Drawing.Point(210, 48);
            this.ultraCheckEditor11.Name = "ultraCheckEditor11";
            this.ultraCheckEditor11.Size = new System.Drawing.Size(196, 20);
            this.ultraCheckEditor11.TabIndex = 12;
            this.ultraCheckEditor11.Tag = "7";
            this.ultraCheckEditor11.Text = "ultraCheckEditor11";
            // 
            // ultraCheckEditor10
            // 
            this.ultraCheckEditor10.Location = new System.Drawing.Point(210, 31);
            this.ultraCheckEditor10.Name = "ultraCheckEditor10";
            this.ultraCheckEditor10.Size = new System.Drawing.Size(196, 20);
            this.ultraCheckEditor10.TabIndex = 11;
            this.ultraCheckEditor10.Tag = "6";
            this.ultraCheckEditor10.Text = "ultraCheckEditor10";
            // 
            // ultraCheckEditor9
            // 
            this.ultraCheckEditor9.Location = new System.Drawing.Point(210, 14);
            this.ultraCheckEditor9.Name = "ultraCheckEditor9";
            this.ultraCheckEditor9.Size = new System.Drawing.Size(196, 20);
            this.ultraCheckEditor9.TabIndex = 10;
            this.ultraCheckEditor9.Tag = "5";
            this.ultraCheckEditor9.Text = "ultraCheckEditor9";
            // 
            // ultraCheckEditor8
            // 
            this.ultraCheckEditor8.Location = new System.Drawing.Point(6, 82);
            this.ultraCheckEditor8.Name = "ultraCheckEditor8";
            this.ultraCheckEditor8.Size = new System.Drawing.Size(198, 20);
            this.ultraCheckEditor8.TabIndex = 9;
            this.ultraCheckEditor8.Tag = "4";
            this.ultraCheckEditor8.Text = "ultraCheckEditor8";
            // 
            // ultraCheckEditor7
            // 
            this.ultraCheckEditor7.Location = new System.Drawing.Point(6, 65);
            this.ultraCheckEditor7.Name = "ultraCheckEditor7";
            this.ultraCheckEditor7.Size = new System.Drawing.Size(198, 20);
            this.ultraCheckEditor7.TabIndex = 8;
            this.ultraCheckEditor7.Tag = "3";
            this.ultraCheckEditor7.Text = "ultraCheckEditor7";
            // 
            // ultraCheckEditor6
            // 
            this.ultraCheckEditor6.Location = new System.Drawing.Point(6, 48);
            this.ultraCheckEditor6.Name = "ultraCheckEditor6";
            this.ultraCheckEditor6.Size = new System.Drawing.Size(198, 20);
            this.ultraCheckEditor6.TabIndex = 7;
            this.ultraCheckEditor6.Tag = "2";
            this.ultraCheckEditor6.Text = "ultraCheckEditor6";
            // 
            // ultraCheckEditor5
            // 
            this.ultraCheckEditor5.Location = new System.Drawing.Point(6, 31);
            this.ultraCheckEditor5.Name = "ultraCheckEditor5";
            this.ultraCheckEditor5.Size = new System.Drawing.Size(198, 20);
            this.ultraCheckEditor5.TabIndex = 6;
            this.ultraCheckEditor5.Tag = "1";
            this.ultraCheckEditor5.Text = "ultraCheckEditor5";
            // 
            // ultraCheckEditor4
            // 
            this.ultraCheckEditor4.Location = new System.Drawing.Point(6, 14);
            this.ultraCheckEditor4.Name = "ultraCheckEditor4";
            this.ultraCheckEditor4.Size = new System.Drawing.Size(198, 20);
            this.ultraCheckEditor4.TabIndex = 5;
            this.ultraCheckEditor4.Tag = "0";
            this.ultraCheckEditor4.Text = "ultraCheckEditor4";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraCheckEditor2);
            this.ultraGroupBox1.Controls.Add(this.ultraCheckEditor14);
            this.ultraGroupBox1.Location = new System.Drawing.Point(581, 25);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(178, 103);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 12;
            this.ultraGroupBox1.Text = "ultraGroupBox1";
            // 
            // ultraCheckEditor2
            // 
            this.ultraCheckEditor2.Location = new System.Drawing.Point(6, 19);
            this.ultraCheckEditor2.Name = "ultraCheckEditor2";
            this.ultraCheckEditor2.Size = new System.Drawing.Size(112, 20);
            this.ultraCheckEditor2.TabIndex = 7;
            this.ultraCheckEditor2.Tag = "0";
            this.ultraCheckEditor2.Text = "ultraCheckEditor2";
            this.ultraCheckEditor2.CheckedChanged += new System.EventHandler(this.ultraCheckEditor2_CheckedChanged);
            // 
            // ultraCheckEditor14
            // 
            this.ultraCheckEditor14.Location = new System.Drawing.Point(6, 36);
            this.ultraCheckEditor14.Name = "ultraCheckEditor14";
            this.ultraCheckEditor14.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditor14.TabIndex = 7;
            this.ultraCheckEditor14.Tag = "0";
            this.ultraCheckEditor14.Text = "ultraCheckEditor14";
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
            this.toolStrip1.Size = new System.Drawing.Size(784, 25);
            this.toolStrip1.TabIndex = 39;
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
            this.toolStripButton3.Visible = false;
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
            // Living_Codici
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(784, 572);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Living_Codici";
            this.Text = "Living_Codici";
            this.Load += new System.EventHandler(this.Living_Codici_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Living_Codici_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.udTastiFunzione)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTastiInterni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTerminali)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
            this.ultraExpandableGroupBox2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
            this.ultraGroupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).EndInit();
            this.ultraGroupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucpar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).EndInit();
            this.ultraExpandableGroupBox3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).EndInit();
            this.ultraGroupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbDescr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinDataSource.UltraDataSource udTastiFunzione;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udTastiInterni;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udTerminali;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor36;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor14;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox7;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar_10;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro_10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar_9;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro_9;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar_8;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro_8;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar_7;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro_7;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar_6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro_6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar_5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro_5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar_4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro_4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar_3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro_3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar_2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro_2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar_1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro_1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox3;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox8;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor26;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor27;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor28;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor21;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor22;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor23;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor24;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor17;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor19;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor20;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor29;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor32;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor33;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor34;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor35;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor13;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor12;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor11;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor10;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor8;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor7;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDescr;
        private System.Windows.Forms.Label lbDescr;
    }
}
