namespace STAAD_DesignDataExtractorEuroCode
{
    #region Windows Form Designer generated code

    partial class frmMain
    {

        public frmMain()
        {
            InitializeComponent();
            reportObj = new TEuroReportObj();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("BEAM Ast Summary");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("BEAM Forces Summary");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("COLUMN Ast Summary");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("COLUMN Forces Summary");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("HELPER OUTPUT");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("About Beam AST Summary");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("About Beam Forces Summary");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("About Column AST Summary");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("About Column Forces Summary");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("HELP", new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10});
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTreeView1 = new ComponentFactory.Krypton.Toolkit.KryptonTreeView();
            this.kryptonDockableNavigator1 = new ComponentFactory.Krypton.Docking.KryptonDockableNavigator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDockableNavigator1)).BeginInit();
            this.kryptonDockableNavigator1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTreeView1);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(254, 642);
            this.kryptonHeaderGroup1.TabIndex = 0;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Select Required Outputs";
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = "";
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.kryptonButton1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonButton1.Location = new System.Drawing.Point(0, 566);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.kryptonButton1.Size = new System.Drawing.Size(252, 41);
            this.kryptonButton1.TabIndex = 2;
            this.kryptonButton1.Values.Text = "Read STAAD data";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonTreeView1
            // 
            this.kryptonTreeView1.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this.kryptonTreeView1.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.FormMain;
            this.kryptonTreeView1.CheckBoxes = true;
            this.kryptonTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonTreeView1.HideSelection = false;
            this.kryptonTreeView1.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonTreeView1.Location = new System.Drawing.Point(0, 0);
            this.kryptonTreeView1.Name = "kryptonTreeView1";
            treeNode1.BackColor = System.Drawing.Color.White;
            treeNode1.Name = "BEAMAST";
            treeNode1.Text = "BEAM Ast Summary";
            treeNode2.Name = "BEAMFORCE";
            treeNode2.Text = "BEAM Forces Summary";
            treeNode3.Name = "COLUMNAST";
            treeNode3.Text = "COLUMN Ast Summary";
            treeNode4.Name = "COLUMNFORCE";
            treeNode4.Text = "COLUMN Forces Summary";
            treeNode6.Name = "BEAMTRACK";
            treeNode6.Text = "HELPER OUTPUT";
            treeNode7.Name = "BEAMASTHELP";
            treeNode7.Text = "About Beam AST Summary";
            treeNode8.Name = "BEAMFORCEHELP";
            treeNode8.Text = "About Beam Forces Summary";
            treeNode9.Name = "COLUMNASTHELP";
            treeNode9.Text = "About Column AST Summary";
            treeNode10.Name = "COLUMNFORCEHELP";
            treeNode10.Text = "About Column Forces Summary";
            treeNode11.Name = "Node0";
            treeNode11.Text = "HELP";
            this.kryptonTreeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode6,
            treeNode11});
            this.kryptonTreeView1.Size = new System.Drawing.Size(252, 607);
            this.kryptonTreeView1.TabIndex = 1;
            this.kryptonTreeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.kryptonTreeView1_AfterSelect);
            this.kryptonTreeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.kryptonTreeView1_AfterSelect);
            // 
            // kryptonDockableNavigator1
            // 
            this.kryptonDockableNavigator1.Bar.ItemSizing = ComponentFactory.Krypton.Navigator.BarItemSizing.Individual;
            this.kryptonDockableNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonDockableNavigator1.Location = new System.Drawing.Point(254, 0);
            this.kryptonDockableNavigator1.Name = "kryptonDockableNavigator1";
            this.kryptonDockableNavigator1.Size = new System.Drawing.Size(483, 642);
            this.kryptonDockableNavigator1.TabIndex = 1;
            this.kryptonDockableNavigator1.Text = "kryptonDockableNavigator1";
            this.kryptonDockableNavigator1.ToolTips.AllowPageToolTips = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "STAAD Output files|*.anl";
            this.openFileDialog1.Title = "Select STAAD Euro code Outputfile to Extract design info";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 642);
            this.Controls.Add(this.kryptonDockableNavigator1);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "Designo Tools [Euro Code]";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDockableNavigator1)).EndInit();
            this.kryptonDockableNavigator1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonTreeView kryptonTreeView1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Docking.KryptonDockableNavigator kryptonDockableNavigator1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        #endregion
    }
}
