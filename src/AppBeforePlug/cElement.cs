/*
 * Node of the smart-tag tree: it holds the fields decoded from the controller's raw data, its
 * child elements and the WinForms TreeNode that shows it. Serial writes the element and its
 * subtree as nested text, and BasePath rebuilds the element's path from its tree node labels.
 * InfoType pairs a name with a bit number and displays as its name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AppBeforePlug
{
	class cElement
	{
        public string sName;
        public int iParent;
        public int iD;
        public int iType;
        public int iSubType;
		public int iFunction;
        public string sEU;
        public Double dMin;
        public Double dMax;
        public Double dMul;
        public Boolean sExp;
        public String sProgram;
        public String TagName;
        public int UID;
        public int iStartD;
        public Boolean bHasTrigger = false;
        public Double updateRate = 0;
		public bool isMulp;
        /// <summary>
        /// Position of the marker value in the raw data array; PopSmartTag or NewDataItem sets it,
        /// and PopClxTag uses it as its offset base.
        /// </summary>
        public int InternalIndex = 0;

        public List<cElement> lChildrens;
        public TreeNode oTreeNode;
  
        public cElement()
        {
            this.sName = "";
            sEU = "";
            sExp = true;
            sProgram = "";   
            TagName = "";
            updateRate = 0;
            InternalIndex = 0;

            lChildrens = new List<cElement>();
            oTreeNode = new TreeNode();
        }

        /// <summary>
        /// Recursively drops the tree node references of this subtree; the child lists themselves
        /// are kept.
        /// </summary>
        public void Dispose()
        {
            foreach (cElement e in this.lChildrens)
            {
                e.Dispose();
            }
            oTreeNode = null;
        }

        public String Serial()
        {   
            // Fields are tab-separated in a fixed order inside a CDATA block. Each child's own
            // Node block follows before the closing tag, so the nesting mirrors lChildrens.
            string sReturn = "<Node>\r\n<![CDATA[" + sName + "\t" + iType.ToString() + "\t" + iD.ToString() + "\t" + iParent.ToString() + "\t" + sEU + "\t" + dMin.ToString() + "\t" + dMax.ToString() + "\t" + dMul.ToString()
                + "\t" + this.bHasTrigger.ToString() + "\t" + iSubType.ToString() + "\t" + this.sExp.ToString() + "\t" + this.sProgram + "\t" + TagName + "\t" + this.UID + "\t" + this.updateRate + "\t" + this.InternalIndex.ToString()
                + "\t" + isMulp.ToString() + "\t" + this.iFunction.ToString()+ "]]>\r\n";
            foreach (cElement e in this.lChildrens)
            {
                sReturn += e.Serial();
            }

            sReturn += "</Node>\r\n";

            return sReturn;
        }
        public string BasePath()
        {
            // Removes the " (...)" suffix that BreakTime adds to every segment of FullPath.
            // Example: "A (1s)\B (P)" yields "A", then "\B", giving A\B; later segments keep their
            // leading backslash because iStart points at it.
            bool bLoop = true;
            int iStart = 0;
            int iEnd = 0;
            int iNextPath;
            string sPath = this.oTreeNode.FullPath;
            string sReturn = "";
                           
            do
            {
                iEnd = sPath.IndexOf(" (", iStart+1);
                iNextPath = sPath.IndexOf("\\", iEnd);

                if (iNextPath > -1)
                {
                    sReturn += sPath.Substring(iStart, iEnd - iStart);
                    iStart = iNextPath;
                }
                else
                {
                    sReturn += sPath.Substring(iStart, iEnd - iStart);
                    bLoop = false;
                }
            }
            while (bLoop == true);

            return sReturn;
        }
    }

    class InfoType
    {
        public string Name;
        public int iBit;
        public override string ToString()
        {
            return Name;
        }
        public InfoType()
		{ 
        }
    }
}
