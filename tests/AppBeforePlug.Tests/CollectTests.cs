using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using LogixDesignerStandIn;
using Xunit;

namespace AppBeforePlug.Tests
{
    public class CollectTests
    {
        static StandInDataItem Item(frmMain form, string XPath)
        {
            return new StandInDataItem((XmlElement)Driver.Controller(form).xDoc.SelectSingleNode(XPath));
        }

        static void Tick(frmMain form)
        {
            Driver.Raise(Driver.Field<Timer>(form, "tmrCollect"), "OnTick", EventArgs.Empty);
        }

        [Fact]
        public void CollectingWritesTheBufferedRecordsOfEachTypeToOutputCsv()
        {
            frmMain form = Driver.Connect();
            int[] Buffers = new int[10000];
            int[] First = { 4, 0, Driver.Bits(42.5f), 1000000, 0, 5, 0, 3, -1, 0, 6, 0, 2, 1000977, 0, 0, 0, 0x2D544F4C, 0, 0, 0, 0, 0x37, 0, 0, 0, 0, 9, 1, 1 };
            int[] Second = { 7, 0, Driver.Bits(1234.5f), 1001954, 1 };
            Buffers[4804] = 6;
            First.CopyTo(Buffers, 4805);
            Buffers[7305] = 1;
            Second.CopyTo(Buffers, 7306);
            Driver.SetData(Driver.Controller(form).xDoc, "InfoServerPublicData", Buffers);

            Driver.Click(form, "onToolStripMenuItem");
            Assert.True(Driver.Field<Timer>(form, "tmrCollect").Enabled);
            Tick(form);
            Assert.True(Item(form, "//Tag[@Name='RequestRead0']").BoolValue);
            Assert.Equal(new[] { "6", "1.20", "1", "0.20", "9.00" }, new[] { "txbVRecords1", "txbVUtil1", "txbVRecords2", "txbVUtil2", "txbPeakU" }.Select(n => Driver.Find<TextBox>(form, n).Text));

            Driver.SetData(Driver.Controller(form).xDoc, "InfoServerPublicData", new int[10000]);
            Tick(form);
            Assert.Equal("0", Driver.Find<TextBox>(form, "txbVRecords1").Text);
            Driver.Click(form, "offToolStripMenuItem");
            Assert.False(Driver.Field<Timer>(form, "tmrCollect").Enabled);

            Assert.Equal(new[]
            {
                "Plant\\Area1\\Level,42.5,1970/01/01 00:17:04.000,4,0,1000000,",
                "Plant\\Area1\\Pump,3,1970/02/20 21:40:46.510,5,0,-1,",
                "Plant\\Area1\\Batch,LOT-7,1970/01/01 00:17:05.000,6,0,1000977,",
                "Utilities\\Flow Total,1234.5,1970/02/20 21:57:52.512,7,1,1001954,",
            }, File.ReadAllText(Path.Combine(Driver.Folder, "Output.csv")).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            form.Close();
        }

        [Fact]
        public void ResetWritesZeroToThePeakShownOnTheNextTick()
        {
            frmMain form = Driver.Connect();
            Driver.Click(form, "onToolStripMenuItem");
            Tick(form);
            Assert.Equal("9.00", Driver.Find<TextBox>(form, "txbPeakU").Text);
            Driver.Press(form, "btnResetPeak");
            Assert.Equal(0, ((int[])Item(form, "//Tag[@Name='VQTMaxValue']").RawValue)[0]);
            Tick(form);
            Assert.Equal(".00", Driver.Find<TextBox>(form, "txbPeakU").Text);
            Driver.Click(form, "offToolStripMenuItem");
            form.Close();
        }
    }
}
