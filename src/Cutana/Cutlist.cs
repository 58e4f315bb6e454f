/*
 * Splits a cutlist path into its folder, file name, base name and extension once, at construction,
 * using System.IO.Path, and exposes them as read-only properties. For example, "C:\a\b.cutlist"
 * gives folder "C:\a", file name "b.cutlist", base name "b" and extension ".cutlist". Constructing
 * one also flags the main form's current video as having a cutlist.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Cutana.My;
using System.IO;

namespace Cutana
{
	internal class Cutlist
	{
		public string Path {
			get {
				return _Path;
			}
		}
		public string PathToFolder {
			get {
				return _PathToFolder;
			}
		}
		public string Filename {
			get {
				return _Filename;
			}
		}
		public string FilenameWithoutExtension {
			get {
				return _FilenameWithoutExtension;
			}
		}
		public string Extension {
			get {
				return _Extension;
			}
		}

        private string _Path;
        private string _PathToFolder;
        private string _Filename;
        private string _FilenameWithoutExtension;
        private string _Extension;


		public Cutlist(string Path)
		{
			this._Path = Path;
			this._PathToFolder = System.IO.Path.GetDirectoryName(Path);
			this._Filename = System.IO.Path.GetFileName(Path);
			this._FilenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(Path);
			this._Extension = System.IO.Path.GetExtension(Path);
			DirectShow video = MyProject.Forms.frmMain.Video;
            // If setting the flag throws, for example a NullReferenceException when no video is
            // loaded, the error is recorded and cleared so construction still succeeds.
            try {
				video.HasCutlist = true;
			} catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
			}
		}
	}
}
