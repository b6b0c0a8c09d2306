using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using AppBeforePlug;
using LogixDesignerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AppBeforePlug.Tests
{
    // Drives frmMain as a user does: the sample project on the Logix Designer stand-in, menu items by name.
    static class Driver
    {
        public static string Folder = AppDomain.CurrentDomain.BaseDirectory;

        public static XmlDocument Sample()
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Path.Combine(Folder, "SmartPlant.L5X"));
            return xDoc;
        }

        public static frmMain Start(XmlDocument Project = null, bool KeepModel = false)
        {
            string sPath = Path.Combine(Path.GetTempPath(), "SmartPlant" + Guid.NewGuid().ToString("N") + ".L5X");
            (Project ?? Sample()).Save(sPath);
            Environment.SetEnvironmentVariable("LOGIX_PROJECT", sPath);
            if (!KeepModel)
            {
                File.Delete(Path.Combine(Folder, "SmartPlant.xml"));
            }
            frmMain form = new frmMain();
            GlobalFunctions.FolderPath = Folder.TrimEnd('/', '\\');
            GlobalFunctions.lInfoTypes = File.ReadAllLines(GlobalFunctions.FolderPath + "\\InfoTypes.txt").Select((sName, iBit) => new InfoType { Name = sName, iBit = iBit }).ToList();
            Program.NewForm = form;
            form.Show();
            return form;
        }

        public static frmMain Connect(XmlDocument Project = null, bool KeepModel = false)
        {
            frmMain form = Start(Project, KeepModel);
            Click(form, "connectToolStripMenuItem");
            return form;
        }

        public static void Click(Form form, string Name)
        {
            IEnumerable<ContextMenuStrip> lMenus = new[] { Program.NewForm.trv_Model.ContextMenuStrip, Program.NewForm.ctmsNode };
            AllItems(form.Controls.OfType<MenuStrip>().First().Items.Cast<ToolStripItem>().Concat(lMenus.SelectMany(m => m.Items.Cast<ToolStripItem>())))
                .First(i => i.Name == Name).PerformClick();
        }

        static IEnumerable<ToolStripItem> AllItems(IEnumerable<ToolStripItem> Items)
        {
            return Items.SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? AllItems(m.DropDownItems.Cast<ToolStripItem>()) : new ToolStripItem[0]));
        }

        public static T Find<T>(Control Parent, string Name) where T : Control
        {
            return (T)Parent.Controls.Find(Name, true).First();
        }

        public static T Field<T>(object Owner, string Name)
        {
            return (T)Owner.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Owner);
        }

        public static void Raise(object Target, string Method, EventArgs Args)
        {
            Target.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { Args.GetType() }, null).Invoke(Target, new object[] { Args });
        }

        public static TreeNode Node(TreeView Tree, string Text)
        {
            return All(Tree.Nodes).First(n => n.Text.StartsWith(Text + " ("));
        }

        public static IEnumerable<TreeNode> All(TreeNodeCollection Nodes)
        {
            return Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        public static void ClickNode(TreeView Tree, string Text, bool Twice = false)
        {
            TreeNode oNode = Node(Tree, Text);
            Tree.SelectedNode = oNode;
            TreeNodeMouseClickEventArgs Args = new TreeNodeMouseClickEventArgs(oNode, MouseButtons.Left, 1, 0, 0);
            Raise(Tree, "OnNodeMouseClick", Args);
            if (Twice)
            {
                Raise(Tree, "OnNodeMouseDoubleClick", Args);
            }
        }

        public static StandInController Controller(frmMain form)
        {
            return Field<StandInController>(form, "lCLX");
        }

        // The L5K data of a tag of the stand-in's project, read as the controller gives it.
        public static int[] Raw(frmMain form, string XPath)
        {
            XmlElement xTag = (XmlElement)Controller(form).xDoc.SelectSingleNode("/RSLogix5000Content/Controller/" + XPath);
            return (int[])new StandInDataItem(xTag).RawValue;
        }

        // The smart tag of that type in a tag's data, read back as Connect reads it.
        public static cElement SmartTag(frmMain form, string XPath, int iType)
        {
            int[] Raw = Driver.Raw(form, XPath);
            int Index = Enumerable.Range(0, Raw.Length - 1).First(k => Raw[k] == -4194561 && Raw[k + 1] == -4194575 + iType);
            cElement eRead = new cElement { iType = iType };
            GlobalFunctions.PopSmartTag(eRead, Raw, Index);
            return eRead;
        }

        public static Control Editor(frmMain form)
        {
            return Field<TabPage>(form, "tpSmarTag").Controls[0];
        }

        public static void Press(Control Editor, string Button)
        {
            Find<Button>(Editor, Button).PerformClick();
        }

        public static int Bits(float Value)
        {
            return BitConverter.ToInt32(BitConverter.GetBytes(Value), 0);
        }

        // Writes a tag's L5K data in the stand-in's project, as the controller would leave it.
        public static void SetData(XmlDocument xProject, string Name, int[] Values)
        {
            xProject.SelectSingleNode("//Tag[@Name='" + Name + "']/Data").InnerXml = "<![CDATA[[" + string.Join(",", Values) + "]]]>";
        }

        // Answers the modal dialogs the next action opens, in order.
        public static Timer Answer(params Action<Form>[] Answers)
        {
            Queue<Action<Form>> qAnswers = new Queue<Action<Form>>(Answers);
            Timer tAnswer = new Timer { Interval = 100 };
            tAnswer.Tick += (s, e) =>
            {
                Form fModal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (fModal != null && qAnswers.Count > 0)
                {
                    qAnswers.Dequeue()(fModal);
                }
            };
            tAnswer.Start();
            return tAnswer;
        }

        public static Action<Form> Press(string Text)
        {
            return f => All(f.Controls).OfType<Button>().First(b => b.Text.Replace("&", "") == Text).PerformClick();
        }

        static IEnumerable<Control> All(Control.ControlCollection Controls)
        {
            return Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c.Controls)));
        }
    }
}
