/*
 * A WinForms control for viewing, adding and editing one node of a model tree whose nodes live as
 * tags in a Logix controller project. LoadNode copies a cElement into the controls. btnAdd_Click
 * fills an L5X rung template with the entered values, imports it into a program routine or an
 * add-on instruction's Logic routine, and links a new cElement into the tree. btnUpdate_Click
 * writes the edited settings back into the existing tag through CLXItem. The shared fields (lCLX,
 * oProject, ParentNode, ThisNode, isAOI, AOIName, iParent) must be set before these methods run,
 * and GetInfoTypes must fill the list before LoadNode or GetFunctions can see any item.
 */
using System;
using System.Windows.Forms;
using RSLogix5000;
using RSLogix5000ServicesLib;
using System.Xml;
using static System.Math;
using Convert = System.Convert;
using Controller = RSLogix5000ServicesLib.Controller;

namespace AppBeforePlug
{
    public partial class ucNode : UserControl
    {
        public bool isAOI;
        public int iExpInd;
        public string NavPath;
        public string AOIName;
        public Project oProject;
        public Controller lCLX;
        public DataItem CLXItem;
        /// <summary>
        /// Node under which btnAdd_Click attaches the new element; its TagName and sProgram decide
        /// the parent reference written into the rung.
        /// </summary>
        internal cElement ParentNode;
        /// <summary>
        /// Node being shown or edited; btnAdd_Click replaces it with the element it creates.
        /// </summary>
        internal cElement ThisNode;
        /// <summary>
        /// A value of -1 marks a top-level node, which has no parent tag and is added directly
        /// under the tree's root.
        /// </summary>
        public int iParent;
        /// <summary>
        /// Receives the status of each ExportXMLToString call; the value is not read anywhere in
        /// this class.
        /// </summary>
        lgxExportStatus E_Msg = lgxExportStatus.LgxExport_Failed;

        public ucNode()
        {
            InitializeComponent();
        }

        public void GetInfoTypes()
        {
            // Items keep the order of GlobalFunctions.lInfoTypes, and LoadNode relies on that
            // order when it maps bits to item indexes.
            foreach (InfoType i in GlobalFunctions.lInfoTypes)
                clbInfoTypes.Items.Add(i);
        }

        public void LoadNode()
        {
            txbSTName.Text = ThisNode.sName;
            txbRate.Text = ThisNode.updateRate.ToString();
            // The sign of updateRate selects the mode: positive is a rate, zero follows the
            // parent, and negative means trigger only, matching the -1 that SetTimeAndBits stores.
            if (ThisNode.updateRate > 0)
            {
                if (ThisNode.bHasTrigger)
                    rbValueTrigger.Checked = true;
                else
                    rbValue.Checked = true;
            }
            else if (ThisNode.updateRate == 0)
            {
                if (ThisNode.bHasTrigger)
                    rbParentTrigger.Checked = true;
                else
                    rbParent.Checked = true;
            }
            else
                rbTrigger.Checked = true;

            // Checks item x when bit x of iFunction is set. For 5 (binary 101): x=0 gives 5%2=1,
            // checked, i becomes 4; x=1 gives 4%4=0, unchecked; x=2 gives 4%8=4, checked, i
            // becomes 0.
            int i = ThisNode.iFunction;
            for (int x = 0; x < clbInfoTypes.Items.Count; x++)
            {
                if ((i% Pow(2, x + 1)) > 0)
                    clbInfoTypes.SetItemCheckState(x, CheckState.Checked);
                else
                    clbInfoTypes.SetItemCheckState(x, CheckState.Unchecked);
                // Removes the bits already tested so the next remainder only reflects bit x+1 and
                // higher.
                i -= (int)(i% Pow(2, x + 1));
            }
        }

        public void UpdateProgram()
        {
            XmlDocument oDoc = new XmlDocument();
            // The export returns each Program as a child of RSLogix5000Content, which is why the
            // query below selects /RSLogix5000Content/Program.
            oDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program", (lgxExportOptions)35800738, false, out E_Msg));
            cmbPrograms.Items.Clear();
            foreach (XmlNode Nod in oDoc.SelectNodes("/RSLogix5000Content/Program"))
                cmbPrograms.Items.Add(Nod.Attributes["Name"].Value);
            oDoc = null;
        }

        private void btnNavigate_Click(object sender, EventArgs e)
        {
            oProject.NavigateToObject(-1, NavPath, "Edit");
        }

        internal void Disable()
        {
            txbTag.Enabled = false;
            txbSTName.Enabled = true;
            // After a node exists, its tag, program, routine and rung are fixed, so only the model
            // name, rate and info types stay editable; navigation is only offered outside add-on
            // instructions.
            btnNavigate.Enabled = !isAOI;
            btnUpdate.Enabled = true;
            cmbPrograms.Enabled = false;
            cmbRoutine.Enabled = false;
            btnAdd.Enabled = false;
        }

        private void cmbPrograms_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmlDocument oDoc = new XmlDocument();
            // Only ladder (RLL) routines of the chosen program are listed, because the rung
            // template is ladder content.
            oDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.SelectedItem.ToString() + "']/Routines/Routine[@Type='RLL']", (lgxExportOptions)35800738, false, out E_Msg));
            cmbRoutine.Items.Clear();
            foreach (XmlNode Nod in oDoc.SelectNodes("/RSLogix5000Content/Routine"))
                cmbRoutine.Items.Add(Nod.Attributes["Name"].Value);
            // Selecting the first routine keeps cmbRoutine.Text from being empty when Add is
            // pressed right after choosing a program.
            if (cmbRoutine.Items.Count > 0)
                cmbRoutine.SelectedIndex = 0;
            oDoc = null;
        }

        private int GetFunctions()
        {
            int iRet = 0;
            // Builds the bit mask from each checked item's own iBit; checked items with iBit 0 and
            // 2 give 1 + 4 = 5.
            foreach (InfoType Inf in clbInfoTypes.CheckedItems)
                iRet += (int)Pow(2, Inf.iBit);
            return iRet;
        }

        private void SetTimeAndBits(ref double ValTime, ref int ValBits)
        {
            // A value of 35 is 3 plus bit 5 (32), and callers treat iBits == 35 as "has trigger".
            // If no option is checked, both ref values keep what the caller passed in.
            if (rbParent.Checked)
            {
                ValTime = 0;
                ValBits = 3;
            }
            else if (rbValue.Checked)
            {
                ValTime = Convert.ToDouble(txbRate.Text);
                ValBits = 3;
            }
            else if (rbParentTrigger.Checked)
            {
                ValTime = 0;
                ValBits = 35;
            }
            else if (rbValueTrigger.Checked)
            {
                ValTime = Convert.ToDouble(txbRate.Text);
                ValBits = 35;
            }
            else if (rbTrigger.Checked)
            {
                ValTime = -1;
                ValBits = 35;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            XmlDocument oDoc = new XmlDocument();
            // strPar starts as the parent's tag name and only gets a program prefix when the
            // parent lives in another program.
            string tmpStr, strPar = ParentNode.TagName;
            double updateRate = 0;
            int iBits = 3, iFunctions = 0;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            oDoc.Load(GlobalFunctions.FolderPath + "\\Rung_Node.L5X");
            tmpStr = oDoc.InnerXml;
            if (cmbPrograms.Text != ParentNode.sProgram)
                strPar = "\\" + ParentNode.sProgram + "." + strPar;

            if (isAOI)
            {
                // The template is written for a program routine; these replacements rename its
                // containers and tags to the add-on instruction forms (local tags, default data)
                // before the placeholders are filled.
                tmpStr = tmpStr.Replace("<Programs Use=\"Context\">", "<AddOnInstructionDefinitions Use=\"Context\">");
                tmpStr = tmpStr.Replace("</Programs>", "</AddOnInstructionDefinitions>");
                tmpStr = tmpStr.Replace("<Program Use=\"Context\"", "<AddOnInstructionDefinition Use=\"Context\"");
                tmpStr = tmpStr.Replace("</Program>", "</AddOnInstructionDefinition>");
                tmpStr = tmpStr.Replace("<Tags Use=\"Context\"", "<LocalTags Use=\"Context\"");
                tmpStr = tmpStr.Replace("</Tags>", "</LocalTags>");
                tmpStr = tmpStr.Replace("<Tag Name", "<LocalTag Name");
                tmpStr = tmpStr.Replace("</Tag>", "</LocalTag>");
                tmpStr = tmpStr.Replace("<Data Format=\"L5K\"", "<DefaultData Format=\"L5K\"");
                tmpStr = tmpStr.Replace("</Data>", "</DefaultData>");
                tmpStr = tmpStr.Replace("InfoServerPublicData", "Ref_InformationRegistry");
                tmpStr = tmpStr.Replace("MyProgramName", AOIName);
                tmpStr = tmpStr.Replace("MyRoutineName", "Logic");
                // A top-level node inside an add-on instruction takes its parent index from the
                // Inp_ParentRegistryIndex input, while a top-level program node uses the constant
                // 0.
                if(iParent == -1)
                    tmpStr = tmpStr.Replace("MyParentTag.Out_RegistryIndex", "Inp_ParentRegistryIndex");
                else
                    tmpStr = tmpStr.Replace("MyParentTag", strPar);
            }
            else
            {
                tmpStr = tmpStr.Replace("MyProgramName", cmbPrograms.Text);
                tmpStr = tmpStr.Replace("MyRoutineName", cmbRoutine.Text);
                if (iParent == -1)
                    tmpStr = tmpStr.Replace("MyParentTag.Out_RegistryIndex", "0");
                else
                    tmpStr = tmpStr.Replace("MyParentTag", strPar);
            }
            tmpStr = tmpStr.Replace("MySmartTagName", txbTag.Text);
            tmpStr = tmpStr.Replace("MySmartTagMName", GlobalFunctions.StringClx3(txbSTName.Text, 40));
            SetTimeAndBits(ref updateRate, ref iBits);
            // The rate is divided by 0.001024 and rounded: 1.024 gives 1000, 1 gives 977, and the
            // trigger-only -1 gives -977.
            tmpStr = tmpStr.Replace("MySmartTagUpdateRate", Round(updateRate / 0.001024).ToString());
            tmpStr = tmpStr.Replace("MySmartTagConfiguration", iBits.ToString());
            iFunctions = GetFunctions();
            tmpStr = tmpStr.Replace("MySmartTagFunctions", iFunctions.ToString());

            // Moves the template's rung 0 to the rung number typed by the user, so the navigation
            // below finds the same rung.
            tmpStr = tmpStr.Replace("<Rung Use=\"Target\" Number=\"0\" Type=\"N\">", "<Rung Use=\"Target\" Number=\"" + txbRung.Text + "\" Type=\"N\">");
            lgxImportStatus I_Msg = lgxImportStatus.lgxImport_NoErrors;
            oDoc.InnerXml = tmpStr;
            // The import calls below read the rung from this file, so it must be saved first.
            oDoc.Save(GlobalFunctions.FolderPath + "\\Imp.xml");

            cElement NewEl = new cElement();
            NewEl.iParent = ParentNode.iD;
            NewEl.iType = 0;
            NewEl.sName = txbSTName.Text;
            NewEl.bHasTrigger = (iBits == 35);
            NewEl.updateRate = updateRate;
            NewEl.iFunction = iFunctions;
            NewEl.TagName = txbTag.Text;
            NewEl.oTreeNode.ContextMenuStrip = Program.NewForm.ctmsNode;
            if (isAOI)
            {
                lCLX.ImportXMLFromFile(0, "/RSLogix5000Content/Controller/AddOnInstructionDefinitions/AddOnInstructionDefinition[@Name='" + AOIName + "']/Routines/Routine[@Name='Logic']", GlobalFunctions.FolderPath + "\\Imp.xml", lgxImportOptions.lgxImport_Default, GlobalFunctions.FolderPath + "\\Output.txt", false, out I_Msg);
                oProject.NavigateToObject(0, "/RSLogix5000Content/Controller/AddOnInstructionDefinitions/AddOnInstructionDefinition[@Name='" + AOIName + "']/Routines/Routine[@Name='Logic']/RLLContent/Rung[@Number='" + txbRung.Text + "']", "Edit");
                // The new id is the list count plus one, taken before the element is added to the
                // list.
                NewEl.iD = Program.NewForm.lAOITemEls.Count + 1;
                GlobalFunctions.SetTreeNode(NewEl);
                if(iParent == -1)
                    Program.NewForm.trvAOI.Nodes.Add(NewEl.oTreeNode);
                else
                    ParentNode.oTreeNode.Nodes.Add(NewEl.oTreeNode);

                Program.NewForm.lAOITemEls.Add(NewEl);
            }
            else
            {
                // Versions above 19 insert the rungs at the given rung index with a partial
                // import; older versions use a plain XML import of the routine.
                if (GlobalFunctions.CLXVersion > 19)
                    lCLX.PartialImportRungsFromL5XFile(0, "Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']", GlobalFunctions.FolderPath + "\\Imp.xml", Convert.ToInt32(txbRung.Text), 0, lgxPartialImportOptions.lgxPartialImportOptions_LeaveEdits, GlobalFunctions.FolderPath + "\\Output.txt", "", false, out I_Msg);
                else
                    lCLX.ImportXMLFromFile(0, "Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']", GlobalFunctions.FolderPath + "\\Imp.xml", lgxImportOptions.lgxImport_Default, GlobalFunctions.FolderPath + "\\Output.txt", false, out I_Msg);
                oProject.NavigateToObject(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']/RLLContent/Rung[@Number='" + txbRung.Text + "']", "Edit");
                // The tag created by the import is exported again to read its UId attribute, which
                // is stored in hexadecimal, so 1A becomes 26.
                oDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Tags/Tag[@Name='" + txbTag.Text + "']", (lgxExportOptions)35800738, false, out E_Msg));
                int u = int.Parse(oDoc.SelectSingleNode("/RSLogix5000Content/Tag").Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber);
                NewEl.sProgram = cmbPrograms.Text;
                NewEl.UID = u;
                NewEl.iD = Program.NewForm.lTemEls.Count + 1;
                GlobalFunctions.SetTreeNode(NewEl);
                if (iParent == -1)
                    Program.NewForm.trv_Model.Nodes.Add(NewEl.oTreeNode);
                else
                    ParentNode.oTreeNode.Nodes.Add(NewEl.oTreeNode);

                Program.NewForm.lTemEls.Add(NewEl);
            }

            ParentNode.lChildrens.Add(NewEl);
            // Top-level nodes have no parent in the tree to reorder, so sorting is skipped for
            // them.
            if(iParent != -1)
                GlobalFunctions.SortChildren(ParentNode, true);
            ThisNode = NewEl;
            // From here on the control edits the new node, so btnUpdate_Click works on it through
            // this data item.
            CLXItem = GlobalFunctions.NewDataItem(lCLX, ThisNode, AOIName);
            Disable();
            if (isAOI)
                (this.Parent.Parent as TabControl).SelectedIndex = 2;
            else
                (this.Parent.Parent as TabControl).SelectedIndex = 0;
            
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void txbRate_TextChanged(object sender, EventArgs e)
        {
            // Typing a rate other than 0 switches to rate mode unless rate-plus-trigger is already
            // chosen. rbNoValue setting the text to "0" does not trigger this switch, so the two
            // handlers do not undo each other.
            if (txbRate.Text != "0" && !rbValueTrigger.Checked)
                rbValue.Checked = true;
        }

        /// <summary>
        /// Attached to Parent, Parent + Trigger and Trigger Only, the modes that do not use a rate,
        /// so checking any of them resets the rate text to 0.
        /// </summary>
        private void rbNoValue(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
                txbRate.Text = "0";
        }

        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            double updateRate = 0;
            int iBits = 3;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            SetTimeAndBits(ref updateRate, ref iBits);
            ThisNode.sName = txbSTName.Text;
            ThisNode.bHasTrigger = (iBits == 35);
            ThisNode.updateRate = updateRate;
            ThisNode.iFunction = GetFunctions();
            
            // Reads the tag's current raw words, lets PopClxTag put the node's new values into
            // them, and writes the array back with both write modes, so words PopClxTag does not
            // change keep their current values.
            int[] Val = (int[])CLXItem.RawValue;
            GlobalFunctions.PopClxTag(ThisNode, ref Val);
            CLXItem.WriteRawValue(Val, lgxWriteMode.lgxWriteMode_Both);
            // The tree label is rebuilt from the new name plus the text BreakTime produces for the
            // node.
            ThisNode.oTreeNode.Text = ThisNode.sName + GlobalFunctions.BreakTime(ThisNode);
            Disable();
            if (isAOI)
                (this.Parent.Parent as TabControl).SelectedIndex = 2;
            else
                (this.Parent.Parent as TabControl).SelectedIndex = 0;

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
}
