namespace Centrale2 {
    partial class Living_Tastiere {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("num");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tipo");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("parametro");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("aut");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("aut_s");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("conferma");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Living_Tastiere));
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditor18 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor17 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor14 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor15 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor16 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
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
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ucaut4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucaut3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucaut2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucaut1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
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
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.tbDescr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbDescr = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucaut4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucaut3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucaut2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucaut1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescr)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor18);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor17);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor14);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor15);
            this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor16);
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
            this.ultraGroupBox4.Location = new System.Drawing.Point(1, 63);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(695, 149);
            this.ultraGroupBox4.SupportThemes = false;
            this.ultraGroupBox4.TabIndex = 1;
            this.ultraGroupBox4.Text = "ultraGroupBox4";
            // 
            // ultraCheckEditor18
            // 
            this.ultraCheckEditor18.Location = new System.Drawing.Point(471, 111);
            this.ultraCheckEditor18.Name = "ultraCheckEditor18";
            this.ultraCheckEditor18.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor18.TabIndex = 19;
            this.ultraCheckEditor18.Tag = "14";
            this.ultraCheckEditor18.Text = "ultraCheckEditor18";
            // 
            // ultraCheckEditor17
            // 
            this.ultraCheckEditor17.Location = new System.Drawing.Point(471, 88);
            this.ultraCheckEditor17.Name = "ultraCheckEditor17";
            this.ultraCheckEditor17.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor17.TabIndex = 18;
            this.ultraCheckEditor17.Tag = "13";
            this.ultraCheckEditor17.Text = "ultraCheckEditor17";
            // 
            // ultraCheckEditor14
            // 
            this.ultraCheckEditor14.Location = new System.Drawing.Point(471, 19);
            this.ultraCheckEditor14.Name = "ultraCheckEditor14";
            this.ultraCheckEditor14.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor14.TabIndex = 15;
            this.ultraCheckEditor14.Tag = "10";
            this.ultraCheckEditor14.Text = "ultraCheckEditor14";
            // 
            // ultraCheckEditor15
            // 
            this.ultraCheckEditor15.Location = new System.Drawing.Point(471, 42);
            this.ultraCheckEditor15.Name = "ultraCheckEditor15";
            this.ultraCheckEditor15.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor15.TabIndex = 16;
            this.ultraCheckEditor15.Tag = "11";
            this.ultraCheckEditor15.Text = "ultraCheckEditor15";
            // 
            // ultraCheckEditor16
            // 
            this.ultraCheckEditor16.Location = new System.Drawing.Point(471, 65);
            this.ultraCheckEditor16.Name = "ultraCheckEditor16";
            this.ultraCheckEditor16.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor16.TabIndex = 17;
            this.ultraCheckEditor16.Tag = "12";
            this.ultraCheckEditor16.Text = "ultraCheckEditor16";
            // 
            // ultraCheckEditor13
            // 
            this.ultraCheckEditor13.Location = new System.Drawing.Point(242, 111);
            this.ultraCheckEditor13.Name = "ultraCheckEditor13";
            this.ultraCheckEditor13.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor13.TabIndex = 14;
            this.ultraCheckEditor13.Tag = "9";
            this.ultraCheckEditor13.Text = "ultraCheckEditor13";
            // 
            // ultraCheckEditor12
            // 
            this.ultraCheckEditor12.Location = new System.Drawing.Point(242, 88);
            this.ultraCheckEditor12.Name = "ultraCheckEditor12";
            this.ultraCheckEditor12.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor12.TabIndex = 13;
            this.ultraCheckEditor12.Tag = "8";
            this.ultraCheckEditor12.Text = "ultraCheckEditor12";
            // 
            // ultraCheckEditor11
            // 
            this.ultraCheckEditor11.Location = new System.Drawing.Point(242, 65);
            this.ultraCheckEditor11.Name = "ultraCheckEditor11";
            this.ultraCheckEditor11.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor11.TabIndex = 12;
            this.ultraCheckEditor11.Tag = "7";
            this.ultraCheckEditor11.Text = "ultraCheckEditor11";
            // 
            // ultraCheckEditor10
            // 
            this.ultraCheckEditor10.Location = new System.Drawing.Point(242, 42);
            this.ultraCheckEditor10.Name = "ultraCheckEditor10";
            this.ultraCheckEditor10.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor10.TabIndex = 11;
            this.ultraCheckEditor10.Tag = "6";
            this.ultraCheckEditor10.Text = "ultraCheckEditor10";
            // 
            // ultraCheckEditor9
            // 
            this.ultraCheckEditor9.Location = new System.Drawing.Point(242, 19);
            this.ultraCheckEditor9.Name = "ultraCheckEditor9";
            this.ultraCheckEditor9.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor9.TabIndex = 10;
            this.ultraCheckEditor9.Tag = "5";
            this.ultraCheckEditor9.Text = "ultraCheckEditor9";
            // 
            // ultraCheckEditor8
            // 
            this.ultraCheckEditor8.Location = new System.Drawing.Point(6, 111);
            this.ultraCheckEditor8.Name = "ultraCheckEditor8";
            this.ultraCheckEditor8.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor8.TabIndex = 9;
            this.ultraCheckEditor8.Tag = "4";
            this.ultraCheckEditor8.Text = "ultraCheckEditor8";
            // 
            // ultraCheckEditor7
            // 
            this.ultraCheckEditor7.Location = new System.Drawing.Point(6, 88);
            this.ultraCheckEditor7.Name = "ultraCheckEditor7";
            this.ultraCheckEditor7.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor7.TabIndex = 8;
            this.ultraCheckEditor7.Tag = "3";
            this.ultraCheckEditor7.Text = "ultraCheckEditor7";
            // 
            // ultraCheckEditor6
            // 
            this.ultraCheckEditor6.Location = new System.Drawing.Point(6, 65);
            this.ultraCheckEditor6.Name = "ultraCheckEditor6";
            this.ultraCheckEditor6.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor6.TabIndex = 7;
            this.ultraCheckEditor6.Tag = "2";
            this.ultraCheckEditor6.Text = "ultraCheckEditor6";
            // 
            // ultraCheckEditor5
            // 
            this.ultraCheckEditor5.Location = new System.Drawing.Point(6, 42);
            this.ultraCheckEditor5.Name = "ultraCheckEditor5";
            this.ultraCheckEditor5.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor5.TabIndex = 6;
            this.ultraCheckEditor5.Tag = "1";
            this.ultraCheckEditor5.Text = "ultraCheckEditor5";
            // 
            // ultraCheckEditor4
            // 
            this.ultraCheckEditor4.Location = new System.Drawing.Point(6, 19);
            this.ultraCheckEditor4.Name = "ultraCheckEditor4";
            this.ultraCheckEditor4.Size = new System.Drawing.Size(200, 20);
            this.ultraCheckEditor4.TabIndex = 5;
            this.ultraCheckEditor4.Tag = "0";
            this.ultraCheckEditor4.Text = "ultraCheckEditor4";
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(695, 182);
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(1, 218);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(695, 182);
            this.ultraExpandableGroupBox1.SupportThemes = false;
            this.ultraExpandableGroupBox1.TabIndex = 7;
            this.ultraExpandableGroupBox1.Text = "ultraExpandableGroupBox1";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ucaut4);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ucaut3);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ucaut2);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ucaut1);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel9);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel8);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel7);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel6);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ucpar4);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ucmacro4);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ucpar3);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ucmacro3);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ucpar2);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ucmacro2);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ucpar1);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ucmacro1);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel3);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel2);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel1);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(689, 160);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // ucaut4
            // 
            this.ucaut4.AutoSize = true;
            this.ucaut4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucaut4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucaut4.Location = new System.Drawing.Point(417, 118);
            this.ucaut4.Name = "ucaut4";
            this.ucaut4.Size = new System.Drawing.Size(269, 21);
            this.ucaut4.TabIndex = 76;
            // 
            // ucaut3
            // 
            this.ucaut3.AutoSize = true;
            this.ucaut3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucaut3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucaut3.Location = new System.Drawing.Point(417, 91);
            this.ucaut3.Name = "ucaut3";
            this.ucaut3.Size = new System.Drawing.Size(269, 21);
            this.ucaut3.TabIndex = 73;
            // 
            // ucaut2
            // 
            this.ucaut2.AutoSize = true;
            this.ucaut2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucaut2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucaut2.Location = new System.Drawing.Point(417, 64);
            this.ucaut2.Name = "ucaut2";
            this.ucaut2.Size = new System.Drawing.Size(269, 21);
            this.ucaut2.TabIndex = 70;
            // 
            // ucaut1
            // 
            this.ucaut1.AutoSize = true;
            this.ucaut1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucaut1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucaut1.Location = new System.Drawing.Point(417, 37);
            this.ucaut1.Name = "ucaut1";
            this.ucaut1.Size = new System.Drawing.Size(269, 21);
            this.ucaut1.TabIndex = 67;
            // 
            // ultraLabel9
            // 
            appearance1.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel9.Appearance = appearance1;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(3, 122);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(27, 12);
            this.ultraLabel9.TabIndex = 92;
            this.ultraLabel9.Text = "F4";
            // 
            // ultraLabel8
            // 
            appearance2.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel8.Appearance = appearance2;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(3, 96);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(27, 15);
            this.ultraLabel8.TabIndex = 91;
            this.ultraLabel8.Text = "F3";
            // 
            // ultraLabel7
            // 
            appearance3.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel7.Appearance = appearance3;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(3, 68);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(27, 12);
            this.ultraLabel7.TabIndex = 90;
            this.ultraLabel7.Text = "F2";
            // 
            // ultraLabel6
            // 
            appearance4.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel6.Appearance = appearance4;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(3, 41);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(27, 11);
            this.ultraLabel6.TabIndex = 89;
            this.ultraLabel6.Text = "F1";
            // 
            // ucpar4
            // 
            this.ucpar4.AutoSize = true;
            this.ucpar4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar4.Location = new System.Drawing.Point(248, 118);
            this.ucpar4.Name = "ucpar4";
            this.ucpar4.Size = new System.Drawing.Size(162, 21);
            this.ucpar4.TabIndex = 75;
            // 
            // ucmacro4
            // 
            this.ucmacro4.AutoSize = true;
            this.ucmacro4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro4.Location = new System.Drawing.Point(36, 118);
            this.ucmacro4.Name = "ucmacro4";
            this.ucmacro4.Size = new System.Drawing.Size(206, 21);
            this.ucmacro4.TabIndex = 74;
            this.ucmacro4.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucpar3
            // 
            this.ucpar3.AutoSize = true;
            this.ucpar3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar3.Location = new System.Drawing.Point(248, 91);
            this.ucpar3.Name = "ucpar3";
            this.ucpar3.Size = new System.Drawing.Size(162, 21);
            this.ucpar3.TabIndex = 72;
            // 
            // ucmacro3
            // 
            this.ucmacro3.AutoSize = true;
            this.ucmacro3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro3.Location = new System.Drawing.Point(36, 91);
            this.ucmacro3.Name = "ucmacro3";
            this.ucmacro3.Size = new System.Drawing.Size(206, 21);
            this.ucmacro3.TabIndex = 71;
            this.ucmacro3.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucpar2
            // 
            this.ucpar2.AutoSize = true;
            this.ucpar2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar2.Location = new System.Drawing.Point(248, 64);
            this.ucpar2.Name = "ucpar2";
            this.ucpar2.Size = new System.Drawing.Size(162, 21);
            this.ucpar2.TabIndex = 69;
            // 
            // ucmacro2
            // 
            this.ucmacro2.AutoSize = true;
            this.ucmacro2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro2.Location = new System.Drawing.Point(36, 64);
            this.ucmacro2.Name = "ucmacro2";
            this.ucmacro2.Size = new System.Drawing.Size(206, 21);
            this.ucmacro2.TabIndex = 68;
            this.ucmacro2.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ucpar1
            // 
            this.ucpar1.AutoSize = true;
            this.ucpar1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucpar1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucpar1.Location = new System.Drawing.Point(248, 37);
            this.ucpar1.Name = "ucpar1";
            this.ucpar1.Size = new System.Drawing.Size(162, 21);
            this.ucpar1.TabIndex = 66;
            // 
            // ucmacro1
            // 
            this.ucmacro1.AutoSize = true;
            this.ucmacro1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.ucmacro1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmacro1.Location = new System.Drawing.Point(36, 37);
            this.ucmacro1.Name = "ucmacro1";
            this.ucmacro1.Size = new System.Drawing.Size(206, 21);
            this.ucmacro1.TabIndex = 65;
            this.ucmacro1.ValueChanged += new System.EventHandler(this.ucmacro1_ValueChanged);
            // 
            // ultraLabel3
            // 
            appearance5.ForeColor = System.Drawing.Color.Navy;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ultraLabel3.Appearance = appearance5;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(417, 8);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(269, 23);
            this.ultraLabel3.TabIndex = 62;
            this.ultraLabel3.Text = "ultraLabel3";
            // 
            // ultraLabel2
            // 
            appearance6.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel2.Appearance = appearance6;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(248, 8);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(139, 23);
            this.ultraLabel2.TabIndex = 61;
            this.ultraLabel2.Text = "ultraLabel2";
            // 
            // ultraLabel1
            // 
            appearance7.ForeColor = System.Drawing.Color.Navy;
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(36, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel1.TabIndex = 60;
            this.ultraLabel1.Text = "ultraLabel1";
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6});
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
            this.toolStrip1.Size = new System.Drawing.Size(706, 25);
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
            // tbDescr
            // 
            this.tbDescr.AutoSize = true;
            this.tbDescr.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.tbDescr.Location = new System.Drawing.Point(137, 36);
            this.tbDescr.MaxLength = 16;
            this.tbDescr.Name = "tbDescr";
            this.tbDescr.Size = new System.Drawing.Size(100, 21);
            this.tbDescr.TabIndex = 0;
            this.tbDescr.ValueChanged += new System.EventHandler(this.tbDescr_ValueChanged);
            // 
            // lbDescr
            // 
            this.lbDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDescr.Location = new System.Drawing.Point(2, 39);
            this.lbDescr.Name = "lbDescr";
            this.lbDescr.Size = new System.Drawing.Size(129, 18);
            this.lbDescr.TabIndex = 43;
            this.lbDescr.Text = "lbDescr";
            // 
            // Living_Tastiere
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(706, 578);
            this.Controls.Add(this.tbDescr);
            this.Controls.Add(this.lbDescr);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.ultraExpandableGroupBox1);
            this.Controls.Add(this.ultraGroupBox4);
            this.Name = "Living_Tastiere";
            this.Text = "Living_Tastiere";
            this.Load += new System.EventHandler(this.Living_Tastiere_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Living_Tastiere_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucaut4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucaut3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucaut2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucaut1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmacro1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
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
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor18;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor17;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor14;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor15;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmacro2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucpar1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDescr;
        private System.Windows.Forms.Label lbDescr;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucaut4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucaut3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucaut2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucaut1;
    }
}
