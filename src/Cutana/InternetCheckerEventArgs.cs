/*
 * Event data carrying one read-only flag, set at construction, reporting whether the internet was
 * found available.
 */
using System;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using Cutana.My;
using Cutana;

namespace Cutana
{
	internal class InternetCheckerEventArgs : EventArgs
	{
		private bool _IsAvailable;

		public InternetCheckerEventArgs(bool isavailable)
		{
			_IsAvailable = isavailable;
		}

		public bool IsAvailable
		{
			get
			{
				return _IsAvailable;
			}
		}
	}
}
