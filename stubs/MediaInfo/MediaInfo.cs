// Stand-in for the MediaInfo wrapper class: a P/Invoke wrapper over Debian's libmediainfo
// (package libmediainfo0v5), using its UTF-8 entry points (MediaInfoA_*).
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Cutana
{
    /// <summary>
    /// Only the first three of libmediainfo's stream kinds exist here, while the library also has
    /// text, other, image and menu; the values 0 to 2 match its general, video and audio kinds.
    /// </summary>
    public enum StreamKind
    {
        General,
        Visual,
        Audio
    }

    public enum InfoKind
    {
        Name,
        Text
    }

    public class MediaInfo
    {
        private const string Lib = "libmediainfo.so.0";

        [DllImport(Lib)] private static extern IntPtr MediaInfoA_New();
        [DllImport(Lib)] private static extern void MediaInfoA_Delete(IntPtr handle);
        [DllImport(Lib)] private static extern IntPtr MediaInfoA_Option(IntPtr handle, byte[] option, byte[] value);
        [DllImport(Lib)] private static extern UIntPtr MediaInfoA_Open(IntPtr handle, byte[] fileName);
        [DllImport(Lib)] private static extern void MediaInfoA_Close(IntPtr handle);
        [DllImport(Lib)] private static extern IntPtr MediaInfoA_Get(IntPtr handle, IntPtr streamKind, UIntPtr streamNumber, byte[] parameter, IntPtr kindOfInfo, IntPtr kindOfSearch);
        [DllImport(Lib)] private static extern UIntPtr MediaInfoA_Count_Get(IntPtr handle, IntPtr streamKind, IntPtr streamNumber);

        private readonly IntPtr _handle;

        public MediaInfo()
        {
            _handle = MediaInfoA_New();
            MediaInfoA_Option(_handle, Utf8("CharSet"), Utf8("UTF-8"));
        }

        ~MediaInfo()
        {
            MediaInfoA_Delete(_handle);
        }

        public int Open(string fileName)
        {
            // The program builds paths with '\', which the library here does not read as a separator.
            return (int)MediaInfoA_Open(_handle, Utf8(fileName.Replace('\\', System.IO.Path.DirectorySeparatorChar))).ToUInt32();
        }

        public void Close()
        {
            MediaInfoA_Close(_handle);
        }

        public string Get_(StreamKind streamKind, int streamNumber, string parameter, InfoKind kindOfInfo = InfoKind.Text, InfoKind kindOfSearch = InfoKind.Name)
        {
            string value = Get(streamKind, streamNumber, parameter, kindOfInfo, kindOfSearch);
            // Newer libmediainfo names "Encoded_Library/Name" "Encoded_Library_Name".
            if (value == "" && parameter.EndsWith("/Name"))
                value = Get(streamKind, streamNumber, parameter.Replace("/Name", "_Name"), kindOfInfo, kindOfSearch);
            return value;
        }

        private string Get(StreamKind streamKind, int streamNumber, string parameter, InfoKind kindOfInfo, InfoKind kindOfSearch)
        {
            IntPtr p = MediaInfoA_Get(_handle, (IntPtr)streamKind, (UIntPtr)(uint)streamNumber, Utf8(parameter), (IntPtr)kindOfInfo, (IntPtr)kindOfSearch);
            if (p == IntPtr.Zero) return "";
            int length = 0;
            while (Marshal.ReadByte(p, length) != 0) length++;
            byte[] bytes = new byte[length];
            Marshal.Copy(p, bytes, 0, length);
            return Encoding.UTF8.GetString(bytes);
        }

        public int Count_Get(StreamKind streamKind, uint streamNumber = uint.MaxValue)
        {
            IntPtr number = streamNumber == uint.MaxValue ? (IntPtr)(-1) : (IntPtr)(long)streamNumber;
            return (int)MediaInfoA_Count_Get(_handle, (IntPtr)streamKind, number).ToUInt32();
        }

        private static byte[] Utf8(string s)
        {
            return Encoding.UTF8.GetBytes(s + "\0");
        }
    }
}
