/*
 * Copies new records from a controller array into the SQL Server TimeSeriesValue table. Connect
 * opens the connection and builds one reusable command, so it must run before ProcessData.
 * ProcessData checks two flag items. For each flag that is set, it scans a fixed block of six-int
 * records and builds one multi-row parameterized INSERT from the records whose sequence number
 * beats the last one seen. It then runs the insert and clears that flag. The iSeq high-water mark
 * is shared by both blocks and kept across calls.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace AppBeforePlug
{
    class clsReadTrans
    {
        public RSLogix5000ServicesLib.DataServer TranData;
        public RSLogix5000ServicesLib.DataItem B01;
        public RSLogix5000ServicesLib.DataItem B02;


        bool doit;
        bool Read1;
        bool Read2;
        bool oRead1;
        bool oRead2;
        int i;
        /// <summary>
        /// Highest record sequence number inserted so far; it starts at zero, so the first pass
        /// takes only positive sequences.
        /// </summary>
        int iSeq;
        int[] vBals;
        private SqlConnection sConn = new SqlConnection();

        SqlCommand sCom;


        string CValue;
        string cM;

        string K;

        public void Connect(string Cn)
        {
            sConn.ConnectionString = Cn;
            sConn.Open();
            sCom = new SqlCommand("", sConn);
            CValue = "INSERT INTO[dbo].[TimeSeriesValue] ([Timestamp],[EventName],[rValue],[bQuality]) Values";
            

        }
        string PValue(int Index)
        {
            string n = sCom.Parameters.Count.ToString();
            // Joins int Index+3 (high half) and int Index+2 (low half) into a 64-bit tick count,
            // adds the fixed offset, and formats the result as text.
            sCom.Parameters.AddWithValue("@t" + n, (new System.DateTime(((long)vBals[Index+3]<<32|(uint)vBals[Index+2])+635155791614459629L)).ToString("MM/dd/yyyy HH:mm:ss.fff"));
            sCom.Parameters.AddWithValue("@e" + n, vBals[Index+5]);
            sCom.Parameters.AddWithValue("@v" + n, GlobalFunctions.RealClx(vBals[Index]));
            return "(@t" + n + ",@e" + n + ",@v" + n + ",192)";
        }

        public void ProcessData(RSLogix5000ServicesLib.DataItem iData)
        {
            try
            {
                Read1 = ((int[])B01.RawValue)[0] == 1;
                Read2 = ((int[])B02.RawValue)[0] == 1;
                doit = false;
                cM = CValue;
                // Leftover parameters from the previous batch would clash with the @t0-style names
                // that PValue reuses.
                sCom.Parameters.Clear();
                if (Read1)
                {
                    vBals = (int[])iData.RawValue;
                    if (vBals.Length > 17158)
                    {
                        K = " ";
                        // Covers 100 records (16558 to 17152 in steps of six); the scan stops at
                        // the first record whose sequence isn't newer.
                        for (i = 16558; i < 17158; i+=6)
                        {
                            if (vBals[i + 4] > iSeq)
                            {
                                iSeq = vBals[i + 4];
                                cM = cM +K+ PValue(i);
                                doit = true;
                            }
                            else break;
                            K = " ,";
                        }
                        if (doit)
                        {
                            sCom.CommandText = cM;
                            sCom.ExecuteNonQuery();
                        }
                    }
                    // The flag is cleared even when no rows were new, but not when the catch below
                    // takes an exception.
                    B01.WriteBoolValue(false, RSLogix5000ServicesLib.lgxWriteMode.lgxWriteMode_Both); 
                }
                if (Read2)
                {
                    doit = false;
                    cM = CValue;
                    sCom.Parameters.Clear();
                    vBals = (int[])iData.RawValue;
                    if (vBals.Length > 17158)
                    {
                        K = " ";
                        for (i = 17188; i < 17788; i += 6)
                        {
                            if (vBals[i + 4] > iSeq)
                            {
                                iSeq = vBals[i + 4];
                                cM = cM + K + PValue(i);
                                doit = true;
                            }
                            else break;
                            K = " ,";
                        }
                        if (doit)
                        {
                            sCom.CommandText = cM;
                            sCom.ExecuteNonQuery();
                        }
                    }
                    B02.WriteBoolValue(false, RSLogix5000ServicesLib.lgxWriteMode.lgxWriteMode_Both); 
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
    }
}
