/*
 * Drives frmMain through the Driver helper against a sample project and checks the model tree
 * built from smart-tag data. It covers node texts with their update suffixes, the element count,
 * rebuilding after the controller data changes, saving to SmartPlant.xml and reading it back on
 * the next connect, tag navigation output, export and the on-top toggle. Each test opens its own
 * form and closes it before it ends. The test that writes SmartPlant.xml deletes it at the end, so
 * other tests start without it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace AppBeforePlug.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Flattens one level of a tree into its node texts, so a whole level can be compared with
        /// a single array assert; deeper levels are reached by indexing Nodes first.
        /// </summary>
        static string[] Texts(TreeNodeCollection Nodes)
        {
            return Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void ConnectShowsTheSmartTagTreeAndCount()
        {
            frmMain form = Driver.Connect();
            Assert.Equal(20, AppBeforePlug.GlobalFunctions.CLXVersion);
            Assert.Equal(new[] { "Plant (1s)", "Utilities (T + 5s)" }, Texts(form.trv_Model.Nodes));
            Assert.Equal(new[] { "Area1 (P)" }, Texts(form.trv_Model.Nodes[0].Nodes));
            Assert.Equal(new[] { "Level (1s)", "Pump (C + P)", "Batch (P)" }, Texts(form.trv_Model.Nodes[0].Nodes[0].Nodes));
            Assert.Equal(new[] { "Flow Total (60s)" }, Texts(form.trv_Model.Nodes[1].Nodes));
            Assert.Equal("7", Driver.Find<TextBox>(form, "tbNuElem").Text);
            form.Close();
        }
        [Fact]
        public void ReLoadRebuildsTheTreeFromTheControllerData()
        {
            frmMain form = Driver.Connect();
            XmlNode xData = Driver.Controller(form).xDoc.SelectSingleNode("//Tag[@Name='Area1']/Data");
            // Renames Area1 to Area9 by rewriting the CDATA text of its Data. Matching on 5,'Area1
            // keeps the length prefix 5 valid, because both names have five characters.
            xData.InnerXml = "<![CDATA[" + xData.InnerText.Replace("5,'Area1", "5,'Area9") + "]]>";
            // ReLoad must rebuild from the edited xDoc and not append to the old tree: the new
            // name appears, the count stays 7 and the ids stay 1 to 7.
            Driver.Click(form, "loadToolStripMenuItem");
            Assert.Equal(new[] { "Area9 (P)" }, Texts(form.trv_Model.Nodes[0].Nodes));
            Assert.Equal(7, Driver.All(form.trv_Model.Nodes).Count());
            Assert.Equal(Enumerable.Range(1, 7), form.lTemEls.Select(t => t.iD));
            form.Close();
        }

        [Fact]
        public void SavedModelIsLoadedByTheNextConnectAndEachNodeMapsToItsTag()
        {
            frmMain form = Driver.Connect();
            // Save writes SmartPlant.xml into Driver.Folder; the form is closed before the second
            // project is connected.
            Driver.Click(form, "saveToolStripMenuItem");
            form.Close();
            Assert.True(File.Exists(Path.Combine(Driver.Folder, "SmartPlant.xml")));

            // The second project has the data of every tag other than DINT and BOOL zeroed, so a
            // correct Area1 subtree after reconnecting must come from the saved file.
            XmlDocument xEmpty = Driver.Sample();
            foreach (XmlNode xData in xEmpty.SelectNodes("//Tag[@DataType!='DINT' and @DataType!='BOOL']/Data"))
            {
                xData.InnerXml = "<![CDATA[0]]>";
            }
            form = Driver.Connect(xEmpty, true);
            Assert.Equal(new[] { "Level (1s)", "Pump (C + P)", "Batch (P)" }, Texts(Driver.Node(form.trv_Model, "Area1").Nodes));
            // Each entry is a node text, then the tag name, id and scope labels expected after
            // clicking it; Pump and Level share Tank1 in MainProgram, while Utilities maps to a
            // controller-scope tag.
            foreach (string[] Expect in new[] { new[] { "Pump", "Tank1", "5", "MainProgram" }, new[] { "Utilities", "Utilities", "2", "Controller" }, new[] { "Level", "Tank1", "4", "MainProgram" } })
            {
                Driver.ClickNode(form.trv_Model, Expect[0]);
                Assert.Equal(Expect.Skip(1), new[] { "lblTag", "lblID", "lblCLXScope" }.Select(n => Driver.Find<Label>(form, n).Text));
            }
            form.Close();
            File.Delete(Path.Combine(Driver.Folder, "SmartPlant.xml"));
        }

        [Fact]
        public void TagNameNavigatesToTheSelectedTag()
        {
            frmMain form = Driver.Connect();
            // Console output is captured because clicking lblTag writes a NavigateToObject line;
            // stdout is restored before asserting, so a failing assert does not leave Console
            // redirected.
            StringWriter swOut = new StringWriter();
            Console.SetOut(swOut);
            Driver.ClickNode(form.trv_Model, "Batch");
            Driver.Raise(Driver.Find<Label>(form, "lblTag"), "OnClick", EventArgs.Empty);
            Driver.ClickNode(form.trv_Model, "Plant");
            Driver.Raise(Driver.Find<Label>(form, "lblTag"), "OnClick", EventArgs.Empty);
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            // Batch is program-scoped, so its path runs through Programs/Program; Plant is
            // controller-scoped, so its path sits directly under Controller/Tags.
            Assert.Equal("NavigateToObject Edit /RSLogix5000Content/Controller/Programs/Program[@Name='MainProgram']/Tags/Tag[@Name='Batch']" + Environment.NewLine
                + "NavigateToObject Edit /RSLogix5000Content/Controller/Tags/Tag[@Name='Plant']" + Environment.NewLine, swOut.ToString());
            form.Close();
        }

        [Fact]
        public void MagicExportsAllProgramTagsAndOnTopToggles()
        {
            frmMain form = Driver.Connect();
            Driver.Click(form, "magicToolStripMenuItem");
            XmlDocument xOut = new XmlDocument();
            // Magic writes Output.xml into Driver.Folder, and the names are compared as an ordered
            // sequence.
            xOut.Load(Path.Combine(Driver.Folder, "Output.xml"));
            Assert.Equal(new[] { "Area1", "Tank1", "Batch", "Total", "RequestRead0", "RequestRead1", "Reading0", "Reading1", "VQTMaxValue" },
                xOut.SelectNodes("/RSLogix5000Content/Tag/@Name").Cast<XmlNode>().Select(a => a.Value));

            // OnTop is a toggle, so a second click must return TopMost to false.
            Driver.Click(form, "onTopToolStripMenuItem");
            Assert.True(form.TopMost);
            Driver.Click(form, "onTopToolStripMenuItem");
            Assert.False(form.TopMost);
            form.Close();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ConnectWithoutLogixInfoServerInsertsItIntoTheChosenTaskOrExits()
        {
            // Builds a project with no LogixInfoServer program and no InfoServerPublicData tag.
            // The scheduled entry before LogixInfoServer (MainProgram, per the asserts below)
            // moves to FastTask, and the LogixInfoServer entry is dropped, leaving MainTask with
            // nothing scheduled.
            XmlDocument xProject = Driver.Sample();
            XmlNode xLis = xProject.SelectSingleNode("//Program[@Name='LogixInfoServer']");
            xLis.ParentNode.RemoveChild(xLis);
            xProject.SelectSingleNode("//Tag[@Name='InfoServerPublicData']").ParentNode.RemoveChild(xProject.SelectSingleNode("//Tag[@Name='InfoServerPublicData']"));
            XmlNode xScheduled = xProject.SelectSingleNode("//ScheduledProgram[@Name='LogixInfoServer']");
            xProject.SelectSingleNode("//Task[@Name='FastTask']/ScheduledPrograms").AppendChild(xScheduled.PreviousSibling);
            xScheduled.ParentNode.RemoveChild(xScheduled);

            frmMain form = Driver.Start(xProject);
            // Queued dialog replies for Connect: Yes to inserting the server, then select index 1
            // in frmTask's task list (FastTask here) and press OK.
            Timer tAnswer = Driver.Answer(Driver.Press("Yes"), f => { ((frmTask)f).cmbTasks.SelectedIndex = 1; Driver.Press("OK")(f); });
            Driver.Click(form, "connectToolStripMenuItem");
            tAnswer.Dispose();
            XmlDocument xDoc = Driver.Controller(form).xDoc;
            // Insertion must place LogixInfoServer after MainProgram in the chosen task, add its
            // five tags with UIds, and add InfoServerPublicData at controller scope with 10000
            // elements.
            Assert.Empty(xDoc.SelectNodes("//Task[@Name='MainTask']//ScheduledProgram"));
            Assert.Equal(new[] { "MainProgram", "LogixInfoServer" }, xDoc.SelectNodes("//Task[@Name='FastTask']//ScheduledProgram/@Name").Cast<XmlNode>().Select(a => a.Value));
            Assert.Equal(5, xDoc.SelectNodes("//Program[@Name='LogixInfoServer']/Tags/Tag[@UId]").Count);
            Assert.NotNull(xDoc.SelectSingleNode("/RSLogix5000Content/Controller/Tags/Tag[@Name='InfoServerPublicData'][@Dimensions='10000']"));
            Assert.Equal("7", Driver.Find<TextBox>(form, "tbNuElem").Text);
            form.Close();

            form = Driver.Start(xProject);
            // Answering No ends the app: the form is disposed and no elements are loaded.
            tAnswer = Driver.Answer(Driver.Press("No"), Driver.Press("OK"));
            Driver.Click(form, "connectToolStripMenuItem");
            tAnswer.Dispose();
            Assert.True(form.IsDisposed);
            Assert.Empty(form.lTemEls);
        }
    }
}
