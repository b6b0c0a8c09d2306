/*
 * Runs clsReadTrans.ProcessData end to end. A SQL process listens on a free loopback port and
 * prints the requests it receives, while StandInController serves a project whose
 * InfoServerPublicData buffer holds event records. The test checks which records become INSERT
 * batches, that B01 and B02 read 0 afterwards, and that a second call inserts only the record that
 * is new.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using LogixDesignerStandIn;
using Xunit;

namespace AppBeforePlug.Tests
{
    public class TransTests
    {
        /// <summary>
        /// Sets Dimensions to Size before writing Values, so the declared size matches the data
        /// written.
        /// </summary>
        static void Set(XmlDocument xProject, string Name, int[] Values, int Size)
        {
            XmlElement xTag = (XmlElement)xProject.SelectSingleNode("//Tag[@Name='" + Name + "']");
            xTag.SetAttribute("Dimensions", Size.ToString());
            Driver.SetData(xProject, Name, Values);
        }

        /// <summary>
        /// Waits up to 10 seconds for each line; a timeout yields (nothing), so the sequence assert
        /// fails with a readable diff instead of hanging.
        /// </summary>
        static string[] Lines(Process pSql, int Count)
        {
            return Enumerable.Range(0, Count).Select(n =>
            {
                System.Threading.Tasks.Task<string> tLine = pSql.StandardOutput.ReadLineAsync();
                return tLine.Wait(10000) ? tLine.Result : "(nothing)";
            }).ToArray();
        }

        [Fact]
        public void ProcessDataInsertsTheNewRecordsOfTheFlaggedBuffersAndClearsTheFlags()
        {
            // Binding port 0 and stopping again picks a free port for the SQL process to use.
            TcpListener tFree = new TcpListener(IPAddress.Loopback, 0);
            tFree.Start();
            int Port = ((IPEndPoint)tFree.LocalEndpoint).Port;
            tFree.Stop();
            Process pSql = Process.Start(new ProcessStartInfo("mono", Path.Combine(Driver.Folder, "SqlServerStandIn.exe") + " " + Port) { RedirectStandardOutput = true, UseShellExecute = false });
            System.Windows.Forms.Timer tFail = null;
            try
            {
                // Waits for the listening line first, so Connect does not race the process start.
                Assert.Equal(new[] { "Listening on 127.0.0.1:" + Port }, Lines(pSql, 1));
                XmlDocument xProject = Driver.Sample();
                int[] Trans = new int[17800];
                // Two records go into the first buffer and one into the second; each record's last
                // value is the event id (101, 102, 103) seen in the inserts.
                new[] { Driver.Bits(42.5f), 0, 0, 1, 1, 101, Driver.Bits(-0.5f), 0, 0, 2, 2, 102 }.CopyTo(Trans, 16558);
                new[] { Driver.Bits(44f), 0, int.MinValue, 150, 3, 103 }.CopyTo(Trans, 17188);
                Set(xProject, "Reading0", new[] { 1 }, 1);
                Set(xProject, "Reading1", new[] { 1 }, 1);
                Set(xProject, "InfoServerPublicData", Trans, 17800);
                StandInController oCLX = new StandInController(xProject);
                StandInDataServer oServer = (StandInDataServer)oCLX.CreateDataServer();
                object B01 = oServer.Add(0x32, "", 0);
                object B02 = oServer.Add(0x33, "", 0);
                object oData = oServer.Add(0x12, "", 0);

                clsReadTrans oTrans = new clsReadTrans();
                // B01 and B02 are public fields set by reflection, so the test holds the items
                // whose raw values are checked after ProcessData.
                typeof(clsReadTrans).GetField("B01").SetValue(oTrans, B01);
                typeof(clsReadTrans).GetField("B02").SetValue(oTrans, B02);
                oTrans.Connect("Data Source=127.0.0.1," + Port + ";User ID=sa;Password=sa;Pooling=false");
                // Any message box during ProcessData is closed and fails the test.
                tFail = Driver.Answer(f => { Driver.Press("OK")(f); throw new Xunit.Sdk.XunitException("ProcessData showed an error"); });
                typeof(clsReadTrans).GetMethod("ProcessData").Invoke(oTrans, new[] { oData });
                Assert.Equal(new[] { 0, 0 }, new[] { B01, B02 }.Select(b => ((int[])((StandInDataItem)b).RawValue)[0]));

                // Each flagged buffer's records go out as one parameterised INSERT with quality
                // fixed at 192, so the first call sends two batches.
                const string Insert = "INSERT INTO[dbo].[TimeSeriesValue] ([Timestamp],[EventName],[rValue],[bQuality]) Values ";
                Assert.Equal(new[]
                {
                    "RPC sp_executesql", Insert + "(@t0,@e0,@v0,192) ,(@t3,@e3,@v3,192)", "@t0 nvarchar(23),@e0 int,@v0 float,@t3 nvarchar(23),@e3 int,@v3 float",
                    "@t0 = 09/24/2013 00:33:10.942", "@e0 = 101", "@v0 = 42.5", "@t3 = 09/24/2013 00:40:20.439", "@e3 = 102", "@v3 = -0.5",
                    "RPC sp_executesql", Insert + "(@t0,@e0,@v0,192)", "@t0 nvarchar(23),@e0 int,@v0 float",
                    "@t0 = 09/24/2013 18:23:20.703", "@e0 = 103", "@v0 = 44",
                }, Lines(pSql, 15));

                // Only Reading0 is set again, with 104 placed ahead of the already sent 101. The
                // single expected insert shows 101 is not sent twice and the second buffer is not
                // read again.
                new[] { Driver.Bits(1.25f), 0, 0, 4, 4, 104, Driver.Bits(42.5f), 0, 0, 1, 1, 101 }.CopyTo(Trans, 16558);
                Set(xProject, "InfoServerPublicData", Trans, 17800);
                Set(xProject, "Reading0", new[] { 1 }, 1);
                typeof(clsReadTrans).GetMethod("ProcessData").Invoke(oTrans, new[] { oData });
                Assert.Equal(new[] { "RPC sp_executesql", Insert + "(@t0,@e0,@v0,192)", "@t0 nvarchar(23),@e0 int,@v0 float", "@t0 = 09/24/2013 00:54:39.432", "@e0 = 104", "@v0 = 1.25" },
                    Lines(pSql, 6));
            }
            finally
            {
                // The dialog timer and the SQL process are released even when an assert fails, so
                // neither outlives the test.
                tFail?.Dispose();
                pSql.Kill();
            }
        }
    }
}
