/*
 * Tests the helper library: parsing the web bridge's tagged reply into a DataSet, live queries and
 * FTP uploads against the servers from Shop.Init, CSV export and import, XML and binary
 * serialization, registry access, number and string helpers, the message log, licence checks and a
 * route-tracing console program. Most tests stand alone. State they do share includes files under
 * Shop.TempDir, a registry key, static error counters and log forms, and the console streams,
 * which RouteTracerReachesLoopback swaps and then restores.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.OTSecurity;
using System.Windows.Forms;
using CYDAVIK;
using CYDAVIK.Crypto;
using CYDAVIK.File;
using CYDAVIK.Log;
using CYDAVIK.Registry;
using CYDAVIK.Security;
using CYDAVIK.SpFnc;
using CYDAVIK.WEB.FTP;
using CYDAVIK.WEB.MILETO;
using CYDAVIK.XML;
using Xunit;

namespace Tests
{
    public class CydavikTests
    {
        /// <summary>
        /// Runs before every test, since xUnit creates a new instance for each one.
        /// </summary>
        public CydavikTests() { Shop.NoView(); }

        static XMLWEBRequestMySQL Reply(string text)
        {
            XMLWEBRequestMySQL r = new XMLWEBRequestMySQL();
            // The raw text has to be stored before ReflectionFromString runs, because that call
            // fills status, message, query and TablePHP from it.
            r.OTXML_Data = text;
            r.ReflectionFromString();
            return r;
        }

        [Fact]
        public void BridgeReplyBecomesDataSet()
        {
            // Values in OTXML_QUERY_DATA are split on [#] and laid out row by row with
            // COLUMN_COUNT columns: 1,x form row 0 and 2,y row 1, so row 1 column b is "y".
            XMLWEBRequestMySQL r = Reply("<OTXML_SQLQuery>select a,b</OTXML_SQLQuery><OTXML_STATUS>QUERY_RUN_OK</OTXML_STATUS><OTXML_MESSAGE></OTXML_MESSAGE><COLUMN_COUNT>2</COLUMN_COUNT><ROW_COUNT>2</ROW_COUNT><OTXML_COLUMN>a[#]b</OTXML_COLUMN><OTXML_QUERY_DATA>1[#]x[#]2[#]y</OTXML_QUERY_DATA>");
            DataTable t = r.TablePHP.ds.Tables[0];
            Assert.Equal(StatusQuery.QueryRunOK, r.OTXML_StatusQuery);
            Assert.Equal("select a,b", r.OTXML_SQLQuery);
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal("y", t.Rows[1]["b"]);
            Assert.False(r.DataIsEmpty);
        }

        [Fact]
        public void EmptyAndErrorRepliesGiveNoRows()
        {
            // An empty reply still yields a table, with status None and no rows, so Tables[0] can
            // be read without a null check.
            XMLWEBRequestMySQL empty = Reply("");
            Assert.Equal(StatusQuery.None, empty.OTXML_StatusQuery);
            Assert.Empty(empty.TablePHP.ds.Tables[0].Rows);

            // An error reply keeps its message but builds no columns.
            XMLWEBRequestMySQL err = Reply("<OTXML_STATUS>error</OTXML_STATUS><OTXML_MESSAGE>Table missing</OTXML_MESSAGE>");
            Assert.Equal(StatusQuery.Error, err.OTXML_StatusQuery);
            Assert.Equal("Table missing", err.OTXML_Message);
            Assert.Empty(err.TablePHP.ds.Tables[0].Columns);
        }

        [Fact]
        public void BridgeQueryToStandInComesBackAsRows()
        {
            // The bridge address comes from the parameters Shop.Init returns, and arguments are
            // bound to the ? placeholders.
            PHPMySQLBridge bridge = new PHPMySQLBridge(Shop.Init().PHPBridge_Parameter.PHP_MYSQL_BRIDGE);
            DataTable t = bridge.Query("select id_product, active from ps_product where id_product = ?", 1).TablePHP.ds.Tables[0];
            Assert.Equal(1, t.Rows.Count);
            // Values come back as text, so the id is compared with "1" and not with 1.
            Assert.Equal("1", t.Rows[0]["id_product"]);

            // A query on a missing table is reported through the status and message rather than an
            // exception, and the table is left empty.
            XMLWEBRequestMySQL err = bridge.Query("select * from ps_nothing");
            Assert.Equal(StatusQuery.Error, err.OTXML_StatusQuery);
            Assert.Contains("ps_nothing", err.OTXML_Message);
            Assert.Empty(err.TablePHP.ds.Tables[0].Rows);
        }

        [Fact]
        public void FtpUploadSendsFileInBlocks()
        {
            FTP_Parameter p = Shop.Init().FTP_Parameter;
            string file = Path.Combine(Shop.TempDir(), "upload.bin");
            // Twenty thousand bytes need more than one DoUpload call, and DoUpload returning 0
            // after the last block ends the loop.
            byte[] content = CYDAVIK.Crypto.Crypto.RndByte(20000);
            System.IO.File.WriteAllBytes(file, content);

            FTP ftp = new FTP(p);
            ftp.Connect();
            ftp.ChangeDir(p.ProductImagePath);
            ftp.OpenUpload(file, "upload.bin");
            int blocks = 0;
            while (ftp.DoUpload() > 0) blocks++;
            ftp.Disconnect();

            Assert.True(blocks > 1);
            // After the loop the bytes sent must equal the file size.
            Assert.Equal(ftp.FileSize, ftp.BytesTotal);
            // The file is fetched back over HTTP from the shop's img/p folder and compared byte
            // for byte, which relies on ProductImagePath being that folder on the FTP side.
            Assert.Equal(content, new System.Net.WebClient().DownloadData(Shop.Init().PHPBridge_Parameter.WEB_PAGE + "/img/p/upload.bin"));
            Assert.False(ftp.IsConnected);
        }

        [Fact]
        public void FtpWrongPasswordIsRefused()
        {
            FTP ftp = new FTP(Shop.Init().FTP_Parameter);
            ftp.Password = "wrong";
            // A refused login surfaces as IOException from Connect, and Disconnect afterwards must
            // still succeed.
            Assert.Throws<IOException>(() => ftp.Connect());
            ftp.Disconnect();
        }

        [Fact]
        public void CsvExportThenImportUpdatesAndAddsRows()
        {
            string dir = Shop.TempDir();
            DataSet ds = new DataSet();
            DataTable src = ds.Tables.Add("T");
            src.Columns.Add("ID");
            src.Columns.Add("Name");
            src.Columns.Add("Added");
            src.Rows.Add("1", "new name", "2024-01-15");
            src.Rows.Add("2", "added", "2023-06-30");
            // The file name is built from the base name plus the table name and .csv, so "out"
            // with table T becomes outT.csv, which the import reads.
            CVSFile.WriteToCSVFile(Path.Combine(dir, "out"), ds, ";", '"');

            DataTable dst = new DataTable("T");
            dst.Columns.Add("ID");
            dst.Columns.Add("Name");
            dst.Columns.Add("Added", typeof(DateTime));
            // Import matches rows on this primary key: ID 1 is updated in place and ID 2 is added.
            dst.PrimaryKey = new[] { dst.Columns[0] };
            dst.Rows.Add("1", "old name", new DateTime(2000, 1, 1));
            // true marks the first line as a header; the separator and quote are passed again for
            // the import itself.
            new CVSFile(Path.Combine(dir, "outT.csv"), true, new[] { ";" }, "\"").ImportDatatoDatasetDefinedTable(dst, "T", new[] { ";" }, "\"");

            Assert.Equal(2, dst.Rows.Count);
            Assert.Equal("new name", dst.Rows.Find("1")["Name"]);
            Assert.Equal("added", dst.Rows.Find("2")["Name"]);
            // Date text from the file is converted into the DateTime column.
            Assert.Equal(new DateTime(2024, 1, 15), dst.Rows.Find("1")["Added"]);
            Assert.Equal(new DateTime(2023, 6, 30), dst.Rows.Find("2")["Added"]);
        }

        [Fact]
        public void CsvImportWithoutKeyColumnChangesNothing()
        {
            string file = Path.Combine(Shop.TempDir(), "bad.csv");
            // The file has no ID column, so no row can be matched to the key and nothing may be
            // added.
            System.IO.File.WriteAllText(file, "Other;Name\n5;x\n");
            DataTable dst = new DataTable("T");
            dst.Columns.Add("ID");
            dst.Columns.Add("Name");
            dst.PrimaryKey = new[] { dst.Columns[0] };
            new CVSFile(file, true, new[] { ";" }, "\"").ImportDatatoDatasetDefinedTable(dst, "T", new[] { ";" }, "\"");
            Assert.Empty(dst.Rows);
        }

        [Fact]
        public void CsvFileWithoutHeaderOnlyHeaderOrExtraFieldIsRead()
        {
            string dir = Shop.TempDir();
            System.IO.File.WriteAllText(Path.Combine(dir, "data.csv"), "1;a\n2;b\n");
            // With header false the first line is data, so header stays null and data[1, 1] is the
            // second row's second field; an empty quote string is accepted.
            CVSFile noHeader = new CVSFile(Path.Combine(dir, "data.csv"), false, new[] { ";" }, "");
            Assert.Null(noHeader.header);
            Assert.Equal("b", noHeader.data[1, 1]);

            System.IO.File.WriteAllText(Path.Combine(dir, "head.csv"), "ID;Name\n");
            // A header-only file gives zero data rows, not an empty row.
            Assert.Equal(0, new CVSFile(Path.Combine(dir, "head.csv"), true, new[] { ";" }, "\"").data.GetLength(0));

            System.IO.File.WriteAllText(Path.Combine(dir, "extra.csv"), "ID;Name\n1;x;\n");
            // A trailing separator must not shift the fields before it.
            Assert.Equal("x", new CVSFile(Path.Combine(dir, "extra.csv"), true, new[] { ";" }, "\"").data[0, 1]);
        }

        [Fact]
        public void XmlBinaryAndTreeSerializationRoundTrip()
        {
            string dir = Shop.TempDir();
            // The address is only a value to round-trip; nothing connects to it.
            PHPBridge_Parameter p = new PHPBridge_Parameter { WEB_PAGE = "http://127.0.0.1:1" };
            XMLSerialization.SaveXML(Path.Combine(dir, "p.xml"), p);
            Assert.Equal("http://127.0.0.1:1", ((PHPBridge_Parameter)XMLSerialization.LoadXML(Path.Combine(dir, "p.xml"), typeof(PHPBridge_Parameter))).WEB_PAGE);
            XMLSerialization.SaveBin(Path.Combine(dir, "p.bin"), p);
            Assert.Equal("http://127.0.0.1:1", ((PHPBridge_Parameter)XMLSerialization.LoadBin(Path.Combine(dir, "p.bin"), typeof(PHPBridge_Parameter))).WEB_PAGE);
            XMLSerialization.SaveBin(Path.Combine(dir, "h.bin"), new Hashtable { { "a", "1" } });
            Assert.Equal("1", ((Hashtable)XMLSerialization.LoadBin(Path.Combine(dir, "h.bin"), typeof(Hashtable)))["a"]);
            // Asking LoadBin for a type other than the one stored must throw
            // SerializationException.
            Assert.Throws<SerializationException>(() => XMLSerialization.LoadBin(Path.Combine(dir, "h.bin"), typeof(PHPBridge_Parameter)));

            TreeView tree = new TreeView();
            tree.Nodes.Add("root").Nodes.Add("child");
            XMLTreeVIew.SaveTree(tree, Path.Combine(dir, "tree.bin"));
            TreeView loaded = new TreeView();
            // loaded is passed by ref so LoadTree can hand back a different TreeView instance.
            XMLTreeVIew.LoadTree(ref loaded, Path.Combine(dir, "tree.bin"));
            Assert.Equal("root", loaded.Nodes[0].Text);
            // Loading a file that holds a Hashtable instead of a tree also throws
            // SerializationException.
            Assert.Throws<SerializationException>(() => XMLTreeVIew.LoadTree(ref loaded, Path.Combine(dir, "h.bin")));
        }

        [Fact]
        public void RegistryRoundTrip()
        {
            Assert.True(RegistryUtils.SetRegistryValue(@"Software\CYDAVIK.Tests", "Count", 7));
            Assert.Equal(7, RegistryUtils.GetRegistryInt(@"Software\CYDAVIK.Tests", "Count"));
            Assert.True(RegistryUtils.DeleteRegistryValue(@"Software\CYDAVIK.Tests", "Count"));
            // After the delete, the default 3 is returned instead of the old 7.
            Assert.Equal(3, RegistryUtils.GetRegistryInt(@"Software\CYDAVIK.Tests", "Count", 3));
        }

        [Fact]
        public void StringAndNumberHelpers()
        {
            // The text is classified as well as converted: "-12 %" is a percent, negative, with
            // value -12.
            NumberConverting n = Percent.PercentToDecimal("-12 %");
            Assert.Equal(StructureNumber.percent, n.StructureNumber);
            Assert.Equal(TypeNumber.negative_number, n.TypeNumber);
            Assert.Equal(-12m, n.Number);
            // Spaces, dashes and dots are dropped, so " a-b 1.c " becomes "ab1c".
            Assert.Equal("ab1c", StringFnc.GetOnlyStringAndNuber(" a-b 1.c ", true));
            Assert.Equal(42, StringFnc.StringToInt("42"));
        }

        /// <summary>
        /// Static, so every test in the class uses the same switch at Verbose level.
        /// </summary>
        static readonly TraceSwitch Verbose = new TraceSwitch("Tests", "Tests") { Level = TraceLevel.Verbose };

        /// <summary>
        /// NoInlining keeps Traced as a separate frame on the stack while TraceMethod runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string Traced(string name, object value) { return Utils.TraceMethod(Verbose, name, value); }

        [Fact]
        public void HelpersHandleNullIndexerEmptyAndNonAsciiInput()
        {
            // A null value must be written as "value = null" rather than throw.
            Assert.Contains("value = null", Traced("x", null));
            Assert.Contains("Capacity", Utils.DumpObject(new ArrayList { 1 }, 0));
            Assert.True(Utils.GetLCIDMap(CultureTypes.AllCultures).Count > 1);
            // Joining an empty array gives an empty string.
            Assert.Equal("", Utils.CharJoin(",", new char[0]));
            // Czech diacritics must survive Base64 and the charset conversion unchanged.
            Assert.Equal("Žluťoučký kůň", Utils.DecodeBase64ToString(Utils.EncodeBase64("Žluťoučký kůň")));
            Assert.Equal("Žluťoučký kůň", ConvertCharset.UnicodeToUTF8("Žluťoučký kůň"));
            // A lower-case name is expected to give a path ending in upper-case REPORT.
            CYDAVIK_DATA.SetPath("report");
            Assert.EndsWith("REPORT", CYDAVIK_DATA.PathAttach);
        }

        [Fact]
        public void RoundingToFiveUpAndDown()
        {
            // Rounding goes to multiples of five times the second argument: with 1, 123 goes up to
            // 125 and down to 120; with 10 the step is 50, so 60 goes up to 100.
            Assert.Equal(125, RoundNumber.UP(123, 1));
            Assert.Equal(120, RoundNumber.DOWN(123, 1));
            Assert.Equal(100, RoundNumber.UP(60, 10));
        }

        [Fact]
        public void SuccessIsShownAsSuccess()
        {
            // a foreground thread gets the log window (a background thread gets a modal message box)
            bool background = System.Threading.Thread.CurrentThread.IsBackground;
            // The flag is restored in finally so a failing write does not leave the runner's
            // thread changed.
            System.Threading.Thread.CurrentThread.IsBackground = false;
            try { Err.WriteSucces("Saved", Err.ViewMsg.MessageBox); }
            finally { System.Threading.Thread.CurrentThread.IsBackground = background; }
            // The log form sits in a private static field and is read by reflection, so renaming
            // FormLogMsg breaks this test.
            Form log = (Form)typeof(Err).GetField("FormLogMsg", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.Equal("Succes...", log.Text);
            // The form lives in a static field, so it is hidden to keep it from staying open
            // across tests.
            log.Hide();
        }

        [Fact]
        public void ValueThatIsNotANumberIsNotConverted()
        {
            // Trailing letters make the text not a number: the value stays 0 and is not classed as
            // a decimal.
            NumberConverting n = Percent.PercentToDecimal("12x");
            Assert.Equal(0m, n.Number);
            Assert.NotEqual(StructureNumber.number_decimal, n.StructureNumber);
        }

        [Fact]
        public void LicenceRefusesOnThisMachine()
        {
            string file = Path.Combine(Shop.TempDir(), "lic.bin");
            Assert.False(OTC.LicOK(file));
            Assert.False(CYDAVIK.Crypto.Crypto.AllowRegistredPC());
            // SaveToFile returns its Base64 text but, on this machine, writes no file.
            string written = CrtPblcOTSAPXML.SaveToFile("Name", "DEV", new StringCollection(), file);
            Assert.False(System.IO.File.Exists(file));
            Assert.Equal(410, Convert.FromBase64String(written).Length);
            Assert.Equal(string.Empty, CrtPblcOTSAPXML.ModulLicEnc("text", "Name"));
            // The error count is read first so errors from other tests do not matter; the call
            // must both throw and add exactly one error.
            int errors = OTC.ErrMsg.CountError;
            Assert.Throws<NullReferenceException>(() => OTC.GetDevLic(file));
            Assert.Equal(errors + 1, OTC.ErrMsg.CountError);
        }

        [Fact]
        public void RouteTracerReachesLoopback()
        {
            StringWriter output = new StringWriter();
            TextWriter stdout = Console.Out;
            Console.SetOut(output);
            // Standard input is replaced with an empty reader so any read in the program returns
            // at once instead of waiting.
            Console.SetIn(new StringReader(""));
            try
            {
                // The program runs in this domain with the loopback address as its argument, so
                // its output goes to the captured writer.
                AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConsoleApplication2.exe"), new[] { "127.0.0.1" });
            }
            finally
            {
                // Console.Out is restored in finally even if the program throws.
                Console.SetOut(stdout);
            }
            Assert.Contains("Tracing route to 127.0.0.1", output.ToString());
            // The second output line, the first hop, must contain the loopback address.
            Assert.Contains("127.0.0.1 ", output.ToString().Split('\n')[1]);
        }
    }
}
