namespace AppBeforePlug
{
    partial class frmMain
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.iml_Model = new System.Windows.Forms.ImageList(this.components);
            this.lbl_Mess = new System.Windows.Forms.Label();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collectDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.offToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.magicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tpSmarTag = new System.Windows.Forms.TabPage();
            this.tpModel = new System.Windows.Forms.TabPage();
            this.txbVtr2 = new System.Windows.Forms.TextBox();
            this.txbVtr1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pnlEnv = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlVal = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlUtil = new System.Windows.Forms.Panel();
            this.pnlFillU = new System.Windows.Forms.Panel();
            this.txbVUtil2 = new System.Windows.Forms.TextBox();
            this.txbVRecords2 = new System.Windows.Forms.TextBox();
            this.txbVUtil1 = new System.Windows.Forms.TextBox();
            this.txbVRecords1 = new System.Windows.Forms.TextBox();
            this.txbPeakU = new System.Windows.Forms.TextBox();
            this.tbNuElem = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnResetPeak = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.lblTag = new System.Windows.Forms.Label();
            this.lblCLXScope = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblPrcFull = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.trv_Model = new System.Windows.Forms.TreeView();
            this.ctmsTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addRootNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tb_Master = new System.Windows.Forms.TabControl();
            this.tpAOI = new System.Windows.Forms.TabPage();
            this.trvAOI = new System.Windows.Forms.TreeView();
            this.ctmsNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dINTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrCollect = new System.Windows.Forms.Timer(this.components);
            this.msMain.SuspendLayout();
            this.tpModel.SuspendLayout();
            this.pnlEnv.SuspendLayout();
            this.pnlVal.SuspendLayout();
            this.pnlUtil.SuspendLayout();
            this.ctmsTree.SuspendLayout();
            this.tb_Master.SuspendLayout();
            this.tpAOI.SuspendLayout();
            this.ctmsNode.SuspendLayout();
            this.SuspendLayout();
            // 
            // iml_Model
            // 
            this.iml_Model.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iml_Model.ImageStream")));
            this.iml_Model.TransparentColor = System.Drawing.Color.Transparent;
            this.iml_Model.Images.SetKeyName(0, "Node.ico");
            this.iml_Model.Images.SetKeyName(1, "Val.ico");
            this.iml_Model.Images.SetKeyName(2, "States.ico");
            this.iml_Model.Images.SetKeyName(3, "Nmb.ico");
            this.iml_Model.Images.SetKeyName(4, "Strg.ico");
            this.iml_Model.Images.SetKeyName(5, "ValDelta.ico");
            this.iml_Model.Images.SetKeyName(6, "NmbDelta.ico");
            // 
            // lbl_Mess
            // 
            this.lbl_Mess.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_Mess.Location = new System.Drawing.Point(0, 610);
            this.lbl_Mess.Name = "lbl_Mess";
            this.lbl_Mess.Size = new System.Drawing.Size(663, 13);
            this.lbl_Mess.TabIndex = 4;
            this.lbl_Mess.Text = "Started";
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.onTopToolStripMenuItem,
            this.modelToolStripMenuItem,
            this.magicToolStripMenuItem});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(663, 24);
            this.msMain.TabIndex = 5;
            this.msMain.Text = "menuStrip1";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // onTopToolStripMenuItem
            // 
            this.onTopToolStripMenuItem.Name = "onTopToolStripMenuItem";
            this.onTopToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.onTopToolStripMenuItem.Text = "OnTop";
            this.onTopToolStripMenuItem.Click += new System.EventHandler(this.onTopToolStripMenuItem_Click);
            // 
            // modelToolStripMenuItem
            // 
            this.modelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.collectDataToolStripMenuItem});
            this.modelToolStripMenuItem.Name = "modelToolStripMenuItem";
            this.modelToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.modelToolStripMenuItem.Text = "Model";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.loadToolStripMenuItem.Text = "ReLoad";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // collectDataToolStripMenuItem
            // 
            this.collectDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onToolStripMenuItem,
            this.offToolStripMenuItem});
            this.collectDataToolStripMenuItem.Name = "collectDataToolStripMenuItem";
            this.collectDataToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.collectDataToolStripMenuItem.Text = "CollectData";
            // 
            // onToolStripMenuItem
            // 
            this.onToolStripMenuItem.Name = "onToolStripMenuItem";
            this.onToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            this.onToolStripMenuItem.Text = "On";
            this.onToolStripMenuItem.Click += new System.EventHandler(this.onToolStripMenuItem_Click);
            // 
            // offToolStripMenuItem
            // 
            this.offToolStripMenuItem.Name = "offToolStripMenuItem";
            this.offToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            this.offToolStripMenuItem.Text = "Off";
            this.offToolStripMenuItem.Click += new System.EventHandler(this.offToolStripMenuItem_Click);
            // 
            // magicToolStripMenuItem
            // 
            this.magicToolStripMenuItem.Name = "magicToolStripMenuItem";
            this.magicToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.magicToolStripMenuItem.Text = "Magic";
            this.magicToolStripMenuItem.Click += new System.EventHandler(this.magicToolStripMenuItem_Click);
            // 
            // tpSmarTag
            // 
            this.tpSmarTag.Location = new System.Drawing.Point(4, 22);
            this.tpSmarTag.Name = "tpSmarTag";
            this.tpSmarTag.Size = new System.Drawing.Size(655, 549);
            this.tpSmarTag.TabIndex = 2;
            this.tpSmarTag.Text = "Smart Tag";
            this.tpSmarTag.UseVisualStyleBackColor = true;
            // 
            // tpModel
            // 
            this.tpModel.Controls.Add(this.txbVtr2);
            this.tpModel.Controls.Add(this.txbVtr1);
            this.tpModel.Controls.Add(this.label17);
            this.tpModel.Controls.Add(this.label18);
            this.tpModel.Controls.Add(this.pnlEnv);
            this.tpModel.Controls.Add(this.pnlVal);
            this.tpModel.Controls.Add(this.pnlUtil);
            this.tpModel.Controls.Add(this.txbVUtil2);
            this.tpModel.Controls.Add(this.txbVRecords2);
            this.tpModel.Controls.Add(this.txbVUtil1);
            this.tpModel.Controls.Add(this.txbVRecords1);
            this.tpModel.Controls.Add(this.txbPeakU);
            this.tpModel.Controls.Add(this.tbNuElem);
            this.tpModel.Controls.Add(this.label7);
            this.tpModel.Controls.Add(this.label8);
            this.tpModel.Controls.Add(this.label16);
            this.tpModel.Controls.Add(this.label9);
            this.tpModel.Controls.Add(this.label6);
            this.tpModel.Controls.Add(this.label5);
            this.tpModel.Controls.Add(this.label15);
            this.tpModel.Controls.Add(this.label4);
            this.tpModel.Controls.Add(this.btnResetPeak);
            this.tpModel.Controls.Add(this.label3);
            this.tpModel.Controls.Add(this.label14);
            this.tpModel.Controls.Add(this.label12);
            this.tpModel.Controls.Add(this.label13);
            this.tpModel.Controls.Add(this.lblID);
            this.tpModel.Controls.Add(this.lblTag);
            this.tpModel.Controls.Add(this.lblCLXScope);
            this.tpModel.Controls.Add(this.label11);
            this.tpModel.Controls.Add(this.label10);
            this.tpModel.Controls.Add(this.lblPrcFull);
            this.tpModel.Controls.Add(this.label1);
            this.tpModel.Controls.Add(this.trv_Model);
            this.tpModel.Location = new System.Drawing.Point(4, 22);
            this.tpModel.Name = "tpModel";
            this.tpModel.Padding = new System.Windows.Forms.Padding(3);
            this.tpModel.Size = new System.Drawing.Size(655, 549);
            this.tpModel.TabIndex = 0;
            this.tpModel.Text = "Model";
            this.tpModel.UseVisualStyleBackColor = true;
            // 
            // txbVtr2
            // 
            this.txbVtr2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txbVtr2.BackColor = System.Drawing.Color.White;
            this.txbVtr2.Enabled = false;
            this.txbVtr2.Location = new System.Drawing.Point(599, 343);
            this.txbVtr2.Name = "txbVtr2";
            this.txbVtr2.Size = new System.Drawing.Size(44, 20);
            this.txbVtr2.TabIndex = 33;
            // 
            // txbVtr1
            // 
            this.txbVtr1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txbVtr1.BackColor = System.Drawing.Color.White;
            this.txbVtr1.Enabled = false;
            this.txbVtr1.Location = new System.Drawing.Point(470, 343);
            this.txbVtr1.Name = "txbVtr1";
            this.txbVtr1.Size = new System.Drawing.Size(44, 20);
            this.txbVtr1.TabIndex = 31;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(524, 346);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 13);
            this.label17.TabIndex = 32;
            this.label17.Text = "Tra/Sec";
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(395, 346);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(47, 13);
            this.label18.TabIndex = 30;
            this.label18.Text = "Tra/Sec";
            // 
            // pnlEnv
            // 
            this.pnlEnv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEnv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEnv.Controls.Add(this.panel4);
            this.pnlEnv.Location = new System.Drawing.Point(579, 416);
            this.pnlEnv.Name = "pnlEnv";
            this.pnlEnv.Size = new System.Drawing.Size(25, 100);
            this.pnlEnv.TabIndex = 29;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Location = new System.Drawing.Point(0, 50);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(25, 50);
            this.panel4.TabIndex = 31;
            // 
            // pnlVal
            // 
            this.pnlVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlVal.Controls.Add(this.panel2);
            this.pnlVal.Location = new System.Drawing.Point(491, 415);
            this.pnlVal.Name = "pnlVal";
            this.pnlVal.Size = new System.Drawing.Size(25, 100);
            this.pnlVal.TabIndex = 29;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(0, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(25, 50);
            this.panel2.TabIndex = 31;
            // 
            // pnlUtil
            // 
            this.pnlUtil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUtil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlUtil.Controls.Add(this.pnlFillU);
            this.pnlUtil.Location = new System.Drawing.Point(414, 415);
            this.pnlUtil.Name = "pnlUtil";
            this.pnlUtil.Size = new System.Drawing.Size(25, 100);
            this.pnlUtil.TabIndex = 29;
            // 
            // pnlFillU
            // 
            this.pnlFillU.BackColor = System.Drawing.Color.White;
            this.pnlFillU.Location = new System.Drawing.Point(0, 50);
            this.pnlFillU.Name = "pnlFillU";
            this.pnlFillU.Size = new System.Drawing.Size(25, 50);
            this.pnlFillU.TabIndex = 31;
            // 
            // txbVUtil2
            // 
            this.txbVUtil2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txbVUtil2.BackColor = System.Drawing.Color.White;
            this.txbVUtil2.Enabled = false;
            this.txbVUtil2.Location = new System.Drawing.Point(599, 317);
            this.txbVUtil2.Name = "txbVUtil2";
            this.txbVUtil2.Size = new System.Drawing.Size(44, 20);
            this.txbVUtil2.TabIndex = 28;
            // 
            // txbVRecords2
            // 
            this.txbVRecords2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txbVRecords2.BackColor = System.Drawing.Color.White;
            this.txbVRecords2.Enabled = false;
            this.txbVRecords2.Location = new System.Drawing.Point(599, 291);
            this.txbVRecords2.Name = "txbVRecords2";
            this.txbVRecords2.Size = new System.Drawing.Size(44, 20);
            this.txbVRecords2.TabIndex = 26;
            // 
            // txbVUtil1
            // 
            this.txbVUtil1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txbVUtil1.BackColor = System.Drawing.Color.White;
            this.txbVUtil1.Enabled = false;
            this.txbVUtil1.Location = new System.Drawing.Point(470, 317);
            this.txbVUtil1.Name = "txbVUtil1";
            this.txbVUtil1.Size = new System.Drawing.Size(44, 20);
            this.txbVUtil1.TabIndex = 23;
            // 
            // txbVRecords1
            // 
            this.txbVRecords1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txbVRecords1.BackColor = System.Drawing.Color.White;
            this.txbVRecords1.Enabled = false;
            this.txbVRecords1.Location = new System.Drawing.Point(470, 291);
            this.txbVRecords1.Name = "txbVRecords1";
            this.txbVRecords1.Size = new System.Drawing.Size(44, 20);
            this.txbVRecords1.TabIndex = 21;
            // 
            // txbPeakU
            // 
            this.txbPeakU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txbPeakU.BackColor = System.Drawing.Color.White;
            this.txbPeakU.Enabled = false;
            this.txbPeakU.Location = new System.Drawing.Point(470, 230);
            this.txbPeakU.Name = "txbPeakU";
            this.txbPeakU.Size = new System.Drawing.Size(44, 20);
            this.txbPeakU.TabIndex = 17;
            // 
            // tbNuElem
            // 
            this.tbNuElem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNuElem.BackColor = System.Drawing.Color.White;
            this.tbNuElem.Enabled = false;
            this.tbNuElem.Location = new System.Drawing.Point(503, 12);
            this.tbNuElem.Name = "tbNuElem";
            this.tbNuElem.Size = new System.Drawing.Size(44, 20);
            this.tbNuElem.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(524, 320);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 27;
            this.label7.Text = "Utilization";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(524, 294);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "Records";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(553, 518);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(71, 13);
            this.label16.TabIndex = 24;
            this.label16.Text = "Events Buffer";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(524, 272);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 13);
            this.label9.TabIndex = 24;
            this.label9.Text = "Values Buffer 2";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(395, 320);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Utilization";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(395, 294);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Records";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(470, 518);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 13);
            this.label15.TabIndex = 19;
            this.label15.Text = "Values Buffer";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(395, 272);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Values Buffer 1";
            // 
            // btnResetPeak
            // 
            this.btnResetPeak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetPeak.Location = new System.Drawing.Point(520, 228);
            this.btnResetPeak.Name = "btnResetPeak";
            this.btnResetPeak.Size = new System.Drawing.Size(75, 23);
            this.btnResetPeak.TabIndex = 18;
            this.btnResetPeak.Text = "Reset";
            this.btnResetPeak.UseVisualStyleBackColor = true;
            this.btnResetPeak.Click += new System.EventHandler(this.btnResetPeak_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(395, 233);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Peak (%)";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(395, 518);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(69, 13);
            this.label14.TabIndex = 14;
            this.label14.Text = "Utilization (%)";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(395, 177);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(121, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Logix Information Server";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(398, 129);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Reg ID";
            // 
            // lblID
            // 
            this.lblID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(452, 129);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(18, 13);
            this.lblID.TabIndex = 11;
            this.lblID.Text = "ID";
            // 
            // lblTag
            // 
            this.lblTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTag.AutoSize = true;
            this.lblTag.Location = new System.Drawing.Point(449, 107);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new System.Drawing.Size(57, 13);
            this.lblTag.TabIndex = 10;
            this.lblTag.Text = "Tag Name";
            this.lblTag.Click += new System.EventHandler(this.lblTag_Click);
            // 
            // lblCLXScope
            // 
            this.lblCLXScope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCLXScope.AutoSize = true;
            this.lblCLXScope.Location = new System.Drawing.Point(449, 85);
            this.lblCLXScope.Name = "lblCLXScope";
            this.lblCLXScope.Size = new System.Drawing.Size(51, 13);
            this.lblCLXScope.TabIndex = 9;
            this.lblCLXScope.Text = "Controller";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(395, 85);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Location";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(395, 61);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 13);
            this.label10.TabIndex = 7;
            this.label10.Text = "Selected Smart Tag";
            // 
            // lblPrcFull
            // 
            this.lblPrcFull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrcFull.AutoSize = true;
            this.lblPrcFull.Location = new System.Drawing.Point(553, 15);
            this.lblPrcFull.Name = "lblPrcFull";
            this.lblPrcFull.Size = new System.Drawing.Size(33, 13);
            this.lblPrcFull.TabIndex = 6;
            this.lblPrcFull.Text = "100%";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(395, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Number of Elements";
            // 
            // trv_Model
            // 
            this.trv_Model.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trv_Model.ContextMenuStrip = this.ctmsTree;
            this.trv_Model.ImageIndex = 0;
            this.trv_Model.ImageList = this.iml_Model;
            this.trv_Model.Location = new System.Drawing.Point(6, 6);
            this.trv_Model.Name = "trv_Model";
            this.trv_Model.SelectedImageIndex = 0;
            this.trv_Model.Size = new System.Drawing.Size(383, 537);
            this.trv_Model.TabIndex = 3;
            this.trv_Model.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trv_Model_NodeMouseClick);
            this.trv_Model.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trv_Model_NodeMouseDoubleClick);
            // 
            // ctmsTree
            // 
            this.ctmsTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addRootNodeToolStripMenuItem});
            this.ctmsTree.Name = "ctmsTree";
            this.ctmsTree.Size = new System.Drawing.Size(148, 26);
            // 
            // addRootNodeToolStripMenuItem
            // 
            this.addRootNodeToolStripMenuItem.Name = "addRootNodeToolStripMenuItem";
            this.addRootNodeToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.addRootNodeToolStripMenuItem.Text = "Add Root Node";
            this.addRootNodeToolStripMenuItem.Click += new System.EventHandler(this.addRootNodeToolStripMenuItem_Click);
            // 
            // tb_Master
            // 
            this.tb_Master.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Master.Controls.Add(this.tpModel);
            this.tb_Master.Controls.Add(this.tpSmarTag);
            this.tb_Master.Controls.Add(this.tpAOI);
            this.tb_Master.Location = new System.Drawing.Point(0, 29);
            this.tb_Master.Name = "tb_Master";
            this.tb_Master.SelectedIndex = 0;
            this.tb_Master.Size = new System.Drawing.Size(663, 575);
            this.tb_Master.TabIndex = 3;
            this.tb_Master.SelectedIndexChanged += new System.EventHandler(this.tb_Master_SelectedIndexChanged);
            // 
            // tpAOI
            // 
            this.tpAOI.Controls.Add(this.trvAOI);
            this.tpAOI.Location = new System.Drawing.Point(4, 22);
            this.tpAOI.Name = "tpAOI";
            this.tpAOI.Padding = new System.Windows.Forms.Padding(3);
            this.tpAOI.Size = new System.Drawing.Size(655, 549);
            this.tpAOI.TabIndex = 3;
            this.tpAOI.Text = "AOI";
            this.tpAOI.UseVisualStyleBackColor = true;
            // 
            // trvAOI
            // 
            this.trvAOI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trvAOI.ContextMenuStrip = this.ctmsTree;
            this.trvAOI.ImageIndex = 0;
            this.trvAOI.ImageList = this.iml_Model;
            this.trvAOI.Location = new System.Drawing.Point(8, 6);
            this.trvAOI.Name = "trvAOI";
            this.trvAOI.SelectedImageIndex = 0;
            this.trvAOI.Size = new System.Drawing.Size(644, 537);
            this.trvAOI.TabIndex = 4;
            this.trvAOI.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trv_Model_NodeMouseDoubleClick);
            // 
            // ctmsNode
            // 
            this.ctmsNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem});
            this.ctmsNode.Name = "ctmsTree";
            this.ctmsNode.Size = new System.Drawing.Size(94, 26);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nodeToolStripMenuItem,
            this.valueToolStripMenuItem,
            this.eventToolStripMenuItem,
            this.dINTToolStripMenuItem,
            this.stringToolStripMenuItem});
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.addToolStripMenuItem.Text = "Add";
            // 
            // nodeToolStripMenuItem
            // 
            this.nodeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("nodeToolStripMenuItem.Image")));
            this.nodeToolStripMenuItem.Name = "nodeToolStripMenuItem";
            this.nodeToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.nodeToolStripMenuItem.Text = "Node";
            this.nodeToolStripMenuItem.Click += new System.EventHandler(this.nodeToolStripMenuItem_Click);
            // 
            // valueToolStripMenuItem
            // 
            this.valueToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("valueToolStripMenuItem.Image")));
            this.valueToolStripMenuItem.Name = "valueToolStripMenuItem";
            this.valueToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.valueToolStripMenuItem.Text = "Real";
            this.valueToolStripMenuItem.Click += new System.EventHandler(this.valueToolStripMenuItem_Click);
            // 
            // eventToolStripMenuItem
            // 
            this.eventToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("eventToolStripMenuItem.Image")));
            this.eventToolStripMenuItem.Name = "eventToolStripMenuItem";
            this.eventToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.eventToolStripMenuItem.Text = "State";
            this.eventToolStripMenuItem.Click += new System.EventHandler(this.eventToolStripMenuItem_Click);
            // 
            // dINTToolStripMenuItem
            // 
            this.dINTToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dINTToolStripMenuItem.Image")));
            this.dINTToolStripMenuItem.Name = "dINTToolStripMenuItem";
            this.dINTToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.dINTToolStripMenuItem.Text = "DINT";
            this.dINTToolStripMenuItem.Click += new System.EventHandler(this.dINTToolStripMenuItem_Click);
            // 
            // stringToolStripMenuItem
            // 
            this.stringToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("stringToolStripMenuItem.Image")));
            this.stringToolStripMenuItem.Name = "stringToolStripMenuItem";
            this.stringToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.stringToolStripMenuItem.Text = "String";
            this.stringToolStripMenuItem.Click += new System.EventHandler(this.stringToolStripMenuItem_Click);
            // 
            // tmrCollect
            // 
            this.tmrCollect.Interval = 2000;
            this.tmrCollect.Tick += new System.EventHandler(this.tmrCollect_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(663, 623);
            this.Controls.Add(this.lbl_Mess);
            this.Controls.Add(this.tb_Master);
            this.Controls.Add(this.msMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMain;
            this.Name = "frmMain";
            this.Text = "Prototype";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tpModel.ResumeLayout(false);
            this.tpModel.PerformLayout();
            this.pnlEnv.ResumeLayout(false);
            this.pnlVal.ResumeLayout(false);
            this.pnlUtil.ResumeLayout(false);
            this.ctmsTree.ResumeLayout(false);
            this.tb_Master.ResumeLayout(false);
            this.tpAOI.ResumeLayout(false);
            this.ctmsNode.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ImageList iml_Model;
        private System.Windows.Forms.Panel pChild;
        private System.Windows.Forms.Label lbl_Mess;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.TabPage tpSmarTag;
        private System.Windows.Forms.TabPage tpModel;
        private System.Windows.Forms.TextBox txbVUtil2;
        private System.Windows.Forms.TextBox txbVRecords2;
        private System.Windows.Forms.TextBox txbVUtil1;
        private System.Windows.Forms.TextBox txbVRecords1;
        private System.Windows.Forms.TextBox txbPeakU;
        private System.Windows.Forms.TextBox tbNuElem;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnResetPeak;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.Label lblCLXScope;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblPrcFull;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabControl tb_Master;
        private System.Windows.Forms.ToolStripMenuItem modelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventToolStripMenuItem;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel pnlUtil;
        private System.Windows.Forms.Panel pnlFillU;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel pnlEnv;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnlVal;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txbVtr2;
        private System.Windows.Forms.TextBox txbVtr1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ContextMenuStrip ctmsTree;
        private System.Windows.Forms.ToolStripMenuItem addRootNodeToolStripMenuItem;
        internal System.Windows.Forms.TreeView trv_Model;
        internal System.Windows.Forms.ContextMenuStrip ctmsNode;
        private System.Windows.Forms.ToolStripMenuItem magicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collectDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem offToolStripMenuItem;
        private System.Windows.Forms.Timer tmrCollect;
        private System.Windows.Forms.TabPage tpAOI;
        internal System.Windows.Forms.TreeView trvAOI;
        private System.Windows.Forms.ToolStripMenuItem dINTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stringToolStripMenuItem;
    }
}
