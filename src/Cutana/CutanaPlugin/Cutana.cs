/*
 * Exposes the loaded video and the cut list of the main form to callers through one object,
 * reading MyProject.Forms.frmMain on every call instead of caching anything. Frame queries and
 * navigation read the form's Video. When no video is loaded they return 0, null or false instead
 * of throwing. Each bitmap method opens its own imgGrab on the video's path, initializes it and
 * converts the CompressedBitmap results to Bitmap. Cuts are read from and written to the form's
 * Cuts list.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Cutana.My;
using Cutana.My.Resources;
using System.Drawing;

namespace Cutana.CutanaPlugin
{
	public class Cutana
	{
		public Cutana()
		{
		}
		public int FrameCount
		{
			get
			{
				DirectShow video = MyProject.Forms.frmMain.Video;
				if (video != null) {
					return video.DurationInFrames;
				}
				return 0;
			}
		}
		public int CurrentFrame
		{
			get
			{
				DirectShow video = MyProject.Forms.frmMain.Video;
				if (video != null) {
					return video.GetCurrentFrame();
				}
				return 0;
			}
		}
		public double AverageTimePerFrame
		{
			get
			{
				DirectShow video = MyProject.Forms.frmMain.Video;
				if (video != null) {
					return video.AverageTimePerFrame;
				}
				return 0.0;
			}
		}
		/// <summary>
		/// A new grabber is created and initialized on every call, so repeated calls reopen the
		/// video file each time.
		/// </summary>
		public Bitmap getCurrentBitmap()
		{
			DirectShow video = MyProject.Forms.frmMain.Video;
			if (video == null) {
				return null;
			}
			imgGrab imgGrab = new imgGrab (video.Path);
			imgGrab.Initialize ();
			var img = imgGrab.GetCurrentBitmap ();
			return img.getBitmap ();
		}
		public Bitmap getBitmapAt(int Frame)
		{
			DirectShow video = MyProject.Forms.frmMain.Video;
			if (video == null) {
				return null;
			}
			imgGrab imgGrab = new imgGrab (video.Path);
			imgGrab.Initialize ();
			CompressedBitmap img = imgGrab.GetBitmapAt ((Frame));
			return img.getBitmap ();
		}
		/// <summary>
		/// Returns one Bitmap per CompressedBitmap that the grabber yields, in the grabber's order,
		/// so the range bounds are interpreted by GetBitmapRange.
		/// </summary>
		public List<Bitmap> getBitmapRange(int fromFrame, int toFrame)
		{
			DirectShow video = MyProject.Forms.frmMain.Video;
			if (video == null) {
				return null;
			}
			imgGrab imgGrab = new imgGrab (video.Path);
			imgGrab.Initialize ();
            List<CompressedBitmap> tmp = imgGrab.GetBitmapRange(fromFrame, toFrame);
            List<Bitmap> res = new List<Bitmap> ();
            for (int i = 0; i <= tmp.Count - 1; i++) {
                res.Add(tmp[i].getBitmap());
            }
            return res;
		}
		public List<Bitmap> getBitmapAtSpecificPositions(List<int> frameNumbers)
		{
			DirectShow video = MyProject.Forms.frmMain.Video;
			if (video == null) {
				return null;
			}
			imgGrab imgGrab = new imgGrab (video.Path);
			imgGrab.Initialize ();
            List<CompressedBitmap> tmp = imgGrab.GetBitmapsAtSpecificPositions(frameNumbers);
            List<Bitmap> res = new List<Bitmap> ();
            for (int i = 0; i <= tmp.Count - 1; i++) {
                res.Add(tmp[i].getBitmap());
            }
            return res;
		}
		/// <summary>
		/// Keys are start frames, so two cuts sharing a start frame make Dictionary.Add throw
		/// ArgumentException; the list's index order is not kept in the result.
		/// </summary>
		public Dictionary<int, int> getCuts()
		{
			List<Cut> allCuts = MyProject.Forms.frmMain.Cuts;
			Dictionary<int, int> cuts = new Dictionary<int, int> ();
			for (int i = 0; i <= allCuts.Count - 1; i++) {
				cuts.Add (allCuts [i].StartFrame, allCuts [i].EndFrame);
			}
			return cuts;
		}
		/// <summary>
		/// Always reports true; the form's AddCut result, if any, is not checked.
		/// </summary>
		public bool AddCut(int fromFrame, int endFrame)
		{
			Cut cut = new Cut (fromFrame, endFrame);
			MyProject.Forms.frmMain.AddCut (cut);
			return true;
		}
		public bool DeleteCut(int Index)
		{
			return MyProject.Forms.frmMain.DeleteCut (Index);
		}
		public bool gotoFrame(int Frame)
		{
			DirectShow video = MyProject.Forms.frmMain.Video;
			if (video != null) {
				// The upper bound is inclusive: with DurationInFrames 100, frames 0 through 100
				// are accepted and 101 returns false.
				if (Frame < 0 || Frame > video.DurationInFrames) {
					return false;
				}
				MyProject.Forms.frmMain.gotoFrame(Frame);
				return true;
			}
			return false;
		}
		public bool gotoFirstFrame()
		{
			if (MyProject.Forms.frmMain.Video != null) {
				MyProject.Forms.frmMain.gotoFrame(0);
				return true;
			}
			return false;
		}
		public bool gotoLastFrame()
		{
			DirectShow video = MyProject.Forms.frmMain.Video;
			if (video != null) {
				MyProject.Forms.frmMain.gotoFrame(video.DurationInFrames);
				return true;
			}
			return false;
		}
		public bool gotoNextFrame()
		{
			DirectShow video = MyProject.Forms.frmMain.Video;
			if (video != null) {
				// Stops at DurationInFrames, the same value gotoLastFrame jumps to, so stepping
				// past the last frame returns false.
				if (video.GetCurrentFrame() == video.DurationInFrames) {
					return false;
				}
				MyProject.Forms.frmMain.gotoFrame(video.GetCurrentFrame() + 1);
				return true;
			}
			return false;
		}
		public bool gotoPreviousFrame()
		{
			DirectShow video = MyProject.Forms.frmMain.Video;
			if (video != null) {
				if (video.GetCurrentFrame() == 0) {
					return false;
				}
				MyProject.Forms.frmMain.gotoFrame(video.GetCurrentFrame() - 1);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns 0 when no video is loaded or Frame lies outside 0..DurationInFrames; otherwise
		/// returns what the form's JumpToNearestKeyframe returns.
		/// </summary>
		public int gotoNearestKeyframe(int Frame)
		{
			DirectShow video = MyProject.Forms.frmMain.Video;
			if (video != null) {
				if (Frame < 0 || Frame > video.DurationInFrames) {
					return 0;
				}
				return MyProject.Forms.frmMain.JumpToNearestKeyframe(Frame);
			}
			return 0;
		}
	}
}
