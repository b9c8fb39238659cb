using System;
using System.Xml;
using System.Text;
using System.Text.RegularExpressions; //We use RegularExpressions in Utils.EscapeRegularExpresion
using System.Resources;
using System.Reflection;
using System.Security;
using System.Diagnostics;
using System.Collections;
using System.Globalization;
using System.IO;

using System.Runtime.InteropServices;
using System.Security.Policy;
using Microsoft.Win32;

using System.Data; //We use DataRows and DataTables in Utils.DumpRows and RowDiff
using System.Data.OleDb;
using System.Data.Odbc;
using CYDAVIK;
using System.Diagnostics.CodeAnalysis;

namespace CYDAVIK.Crypto
{
	public sealed class Utils
	{
		#region Constructors
		// The Utils class only contains static methods - so there's no point in constructing it. 
		private Utils() {}
		#endregion


		#region 3-letter Reversed Polish Notation (RPN) function prefixes
		// This is just for catching upon usage of the obsolete functions, as the RPN syntax will dissapear
		private const bool OBSOLETE_ERROR = true;
		#endregion


		#region Constants
		// READ ONLY - as we are not supposed to change it.
		public static readonly TraceSwitch SystemSwitch = new TraceSwitch("SystemSwitch","Global System TraceSwitch");		
		public static readonly TraceSwitch MetaSwitch = new TraceSwitch("MetaSwitch","TraceSwitch for dumping meta connect information");
		public static readonly TraceSwitch SQLSwitch = new TraceSwitch("SQLSwitch","TraceSwitch for Database/SQL related tracing");
		public static readonly TraceSwitch PerfSwitch = new TraceSwitch("PerfSwitch", "TraceSwitch for perfomance related tracing. Only Info and Verbose mode supported.");

		
		// This constant is used by Utils.ToHexString
		private static char[] hexDigits = {'0','1','2','3','4','5','6','7','8','9','A','B','C','D','E','F'};
		#endregion


		#region Public Fields
		// Logon information managment
		public static string LOGON_INFORMATION_KEY = @"Software\OT\CYDAVIK";
		public static string META_INFO_INDEX_REG_VALUE_NAME = "MetaInfoIndex";
		public static string META_INFO_FILENAME = "MetaInfo.xml";
		#endregion

		
		#region String Manipulation
		/// <summary>
		/// Returns the parameter in double quotes. No checking of parameter inclusion.
		/// </summary>
		/// <param name="txt">the text to quote</param>
		/// <returns>the quoted text</returns>
		public static string Quote(string txt) 
		{
			return Quote( txt, '"' );
		}


		/// <summary>
		/// Returns the parameter with the input char in front and back.
		/// </summary>
		/// <param name="txt">the text to brace</param>
		/// <param name="quoteChar">the char used as brace</param>
		/// <returns>the braced text</returns>
		public static string Quote(string txt, char quoteChar) 
		{
			return quoteChar + txt + quoteChar;
		}


		/// <summary>
		/// Encloses the parameter with the input char in front and back. No checking for Parameter inclusion.
		/// </summary>
		/// <param name="txt">the text to quote</param>
		/// <param name="quoteString">the string to use as braces</param>
		/// <returns>text braced by the parameter string</returns>
		public static string Quote(string txt, string quoteString) 
		{
			return quoteString + txt + quoteString;
		}


		/// <summary>
		/// Wraps text in parenthesis: (text)
		/// </summary>
		/// <param name="txt">text to paranthesize</param>
		/// <returns>tet in parenthesis</returns>
		public static string Brace(string txt) 
		{
			return '(' + txt + ')';
		}


		/// <summary>
		/// Wraps text in the specified paranthesis type.
		/// </summary>
		/// <param name="txt">The text that should be wrapped in paranthesis.</param>
		/// The char that specifies the type of paranthesis to use to braces the text.
		/// Entering "(" or any other input than "{" and "[" will result in using "("
		/// <returns>The text wrapped in the specified paranthesis.</returns>
		public static string Brace(string txt, char braceChar)
		{
			if (braceChar == '(')
			{
				return '(' + txt + ')';
			}

			else
			{
				return braceChar + txt + (char) (braceChar + 2);
			}
		}


		/// <summary>
		/// Wraps text in a space and then parethesis [Space][(]text[)]
		/// </summary>
		/// <param name="txt">text to wrap in space and parentesis.</param>
		/// <returns>[Space][(]text[)]</returns>
		public static string SpaceBrace(string txt) 
		{
			return " (" + txt + ')';
		}


		/// <summary>
		/// Wraps text in the double quote: "text"
		/// </summary>
		/// <param name="txt">The text to wrap in quotes</param>
		/// <returns>text in quotes</returns>
		public static string SpaceQuote(string txt) 
		{
			return SpaceQuote(txt, '"');

		}

		/// <summary>
		/// Wraps text in the single quote: 'text'
		/// </summary>
		/// <param name="txt">The text to wrap in quotes</param>
		/// <param name="quoteChar">The type of quote to use</param>
		/// <returns>text in quotes</returns>
		public static string SpaceQuote(string txt, char quoteChar) 
		{
			return " " + quoteChar + txt + quoteChar;
		}


		/// <summary>
		/// Formates a term so that the first letter is uppercase and the rest is lowercase.
		/// </summary>
		/// <param name="txt">The term to be cased.
		/// term = cased term</param>
		/// <returns>The cased term.</returns>
		public static string WordCase(string txt) 
		{
			return (txt.Substring(0,1).ToUpper() + txt.Substring(1).ToLower());
		}


		/// <summary>
		/// Reverses the characters of a string.
		/// </summary>
		/// <param name="str">The string to reverse.</param>
		/// <returns>The reversed string.</returns>
		public static string StringReverse(string str)
		{
			char[] chars = str.ToCharArray();
			Array.Reverse(chars);
			return new string(chars);
		}


		/// <summary>
		/// A join function that takes a params list which items are then joined with a seperator.
		/// </summary>
		/// <param name="separator">the string to use when joining</param>
		/// <param name="values">an array containing values that should be joined</param>
		/// <returns>the joined string</returns>
		public static string ParameterJoin(string separator, params object[] values)
		{
			return ArrayFnc.ArrayUtils.ArrayJoin(values, separator);
		}


		/// <summary>
		/// A join function that loops the char[] array to join the array with the seperator
		/// </summary>
		/// <param name="separator">a string used between items when joining them</param>
		/// <param name="chars">an array containing singel chars that should be joined</param>
		/// <returns>the joined string</returns>
		public static string CharJoin(string separator, char[] chars)
		{
			StringBuilder builder = new StringBuilder(chars.Length + (separator.Length * chars.Length));

			for (int i = 0; i < chars.Length; i++)
			{
				builder.Append(chars[i]).Append(separator);
			}

			// Remove the last seperator
			return chars.Length == 0 ? String.Empty : builder.Remove(builder.Length - separator.Length, separator.Length).ToString();
		}


		/// <summary>
		/// Function to escape characters that might cause confusion in regular expressions.
		/// Used when the input to regular expressions are not parameters, but strings in them self
		/// atm. used to escape "\" used in WinNt file systems.
		/// </summary>
		/// <param name="expresion">The string to escape.</param>
		/// <returns>The escaped string.</returns>
		public static string EscapeRegularExpresion(string expresion)
		{
			string exp = string.Empty;
			string result = string.Empty;
			exp = expresion;

			result = exp.Replace("\\", "\\x5C");
			result = result.Replace(".", "\\x2E");
			result = result.Replace("$", Regex.Escape("$"));
			result = result.Replace("^", "\\x5E");
			result = result.Replace("{", "\\x7B");
			result = result.Replace("}", "\\x7D");
			result = result.Replace("[", "\\x5B");
			result = result.Replace("]", "\\x5D");
			result = result.Replace("(", "\\x28");
			result = result.Replace(")", "\\x29");
			result = result.Replace("|", Regex.Escape("|"));
			result = result.Replace("*", "\\x2A");
			result = result.Replace("+", "\\x2B");
			result = result.Replace("?", "\\x3F");
			
			return result;
		}
		
		#endregion


		#region XML Meta information functions, not in use

		/// <summary>
		/// Retrieves an array of all registred metadatabases. 
		/// This function assumes the IIS root is set to YourAppName/bin
		/// </summary>
		/// <returns></returns>
		public static string[] GetRegisteredMetaDatabases() 
		{
			XmlDocument doc = null;
			XmlNodeList nodeList = null;
			XmlAttributeCollection attributes = null;

			XmlAttribute srv = null;
			XmlAttribute name = null;
			XmlAttribute provider = null;

			String path = String.Empty;
			
			string[] result = null;
			int counter = 0;

			path = ExecutingPath + META_INFO_FILENAME;
            
			// Load document
			doc = new XmlDocument();
			doc.Load(path);

			if (doc.DocumentElement.HasChildNodes) 
			{
				nodeList = doc.DocumentElement.ChildNodes;

				result = new string[nodeList.Count];
				counter = 0;

				foreach (XmlNode db in nodeList) 
				{
					attributes = db.Attributes;

					if (attributes != null) 
					{

						srv      = attributes["server"];
						name     = attributes["name"];
						provider = attributes["provider"];

						if (srv == null || name == null || provider == null)
						{
							Exception e = new Exception("Error in the information in MetaInfo.xml");
							throw e;
						}

						result[counter] = srv.InnerText + '.' + name.InnerText  + " (" + provider.InnerText + ')';
					}
					else
					{
						Exception e = new Exception("Could not read information from " + path);
						throw e;
					}

					counter++;
				}

			}

			return result; 
		}

		/// <summary>
		/// return the value for the xml meta-data associated with the datasource. The specified value is obtained from the MetaInfo.xml file
		/// The row to get the value from is determined from the registry key Software\OT\CYDAVIK MetaInfoIndex
		/// </summary>
		/// <param name="parameterName">The parameter name, e.g. Provider, or Data Source</param>
		/// <returns>the value of the parameter</returns>
		public static string GetMetaInfoParameter(string parameterName) 
		{
			RegistryKey loginStatus = null;
			int index = 0;
			loginStatus = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(LOGON_INFORMATION_KEY);
			if (loginStatus!=null) 
			{
                index = Int32.Parse((string)loginStatus.GetValue(META_INFO_INDEX_REG_VALUE_NAME, "0"));
				loginStatus.Close();
			}
			else 
			{
				index = 0;
			}
			return GetMetaInfoParameter(parameterName, index);
		}


		/// <summary>
		/// return the value for the xml meta-data associated with the datasource. The specified value is obtained from the MetaInfo.xml file
		/// </summary>
		/// <param name="parameterName">The parameter name, e.g. Provider, or Data Source</param>
		/// <param name="metaInfoIndex">The meta info index, usually read from the registry. 
		/// Use this method to specify an index manually - otherwise just use the simple version of the function that reads the latest value from the registry</param>
		/// <returns>The value of the parameter as an string</returns>
		public static string GetMetaInfoParameter(string parameterName, int metaInfoIndex) 
		{
			XmlDocument doc = null;
			XmlNodeList nodeList = null;
			
			XmlNode node = null;
			XmlAttributeCollection attributes = null;
			XmlAttribute attribute = null;

			String path = String.Empty;
			

			path = ExecutingPath + META_INFO_FILENAME;
            
			// Load document
			doc = new XmlDocument();
			doc.Load(path);

			if (doc.DocumentElement.HasChildNodes) 
			{
				nodeList = doc.DocumentElement.ChildNodes;

				if (nodeList.Count <= metaInfoIndex) 
				{
					ArgumentOutOfRangeException e2 = new ArgumentOutOfRangeException("metaInfoIndex", metaInfoIndex, "The metainfo.xml file does not contain information on this index");
					throw e2;
				}

				node = nodeList[metaInfoIndex];
				attributes = node.Attributes;

				if (attributes != null) 
				{
					attribute = attributes[parameterName];
					if (attribute != null) 
					{
						return attribute.InnerText;
					}
				}
			}
			Exception e = new Exception("Could not find the parameter named " + parameterName + " in " + path);
			throw e;
		}
		#endregion 


		#region Reflection Utilities

		/// <summary>
		/// Retrieves a method that's available on the stack; 
		/// it ignores authorization demands and any type within the skipTypes array.
		/// This method is typically used to trace a method-call.
		/// </summary>
		/// <param name="skipTypes">Types to skip when looking for methods. Also creates a security ignore - meaning there are no security demands performed on methods of types in the skipTypes array.</param>
		/// <returns>the method invoking the GetStackMethod() function</returns>
		[ SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase") ] 
		private static MethodBase GetStackMethod(Type[] skipTypes)
		{
			StackTrace stackTrace = new StackTrace(true);
			MethodBase methodBase = null;

			for (int i = 0; i < stackTrace.FrameCount; i++)
			{
				methodBase = stackTrace.GetFrame(i).GetMethod();

				if (Array.IndexOf(skipTypes, methodBase.ReflectedType) == -1)
				{
					return methodBase;
				}
			}

			return null;
		}


		/// <summary>
		/// Retrieves the name of the method currently executing. 
		/// Returns name in DotNetFormat (ReflectedType.Name+"::"+Name)
		/// The method is retrieved from Utils.MyMethodName(Type[] skipType);
		/// </summary>
		/// <returns>The name in DotNetFormat</returns>
		public static string MyMethodName()
		{
			return MyMethodName(new Type[] { typeof(Utils) });
		}


		/// <summary>
		/// Retrieves the name of the method currently executing. 
		/// Returns name in DotNetFormat (ReflectedType.Name+"::"+Name)
		/// The method is retrieved from Utils.GetStackMethod(Type[] skipTypes);
		/// </summary>
		/// <param name="skipTypes">Passed to Utils.GetStackMethod</param>
		/// <returns>The name in DotNetFormat</returns>
		public static string MyMethodName(Type[] skipTypes)
		{
			MethodBase m = GetStackMethod(skipTypes);

			if ( m != null )
			{
				return m.ReflectedType.Name + "::" + m.Name; 
			}

			// If GetStackMethod() returns null!
			return "<n/a>::<n/a>";
		}

		/// <summary>
		/// Retrieves the name of the method currently executing. 
		/// Returns name in DotNetFormat (ReflectedType.Name+"::"+Name)
		/// The method is retrieved from Utils.MyMethodName(Type[] skipType);
		/// </summary>
		/// <param name="skipType">Pass the type you wish to skip used by Utils.MyMethodName</param>
		/// <returns>The name in DotNetFormat</returns>
		public static string MyMethodName(Type skipType)
		{
			return MyMethodName(new Type[] { skipType, typeof(Utils) });
		}


		#endregion


		#region Memory Profiling

		/// <summary>
		/// Class for MemoryProfiling
		/// </summary>
		public class MemWatch 
		{
			private long m_startMem;
			public MemWatch()
			{
				Reset();
			}

			/// <summary>
			/// Set the memWatch to the current memory state.
			/// </summary>
			public void Reset() 
			{
				m_startMem = GC.GetTotalMemory(true);
			}

			/// <summary>
			/// Returns the number of bytes used.
			/// </summary>
			/// <returns>long</returns>
			public long GetMemoryUsed() 
			{
				return GC.GetTotalMemory(true) - m_startMem;
			}

			/// <summary>
			/// Formates the object to a human-readable string like: "x bytes used".
			/// </summary>
			/// <returns>string  "x bytes used"</returns>
			public override string ToString()
			{
				return string.Format("{0:n0} bytes used", GetMemoryUsed());
			}

			/// <summary>
			/// Implicit string-operator comverting any MemWatch-object into a human-readable string.
			/// </summary>
			/// <param name="mw">The object to be converted.</param>
			/// <returns>string</returns>
			public static implicit operator string(MemWatch mw) 
			{
				return mw.ToString();
			}

		}

		#endregion


		#region Stopwatch Class

		/// <summary>
		/// Class for benchmarking.
		/// </summary>
		public class StopWatch 
		{

			private DateTime start, stop;
			private TimeSpan time;

			/// <summary>
			/// Constructor resets the StopWatch.
			/// </summary>
			public StopWatch() 
			{
				Reset();
			}

			/// <summary>
			/// Constructor sets start and stop to current time and calculates the time used.
			/// </summary>
			/// <param name="autoStart"></param>
			public StopWatch(bool autoStart) 
			{
				Reset();
				Start();
			}


			/// <summary>
			/// Sets the StopWatch to a specific timespan. 
			/// </summary>
			/// <param name="time">The timespan to be start from.</param>
			public StopWatch(TimeSpan time) 
			{
				Reset();
				stop = start = DateTime.Now.Subtract(time);
			}

			/// <summary>
			/// Resets the start DateTime to current time.
			/// </summary>
			public void Reset() 
			{
				start = DateTime.Now;
				stop = start;
				time = TimeSpan.Zero;
			}

			/// <summary>
			/// Stops the benchmark and returns a new StopWatch with the current benchmark
			/// </summary>
			/// <returns>StopWatch</returns>
			public StopWatch CheckPoint() 
			{
				return new StopWatch(DateTime.Now.Subtract(start));
			}

			/// <summary>
			/// Starts the benchmark by resetting the DateTimes for the Start and Stop properties.
			/// </summary>
			public void Start() 
			{
				start = DateTime.Now;
				stop = start;
			}

			/// <summary>
			/// Stop the Watch by getting the current time and return the timespan.
			/// </summary>
			/// <returns>TimeSpan</returns>
			public TimeSpan Stop() 
			{
				stop = DateTime.Now;
				return stop.Subtract(start);
			}

			/// <summary>
			/// Formats the StopWatch to a human-readable string.
			/// </summary>
			/// <returns>string</returns>
			public override string ToString()
			{
				TimeSpan t = Time;
				return String.Format("{0} minute(s) {1},{2:000} seconds", (int)t.TotalMinutes, t.Seconds, t.Milliseconds);
			}

			/// <summary>
			/// Implicit string-operator converting the StopWatch to a human-readable string.
			/// </summary>
			/// <param name="sw"></param>
			/// <returns>string</returns>
			public static implicit operator string(StopWatch sw) 
			{
				return sw.ToString();
			}
			

			/// <summary>
			/// Time in milliseconds.
			/// </summary>
			public long Milliseconds 
			{
				get
				{
					return Time.Ticks / TimeSpan.TicksPerMillisecond;
				}
			}

			/// <summary>
			/// The time since start of benchmarking, up to Stop() once it was stopped.
			/// </summary>
			public TimeSpan Time 
			{
				get
				{
					return (stop > start ? stop : DateTime.Now).Subtract(start);
				}
			}

		}

		#endregion


		#region Perfomance monitor

		/// <summary>
		/// A class that profiles the excecution time and bytes used.
		/// </summary>
		public class PerfMonitor 
		{

			private StopWatch m_sw;
			private MemWatch m_mw;

			/// <summary>
			/// Starts the memory and run-time profiling. Sets TraceLevel to Verbose by default.
			/// </summary>
			public PerfMonitor() : this(TraceLevel.Verbose) {}

			/// <summary>
			/// Starts the memory and run-time profiling with a specified TraceLevel.
			/// </summary>
			/// <param name="level">The TraceLevel to filter the profiling.</param>
			public PerfMonitor(TraceLevel level) 
			{
				if (PerfSwitch.Level >= TraceLevel.Off && PerfSwitch.Level >= level)
				{
					m_mw = new MemWatch();
					m_sw = new StopWatch();
				}
			}


			/// <summary>
			/// Ends the memory and run-time profiling.
			/// </summary>
			public void Finish()
			{
				if (m_sw != null)
				{
					m_sw = null;
					m_mw = null;
				}

			}

			/// <summary>
			/// Formats the contents of the m_sw and m_mw member objects to a human readable string.
			/// </summary>
			/// <returns>string</returns>
			public override string ToString()
			{
				if (m_sw != null)
				{
					return m_sw.ToString() + ", " + m_mw.ToString();
				}

				else
				{
					return "<no performance data available>";
				}
			}

			/// <summary>
			/// Implicit string-operator converting a PerfMonitor to a human readable string.
			/// </summary>
			/// <param name="pMon">PerfMonitor</param>
			/// <returns>PerfMonitor as a string</returns>
			public static implicit operator string(PerfMonitor pMon) 
			{
				return pMon.ToString();
			}
		}

		#endregion


		#region DataSet/DataTable/DataRow functionalities
		
		/// <summary>
		/// Dumps the contents of a DataRow to a human-readable string.
		/// Does not append table headers.
		/// </summary>
		/// <param name="row">The row to be dumped.</param>
		/// <returns>The human-readable dumped row.</returns>
		public static string DumpRow(DataRow row)
		{
			StringBuilder builder = new StringBuilder();
			
			DumpRow(row, builder);

			return builder.ToString();
		}


		/// <summary>
		/// Dumps the contents of a DataRow in to a StringBuilder with the values seperated by a \t.
		/// </summary>
		/// <param name="row">The row to dump.</param>
		/// <param name="builder">The StringBuilder in to which the contents of the row is to be dumped.</param>
		private static void DumpRow(DataRow row, StringBuilder builder) 
		{
			foreach (object value in row.ItemArray) 
			{
				builder.Append(value).Append('\t');
			}

			builder.Append("\r\n");
		}


		/// <summary>
		/// Dumps the contents of a DataTable to a human-readable string.
		/// </summary>
		/// <param name="table">The DataTable to be dumped to human-readable string.</param>
		/// <returns>The dumped DataTable.</returns>
		public static string DumpTable(DataTable table)
		{
			StringBuilder builder = new StringBuilder(table.Rows.Count * table.Columns.Count * 20);

			foreach (DataRow row in table.Rows) 
			{
				DumpRow(row, builder);
			}

			return builder.ToString();
		}


		/// <summary>
		/// Verifies that the values in two columns are NOT equal.
		/// Note: The Current and Original rows are retrieved from DataRowVersion enumeration and applied in the functon. See DataRowVersion enumeration.
		/// </summary>
		/// <param name="row">The row in the table to compare</param>
		/// <param name="columnName">The name of the column to compare.</param>
		/// <returns>True if the columns are unequal, otherwise false.</returns>
		public static bool RowDiff(DataRow row, string columnName)
		{
			return (row[columnName, DataRowVersion.Current].ToString() != row[columnName, DataRowVersion.Original].ToString());
		}


		/// <summary>
		/// Verifies that the current values in a DataRow has changed from the original one
		/// This method is used when we deteret wheter to include a specific column in 
		/// a modify command when saving to database.
		/// </summary>
		/// <param name="row">The row in question where the columns are to be checked for changes.</param>
		/// <param name="columnNames">The names of the columns to be checked.</param>
		/// <returns>True if any column has changed, otherwise false.</returns>
		public static bool RowDiff(DataRow row, string [] columnNames)
		{
			foreach (string columnName in columnNames)
			{
				if (RowDiff(row, columnName))
				{
					return true;
				}
			}

			return false;
		}


		/// <summary>
		/// Returns the value from the given columnname of the row. If the value is DBNull.Value this function returns null
		/// </summary>
		/// <param name="dataReader">the datareader from which to retrieve the column</param>
		/// <param name="columnName">the column name - no error checking is performed to verify validity</param>
		/// <returns>string output value or null if DBNull.Value encountered</returns>
		public static Object GetValueFromDataReaderColumn(OleDbDataReader dataReader, string columnName) 
		{
			int index = 0;
			index = dataReader.GetOrdinal(columnName);
			if (dataReader.IsDBNull(index)) 
			{
				return null;
			}
			else 
			{
				return dataReader.GetValue(index);
			}
		}


		/// <summary>
		/// Returns the value from the given columnname of the row. if the value is DBNull.Value this function returns null
		/// </summary>
		/// <param name="dataReader">the datareader from which to retrieve the column</param>
		/// <param name="columnName">the column name - no error checking is performed to verify validity</param>
		/// <returns>string output value or null if DBNull.Value encountered</returns>
		public static Object GetValueFromDataReaderColumn(OdbcDataReader dataReader, string columnName) 
		{
			int index = 0;
			index = dataReader.GetOrdinal(columnName);
			if (dataReader.IsDBNull(index)) 
			{
				return null;
			}
			else 
			{
				return dataReader.GetValue(index);
			}
		}

		#endregion


		#region System

		/// <summary>
		/// Helper method for Stream Object Dumps - DumpObject() calls this method for
		/// interior objects in the tree when enlisting data.
		/// </summary>
		/// <param name="buf">The StringBuilder to dump into.</param>
		/// <param name="val">The object to dump.</param>
		private static void DumpObject(StringBuilder buf, object val)
		{
			Type type = val.GetType();
			if (type == typeof(string) || type.IsPrimitive)
			{
				buf.Append(val.ToString());
			}

			else
			{
				buf.Append(Utils.DumpObject(val)).Append('\n');
			}
		}


		/// <summary>
		/// Dumps the contents of an object with a standard level of indentation to a debug string.
		/// </summary>
		/// <param name="obj">The object to dump.</param>
		/// <returns>The object as a debug-string.</returns>
		public static string DumpObject(object obj)
		{
			return DumpObject(obj, DumpFlags.AllPublic, 0);
		}

		/// <summary>
		/// Dumps the contents of an object using a specific indentation level to a debug-string.
		/// </summary>
		/// <param name="obj">The object to dump.</param>
		/// <param name="indentLevel">The level of indentation to use. Indentation is displayed with normal TAB.</param>
		/// <returns>The Object in a debug-string format.</returns>
		public static string DumpObject(object obj, int indentLevel)
		{
			return DumpObject(obj, DumpFlags.AllPublic, indentLevel);
		}


		/// <summary>
		/// Dumps the contents of an object with a standard indentation level to a debug-string.
		/// </summary>
		/// <param name="obj">The object to dump.</param>
		/// <param name="flags">A flag specifying to dump all public fields and properties, non-public, or both.</param>
		/// <returns>The Object in a debug-string format.</returns>
		public static string DumpObject(object obj, DumpFlags flags)
		{
			return DumpObject(obj, flags, 0);
		}


		/// <summary>
		/// Dumps all the public fields and properties of the specified object and all its public subordinates.
		/// </summary>
		/// <param name="obj">The Object to dump.</param>
		/// <param name="dumpFlags">Dump options to fine-tune the dump.</param>
		/// <returns>String dump of the properties and fields of the object.</returns>
		public static string DumpObject(object obj, DumpFlags dumpFlags, int indentLevel)
		{
			Type objType = obj.GetType();

			BindingFlags flags = BindingFlags.Instance; // Always dump instance data.
			StringBuilder builder = new StringBuilder(511);
			string indent = new string('\t', indentLevel);


			// If a dumpmethod is specified with the ObjectDumpMethodAttribute, then call the dumpmethod.
			object [] attrs = objType.GetCustomAttributes(typeof(ObjectDumpMethodAttribute), true);
			if (attrs.Length > 0)
			{
				ObjectDumpMethodAttribute attr = (ObjectDumpMethodAttribute) attrs[0];

				string methodName = attr.MethodName;

				return objType.InvokeMember(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, obj, null) as string;
			}


			// Set binding flags based in dump settings.
			if ((dumpFlags & DumpFlags.Public) == DumpFlags.Public)
			{
				flags |= BindingFlags.Public;
			}

			if ((dumpFlags & DumpFlags.NonPublic) == DumpFlags.NonPublic)
			{
				flags |= BindingFlags.NonPublic;
			}


			// If dupFlags=fields then loop fields in object in the flag scope.
			if ((dumpFlags & DumpFlags.Fields) == DumpFlags.Fields) 
			{
				foreach (FieldInfo fi in objType.GetFields(flags) )
				{
					builder.Append(indent).Append(fi.FieldType.ToString()).Append(' ').Append(fi.Name).Append(" = ").Append(fi.GetValue(obj)).Append('\n');
				}
			}


			// If dumpFlags=properties then loop properties in object in the flag scope.
			if ((dumpFlags & DumpFlags.Properties) == DumpFlags.Properties)
			{
				foreach (PropertyInfo pi in objType.GetProperties(flags))
				{
					if (pi.GetIndexParameters().Length > 0) continue; // indexer nema hodnotu bez indexu
					builder.Append(indent).Append(pi.PropertyType.ToString()).Append(' ').Append(pi.Name).Append(" = ").Append(pi.GetValue(obj, null)).Append('\n');
				}
			}

			return builder.ToString();

		}


		/// <summary>
		/// Removes the excess memory otherwise consumed by .Net.
		/// Does not block and have a small time overhead. Best used when transitioning to
		/// new state. Does not guarantee that all memory is removed - this happens
		/// when the system finds it appropriate.
		/// 
		/// Call this function to optimize the memory of a running application.
		/// </summary>
		public static void FlushMemory()
		{
			System.GC.Collect();
			System.GC.WaitForPendingFinalizers();

			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
			}
		}


		/// <summary>
		/// Sets the current size of memory allocated by process and makes the memory
		/// available to the rest of the system. Basically if the minimum and maximum attributes 
		/// are - 1 the available memory is nullified - otherwise they would be set with size.
		/// </summary>
		/// <param name="process">Process to set working set.</param>
		/// <param name="minimumWorkingSetSize">Minimum allowed working set size in bytes</param>
		/// <param name="maximumWorkingSetSize">Maximum allowed working set size in bytes</param>
		/// <returns>1 if the method succeeds, otherwise 0</returns>
		[SuppressMessage("Microsoft.Interoperability", "CA1401:P/Invokes should not be visible"), 
		DllImport("kernel32.dll", ExactSpelling = true, SetLastError = true)]
		static extern int SetProcessWorkingSetSize(IntPtr process,	int minimumWorkingSetSize, int maximumWorkingSetSize);


		/// <summary>
		/// Verifies that an ip address is valid
		/// </summary>
		/// <param name="ipAddress">the ip to check</param>
		/// <returns></returns>
		public static bool ValidateIpAddress(string ipAddress)
		{
			string[] strbits;
			int i;
	  
			if (ipAddress == null || ipAddress == "") return false; // its always crap when its empty...
			strbits = ipAddress.Split('.');

			if ( strbits.Length != 4 ) {
				return false ; //  We must have 4 bits to be a valid ip address, we should never get this when checking ipAdresses but its here to just be safe
			}

			foreach ( string strbit in strbits ) {
		  
				try
				{
					i = int.Parse(strbit);
				}
				catch {
					return false; // none integers are bad m'kay
				}

				if ( i < 0 || i > 255 ) {
					return false; // a bit cannot be over 255, or below 0
				}
			}
			return true; // if all else has failed we must have succeeded, this also means the address is valid.
		}


		/// <summary>
		/// Starts a diffrent proccess
		/// </summary>
		/// <param name="fileName">The name of the file to start</param>
		/// <param name="arguments">The arguments to send to the file to start.</param>
		public static void ShellExecute(string fileName, string arguments)
		{
			ShellExecute(fileName, arguments, true, false);
		}


		/// <summary>
		/// Creates a process from te diffrent input to the function, and executes the process
		/// either visible or derivant.
		/// </summary>
		/// <param name="fileName">The file to create and start process from.</param>
		/// <param name="arguments">The arguments to call the file with.</param>
		/// <param name="waitForExit">Wether to stop the executing of the current process untill the new process has exited</param>
		/// <param name="showWindow">Wether to show the process or execute it in the background</param>
		public static void ShellExecute(string fileName, string arguments, bool waitForExit, bool showWindow)
		{
			using (Process process = new Process())
			{
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.Arguments = arguments;
				process.StartInfo.FileName = fileName;
				process.StartInfo.CreateNoWindow = !showWindow;

				process.Start();

				if (waitForExit)
				{
					process.WaitForExit();
				}
			}
		}


		#region Trace Methods

		/// <summary>
		/// Writes the message or exception.ToString to the trace. 
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="sw">The system switch to be in effect.</param>
		/// <param name="message">Message to send to the error trace.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceError(TraceSwitch sw, string message)
		{
			if (sw.TraceError) TraceWrite(message, MyMethodName());
			return message;
		}


		/// <summary>
		/// Writes the message to the trace. The method is stored in the message by calling method name wraps MethodBase.ToString() in a simple Type::FullName format.
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="message">Message to send to the error trace.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceError(string message)
		{
			if (SystemSwitch.TraceError) TraceWrite(message, MyMethodName());
			return message;
		}


		/// <summary>
		/// Writes the message to the trace. The category for the message is the result of Utils.MyMethodName().
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="exception">The exception catched - StackTrace is put in the trace log - the exception.Message is returned.</param>
		/// <returns>the message of the exception, so errors can be caught and the string.failed, error or whatever can be generated form the exception.</returns>
		public static string TraceError(Exception ex)
		{
			if (SystemSwitch.TraceError) TraceWrite(ex.ToString(), MyMethodName());
			return ex.Message;
		}


		/// <summary>
		/// Writes the message to the trace with a category.
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="sw">The system switch to be in effect.</param>
		/// <param name="message">Message to send to the error trace.</param>
		/// <param name="category">The category of the message.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceError(TraceSwitch sw, string message, string category)
		{
			if (sw.TraceError) TraceWrite(message, category);
			return message;
		}


		/// <summary>
		/// Writes the message to the trace. Only use this version if you plan to manually manage the category name.
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="message">Message to send to the error trace.</param>
		/// <param name="category">The category of the message.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceError(string message, string category)
		{
			if (SystemSwitch.TraceError) TraceWrite(message, category);
			return message;
		}
		

		/// <summary>
		/// Writes the message to the trace. 
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="sw">The system switch to be in effect.</param>
		/// <param name="message">Message to send to the info trace.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceInfo(TraceSwitch sw, string message)
		{
			if (sw.TraceInfo) TraceWrite(message, MyMethodName());
			return message;
		}


		/// <summary>
		/// Writes the message to the trace. 
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="message">Message to send to the info trace.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceInfo(string message)
		{
			if (SystemSwitch.TraceInfo) TraceWrite(message, MyMethodName());
			return message;
		}


		/// <summary>
		/// Writes the message to the trace.
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="sw">The system switch to be in effect.</param>
		/// <param name="message">Message to send to the trace.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceInfo(TraceSwitch sw, string message, string category)
		{
			if (sw.TraceInfo) TraceWrite(message, category);
			return message;
		}


		/// <summary>
		/// Writes the message to the trace.
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="message">Message to send to the trace.</param>
		/// <param name="category">The category that the message belongs to.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceInfo(string message, string category)
		{
			if (SystemSwitch.TraceInfo) TraceWrite(message, category);
			return message;
		}


		/// <summary>
		/// Creates verbose dump for a method <br/>
		/// Method name and parameters names with associated dump. <br/>
		/// See SystemSwitch.
		/// </summary>
		/// <param name="parameters">The parameters to be dumped.</param>
		/// <returns>A dump of the array with format: Type Parameter = dump </returns>
		public static string TraceMethod( params object[] parameters )
		{
			return TraceMethod(SystemSwitch, parameters);
		}


		/// <summary>
		/// Creates verbose dump for a method <br/>
		/// Method name and parameters names with associated dump. <br/>
		/// See SystemSwitch.
		/// </summary>
		/// <param name="parameters">The parameters to be dumped.</param>
		/// <returns>A dump of the array with format: Type Parameter = dump </returns>
		public static string TraceMethod( TraceSwitch sw, params object[] parameters )
		{
			if (!sw.TraceVerbose) return ""; // If we are not tracing verbose at this time - just return an empty string - the negative of performance if we dont return early is actually through the roof.

			StringBuilder formatBuilder = new StringBuilder("Parameters:\n");
			
			// Get the caller (the first method outside Utils)
			MethodBase origin = GetStackMethod(new Type[] { typeof(Utils) });
			
			// GetParameters to access array
			ParameterInfo[] parameterCollection = origin.GetParameters();

			string indent = new string('\t',Trace.IndentLevel);

			for ( int i = 0; i < parameterCollection.Length; i++ )
			{
				// Access parameter for method
				ParameterInfo param = parameterCollection[i];

				formatBuilder.Append('\t');
				formatBuilder.Append(param.ParameterType.Name);
				formatBuilder.Append(' ');
				formatBuilder.Append(param.Name);
				formatBuilder.Append(" = ");
		
				// null has no type to dump
				if ( i < parameters.Length && parameters[i] == null )
				{
					formatBuilder.Append("null");
				}
				// if dynamic/Array, dump array
				else if ( i < parameters.Length )
				{
					Type t = parameters[i].GetType();

					if ( t.IsArray )
					{
						Array array = (Array) parameters[i];
						formatBuilder.Append("Array, length: ").Append(array.Length).Append('\n');

						for ( int j = 0; j < array.Length; j++)
						{
							formatBuilder.Append(indent).Append('[').Append(j).Append("] ");
							DumpObject(formatBuilder, array.GetValue(j));
						}

					}

					// if Object, dumpobject
					else if ( t != typeof(string) && !t.IsPrimitive )
					{
						formatBuilder.Append("Object\n").Append(indent).Append("(\n").Append(Utils.DumpObject(parameters[i], (Trace.IndentLevel + 1))).Append(indent).Append(')');
					}

					// else make method uses toString
					else 
					{
						formatBuilder.Append(parameters[i].ToString());
					}
				}
			
				formatBuilder.Append('\n');
			}

			string ret = formatBuilder.ToString();

			return ret;
		}


		/// <summary>
		/// Writes a message to the trace with verbose dump.
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="message">Message to send to the debug trace.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceVerbose(string message)
		{
			if (SystemSwitch.TraceVerbose) TraceWrite(message, MyMethodName());
			return message;
		}


		/// <summary>
		/// Writes a message to the trace with verbose dump.
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="sw">The system switch to be in effect.</param>
		/// <param name="message">Message to send to the debug trace.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceVerbose(TraceSwitch sw, string message)
		{
			if (sw.TraceVerbose) TraceWrite(message, MyMethodName());
			return message;
		}


		/// <summary>
		/// Writes a message to the trace with verbose dump.
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="sw">The system switch to be in effect.</param>
		/// <param name="message">Message to send to the debug trace.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceVerbose(TraceSwitch sw, string message, string category)
		{
			if (sw.TraceVerbose) TraceWrite(message, category);
			return message;
		}


		/// <summary>
		/// Writes a message to the trace with verbose dump. Only use this version if you wish to manually manage the category name.
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="message">Message to send to the debug trace.</param>
		/// <param name="category">The category that the message belongs to.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceVerbose(string message, string category)
		{
			if (SystemSwitch.TraceVerbose) TraceWrite(message, category);
			return message;
		}


		/// <summary>
		/// Writes the message to the trace. 
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="sw">The system switch to be in effect.</param>
		/// <param name="message">Message to send to the warning trace.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceWarning(TraceSwitch sw, string message)
		{
			if (sw.TraceWarning) TraceWrite(message, MyMethodName());
			return message;
		}


		/// <summary>
		/// Writes the message to the trace. 
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="message">Message to send to the warning trace.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceWarning(string message)
		{
			if (SystemSwitch.TraceWarning) TraceWrite(message, MyMethodName());
			return message;
		}


		/// <summary>
		/// Writes the message to the trace.
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="exception">The exception catched.</param>
		/// <returns>The message of the exception passed in.</returns>
		public static string TraceWarning(Exception ex)
		{
			if (SystemSwitch.TraceWarning) TraceWrite(ex.ToString(), MyMethodName());
			return ex.Message;
		}


		/// <summary>
		/// Writes the message to the trace.
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="sw">The system switch to be in effect.</param>
		/// <param name="message">Message to send to the warning trace.</param>
		/// <param name="category">The category that the message belongs to.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceWarning(TraceSwitch sw, string message, string category)
		{
			if (sw.TraceWarning) TraceWrite(message, category);
			return message;
		}


		/// <summary>
		/// Writes the message to the trace. Only use this version if you wish to manually manage the category name.
		/// Use System.Diagnostics.Trace.Listeners or App.Config to specify trace routing.
		/// </summary>
		/// <param name="message">Message to send to the warning trace.</param>
		/// <param name="category">The category that the message belongs to.</param>
		/// <returns>The message passed in.</returns>
		public static string TraceWarning(string message, string category)
		{
			if (SystemSwitch.TraceWarning) TraceWrite(message, category);
			return message;
		}


		/// <summary>
		/// Writes the message with a category.
		/// </summary>
		/// <param name="message">The message to write.</param>
		/// <param name="category">The category to assign to the message.</param>
		private static void TraceWrite(string message, string category) 
		{
		}

		#endregion

		#endregion


		#region Format methods and delegates

		/// <summary>
		/// Returns the date in format that the database uses - MS SQL for exampel, where we use YYYYMMDD, this is just a hack, since we dont really have
		/// specific routines in each DAL being database specific, i.e this is simply for convenience.
		/// </summary>
		/// <param name="strDate">A valid string contaning an datetime</param>
		/// <param name="lcid">For future use, it identifies the culture of the date</param>
		/// <returns></returns>
		public static string GenericDate(string strDate, long lcid)
		{
			return Convert.ToDateTime(strDate).ToString("yyyyMMdd");
		}


		#endregion



		#region Base64 coding

		/// <summary>
		/// Converts a byte array in to a base64 encoded string.
		/// </summary>
		/// <param name="input">A byte-array of the input to be ecoded.</param>
		/// <returns>A string of the encoded input.</returns>
		public static string EncodeBase64(byte[] input)
		{
			return Convert.ToBase64String(input);
		}

		/// <summary>
		/// Converts a string in to a base64 encoded string.
		/// </summary>
		/// <param name="input">The string to encode.</param>
		/// <returns>A string of the encoded input.</returns>
		public static string EncodeBase64(string input)
		{
			byte[] buffer = null;
			buffer = Encoding.UTF8.GetBytes(input);

			return EncodeBase64(buffer);
		}

		/// <summary>
		/// Converts a string to an array of bytes where each characther in 
		/// the string is converted in to their associated byte-value.
		/// </summary>
		/// <param name="input">The input base64 encoded string.</param>
		/// <returns>An Array of Bytes from an array of chars.</returns>
		public static byte[] DecodeBase64ToByteArray(string input)
		{
			return Convert.FromBase64String(input);
		}
		
		/// <summary>
		/// Converts an base64 encoded string in to simple string.
		/// </summary>
		/// <param name="input">The input base64 encoded string.</param>
		/// <returns>A decoded base64 string</returns>
		public static string DecodeBase64ToString(string input)
		{
			byte[] buffer = Convert.FromBase64String(input);

			return Encoding.UTF8.GetString(buffer);
		}

		#endregion


		#region Lanugage and system meta-information

		/// <summary>
		/// Used by our encoding and decoding to swap between application-level messages and 
		/// charactherecords in the database.
		/// Creates a Hashtable with a key of LCID and the value of the Culture associated with the lcid provided.
		/// </summary>
		/// <param name="types">Specifies which scope of the culture info you wish to use.<br/>
		/// All cultures..................returns all cultures available.<br/>
		/// Framework cultures only.......returns cultures from the .Net framework.<br/>
		/// Neutral cultures only.........returns language based cultures.<br/>
		/// Specific cultures only........returns regional based cultures.<br/>
		/// Installer cultures only.......returns cultures made by the installer.<br/>
		/// Replacement cultures only.....returns cultures from replacement culture files.<br/>
		/// </param>
		/// <returns>A Hashtable with lcid's as keys, and cultures as values.</returns>
		public static Hashtable GetLCIDMap(CultureTypes types)
		{
			CultureInfo[] cultures = CultureInfo.GetCultures(types);
			Hashtable hash = new Hashtable();

			hash.Add(0, CultureInfo.InvariantCulture);

			foreach (CultureInfo ci in cultures)
			{
				// vice kultur muze mit stejne (zastupne) LCID, plati prvni
				if (!hash.ContainsKey(ci.LCID)) hash.Add(ci.LCID, ci);
			}

			return hash;
		}

		#endregion


		#region File methods

		/// <summary>
		/// Finds the    file name from a full path.
		/// </summary>
		/// <param name="strPath"></param>
		/// <returns></returns>
		public static string FindFileNameFromPath(string strPath)
		{
			int iIndex = 0;
			iIndex = strPath.LastIndexOfAny(new char[] { '\\', '/' });

			if (iIndex > -1)
			{
				return strPath.Substring((iIndex+1));
			}
			return strPath;

		}
		public static string FindFileExtensionFromFileName(string fileName)
		{
			int iIndex = 0;
			iIndex = fileName.LastIndexOf(".");

			if (iIndex > -1)
			{
				return fileName.Substring((iIndex+1));
			}
			return String.Empty;
		}

		#endregion


		#region Encoding

		/// <summary>
		/// Joins a parh and a file together to ensure that the path divider is made correctly.
		/// </summary>
		/// <param name="path">The base path.</param>
		/// <param name="fileName">The filename to associate with the base path.</param>
		/// <returns>The path and file combined.</returns>
		public static string BuildPath(string path, string fileName)
		{
			path = path.Trim();
			fileName = fileName.Trim();

			if (path.EndsWith("/") || path.EndsWith(@"\"))
			{
				return path + fileName;
			}

			else
			{
				return path + @"\" + fileName;
			}
		}
		

		/// <summary>
		/// Converts a string of bytes in to a hexadecimal string.
		/// </summary>
		/// <param name="bytes">The array of bytes to convert.</param>
		/// <returns>A string of the hexadecimal values of the bytes.</returns>
		public static string ToHexString(byte[] bytes)
		{
			char[] hexValue = new char[bytes.Length * 2];

			for (int i = 0; i < bytes.Length; i++)
			{
				int v = (int) bytes[i];
				hexValue[i * 2] = hexDigits[v >> 4];
				hexValue[i * 2 + 1] = hexDigits[v & 15];
			}

			return new string(hexValue);
		}




		/// <summary>
		/// Dynamic assembly loading class.
		/// </summary>
		public class DynamicLoader
		{
			/// <summary>
			/// The initial constructor function.
			/// </summary>
			/// <param name="assemblyName">The name of the assembly to load.</param>
			public DynamicLoader(string assemblyName)
			{
				m_assembly = Assembly.Load(assemblyName);
				m_assName = assemblyName;
			}

			/// <summary>
			/// Returns a resource manager for a dynamic assembly.
			/// </summary>
			/// <param name="name">The child name of the assembly to lookup.</param>
			/// <returns>ResourceManager associated with a child name of the dynamic loaded Assembly.</returns>
			public ResourceManager GetResourceManager(string name)
			{
				TraceInfo("Trying to get ResourceManager for: " + m_assName + '.' + name);
				return new ResourceManager(m_assName + '.' + name, m_assembly);
			}

			/// <summary>
			/// Creates an instance of a type with the typename set up from the loaded assembly name.
			/// </summary>
			/// <param name="typeName">The name of the type to create.</param>
			/// <returns>An object associated with the typename.</returns>
			public object CreateInstance(string typeName)
			{
				string strType = String.Format("{0}.{1},{2}", m_assName, typeName, m_assName);
				TraceInfo("Trying to create instance of type: " + strType);
				return Activator.CreateInstance(Type.GetType(strType, true), null);
			}

			/// <summary>
			/// Locks the Assembly member for external manipulation, the assembly member is the dynamic loaded assembly.
			/// </summary>
			public Assembly Assembly
			{
				get
				{
					return m_assembly;
				}
			}
			
			// members
			private Assembly m_assembly;
			private string m_assName;
		}


        /// <summary>
        /// Returns the path for the application
        /// </summary>
        public static string AppPath
        {
            get
            {
                Assembly me = null;
                string AssemblyPath = string.Empty;
                me = Assembly.GetEntryAssembly();
                if (me == null)
                {
                    Exception e = new Exception("Utils.AppPath could not retrieve the entryassembly. Probably because the executing application isn't a .Net executable. Use Utils.ExecutingDLLPath instead.");
                    throw e;
                }
                AssemblyPath = Path.GetDirectoryName(me.Location); 
                if ( !AssemblyPath.EndsWith(new String(Path.DirectorySeparatorChar,1) )) 
                {   
              	    AssemblyPath += Path.DirectorySeparatorChar;
                }
                return AssemblyPath;
            }
        }

        /// <summary>
        /// Returns the path to the executing assembly
        /// </summary>
        public static string ExecutingDLLPath
        {
            get
            {
                string assembly_path = string.Empty;
                assembly_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if ( !assembly_path.EndsWith(new String(Path.DirectorySeparatorChar,1) )) 
                {   
              	    assembly_path += Path.DirectorySeparatorChar;
                }
                return assembly_path;
            }
        }

        /// <summary>
        /// Returns the path of the application, or the path to the executing assembly if the application path is unavailable
        /// </summary>
        public static string ExecutingPath
        {
            get
            {
                string executing_path = string.Empty;
                try
                {
                    executing_path = AppPath;
                }
                catch
                {
                    executing_path = ExecutingDLLPath;
                }
                if ( !executing_path.EndsWith(new String(Path.DirectorySeparatorChar,1) )) 
                {   
              	    executing_path += Path.DirectorySeparatorChar;
                }
                return executing_path;
            }
        }


		/// <summary>
		/// Returns the version info of the application assembly.
		/// </summary>
		public static FileVersionInfo AppVersion
		{
			get
			{
				return FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
			}
		}

		/// <summary>
		/// Return the name of the application assembly
		/// </summary>
		public static string AppName
		{
			get
			{
				return Assembly.GetEntryAssembly().GetName().Name;
			}
		}

		#endregion


		#region ObjectDump Enum



		/// <summary>
		/// Flags to specify a range of <br/>
		///		(Source.Field/Field.Value) and/or (Source.Property/Property.Value) - dumped as string value lines. <br/>
		///		Public: Indicates all public data <br/>
		///		NonPublic: Indicates all data marked private or protected <br/>
		///		Fields: Indicates data with the name of the field <br/>
		///		Properties: Indicates data with the name of the property <br/>
		/// Displays Public Fields and Public Properties only.
		/// </summary>
		[FlagsAttribute]
		public enum DumpFlags
		{
			/// <summary>
			/// Display all available values. (15)
			/// </summary>
			All = Public | NonPublic | Properties | Fields,
			/// <summary>
			/// Display all fields, public and nonpublic. (13)
			/// </summary>
			AllFields = Public | NonPublic | Fields,
			/// <summary>
			/// Display all non public accessor fields and properties (11)
			/// </summary>
			AllNonPublic = NonPublic | Properties | Fields,
			/// <summary>
			/// Display all properties, private and public (14)
			/// </summary>
			AllProperties = Public | NonPublic | Properties,
			/// <summary>
			/// Display all public fields and properties. (7)
			/// </summary>
			AllPublic = Public | Properties | Fields,
			/// <summary>
			/// Display Public Fields and Public Properties (7)
			/// </summary>
			Default = Public | Fields | Properties,
			/// <summary>
			/// Display fields only (no properties). (1)
			/// </summary>
			Fields = 0x0001,
			/// <summary>
			/// Display nonPublic fields and properties (8)
			/// </summary>
			NonPublic = 0x0008,
			/// <summary>
			/// Display properties only (no fields). (2)
			/// </summary>
			Properties = 0x0002,
			/// <summary>
			/// Display public fields and properties (4)
			/// </summary>
			Public = 0x0004,
		}
		#endregion
	}


	#region ObjectDump Attribute


	/// <summary>
	/// Attribute specifying the name of the method to call to Dump back the object in string representation.<br/>
	/// Specification: <br/>
	/// When the Method cannot be resolved by the ObjectDump; <br/>
	/// Wrong use BindingFlags to specify invoke options; <br/>
	/// BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod; <br/>
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false, AllowMultiple = false)]
	public class ObjectDumpMethodAttribute : Attribute
	{
		private string m_methodName;

		/// <summary>
		/// Sets the value of the Name of the ObjectDump method to call.
		/// </summary>
		/// <param name="methodName">Name of the method to invoke.</param>
		public ObjectDumpMethodAttribute(string methodName)
		{
			m_methodName = methodName;
		}

		/// <summary>
		/// Name of the ObjectDump method to call. 
		/// </summary>
		public string MethodName
		{
			get
			{
				return m_methodName;
			}
		}
	}

	#endregion

}
