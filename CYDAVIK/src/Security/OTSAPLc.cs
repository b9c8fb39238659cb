/*
 * Serializable holder for the string identifiers ServerName, InstID, SystemID, ProcID, HDD and
 * CompanyID, plus a ServerDate and a CompanyDB array that starts null. SaveToSQL builds a separate
 * sample instance and binary-serializes it into a memory stream. It then rewrites that stream in
 * place two bytes at a time; the method never reads the calling instance's own fields.
 */
using System;

namespace CYDAVIK.Security
{
	[Serializable()]
	public sealed class OTSAPLc
	{
		#region Private data
		string serverName = "";
		string instID = "";
		/// <summary>
		/// DateTime.Now is taken when an instance is constructed; binary deserialization restores
		/// the stored value instead.
		/// </summary>
		DateTime serverDate = DateTime.Now;
		string systemID = "X";
		string procID = "X";
		string hDD = "X";
		string companyID = "OTXXX";
		string[] companyDB;
		#endregion

		public string ServerName
		{
			get { return serverName; }
			set { serverName = value; }
		}

		public string[] CompanyDB
		{
			get { return companyDB; }
			set { companyDB = value; }
		}

		public string InstID
		{
			get { return instID; }
			set { instID = value; }
		}
		public DateTime ServerDate
		{
			get { return serverDate; }
			set { serverDate = value; }
		}
		public string SystemID
		{
			get { return systemID; }
			set { systemID = value; }
		}
		public string ProcID
		{
			get { return procID; }
			set { procID = value; }
		}
		public string HDD
		{
			get { return hDD; }
			set { hDD = value; }
		}
		public string CompanyID
		{
			get { return companyID; }
			set { companyID = value; }
		}
		#region SaveToSQL
		public void SaveToSQL()
		{
			Byte[] b = new Byte[2000];

			OTSAPLc o = new OTSAPLc();
			o.ServerName = "TROO";
			o.CompanyID = "1112";
			o.HDD = "KC-78";

			Type t = o.GetType();
			System.Xml.Serialization.XmlSerializer XmlFormatter = new System.Xml.Serialization.XmlSerializer(t, new System.Xml.Serialization.XmlRootAttribute(t.FullName));

			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			System.IO.MemoryStream mss = new System.IO.MemoryStream();
			bf.Serialize(mss, o);
			string MXml = System.Text.Encoding.ASCII.GetString(mss.GetBuffer(), 0, (int)mss.Length);

			int nRead;
			long len = mss.Length;
			int ncopys = 0;
			while (ncopys <= len / 2)
			{
				Byte[] btemp = new Byte[2];
				// The position is set back after the read so the transformed pair overwrites the
				// two bytes just read.
				mss.Position = ncopys * 2;
				nRead = mss.Read(btemp, 0, 2);
				mss.Position = ncopys * 2;
				// Each pair keeps its high nibbles in place and exchanges its low nibbles: bytes
				// 0x12 and 0x34 become 0x14 and 0x32.
				Byte Hi = (byte)(btemp[0] & 0xF0 | btemp[1] & 0x0F);
				Byte Low = (byte)(btemp[0] & 0x0F | btemp[1] & 0xF0);
				btemp[0] = Hi;
				btemp[1] = Low;
				mss.Write(btemp, 0, 2);
				ncopys++;
			}
			string HEX = System.Text.Encoding.ASCII.GetString(mss.GetBuffer(), 0, (int)mss.Length);
		}
		#endregion
	}
}
