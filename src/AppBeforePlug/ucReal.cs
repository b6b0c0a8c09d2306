/*
 * Adds a real-valued smart tag element to the controller project, or edits one that already
 * exists. The caller sets the public and internal fields, then calls either UpdateProgram, to
 * offer programs for a new element, or LoadNode, to show an existing one. Choosing a program fills
 * the routine list. Add fills placeholders in the Rung_Real.L5X template, imports the rung into
 * the chosen routine or the AOI's Logic routine, and records a new cElement in the tree and the
 * form's lists. Update writes edited settings back through CLXItem as raw values.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using RSLogix5000ServicesLib;
using RSLogix5000;

namespace AppBeforePlug
{
    public partial class ucReal : UserControl
    {
        /// <summary>
        /// When true, btnAdd rewrites the template into AOI definition elements and imports into
        /// routine Logic of AOIName; it also disables Navigate and selects tab 2 instead of tab 0.
        /// </summary>
        public bool isAOI;

        public int iExpInd;

        /// <summary>
        /// XPath opened by Navigate with context -1; the caller must set it.
        /// </summary>
        public string NavPath;

        /// <summary>
        /// Used only when isAOI is true, as the program name in the template and in the import and
        /// navigation XPaths; it is also passed to NewDataItem.
        /// </summary>
        public string AOIName;

        public RSLogix5000.Project oProject;

        /// <summary>
        /// Source of every export and import; it must be set before UpdateProgram, program
        /// selection or Add.
        /// </summary>
        public RSLogix5000ServicesLib.Controller lCLX;

        /// <summary>
        /// Set by btnAdd. btnUpdate reads and writes its raw value, so when Add has not run on this
        /// control, the caller must set it before Update.
        /// </summary>
        public RSLogix5000ServicesLib.DataItem CLXItem;

        /// <summary>
        /// Supplies the tag name, program, iD, tree node and child list under which a new element
        /// is placed.
        /// </summary>
        internal cElement ParentNode;

        /// <summary>
        /// Receives the status output of each export call.
        /// </summary>
        lgxExportStatus E_Msg = lgxExportStatus.LgxExport_Failed;

        /// <summary>
        /// LoadNode and btnUpdate read and write it; btnAdd replaces it with a new element.
        /// </summary>
        internal cElement ThisNode;

        public ucReal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ThisNode must be set first. The sign of updateRate picks the radio button, which
        /// reverses SetTimeAndBits: greater than 0 gives Rate, equal to 0 gives Parent, negative
        /// gives Change Only. bHasTrigger adds "+ Change" to the first two. For example, 2.048 with
        /// a trigger checks rbValueTrigger.
        /// </summary>
        public void LoadNode()
        {
            txbSTName.Text = ThisNode.sName;
            txbRate.Text = ThisNode.updateRate.ToString();

            if (ThisNode.updateRate > 0)
            {
                if (ThisNode.bHasTrigger)
                {
                    rbValueTrigger.Checked = true;
                }
                else
                {
                    rbValue.Checked = true;
                }
            }
            else if (ThisNode.updateRate == 0)
            {
                if (ThisNode.bHasTrigger)
                {
                    rbParentTrigger.Checked = true;
                }
                else
                {
                    rbParent.Checked = true;
                }
            }
            else
            {
                rbTrigger.Checked = true;
            }

            txbEU.Text = ThisNode.sEU;
            txbMin.Text = ThisNode.dMin.ToString();
            txbMax.Text = ThisNode.dMax.ToString();
            // iSubType must be 0 or 1, the indexes of the two designer items; any other value
            // makes this setter throw.
            cmbType.SelectedIndex = ThisNode.iSubType;
        }

        /// <summary>
        /// Exports every program and lists each Name attribute. The list is cleared first, so
        /// calling this again does not duplicate entries.
        /// </summary>
        public void UpdateProgram()
        {
            XmlDocument xDoc = new XmlDocument();

            xDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program",
                   (lgxExportOptions)35800738, false, out E_Msg));

            cmbPrograms.Items.Clear();
            foreach (XmlNode iNode in xDoc.SelectNodes("/RSLogix5000Content/Program"))
            {
                cmbPrograms.Items.Add(iNode.Attributes["Name"].Value);
            }
            xDoc = null;
        }

        private void btnNavigate_Click(object sender, EventArgs e)
        {
            oProject.NavigateToObject(-1, NavPath, "Edit");
        }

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
        /// The selected program name goes into the export XPath, so only ladder (RLL) routines of
        /// that program are listed. The first routine is selected so that cmbRoutine.Text is filled
        /// for Add. When a program has no such routines, the list stays empty.
        /// </summary>
        private void cmbPrograms_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmlDocument xDoc = new XmlDocument();

            xDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.SelectedItem + "']/Routines/Routine[@Type='RLL']",
                   (lgxExportOptions)35800738, false, out E_Msg));

            cmbRoutine.Items.Clear();
            foreach (XmlNode iNode in xDoc.SelectNodes("/RSLogix5000Content/Routine"))
            {
                cmbRoutine.Items.Add(iNode.Attributes["Name"].Value);
            }
            if (cmbRoutine.Items.Count > 0)
            {
                cmbRoutine.SelectedIndex = 0;
            }

            xDoc = null;
        }

        /// <summary>
        /// Maps the type text to a number: "Value" gives 0, "Totalizer" 1, "State" 2, and any other
        /// text 0. Only btnUpdate calls this.
        /// </summary>
        private int GetSubType()
        {
            int tmpValue = 0;
            switch (cmbType.Text)
            {
                case "Value":
                    tmpValue = 0;
                    break;

                case "Totalizer":
                    tmpValue = 1;
                    break;

                case "State":
                    tmpValue = 2;
                    break;
            }

            return tmpValue;
        }

        /// <summary>
        /// Translates the checked radio button into a time and a bit value. The trigger variants
        /// use 131, and bHasTrigger is later derived from exactly that value. Change Only uses time
        /// -1. If no button is checked, the caller's defaults (0 and 3) stay, which is the same as
        /// Parent. Both Rate options parse txbRate and throw on text that is not a number.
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
                ValTime = Convert.ToDouble(txbRate.Text);
                ValBits = 3;
            }
            else if (rbParentTrigger.Checked)
            {
                ValTime = 0;
                ValBits = 131;
            }
            else if (rbValueTrigger.Checked)
            {
                ValTime = Convert.ToDouble(txbRate.Text);
                ValBits = 131;
            }
            else if (rbTrigger.Checked)
            {
                ValTime = -1;
                ValBits = 131;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            XmlDocument xDoc = new XmlDocument();
            int iSubTpye = 0;
            string tmpIn;

            double ValTime = 0;
            int ValBits = 3;

            // The parent's tag name gets a leading backslash when the target program differs from
            // the parent's program; for example, parent "Tank1" in another program becomes
            // "\Tank1".
            string tmpParent = ParentNode.TagName;

            this.Cursor = Cursors.WaitCursor;

            // The template is edited as raw text, so every placeholder occurrence is replaced, and
            // every tag rename in the AOI branch must match the template's exact spelling.
            xDoc.Load(GlobalFunctions.FolderPath + "\\Rung_Real.L5X");

            tmpIn = xDoc.InnerXml;
            if (cmbPrograms.Text != ParentNode.sProgram)
            {
                tmpParent = "\\" + tmpParent;
            }

            // Renames program-level elements to their AOI definition equivalents so the same
            // template serves both cases; the routine is always Logic.
            if (isAOI)
            {
                tmpIn = tmpIn.Replace("<Programs Use=\"Context\">", "<AddOnInstructionDefinitions Use=\"Context\">");
                tmpIn = tmpIn.Replace("</Programs>", "</AddOnInstructionDefinitions>");
                tmpIn = tmpIn.Replace("<Program Use=\"Context\"", "<AddOnInstructionDefinition Use=\"Context\"");
                tmpIn = tmpIn.Replace("</Program>", "</AddOnInstructionDefinition>");
                tmpIn = tmpIn.Replace("<Tags Use=\"Context\"", "<LocalTags Use=\"Context\"");
                tmpIn = tmpIn.Replace("</Tags>", "</LocalTags>");
                tmpIn = tmpIn.Replace("<Tag Name", "<LocalTag Name");
                tmpIn = tmpIn.Replace("</Tag>", "</LocalTag>");
                tmpIn = tmpIn.Replace("<Data Format=\"L5K\"", "<DefaultData Format=\"L5K\"");
                tmpIn = tmpIn.Replace("</Data>", "</DefaultData>");
                tmpIn = tmpIn.Replace("InfoServerPublicData", "Ref_InformationRegistry");
                
                tmpIn = tmpIn.Replace("MyProgramName", AOIName);
                tmpIn = tmpIn.Replace("MyRoutineName", "Logic");
            }
            else
            {
                tmpIn = tmpIn.Replace("MyProgramName", cmbPrograms.Text);
                tmpIn = tmpIn.Replace("MyRoutineName", cmbRoutine.Text);
            }
            tmpIn = tmpIn.Replace("MyParentTag", tmpParent);
            tmpIn = tmpIn.Replace("MySmartTagName", txbTag.Text);
            // The element name is passed through StringClx3 with 40, and the units at 686 with 10,
            // before insertion.
            tmpIn = tmpIn.Replace("MySmartTagMName", GlobalFunctions.StringClx3(txbSTName.Text, 40));

            SetTimeAndBits(ref ValTime, ref ValBits);

            // The time becomes a whole count of 0.001024 steps: 1.0 / 0.001024 = 976.5625, which
            // rounds to 977. Parent gives 0, and Change Only gives -977.
            tmpIn = tmpIn.Replace("MySmartTagUpdateRate", Math.Round(ValTime / 0.001024).ToString());
            tmpIn = tmpIn.Replace("MySmartTagConfiguration", ValBits.ToString());
            tmpIn = tmpIn.Replace("MySmartTagEngUnits", GlobalFunctions.StringClx3(txbEU.Text, 10));
            tmpIn = tmpIn.Replace("MySmartTagMin", txbMin.Text);
            tmpIn = tmpIn.Replace("MySmartTagMax", txbMax.Text);

            // Any text other than "Value" or "Totalizer" keeps subtype 0.
            switch (cmbType.Text)
            {
                case "Value":
                    iSubTpye = 0;
                    break;

                case "Totalizer":
                    iSubTpye = 1;
                    break;
            }

            tmpIn = tmpIn.Replace("MySmartTagFunctions", "0");
            tmpIn = tmpIn.Replace("MySmartTagSubType", iSubTpye.ToString());
            // Replaces the template's rung number 0 with the user's rung; this works only while
            // the template contains exactly this attribute text.
            tmpIn = tmpIn.Replace("<Rung Use=\"Target\" Number=\"0\" Type=\"N\">", "<Rung Use=\"Target\" Number=\"" + txbRung.Text + "\" Type=\"N\">");

            lgxImportStatus E_Importstatus = lgxImportStatus.lgxImport_NoErrors;

            // Reparsing makes a malformed result throw here, before Imp.xml is written for the
            // import calls.
            xDoc.InnerXml = tmpIn;

            xDoc.Save(GlobalFunctions.FolderPath + "\\Imp.xml");

            ThisNode = new cElement();
            ThisNode.iParent = ParentNode.iD;
            ThisNode.iType = 1;
            ThisNode.iSubType = iSubTpye;
            ThisNode.sEU = txbEU.Text;
            ThisNode.sName = txbSTName.Text;
            ThisNode.bHasTrigger = ValBits == 131;
            // Stores the rate snapped to the written step count: Convert.ToInt32(976.5625) = 977,
            // and 977 × 0.001024 = 1.000448.
            ThisNode.updateRate = System.Convert.ToInt32(ValTime / 0.001024) * 0.001024;
            ThisNode.TagName = txbTag.Text;
            // Min and Max are parsed before any import, so text that is not a number throws before
            // the project is changed.
            ThisNode.dMax = Convert.ToDouble(txbMax.Text);
            ThisNode.dMin = Convert.ToDouble(txbMin.Text);

            if (isAOI)
            {
                lCLX.ImportXMLFromFile(0,
                    "/RSLogix5000Content/Controller/AddOnInstructionDefinitions/AddOnInstructionDefinition[@Name='" + AOIName + "']/Routines/Routine[@Name='Logic']",
                    GlobalFunctions.FolderPath + "\\Imp.xml",
                    lgxImportOptions.lgxImport_Default,
                    GlobalFunctions.FolderPath + "\\Output.txt", false, out E_Importstatus);

                oProject.NavigateToObject(0,
                    "/RSLogix5000Content/Controller/AddOnInstructionDefinitions/AddOnInstructionDefinition[@Name='" + AOIName + "']/Routines/Routine[@Name='Logic']/RLLContent/Rung[@Number='" + txbRung.Text + "']",
                    "Edit");

                // The new iD is one more than the current list count (4 elements give 5). It is
                // set before SetTreeNode and before the element is appended.
                ThisNode.iD = Program.NewForm.lAOITemEls.Count + 1;
                GlobalFunctions.SetTreeNode(ThisNode);

                ParentNode.oTreeNode.Nodes.Add(ThisNode.oTreeNode);

                Program.NewForm.lAOITemEls.Add(ThisNode);
            }
            else
            {
                // Controller versions above 19 insert rungs at the given position with a partial
                // import; older versions use a full XML import into the routine.
                if (GlobalFunctions.CLXVersion > 19)
                {
                    lCLX.PartialImportRungsFromL5XFile(0, "Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']",
                                                       GlobalFunctions.FolderPath + "\\Imp.xml",
                                                       Convert.ToInt32(txbRung.Text), 0,
                                                       lgxPartialImportOptions.lgxPartialImportOptions_LeaveEdits,
                                                       GlobalFunctions.FolderPath + "\\Output.txt", "", false,
                                                       out E_Importstatus);
                }
                else
                {
                    lCLX.ImportXMLFromFile(0, "Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']",
                                           GlobalFunctions.FolderPath + "\\Imp.xml",
                                           lgxImportOptions.lgxImport_Default,
                                           GlobalFunctions.FolderPath + "\\Output.txt",
                                           false, out E_Importstatus);
                }

                oProject.NavigateToObject(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']/RLLContent/Rung[@Number='" + txbRung.Text + "']", "Edit");

                // Reads the imported tag back to get its UId, which is parsed as hexadecimal ("1A"
                // gives 26). If the tag is not found, SelectSingleNode returns null and the next
                // line throws.
                xDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Tags/Tag[@Name='" + txbTag.Text + "']",
                   (lgxExportOptions)35800738, false, out E_Msg));

                int tmpUID = int.Parse(xDoc.SelectSingleNode("/RSLogix5000Content/Tag").Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber);

                ThisNode.sProgram = cmbPrograms.Text;
                ThisNode.UID = tmpUID;
                ThisNode.iD = Program.NewForm.lTemEls.Count + 1;
                GlobalFunctions.SetTreeNode(ThisNode);

                ParentNode.oTreeNode.Nodes.Add(ThisNode.oTreeNode);

                Program.NewForm.lTemEls.Add(ThisNode);
            }
            // The element is added to the parent's children before sorting, so the sort includes
            // it.
            ParentNode.lChildrens.Add(ThisNode);

            GlobalFunctions.SortChildren(ParentNode, true);

            if (!isAOI)
            {
                oProject.NavigateToObject(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']/RLLContent/Rung[@Number='" + txbRung .Text+ "']", "Edit");
            }
            // Creates the data item that btnUpdate later reads and writes.
            CLXItem = GlobalFunctions.NewDataItem(lCLX, ThisNode, AOIName);

            Disable();

            // Assumes the control sits on a page inside a TabControl, two parents up; the cast
            // throws otherwise.
            if (isAOI)
            {
                ((TabControl)this.Parent.Parent).SelectedIndex = 2;
            }
            else
            {
                ((TabControl)this.Parent.Parent).SelectedIndex = 0;
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Requires ThisNode and CLXItem. Unlike Add, it stores the rate as entered rather than
        /// snapped to 0.001024 steps, and it maps the type through GetSubType.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            double ValTime = 0;
            int ValBits = 3;
            this.Cursor = Cursors.WaitCursor;

            SetTimeAndBits(ref ValTime, ref ValBits);

            ThisNode.sName = txbSTName.Text;
            ThisNode.bHasTrigger = ValBits == 131;
            ThisNode.updateRate = ValTime;
            ThisNode.iSubType = GetSubType();
            ThisNode.sEU = txbEU.Text;
            ThisNode.dMin = Convert.ToDouble(txbMin.Text);
            ThisNode.dMax = Convert.ToDouble(txbMax.Text);

            // Get the Current Raw Values
            int[] value = (int[])CLXItem.RawValue;
            // PopClxTag fills the current raw array from ThisNode, so the array keeps its existing
            // length and layout before it is written back.
            GlobalFunctions.PopClxTag(ThisNode, ref value);
            CLXItem.WriteRawValue(value, lgxWriteMode.lgxWriteMode_Both);

            // The tree label is rebuilt from the new name and the BreakTime text of the updated
            // rate.
            ThisNode.oTreeNode.Text = ThisNode.sName + GlobalFunctions.BreakTime(ThisNode);

            Disable();

            if (isAOI)
            {
                ((TabControl)this.Parent.Parent).SelectedIndex = 2;
            }
            else
            {
                ((TabControl)this.Parent.Parent).SelectedIndex = 0;
            }
            this.Cursor = Cursors.Default;
        }
    }
}
