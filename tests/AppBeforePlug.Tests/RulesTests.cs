/*
 * Checks the app's start-up window and the rules in GlobalFunctions and the editor controls,
 * mostly without a controller connection. It covers the process staying up under mono, the
 * window's tabs and menus, REAL and string packing into DINTs, child ordering, the round trip
 * between PopClxTag and PopSmartTag over a raw buffer, rate suffix text, and how each editor turns
 * an update choice into a rate and flag bits. Most cases build cElement objects directly and call
 * static helpers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AppBeforePlug.Tests
{
    public class RulesTests
    {
        [Fact]
        public void StartOpensThePrototypeWindowWithItsTabsAndMenus()
        {
            // The app runs as its own process with LOGIX_PROJECT set to the sample file. It passes
            // only if still running after 5 seconds; if it exited early, its stderr becomes the
            // failure message.
            ProcessStartInfo pInfo = new ProcessStartInfo("mono", Path.Combine(Driver.Folder, "AppBeforePlug.exe")) { UseShellExecute = false, RedirectStandardError = true };
            pInfo.EnvironmentVariables["LOGIX_PROJECT"] = Path.Combine(Driver.Folder, "SmartPlant.L5X");
            Process pApp = Process.Start(pInfo);
            bool bExited = pApp.WaitForExit(5000);
            if (!bExited)
            {
                pApp.Kill();
            }
            Assert.False(bExited, pApp.StandardError.ReadToEnd());

            frmMain form = Driver.Start();
            Assert.Equal("Prototype", form.Text);
            Assert.Equal(new[] { "Model", "Smart Tag", "AOI" }, Driver.Field<TabControl>(form, "tb_Master").TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Equal(new[] { "Connect", "OnTop", "Model", "Magic" }, form.Controls.OfType<MenuStrip>().First().Items.Cast<ToolStripItem>().Select(i => i.Text));
            // Items[2] is the Model menu, and its drop-down must list Save, ReLoad, CollectData in
            // that order.
            Assert.Equal(new[] { "Save", "ReLoad", "CollectData" }, ((ToolStripMenuItem)form.Controls.OfType<MenuStrip>().First().Items[2]).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            form.Close();
        }

        [Theory]
        [InlineData(-12.5f)]
        [InlineData(0.15625f)]
        [InlineData(0f)]
        [InlineData(100f)]
        public void RealConversionsMatchIeeeBitsBothWays(float Value)
        {
            // Driver.Bits gives the IEEE single-precision bits. ClxReal must produce exactly those
            // bits, and RealClx must restore the exact float, including 0 and a negative value.
            int Bits = Driver.Bits(Value);
            Assert.Equal(Bits, GlobalFunctions.ClxReal(Value));
            Assert.Equal(Value, GlobalFunctions.RealClx(Bits));
        }

        [Fact]
        public void StringConversionsPackFourCharactersADintLowByteFirst()
        {
            // With capacity 40, Tank1 packs into 11 ints: the length 5, then T a n k low byte
            // first as 0x6B6E6154, then 0x31 for 1, then zeros up to 10 data words. Capacity 10
            // gives 3 data words, so the word count rounds up.
            int[] Packed = GlobalFunctions.ClxString("Tank1", 40);
            Assert.Equal(new[] { 5, 0x6B6E6154, 0x31, 0, 0, 0, 0, 0, 0, 0, 0 }, Packed);
            Assert.Equal("Tank1", GlobalFunctions.StringClx(Packed));
            Assert.Equal(new[] { 0, 0, 0, 0 }, GlobalFunctions.ClxString("", 10));
            // StringClx takes the length from element 0, so a zero length yields an empty string
            // even with data after it; StringClx2 works from the data words alone; StringClx3 pads
            // to the given length with $00.
            Assert.Equal("", GlobalFunctions.StringClx(new[] { 0, 0x41 }));
            Assert.Equal("Tank1", GlobalFunctions.StringClx2(Packed.Skip(1).ToArray()));
            Assert.Equal("2,'ab$00$00'", GlobalFunctions.StringClx3("ab", 4));
        }

        /// <summary>
        /// Gives the tree node the same text as the element name, so list order and node order can
        /// be checked against one array.
        /// </summary>
        static cElement Element(string sName, int iType)
        {
            cElement eNew = new cElement { sName = sName, iType = iType };
            eNew.oTreeNode.Text = sName;
            return eNew;
        }

        [Fact]
        public void SortChildrenPutsValuesThenStatesThenStringsBeforeNodes()
        {
            cElement eParent = Element("Parent", 0);
            foreach (cElement eChild in new[] { Element("String", 3), Element("Value1", 1), Element("Node", 0), Element("State", 2), Element("Value2", 1) })
            {
                eParent.lChildrens.Add(eChild);
                eParent.oTreeNode.Nodes.Add(eChild.oTreeNode);
            }
            // Expected grouping is type 1, then 2, then 3, then 0, keeping input order within a
            // type (Value1 before Value2), and the tree nodes must be reordered the same way.
            GlobalFunctions.SortChildren(eParent, true);
            string[] Expected = { "Value1", "Value2", "State", "String", "Node" };
            Assert.Equal(Expected, eParent.lChildrens.Select(c => c.sName));
            Assert.Equal(Expected, eParent.oTreeNode.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        // Offsets from the marker: flags, parent, id (and subtype) as the layout places them.
        [Theory]
        [InlineData(0, -19, 32, -18, -17, 0)]
        [InlineData(1, -32, 128, -29, -28, -27)]
        [InlineData(2, -31, 128, -28, -27, -26)]
        [InlineData(3, 0, 0, -24, -23, 0)]
        public void PopClxTagWritesWhatPopSmartTagReadsBack(int iType, int FlagsAt, int Trigger, int ParentAt, int IdAt, int SubTypeAt)
        {
            // Raw is seeded with the marker pair at Marker and Marker+1, where the second varies
            // with iType. The flags word holds only the trigger bit, the parent is 7 and the id is
            // 9. FlagsAt 0 means the type has no flags word, so that slot keeps the marker.
            int Marker = 40;
            int[] Raw = new int[50];
            Raw[Marker] = -4194561;
            Raw[Marker + 1] = -4194575 + iType;
            Raw[Marker + FlagsAt] = FlagsAt == 0 ? Raw[Marker] : 3 | Trigger;
            Raw[Marker + ParentAt] = 7;
            Raw[Marker + IdAt] = 9;
            // Every field is set on the writer; the asserts below show which ones each type keeps
            // and which read back as defaults.
            cElement eWrite = new cElement { iType = iType, InternalIndex = Marker, sName = "Line 2", updateRate = 2.048, bHasTrigger = false, iSubType = 1, dMin = -1.5, dMax = 250, dMul = 0.5, sEU = "kg/h", iFunction = 6 };
            GlobalFunctions.PopClxTag(eWrite, ref Raw);

            cElement eRead = new cElement { iType = iType };
            // Reading starts at 0, yet InternalIndex must come back as 40.
            GlobalFunctions.PopSmartTag(eRead, Raw, 0);
            Assert.Equal(new object[] { Marker, "Line 2", 7, 9, false }, new object[] { eRead.InternalIndex, eRead.sName, eRead.iParent, eRead.iD, eRead.bHasTrigger });
            // Type 3 keeps no rate and only type 0 keeps iFunction. Types 1 and 2 keep subtype,
            // max and units; only type 1 keeps min and only type 2 keeps the multiplier.
            Assert.Equal(iType == 3 ? 0 : 2.048, eRead.updateRate, 6);
            Assert.Equal(iType == 0 ? 6 : 0, eRead.iFunction);
            Assert.Equal(new object[] { iType == 1 || iType == 2 ? 1 : 0, iType == 1 ? -1.5 : 0.0, iType == 1 || iType == 2 ? 250.0 : 0.0, iType == 2 ? 0.5 : 0.0, iType == 1 || iType == 2 ? "kg/h" : "" },
                new object[] { eRead.iSubType, eRead.dMin, eRead.dMax, eRead.dMul, eRead.sEU });
            if (SubTypeAt != 0)
            {
                Assert.Equal(1, Raw[Marker + SubTypeAt]);
            }
            // With bHasTrigger false, PopClxTag must clear the trigger bit and leave 3; setting it
            // true must restore 3 | Trigger, so the bit follows the flag both ways.
            if (Trigger != 0)
            {
                Assert.Equal(3, Raw[Marker + FlagsAt]);
                eWrite.bHasTrigger = true;
                GlobalFunctions.PopClxTag(eWrite, ref Raw);
                Assert.Equal(3 | Trigger, Raw[Marker + FlagsAt]);
            }
        }

        [Fact]
        public void BreakTimeShowsTriggerAndRateForms()
        {
            // Rates under a second show in ms with their sign (-0.5 gives -500ms) and 600 seconds
            // shows as 10m. A trigger with rate -1 shows trigger only, and with rate 0 type 1
            // shows C + P.
            Func<int, bool, double, string> Break = (iType, bTrigger, Rate) => GlobalFunctions.BreakTime(new cElement { iType = iType, bHasTrigger = bTrigger, updateRate = Rate });
            Assert.Equal(" (P)", Break(0, false, 0));
            Assert.Equal(" (T + 5s)", Break(0, true, 5));
            Assert.Equal(" (T)", Break(0, true, -1));
            Assert.Equal(" (C + P)", Break(1, true, 0));
            Assert.Equal(" (-500ms)", Break(2, false, -0.5));
            Assert.Equal(" (10m)", Break(3, false, 600));
        }

        // Each editor's update choices: the rate it takes and the flag bits it writes (trigger 32 for a Node, 128 otherwise).
        [Fact]
        public void EditorsTurnTheUpdateChoiceIntoRateAndBits()
        {
            // txbRate is filled only for the rate choices, and the text stays for later choices on
            // the same editor. The expected rate is 0 when parent-driven and -1 for trigger only.
            foreach (UserControl uEditor in new UserControl[] { new ucNode(), new ucReal(), new ucDINT() })
            {
                int Trigger = uEditor is ucNode ? 32 : 128;
                foreach (var Choice in new[] { new { rb = "rbParent", Rate = 0.0, Bits = 3 }, new { rb = "rbValue", Rate = 2.5, Bits = 3 },
                    new { rb = "rbParentTrigger", Rate = 0.0, Bits = 3 | Trigger }, new { rb = "rbValueTrigger", Rate = 2.5, Bits = 3 | Trigger }, new { rb = "rbTrigger", Rate = -1.0, Bits = 3 | Trigger } })
                {
                    if (Choice.Rate > 0)
                    {
                        Driver.Find<TextBox>(uEditor, "txbRate").Text = "2.5";
                    }
                    Driver.Find<RadioButton>(uEditor, Choice.rb).Checked = true;
                    object[] Args = { 0.0, 0 };
                    // SetTimeAndBits is non-public and returns its two results through its
                    // parameters, so it is invoked by reflection and the results are read back
                    // from Args.
                    uEditor.GetType().GetMethod("SetTimeAndBits", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(uEditor, Args);
                    Assert.Equal(new object[] { Choice.Rate, Choice.Bits }, Args);
                }
            }
        }
    }
}
