/*
 * Shared helpers that move smart-tag elements between a tree of cElement objects and raw int
 * arrays read from a ControlLogix controller through RSLogix5000ServicesLib. PopSmartTag and
 * PopClxTag read and write each element's fields at fixed offsets around a marker value found in
 * the array. They rely on ClxReal/RealClx for single-precision floats packed into ints, and on
 * ClxString/StringClx for length-prefixed strings of four bytes per int. NewDataItem creates the
 * monitored item whose raw value supplies that array and records the marker position that
 * PopClxTag later uses. SortChildren, SetTreeNode and BreakTime keep the WinForms tree ordered and
 * labelled from the element data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;


namespace AppBeforePlug
{
    static class GlobalFunctions
    {
        public static Boolean CanProgram = false;
        public static String FolderPath;
        public static int CLXVersion = 0;

        //Type Stuff       
        public static List<InfoType> lInfoTypes;

        //Function to sort all childrens recursivly into TreeView by type
        public static void SortChildren(cElement eThis, Boolean bJustThis)
        {
            int i;
            int j;

            // Insertion pass over the children: the part before i is already ordered, and child i
            // moves to just after the nearest earlier child whose type may precede it, or to index
            // 0 if there is none. Type 0 never moves, so the result is types 1, 2, 3, 4 and then
            // the tags, each group keeping its original order. Example: types [0,2,1] become
            // [2,0,1] at i=1 and then [1,2,0] at i=2.
            int iCount = eThis.lChildrens.Count;
            for (i = 0; i < iCount; i++)
            {
                j = i;

                switch (eThis.lChildrens[i].iType)
                {
                    case 0: //Tags stay where they are
                        j--;
                        break;
                    case 1: //subbranches come after subbranches
                        do
                        {
                            j--;
                        }
                        // Stops at -1 or at the first earlier child of a type allowed to come
                        // before this one.
                        while (j > -1 && (
                            eThis.lChildrens[j].iType == 1 ) == false);
                        break;
                    case 2: //subroutins come after branches
                        do
                        {
                            j--;
                        }
                        while (j > -1 && (
                            eThis.lChildrens[j].iType == 2 || eThis.lChildrens[j].iType == 1 ) == false);
                        break;
                    case 3: //tag watchers come after subroutins
                        do
                        {
                            j--;
                        }
                        while (j > -1 && (
                            eThis.lChildrens[j].iType == 3 || eThis.lChildrens[j].iType == 2 || eThis.lChildrens[j].iType == 1) == false);
                        break;
                    case 4: // Programs come after tag watchers
                        do
                        {
                            j--;
                        }
                        while (j > -1 && (
                            eThis.lChildrens[j].iType == 3 || eThis.lChildrens[j].iType == 2 || eThis.lChildrens[j].iType == 1 || eThis.lChildrens[j].iType == 4) == false);

                        break;
                }
                // The loops stop one place before the insertion point, so step forward. For a type
                // 0 child this restores j to i, and the remove and insert below put it back
                // unchanged.
                j += 1;

                cElement eTemp = eThis.lChildrens[i];
                eThis.lChildrens.RemoveAt(i);
                eThis.lChildrens.Insert(j, eTemp);
                // Tree nodes are moved with the same indices, so this node's Nodes must already
                // mirror lChildrens in order.
                if (bJustThis == true)
                {
                    eThis.oTreeNode.Nodes.RemoveAt(i);
                    eThis.oTreeNode.Nodes.Insert(j, eThis.lChildrens[j].oTreeNode);
                }
            }

            // In the full pass the tree nodes are not rearranged above. Each sorted child is
            // sorted recursively instead and its node appended here, so the node list is built
            // rather than reordered.
            if (bJustThis == false)
            {
                foreach (cElement e in eThis.lChildrens)
                {
                    SortChildren(e, false);
                    eThis.oTreeNode.Nodes.Add(e.oTreeNode);                    
                }                
            }
        }

        //Cheap way to convert Real to int used by ControlLogix, ambiguous in converted values…
        public static int ClxReal(Double Value)
        {
            // Builds an IEEE 754 single-precision bit pattern by hand: the sign goes in bit 31,
            // the exponent plus 127 in bits 23-30 and 23 fraction bits below, with any leftover
            // fraction truncated. Example: 6.0 has exponent 2 (6/4 = 1.5), giving 129 << 23, and
            // the remaining 0.5 sets bit 22, so the result is 0x40C00000.
            int ReturnVal = 0;
            int iCount = 0;
            int iSign = 1;

            if (Value == 0) return 0;
            // int.MinValue has only bit 31 set, so this sets the sign bit and nothing else.
            if (Value < 0) ReturnVal = int.MinValue; //first bit as sign
            Double dTemp = Math.Abs(Value);
            // Below 1 the search steps the power downward, dividing by 2^-1, 2^-2 and so on until
            // the quotient lands in [1, 2). Example: 0.5 / 2^-1 = 1, so its exponent is -1.
            if (dTemp < 1) iSign = -1; //Time workaround by changing sign if smaller than 1
            Double dExp;
            do
            {
                dExp = dTemp / Math.Pow(2, iCount);
                iCount += iSign;// compare power stepping +1 or -1
            }
            while (dExp < 1 || dExp >= 2);
            // The loop advances the power once past the one that matched.
            iCount -= iSign; //step back one to store proper value...
            iCount = 127 + iCount; //… add 127 to get how many bits i will need to set to 1 inside int…
            iCount = iCount << 23; //…shift over 23 bits to get at first 23 set to 1…
            ReturnVal = ReturnVal | iCount; //convert to bit wise

            // dExp is now the significand in [1, 2). Removing the implicit leading 1 leaves the
            // fraction that the loop below spells out from 2^-1 down to 2^-23.
            dExp -= 1; //Starting to fill decimal part
            
            for (int i = -1; i > -24; i--) // -1 is 2^-1 = 0, 5            
            {
                if (dExp >= Math.Pow(2, i))
                {
                    dExp -= Math.Pow(2, i);
                    ReturnVal = ReturnVal | (1 << (23 + i)); //fill bits after with 1 were 2^i usable inside dTemp
                }
            }                                  

            return ReturnVal;
        }

        public static double RealClx(Int32 Value)
        {
            // Inverse of ClxReal. BitArray keeps the int's bits with bit 0 lowest, so bits 0-22
            // rebuild the fraction on top of the implicit 1, bits 23-30 give the exponent plus 127
            // and bit 31 the sign. Example: 0x40C00000 has bit 22 (adds 0.5) and exponent bits
            // 129, so 1.5 x 2^2 = 6.0.
            int i;
            BitArray bValue = new BitArray(new int[] { Value });
            Double dBitCount = -127;
            Double dDecimal = 1;
            Double dReturn = 0;

            // Handled first because the formula would turn an all-zero word into 2^-127 rather
            // than 0.
            if (Value == 0) return 0;

            for (i = 0; i < 23; i++)
            {
                if (bValue[i])
                {
                    dDecimal += Math.Pow(2, i - 23);
                }
            }

            for (i = 0; i < 8; i++)
            {
                if (bValue[i + 23])
                {
                    dBitCount += Math.Pow(2, i);
                }
            }
            dReturn = dDecimal * Math.Pow(2, dBitCount);
            if (bValue[31]) dReturn = dReturn * (-1);
            
            return dReturn;
            
        }

        public static int[] ClxString(string sString, int iLenght)
        {
            // Leaves room for a length word plus ceil(iLenght/4) words of characters: 40 gives 11
            // ints and 10 gives 4, the sizes PopClxTag copies for names and units. Word 0 stores
            // the string's own length, not iLenght, and the string must fit in the words
            // allocated.
            int[] iReturn = new int[(int)Math.Ceiling((double)iLenght / 4 + 1) ];
            char[] cString = sString.ToCharArray();
            int iBit = 0;
            int iPos = 1;
            int Lenght = sString.Length;
            iReturn[0] = Lenght;
            for (int i = 0; i < Lenght; i++)
            {
                // Characters fill each int from the low byte up, so "ABCDE" puts A to D in word 1
                // and E in the low byte of word 2.
                iReturn[iPos] |= (cString[i] << (iBit * 8));
                iBit++;
                if (iBit == 4)
                {
                    iBit = 0;
                    iPos++;
                }
            }
            
            return iReturn;

        }

        public static string StringClx(int[] Data)
        {
            // Reads the ClxString layout: word 0 is the character count and bytes are taken low
            // byte first from word 1 on, stopping mid-word once the count is reached. A count of 0
            // or less gives an empty string, and a count of 5 reads all of word 1 and one byte of
            // word 2.
            int i = 1;
            int j;
            int iCount = 0;
            int iLenght = Data[0];
            string sReturn = "";

            while (iCount < iLenght)
            {
                for (j = 0; j < 4; j++)
                {
                    sReturn += ((char)((Data[i] >> (j * 8)) & (255))).ToString();
                    iCount += 1;
                    if (iCount >= iLenght) break;
                }
                i++;
            }

            return sReturn;
        }

        public static string StringClx2(int[] Data)
        {
            // No length word here: bytes are read low first starting at word 0, ending at the
            // first zero byte or at the end of the array.
            int i;
            int j = 0;
            int iBit = 0;
            int iLenght = Data.Length;

            string sReturn = "";

            while (j < iLenght)
            {
                i = (Data[j] >> (iBit * 8)) & (255);
                if (i > 0)
                {
                    sReturn += ((char)i).ToString();
                    iBit++;
                    if (iBit == 4)
                    {
                        iBit = 0;
                        j++;
                    }
                }
                else
                {
                    break;
                }
            }

            return sReturn;
        }

        public static string StringClx3(string sText, int TextSize)
        {
            // Formats the text as its length, a comma and the text in apostrophes, padded with one
            // "$00" per unused position up to TextSize. Example: "ab" with TextSize 4 gives
            // 2,'ab$00$00'.
            int iLenght = sText.Length;
            string sTemp = "," + (char)39 + sText;
            for (int j = iLenght; j < TextSize; j++)
            {
                sTemp += "$00";
            }

            sTemp = iLenght.ToString() + sTemp + (char)39;

            return sTemp;
      
        }

        public static void PopSmartTag(cElement eThis, int[] Data, int Index)
        {
            //I could avoid these calls but it's just easier this way
            int[] iTemp;
			// Index 0 means no position is known yet. The first occurrence of the marker value is
			// searched for and stored in InternalIndex for PopClxTag, and every field below is
			// read at a fixed offset from it.
			if (Index == 0)
			{
				for (int j = 0; j < Data.Length; ++j)
				{
					if (Data[j] == -4194561)
					{
						Index = j;
						eThis.InternalIndex = j;
						break;
					}
				}
			}
          
            // Offsets differ per iType. Names are 11 words (length word plus up to 40 characters)
            // and units are 4 words, both decoded by StringClx to match what PopClxTag writes
            // back. Rate counts are scaled by 0.001024, so 1000 counts read as 1.024.
            switch (eThis.iType)
            {
                case 0: //7xx Boolean structure					
					iTemp = new int[11];
                    Array.Copy(Data, Index - 16, iTemp, 0, 11);
                    eThis.sName = StringClx(iTemp);
                    eThis.iParent = Data[Index - 18];
                    eThis.iD = Data[Index - 17];
                    eThis.updateRate = Data[Index - 4] * 0.001024;
                    // For type 0 the trigger flag is the bit worth 32; types 1 and 2 use the bit
                    // worth 128 in a different word.
                    eThis.bHasTrigger = (Data[Index - 19] & 32) > 0;
					eThis.iFunction = Data[Index - 5];
                    break;
                case 1: //7xx Branch structure
					iTemp = new int[11];
                    Array.Copy(Data, Index - 15, iTemp, 0, 11);
                    eThis.sName = StringClx(iTemp);
                    eThis.iParent = Data[Index - 29];
                    eThis.iD = Data[Index - 28];
                    eThis.updateRate = Data[Index - 17] * 0.001024;
                    eThis.bHasTrigger = (Data[Index - 32] & 128) > 0;
                    eThis.iSubType = Data[Index - 27];
                    // Min and max are single-precision floats held as raw ints and decoded by
                    // RealClx.
                    eThis.dMin = RealClx(Data[Index - 21]);
                    eThis.dMax = RealClx(Data[Index - 20]);
                    iTemp = new int[11];
                    // Only 4 words are copied. The zeros after them are never read, because
                    // StringClx stops at the length in word 0.
                    Array.Copy(Data, Index - 25, iTemp, 0, 4);
                    eThis.sEU = StringClx(iTemp);
                    break;
                case 2://7xx Event structure
					iTemp = new int[11];
                    Array.Copy(Data, Index - 15, iTemp, 0, 11);
                    eThis.sName = StringClx(iTemp);
                    eThis.iParent = Data[Index - 28];
                    eThis.iD = Data[Index - 27];
                    eThis.updateRate = Data[Index - 17] * 0.001024;
                    eThis.bHasTrigger = (Data[Index - 31] & 128) > 0;
                    eThis.iSubType = Data[Index - 26];
                    eThis.dMax = RealClx(Data[Index + 2]);
                    eThis.dMul = RealClx(Data[Index - 20]);
                    iTemp = new int[11];
                    Array.Copy(Data, Index - 24, iTemp, 0, 4);
                    eThis.sEU = StringClx(iTemp);

                    break;

                case 3://7xx Tag Watcher structure
					iTemp = new int[11];
                    Array.Copy(Data, Index - 18, iTemp, 0, 11);
                    eThis.sName = StringClx(iTemp);
                    eThis.iParent = Data[Index - 24];
                    eThis.iD = Data[Index - 23];
                    // Tag watchers keep their rate after the marker and scale it by 1/1000 instead
                    // of 0.001024; PopClxTag does not write it back.
                    eThis.updateRate = Data[Index + 3] / 1000.0;
                    break;
            }
        }

        // The data item of a smart tag just added (its AOI's local tag when AOIName is given), watched as a double-click on the tree watches it.
        public static RSLogix5000ServicesLib.DataItem NewDataItem(RSLogix5000ServicesLib.Controller lCLX, cElement eThis, String AOIName)
        {
            // With an AOI name, that local tag's definition is exported from the controller as
            // XML. Its hex UId attribute replaces eThis.UID, so the data item below is created for
            // that tag.
            if (AOIName != null)
            {
                RSLogix5000ServicesLib.lgxExportStatus E_Msg;
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.LoadXml(lCLX.ExportXMLToString(0, "/RSLogix5000Content/Controller/AddOnInstructionDefinitions/AddOnInstructionDefinition[@Name='" + AOIName + "']/LocalTags/LocalTag[@Name='" + eThis.TagName + "']",
                    (RSLogix5000ServicesLib.lgxExportOptions)35800738, false, out E_Msg));
                eThis.UID = int.Parse(xDoc.SelectSingleNode("/RSLogix5000Content/LocalTag").Attributes["UId"].Value, System.Globalization.NumberStyles.HexNumber);
            }
            // Each call creates a new data server and adds the item by UID. Monitoring is then
            // switched on and WaitForData is called, so RawValue has data before it is searched.
            RSLogix5000ServicesLib.DataServer tServer = (RSLogix5000ServicesLib.DataServer)lCLX.CreateDataServer();
            RSLogix5000ServicesLib.DataItem tItem = (RSLogix5000ServicesLib.DataItem)tServer.Add(eThis.UID, "", 0);
            tServer.Monitoring = true;
            tServer.WaitForData(1000);
            // The marker's position in the raw int array becomes the offset base for PopClxTag;
            // Array.IndexOf gives -1 when the marker is absent.
            eThis.InternalIndex = Array.IndexOf((int[])tItem.RawValue, -4194561);
            return tItem;
        }

        public static void PopClxTag(cElement eThis, ref int[] Data)
        {
            // Writes edited fields back at the same offsets PopSmartTag reads, so InternalIndex
            // must already hold the marker position from PopSmartTag or NewDataItem. Strings are
            // re-encoded by ClxString at the same 11- and 4-word sizes, and floats by ClxReal.
            int sIndex = eThis.InternalIndex;
            switch (eThis.iType)
            {
                case 0: //clx boolean
                    Array.Copy(ClxString(eThis.sName, 40), 0, Data, sIndex - 16, 11);
                    // Rounded inverse of the 0.001024 read scale, so a rate of 1.024 is stored as
                    // 1000.
                    Data[sIndex - 4] = (int)Math.Round(eThis.updateRate / 0.001024);                   
                    if (eThis.bHasTrigger == true)
                    {
                        Data[sIndex - 19] |= 32;
                    }
                    else
                    {
                        Data[sIndex - 19] &= 65535 - 32;
                    }                    
                    Data[sIndex - 5] = eThis.iFunction;
                     break;
                case 1:
                    Array.Copy(ClxString(eThis.sName, 40), 0, Data, sIndex - 15, 11);
                    Data[sIndex - 17] = (int)Math.Round(eThis.updateRate / 0.001024);
                    if (eThis.bHasTrigger == true)
                    {
                        Data[sIndex - 32] |= 128;
                    }
                    else
                    {
                        Data[sIndex - 32] &= 65535 - 128;
                    }
                    Data[sIndex - 27] = eThis.iSubType;
                    Data[sIndex - 21] = ClxReal(eThis.dMin);
                    Data[sIndex - 20] = ClxReal(eThis.dMax);
                    Array.Copy(ClxString(eThis.sEU, 10), 0, Data, sIndex - 25, 4);
                    break;
                case 2: //clx control
                    Array.Copy(ClxString(eThis.sName, 40), 0, Data, sIndex - 15, 11);
                    Data[sIndex - 17] = (int)Math.Round(eThis.updateRate / 0.001024);
                    if (eThis.bHasTrigger == true)
                    {
                        Data[sIndex - 31] |= 128;
                    }
                    else
                    {
                        Data[sIndex - 31] &= 65535 - 128;
                    }
                    Data[sIndex - 26] = eThis.iSubType;
                    Data[sIndex + 2] = ClxReal(eThis.dMax);
                    Data[sIndex - 20] = ClxReal(eThis.dMul);
                    Array.Copy(ClxString(eThis.sEU, 10), 0, Data, sIndex - 24, 4);
                    break;
                case 3: //clx Tag Watcher
                    // Tag watchers only get their name written back.
                    Array.Copy(ClxString(eThis.sName, 40), 0, Data, sIndex - 18, 11);                   
                    break;
            }
        }

        public static void SetTreeNode(cElement eThis)
        {


            // Tag holds the element's iD, and the label is the name followed by BreakTime's rate
            // text, which BasePath later strips. The image index comes from iType and iSubType,
            // and any combination not listed keeps index 0.
            int iImagInd = 0;
            eThis.oTreeNode.Tag = eThis.iD;
            eThis.oTreeNode.Text = eThis.sName + BreakTime(eThis);

            switch (eThis.iType)
            {
                                         
                case 0:
                    iImagInd = 0;
                    break;
                case 1:
                    switch (eThis.iSubType)
                    {
                        case 0:
                            iImagInd = 1;
                            break;
                        case 1:
                            iImagInd = 5;
                            break;
                    }
                    break;
                case 2:
                    switch (eThis.iSubType)
                    {
                        case 0:
                            iImagInd = 3;
                            break;
                        case 1:
                            iImagInd = 6;
                            break;
                        case 2:
                            iImagInd = 2;
                            break;
                    }
                    break;
                case 3:
                    iImagInd = 4;
                    break;

            }

            eThis.oTreeNode.ImageIndex = iImagInd;
            eThis.oTreeNode.SelectedImageIndex = iImagInd;              
            
        }

        private static String MStoString(Double iVal)
        {
            // Zero gives "P" and negatives are multiplied by 1000 with "ms" (-0.5 gives -500ms).
            // Values up to 300 get "s", and larger ones are divided by 60 with "m", so 600 gives
            // 10m. The ###.## pattern prints no leading zero, so 0.5 shows as .5s.
            String sReturn;
            if (iVal == 0)
            {
                sReturn = "P";
            }
            else if (iVal < 0)
            {
                sReturn = (iVal * 1000).ToString("###.##") + "ms";
            }
            else if (iVal <= 300)
            {
                sReturn = iVal.ToString("###.##") + "s";
            }
            else
            {
                sReturn = (iVal / 60).ToString("###.##") + "m";
            }

            return sReturn;
        }

        public static String BreakTime(cElement LocalElem)
        {
            // Builds the bracketed suffix shown after each tree label. Type 0 marks a trigger with
            // T and other types with C, and a triggered element adds its rate only when the rate
            // is not negative. Examples: a triggered type 0 with rate 0 gives " (T + P)", and an
            // untriggered branch with rate 2 gives " (2s)".
            String sReturn = " (";
            if (LocalElem.iType == 0)
            {
                if (LocalElem.bHasTrigger == true)
                {
                    sReturn += "T";
                    if (LocalElem.updateRate >= 0)
                        sReturn += " + " + MStoString(LocalElem.updateRate);
                }
                else
                {
                    sReturn += MStoString(LocalElem.updateRate);
                }
            }
            else
            {
                if (LocalElem.bHasTrigger == true)
                {
                    sReturn += "C";
                    if (LocalElem.updateRate >= 0)
                        sReturn += " + " + MStoString(LocalElem.updateRate);
                }
                else
                {
                    sReturn += MStoString(LocalElem.updateRate);
                }
            }



            sReturn += ")";

            return sReturn;
        }
    }
}
