/*
 * Reads volume information for a drive letter through the Win32 GetVolumeInformation call into the
 * public fields of a new GetVol. GetVolumeHDD creates that instance, fills it and returns it,
 * leaving the instance it is called on unchanged.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace CYDAVIK.IdentityHW
{
    public class GetVol
    {
        public string strDriveLetter;

        public uint Capacity;
        public uint VolumeSerialNumber;
        public uint VolumeNameSize;
        public uint MaximumComponentLength;
        public uint FileSystemFlags;
        public uint FileSystemNameSize;

        public System.Text.StringBuilder VolLabel = new StringBuilder(256);
        public System.Text.StringBuilder FileSystemNameBuffer = new StringBuilder(256);

        [DllImport("kernel32.dll")]
        static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer, UInt32 VolumeNameSize,
        ref UInt32 VolumeSerialNumber, ref UInt32 MaximumComponentLength, ref UInt32 FileSystemFlags, StringBuilder FileSystemNameBuffer, UInt32 FileSystemNameSize);

        private void GetVolumeSerialData(string strDriveLetter)
        {
            // A letter such as "C" becomes the root path "C:\" that the call expects.
            strDriveLetter = strDriveLetter + ":\\";
            long Result;
            // The buffer sizes passed are read from the VolumeNameSize and FileSystemNameSize
            // fields. The serial number, maximum component length and flags are written back
            // through ref.
            Result = GetVolumeInformation(strDriveLetter, this.VolLabel, this.VolumeNameSize, ref this.VolumeSerialNumber, ref this.MaximumComponentLength, ref this.FileSystemFlags, this.FileSystemNameBuffer, this.FileSystemNameSize);
        }

        public GetVol GetVolumeHDD(string strDriveLetter)
        {
            GetVol GV = new GetVol();
            GV.GetVolumeSerialData(strDriveLetter);
            return GV;
        }
    }
}
