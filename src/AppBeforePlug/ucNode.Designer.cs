namespace AppBeforePlug
{
    partial class ucNode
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnAdd = new System.Windows.Forms.Button();
            this.txbRung = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbRoutine = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbPrograms = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnNavigate = new System.Windows.Forms.Button();
            this.txbSTName = new System.Windows.Forms.TextBox();
            this.txbTag = new System.Windows.Forms.TextBox();
            this.lblPathCode = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.rbValue = new System.Windows.Forms.RadioButton();
            this.rbParent = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTreeView = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txbRate = new System.Windows.Forms.TextBox();
            this.clbInfoTypes = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbParentTrigger = new System.Windows.Forms.RadioButton();
            this.rbValueTrigger = new System.Windows.Forms.RadioButton();
            this.rbTrigger = new System.Windows.Forms.RadioButton();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(470, 393);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 59;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txbRung
            // 
            this.txbRung.Location = new System.Drawing.Point(400, 395);
            this.txbRung.MaxLength = 40;
            this.txbRung.Name = "txbRung";
            this.txbRung.Size = new System.Drawing.Size(64, 20);
            this.txbRung.TabIndex = 58;
            this.txbRung.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(361, 398);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(33, 13);
            this.label13.TabIndex = 57;
            this.label13.Text = "Rung";
            // 
            // cmbRoutine
            // 
            this.cmbRoutine.FormattingEnabled = true;
            this.cmbRoutine.Location = new System.Drawing.Point(234, 395);
            this.cmbRoutine.Name = "cmbRoutine";
            this.cmbRoutine.Size = new System.Drawing.Size(121, 21);
            this.cmbRoutine.TabIndex = 56;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(182, 398);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 13);
            this.label12.TabIndex = 55;
            this.label12.Text = "Routine";
            // 
            // cmbPrograms
            // 
            this.cmbPrograms.FormattingEnabled = true;
            this.cmbPrograms.Location = new System.Drawing.Point(55, 395);
            this.cmbPrograms.Name = "cmbPrograms";
            this.cmbPrograms.Size = new System.Drawing.Size(121, 21);
            this.cmbPrograms.TabIndex = 54;
            this.cmbPrograms.SelectedIndexChanged += new System.EventHandler(this.cmbPrograms_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 398);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 13);
            this.label11.TabIndex = 53;
            this.label11.Text = "Program";
            // 
            // btnNavigate
            // 
            this.btnNavigate.Enabled = false;
            this.btnNavigate.Location = new System.Drawing.Point(197, 47);
            this.btnNavigate.Name = "btnNavigate";
            this.btnNavigate.Size = new System.Drawing.Size(75, 23);
            this.btnNavigate.TabIndex = 52;
            this.btnNavigate.Text = "Navigate";
            this.btnNavigate.UseVisualStyleBackColor = true;
            this.btnNavigate.Click += new System.EventHandler(this.btnNavigate_Click);
            // 
            // txbSTName
            // 
            this.txbSTName.Location = new System.Drawing.Point(87, 136);
            this.txbSTName.MaxLength = 40;
            this.txbSTName.Name = "txbSTName";
            this.txbSTName.Size = new System.Drawing.Size(125, 20);
            this.txbSTName.TabIndex = 51;
            // 
            // txbTag
            // 
            this.txbTag.Location = new System.Drawing.Point(66, 49);
            this.txbTag.MaxLength = 40;
            this.txbTag.Name = "txbTag";
            this.txbTag.Size = new System.Drawing.Size(125, 20);
            this.txbTag.TabIndex = 50;
            // 
            // lblPathCode
            // 
            this.lblPathCode.AutoSize = true;
            this.lblPathCode.Location = new System.Drawing.Point(3, 23);
            this.lblPathCode.Name = "lblPathCode";
            this.lblPathCode.Size = new System.Drawing.Size(46, 13);
            this.lblPathCode.TabIndex = 49;
            this.lblPathCode.Text = "Program";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(87, 13);
            this.label10.TabIndex = 48;
            this.label10.Text = "Location in Code";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 139);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 13);
            this.label9.TabIndex = 47;
            this.label9.Text = "Name in Model";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 46;
            this.label8.Text = "Tag Name";
            // 
            // rbValue
            // 
            this.rbValue.AutoSize = true;
            this.rbValue.Location = new System.Drawing.Point(4, 317);
            this.rbValue.Name = "rbValue";
            this.rbValue.Size = new System.Drawing.Size(48, 17);
            this.rbValue.TabIndex = 44;
            this.rbValue.TabStop = true;
            this.rbValue.Text = "Rate";
            this.rbValue.UseVisualStyleBackColor = true;
            // 
            // rbParent
            // 
            this.rbParent.AutoSize = true;
            this.rbParent.Location = new System.Drawing.Point(4, 294);
            this.rbParent.Name = "rbParent";
            this.rbParent.Size = new System.Drawing.Size(56, 17);
            this.rbParent.TabIndex = 43;
            this.rbParent.Text = "Parent";
            this.rbParent.UseVisualStyleBackColor = true;
            this.rbParent.CheckedChanged += new System.EventHandler(this.rbNoValue);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 267);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "Update By";
            // 
            // lblTreeView
            // 
            this.lblTreeView.AutoSize = true;
            this.lblTreeView.Location = new System.Drawing.Point(3, 110);
            this.lblTreeView.Name = "lblTreeView";
            this.lblTreeView.Size = new System.Drawing.Size(66, 13);
            this.lblTreeView.TabIndex = 32;
            this.lblTreeView.Text = "Parent\\Child";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Position in Model";
            // 
            // txbRate
            // 
            this.txbRate.Location = new System.Drawing.Point(66, 316);
            this.txbRate.MaxLength = 40;
            this.txbRate.Name = "txbRate";
            this.txbRate.Size = new System.Drawing.Size(125, 20);
            this.txbRate.TabIndex = 60;
            this.txbRate.Text = "0";
            this.txbRate.TextChanged += new System.EventHandler(this.txbRate_TextChanged);
            // 
            // clbInfoTypes
            // 
            this.clbInfoTypes.FormattingEnabled = true;
            this.clbInfoTypes.Location = new System.Drawing.Point(235, 136);
            this.clbInfoTypes.Name = "clbInfoTypes";
            this.clbInfoTypes.Size = new System.Drawing.Size(229, 94);
            this.clbInfoTypes.TabIndex = 62;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(232, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 63;
            this.label1.Text = "Information Type";
            // 
            // rbParentTrigger
            // 
            this.rbParentTrigger.AutoSize = true;
            this.rbParentTrigger.Location = new System.Drawing.Point(197, 294);
            this.rbParentTrigger.Name = "rbParentTrigger";
            this.rbParentTrigger.Size = new System.Drawing.Size(101, 17);
            this.rbParentTrigger.TabIndex = 64;
            this.rbParentTrigger.Text = "Parent + Trigger";
            this.rbParentTrigger.UseVisualStyleBackColor = true;
            this.rbParentTrigger.CheckedChanged += new System.EventHandler(this.rbNoValue);
            // 
            // rbValueTrigger
            // 
            this.rbValueTrigger.AutoSize = true;
            this.rbValueTrigger.Location = new System.Drawing.Point(197, 317);
            this.rbValueTrigger.Name = "rbValueTrigger";
            this.rbValueTrigger.Size = new System.Drawing.Size(93, 17);
            this.rbValueTrigger.TabIndex = 65;
            this.rbValueTrigger.Text = "Rate + Trigger";
            this.rbValueTrigger.UseVisualStyleBackColor = true;
            // 
            // rbTrigger
            // 
            this.rbTrigger.AutoSize = true;
            this.rbTrigger.Location = new System.Drawing.Point(197, 340);
            this.rbTrigger.Name = "rbTrigger";
            this.rbTrigger.Size = new System.Drawing.Size(82, 17);
            this.rbTrigger.TabIndex = 66;
            this.rbTrigger.Text = "Trigger Only";
            this.rbTrigger.UseVisualStyleBackColor = true;
            this.rbTrigger.CheckedChanged += new System.EventHandler(this.rbNoValue);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new System.Drawing.Point(389, 311);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 67;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // ucNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.rbTrigger);
            this.Controls.Add(this.rbValueTrigger);
            this.Controls.Add(this.rbParentTrigger);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.clbInfoTypes);
            this.Controls.Add(this.txbRate);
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
            this.Controls.Add(this.rbValue);
            this.Controls.Add(this.rbParent);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblTreeView);
            this.Controls.Add(this.label2);
            this.Name = "ucNode";
            this.Size = new System.Drawing.Size(619, 549);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnAdd;
        internal System.Windows.Forms.TextBox txbRung;
        private System.Windows.Forms.Label label13;
        internal System.Windows.Forms.ComboBox cmbRoutine;
        private System.Windows.Forms.Label label12;
        internal System.Windows.Forms.ComboBox cmbPrograms;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnNavigate;
        internal System.Windows.Forms.TextBox txbSTName;
        internal System.Windows.Forms.TextBox txbTag;
        internal System.Windows.Forms.Label lblPathCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.RadioButton rbValue;
        internal System.Windows.Forms.RadioButton rbParent;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label lblTreeView;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txbRate;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.CheckedListBox clbInfoTypes;
        internal System.Windows.Forms.RadioButton rbParentTrigger;
        internal System.Windows.Forms.RadioButton rbValueTrigger;
        internal System.Windows.Forms.RadioButton rbTrigger;
        private System.Windows.Forms.Button btnUpdate;
    }
}
