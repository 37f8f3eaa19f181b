namespace Centrale2
{
    partial class Living_read_write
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode4 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode5 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode6 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode7 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode8 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode9 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode10 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode11 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode12 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode13 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode14 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("selall");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("unselAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("invsel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("selall");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Living_read_write));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("unselAll");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("invsel");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.button1 = new System.Windows.Forms.Button();
            this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.Living_read_write_Fill_Panel = new System.Windows.Forms.Panel();
            this._Living_read_write_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Living_read_write_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Living_read_write_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Living_read_write_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.Living_read_write_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 275);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(147, 32);
            this.button1.TabIndex = 0;
            this.button1.Text = "_leggi";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ultraTree1
            // 
            this.ultraTree1.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.ultraTree1.FlatMode = true;
            this.ultraTree1.Location = new System.Drawing.Point(0, 6);
            this.ultraTree1.Name = "ultraTree1";
            ultraTreeNode1.Text = "_impianto";
            ultraTreeNode2.Text = "_aree";
            ultraTreeNode3.Text = "_scenari";
            ultraTreeNode4.Text = "_codici";
            ultraTreeNode5.Text = "_chiavi";
            ultraTreeNode6.Text = "_timer";
            ultraTreeNode7.Text = "_eventi";
            ultraTreeNode8.Text = "_telefono";
            ultraTreeNode9.Text = "_logger";
            ultraTreeNode10.Text = "_terminali";
            ultraTreeNode11.Text = "_messaggi";
            ultraTreeNode11.Visible = false;
            ultraTreeNode12.Text = "_tastiere";
            ultraTreeNode13.Text = "_proxi";
            ultraTreeNode14.Text = "_expander";
            this.ultraTree1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1,
            ultraTreeNode2,
            ultraTreeNode3,
            ultraTreeNode4,
            ultraTreeNode5,
            ultraTreeNode6,
            ultraTreeNode7,
            ultraTreeNode8,
            ultraTreeNode9,
            ultraTreeNode10,
            ultraTreeNode11,
            ultraTreeNode12,
            ultraTreeNode13,
            ultraTreeNode14});
            _override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            this.ultraTree1.Override = _override1;
            this.ultraTree1.Size = new System.Drawing.Size(231, 267);
            this.ultraTree1.TabIndex = 3;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "UltraToolbar1";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = resources.GetObject("appearance1.Image");
            buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool4.SharedProps.Caption = "selall";
            appearance2.Image = resources.GetObject("appearance2.Image");
            buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool5.SharedProps.Caption = "unselAll";
            appearance3.Image = resources.GetObject("appearance3.Image");
            buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool6.SharedProps.Caption = "invsel";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // Living_read_write_Fill_Panel
            // 
            this.Living_read_write_Fill_Panel.Controls.Add(this.ultraTree1);
            this.Living_read_write_Fill_Panel.Controls.Add(this.button1);
            this.Living_read_write_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Living_read_write_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Living_read_write_Fill_Panel.Location = new System.Drawing.Point(0, 24);
            this.Living_read_write_Fill_Panel.Name = "Living_read_write_Fill_Panel";
            this.Living_read_write_Fill_Panel.Size = new System.Drawing.Size(237, 313);
            this.Living_read_write_Fill_Panel.TabIndex = 0;
            // 
            // _Living_read_write_Toolbars_Dock_Area_Left
            // 
            this._Living_read_write_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Living_read_write_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._Living_read_write_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Living_read_write_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Living_read_write_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._Living_read_write_Toolbars_Dock_Area_Left.Name = "_Living_read_write_Toolbars_Dock_Area_Left";
            this._Living_read_write_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 313);
            this._Living_read_write_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Living_read_write_Toolbars_Dock_Area_Right
            // 
            this._Living_read_write_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Living_read_write_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._Living_read_write_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Living_read_write_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Living_read_write_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(237, 24);
            this._Living_read_write_Toolbars_Dock_Area_Right.Name = "_Living_read_write_Toolbars_Dock_Area_Right";
            this._Living_read_write_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 313);
            this._Living_read_write_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Living_read_write_Toolbars_Dock_Area_Top
            // 
            this._Living_read_write_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Living_read_write_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._Living_read_write_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Living_read_write_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Living_read_write_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Living_read_write_Toolbars_Dock_Area_Top.Name = "_Living_read_write_Toolbars_Dock_Area_Top";
            this._Living_read_write_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(237, 24);
            this._Living_read_write_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Living_read_write_Toolbars_Dock_Area_Bottom
            // 
            this._Living_read_write_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Living_read_write_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._Living_read_write_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Living_read_write_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Living_read_write_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 337);
            this._Living_read_write_Toolbars_Dock_Area_Bottom.Name = "_Living_read_write_Toolbars_Dock_Area_Bottom";
            this._Living_read_write_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(237, 0);
            this._Living_read_write_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // Living_read_write
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(237, 337);
            this.Controls.Add(this.Living_read_write_Fill_Panel);
            this.Controls.Add(this._Living_read_write_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Living_read_write_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Living_read_write_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._Living_read_write_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Living_read_write";
            this.ShowInTaskbar = false;
            this.Text = "Living_read_write";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.Living_read_write_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button1;
        private Infragistics.Win.UltraWinTree.UltraTree ultraTree1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel Living_read_write_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Living_read_write_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Living_read_write_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Living_read_write_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Living_read_write_Toolbars_Dock_Area_Bottom;
    }
}
