namespace AppBeforePlug
{
    partial class ucReal
    {
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label lblTreeView;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txbEU;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox txbMin;
        internal System.Windows.Forms.TextBox txbMax;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label lblPathCode;
        internal System.Windows.Forms.TextBox txbTag;
        internal System.Windows.Forms.TextBox txbSTName;
        private System.Windows.Forms.Button btnNavigate;
        internal System.Windows.Forms.ComboBox cmbPrograms;
        private System.Windows.Forms.Label label11;
        internal System.Windows.Forms.ComboBox cmbRoutine;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        internal System.Windows.Forms.TextBox txbRung;
        private System.Windows.Forms.Button btnAdd;
        internal System.Windows.Forms.RadioButton rbTrigger;
        internal System.Windows.Forms.RadioButton rbValueTrigger;
        internal System.Windows.Forms.RadioButton rbParentTrigger;
        internal System.Windows.Forms.TextBox txbRate;
        internal System.Windows.Forms.RadioButton rbValue;
        internal System.Windows.Forms.RadioButton rbParent;
        private System.Windows.Forms.Button btnUpdate;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.lblTreeView = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbEU = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbMin = new System.Windows.Forms.TextBox();
            this.txbMax = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblPathCode = new System.Windows.Forms.Label();
            this.txbTag = new System.Windows.Forms.TextBox();
            this.txbSTName = new System.Windows.Forms.TextBox();
            this.btnNavigate = new System.Windows.Forms.Button();
            this.cmbPrograms = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbRoutine = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txbRung = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.rbTrigger = new System.Windows.Forms.RadioButton();
            this.rbValueTrigger = new System.Windows.Forms.RadioButton();
            this.rbParentTrigger = new System.Windows.Forms.RadioButton();
            this.txbRate = new System.Windows.Forms.TextBox();
            this.rbValue = new System.Windows.Forms.RadioButton();
            this.rbParent = new System.Windows.Forms.RadioButton();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Position in Model";
            // 
            // lblTreeView
            // 
            this.lblTreeView.AutoSize = true;
            this.lblTreeView.Location = new System.Drawing.Point(3, 110);
            this.lblTreeView.Name = "lblTreeView";
            this.lblTreeView.Size = new System.Drawing.Size(66, 13);
            this.lblTreeView.TabIndex = 2;
            this.lblTreeView.Text = "Parent\\Child";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 215);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Value Type";
            // 
            // cmbType
            // 
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Value",
            "Totalizer"});
            this.cmbType.Location = new System.Drawing.Point(70, 212);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(121, 21);
            this.cmbType.TabIndex = 5;
            this.cmbType.Text = "Value";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(197, 215);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Engineering Units";
            // 
            // txbEU
            // 
            this.txbEU.Location = new System.Drawing.Point(293, 212);
            this.txbEU.MaxLength = 40;
            this.txbEU.Name = "txbEU";
            this.txbEU.Size = new System.Drawing.Size(100, 20);
            this.txbEU.TabIndex = 7;
            this.txbEU.Text = "%";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(197, 241);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Min Value";
            // 
            // txbMin
            // 
            this.txbMin.Location = new System.Drawing.Point(293, 238);
            this.txbMin.MaxLength = 40;
            this.txbMin.Name = "txbMin";
            this.txbMin.Size = new System.Drawing.Size(100, 20);
            this.txbMin.TabIndex = 9;
            this.txbMin.Text = "0.0";
            // 
            // txbMax
            // 
            this.txbMax.Location = new System.Drawing.Point(293, 264);
            this.txbMax.MaxLength = 40;
            this.txbMax.Name = "txbMax";
            this.txbMax.Size = new System.Drawing.Size(100, 20);
            this.txbMax.TabIndex = 11;
            this.txbMax.Text = "100.0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(197, 267);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Max Value";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 267);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Update By";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Tag Name";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 139);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Name in Model";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(87, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Location in Code";
            // 
            // lblPathCode
            // 
            this.lblPathCode.AutoSize = true;
            this.lblPathCode.Location = new System.Drawing.Point(3, 23);
            this.lblPathCode.Name = "lblPathCode";
            this.lblPathCode.Size = new System.Drawing.Size(46, 13);
            this.lblPathCode.TabIndex = 19;
            this.lblPathCode.Text = "Program";
            // 
            // txbTag
            // 
            this.txbTag.Location = new System.Drawing.Point(66, 49);
            this.txbTag.MaxLength = 40;
            this.txbTag.Name = "txbTag";
            this.txbTag.Size = new System.Drawing.Size(125, 20);
            this.txbTag.TabIndex = 20;
            // 
            // txbSTName
            // 
            this.txbSTName.Location = new System.Drawing.Point(87, 136);
            this.txbSTName.MaxLength = 40;
            this.txbSTName.Name = "txbSTName";
            this.txbSTName.Size = new System.Drawing.Size(125, 20);
            this.txbSTName.TabIndex = 21;
            // 
            // btnNavigate
            // 
            this.btnNavigate.Location = new System.Drawing.Point(197, 47);
            this.btnNavigate.Name = "btnNavigate";
            this.btnNavigate.Size = new System.Drawing.Size(75, 23);
            this.btnNavigate.TabIndex = 22;
            this.btnNavigate.Text = "Navigate";
            this.btnNavigate.UseVisualStyleBackColor = true;
            this.btnNavigate.Click += new System.EventHandler(this.btnNavigate_Click);
            // 
            // cmbPrograms
            // 
            this.cmbPrograms.FormattingEnabled = true;
            this.cmbPrograms.Location = new System.Drawing.Point(55, 379);
            this.cmbPrograms.Name = "cmbPrograms";
            this.cmbPrograms.Size = new System.Drawing.Size(121, 21);
            this.cmbPrograms.TabIndex = 24;
            this.cmbPrograms.SelectedIndexChanged += new System.EventHandler(this.cmbPrograms_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 382);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Program";
            // 
            // cmbRoutine
            // 
            this.cmbRoutine.FormattingEnabled = true;
            this.cmbRoutine.Location = new System.Drawing.Point(234, 379);
            this.cmbRoutine.Name = "cmbRoutine";
            this.cmbRoutine.Size = new System.Drawing.Size(121, 21);
            this.cmbRoutine.TabIndex = 26;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(182, 382);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 13);
            this.label12.TabIndex = 25;
            this.label12.Text = "Routine";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(361, 382);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(33, 13);
            this.label13.TabIndex = 27;
            this.label13.Text = "Rung";
            // 
            // txbRung
            // 
            this.txbRung.Location = new System.Drawing.Point(400, 379);
            this.txbRung.MaxLength = 40;
            this.txbRung.Name = "txbRung";
            this.txbRung.Size = new System.Drawing.Size(64, 20);
            this.txbRung.TabIndex = 28;
            this.txbRung.Text = "0";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(389, 429);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 29;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // rbTrigger
            // 
            this.rbTrigger.AutoSize = true;
            this.rbTrigger.Location = new System.Drawing.Point(201, 343);
            this.rbTrigger.Name = "rbTrigger";
            this.rbTrigger.Size = new System.Drawing.Size(86, 17);
            this.rbTrigger.TabIndex = 72;
            this.rbTrigger.Text = "Change Only";
            this.rbTrigger.UseVisualStyleBackColor = true;
            // 
            // rbValueTrigger
            // 
            this.rbValueTrigger.AutoSize = true;
            this.rbValueTrigger.Location = new System.Drawing.Point(201, 320);
            this.rbValueTrigger.Name = "rbValueTrigger";
            this.rbValueTrigger.Size = new System.Drawing.Size(97, 17);
            this.rbValueTrigger.TabIndex = 71;
            this.rbValueTrigger.Text = "Rate + Change";
            this.rbValueTrigger.UseVisualStyleBackColor = true;
            // 
            // rbParentTrigger
            // 
            this.rbParentTrigger.AutoSize = true;
            this.rbParentTrigger.Location = new System.Drawing.Point(201, 297);
            this.rbParentTrigger.Name = "rbParentTrigger";
            this.rbParentTrigger.Size = new System.Drawing.Size(105, 17);
            this.rbParentTrigger.TabIndex = 70;
            this.rbParentTrigger.Text = "Parent + Change";
            this.rbParentTrigger.UseVisualStyleBackColor = true;
            // 
            // txbRate
            // 
            this.txbRate.Location = new System.Drawing.Point(70, 319);
            this.txbRate.MaxLength = 40;
            this.txbRate.Name = "txbRate";
            this.txbRate.Size = new System.Drawing.Size(125, 20);
            this.txbRate.TabIndex = 69;
            this.txbRate.Text = "0";
            // 
            // rbValue
            // 
            this.rbValue.AutoSize = true;
            this.rbValue.Location = new System.Drawing.Point(8, 320);
            this.rbValue.Name = "rbValue";
            this.rbValue.Size = new System.Drawing.Size(48, 17);
            this.rbValue.TabIndex = 68;
            this.rbValue.TabStop = true;
            this.rbValue.Text = "Rate";
            this.rbValue.UseVisualStyleBackColor = true;
            // 
            // rbParent
            // 
            this.rbParent.AutoSize = true;
            this.rbParent.Location = new System.Drawing.Point(8, 297);
            this.rbParent.Name = "rbParent";
            this.rbParent.Size = new System.Drawing.Size(56, 17);
            this.rbParent.TabIndex = 67;
            this.rbParent.Text = "Parent";
            this.rbParent.UseVisualStyleBackColor = true;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new System.Drawing.Point(389, 320);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 73;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // ucReal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.rbTrigger);
            this.Controls.Add(this.rbValueTrigger);
            this.Controls.Add(this.rbParentTrigger);
            this.Controls.Add(this.txbRate);
            this.Controls.Add(this.rbValue);
            this.Controls.Add(this.rbParent);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txbRung);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmbRoutine);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbPrograms);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnNavigate);
            this.Controls.Add(this.txbSTName);
            this.Controls.Add(this.txbTag);
            this.Controls.Add(this.lblPathCode);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txbMax);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txbMin);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txbEU);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblTreeView);
            this.Controls.Add(this.label2);
            this.Name = "ucReal";
            this.Size = new System.Drawing.Size(619, 549);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
