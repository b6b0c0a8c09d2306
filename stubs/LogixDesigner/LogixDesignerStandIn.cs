// Logix Designer stand-in: a plain replacement for Rockwell's Logix Designer and the ControlLogix controller
// behind it, which cannot be had here. It is compiled into the program and answers only the automation members
// the program calls, over the L5X project file named by the environment variable LOGIX_PROJECT. It selects,
// merges and reads/writes tag data on that file in memory and runs no ladder logic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using RSLogix5000ServicesLib;

namespace LogixDesignerStandIn
{
    public class StandInApplication : RSLogix5000.Application
    {
        private readonly StandInProject oProject;

        public StandInApplication()
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Environment.GetEnvironmentVariable("LOGIX_PROJECT"));
            oProject = new StandInProject(xDoc);
        }

        public RSLogix5000.Project ActiveProject
        {
            get { return oProject; }
        }
    }

    public class StandInProject : RSLogix5000.Project
    {
        private readonly StandInController oController;

        public StandInProject(XmlDocument xDoc)
        {
            oController = new StandInController(xDoc);
        }

        public object Controller
        {
            get { return oController; }
        }

        public void NavigateToObject(int ContextComponentUId, string XPath, string Mode)
        {
            // This stub only writes the mode and XPath to the console, while Logix Designer moves
            // its editor to the named object.
            Console.WriteLine("NavigateToObject " + Mode + " " + XPath);
        }
    }

    public class StandInController : RSLogix5000.Controller, RSLogix5000ServicesLib.Controller
    {
        public RSLogix5000.ControllerModeEnum Mode = RSLogix5000.ControllerModeEnum.rsModeOffline;
        internal readonly XmlDocument xDoc;

        public StandInController(XmlDocument Project)
        {
            xDoc = Project;
        }

        private XmlElement xController
        {
            get { return (XmlElement)xDoc.SelectSingleNode("/RSLogix5000Content/Controller"); }
        }

        public string Name
        {
            get { return xController.GetAttribute("Name"); }
            set { xController.SetAttribute("Name", value); }
        }

        public bool GetMode(ref RSLogix5000.ControllerModeEnum mode)
        {
            // Gives the Mode field, which is offline unless the program sets it, instead of the
            // mode a connected controller reports.
            mode = Mode;
            return true;
        }

        private static string FullPath(string XPath)
        {
            return XPath.StartsWith("/") ? XPath : "/RSLogix5000Content/" + XPath;
        }

        public string ExportXMLToString(int ContextComponentUId, string XPath, lgxExportOptions OptionFlags, bool EnableEvents, out lgxExportStatus Status)
        {
            XmlDocument oDoc = new XmlDocument();
            XmlElement oRoot = (XmlElement)oDoc.AppendChild(oDoc.ImportNode(xDoc.DocumentElement, false));
            XmlNodeList xNodes = xDoc.SelectNodes(FullPath(XPath));
            foreach (XmlNode xNode in xNodes)
            {
                oRoot.AppendChild(oDoc.ImportNode(xNode, true));
            }
            Status = xNodes.Count > 0 ? lgxExportStatus.lgxExport_FullySuccessful : lgxExportStatus.LgxExport_TargetSetEmpty;
            return oDoc.OuterXml;
        }

        public int ImportXMLFromFile(int ContextComponentUId, string XPath, string XMLFileSpec, lgxImportOptions OptionFlags, string LogFileSpec, bool EnableEvents, out lgxImportStatus Status)
        {
            Merge(XPath, XMLFileSpec, -1);
            // Always reports no errors in this stub, and the option flags and log file are
            // ignored, unlike Logix Designer, which can report import failures.
            Status = lgxImportStatus.lgxImport_NoErrors;
            return 0;
        }

        public int PartialImportRungsFromL5XFile(int ContextComponentUId, string XPath, string L5XFileSpec, int InsertPosition, int ReplaceCount, lgxPartialImportOptions OptionFlags, string LogFileSpec, string UserComment, bool EnableEvents, out lgxImportStatus Status)
        {
            Merge(XPath, L5XFileSpec, InsertPosition);
            // Always reports no errors here, whatever is merged, where Logix Designer reports
            // failed rung imports.
            Status = lgxImportStatus.lgxImport_NoErrors;
            return 0;
        }

        // Merges an L5X file: new tags (fresh UId), new programs or AOIs, the Tasks element, and rungs marked
        // Use="Target" into the routine the XPath names, else the routine of the file's context.
        private void Merge(string XPath, string FileSpec, int Position)
        {
            XmlDocument iDoc = new XmlDocument();
            iDoc.Load(FileSpec);
            XmlElement iCtl = (XmlElement)iDoc.SelectSingleNode("/RSLogix5000Content/Controller");
            XmlElement tCtl = xController;
            MergeTags(tCtl, iCtl);

            foreach (XmlElement iPrg in iCtl.SelectNodes("Programs/Program|AddOnInstructionDefinitions/AddOnInstructionDefinition"))
            {
                string sPath = iPrg.ParentNode.Name + "/" + iPrg.Name + "[@Name='" + iPrg.GetAttribute("Name") + "']";
                XmlElement tPrg = (XmlElement)tCtl.SelectSingleNode(sPath);
                if (tPrg == null)
                {
                    tPrg = (XmlElement)Container(tCtl, iPrg.ParentNode.Name).AppendChild(xDoc.ImportNode(iPrg, true));
                    foreach (XmlElement tTag in tPrg.SelectNodes(".//Tag|.//LocalTag"))
                    {
                        tTag.SetAttribute("UId", NextUId());
                    }
                    continue;
                }
                MergeTags(tPrg, iPrg);

                foreach (XmlElement iRtn in iPrg.SelectNodes("Routines/Routine"))
                {
                    XmlNode tRtn = XPath != "" ? xDoc.SelectSingleNode(FullPath(XPath)) : tPrg.SelectSingleNode("Routines/Routine[@Name='" + iRtn.GetAttribute("Name") + "']");
                    XmlNode tRll = Container((XmlElement)tRtn, "RLLContent");
                    foreach (XmlElement iRung in iRtn.SelectNodes("RLLContent/Rung[@Use='Target']"))
                    {
                        int Number = Position < 0 ? int.Parse(iRung.GetAttribute("Number")) : Position++;
                        XmlElement tRung = (XmlElement)xDoc.ImportNode(iRung, true);
                        tRung.RemoveAttribute("Use");
                        XmlNodeList tRungs = tRll.SelectNodes("Rung");
                        tRll.InsertBefore(tRung, Number < tRungs.Count ? tRungs[Number] : null);
                    }
                    int Nc = 0;
                    foreach (XmlElement tRung in tRll.SelectNodes("Rung"))
                    {
                        tRung.SetAttribute("Number", (Nc++).ToString());
                    }
                }
            }

            XmlNode iTasks = iCtl.SelectSingleNode("Tasks");
            if (iTasks != null)
            {
                tCtl.ReplaceChild(xDoc.ImportNode(iTasks, true), Container(tCtl, "Tasks"));
            }
        }

        private void MergeTags(XmlElement tOwner, XmlElement iOwner)
        {
            foreach (XmlElement iTag in iOwner.SelectNodes("Tags/Tag|LocalTags/LocalTag"))
            {
                XmlElement tTags = Container(tOwner, iTag.ParentNode.Name);
                if (tTags.SelectSingleNode("*[@Name='" + iTag.GetAttribute("Name") + "']") == null)
                {
                    XmlElement tTag = (XmlElement)tTags.AppendChild(xDoc.ImportNode(iTag, true));
                    tTag.SetAttribute("UId", NextUId());
                }
            }
        }

        private XmlElement Container(XmlElement tOwner, string Name)
        {
            return (XmlElement)tOwner.SelectSingleNode(Name) ?? (XmlElement)tOwner.AppendChild(xDoc.CreateElement(Name));
        }

        private string NextUId()
        {
            int Max = 0;
            foreach (XmlAttribute xUId in xDoc.SelectNodes("//@UId"))
            {
                Max = Math.Max(Max, int.Parse(xUId.Value, NumberStyles.HexNumber));
            }
            return (Max + 1).ToString("X");
        }

        internal XmlElement TagByUId(int UId)
        {
            foreach (XmlAttribute xUId in xDoc.SelectNodes("//@UId"))
            {
                if (int.Parse(xUId.Value, NumberStyles.HexNumber) == UId)
                {
                    return xUId.OwnerElement;
                }
            }
            throw new ArgumentException("No tag with UId " + UId.ToString("X"));
        }

        public object CreateDataServer()
        {
            return new StandInDataServer(this);
        }

        public void DisconnectAllDataServers()
        {
        }
    }

    public class StandInDataServer : RSLogix5000ServicesLib.DataServer
    {
        private readonly StandInController oController;
        private readonly List<StandInDataItem> lItems = new List<StandInDataItem>();

        public StandInDataServer(StandInController Controller)
        {
            oController = Controller;
        }

        /// <summary>
        /// Setting this changes nothing here, while in Logix Designer it starts or stops live
        /// reading of the added tags.
        /// </summary>
        public bool Monitoring { get; set; }

        public object Add(int TagUId, string Qualifier = "", int Cookie = 0)
        {
            StandInDataItem oItem = new StandInDataItem(oController.TagByUId(TagUId));
            lItems.Add(oItem);
            return oItem;
        }

        public void RemoveAllItems()
        {
            lItems.Clear();
        }

        public void WaitForData(int Timeout = 1000)
        {
        }

        public IEnumerator GetEnumerator()
        {
            return lItems.GetEnumerator();
        }
    }

    // The tag's L5K data as DINTs: every number in order (brackets ignored), a REAL as its IEEE-754 bits, a quoted
    // string four characters a DINT, low byte first; zeros up to the tag's Dimensions.
    public class StandInDataItem : RSLogix5000ServicesLib.DataItem
    {
        private readonly XmlElement xTag;

        public StandInDataItem(XmlElement Tag)
        {
            xTag = Tag;
        }

        private XmlElement xData
        {
            get { return (XmlElement)xTag.SelectSingleNode("Data[@Format='L5K']|DefaultData[@Format='L5K']"); }
        }

        public bool BoolValue
        {
            get { return ((int[])RawValue)[0] != 0; }
        }

        public Array RawValue
        {
            get
            {
                List<int> lValues = Parse(xData == null ? "" : xData.InnerText);
                int Size = xTag.GetAttribute("Dimensions").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Aggregate(1, (a, d) => a * int.Parse(d));
                while (lValues.Count < Size)
                {
                    lValues.Add(0);
                }
                return lValues.ToArray();
            }
        }

        internal static List<int> Parse(string L5K)
        {
            List<int> lValues = new List<int>();
            int Nc = 0;
            while (Nc < L5K.Length)
            {
                char c = L5K[Nc];
                if (c == '\'')
                {
                    List<byte> lChars = new List<byte>();
                    for (Nc++; L5K[Nc] != '\''; Nc++)
                    {
                        if (L5K[Nc] == '$' && Uri.IsHexDigit(L5K[Nc + 1]))
                        {
                            lChars.Add(byte.Parse(L5K.Substring(Nc + 1, 2), NumberStyles.HexNumber));
                            Nc += 2;
                        }
                        else
                        {
                            if (L5K[Nc] == '$')
                            {
                                Nc++;
                            }
                            lChars.Add((byte)L5K[Nc]);
                        }
                    }
                    for (int Nb = 0; Nb < lChars.Count; Nb += 4)
                    {
                        lValues.Add(BitConverter.ToInt32(lChars.Skip(Nb).Concat(new byte[4]).Take(4).ToArray(), 0));
                    }
                    Nc++;
                }
                else if (char.IsDigit(c) || c == '-' || c == '+' || c == '.')
                {
                    int Start = Nc;
                    while (Nc < L5K.Length && "0123456789+-.eE".IndexOf(L5K[Nc]) > -1)
                    {
                        Nc++;
                    }
                    string sNumber = L5K.Substring(Start, Nc - Start);
                    if (sNumber.IndexOfAny(new[] { '.', 'e', 'E' }) > -1)
                    {
                        lValues.Add(BitConverter.ToInt32(BitConverter.GetBytes(float.Parse(sNumber, CultureInfo.InvariantCulture)), 0));
                    }
                    else
                    {
                        lValues.Add(unchecked((int)long.Parse(sNumber, CultureInfo.InvariantCulture)));
                    }
                }
                else
                {
                    Nc++;
                }
            }
            return lValues;
        }

        public void WriteRawValue(object Value, lgxWriteMode Mode = lgxWriteMode.lgxWriteMode_Default)
        {
            int[] Values = (int[])RawValue;
            int[] New = Value as int[] ?? new[] { Convert.ToInt32(Value) };
            Array.Copy(New, Values, Math.Min(New.Length, Values.Length));
            XmlElement xL5K = xData;
            if (xL5K == null)
            {
                xL5K = (XmlElement)xTag.AppendChild(xTag.OwnerDocument.CreateElement("Data"));
                xL5K.SetAttribute("Format", "L5K");
            }
            string sText = string.Join(",", Values);
            xL5K.InnerXml = "<![CDATA[" + (Values.Length > 1 ? "[" + sText + "]" : sText) + "]]>";
        }

        public void WriteBoolValue(bool Value, lgxWriteMode Mode = lgxWriteMode.lgxWriteMode_Default)
        {
            WriteRawValue(Value ? 1 : 0, Mode);
        }
    }
}
