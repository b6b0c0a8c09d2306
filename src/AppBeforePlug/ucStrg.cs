/*
 * Lets the user add an element to a Logix controller project and to the application's model tree,
 * then edit that element's name afterwards. UpdateProgram fills the program list from an XML
 * export, and choosing a program fills the routine list. Add fills placeholders in a rung
 * template, writes the result to Imp.xml and imports it into the chosen routine or add-on
 * instruction. It then builds a cElement, attaches it under ParentNode and binds a data item to
 * it. Update writes the edited element back through that data item. Callers must set lCLX,
 * oProject and ParentNode first, and isAOI switches every path to add-on instruction targets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
namespace AppBeforePlug
{
	public class ucStrg : System.Windows.Forms.UserControl
	{
		
		/// <summary>
		/// When true, Add imports into the Logic routine of the add-on instruction named AOIName
		/// instead of a program routine, and Navigate stays disabled.
		/// </summary>
		public bool isAOI;
		public int iExpInd;
		/// <summary>
		/// Object path handed to NavigateToObject when Navigate is clicked.
		/// </summary>
		public string NavPath;
		public string AOIName;
		public RSLogix5000.Project oProject;
		public RSLogix5000ServicesLib.Controller lCLX;
		public RSLogix5000ServicesLib.DataItem CLXItem;
		/// <summary>
		/// Receives the status output of each ExportXMLToString call in this control.
		/// </summary>
		RSLogix5000ServicesLib.lgxExportStatus E_Msg = RSLogix5000ServicesLib.lgxExportStatus.LgxExport_Failed;
		/// <summary>
		/// ParentNode is the model element that Add attaches the new element under; ThisNode is the
		/// element shown and edited, and Add replaces it with the element it creates.
		/// </summary>
		internal cElement ParentNode;
		internal cElement ThisNode;
		private System.ComponentModel.IContainer components = null;
		public ucStrg() : base()
		{
			
			//This call is required by the designer.
			InitializeComponent();
			
		}
		/// <summary>
		/// ThisNode must already be set, or this throws.
		/// </summary>
		public void LoadNode()
		{
			txbSTName.Text = ThisNode.sName;
		}
		
		/// <summary>
		/// Each program in the export is a direct child of the content root, so its Name attribute
		/// goes straight into the list; clearing first keeps repeated calls from duplicating
		/// entries.
		/// </summary>
		public void UpdateProgram()
		{
			XmlDocument XDoc = new XmlDocument();
			
			// The export options are combined by adding their integer values, which gives the
			// intended set only while each option is a distinct bit.
			XDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program", ((RSLogix5000ServicesLib.lgxExportOptions) ((int) RSLogix5000ServicesLib.lgxExportOptions.lgxExport_ReferenceAllFiles + (int) RSLogix5000ServicesLib.lgxExportOptions.lgxExport_DetailLevel_Basic + (int) RSLogix5000ServicesLib.lgxExportOptions.lgxExport_RetainInOutTag + (int) RSLogix5000ServicesLib.lgxExportOptions.lgxExport_ForceComponentListOn)), false, out E_Msg));
			cmbPrograms.Items.Clear();
			foreach (XmlNode n_sub in XDoc.SelectNodes("/RSLogix5000Content/Program"))
			{
				cmbPrograms.Items.Add(n_sub.Attributes["Name"].Value);
			}
			XDoc = null;
		}
		private void btnNavigate_Click(object sender, EventArgs e)
		{
			oProject.NavigateToObject(-1, NavPath, "Edit");
		}
		
		/// <summary>
		/// Puts the control into edit mode once an element exists: the tag and code location are
		/// locked, and only the model name and Update remain usable.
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
		/// Lists only ladder (RLL) routines of the selected program. The first one is selected so
		/// Add has a routine name; with no ladder routines the list stays empty.
		/// </summary>
		private void cmbPrograms_SelectedIndexChanged(object sender, EventArgs e)
		{
			XmlDocument XDoc = new XmlDocument();
			XDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.SelectedItem.ToString() + "']/Routines/Routine[@Type='RLL']", ((RSLogix5000ServicesLib.lgxExportOptions) ((int) RSLogix5000ServicesLib.lgxExportOptions.lgxExport_ReferenceAllFiles + (int) RSLogix5000ServicesLib.lgxExportOptions.lgxExport_DetailLevel_Basic + (int) RSLogix5000ServicesLib.lgxExportOptions.lgxExport_RetainInOutTag + (int) RSLogix5000ServicesLib.lgxExportOptions.lgxExport_ForceComponentListOn)), false, out E_Msg));
			cmbRoutine.Items.Clear();
			foreach (XmlNode n_sub in XDoc.SelectNodes("/RSLogix5000Content/Routine"))
			{
				cmbRoutine.Items.Add(n_sub.Attributes["Name"].Value);
			}
			if (cmbRoutine.Items.Count > 0)
			{
				cmbRoutine.SelectedIndex = 0;
			}
			XDoc = null;
			
		}
		
		private void btnAdd_Click(object sender, EventArgs e)
		{
			XmlDocument XDoc = new XmlDocument();
			string sParTag, sRungData;

			sParTag = ParentNode.TagName;
			Cursor = Cursors.WaitCursor;
			
			RSLogix5000ServicesLib.lgxImportStatus I_Msg = RSLogix5000ServicesLib.lgxImportStatus.lgxImport_NoErrors;
			
			// The template holds placeholder tokens such as MyProgramName, MyRoutineName,
			// MyParentTag and MySmartTagName, which the Replace calls below swap for real values.
			XDoc.Load(GlobalFunctions.FolderPath + "\\Rung_String.L5X");
			sRungData = XDoc.InnerXml;
			// The parent tag gets a leading backslash when the chosen program is not the parent
			// element's program.
			if (cmbPrograms.Text != ParentNode.sProgram)
			{
				sParTag = "\\" + sParTag;
			}
			// Renames the program-context wrapper elements to their add-on instruction forms
			// (Programs to AddOnInstructionDefinitions, Tags to LocalTags, Data to DefaultData)
			// and fixes the routine name to Logic.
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
			// The limit 40 matches the MaxLength of the name box.
			sRungData = sRungData.Replace("MySmartTagMName", GlobalFunctions.StringClx3(txbSTName.Text, 40));
			sRungData = sRungData.Replace("MySmartTagFunctions", "0");
			// Sets the target rung number in the template; for example, a rung box of "5" gives
			// Number="5".
			sRungData = sRungData.Replace("<Rung Use=\"Target\" Number=\"0\" Type=\"N\">", "<Rung Use=\"Target\" Number=\"" + txbRung.Text + "\" Type=\"N\">");
			XDoc.InnerXml = sRungData;
			// The edited template is saved to Imp.xml because the imports below read from a file;
			// the import log goes to Output.txt.
			XDoc.Save(GlobalFunctions.FolderPath + "\\Imp.xml");
			
			cElement NewEle = new cElement();


            // The new id is one more than the matching element list's count, so a list of 7
            // elements gives id 8.
            NewEle.iParent = ParentNode.iD;
			NewEle.iType = 3;
			//String
			NewEle.iSubType = 0;
			NewEle.sName = txbSTName.Text;
			NewEle.updateRate = 0.0;
			NewEle.TagName = txbTag.Text;
			
			if (isAOI)
			{
				lCLX.ImportXMLFromFile(0, "/RSLogix5000Content/Controller/AddOnInstructionDefinitions/AddOnInstructionDefinition[@Name='" + AOIName + "']/Routines/Routine[@Name='Logic']", GlobalFunctions.FolderPath + "\\Imp.xml", RSLogix5000ServicesLib.lgxImportOptions.lgxImport_Default, GlobalFunctions.FolderPath + "\\Output.txt", false, out I_Msg);
				oProject.NavigateToObject(0, "/RSLogix5000Content/Controller/AddOnInstructionDefinitions/AddOnInstructionDefinition[@Name='" + AOIName + "']/Routines/Routine[@Name='Logic']/RLLContent/Rung[@Number='" + txbRung.Text + "']", "Edit");
				
				NewEle.iD = Program.NewForm.lAOITemEls.Count + 1;
				GlobalFunctions.SetTreeNode(NewEle);
				ParentNode.oTreeNode.Nodes.Add(NewEle.oTreeNode);
				Program.NewForm.lAOITemEls.Add(NewEle);
			}
			else
			{
				// Above version 19, rungs are inserted at the index typed in txbRung, and
				// Convert.ToInt32 throws if that text is not a number; older versions import the
				// file as a whole.
				if (GlobalFunctions.CLXVersion > 19)
				{
					lCLX.PartialImportRungsFromL5XFile(0, "Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']", GlobalFunctions.FolderPath + "\\Imp.xml", System.Convert.ToInt32(txbRung.Text), 0, RSLogix5000ServicesLib.lgxPartialImportOptions.lgxPartialImportOptions_LeaveEdits, GlobalFunctions.FolderPath + "\\Output.txt", "", false, out I_Msg);
				}
				else
				{
					lCLX.ImportXMLFromFile(0, "Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']", GlobalFunctions.FolderPath + "\\Imp.xml", RSLogix5000ServicesLib.lgxImportOptions.lgxImport_Default, GlobalFunctions.FolderPath + "\\Output.txt", false, out I_Msg);
				}
				oProject.NavigateToObject(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']/RLLContent/Rung[@Number='" + txbRung.Text + "']", "Edit");
				// The new tag is exported back to read its UId, which is hex, so "1A" parses to
				// 26. The AOI branch skips this, leaving sProgram and UID unset.
				XDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Tags/Tag[@Name='" + txbTag.Text + "']", ((RSLogix5000ServicesLib.lgxExportOptions) ((int) RSLogix5000ServicesLib.lgxExportOptions.lgxExport_ReferenceAllFiles + (int) RSLogix5000ServicesLib.lgxExportOptions.lgxExport_DetailLevel_Basic + (int) RSLogix5000ServicesLib.lgxExportOptions.lgxExport_RetainInOutTag + (int) RSLogix5000ServicesLib.lgxExportOptions.lgxExport_ForceComponentListOn)), false, out E_Msg));
				int UId = Int32.Parse(XDoc.SelectSingleNode("/RSLogix5000Content/Tag").Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber);
				NewEle.sProgram = cmbPrograms.Text;
				NewEle.UID = UId;
				NewEle.iD = Program.NewForm.lTemEls.Count + 1;
				GlobalFunctions.SetTreeNode(NewEle);
				ParentNode.oTreeNode.Nodes.Add(NewEle.oTreeNode);
				Program.NewForm.lTemEls.Add(NewEle);
			}
			ParentNode.lChildrens.Add(NewEle);
			// Sorts the parent's children after the append, so the new element may not end up
			// last.
			GlobalFunctions.SortChildren(ParentNode, true);
			if (!isAOI)
			{
				oProject.NavigateToObject(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + cmbPrograms.Text + "']/Routines/Routine[@Name='" + cmbRoutine.Text + "']/RLLContent/Rung[@Number='" + txbRung.Text + "']", "Edit");
			}
			// From here on this control edits the new element through CLXItem, which Update
			// depends on.
			ThisNode = NewEle;
			CLXItem = GlobalFunctions.NewDataItem(lCLX, ThisNode, AOIName);
			Disable();
			// Assumes the control's grandparent is a TabControl; tab 2 is shown for AOI elements
			// and tab 0 otherwise.
			if (isAOI)
			{
				((TabControl) this.Parent.Parent).SelectedIndex = 2;
			}
			else
			{
				((TabControl) this.Parent.Parent).SelectedIndex = 0;
			}
			Cursor = Cursors.Default;
		}
		
		private void btnApply_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Requires CLXItem from Add or the caller. The trigger flag is cleared and the rate is
		/// zeroed before PopClxTag packs the node into the raw int array, which is then written
		/// back with lgxWriteMode_Both.
		/// </summary>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			
			ThisNode.sName = txbSTName.Text;
			
			ThisNode.bHasTrigger = false;
			ThisNode.updateRate = 0;
			
			// The cast throws if the data item's raw value is not an int array.
			int[] r_Array = (int[]) CLXItem.RawValue;
			
			GlobalFunctions.PopClxTag(ThisNode, ref r_Array);
			
			CLXItem.WriteRawValue(r_Array, RSLogix5000ServicesLib.lgxWriteMode.lgxWriteMode_Both);
			// The tree label is rebuilt from the new name plus the text BreakTime returns.
			ThisNode.oTreeNode.Text = ThisNode.sName + GlobalFunctions.BreakTime(ThisNode);
			
			Disable();
			if (isAOI)
			{
				((TabControl) this.Parent.Parent).SelectedIndex = 2;
			}
			else
			{
				((TabControl) this.Parent.Parent).SelectedIndex = 0;
			}
			Cursor = Cursors.Default;
		}


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// btnUpdate starts disabled, so Update is usable only after Disable has run.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
			this.label2 = new System.Windows.Forms.Label();
			this.lblTreeView = new System.Windows.Forms.Label();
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
			this.btnUpdate = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(87, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Position in Model";
			//
			//lblTreeView
			//
			this.lblTreeView.AutoSize = true;
			this.lblTreeView.Location = new System.Drawing.Point(3, 110);
			this.lblTreeView.Name = "lblTreeView";
			this.lblTreeView.Size = new System.Drawing.Size(66, 13);
			this.lblTreeView.TabIndex = 2;
			this.lblTreeView.Text = "Parent\\Child";
			//
			//label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(3, 52);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(57, 13);
			this.label8.TabIndex = 16;
			this.label8.Text = "Tag Name";
			//
			//label9
			//
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(3, 139);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(78, 13);
			this.label9.TabIndex = 17;
			this.label9.Text = "Name in Model";
			//
			//label10
			//
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(3, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(87, 13);
			this.label10.TabIndex = 18;
			this.label10.Text = "Location in Code";
			//
			//lblPathCode
			//
			this.lblPathCode.AutoSize = true;
			this.lblPathCode.Location = new System.Drawing.Point(3, 23);
			this.lblPathCode.Name = "lblPathCode";
			this.lblPathCode.Size = new System.Drawing.Size(46, 13);
			this.lblPathCode.TabIndex = 19;
			this.lblPathCode.Text = "Program";
			//
			//txbTag
			//
			this.txbTag.Location = new System.Drawing.Point(66, 49);
			this.txbTag.MaxLength = 40;
			this.txbTag.Name = "txbTag";
			this.txbTag.Size = new System.Drawing.Size(125, 20);
			this.txbTag.TabIndex = 20;
			//
			//txbSTName
			//
			this.txbSTName.Location = new System.Drawing.Point(87, 136);
			this.txbSTName.MaxLength = 40;
			this.txbSTName.Name = "txbSTName";
			this.txbSTName.Size = new System.Drawing.Size(125, 20);
			this.txbSTName.TabIndex = 21;
			//
			//btnNavigate
			//
			this.btnNavigate.Location = new System.Drawing.Point(197, 47);
			this.btnNavigate.Name = "btnNavigate";
			this.btnNavigate.Size = new System.Drawing.Size(75, 23);
			this.btnNavigate.TabIndex = 22;
			this.btnNavigate.Text = "Navigate";
			this.btnNavigate.UseVisualStyleBackColor = true;
			this.btnNavigate.Click += new System.EventHandler(this.btnNavigate_Click);
			//
			//cmbPrograms
			//
			this.cmbPrograms.FormattingEnabled = true;
			this.cmbPrograms.Location = new System.Drawing.Point(55, 379);
			this.cmbPrograms.Name = "cmbPrograms";
			this.cmbPrograms.Size = new System.Drawing.Size(121, 21);
			this.cmbPrograms.TabIndex = 24;
			this.cmbPrograms.SelectedIndexChanged += new System.EventHandler(this.cmbPrograms_SelectedIndexChanged);
			//
			//label11
			//
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(3, 382);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(46, 13);
			this.label11.TabIndex = 23;
			this.label11.Text = "Program";
			//
			//cmbRoutine
			//
			this.cmbRoutine.FormattingEnabled = true;
			this.cmbRoutine.Location = new System.Drawing.Point(234, 379);
			this.cmbRoutine.Name = "cmbRoutine";
			this.cmbRoutine.Size = new System.Drawing.Size(121, 21);
			this.cmbRoutine.TabIndex = 26;
			//
			//label12
			//
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(182, 382);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(44, 13);
			this.label12.TabIndex = 25;
			this.label12.Text = "Routine";
			//
			//label13
			//
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(361, 382);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(33, 13);
			this.label13.TabIndex = 27;
			this.label13.Text = "Rung";
			//
			//txbRung
			//
			this.txbRung.Location = new System.Drawing.Point(400, 379);
			this.txbRung.MaxLength = 40;
			this.txbRung.Name = "txbRung";
			this.txbRung.Size = new System.Drawing.Size(64, 20);
			this.txbRung.TabIndex = 28;
			this.txbRung.Text = "0";
			//
			//btnAdd
			//
			this.btnAdd.Location = new System.Drawing.Point(389, 429);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 29;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			//
			//btnUpdate
			//
			this.btnUpdate.Enabled = false;
			this.btnUpdate.Location = new System.Drawing.Point(389, 134);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(75, 23);
			this.btnUpdate.TabIndex = 68;
			this.btnUpdate.Text = "Update";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			//
			//ucStrg
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnUpdate);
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
			this.Controls.Add(this.lblTreeView);
			this.Controls.Add(this.label2);
			this.Name = "ucStrg";
			this.Size = new System.Drawing.Size(619, 549);
			this.ResumeLayout(false);
			this.PerformLayout();
        }
		/// <summary>
		/// Controls marked internal can be filled or read by other code in the assembly.
		/// </summary>
		internal System.Windows.Forms.Label lblTreeView;
		private System.Windows.Forms.Label label2;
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
		private System.Windows.Forms.Button btnUpdate;
	}
}
