/*
 * Defines an application-specific exception whose three constructors pass straight through to
 * ApplicationException.
 */
using System;
using Microsoft.VisualBasic;

namespace Cutana.Errors
{
	public class CutanaException : ApplicationException
	{
		public CutanaException()
		{
		}
		public CutanaException(string message) : base(message)
		{
		}
		public CutanaException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
