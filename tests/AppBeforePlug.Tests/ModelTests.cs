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
    }
}
