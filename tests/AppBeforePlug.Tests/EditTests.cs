using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace AppBeforePlug.Tests
{
    public class EditTests
    {
        [Fact]
        public void EditorsOpenFilledFromTheTagAndUpdateWritesIt()
        {
            frmMain form = Driver.Connect();

            Driver.ClickNode(form.trv_Model, "Area1", true);
            ucNode uNode = (ucNode)Driver.Editor(form);
            Assert.Equal(new[] { "Area1", "0", "MainProgram", "Area1" }, new[] { uNode.txbSTName.Text, uNode.txbRate.Text, uNode.lblPathCode.Text, uNode.txbTag.Text });
            Assert.True(uNode.rbParent.Checked);
            Assert.Equal(new[] { 0, 2 }, uNode.clbInfoTypes.CheckedIndices.Cast<int>());
            uNode.txbSTName.Text = "Area2";
            uNode.txbRate.Text = "2";
            uNode.rbValueTrigger.Checked = true;
            uNode.clbInfoTypes.SetItemChecked(0, false);
            uNode.clbInfoTypes.SetItemChecked(1, true);
            Driver.Press(uNode, "btnUpdate");
            cElement eNode = Driver.SmartTag(form, "Programs/Program/Tags/Tag[@Name='Area1']", 0);
            Assert.Equal(new object[] { "Area2", 3, 1, true, 6 }, new object[] { eNode.sName, eNode.iD, eNode.iParent, eNode.bHasTrigger, eNode.iFunction });
            Assert.Equal(2, eNode.updateRate, 2);
            Assert.Equal("Area2 (T + 2s)", Driver.Node(form.trv_Model, "Area2").Text);

            Driver.ClickNode(form.trv_Model, "Level", true);
            ucReal uReal = (ucReal)Driver.Editor(form);
            Assert.Equal(new[] { "Level", "%", "0", "100", "Value" }, new[] { uReal.txbSTName.Text, uReal.txbEU.Text, uReal.txbMin.Text, uReal.txbMax.Text, uReal.cmbType.Text });
            Assert.True(uReal.rbValue.Checked);
            uReal.txbEU.Text = "m";
            uReal.txbMin.Text = "-1.5";
            uReal.txbMax.Text = "12.25";
            uReal.cmbType.Text = "Totalizer";
            uReal.rbTrigger.Checked = true;
            Driver.Press(uReal, "btnUpdate");
            cElement eReal = Driver.SmartTag(form, "Programs/Program/Tags/Tag[@Name='Tank1']", 1);
            Assert.Equal(new object[] { "Level", "m", -1.5, 12.25, 1, true, 4 }, new object[] { eReal.sName, eReal.sEU, eReal.dMin, eReal.dMax, eReal.iSubType, eReal.bHasTrigger, eReal.iD });
            Assert.Equal(-1, eReal.updateRate, 2);

            Driver.ClickNode(form.trv_Model, "Pump", true);
            ucDINT uDINT = (ucDINT)Driver.Editor(form);
            Assert.Equal(new[] { "Pump", "1", "State" }, new[] { uDINT.txbSTName.Text, uDINT.txbMul.Text, uDINT.cmbType.Text });
            Assert.True(uDINT.rbParentTrigger.Checked);
            uDINT.txbSTName.Text = "Pump 1";
            uDINT.txbMul.Text = "0.25";
            uDINT.cmbType.Text = "Totalizer";
            uDINT.rbParent.Checked = true;
            Driver.Press(uDINT, "btnUpdate");
            cElement eState = Driver.SmartTag(form, "Programs/Program/Tags/Tag[@Name='Tank1']", 2);
            Assert.Equal(new object[] { "Pump 1", 0.25, 1, false, 3.0, 5 }, new object[] { eState.sName, eState.dMul, eState.iSubType, eState.bHasTrigger, eState.dMax, eState.iD });
            Assert.Equal("m", Driver.SmartTag(form, "Programs/Program/Tags/Tag[@Name='Tank1']", 1).sEU);

            Driver.ClickNode(form.trv_Model, "Batch", true);
            ucStrg uStrg = (ucStrg)Driver.Editor(form);
            Assert.Equal("Batch", uStrg.txbSTName.Text);
            uStrg.txbSTName.Text = "Lot";
            Driver.Press(uStrg, "btnUpdate");
            Assert.Equal("Lot", Driver.SmartTag(form, "Programs/Program/Tags/Tag[@Name='Batch']", 3).sName);
            Assert.Equal("Lot (P)", Driver.Node(form.trv_Model, "Lot").Text);

            Driver.ClickNode(form.trv_Model, "Lot", true);
            Assert.Equal("Lot", ((ucStrg)Driver.Editor(form)).txbSTName.Text);
            form.Close();
        }
        static void Fill(Control Editor, string Tag, string Name, string Rate, string Rung, string Update = "rbValue")
        {
            Driver.Find<TextBox>(Editor, "txbTag").Text = Tag;
            Driver.Find<TextBox>(Editor, "txbSTName").Text = Name;
            ComboBox cmbPrograms = Driver.Find<ComboBox>(Editor, "cmbPrograms");
            cmbPrograms.SelectedIndex = cmbPrograms.Items.Count > 0 ? 0 : -1;
            Driver.Find<TextBox>(Editor, "txbRung").Text = Rung;
            if (Rate != null)
            {
                Driver.Find<TextBox>(Editor, "txbRate").Text = Rate;
                Driver.Find<RadioButton>(Editor, Update).Checked = true;
            }
            Driver.Press(Editor, "btnAdd");
        }

        [Fact]
        public void AddImportsEachTemplateIntoTheRoutineAndTheTree()
        {
            XmlDocument xProject = Driver.Sample();
            xProject.SelectSingleNode("//Programs").InnerXml += "<Program Name=\"StProgram\" Type=\"Normal\"><Tags /><Routines><Routine Name=\"StMain\" Type=\"ST\" /></Routines></Program>";
            frmMain form = Driver.Connect(xProject);
            StringWriter swOut = new StringWriter();
            Console.SetOut(swOut);

            Driver.Click(form, "addRootNodeToolStripMenuItem");
            Assert.Equal(new[] { "MainProgram", "LogixInfoServer", "StProgram" }, Driver.Find<ComboBox>(Driver.Editor(form), "cmbPrograms").Items.Cast<string>());
            Fill(Driver.Editor(form), "Line2", "Line 2", "5", "1");
            Assert.Equal("Line 2 (5s)", form.trv_Model.Nodes[2].Text);

            string[][] Adds = { new[] { "nodeToolStripMenuItem", "SubArea", "Sub Area", "2", "0", "0", "rbValue", "" }, new[] { "valueToolStripMenuItem", "Temp", "Temperature", "3", "1", "1", "rbValueTrigger", "C + " },
                new[] { "eventToolStripMenuItem", "Mode", "Mode", "4", "2", "2", "rbValue", "" }, new[] { "dINTToolStripMenuItem", "Count", "Count", "1", "3", "2", "rbValueTrigger", "C + " }, new[] { "stringToolStripMenuItem", "Recipe", "Recipe", null, "4", "3", "rbValue", "" } };
            foreach (string[] Add in Adds)
            {
                form.trv_Model.SelectedNode = Driver.Node(form.trv_Model, "Area1");
                Driver.Click(form, Add[0]);
                Driver.Find<ComboBox>(Driver.Editor(form), "cmbPrograms").SelectedItem = "StProgram";
                Assert.Empty(Driver.Find<ComboBox>(Driver.Editor(form), "cmbRoutine").Items);
                Fill(Driver.Editor(form), Add[1], Add[2], Add[3], "1", Add[6]);
                string sTag = "Programs/Program[@Name='MainProgram']/Tags/Tag[@Name='" + Add[1] + "']";
                cElement eNew = Driver.SmartTag(form, sTag, Convert.ToInt32(Add[5]));
                Assert.Equal(Add[2], eNew.sName);
                Assert.Equal(Convert.ToDouble(Add[3] ?? "0"), eNew.updateRate, 2);
                TreeNode oNode = Driver.Node(form.trv_Model, Add[2]);
                Assert.Equal(new object[] { Add[2] + " (" + (Add[3] == null ? "P" : Add[7] + Add[3] + "s") + ")", "Area1 (P)", Convert.ToInt32(Add[4]), form.lTemEls.Count },
                    new object[] { oNode.Text, oNode.Parent.Text, oNode.ImageIndex, (int)oNode.Tag });

                Driver.Find<TextBox>(Driver.Editor(form), "txbSTName").Text = Add[2] + "2";
                Driver.Field<TabControl>(form, "tb_Master").SelectedIndex = 1;
                Driver.Press(Driver.Editor(form), "btnUpdate");
                Assert.Equal(Add[2] + "2", Driver.SmartTag(form, sTag, Convert.ToInt32(Add[5])).sName);
                Assert.StartsWith(Add[2] + "2 (", oNode.Text);
            }

            XmlDocument xDoc = Driver.Controller(form).xDoc;
            Assert.Equal(new[] { "NOP();", "SmartTag_String(Recipe,Area1.Out_RegistryIndex,InfoServerPublicData);", "SmartTag_State(Count,Area1.Out_RegistryIndex,InfoServerPublicData);",
                "SmartTag_State(Mode,Area1.Out_RegistryIndex,InfoServerPublicData);", "SmartTag_Value(Temp,Area1.Out_RegistryIndex,InfoServerPublicData);",
                "SmartTag_Node(SubArea,Area1.Out_RegistryIndex,InfoServerPublicData);", "SmartTag_Node(Line2,0,InfoServerPublicData);" },
                xDoc.SelectNodes("//Routine[@Name='MainRoutine']/RLLContent/Rung").Cast<XmlElement>().Select(r => r.InnerText.Trim()));
            Assert.Equal(6, xDoc.SelectNodes("//Program[@Name='MainProgram']/Tags/Tag[@UId]").Count - 4);
            Assert.Contains("NavigateToObject Edit /RSLogix5000Content/Controller/Programs/Program[@Name='MainProgram']/Routines/Routine[@Name='MainRoutine']/RLLContent/Rung[@Number='1']", swOut.ToString());
            Assert.Equal(new[] { "Level", "Temperature2", "Pump", "Mode2", "Count2", "Batch", "Recipe2", "Sub" }, Driver.Node(form.trv_Model, "Area1").Nodes.Cast<TreeNode>().Select(n => n.Text.Split(' ')[0]));

            Driver.ClickNode(form.trv_Model, "Temperature2", true);
            Assert.Equal("Temp", ((ucReal)Driver.Editor(form)).txbTag.Text);
            Driver.ClickNode(form.trv_Model, "Recipe2", true);
            Assert.Equal("Recipe", ((ucStrg)Driver.Editor(form)).txbTag.Text);
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            form.Close();
        }
        [Fact]
        public void AOITabAddsIntoTheChosenAOIOnlyOffline()
        {
            frmMain form = Driver.Connect();
            File.Delete(Path.Combine(Driver.Folder, "Pump_AOI.xml"));
            TabControl tb_Master = Driver.Field<TabControl>(form, "tb_Master");
            Timer tAnswer = Driver.Answer(f => { Assert.Equal(new[] { "Pump_AOI" }, ((frmTask)f).cmbTasks.Items.Cast<string>()); Driver.Press("OK")(f); });
            tb_Master.SelectedIndex = 2;
            tAnswer.Dispose();

            Driver.Click(form, "addRootNodeToolStripMenuItem");
            Fill(Driver.Editor(form), "AoiRoot", "Root A", null, "0");
            Assert.Equal(2, tb_Master.SelectedIndex);
            XmlDocument xDoc = Driver.Controller(form).xDoc;
            Assert.Equal("SmartTag_Node(AoiRoot,Inp_ParentRegistryIndex,Ref_InformationRegistry);", xDoc.SelectSingleNode("//AddOnInstructionDefinition[@Name='Pump_AOI']/Routines/Routine[@Name='Logic']/RLLContent/Rung[@Number='0']").InnerText.Trim());
            Assert.Equal("Root A", Driver.SmartTag(form, "AddOnInstructionDefinitions/AddOnInstructionDefinition[@Name='Pump_AOI']/LocalTags/LocalTag[@Name='AoiRoot']", 0).sName);

            StringWriter swOut = new StringWriter();
            Console.SetOut(swOut);
            form.trvAOI.SelectedNode = Driver.Node(form.trvAOI, "Root A");
            Driver.Click(form, "stringToolStripMenuItem");
            Fill(Driver.Editor(form), "AoiLot", "Lot", null, "1");
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            Assert.Equal("NavigateToObject Edit /RSLogix5000Content/Controller/AddOnInstructionDefinitions/AddOnInstructionDefinition[@Name='Pump_AOI']/Routines/Routine[@Name='Logic']/RLLContent/Rung[@Number='1']", swOut.ToString().Trim());
            Driver.Find<TextBox>(Driver.Editor(form), "txbSTName").Text = "Lot B";
            tb_Master.SelectedIndex = 1;
            Driver.Press(Driver.Editor(form), "btnUpdate");
            Assert.Equal("Lot B", Driver.SmartTag(form, "AddOnInstructionDefinitions/AddOnInstructionDefinition[@Name='Pump_AOI']/LocalTags/LocalTag[@Name='AoiLot']", 3).sName);

            tb_Master.SelectedIndex = 0;
            Assert.True(File.Exists(Path.Combine(Driver.Folder, "Pump_AOI.xml")));
            form.trvAOI.Nodes.Clear();
            tAnswer = Driver.Answer(Driver.Press("OK"));
            tb_Master.SelectedIndex = 2;
            tAnswer.Dispose();
            Assert.Equal(new[] { "Root A (P)" }, form.trvAOI.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Driver.ClickNode(form.trvAOI, "Root A", true);
            Assert.Equal("Root A", ((ucNode)Driver.Editor(form)).txbSTName.Text);
            tb_Master.SelectedIndex = 0;

            System.Reflection.FieldInfo fMode = Driver.Controller(form).GetType().GetField("Mode");
            fMode.SetValue(Driver.Controller(form), Enum.Parse(fMode.FieldType, "rsModeRun"));
            string sMessage = null;
            tAnswer = Driver.Answer(f => { sMessage = f.Controls.Cast<Control>().Select(c => c.Text).FirstOrDefault(t => t.Contains("OffLine")) ?? f.Text; Driver.Press("OK")(f); });
            tb_Master.SelectedIndex = 2;
            tAnswer.Dispose();
            Assert.Equal(0, tb_Master.SelectedIndex);
            Assert.NotNull(sMessage);
            form.Close();
            File.Delete(Path.Combine(Driver.Folder, "Pump_AOI.xml"));

            XmlDocument xNoAOI = Driver.Sample();
            xNoAOI.SelectSingleNode("//AddOnInstructionDefinitions").RemoveAll();
            form = Driver.Connect(xNoAOI);
            tb_Master = Driver.Field<TabControl>(form, "tb_Master");
            int iAOIs = -1;
            tAnswer = Driver.Answer(f => { iAOIs = ((frmTask)f).cmbTasks.Items.Count; Driver.Press("Cancel")(f); });
            tb_Master.SelectedIndex = 2;
            tAnswer.Dispose();
            Assert.Equal(new[] { 0, 0 }, new[] { iAOIs, tb_Master.SelectedIndex });
            form.Close();
        }
    }
}
