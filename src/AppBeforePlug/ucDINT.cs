/*
 * A WinForms user control that adds a value element to a Logix project and a model tree, or edits
 * one that already exists. UpdateProgram and the program combo fill the program and routine lists
 * from controller XML exports. Add builds a rung from an L5X template by replacing text, imports
 * it into a program routine or an add-on instruction's Logic routine, and records a new cElement
 * under ParentNode. Update writes the edited settings back through CLXItem. The caller must set
 * lCLX, oProject, ParentNode, isAOI and AOIName before these run, and Update needs CLXItem, which
 * Add or the caller must set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace AppBeforePlug
{
    public class ucDINT : System.Windows.Forms.UserControl
    {
        // Create and Update Value Datatype Smart Tags

        private const RSLogix5000ServicesLib.lgxExportOptions ExportOpts = (RSLogix5000ServicesLib.lgxExportOptions)35800738;

        /// <summary>
        /// Chooses between the add-on instruction path and the program path in Add, picks the tab
        /// selected after Add or Update, and turns off Navigate in Disable.
        /// </summary>
        public bool isAOI;
        public int iExpInd = 0;

        /// <summary>
        /// Object path that the Navigate button passes to NavigateToObject.
        /// </summary>
        public string NavPath;
        /// <summary>
        /// Used in the AOI path as the program name in the template, in the import and navigate
        /// paths, and when NewDataItem builds CLXItem.
        /// </summary>
        public string AOIName;

        public RSLogix5000.Project oProject;
        public RSLogix5000ServicesLib.Controller lCLX;
        /// <summary>
        /// Set by Add through NewDataItem; Update reads and writes its RawValue, so it must not be
        /// null when Update runs.
        /// </summary>
        public RSLogix5000ServicesLib.DataItem CLXItem;
        /// <summary>
        /// Receives the status of each export call through its out parameter.
        /// </summary>
        RSLogix5000ServicesLib.lgxExportStatus E_Msg = RSLogix5000ServicesLib.lgxExportStatus.LgxExport_Failed;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Element the new element is attached under; Add reads its TagName, sProgram, iD, tree
        /// node and child list.
        /// </summary>
        internal cElement ParentNode;
        /// <summary>
        /// Element being shown: LoadNode reads it, Add replaces it with the new element, and Update
        /// writes into it.
        /// </summary>
        internal cElement ThisNode;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label lblTreeView;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txbEU;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox txbMul;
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

        public ucDINT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reverses SetTimeAndBits. An updateRate above zero selects one of the rate buttons, zero
        /// selects one of the parent buttons and a negative rate selects change only, while
        /// bHasTrigger picks the change variant; for example, 0.5 with a trigger checks Rate +
        /// Change. SelectedIndex = iSubType works only because the combo lists Value, Totalizer and
        /// State in the order GetSubType numbers them 0, 1 and 2.
        /// </summary>
        public void LoadNode()
        {
            txbSTName.Text = ThisNode.sName;
            txbRate.Text = ThisNode.updateRate.ToString();
            if (ThisNode.updateRate > 0)
            {
                if (ThisNode.bHasTrigger)
                { rbValueTrigger.Checked = true; }
                else
                { rbValue.Checked = true; }
            }
            else if (ThisNode.updateRate == 0)
            {
                if (ThisNode.bHasTrigger)
                { rbParentTrigger.Checked = true; }
                else
                { rbParent.Checked = true; }
            }
            else
            { rbTrigger.Checked = true; }
            txbEU.Text = ThisNode.sEU;
            txbMul.Text = ThisNode.dMul.ToString();
            cmbType.SelectedIndex = ThisNode.iSubType;
        }

        /// <summary>
        /// Exports every program and lists each Program element's Name attribute; the query reads
        /// Program nodes directly under the export root, not under the controller path that was
        /// exported.
        /// </summary>
        public void UpdateProgram()
        {
            XmlDocument olxFile = new XmlDocument();
            // Grab the Data we need from the L5X File

            olxFile.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program", ExportOpts, false, out E_Msg));
            cmbPrograms.Items.Clear();

            foreach (XmlNode oPrgNod in olxFile.SelectNodes("/RSLogix5000Content/Program"))
            {
                cmbPrograms.Items.Add(oPrgNod.Attributes["Name"].Value);
            }
            olxFile = null;
        }

        private void btnNavigate_Click(object sender, System.EventArgs e)
        {
            oProject.NavigateToObject(-1, NavPath, "Edit");
        }

        /// <summary>
        /// Switches the control to editing an existing element: tag, program, routine and Add are
        /// locked, while the name and Update stay open.
        /// </summary>
        internal void Disable()
        {
            txbTag.Enabled = false;
            txbSTName.Enabled = true;
            btnNavigate.Enabled = !isAOI;
            btnUpdate.Enabled = true;
            cmbPrograms.Enabled = false;
            cmbRoutine.Enabled = false;
            btnAdd.Enabled = false;
        }

        /// <summary>
        /// Lists the RLL routines of the selected program and selects the first one when there is
        /// any; the program name is placed between single quotes in the XPath.
        /// </summary>
        private void cmbPrograms_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            XmlDocument olxFile = new XmlDocument();

            olxFile.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.SelectedItem.ToString() + "']/Routines/Routine[@Type='RLL']", ExportOpts, false, out E_Msg));
            cmbRoutine.Items.Clear();

            foreach (XmlNode oRutnod in olxFile.SelectNodes("/RSLogix5000Content/Routine"))
            {
                cmbRoutine.Items.Add(oRutnod.Attributes["Name"].Value);
            }
            if (cmbRoutine.Items.Count > 0)
            { cmbRoutine.SelectedIndex = 0; }

            olxFile = null;
        }

        /// <summary>
        /// Maps the combo text to a number; any text other than the three names, such as a typed
        /// "Flow", gives 0, the same as "Value".
        /// </summary>
        private int GetSubType()
        {
            int iSubType = 0;

            switch (cmbType.Text)
            {
                case "Value":
                    iSubType = 0;
                    break;
                case "Totalizer":
                    iSubType = 1;
                    break;
                case "State":
                    iSubType = 2;
                    break;
            }

            return iSubType;
        }

        /// <summary>
        /// Sets the rate and the flags from the checked radio button: parent gives 0, change only
        /// gives -1, and the two rate options parse txbRate, which throws FormatException on text
        /// that is not a number. Flags are 131 for the change variants and 3 otherwise. If no
        /// button is checked, the caller's values are left as they were.
        /// </summary>
        private void SetTimeAndBits(ref double ValTime, ref int ValBits)
        {
            if (rbParent.Checked)
            {
                ValTime = 0;
                ValBits = 3;
            }
            else if (rbValue.Checked)
            {
                ValTime = System.Convert.ToDouble(txbRate.Text);
                ValBits = 3;
            }
            else if (rbParentTrigger.Checked)
            {
                ValTime = 0;
                ValBits = 131;
            }
            else if (rbValueTrigger.Checked)
            {
                ValTime = System.Convert.ToDouble(txbRate.Text);
                ValBits = 131;
            }
            else if (rbTrigger.Checked)
            {
                ValTime = -1;
                ValBits = 131;
            }
        }

        /// <summary>
        /// Creates the element: fills the template, saves it to Imp.xml, imports it, navigates to
        /// the rung, records the new cElement in the tree and the lists, and then creates CLXItem
        /// for it.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            XmlDocument olxFile = new XmlDocument();
            int iSubType = 0;
            String sRungData;
            double ValTime = 0;
            int ValBits = 3;
            string sParTag = ParentNode.TagName;

            this.Cursor = Cursors.WaitCursor;

            // The template is read from FolderPath; each "My..." placeholder below is replaced as
            // plain text across the whole document.
            olxFile.Load(GlobalFunctions.FolderPath + "\\Rung_DINT.L5X");
            sRungData = olxFile.InnerXml;

            // When the target program differs from the parent's program, the parent tag name gets
            // a leading backslash.
            if (cmbPrograms.Text != ParentNode.sProgram)
            { sParTag = "\\" + sParTag; }

            // Renames the program-context elements of the template to their add-on instruction
            // forms so that one template serves both targets; the routine is always "Logic".
            if (isAOI)
            {
                sRungData = sRungData.Replace("<Programs Use=\"Context\">", "<AddOnInstructionDefinitions Use=\"Context\">");
                sRungData = sRungData.Replace("</Programs>", "</AddOnInstructionDefinitions>");
                sRungData = sRungData.Replace("<Program Use=\"Context\"", "<AddOnInstructionDefinition Use=\"Context\"");
                sRungData = sRungData.Replace("</Program>", "</AddOnInstructionDefinition>");
                sRungData = sRungData.Replace("<Tags Use=\"Context\"", "<LocalTags Use=\"Context\"");
                sRungData = sRungData.Replace("</Tags>", "</LocalTags>");
                sRungData = sRungData.Replace("<Tag Name", "<LocalTag Name");
                sRungData = sRungData.Replace("</Tag>", "</LocalTag>");
                sRungData = sRungData.Replace("<Data Format=\"L5K\"", "<DefaultData Format=\"L5K\"");
                sRungData = sRungData.Replace("</Data>", "</DefaultData>");
                sRungData = sRungData.Replace("InfoServerPublicData", "Ref_InformationRegistry");
                sRungData = sRungData.Replace("MyProgramName", AOIName);
                sRungData = sRungData.Replace("MyRoutineName", "Logic");
            }
            else
            {
                sRungData = sRungData.Replace("MyProgramName", cmbPrograms.Text);
                sRungData = sRungData.Replace("MyRoutineName", cmbRoutine.Text);
            }

            sRungData = sRungData.Replace("MyParentTag", sParTag);
            sRungData = sRungData.Replace("MySmartTagName", txbTag.Text);
            // The name goes through StringClx3 with a limit of 40, and the engineering units with
            // a limit of 10.
            sRungData = sRungData.Replace("MySmartTagMName", GlobalFunctions.StringClx3(txbSTName.Text, 40));

            SetTimeAndBits(ref ValTime, ref ValBits);

            // The rate is divided by 0.001024 and rounded. For example, 1.0 gives 976.5625,
            // written as 977; parent gives 0; and change only gives -977.
            sRungData = sRungData.Replace("MySmartTagUpdateRate", Math.Round(ValTime / 0.001024).ToString());
            sRungData = sRungData.Replace("MySmartTagConfiguration", ValBits.ToString());

            sRungData = sRungData.Replace("MySmartTagEngUnits", GlobalFunctions.StringClx3(txbEU.Text, 10));
            sRungData = sRungData.Replace("MySmartTagMul", txbMul.Text);

            iSubType = GetSubType();
            sRungData = sRungData.Replace("MySmartTagSubType", iSubType.ToString());
            sRungData = sRungData.Replace("MySmartTagFunctions", "0");
            // Only an opening Rung tag that matches exactly, with Number="0", gets the typed rung
            // number, which is inserted as it stands.
            sRungData = sRungData.Replace("<Rung Use=\"Target\" Number=\"0\" Type=\"N\">", "<Rung Use=\"Target\" Number=\"" + txbRung.Text + "\" Type=\"N\">");

            RSLogix5000ServicesLib.lgxImportStatus ImpMsg = RSLogix5000ServicesLib.lgxImportStatus.lgxImport_NoErrors;

            olxFile.InnerXml = sRungData;
            // Both import branches read this saved file.
            olxFile.Save(GlobalFunctions.FolderPath + "\\Imp.xml");

            cElement temEl = new cElement();
            temEl.iParent = ParentNode.iD;
            temEl.iType = 2;
            temEl.iSubType = iSubType;
            temEl.sEU = txbEU.Text;
            temEl.sName = txbSTName.Text;
            temEl.bHasTrigger = (ValBits == 131);
            // Stores the rate rounded to whole steps. For example, 1.0 becomes 977 × 0.001024 =
            // 1.000448.
            temEl.updateRate = System.Convert.ToInt32(ValTime / 0.001024) * 0.001024;
            temEl.TagName = txbTag.Text;

            temEl.dMul = System.Convert.ToDouble(txbMul.Text);

            if (isAOI)
            {
                lCLX.ImportXMLFromFile(0, "/RSLogix5000Content/Controller/AddOnInstructionDefinitions/AddOnInstructionDefinition[@Name='" + AOIName + "']/Routines/Routine[@Name='Logic']", GlobalFunctions.FolderPath + "\\Imp.xml", RSLogix5000ServicesLib.lgxImportOptions.lgxImport_Default, GlobalFunctions.FolderPath + "\\Output.txt", false, out ImpMsg);
                oProject.NavigateToObject(0, "/RSLogix5000Content/Controller/AddOnInstructionDefinitions/AddOnInstructionDefinition[@Name='" + AOIName + "']/Routines/Routine[@Name='Logic']/RLLContent/Rung[@Number='" + txbRung.Text + "']", "Edit");

                // The new iD is one more than the current count of the list the element joins, so
                // AOI and program elements are numbered separately.
                temEl.iD = Program.NewForm.lAOITemEls.Count + 1;
                GlobalFunctions.SetTreeNode(temEl);

                ParentNode.oTreeNode.Nodes.Add(temEl.oTreeNode);
                Program.NewForm.lAOITemEls.Add(temEl);
            }
            else
            {
                // Above version 19 the rungs are partly imported at the rung number parsed from
                // txbRung, leaving edits in place; at 19 or below the whole file is imported into
                // the routine.
                if (GlobalFunctions.CLXVersion > 19)
                {
                    lCLX.PartialImportRungsFromL5XFile(0, "Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']", GlobalFunctions.FolderPath + "\\Imp.xml", int.Parse(txbRung.Text), 0, RSLogix5000ServicesLib.lgxPartialImportOptions.lgxPartialImportOptions_LeaveEdits, GlobalFunctions.FolderPath + "\\Output.txt", "", false, out ImpMsg);
                }
                else
                {
                    lCLX.ImportXMLFromFile(0, "Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']", GlobalFunctions.FolderPath + "\\Imp.xml", RSLogix5000ServicesLib.lgxImportOptions.lgxImport_Default, GlobalFunctions.FolderPath + "\\Output.txt", false, out ImpMsg);
                }

                oProject.NavigateToObject(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']/RLLContent/Rung[@Number='" + txbRung.Text + "']", "Edit");

                // After the import the tag is exported again to read its UId attribute, which is
                // parsed as hex; for example, "1A" becomes 26.
                olxFile.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Tags/Tag[@Name='" + txbTag.Text + "']", ExportOpts, false, out E_Msg));

                int iUID = int.Parse(olxFile.SelectSingleNode("/RSLogix5000Content/Tag").Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber);

                temEl.sProgram = cmbPrograms.Text;
                temEl.UID = iUID;
                temEl.iD = Program.NewForm.lTemEls.Count + 1;
                GlobalFunctions.SetTreeNode(temEl);

                ParentNode.oTreeNode.Nodes.Add(temEl.oTreeNode);
                Program.NewForm.lTemEls.Add(temEl);
            }
            ParentNode.lChildrens.Add(temEl);
            // The new child is added and then the parent's children are sorted by SortChildren.
            GlobalFunctions.SortChildren(ParentNode, true);
            if (!isAOI)
            { oProject.NavigateToObject(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']/RLLContent/Rung[@Number='" + txbRung.Text + "']", "Edit"); }
            ThisNode = temEl;
            // CLXItem is created only once ThisNode points at the new element, because Update
            // relies on both.
            CLXItem = GlobalFunctions.NewDataItem(lCLX, ThisNode, AOIName);

            Disable();
            // Parent.Parent is cast to TabControl, so the control must sit on a page of a
            // TabControl or the cast throws; AOI selects tab 2 and programs select tab 0.
            if (isAOI)
            {
                ((TabControl)Parent.Parent).SelectedIndex = 2; //AOI Tab
            }
            else
            {
                ((TabControl)Parent.Parent).SelectedIndex = 0;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Applies the form fields to ThisNode and writes them to the controller. Unlike Add, the
        /// rate is stored as entered, without rounding to steps.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            double ValTime = 0;
            int ValBits = 3;
            this.Cursor = Cursors.WaitCursor;

            SetTimeAndBits(ref ValTime, ref ValBits);

            ThisNode.sName = txbSTName.Text;
            ThisNode.bHasTrigger = (ValBits == 131);
            ThisNode.updateRate = ValTime;
            ThisNode.iSubType = GetSubType();
            ThisNode.sEU = txbEU.Text;
            ThisNode.dMul = System.Convert.ToDouble(txbMul.Text);

            // Reads the raw integer array, lets PopClxTag fill it from ThisNode, then writes it
            // back in Both mode.
            int[] CLXdata = (int[])CLXItem.RawValue;
            GlobalFunctions.PopClxTag(ThisNode, ref CLXdata);
            CLXItem.WriteRawValue(CLXdata, RSLogix5000ServicesLib.lgxWriteMode.lgxWriteMode_Both);

            // The tree label is rebuilt from the name plus the BreakTime text, so it shows the new
            // settings.
            ThisNode.oTreeNode.Text = ThisNode.sName + GlobalFunctions.BreakTime(ThisNode);

            Disable();
            if (isAOI)
            {
                ((TabControl)Parent.Parent).SelectedIndex = 2; //AOI Tab
            }
            else
            {
                ((TabControl)Parent.Parent).SelectedIndex = 0;
            }
            this.Cursor = Cursors.Default;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer
            // call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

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
            this.txbMul = new System.Windows.Forms.TextBox();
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
            "Totalizer",
            "State"});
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
            this.label5.Text = "Mul Value";
            // 
            // txbMul
            // 
            this.txbMul.Location = new System.Drawing.Point(293, 238);
            this.txbMul.MaxLength = 40;
            this.txbMul.Name = "txbMul";
            this.txbMul.Size = new System.Drawing.Size(100, 20);
            this.txbMul.TabIndex = 9;
            this.txbMul.Text = "1";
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
            this.btnUpdate.Location = new System.Drawing.Point(389, 314);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 73;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // ucDINT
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
            this.Controls.Add(this.txbMul);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txbEU);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblTreeView);
            this.Controls.Add(this.label2);
            this.Name = "ucDINT";
            this.Size = new System.Drawing.Size(619, 549);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
