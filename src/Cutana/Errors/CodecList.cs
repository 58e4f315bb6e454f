using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Cutana.Errors
{
    /// <summary>
    /// .Net wrapper for the VideoCodec VCM interface
    /// </summary>
    public class CodecList
    {

        /// <summary>
        /// Get a list of Video coded installed, each shown in the settings as "[VideoType] Codec".
        /// </summary>
        /// <returns></returns>
        public List<CodecEntry> EnumerateCodecs()
        {
            CodecEntry entry = new CodecEntry();
            List<CodecEntry> codecs = new List<CodecEntry>();
            // The same entry is reused for every index. The loop ends at the first index for which
            // ICInfo returns false.
            for (int index = 0; NativeMethods.ICInfo(FourCc.VideoCode, index, ref entry); index++)
            {
                // A zero handle means the codec could not be opened for querying, so it is left
                // out of the list.
                IntPtr handle = NativeMethods.ICOpen(entry.Type, entry.Handler, IcMode.Query);
                if (handle != IntPtr.Zero)
                {
                    try
                    {
                        NativeMethods.ICGetInfo(handle, ref entry, Marshal.SizeOf(entry));
                        // OpenCodec converts handler strings with the UpperCase flag, so the
                        // name stored here is already in that form.
                        entry.HandlerName = FourCc.FourCcToString((int)entry.Handler).ToUpper();
                        entry.Name = entry.Name.Trim();
                        // Contains compares the struct field by field, HandlerName included, so an
                        // entry is skipped only when it equals one already added in every field.
                        if (!codecs.Contains(entry))
                        {
                            SupportsConfigure(entry.HandlerName);
                            // CodecEntry is a struct, so Add stores a copy. The next iteration's
                            // overwrite of entry leaves the listed codec unchanged.
                            codecs.Add(entry);
                        }
                    }
                    catch (Exception exc)
                    {
                        Console.WriteLine(exc.Message);
                    }
                    // This sits after the catch rather than in finally. Because the catch takes
                    // every Exception, the handle is still closed when a codec throws.
                    NativeMethods.ICClose(handle);
                }
            }
            return codecs;
        }

        /// <summary>
        /// Gets information about a specific codec
        /// </summary>
        /// <param name="fccHandler"></param>
        /// <returns></returns>
        public static CodecEntry GetCodecInfo(string fccHandler)
        {
            IntPtr id = OpenCodec(fccHandler, IcMode.Query);
            CodecEntry info = new CodecEntry();
            int Size = Marshal.SizeOf(info);
            // Unlike EnumerateCodecs, HandlerName stays null here and Name is not trimmed.
            NativeMethods.ICGetInfo(id, ref info, Size);
            NativeMethods.ICClose(id);
            return info;
        }
        /// <summary>
        /// Shows the Dialog defined in the codec.
        /// </summary>
        /// <param name="fccHandler"></param>
        /// <param name="DriverProc"></param>
        public static void Configure(string fccHandler, IntPtr DriverProc)
        {
            IntPtr handle = OpenCodec(fccHandler, IcMode.Query);
            NativeMethods.ICSendMessage(handle, (int)CodecMessage.Configure, (int)DriverProc, 0);
            NativeMethods.ICClose(handle);
        }
        /// <summary>
        /// Create an instance of a VCM codec. The mode decides whether a compressor, a decompressor
        /// or a query instance is opened.
        /// </summary>
        /// <param name="handler"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static IntPtr OpenCodec(string handler, IcMode mode)
        {

            // The type and the handler string both go through the same conversion, with
            // FourCcFlags.UpperCase.
            return NativeMethods.ICOpen(NativeMethods.mmioStringToFOURCC("vidc", (int)FourCcFlags.UpperCase), (IntPtr)NativeMethods.mmioStringToFOURCC(handler, (int)FourCcFlags.UpperCase), mode);
        }

        /// <summary>
        /// method to Set/Get the codec's state.
        /// Pass a null State to obtain the Codec's config settings. Otherwise pass a valid buffer and the 
        /// codec will be initialized based on the structure passed in.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="fccHandler"></param>
        /// <param name="hwnd"></param>
        /// <returns></returns>
        public static byte[] ConfigureState(byte[] state, string fccHandler, IntPtr hwnd)
        {
            // Each call opens its own query instance and closes it before returning; no handle is
            // kept between calls.
            IntPtr handle = OpenCodec(fccHandler, IcMode.Query);
            int size = 0;
            if (state == null)
            {
                // A Query with both parameters zero returns the size of the state in bytes, not
                // the state itself; an error code (negative) counts as no state.
                size = Math.Max(0, NativeMethods.ICSendMessage(handle, (int)CodecMessage.Query, 0, 0));
            }
            else
                size = state.Length;
            IntPtr Buffer = Marshal.AllocHGlobal(size);
            if (state == null)
            {
                // Sized from the reported size, so the final copy out of the buffer fits exactly.
                state = new byte[size];
            }
            else
            {
                // The caller's bytes reach the codec before the Configure message and are read
                // back after it by the Query below.
                Marshal.Copy(state, 0, Buffer, size);
                NativeMethods.ICSendMessage(handle, (int)CodecMessage.SetBuffer, Buffer, size);
            }
            NativeMethods.ICSendMessage(handle, (int)CodecMessage.Configure, (int)hwnd, 0);
            NativeMethods.ICSendMessage(handle, (int)CodecMessage.Query, Buffer, size);
            // state.Length equals size on both branches. When the caller passed an array, that
            // same array is overwritten and returned.
            Marshal.Copy(Buffer, state, 0, state.Length);
            NativeMethods.ICClose(handle);
            Marshal.FreeHGlobal(Buffer);
            return state;
        }

        /// <summary>
        /// Gets the codec's state
        /// </summary>
        /// <param name="fccHandler"></param>
        /// <returns></returns>
        public static byte[] GetConfigBytes(string fccHandler)
        {
            IntPtr handle = OpenCodec(fccHandler, IcMode.Query);
            // Two-step read: a Query with zero parameters gives the size, then a second Query with
            // a buffer of that size fills it. An error code (negative) counts as no state.
            int Size = Math.Max(0, NativeMethods.ICSendMessage(handle, (int)CodecMessage.Query, 0, 0));
            IntPtr buffer = Marshal.AllocHGlobal(Size);
            byte[] State = new byte[Size];
            NativeMethods.ICSendMessage(handle, (int)CodecMessage.Query, buffer, Size);
            Marshal.Copy(buffer, State, 0, State.Length);
            NativeMethods.ICClose(handle);
            Marshal.FreeHGlobal(buffer);
            return State;
        }
        /// <summary>
        /// Sends a configure query to determine if the codec has a dialog to configure settings.
        /// </summary>
        /// <param name="fccHandler"></param>
        /// <returns></returns>
        public static bool SupportsConfigure(string fccHandler)
        {
            IntPtr handle = OpenCodec(fccHandler, IcMode.Query);

            // A zero reply to the probe is taken to mean the codec has a configuration dialog;
            // any other reply is reported as none.
            if (NativeMethods.ICSendMessage(handle, (int)CodecMessage.Configure, (int)SendState.Probe, 0) == 0)
            {
                NativeMethods.ICClose(handle);
                return true;
            }
            else
            {
                NativeMethods.ICClose(handle);
                return false;
            }
        }


        /// <summary>
        /// Four CC codes
        /// </summary>
        public class FourCc
        {
            public static readonly int VideoCode = MakeFourCc('v', 'i', 'd', 'c');
            public static readonly int AudioCode = MakeFourCc('a', 'u', 'd', 'c');

            /// <summary>
            /// converts 4 chars into fcc code
            /// </summary>
            /// <param name="ch0"></param>
            /// <param name="ch1"></param>
            /// <param name="ch2"></param>
            /// <param name="ch3"></param>
            /// <returns></returns>
            public static int MakeFourCc(char ch0, char ch1, char ch2, char ch3)
            {
                // Packs little-endian, with the first char in the lowest byte; each (byte) cast
                // keeps only a char's low 8 bits. Example: 'v','i','d','c' = 0x76,0x69,0x64,0x63
                // gives 0x63646976.
                int codec = ((byte)ch0 | ((byte)ch1 << 8) | ((byte)ch2 << 16) | ((byte)ch3 << 24));
                return codec;
            }

            /// <summary>
            /// peforms reverse by extracting chars from FCC integer.
            /// </summary>
            /// <param name="fourCC"></param>
            /// <returns></returns>
            public static string FourCcToString(int fourCC)
            {
                // Reverses MakeFourCc, so FourCcToString(MakeFourCc('v','i','d','c')) returns
                // "vidc".
                char[] ch = new char[4];
                ch[0] = (char)(fourCC & 0xff);
                ch[1] = (char)((fourCC & 0xff00) >> 8);
                ch[2] = (char)((fourCC & 0xff0000) >> 16);
                // The long mask keeps the top byte in 0..255 even when fourCC is negative; an int
                // right shift would carry the sign bit into the char.
                ch[3] = (char)((fourCC & 0xff000000L) >> 24);
                return new string(ch);
            }

        }


        /// <summary>
        /// Messages sent to a codec
        /// </summary>

        public enum CodecMessage
        {
            /// <summary>
            /// wMsg: message to get the number of bytes in driver state info. lParam1: not used. lParam2: not used
            /// </summary>
            Query = 0x5000,
            SetBuffer = 0x5001,
            GetBuffer = 0x5002,
            /// <summary>
            /// wMsg: message to configure/query the driver. lParam1: not used. lParam2: not used.
            /// </summary>
            Configure = 0x500A,
            SetState = 0x500B,
            Begin = 0x500E,
            End = 0x500F,
            Flush = 0x5010,
            Reset = 0x5014,
            Status = 0x5015

        }

        /// <summary>
        /// ICOpen flags
        /// </summary>
        public enum IcMode
        {
            /// <summary>
            /// Compressor
            /// </summary>
            Compress = 0x0001,
            Decompress = 0x0002,
            FastDecompress = 0x0003,
            Query = 0x0004,

            FastCompress = 0x0005,
            Draw = 0x0008
        }

        public enum SendState
        {
            Normal = 0,
            /// <summary>
            /// SupportsConfigure sends this value as the first parameter of Configure to probe for
            /// a dialog.
            /// </summary>
            Probe = -1,
            Reserved = (-8),
        }

        /// <summary>
        /// Flags for converting a string into a four CC code
        /// </summary>
        public enum FourCcFlags
        {
            /// <summary>
            /// OpenCodec passes this to mmioStringToFOURCC.
            /// </summary>
            UpperCase = 16
        }

        /// <summary>
        /// Define ICINFO structure
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CodecEntry
        {
            public int Size;
            public int Type;
            /// <summary>
            /// Passed straight back to ICOpen as the handler, and cast to int to extract its four
            /// chars.
            /// </summary>
            public IntPtr Handler;
            public int Flags;
            public int Version;
            public int VersionIcm;
            /// <summary>
            /// SizeConst counts characters. With CharSet.Unicode on the struct, Name sits inline as
            /// 16 UTF-16 chars (32 bytes) and Description and Driver as 128 each; each string ends
            /// at its first null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string Description;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string Driver;
            public string HandlerName;

            /// <summary>
            /// The codec's FourCC, which the VirtualDub script reads back from characters 1 to 4
            /// of "[VideoType] Codec".
            /// </summary>
            public string VideoType
            {
                get { return HandlerName; }
            }

            public string Codec
            {
                get { return Description; }
            }
        }



        /// <summary>
        /// Native calls are defined in here
        /// </summary>
        public static class NativeMethods
        {

            /// <summary>
            /// fill an ICINFO structure for a given codec. Use in a loop with
            /// an incremental index counter to get all installed codecs.
            /// </summary>
            /// <param name="fccType"></param>
            /// <param name="index"></param>
            /// <param name="lpicinfo"></param>
            /// <returns></returns>
            [DllImport("MSVFW32.dll", CharSet = CharSet.Ansi)]
            public static extern bool ICInfo(int fccType, int index, ref CodecEntry lpicinfo);
            /// <summary>
            /// Opens a compressor or decompressor. Always use this to get a handle to work with. 
            /// </summary>
            /// <param name="fccType"></param>
            /// <param name="fccHandler"></param>
            /// <param name="mode"></param>
            /// <returns></returns>
            [DllImport("MSVFW32.dll", CharSet = CharSet.Ansi)]
            public static extern IntPtr ICOpen(int fccType, IntPtr fccHandler, IcMode mode);
            /// <summary>
            /// Closes the specific handle
            /// </summary>
            /// <param name="hic"></param>
            /// <returns></returns>
            [DllImport("MSVFW32.dll")]
            public static extern int ICClose(IntPtr hic);
            /// <summary>
            /// The ICGetInfo function retrieves information about a compressor or decompressor.
            /// </summary>
            /// <param name="hic"></param>
            /// <param name="pi"></param>
            /// <param name="cb"></param>
            /// <returns></returns>
            [DllImport("MSVFW32.dll", CharSet = CharSet.Ansi)]
            public static extern int ICGetInfo(IntPtr hic, ref CodecEntry pi, int cb);
            /// <summary>
            /// Sets state on the specified handle
            /// </summary>
            /// <param name="hic"></param>
            /// <param name="pv"></param>
            /// <param name="cb"></param>
            /// <returns></returns>
            [DllImport("MSVFW32.dll")]
            public static extern int ICSetState(IntPtr hic, int pv, int cb);
            /// <summary>
            /// sends a message to the codec
            /// </summary>
            /// <param name="hic"></param>
            /// <param name="wMsg"></param>
            /// <param name="l1"></param>
            /// <param name="l2"></param>
            /// <returns></returns>
            [DllImport("MSVFW32.dll")]
            public static extern int ICSendMessage(IntPtr hic, int wMsg, int l1, int l2);
            /// <summary>
            /// Overload
            /// </summary>
            /// <param name="hic"></param>
            /// <param name="wMsg"></param>
            /// <param name="l1"></param>
            /// <param name="l2"></param>
            /// <returns></returns>
            [DllImport("MSVFW32.dll")]
            public static extern int ICSendMessage(IntPtr hic, int wMsg, IntPtr l1, int l2);
            /// <summary>
            /// Convert a string into a numeric fcc
            /// </summary>
            /// <param name="lpch"></param>
            /// <param name="wFlags"></param>
            /// <returns></returns>
            [DllImport("winmm.dll")]
            public static extern int mmioStringToFOURCC(string lpch, int wFlags);

        }
    }
}
