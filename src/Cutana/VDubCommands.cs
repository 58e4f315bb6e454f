/*
 * Builds the text of a VirtualDub job list in Sylia script form. Each method returns one line, or
 * a few newline-joined lines, and the class keeps no state between calls. The lines are either `//
 * $` job-control markers or `VirtualDub.` script calls. Header and JobHeader are made from the
 * smaller marker methods. SetCompression and SetCompData read codec settings from
 * Functions.Settings, keyed by the video's type. SetCompData also reads the source file through
 * MediaInfo so it can patch x264vfw settings with the pixel aspect ratio.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace Cutana
{
    internal class VDubCommands
    {
        #region << DUB ROUTINE COMMANDS >>
        public VDubCommands()
        {
        }

        public string JobCount(int Count)
        {
            // For example, JobCount(3) returns "// $numjobs 3"; Header uses this method for its
            // count line.
            return "// $numjobs " + Conversions.ToString(Count);
        }

        public string JobNumber(int Number)
        {
            // The job is labelled by number only, so JobNumber(2) yields "// $job \"Job 2\"".
            return "// $job \"Job " + Conversions.ToString(Number) + "\"";
        }

        public string InputFile(string Path)
        {
            return "// $input \"" + Path + "\"";
        }

        public string OutputFile(string Path)
        {
            return "// $output \"" + Path + "\"";
        }

        public string State()
        {
            return "// $state 0";
        }

        public string StartTime()
        {
            return "// $start_time 0 0";
        }

        public string EndTime()
        {
            return "// $end_time 0 0";
        }

        public string ScriptStart()
        {
            return "// $script";
        }

        public string Open(string Path)
        {
            // Each backslash is doubled because the path sits inside a script string literal; for
            // example, C:\a\b.avi is written as C:\\a\\b.avi.
            return "VirtualDub.Open(\"" + Path.Replace(@"\", @"\\") + "\",\"\",0);";
        }

        public string Demux(string OutputPath, byte StreamIndex)
        {
            return "VirtualDub.stream[" + Conversions.ToString(StreamIndex) + "].Demux(\"" + OutputPath + "\");";
        }

        public string SaveWAV(string OutputPath, byte StreamIndex)
        {
            return "VirtualDub.stream[" + Conversions.ToString(StreamIndex) + "].SaveWAV(\"" + OutputPath + "\");";
        }

        public string SaveUncompressedWAV(string OutputPath, byte StreamIndex)
        {
            // Produces four statements on the same stream, always in this order: SetMode,
            // SetConversion, SetCompression and finally SaveWAV, so that the mode and conversion
            // are set before the save.
            return "VirtualDub.stream[" + Conversions.ToString(StreamIndex) + "].SetMode(1);" + Environment.NewLine + "VirtualDub.stream[" + Conversions.ToString(StreamIndex) + "].SetConversion(0,0,0,0,0);" + Environment.NewLine + "VirtualDub.stream[" + Conversions.ToString(StreamIndex) + "].SetCompression();" + Environment.NewLine + "VirtualDub.stream[" + Conversions.ToString(StreamIndex) + "].SaveWAV(\"" + OutputPath + "\");";
        }

        public string CloseVDub()
        {
            return "VirtualDub.Close();";
        }

        public string JobEnd()
        {
            // Closes a job with the $endjob marker, an empty comment line and a dashed separator
            // line.
            return "// $endjob" + Environment.NewLine + "//" + Environment.NewLine + "//-------------------------------------------";
        }

        public string ScriptEnd()
        {
            return "// $done";
        }

        public string Header(int JobCount)
        {
            // Writes two fixed comment lines, then the $numjobs line between two "//" lines, and
            // ends with a trailing newline.
            return "// VirtualDub job list (Sylia script format)" + Environment.NewLine + "// This is a program generated file -- edit at your own risk." + Environment.NewLine + "//" + Environment.NewLine + this.JobCount(JobCount) + Environment.NewLine + "//" + Environment.NewLine + "";
        }

        public string JobHeader(int Jobnumber, string InputPath, string OutputPath)
        {
            // Chains the per-job markers in a fixed order ending with $script, so the returned
            // text is ready for the job's script lines. State, StartTime and EndTime always emit
            // the fixed values shown in those methods.
            return JobNumber(Jobnumber) + Environment.NewLine + this.InputFile(InputPath) + Environment.NewLine + this.OutputFile(OutputPath) + Environment.NewLine + this.State() + Environment.NewLine + this.StartTime() + Environment.NewLine + this.EndTime() + Environment.NewLine + this.ScriptStart() + Environment.NewLine + "";
        }

        public string ClearRange()
        {
            return "VirtualDub.subset.Clear();";
        }

        public string AddRange(int FromFrame, int DurationFrame)
        {
            // The two numbers are written as given; for example, AddRange(100,250) gives
            // "VirtualDub.subset.AddRange(100,250);".
            return "VirtualDub.subset.AddRange(" + Conversions.ToString(FromFrame) + "," + Conversions.ToString(DurationFrame) + ");";
        }

        public string SetRange()
        {
            return "VirtualDub.video.SetRange();";
        }

        public string SetAudioSource(byte StreamNumber)
        {
            return "VirtualDub.audio.SetSource(" + Conversions.ToString(StreamNumber) + ");";
        }

        public string SetVideoMode(Functions.VideoMode Mode)
        {
            // The enum's underlying integer value is written rather than its name; SmartRendering
            // below does the same.
            return "VirtualDub.video.SetMode(" + Conversions.ToString((int)Mode) + ");";
        }

        public string SmartRendering(Functions.Smartrendering State)
        {
            return "VirtualDub.video.SetSmartRendering(" + Conversions.ToString((int)State) + ");";
        }

        public string SaveAVI(string OutputPath)
        {
            // Backslashes are doubled here for the same reason as in Open.
            return "VirtualDub.SaveAVI(\"" + OutputPath.Replace(@"\", @"\\") + "\");";
        }

        /// <summary>
        /// Sets the compressor to be used.
        /// </summary>
        /// <remarks>$video.SetCompression (NEW-VDUBCOMMAND)</remarks>
        public string SetCompression(DirectShow Video = null)
        {
            // If Video is null, reading Video.Path throws, and the catch switches to the main
            // form's current video. Otherwise the path is written to the console and the given
            // video is used.
            try
            {
                Console.WriteLine(Video.Path);
            }
            catch (Exception)
            {
                Video = My.MyProject.Forms.frmMain.Video;
            }
            string SearchString = string.Empty;
            // NoVideo and any unlisted type leave SearchString empty, so the lookup key becomes
            // "config/Codecs//Text".
            switch (Video.VideoType)
            {
                case Functions.VideoType.AVI:
                    {
                        SearchString = "CodecAVIs";
                        break;
                    }
                case Functions.VideoType.HQ_AVI:
                    {
                        SearchString = "CodecHQAVIs";
                        break;
                    }
                case Functions.VideoType.HD_AVI:
                    {
                        SearchString = "CodecHDAVIs";
                        break;
                    }
                case Functions.VideoType.Other:
                    {
                        SearchString = "CodecOther";
                        break;
                    }
                case Functions.VideoType.NoVideo:
                    {
                        break;
                    }
                case Functions.VideoType.HQ_MP4:
                    {
                        SearchString = "CodecHQMP4";
                        break;
                    }
                case Functions.VideoType.HD_MP4:
                    {
                        SearchString = "CodecHDMP4";
                        break;
                    }
            }

            // Takes the four characters at positions 1 to 4 of the stored codec text and
            // lowercases them. The stored text must therefore be at least five characters long, or
            // Substring throws.
            string CodecHex = Functions.Settings.getValue("config/Codecs/" + SearchString + "/Text", "").Substring(1, 4).ToLower();
            // The four characters are reversed and then converted by Functions.StringToHex; the
            // result is written after "0x" as the first argument of SetCompression.
            CodecHex = Extensions.ReverseString(CodecHex);
            string strcodecid = Functions.StringToHex(CodecHex);
            return "VirtualDub.video.SetCompression(0x" + strcodecid + ",0,10000,0);";
        }

        public string SetCompData()
        {
            // Unlike SetCompression, this method always uses the main form's video, and it opens
            // that video's file with MediaInfo so the lambda below can read its aspect ratio.
            var Video = My.MyProject.Forms.frmMain.Video;
            var Info = new MediaInfo();
            Info.Open(Video.Path);
            string CodecSearchString = string.Empty;
            // This uses the same type-to-key mapping as SetCompression, with the same empty key
            // for NoVideo.
            switch (Video.VideoType)
            {
                case Functions.VideoType.AVI:
                    {
                        CodecSearchString = "CodecAVIs";
                        break;
                    }
                case Functions.VideoType.HQ_AVI:
                    {
                        CodecSearchString = "CodecHQAVIs";
                        break;
                    }
                case Functions.VideoType.HD_AVI:
                    {
                        CodecSearchString = "CodecHDAVIs";
                        break;
                    }
                case Functions.VideoType.Other:
                    {
                        CodecSearchString = "CodecOther";
                        break;
                    }
                case Functions.VideoType.NoVideo:
                    {
                        break;
                    }
                case Functions.VideoType.HQ_MP4:
                    {
                        CodecSearchString = "CodecHQMP4";
                        break;
                    }
                case Functions.VideoType.HD_MP4:
                    {
                        CodecSearchString = "CodecHDMP4";
                        break;
                    }
            }
            // The size defaults to "0" and the data defaults to "error" when the settings are
            // missing. The "error" value is what decides whether the adjustment below is allowed
            // to run.
            int CodecDataSize = Conversions.ToInteger(Functions.Settings.getValue("config/Codecs/" + CodecSearchString + "/CodecSettingsSize", "0"));
            string CodecData = Functions.Settings.getValue("config/Codecs/" + CodecSearchString + "/CodecSettings", "error");
            // The lambda captures CodecData and CodecDataSize, so when it assigns to them, the
            // final return statement sees the patched values.
            Action AdjustX264Vfw = delegate ()
            {
                // Decodes the stored Base64 settings and writes the SAR string, derived from
                // MediaInfo's PixelAspectRatio, into the buffer. It then re-encodes the buffer and
                // takes the size from the new buffer length, so the emitted size always matches
                // the emitted data.
                var buffer = Convert.FromBase64String(CodecData);
                string DisplayAspectRatio = Info.Get_(StreamKind.Visual, 0, "DisplayAspectRatio/String");
                string PixelAspectRatio = Info.Get_(StreamKind.Visual, 0, "PixelAspectRatio");
                string sar = Functions.GetSARString(PixelAspectRatio);
                buffer = Functions.SetX264vfwAspectRatio(sar, buffer);
                CodecData = Convert.ToBase64String(buffer);
                CodecDataSize = buffer.Length;
            };

            // The patch is applied only for the HQ AVI and HQ MP4 types, only when settings were
            // found, and only when that codec's display text contains "x264vfw", checked
            // case-insensitively.
            if (CodecSearchString == "CodecHQAVIs" && CodecData != "error")
            {
                if (Functions.Settings.getValue("config/Codecs/CodecHQAVIs/Text", "").ToLower().Contains("x264vfw"))
                {
                    AdjustX264Vfw();
                }
            }
            else if (CodecSearchString == "CodecHQMP4" && CodecData != "error")
            {
                if (Functions.Settings.getValue("config/Codecs/CodecHQMP4/Text", "").ToLower().Contains("x264vfw"))
                {
                    AdjustX264Vfw();
                }
            }

            // The size is written as a decimal number and is followed by the Base64 data inside
            // quotes.
            return "VirtualDub.video.SetCompData(" + Conversions.ToString(CodecDataSize) + ",\"" + CodecData + "\");";
        }

        public string RemoveInputStreams()
        {
            return "VirtualDub.RemoveInputStreams();";
        }

        /// <summary>
        /// Adds an external Stream to be demuxed.
        /// </summary>
        /// <remarks>$inputstreams.append(x) (NEW-VDUBCOMMAND)</remarks>
        public string AddAudioStream(byte Number, string NameStream)
        {
            // Returns two lines for the given stream number: SetSource with the stream name, then
            // SetMode(0).
            return "VirtualDub.stream[" + Conversions.ToString(Number) + "].SetSource(\"" + NameStream + "\",0x00000202,0);" + Environment.NewLine + "VirtualDub.stream[" + Conversions.ToString(Number) + "].SetMode(0);";
        }
        #endregion
    }
}
