/*
 * Main window driving an open RSLogix 5000 project through its COM automation objects. Connect
 * attaches to the active project's controller, makes sure a LogixInfoServer program exists, then
 * builds the smart-tag model from a saved <controller>.xml or by scanning each tag's exported data
 * for marker values. lTemEls is kept so the element with iD n sits at index n-1, matching the iD
 * held in tree node Tags; lAOITemEls does the same while AOIName is set. A timer polls two
 * LogixInfoServer buffers and appends their records to Output.csv. Connect must run first: most
 * handlers use the lCLX and oProject it sets.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using RSLogix5000ServicesLib;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace AppBeforePlug
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Set by CollectData On so the next timer tick rebuilds both collection DataServers and
        /// their items; that tick clears it again.
        /// </summary>
        private bool FirstCollect;
        /// <summary>
        /// Which of the two LogixInfoServer buffers is being read, 0 or 1; ProcessBuffer picks its
        /// start offset from this, so it must hold the right value when ProcessBuffer is called.
        /// </summary>
        private int ReadingB;
        /// <summary>
        /// Record count read from the head of the last processed buffer; the tick handler derives
        /// the Records, Utilization and rate boxes from it.
        /// </summary>
        private int BufferLastValue;

        private RSLogix5000.Application oDes5000;
        private RSLogix5000.Project oProject;
        /// <summary>
        /// Receives the status of each ExportXMLToString call made by this form.
        /// </summary>
        private lgxExportStatus E_Msg = lgxExportStatus.LgxExport_Failed;
        /// <summary>
        /// Controller of the active project, set by Connect; exports, imports and DataServer
        /// creation all go through it.
        /// </summary>
        private Controller lCLX;

        private DataServer mMaster;

        /// <summary>
        /// Built on the first tick after CollectData On: server 1 holds the LogixInfoServer
        /// handshake and peak items, server 2 the InfoServerPublicData tag whose raw array carries
        /// both record buffers.
        /// </summary>
        private DataServer DataServerCollect1;
        private DataServer DataServerCollect2;
        /// <summary>
        /// Order is fixed by tmrCollect_Tick: 0 RequestRead0, 1 RequestRead1, 2 Reading0, 3
        /// Reading1, 4 VQTMaxValue; the tick handler and btnResetPeak index by these positions.
        /// </summary>
        private List<DataItem> ItemsCollect1 = new List<DataItem>();
        private List<DataItem> ItemsCollect2 = new List<DataItem>();
        private List<DataItem> lMasItems;

        /// <summary>
        /// Time of the previous buffer read; the gap to the next read becomes TickDuration for the
        /// per-second rate.
        /// </summary>
        private DateTime LastUpdate;
        /// <summary>
        /// Epoch that ProcessBuffer adds decoded record timestamps to.
        /// </summary>
        private DateTime BaseTime = new DateTime(1970, 1, 1);
        private TimeSpan TickDuration;

        /// <summary>
        /// Hidden root of the controller model with iD -1; its lChildrens are the top-level
        /// elements, which SaveModel writes.
        /// </summary>
        private cElement eRoot;
        /// <summary>
        /// Element last opened by double-click in the Smart Tag tab.
        /// </summary>
        private cElement eMonitor;

        /// <summary>
        /// Short-lived DataServer used to read whole tags' raw values during a model build and when
        /// a tag is opened; ltMasItems holds its items in the order they were added.
        /// </summary>
        private DataServer tMaster;
        private List<DataItem> ltMasItems = new List<DataItem>();

        /// <summary>
        /// Scratch element shared by many methods; each overwrites it, so it carries no meaning
        /// from one call to the next.
        /// </summary>
        private cElement tElem;

        /// <summary>
        /// Output.csv writer, opened by CollectData On and disposed by Off or on close.
        /// </summary>
        private StreamWriter SaveFile;

        /// <summary>
        /// Flat list of controller-model elements, kept so the element with iD n is at index n-1;
        /// click handlers and ProcessBuffer look elements up that way.
        /// </summary>
        internal List<cElement> lTemEls = new List<cElement>();
        /// <summary>
        /// AOI counterpart of lTemEls; GetNodefromXML fills this list instead of lTemEls while
        /// AOIName is non-null.
        /// </summary>
        internal List<cElement> lAOITemEls = new List<cElement>();

        private cElement AOIRoot;
        /// <summary>
        /// Name of the AOI being edited; non-null switches loading, lookup and navigation to the
        /// AOI model, and returning to the Model tab saves that model and resets this to null.
        /// </summary>
        private String AOIName;

        /// <summary>
        /// Editor control currently shown in the Smart Tag tab; handlers null all four and clear
        /// the tab before creating a new one.
        /// </summary>
        private ucNode uctNode;
        private ucReal uctReal;
        private ucDINT uctDINT;
        private ucStrg uctStrg;

        private delegate void Change(object DataItem, int EventMask);

        //Methods
        public frmMain()
        {
            InitializeComponent();
            // Program.Main builds this form before reading InfoTypes.txt, so FolderPath has to be
            // set here.
            GlobalFunctions.FolderPath = Application.StartupPath;
        }

        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Attaches through COM to RSLogix 5000 and takes its active project and that project's
            // controller.
            oDes5000 = new RSLogix5000.Application();
            oProject = oDes5000.ActiveProject;
            lCLX = (Controller)oProject.Controller;
            // Takes the text before the first dot of the SoftwareRevision attribute on the Tasks
            // export's root element as the major revision number.
            GlobalFunctions.CLXVersion = Convert.ToInt32(GetTasks().OwnerDocument.DocumentElement.Attributes["SoftwareRevision"].Value.Split('.')[0]);

            // May close the form when the LogixInfoServer program is missing and not imported; the
            // IsDisposed check stops Connect from building a model on a closed form.
            VerifyLogixInfoServer();
            if (IsDisposed)
            {
                return;
            }

            // A saved model for this controller name is preferred over scanning; the ReLoad item
            // forces a scan instead.
            if (File.Exists(GlobalFunctions.FolderPath + "\\" + lCLX.Name + ".xml"))
            {
                LoadModelFromFile();
            }
            else
            {
                GetDatafromValues();
                FinilizedModel();
            }
            UpdateSmartTagsCount();
        }

        /// <summary>
        /// Rebuilds the controller model from the controller: lists candidate elements from
        /// controller-scope and program-scope tags, reads each tag once, finds each element's
        /// marker position in the tag's raw data, fills it via PopSmartTag and creates its tree
        /// node. FinilizedModel must follow to order the list and link parents.
        /// </summary>
        private void GetDatafromValues()
        {
            //Control DataServer
            if (eRoot != null) { eRoot.Dispose(); }
            eRoot = new cElement();
            eRoot.iD = -1;

            lTemEls.Clear();

            //TimeMaster

            tMaster = (DataServer)lCLX.CreateDataServer();
            ltMasItems.Clear();
            tMaster.RemoveAllItems();
            tElem = null;

            trv_Model.Nodes.Clear();

            // Controller-scope tags are listed first, then each program's; the LogixInfoServer
            // program is skipped so its own tags never become elements.
            GetSmartTags("/RSLogix5000Content/Controller/Tags/Tag", "");
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program", (lgxExportOptions)35800738, false, out E_Msg));
            XmlNodeList xNodes = xDoc.SelectNodes("/RSLogix5000Content/Program");
            String Program;


            foreach (XmlNode xNode in xNodes)
            {

                Program = xNode.Attributes["Name"].Value;
                if (Program != "LogixInfoServer")
                {
                    GetSmartTags("/RSLogix5000Content/Controller/Programs/Program[@Name='" + Program + "']/Tags/Tag", Program);
                }
            }

            // Pass 1 adds one DataServer item per element whose InternalIndex is 0 and stores that
            // item's position in ltMasItems as iStartD.
            int Count = lTemEls.Count();
            int uID;
            int iDex = 0;

            for (int Nc = 0; Nc < Count; Nc++)
            {

                tElem = lTemEls[Nc];
                uID = tElem.UID;
                tElem.iStartD = iDex;

                if (tElem.InternalIndex == 0)
                {
                    ltMasItems.Add((DataItem)tMaster.Add(uID, "", 0));
                    iDex++;
                }
            }

            // Monitoring starts only after all items are added, then up to 1000 ms is allowed for
            // values to arrive before RawValue is read.
            tMaster.Monitoring = true;
            tMaster.WaitForData(1000);
            int CIndex = 0;
            int[] MRaw;
            int RanLenght;
            int FlagCheck = 0;

            // Pass 2 handles each run of consecutive elements sharing a UID as one group,
            // searching the first element's raw array for all of them.
            for (int Nc = 0; Nc < Count; Nc++)
            {
                tElem = lTemEls[Nc];
                if (tElem.InternalIndex == 0)
                {
                    uID = tElem.UID;
                    // The search restarts for each tag; the CIndex++ below makes index 1 the first
                    // position compared.
                    CIndex = 0;

                    MRaw = (int[])ltMasItems[tElem.iStartD].RawValue;
                    RanLenght = MRaw.Length;

                    do
                    {
                        tElem = lTemEls[Nc];
                        CIndex++;

                        // Each type is matched by the value that follows the common marker: types
                        // 0 to 3 map to the four flag values below, the same pairs GetSmartTags
                        // detected.
                        switch (tElem.iType)
                        {
                            case 0: //Node
                                FlagCheck = -4194575;
                                break;
                            case 1: //Value
                                FlagCheck = -4194574;
                                break;
                            case 2: //State
                                FlagCheck = -4194573;
                                break;
                            case 3: //Number
                                FlagCheck = -4194572;
                                break;
                        }

                        // Scans forward for the marker and flag pair; since CIndex only grows
                        // within a group, the nth element of a tag binds to the nth matching pair,
                        // in the order GetSmartTags listed them.
                        while (MRaw[CIndex] != -4194561 || MRaw[CIndex + 1] != FlagCheck)
                        {
                            CIndex++;
                        }

                        GlobalFunctions.PopSmartTag(tElem, MRaw, CIndex);
                        // The found offset is stored so a later double-click can run PopSmartTag
                        // at it without searching again.
                        tElem.InternalIndex = CIndex;
                        GlobalFunctions.SetTreeNode(tElem);

                        if (tElem.iType == 0)
                        {
                            // Only type 0 elements get the Add menu, so new elements can only be
                            // created under nodes.
                            tElem.oTreeNode.ContextMenuStrip = ctmsNode;
                        }

                        // Advances through the group; the do loop stops at the end of the list or
                        // at the first element of a different tag.
                        Nc++;
                    } while (!(Nc >= lTemEls.Count || uID != lTemEls[Nc].UID));

                    // Steps back one so the for loop's own increment lands on the first element of
                    // the next tag instead of skipping it.
                    Nc--;
                }


            }

            // The temporary server is stopped, emptied and released; errors while stopping are
            // swallowed so the release still happens.
            ltMasItems.Clear();

            if (tMaster != null)
            {
                try
                {
                    tMaster.Monitoring = false;
                    tMaster.RemoveAllItems();
                }
                catch { }

                if (Marshal.IsComObject(tMaster)) { Marshal.ReleaseComObject(tMaster); }
                tMaster = null;
            }

        }

        /// <summary>
        /// Builds one element from a saved &lt;Node&gt;: its first child is text with 18
        /// tab-separated fields in the order read below, and the remaining children are nested
        /// &lt;Node&gt; elements parsed recursively. Children join the list before their parent, so
        /// callers sort by iD afterwards.
        /// </summary>
        private cElement GetNodefromXML(XmlNode xNode)
        {
            cElement ConAl = new cElement();

            // A missing field throws IndexOutOfRangeException and a non-numeric one
            // FormatException, aborting the whole load.
            String[] StrArray = xNode.FirstChild.Value.Split('\t');

            ConAl.sName = StrArray[0];

            ConAl.iType = Convert.ToInt32(StrArray[1]);
            ConAl.iD = Convert.ToInt32(StrArray[2]);
            ConAl.iParent = Convert.ToInt32(StrArray[3]);
            ConAl.sEU = StrArray[4];

            ConAl.dMin = Convert.ToDouble(StrArray[5]);
            ConAl.dMax = Convert.ToDouble(StrArray[6]);
            ConAl.dMul = Convert.ToDouble(StrArray[7]);
            // Booleans are stored as text; only exactly True reads as true, anything else as
            // false.
            ConAl.bHasTrigger = StrArray[8] == "True";
            ConAl.iSubType = Convert.ToInt32(StrArray[9]);
            ConAl.sExp = StrArray[10] == "True";
            ConAl.sProgram = StrArray[11];
            ConAl.TagName = StrArray[12];
            ConAl.UID = Convert.ToInt32(StrArray[13]);

            ConAl.updateRate = Convert.ToDouble(StrArray[14]);
            ConAl.InternalIndex = Convert.ToInt32(StrArray[15]);
            ConAl.isMulp = StrArray[16] == "True";
            ConAl.iFunction = Convert.ToInt32(StrArray[17]);

            // Child index starts at 1 because child 0 is the text node just parsed.
            for (int Nc = 1; Nc < xNode.ChildNodes.Count; Nc++)
            {
                cElement ConEl;
                ConEl = GetNodefromXML(xNode.ChildNodes[Nc]);

                ConAl.lChildrens.Add(ConEl);
                ConAl.oTreeNode.Nodes.Add(ConEl.oTreeNode);
            }

            GlobalFunctions.SetTreeNode(ConAl);

            if (ConAl.iType == 0) //Node
            {
                ConAl.oTreeNode.ContextMenuStrip = ctmsNode;
            }

            // This reads the AOIName field, so an AOI load only fills lAOITemEls when the caller
            // has set that field first.
            if (AOIName == null)
            {
                lTemEls.Add(ConAl);
            }
            else
            {
                lAOITemEls.Add(ConAl);
            }

            return ConAl;

        }

        /// <summary>
        /// Replaces the controller model with the saved &lt;controller&gt;.xml from the startup
        /// folder: each top-level &lt;Node&gt; becomes a child of the new eRoot and a top-level
        /// tree node.
        /// </summary>
        private void LoadModelFromFile()
        {
            if (eRoot != null) { eRoot.Dispose(); }
            eRoot = new cElement();
            eRoot.iD = -1;

            lTemEls.Clear();
            trv_Model.Nodes.Clear();

            XmlDocument xDoc = new XmlDocument();

            xDoc.Load(GlobalFunctions.FolderPath + "\\" + lCLX.Name + ".xml");

            XmlNodeList xNodes = xDoc.SelectNodes("/Root/Node");

            foreach (XmlNode xNode in xNodes)
            {
                tElem = GetNodefromXML(xNode);

                eRoot.lChildrens.Add(tElem);

                trv_Model.Nodes.Add(tElem.oTreeNode);

            }
            // Recursive parsing appends children before parents; sorting by iD restores the iD-1
            // indexing the click handlers rely on, which holds only when the saved iDs run 1 to N
            // without gaps.
            lTemEls.Sort((a, b) => a.iD.CompareTo(b.iD));

        }

        /// <summary>
        /// AOI version of LoadModelFromFile: replaces AOIRoot, lAOITemEls and the AOI tree, and
        /// when no &lt;AOIName&gt;.xml exists leaves the AOI model empty. The parameter hides the
        /// field of the same name, which GetNodefromXML reads instead.
        /// </summary>
        private void LoadAOIModelFromFile(String AOIName)
        {
            if (AOIRoot != null) { AOIRoot.Dispose(); }
            AOIRoot = new cElement();
            AOIRoot.iD = -1;

            lAOITemEls.Clear();
            trvAOI.Nodes.Clear();

            if (File.Exists(GlobalFunctions.FolderPath + "\\" + AOIName + ".xml"))
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(GlobalFunctions.FolderPath + "\\" + AOIName + ".xml");
                XmlNodeList xNodes = xDoc.SelectNodes("/Root/Node");

                foreach (XmlNode xNode in xNodes)
                {
                    tElem = GetNodefromXML(xNode);

                    AOIRoot.lChildrens.Add(tElem);

                    trvAOI.Nodes.Add(tElem.oTreeNode);

                }

                int Count = lAOITemEls.Count();

                // Moves each misplaced element to index iD-1 and resets the scan; moved elements
                // also get their iD written into the tree node Tag used by the click handlers.
                for (int Nc = 0; Nc < Count; Nc++)
                {
                    tElem = lAOITemEls[Nc];
                    if (Nc != tElem.iD - 1)
                    {
                        tElem.oTreeNode.Tag = tElem.iD;
                        lAOITemEls.RemoveAt(Nc);
                        lAOITemEls.Insert(tElem.iD - 1, tElem);
                        Nc = 0;
                    }
                }



            }




        }

        /// <summary>
        /// Turns the flat list from GetDatafromValues into the tree: orders lTemEls by iD, attaches
        /// each element to the element its iParent names, puts iParent 0 elements under eRoot and
        /// into the tree view, then sorts children and expands.
        /// </summary>
        private void FinilizedModel()
        {

            Boolean DObj;
            int Count = lTemEls.Count();

            DObj = false;

            // Each misplaced element moves to index iD-1; DObj records a move in this pass, and on
            // the last index the loop restarts (Nc = -1 becomes 0) until a pass moves nothing.
            // E.g. iDs [2,1]: index 0 holds iD 2, moves to index 1 giving [1,2], and the next pass
            // ends it. iDs must be exactly 1 to Count.
            for (int Nc = 0; Nc < Count; Nc++)
            {

                tElem = lTemEls[Nc];

                if (Nc != tElem.iD - 1)
                {
                    DObj = true;
                    tElem.oTreeNode.Tag = tElem.iD;
                    lTemEls.RemoveAt(Nc);
                    lTemEls.Insert(tElem.iD - 1, tElem);
                }

                if ((Nc == Count - 1) & DObj)
                {
                    Nc = -1;
                    DObj = false;
                }
            }

            // Links each element with a positive iParent into the lChildrens of the element with
            // that iD; an iParent matching no iD leaves the element unattached.
            for (int Nc = 0; Nc < Count; Nc++)
            {
                tElem = lTemEls[Nc];

                if (tElem.iParent > 0)
                {
                    for (int Ns = 0; Ns < Count; Ns++)
                    {
                        if (lTemEls[Ns].iD == tElem.iParent)
                        {
                            lTemEls[Ns].lChildrens.Add(tElem);
                        }
                    }
                }

            }


            // iParent 0 marks top-level elements.
            foreach (cElement eElem in lTemEls)
            {
                if (eElem.iParent == 0)
                {
                    eRoot.lChildrens.Add(eElem);
                    trv_Model.Nodes.Add(eElem.oTreeNode);
                }
            }

            foreach (cElement eFConn in eRoot.lChildrens)
            {
                // Children under each root are ordered by GlobalFunctions.SortChildren before the
                // tree is expanded.
                GlobalFunctions.SortChildren(eFConn, false);
                eFConn.oTreeNode.Expand();
            }

            trv_Model.ExpandAll();
        }

        private void UpdateSmartTagsCount()
        {
            tbNuElem.Text = lTemEls.Count.ToString();
            // Shows the count scaled by 0.50505..., formatted with two decimals; e.g. 99 elements
            // show 50.00%.
            lblPrcFull.Text = (lTemEls.Count * 0.5050505050505051).ToString("##.00") + "%";
        }

        /// <summary>
        /// Exports the tags under Path and adds one element per smart tag found in each tag's data;
        /// Program is stored on every element and is empty for controller scope.
        /// </summary>
        private void GetSmartTags(string Path, String Program)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(lCLX.ExportXMLToString(0, Path, (lgxExportOptions)33572448, false, out E_Msg));
            int Uda = 0;
            int Mp;
            String TagXml;
            String TypeFlag;
            XmlNodeList xNodes = xDoc.SelectNodes("/RSLogix5000Content/Tag");
            List<int> Ver = new List<int>();

            foreach (XmlNode mNode in xNodes)
            {
                Mp = -1;
                TagXml = mNode.InnerXml;
                Ver.Clear();

                // Searches the tag's exported XML text for the comma-delimited marker; the 9
                // characters from the marker's closing comma are that comma plus the next value,
                // which picks the type 0 to 3. An unknown value ends the scan of this tag, and
                // each search starts one past the previous match.
                while (true)
                {
                    Mp = TagXml.IndexOf(",-4194561,", Mp + 1);

                    if (Mp > -1)
                    {
                        // The UId attribute is hexadecimal, e.g. 1A gives 26.
                        Uda = int.Parse(mNode.Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber);
                        TypeFlag = TagXml.Substring(Mp + 9, 9);

                        if (TypeFlag == ",-4194575")
                        {
                            Ver.Add(0);
                        }
                        else if (TypeFlag == ",-4194574")
                        {
                            Ver.Add(1);
                        }
                        else if (TypeFlag == ",-4194573")
                        {
                            Ver.Add(2);
                        }
                        else if (TypeFlag == ",-4194572")
                        {
                            Ver.Add(3);
                        }
                        else
                        {
                            break;
                        }

                    }
                    else
                    {
                        break;
                    }

                }

                // One marker gives a single element with isMulp false; several give one element
                // per marker, in the order found, all sharing the tag name and UID with isMulp
                // true; a tag with no marker adds nothing.
                if (Ver.Count == 1)
                {
                    tElem = new cElement();
                    tElem.sProgram = Program;
                    tElem.TagName = mNode.Attributes["Name"].Value;
                    tElem.UID = Uda;
                    tElem.iType = Ver[0];
                    tElem.isMulp = false;
                    lTemEls.Add(tElem);

                }
                else
                {
                    Mp = 0;
                    foreach (int inCount in Ver)
                    {
                        tElem = new cElement();
                        tElem.sProgram = Program;
                        tElem.TagName = mNode.Attributes["Name"].Value;
                        tElem.UID = Uda;
                        tElem.iType = inCount;
                        tElem.isMulp = true;
                        lTemEls.Add(tElem);
                        Mp++;
                    }
                }
            }

        }

        /// <summary>
        /// Returns the part after the last dot, but if the name has any underscore, the part after
        /// the last underscore instead, with single quotes removed. E.g. Tank.Level gives Level,
        /// Tank_1.Level gives 1.Level, Main_Tank.Flow_Rate gives Rate.
        /// </summary>
        private String GetName(String sName)
        {
            String LastPart = "";
            int M;

            M = sName.LastIndexOf(".");

            if (M > -1)
            {
                LastPart = sName.Substring(M + 1);
            }
            else
            {
                LastPart = sName;
            }

            M = sName.LastIndexOf("_");

            if (M > -1)
            {
                LastPart = sName.Substring(M + 1);
            }

            return LastPart.Replace("'", "");

        }

        /// <summary>
        /// Stops collection and releases the COM objects, data servers first and the controller
        /// last after DisconnectAllDataServers; failures while stopping are swallowed so each
        /// object is still released and its field cleared.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.DoEvents();

            if (SaveFile != null)
            {
                // The timer is stopped before the writer is disposed, so no later tick writes to a
                // closed file.
                tmrCollect.Enabled = false;
                SaveFile.Dispose();
            }

            if (tMaster != null)
            {
                try
                {
                    tMaster.Monitoring = false;
                    tMaster.RemoveAllItems();
                }
                catch { }

                if (Marshal.IsComObject(tMaster)) { Marshal.ReleaseComObject(tMaster); }
                tMaster = null;
            }

            Application.DoEvents();
            if (mMaster != null)
            {
                try
                {
                    mMaster.RemoveAllItems();
                }
                catch { }
                if (Marshal.IsComObject(mMaster)) { Marshal.ReleaseComObject(mMaster); }
                mMaster = null;
            }

            Application.DoEvents();
            if (lCLX != null)
            {
                try
                {
                    lCLX.DisconnectAllDataServers();
                }
                catch { }
                if (Marshal.IsComObject(lCLX)) { Marshal.ReleaseComObject(lCLX); }
                lCLX = null;
            }

            Application.DoEvents();
            Dispose();

        }

        private void btnResetPeak_Click(object sender, EventArgs e)
        {
            if (tmrCollect.Enabled)
            {
                ItemsCollect1[4].WriteRawValue(0, lgxWriteMode.lgxWriteMode_Both);
            }
        }

        /// <summary>
        /// Task is the Tasks XML with the LogixInfoServer schedule entry already added; it is
        /// inserted as raw text before the first &lt;WallClockTime in the template, re-parsed,
        /// saved as Imp.xml and imported, with the import log written to output.txt.
        /// </summary>
        private void DecodeInfo(String Task)
        {
            /// The info server program is imported by inserting the
            /// selected task into its L5X export and importing the result
            String mContent;
            XmlDocument mDocument = new XmlDocument();

            mDocument.Load(GlobalFunctions.FolderPath + "\\LogixInfoServer.L5X");
            mContent = mDocument.OuterXml;
            int Index = mContent.IndexOf("<WallClockTime");

            mContent = mContent.Insert(Index, Task);

            // Re-parsing checks that the spliced text is still well-formed XML before anything is
            // imported.
            mDocument.LoadXml(mContent);
            mDocument.Save(GlobalFunctions.FolderPath + "\\Imp.xml");

            lgxImportStatus mResult = lgxImportStatus.lgxImport_NoErrors;

            lCLX.ImportXMLFromFile(0, "", GlobalFunctions.FolderPath + "\\Imp.xml", lgxImportOptions.lgxImport_Default, GlobalFunctions.FolderPath + "\\output.txt", false, out mResult);
            // Any status other than no errors closes the form; Connect checks IsDisposed
            // afterwards.
            if (mResult != lgxImportStatus.lgxImport_NoErrors)
            {
                MessageBox.Show("Smart Tag tool will now exit");
                this.Close();
            }


            mDocument = null;

        }

        /// <summary>
        /// Exports the controller's Tasks section and returns its Tasks node; the node's
        /// OwnerDocument also carries the root attributes Connect reads.
        /// </summary>
        private XmlNode GetTasks()
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Tasks", (lgxExportOptions)35784224, false, out E_Msg));
            return xDoc.SelectSingleNode("/RSLogix5000Content/Tasks");

        }

        /// <summary>
        /// Checks that the LogixInfoServer program exists; if not, offers to import it, lets the
        /// user pick the task that will schedule it and calls DecodeInfo. Declining either prompt
        /// closes the form.
        /// </summary>
        private void VerifyLogixInfoServer()
        {
            XmlDocument mDoc = new XmlDocument();
            mDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='LogixInfoServer']", (lgxExportOptions)35784226, false, out E_Msg));

            if (mDoc.SelectSingleNode("/RSLogix5000Content/Program[@Name='LogixInfoServer']") == null)
            {
                DialogResult Msg;

                Msg = MessageBox.Show("Could not detect LogixInfoServer Program" + "\r\n" + "Do you want to insert it?", "Error", MessageBoxButtons.YesNo);

                if (Msg == DialogResult.Yes)
                {
                    frmTask TFrom = new frmTask();
                    XmlNode xNode = GetTasks();

                    foreach (XmlNode Imp in xNode.ChildNodes)
                    {
                        TFrom.cmbTasks.Items.Add(Imp.Attributes["Name"].Value);
                    }

                    // Selecting index 0 assumes the controller has at least one task.
                    TFrom.cmbTasks.SelectedIndex = 0;

                    if (TFrom.ShowDialog() == DialogResult.OK)
                    {
                        int Post;
                        string Selection = TFrom.cmbTasks.SelectedItem.ToString();

                        string Temp = xNode.OuterXml;
                        // Finds the chosen task's start, then the first </ScheduledPrograms> after
                        // it, and inserts the schedule entry just before it. If the name is not
                        // found the search starts at 0, so the first </ScheduledPrograms> in the
                        // text is used.
                        Post = Temp.IndexOf("Task Name=\"" + Selection);
                        Post = Temp.IndexOf("</ScheduledPrograms>", Math.Max(Post, 0));
                        if (Post < 0) { Post = Temp.IndexOf("</ScheduledPrograms>"); }
                        Temp = Temp.Insert(Post, "<ScheduledProgram Name=\"LogixInfoServer\" />");

                        DecodeInfo(Temp);
                    }
                    else
                    {
                        MessageBox.Show("Smart Tag tool will now exit");
                        this.Close();
                    }
                }
                else
                {
                    MessageBox.Show("Smart Tag tool will now exit");
                    this.Close();
                }

            }

            mDoc = null;
        }

        /// <summary>
        /// The node Tag holds the element's iD, so iD-1 indexes lTemEls; fills the detail labels,
        /// showing an empty program as Controller. lblTag_Click and the double-click handler later
        /// read these labels.
        /// </summary>
        private void trv_Model_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            int nTag = Convert.ToInt32(e.Node.Tag);
            tElem = lTemEls[nTag - 1];
            String Program = tElem.sProgram;
            if (Program == "") { lblCLXScope.Text = "Controller"; }
            else { lblCLXScope.Text = Program; }
            lblTag.Text = tElem.TagName;
            lblID.Text = tElem.iD.ToString();
        }

        private void lblTag_Click(object sender, EventArgs e)
        {
            // The scope label chooses between the controller-scope and program-scope XPath, so it
            // must have been filled by a node click; NavigateToObject then opens the tag in Edit
            // mode.
            if (lblCLXScope.Text == "Controller")
            {
                oProject.NavigateToObject(-1, "/RSLogix5000Content/Controller/Tags/Tag[@Name='" + lblTag.Text + "']", "Edit");
            }
            else
            {
                oProject.NavigateToObject(-1, "/RSLogix5000Content/Controller/Programs/Program[@Name='" + lblCLXScope.Text + "']/Tags/Tag[@Name='" + lblTag.Text + "']", "Edit");
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveModel();
        }

        /// <summary>
        /// Writes &lt;controller&gt;.xml in the startup folder, replacing any earlier file: an XML
        /// declaration, a Root element and one Serial() string per top-level element, which
        /// LoadModelFromFile reads back. Nothing is written before Connect has created eRoot.
        /// </summary>
        private void SaveModel()
        {
            if (eRoot != null)
            {
                StreamWriter strwrt = new StreamWriter(GlobalFunctions.FolderPath + "\\" + lCLX.Name + ".xml");
                strwrt.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
                strwrt.WriteLine("<Root>");

                foreach (cElement eX in eRoot.lChildrens)
                {
                    strwrt.WriteLine(eX.Serial());
                }
                strwrt.WriteLine("</Root>");
                strwrt.Dispose();
            }
        }

        /// <summary>
        /// Same layout as SaveModel, written to &lt;AOIName&gt;.xml for LoadAOIModelFromFile.
        /// </summary>
        private void SaveModelAOI()
        {
            if (AOIRoot != null)
            {
                StreamWriter strwrt = new StreamWriter(GlobalFunctions.FolderPath + "\\" + AOIName + ".xml");

                strwrt.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
                strwrt.WriteLine("<Root>");

                foreach (cElement eX in AOIRoot.lChildrens)
                {
                    strwrt.WriteLine(eX.Serial());
                }
                strwrt.WriteLine("</Root>");
                strwrt.Dispose();
            }
        }

        /// <summary>
        /// Opens the clicked element in the Smart Tag tab: builds its tag XPath, re-reads the tag's
        /// raw value through tMaster, decodes the element at its stored InternalIndex, loads the
        /// editor for its type and switches to tab 1. A non-null AOIName means the AOI tree and
        /// lAOITemEls are used.
        /// </summary>
        private void trv_Model_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            string TNav = "";

            if (AOIName == null)
            {
                eMonitor = lTemEls[Convert.ToInt32(e.Node.Tag) - 1];
                // The program-scoped path takes the program name from lblCLXScope, which the
                // single click on this node in trv_Model set just before.
                if (eMonitor.sProgram == "Controller" | eMonitor.sProgram == "")
                {
                    TNav = "/RSLogix5000Content/Controller/Tags/Tag[@Name='" + eMonitor.TagName + "']";
                }
                else
                {
                    TNav = "/RSLogix5000Content/Controller/Programs/Program[@Name='" + lblCLXScope.Text + "']/Tags/Tag[@Name='" + eMonitor.TagName + "']";
                }

            }
            else
            {
                // AOI tags are addressed as local tags of the open AOI definition.
                eMonitor = lAOITemEls[Convert.ToInt32(e.Node.Tag) - 1];
                TNav = "/RSLogix5000Content/Controller/AddOnInstructionDefinitions/AddOnInstructionDefinition[@Name='" + AOIName + "']/LocalTags/LocalTag[@Name='" + eMonitor.TagName + "']";
            }

            // tMaster is kept between double-clicks and only created when missing; its old items
            // are removed so ltMasItems[0] is this tag's item.
            if (tMaster == null)
            {
                tMaster = (DataServer)lCLX.CreateDataServer();
            }

            ltMasItems.Clear();
            tMaster.Monitoring = false;
            tMaster.RemoveAllItems();
            uctNode = null;
            uctReal = null;
            uctDINT = null;
            uctStrg = null;

            // Clearing the tab drops whichever editor was shown before.
            tpSmarTag.Controls.Clear();

            int uID;

            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(lCLX.ExportXMLToString(0, TNav, (lgxExportOptions)35800738, false, out E_Msg));

            if (AOIName == null)
            {
                // The DataServer item is added by the tag's UId, read as hexadecimal from the
                // export.
                uID = int.Parse(xDoc.SelectSingleNode("/RSLogix5000Content/Tag").Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                uID = int.Parse(xDoc.SelectSingleNode("/RSLogix5000Content/LocalTag").Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber);
            }


            switch (eMonitor.iType)
            {
                case 0: //Node

                    uctNode = new ucNode();
                    uctNode.NavPath = TNav;
                    uctNode.oProject = oProject;
                    uctNode.lCLX = lCLX;
                    uctNode.isAOI = (AOIName != null);

                    tpSmarTag.Controls.Add(uctNode);
                    uctNode.Dock = DockStyle.Fill;

                    // Walks up from the element's tree node, prefixing each ancestor's text, so
                    // the label shows the parent path without the node itself, e.g. \Plant\Area1
                    // for a node under Area1 under Plant; a top-level node shows Root.
                    String TreeNav = "";
                    TreeNode tNode = eMonitor.oTreeNode;
                    while (true)
                    {
                        tNode = tNode.Parent;
                        if (tNode != null)
                        {
                            TreeNav = "\\" + tNode.Text + TreeNav;
                        }
                        else { break; }
                    }

                    if (TreeNav == "")
                    {
                        uctNode.lblTreeView.Text = "Root";
                    }
                    else { uctNode.lblTreeView.Text = TreeNav; }

                    uctNode.GetInfoTypes();
                    uctNode.lblPathCode.Text = eMonitor.sProgram;
                    uctNode.txbTag.Text = eMonitor.TagName;


                    //At this point we need to create a data server and Add all the items
                    ltMasItems.Add((DataItem)tMaster.Add(uID, "", 0));

                    // Up to 1000 ms is allowed for the first value before RawValue is cast to
                    // int[] below.
                    tMaster.Monitoring = true;
                    tMaster.WaitForData(1000);

                    //The index its to be recalculated because the SmartTag may not 
                    //be the first one defined in the Tag itself.

                    uctNode.CLXItem = ltMasItems[0];
                    GlobalFunctions.PopSmartTag(eMonitor, (int[])ltMasItems[0].RawValue, eMonitor.InternalIndex);
                    uctNode.ThisNode = eMonitor;
                    uctNode.LoadNode();
                    uctNode.Disable();

                    break;
                // Same steps as case 0 with the ucReal editor, without GetInfoTypes.
                case 1: //Value

                    uctReal = new ucReal();
                    uctReal.NavPath = TNav;
                    uctReal.oProject = oProject;
                    uctReal.lCLX = lCLX;
                    uctReal.isAOI = (AOIName != null);

                    tpSmarTag.Controls.Add(uctReal);
                    uctReal.Dock = DockStyle.Fill;

                    String TreeNav1 = "";
                    TreeNode tNode1 = eMonitor.oTreeNode;
                    while (true)
                    {
                        tNode1 = tNode1.Parent;
                        if (tNode1 != null)
                        {
                            TreeNav1 = "\\" + tNode1.Text + TreeNav1;
                        }
                        else { break; }
                    }

                    if (TreeNav1 == "")
                    {
                        uctReal.lblTreeView.Text = "Root";
                    }
                    else { uctReal.lblTreeView.Text = TreeNav1; }

                    //Asign Node Path
                    uctReal.lblPathCode.Text = eMonitor.sProgram;
                    uctReal.txbTag.Text = eMonitor.TagName;

                    //At this point we need to create a data server and Add all the items
                    ltMasItems.Add((DataItem)tMaster.Add(uID, "", 0));

                    tMaster.Monitoring = true;
                    tMaster.WaitForData(1000);

                    //The index its to be recalculated because the SmartTag may not 
                    //be the first one defined in the Tag itself.

                    uctReal.CLXItem = ltMasItems[0];
                    GlobalFunctions.PopSmartTag(eMonitor, (int[])ltMasItems[0].RawValue, eMonitor.InternalIndex);
                    uctReal.ThisNode = eMonitor;
                    uctReal.LoadNode();
                    uctReal.Disable();
                    break;
                // Same steps with the ucDINT editor.
                case 2: //States

                    uctDINT = new ucDINT();
                    uctDINT.NavPath = TNav;
                    uctDINT.oProject = oProject;
                    uctDINT.lCLX = lCLX;
                    uctDINT.isAOI = (AOIName != null);

                    tpSmarTag.Controls.Add(uctDINT);
                    uctDINT.Dock = DockStyle.Fill;

                    String TreeNav2 = "";
                    TreeNode tNode2 = eMonitor.oTreeNode;
                    while (true)
                    {
                        tNode2 = tNode2.Parent;
                        if (tNode2 != null)
                        {
                            TreeNav2 = "\\" + tNode2.Text + TreeNav2;
                        }
                        else { break; }
                    }

                    if (TreeNav2 == "")
                    {
                        uctDINT.lblTreeView.Text = "Root";
                    }
                    else { uctDINT.lblTreeView.Text = TreeNav2; }

                    //Asign Node Path
                    uctDINT.lblPathCode.Text = eMonitor.sProgram;
                    uctDINT.txbTag.Text = eMonitor.TagName;

                    //At this point we need to create a data server and Add all the items
                    ltMasItems.Add((DataItem)tMaster.Add(uID, "", 0));

                    tMaster.Monitoring = true;
                    tMaster.WaitForData(1000);

                    //The index its to be recalculated because the SmartTag may not 
                    //be the first one defined in the Tag itself.

                    uctDINT.CLXItem = ltMasItems[0];
                    GlobalFunctions.PopSmartTag(eMonitor, (int[])ltMasItems[0].RawValue, eMonitor.InternalIndex);
                    uctDINT.ThisNode = eMonitor;
                    uctDINT.LoadNode();
                    uctDINT.Disable();
                    break;
                // Same steps with the ucStrg editor.
                case 3: //Strings

                    uctStrg = new ucStrg();
                    uctStrg.NavPath = TNav;
                    uctStrg.oProject = oProject;
                    uctStrg.lCLX = lCLX;
                    uctStrg.isAOI = (AOIName != null);

                    tpSmarTag.Controls.Add(uctStrg);
                    uctStrg.Dock = DockStyle.Fill;

                    String TreeNav3 = "";
                    TreeNode tNode3 = eMonitor.oTreeNode;
                    while (true)
                    {
                        tNode3 = tNode3.Parent;
                        if (tNode3 != null)
                        {
                            TreeNav3 = "\\" + tNode3.Text + TreeNav3;
                        }
                        else { break; }
                    }

                    if (TreeNav3 == "")
                    {
                        uctStrg.lblTreeView.Text = "Root";
                    }
                    else { uctStrg.lblTreeView.Text = TreeNav3; }

                    //Asign Node Path
                    uctStrg.lblPathCode.Text = eMonitor.sProgram;
                    uctStrg.txbTag.Text = eMonitor.TagName;


                    //At this point we need to create a data server and Add all the items
                    ltMasItems.Add((DataItem)tMaster.Add(uID, "", 0));

                    tMaster.Monitoring = true;
                    tMaster.WaitForData(1000);

                    //The index its to be recalculated because the SmartTag may not 
                    //be the first one defined in the Tag itself.

                    uctStrg.CLXItem = ltMasItems[0];
                    GlobalFunctions.PopSmartTag(eMonitor, (int[])ltMasItems[0].RawValue, eMonitor.InternalIndex);
                    uctStrg.ThisNode = eMonitor;
                    uctStrg.LoadNode();
                    uctStrg.Disable();
                    break;
            }
            // Monitoring is left on after the editor is loaded; tab index 1 is the Smart Tag page.
            tMaster.Monitoring = true;
            tb_Master.SelectedIndex = 1;
        }

        private void onTopToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Each click toggles always-on-top.
            TopMost = !TopMost;

        }

        /// <summary>
        /// Opens an empty ucNode editor for a new child of the selected node; tab index 2 is the
        /// AOI page, so there the AOI tree and list are used. Nothing opens unless the selected
        /// element is type 0.
        /// </summary>
        private void nodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uctNode = null;
            uctReal = null;
            uctDINT = null;
            uctStrg = null;
            tpSmarTag.Controls.Clear();

            if (tb_Master.SelectedIndex == 2)
            {
                TreeNode eLNode = trvAOI.SelectedNode;
                tElem = lAOITemEls[Convert.ToInt32(eLNode.Tag) - 1];
                if (tElem.iType == 0)
                {
                    uctNode = new ucNode();
                    uctNode.NavPath = "?"; //Nw path needs to be registered for no model
                    uctNode.oProject = oProject;
                    uctNode.lCLX = lCLX;
                    // The parent is the selected node's Tag, its iD, which also indexes the parent
                    // element in the list.
                    uctNode.iParent = Convert.ToInt32(eLNode.Tag);
                    uctNode.ParentNode = lAOITemEls[uctNode.iParent - 1];
                    uctNode.isAOI = true;
                    uctNode.AOIName = AOIName;

                    tpSmarTag.Controls.Add(uctNode);
                    uctNode.Dock = DockStyle.Fill;

                    // Unlike the double-click label, this path ends with the selected node itself,
                    // since it becomes the new element's parent; e.g. \Plant\Area1\Pump.
                    String TreeNav = "\\" + eLNode.Text;
                    while (true)
                    {
                        eLNode = eLNode.Parent;
                        if (eLNode != null)
                        {
                            TreeNav = "\\" + eLNode.Text + TreeNav;
                        }
                        else { break; }
                    }

                    uctNode.lblTreeView.Text = TreeNav;
                    uctNode.lblPathCode.Text = tElem.sProgram;
                    uctNode.GetInfoTypes();

                    uctNode.UpdateProgram();
                    uctNode.cmbPrograms.Text = tElem.sProgram;

                    tb_Master.SelectedIndex = 1;
                }

            }
            else
            {
                // Controller branch: same steps against trv_Model and lTemEls, without the AOI
                // fields.
                TreeNode eLNode = trv_Model.SelectedNode;
                tElem = lTemEls[Convert.ToInt32(eLNode.Tag) - 1];
                if (tElem.iType == 0)
                {
                    uctNode = new ucNode();
                    uctNode.NavPath = "?"; //Nw path needs to be registered for no model
                    uctNode.oProject = oProject;
                    uctNode.lCLX = lCLX;
                    uctNode.iParent = Convert.ToInt32(eLNode.Tag);
                    uctNode.ParentNode = lTemEls[uctNode.iParent - 1];

                    tpSmarTag.Controls.Add(uctNode);
                    uctNode.Dock = DockStyle.Fill;

                    String TreeNav = "\\" + eLNode.Text;
                    while (true)
                    {
                        eLNode = eLNode.Parent;
                        if (eLNode != null)
                        {
                            TreeNav = "\\" + eLNode.Text + TreeNav;
                        }
                        else { break; }
                    }

                    uctNode.lblTreeView.Text = TreeNav;
                    uctNode.lblPathCode.Text = tElem.sProgram;
                    uctNode.GetInfoTypes();

                    uctNode.UpdateProgram();
                    uctNode.cmbPrograms.Text = tElem.sProgram;

                    tb_Master.SelectedIndex = 1;
                }

            }

        }

        /// <summary>
        /// Opens an empty ucReal editor for a new element under the selected type 0 element, in the
        /// AOI or controller model according to the current tab.
        /// </summary>
        private void valueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uctNode = null;
            uctReal = null;
            uctDINT = null;
            uctStrg = null;
            tpSmarTag.Controls.Clear();

            if (tb_Master.SelectedIndex == 2)
            {
                TreeNode eLNode = trvAOI.SelectedNode;
                tElem = lAOITemEls[Convert.ToInt32(eLNode.Tag) - 1];

                if (tElem.iType == 0)
                {
                    uctReal = new ucReal();
                    uctReal.NavPath = "?";
                    uctReal.oProject = oProject;
                    uctReal.lCLX = lCLX;
                    uctReal.ParentNode = lAOITemEls[Convert.ToInt32(eLNode.Tag) - 1];
                    uctReal.isAOI = true;
                    uctReal.AOIName = AOIName;


                    tpSmarTag.Controls.Add(uctReal);
                    uctReal.Dock = DockStyle.Fill;

                    // The AOI branch takes the label from BasePath instead of walking the tree
                    // nodes.
                    uctReal.lblTreeView.Text = tElem.BasePath();
                    uctReal.lblPathCode.Text = tElem.sProgram;

                    uctReal.UpdateProgram();
                    uctReal.cmbPrograms.Text = tElem.sProgram;

                    tb_Master.SelectedIndex = 1;
                }

            }
            else
            {
                TreeNode eLNode = trv_Model.SelectedNode;
                tElem = lTemEls[Convert.ToInt32(eLNode.Tag) - 1];
                if (tElem.iType == 0)
                {
                    uctReal = new ucReal();
                    uctReal.NavPath = "?"; //Nw path needs to be registered for no model
                    uctReal.oProject = oProject;
                    uctReal.lCLX = lCLX;
                    // The parent element is found by the selected node's Tag, its iD.
                    uctReal.ParentNode = lTemEls[Convert.ToInt32(eLNode.Tag) - 1];

                    tpSmarTag.Controls.Add(uctReal);
                    uctReal.Dock = DockStyle.Fill;

                    String TreeNav = "\\" + eLNode.Text;
                    while (true)
                    {
                        eLNode = eLNode.Parent;
                        if (eLNode != null)
                        {
                            TreeNav = "\\" + eLNode.Text + TreeNav;
                        }
                        else { break; }
                    }

                    uctReal.lblTreeView.Text = TreeNav;
                    uctReal.lblPathCode.Text = tElem.sProgram;
                    uctReal.UpdateProgram();
                    uctReal.cmbPrograms.Text = tElem.sProgram;

                    tb_Master.SelectedIndex = 1;
                }
            }

        }

        private void eventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The State item reuses the DINT editor with its type combo preset to State.
            DoDINT(1);
        }

        /// <summary>
        /// Opens a ucNode editor for a top-level element: iParent -1, with the hidden root as
        /// parent, AOIRoot on the AOI tab and eRoot otherwise; UpdateProgram runs only for the
        /// controller model.
        /// </summary>
        private void addRootNodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uctNode = null;
            uctReal = null;
            uctDINT = null;
            uctStrg = null;
            tpSmarTag.Controls.Clear();

            uctNode = new ucNode();
            uctNode.oProject = oProject;
            uctNode.lCLX = lCLX;

            uctNode.iParent = -1;
            uctNode.NavPath = "?"; //Nw path needs to be registered for no model

            if (tb_Master.SelectedIndex == 2)
            {
                uctNode.ParentNode = AOIRoot;
                uctNode.AOIName = AOIName;
                uctNode.isAOI = true;

            }
            else
            {
                uctNode.ParentNode = eRoot;

                uctNode.UpdateProgram();
                uctNode.isAOI = false;
            }


            tpSmarTag.Controls.Add(uctNode);
            uctNode.Dock = DockStyle.Fill;

            String TreeNav = "";
            // A top-level element has no parent path, so the label is left empty.
            uctNode.lblTreeView.Text = TreeNav;
            uctNode.GetInfoTypes();

            tb_Master.SelectedIndex = 1;
        }

        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rescans the controller and rebuilds the model, ignoring any saved file; the current
            // eRoot and lists are replaced.
            GetDatafromValues();
            FinilizedModel();
        }

        private void magicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XmlDocument xDoc = new XmlDocument();
            // Writes the export of every program-scope tag to Output.xml in the startup folder,
            // using the same export options as GetSmartTags.
            xDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program/Tags/Tag", (lgxExportOptions)33572448, false, out E_Msg));

            xDoc.Save(GlobalFunctions.FolderPath + "\\" + "Output.xml");
        }

        private void onToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates Output.csv, replacing any earlier file; ProcessBuffer writes to it on each
            // tick until Off.
            SaveFile = new StreamWriter(GlobalFunctions.FolderPath + "\\" + "Output.csv");

            // Menu items are swapped so only the opposite action is available while collecting.
            onToolStripMenuItem.Enabled = false;
            offToolStripMenuItem.Enabled = true;


            // FirstCollect makes the next tick create the DataServers and items before reading.
            FirstCollect = true;
            tmrCollect.Enabled = true;

            lbl_Mess.Text = "Collecting Data. Dont chagen anything until stop collecting";

        }

        private void offToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFile.Dispose();

            onToolStripMenuItem.Enabled = true;
            offToolStripMenuItem.Enabled = false;

            // Output.csv is closed before the timer stops; no tick runs in between because both
            // happen on the UI thread.
            tmrCollect.Enabled = false;
            lbl_Mess.Text = "Done collecting";

        }

        /// <summary>
        /// Each tick reads both LogixInfoServer buffers in turn: it sets the buffer's request flag,
        /// waits until its reading flag is true, reads InfoServerPublicData, writes the records to
        /// the CSV and shows record count, utilization and rate, colouring the active buffer's
        /// boxes green.
        /// </summary>
        private void tmrCollect_Tick(object sender, EventArgs e)
        {


            // The timer is stopped while the tick runs, since the waits below block the UI thread;
            // it is re-enabled at the end.
            tmrCollect.Enabled = false;

            if (FirstCollect)
            {
                // On a restart the previous servers stop monitoring before being replaced.
                if (DataServerCollect1 != null)
                {
                    DataServerCollect1.Monitoring = false;
                    DataServerCollect2.Monitoring = false;
                }
                DataServerCollect1 = (DataServer)lCLX.CreateDataServer();
                DataServerCollect2 = (DataServer)lCLX.CreateDataServer();
                FirstCollect = false;

                XmlDocument xDoc = new XmlDocument();


                ItemsCollect1.Clear();
                // Handshake and peak tags are looked up by name in the LogixInfoServer program's
                // tag export and added by their hexadecimal UId.
                xDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Programs/Program[@Name='LogixInfoServer']/Tags/Tag", (lgxExportOptions)33572448, false, out E_Msg));

                ItemsCollect1.Add((DataItem)DataServerCollect1.Add(int.Parse(xDoc.SelectSingleNode("/RSLogix5000Content/Tag[@Name='RequestRead0']").Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber), "", 0));
                ItemsCollect1.Add((DataItem)DataServerCollect1.Add(int.Parse(xDoc.SelectSingleNode("/RSLogix5000Content/Tag[@Name='RequestRead1']").Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber), "", 0));
                ItemsCollect1.Add((DataItem)DataServerCollect1.Add(int.Parse(xDoc.SelectSingleNode("/RSLogix5000Content/Tag[@Name='Reading0']").Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber), "", 0));
                ItemsCollect1.Add((DataItem)DataServerCollect1.Add(int.Parse(xDoc.SelectSingleNode("/RSLogix5000Content/Tag[@Name='Reading1']").Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber), "", 0));
                ItemsCollect1.Add((DataItem)DataServerCollect1.Add(int.Parse(xDoc.SelectSingleNode("/RSLogix5000Content/Tag[@Name='VQTMaxValue']").Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber), "", 0));

                DataServerCollect1.Monitoring = true;

                ItemsCollect2.Clear();
                xDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/Tags/Tag[@Name='InfoServerPublicData']", (lgxExportOptions)33572448, false, out E_Msg));
                // The whole InfoServerPublicData tag is one item; ProcessBuffer reads both buffers
                // out of its raw int array.
                ItemsCollect2.Add((DataItem)DataServerCollect2.Add(int.Parse(xDoc.SelectSingleNode("/RSLogix5000Content/Tag").Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber), "", 0));

                DataServerCollect2.Monitoring = true;

                LastUpdate = DateTime.Now;
                // Reading always starts with buffer 0.
                ReadingB = 0;

            }


            if (ReadingB == 0)
            {
                // Requests buffer 0, then polls in waits of up to 1000 ms until Reading0 reports
                // true; only then is the public data awaited and processed.
                ItemsCollect1[0].WriteBoolValue(true, lgxWriteMode.lgxWriteMode_Default);
                do
                {
                    DataServerCollect1.WaitForData(1000);
                } while (!ItemsCollect1[2].BoolValue);
                DataServerCollect2.WaitForData(1000);


                // Called while ReadingB is still 0, so ProcessBuffer reads buffer 0.
                ProcessBuffer();

                // Time since the previous buffer read, used for the per-second rate.
                TickDuration = DateTime.Now - LastUpdate;
                LastUpdate = DateTime.Now;

                txbVRecords1.BackColor = System.Drawing.Color.LightGreen;
                txbVUtil1.BackColor = System.Drawing.Color.LightGreen;
                txbVtr1.BackColor = System.Drawing.Color.LightGreen;
                txbVRecords2.BackColor = System.Drawing.Color.White;
                txbVUtil2.BackColor = System.Drawing.Color.White;
                txbVtr2.BackColor = System.Drawing.Color.White;

                txbVRecords1.Text = BufferLastValue.ToString();
                // Utilization is records x 0.2 and the rate is records per second from 100 ns
                // ticks; e.g. 50 records over 2 s (20,000,000 ticks) show 10.00 and 25.00.
                txbVUtil1.Text = (BufferLastValue * 0.2).ToString("#0.00");
                txbVtr1.Text = ((double)BufferLastValue * 10000000 / TickDuration.Ticks).ToString("#0.00");

                // Setting 1 here makes the block below read buffer 1 in the same tick.
                ReadingB = 1;

            }

            if (ReadingB == 1)
            {
                // Same handshake for buffer 1, using RequestRead1 and Reading1.
                ItemsCollect1[1].WriteBoolValue(true, lgxWriteMode.lgxWriteMode_Default);
                do
                {
                    DataServerCollect1.WaitForData(1000);
                } while (!ItemsCollect1[3].BoolValue);
                DataServerCollect2.WaitForData(1000);

                ProcessBuffer();

                TickDuration = DateTime.Now - LastUpdate;
                LastUpdate = DateTime.Now;

                txbVRecords2.BackColor = System.Drawing.Color.LightGreen;
                txbVUtil2.BackColor = System.Drawing.Color.LightGreen;
                txbVtr2.BackColor = System.Drawing.Color.LightGreen;
                txbVRecords1.BackColor = System.Drawing.Color.White;
                txbVUtil1.BackColor = System.Drawing.Color.White;
                txbVtr1.BackColor = System.Drawing.Color.White;

                txbVRecords2.Text = BufferLastValue.ToString();
                txbVUtil2.Text = (BufferLastValue * 0.2).ToString("#0.00");
                txbVtr2.Text = ((double)BufferLastValue * 10000000 / TickDuration.Ticks).ToString("#0.00");

            }

            // Reset so the next tick starts again at buffer 0.
            ReadingB = 0;


            // Peak is the first int of VQTMaxValue x 0.2, e.g. 250 shows 50.00; btnResetPeak
            // writes that item to 0.
            txbPeakU.Text = (((int[])ItemsCollect1[4].RawValue)[0] * 0.2).ToString("##.00");
            tmrCollect.Enabled = true;



        }

        /// <summary>
        /// Decodes the buffer chosen by ReadingB from InfoServerPublicData: the int at the buffer
        /// start is the record count, followed by 5-int records. Each record with a positive field
        /// 1 becomes one CSV line: element path, decoded value, timestamp, then fields 1, 5 and 4
        /// raw. Field 1 is an element iD, read as lTemEls[iD-1].
        /// </summary>
        private void ProcessBuffer()
        {
            int Nk;
            int Jk;
            int SLenght;
            int BufferPos = 0;

            int[] RawOfX = (int[])ItemsCollect2[0].RawValue;
            int[] RawSTring;
            long iTimeStamp;


            // Buffer 0 starts at offset 4804 and buffer 1 at 7305 in the raw array.
            BufferPos = ReadingB == 0 ? 4804 : 7305;

            BufferLastValue = RawOfX[BufferPos];

            for (Nk = 0; Nk < BufferLastValue; Nk++)
            {
                // Record Nk spans offsets BufferPos+1+Nk*5 to BufferPos+5+Nk*5; a field 1 of 0 or
                // less produces no output.
                if (RawOfX[BufferPos + 1 + Nk * 5] > 0)
                {
                    SaveFile.Write(lTemEls[RawOfX[BufferPos + 1 + Nk * 5] - 1].BasePath() + ",");

                    SLenght = 0;
                    // The value in field 3 is formatted by the element's type: type 1 goes through
                    // RealClx, type 2 only when iSubType is 1, otherwise the int is written as is;
                    // type 0 writes no value.
                    switch (lTemEls[RawOfX[BufferPos + 1 + Nk * 5] - 1].iType)
                    {
                        case 1: //Value
                            SaveFile.Write(GlobalFunctions.RealClx(RawOfX[BufferPos + 3 + Nk * 5]).ToString() + ",");
                            break;

                        case 2: //State
                            if (lTemEls[RawOfX[BufferPos + 1 + Nk * 5] - 1].iSubType == 1)
                            {
                                SaveFile.Write(GlobalFunctions.RealClx(RawOfX[BufferPos + 3 + Nk * 5]).ToString() + ",");
                            }
                            else
                            {
                                SaveFile.Write(RawOfX[BufferPos + 3 + Nk * 5].ToString() + ",");
                            }
                            break;

                        case 3: //Number
                            // For type 3, field 3 holds the string length and each character sits
                            // in field 3 of one of the following records; e.g. length 3 reads
                            // field 3 of the next three records.
                            SLenght = RawOfX[BufferPos + 3 + Nk * 5];
                            RawSTring = new int[SLenght];
                            for (Jk = 0; Jk < SLenght; Jk++)
                            {
                                RawSTring[Jk] = RawOfX[BufferPos + (Jk + 1) * 5 + 3 + Nk * 5];
                            }
                            SaveFile.Write(GlobalFunctions.StringClx2(RawSTring) + ",");
                            break;

                    }


                    // Field 4 holds the low 32 bits, taken as unsigned: a negative int gets 2^32
                    // added, so -1 becomes 4294967295.
                    iTimeStamp = Convert.ToInt32(RawOfX[BufferPos + 4 + Nk * 5]);

                    if (iTimeStamp < 0)
                    {
                        iTimeStamp = 2147483647L + (2147483649L + iTimeStamp);
                    }

                    // Field 5 supplies the high 32 bits; the combined count times 10240 gives the
                    // TimeSpan ticks added to BaseTime.
                    iTimeStamp += Convert.ToUInt32(RawOfX[BufferPos + 5 + Nk * 5]) * 4294967296L;
                    iTimeStamp = iTimeStamp * 10240L;

                    SaveFile.Write((BaseTime + new TimeSpan(iTimeStamp)).ToString("yyyy/MM/dd HH:mm:ss.fff") + ",");

                    SaveFile.Write(RawOfX[BufferPos + 1 + Nk * 5].ToString() + ",");
                    SaveFile.Write(RawOfX[BufferPos + 5 + Nk * 5].ToString() + ",");
                    SaveFile.Write(RawOfX[BufferPos + 4 + Nk * 5].ToString() + ",");
                    SaveFile.Write("\r\n");

                    // Skips the records consumed as string characters; with SLenght 0 nothing is
                    // added and the loop moves to the next record.
                    Nk = Nk + SLenght;

                }

            }

        }

        /// <summary>
        /// Entering tab 2, the AOI page, is allowed only with the controller offline; otherwise the
        /// selection returns to tab 0. With no AOI open, the user picks one of the controller's AOI
        /// definitions and its saved model is loaded. Returning to tab 0 saves the open AOI model
        /// and clears AOIName, which switches the other handlers back to the controller model; tab
        /// 1 keeps the AOI open.
        /// </summary>
        private void tb_Master_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tb_Master.SelectedIndex == 2)
            {
                RSLogix5000.ControllerModeEnum nManageMode = RSLogix5000.ControllerModeEnum.rsModeRun;
                ((RSLogix5000.Controller)oProject.Controller).GetMode(ref nManageMode);

                if (nManageMode == RSLogix5000.ControllerModeEnum.rsModeOffline)
                {
                    if (AOIName == null)
                    {

                        XmlDocument tDoc = new XmlDocument();
                        tDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/AddOnInstructionDefinitions/AddOnInstructionDefinition",
                            (lgxExportOptions)33687138, false, out E_Msg));

                        frmTask TFrom = new frmTask();
                        XmlNodeList xNodes = tDoc.SelectNodes("/RSLogix5000Content/AddOnInstructionDefinition");
                        foreach (XmlNode Imp in xNodes)
                        {
                            TFrom.cmbTasks.Items.Add(Imp.Attributes["Name"].Value);
                        }

                        // Preselects the first AOI only when the controller has any.
                        if (xNodes.Count > 0)
                        {
                            TFrom.cmbTasks.SelectedIndex = 0;
                        }

                        if (TFrom.ShowDialog() == DialogResult.OK)
                        {
                            // AOIName is set before loading so GetNodefromXML fills lAOITemEls.
                            AOIName = TFrom.cmbTasks.Text;
                            LoadAOIModelFromFile(AOIName);
                        }
                        else
                        {
                            // Setting SelectedIndex raises this event again and runs the tab 0
                            // branch, which does nothing while AOIName is null.
                            tb_Master.SelectedIndex = 0;
                        }


                        tDoc = null;
                        TFrom.Dispose();
                        LoadAOIModelFromFile(AOIName);
                    }
                }
                else
                {
                    // Changing the tab here re-raises this event before the message is shown.
                    tb_Master.SelectedIndex = 0;
                    MessageBox.Show("You can only create/edit AOI in OffLine");
                }
            }
            else if (tb_Master.SelectedIndex == 0)
            {
                if (AOIName != null)
                {
                    // The AOI model is saved before AOIName is cleared, since SaveModelAOI builds
                    // its file name from it.
                    SaveModelAOI();
                    AOIName = null;
                }
            }
        }

        private void dINTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoDINT(0);
        }

        /// <summary>
        /// Opens an empty ucDINT editor for a new element under the selected type 0 element; DType
        /// 1 presets the type combo to State, 0 leaves the editor's own default. Tab 2 selects the
        /// AOI tree and list.
        /// </summary>
        private void DoDINT(int DType)
        {
            uctNode = null;
            uctReal = null;
            uctDINT = null;
            uctStrg = null;
            tpSmarTag.Controls.Clear();

            if (tb_Master.SelectedIndex == 2)
            {
                TreeNode eLNode = trvAOI.SelectedNode;
                tElem = lAOITemEls[Convert.ToInt32(eLNode.Tag) - 1];

                if (tElem.iType == 0)
                {
                    uctDINT = new ucDINT();
                    uctDINT.NavPath = "?";
                    uctDINT.oProject = oProject;
                    uctDINT.lCLX = lCLX;
                    uctDINT.ParentNode = lAOITemEls[Convert.ToInt32(eLNode.Tag) - 1];
                    uctDINT.isAOI = true;
                    uctDINT.AOIName = AOIName;


                    if (DType == 1) { uctDINT.cmbType.Text = "State"; }

                    tpSmarTag.Controls.Add(uctDINT);
                    uctDINT.Dock = DockStyle.Fill;

                    uctDINT.lblTreeView.Text = tElem.BasePath();
                    uctDINT.lblPathCode.Text = tElem.sProgram;

                    uctDINT.UpdateProgram();
                    uctDINT.cmbPrograms.Text = tElem.sProgram;

                    tb_Master.SelectedIndex = 1;
                }

            }
            else
            {
                // Controller branch: same steps against trv_Model and lTemEls, with the path built
                // by walking up the tree nodes.
                TreeNode eLNode = trv_Model.SelectedNode;
                tElem = lTemEls[Convert.ToInt32(eLNode.Tag) - 1];
                if (tElem.iType == 0)
                {
                    uctDINT = new ucDINT();
                    uctDINT.NavPath = "?"; //Nw path needs to be registered for no model
                    uctDINT.oProject = oProject;
                    uctDINT.lCLX = lCLX;
                    uctDINT.ParentNode = lTemEls[Convert.ToInt32(eLNode.Tag) - 1];

                    if (DType == 1) { uctDINT.cmbType.Text = "State"; }

                    tpSmarTag.Controls.Add(uctDINT);
                    uctDINT.Dock = DockStyle.Fill;

                    String TreeNav = "\\" + eLNode.Text;
                    while (true)
                    {
                        eLNode = eLNode.Parent;
                        if (eLNode != null)
                        {
                            TreeNav = "\\" + eLNode.Text + TreeNav;
                        }
                        else { break; }
                    }

                    uctDINT.lblTreeView.Text = TreeNav;
                    uctDINT.lblPathCode.Text = tElem.sProgram;
                    uctDINT.UpdateProgram();
                    uctDINT.cmbPrograms.Text = tElem.sProgram;

                    tb_Master.SelectedIndex = 1;
                }

            }
        }

        /// <summary>
        /// Same as DoDINT with the ucStrg editor and no type preset.
        /// </summary>
        private void stringToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uctNode = null;
            uctReal = null;
            uctDINT = null;
            uctStrg = null;
            tpSmarTag.Controls.Clear();

            if (tb_Master.SelectedIndex == 2)
            {
                TreeNode eLNode = trvAOI.SelectedNode;
                tElem = lAOITemEls[Convert.ToInt32(eLNode.Tag) - 1];

                if (tElem.iType == 0)
                {
                    uctStrg = new ucStrg();
                    uctStrg.NavPath = "?";
                    uctStrg.oProject = oProject;
                    uctStrg.lCLX = lCLX;
                    uctStrg.ParentNode = lAOITemEls[Convert.ToInt32(eLNode.Tag) - 1];
                    uctStrg.isAOI = true;
                    uctStrg.AOIName = AOIName;

                    tpSmarTag.Controls.Add(uctStrg);
                    uctStrg.Dock = DockStyle.Fill;

                    uctStrg.lblTreeView.Text = tElem.BasePath();
                    uctStrg.lblPathCode.Text = tElem.sProgram;

                    uctStrg.UpdateProgram();
                    uctStrg.cmbPrograms.Text = tElem.sProgram;

                    tb_Master.SelectedIndex = 1;
                }

            }
            else
            {
                TreeNode eLNode = trv_Model.SelectedNode;
                tElem = lTemEls[Convert.ToInt32(eLNode.Tag) - 1];
                if (tElem.iType == 0)
                {
                    uctStrg = new ucStrg();
                    uctStrg.NavPath = "?"; //Nw path needs to be registered for no model
                    uctStrg.oProject = oProject;
                    uctStrg.lCLX = lCLX;
                    uctStrg.ParentNode = lTemEls[Convert.ToInt32(eLNode.Tag) - 1];

                    tpSmarTag.Controls.Add(uctStrg);
                    uctStrg.Dock = DockStyle.Fill;

                    String TreeNav = "\\" + eLNode.Text;
                    while (true)
                    {
                        eLNode = eLNode.Parent;
                        if (eLNode != null)
                        {
                            TreeNav = "\\" + eLNode.Text + TreeNav;
                        }
                        else { break; }
                    }

                    uctStrg.lblTreeView.Text = TreeNav;
                    uctStrg.lblPathCode.Text = tElem.sProgram;
                    uctStrg.UpdateProgram();
                    uctStrg.cmbPrograms.Text = tElem.sProgram;

                    tb_Master.SelectedIndex = 1;
                }

            }
        }
    }
}
