/*
 * Static helpers used across the program: char-array search and edit routines, list-based string
 * matching, lenient parsers that turn text into numbers or a time string, a formatter that writes
 * a double with a dot separator, DataGridView column lookups, and small UI utilities. The number
 * parsers share one scan: leading ASCII digits form the whole part, the first other character
 * counts as the separator, and what follows it decides the fraction. The frame helper reads the
 * video held by the main form, so that form's Video must be set before it is called.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Cutana {
static class Extensions {
	/// <summary>
	/// Returns true as soon as Chars appears contiguously in aChar; each position equal to Chars[0]
	/// is checked against the rest, and a match running past the end fails. Chars needs at least
	/// one element whenever aChar is non-empty, since Chars[0] is read.
	/// </summary>
	public static bool ContainsArray(char[] aChar, char[] Chars)
	{
		for (int i = 0; i <= aChar.Length - 1; i++) {
			if (aChar[i] == Chars[0]) {
				bool Check = true;
				for (int k = 1; k <= Chars.Length - 1; k++) {
					if (i + k > aChar.Length - 1 || !(aChar[i + k] == Chars[k])) {
						Check = false;
					}
				}
				if (Check)
					return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Same matching as ContainsArray but starting at offset and returning the first start index,
	/// or -1; "abcabc" searched for "ca" from offset 0 gives 2.
	/// </summary>
	public static int IndexOfArray(char[] aChar, char[] Chars, int offset = 0)
	{
		if (offset > aChar.Length - 1)
			return -1;
		for (int i = offset; i <= aChar.Length - 1; i++) {
			if (aChar[i] == Chars[0]) {
				bool Check = true;
				for (int k = 1; k <= Chars.Length - 1; k++) {
					if (i + k > aChar.Length - 1 || !(aChar[i + k] == Chars[k])) {
						Check = false;
					}
				}
				if (Check)
					return i;
			}
		}
		return -1;
	}

	public static char[] InsertArray(char[] aChar, int Index, char[] Chars)
	{
		// Works on a List copy, so aChar is left as it was and a new array is returned;
		// RemoveRange below does the same.
		var CharList = aChar.ToList();
		CharList.InsertRange(Index, Chars);
		return CharList.ToArray();
	}

	public static char[] RemoveRange(char[] aChar, int Index, int Count)
	{
		var CharList = aChar.ToList();
		CharList.RemoveRange(Index, Count);
		return CharList.ToArray();
	}

	/// <summary>
	/// Case-insensitive substring test after lowercasing both sides; an empty list gives false.
	/// </summary>
	public static bool ContainsFromList(string aString, List<string> List)
	{
		foreach (string aItem in List) {
			if (aString.ToLower().Contains(aItem.ToLower())) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Unlike ContainsFromList, needs an exact, case-sensitive match of the whole string.
	/// </summary>
	public static bool EqualsFromList(string aString, List<string> List)
	{
		foreach (string aItem in List) {
			if (aString.Equals(aItem)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Both directions use Encoding.Default, so text survives the round trip only for characters
	/// that encoding can represent.
	/// </summary>
	public static string ConvertToBase64String(string aString)
	{
		byte[] bytes = System.Text.Encoding.Default.GetBytes(aString);
		return Convert.ToBase64String(bytes);
	}

	public static string ConvertFromBase64String(string aString)
	{
		byte[] bytes = System.Convert.FromBase64String(aString);
		return System.Text.Encoding.Default.GetString(bytes);
	}

	public static bool EndsWithFromList(this string aString, List<string> List)
	{
		foreach (string aItem in List) {
			if (aString.EndsWith(aItem)) {
				return true;
			}
		}
		return false;
	}

	public static string ReverseString(string aString)
	{
		string result = string.Empty;
		for (int i = aString.Length - 1; i >= 0; i += -1) {
			result += aString.Substring(i, 1);
		}
		return result;
	}

	/// <summary>
	/// Reads an optional minus, leading digits, any single non-digit as separator, then fraction
	/// digits; text after the fraction digits is ignored, so "-3.25s" gives -3.25 and "1,5" gives
	/// 1.5.
	/// </summary>
	public static double ToDouble(this string aString)
	{
		double result = 0;
		string WholeDigits = string.Empty;
		string FractionDigits = string.Empty;
		bool IsNegative = false;

		if (aString.Substring(0, 1) == "-") {
			IsNegative = true;
			aString = aString.Substring(1);
		}

		for (int i = 0; i <= aString.Length - 1; i++) {
			if (aString.Substring(i, 1).IndexOfAny("0123456789".ToCharArray()) != -1) {
				WholeDigits += aString.Substring(i, 1);
			} else {
				// Skips the separator; a following non-digit returns 0, as for "1..5" or "12ab",
				// while a trailing separator, as in "5.", gives 5.
				i += 1;
				if (i == aString.Length || aString.Substring(i, 1).IndexOfAny("0123456789".ToCharArray()) != -1) {
					while (i <= aString.Length - 1 && aString.Substring(i, 1).IndexOfAny("0123456789".ToCharArray()) != -1) {
						FractionDigits += aString.Substring(i, 1);
						i += 1;
					}
					break;
				} else {
					return 0;
				}
			}
		}

		if (WholeDigits.Equals(string.Empty))
			WholeDigits = "0";
		if (FractionDigits.Equals(string.Empty))
			FractionDigits = "0";
		// The fractional digits are scaled by their own count: WholeDigits "3", FractionDigits
		// "25" gives 3 + 25 / 10^2 = 3.25.
		result = Convert.ToDouble(WholeDigits) + Convert.ToDouble(FractionDigits) / Math.Pow(10, FractionDigits.Length);
		if (IsNegative) {
			result = result * -1;
		}

		return result;
	}

	/// <summary>
	/// Digits before the first non-digit become the minutes and everything after that separator,
	/// digits or not, is copied as seconds: "12:34" gives "12.34", "1234" gives "1234.", and a
	/// separator followed by a non-digit returns "0".
	/// </summary>
	public static string ToTimeWithDot(string aString)
	{
		string result = string.Empty;
		string Minuten = string.Empty;
		string Sekunden = string.Empty;

		for (int i = 0; i <= aString.Length - 1; i++) {
			if (aString.Substring(i, 1).IndexOfAny("0123456789".ToCharArray()) != -1) {
				Minuten += aString.Substring(i, 1);
			} else {
				i += 1;
				if (i == aString.Length || aString.Substring(i, 1).IndexOfAny("0123456789".ToCharArray()) != -1) {
					while (i <= aString.Length - 1) {
						Sekunden += aString.Substring(i, 1);
						i += 1;
					}
					break;
				} else {
					return 0.ToString();
				}
			}
		}

		result = Minuten + "." + Sekunden;
		return result;
	}

	/// <summary>
	/// Reads an optional minus and then digits up to the first non-digit, so "-42px" gives -42;
	/// null, empty or digitless text gives 0, and more digits than Int32 holds makes
	/// Convert.ToInt32 throw OverflowException.
	/// </summary>
	public static int ToInteger(this string aString)
	{
		int result = 0;
		string Digits = string.Empty;
		bool IsNegative = false;

		if (string.IsNullOrEmpty(aString))
			return 0;
		if (aString.Substring(0, 1) == "-") {
			IsNegative = true;
			aString = aString.Substring(1);
		}

		for (int i = 0; i <= aString.Length - 1; i++) {
			if (aString.Substring(i, 1).IndexOfAny("0123456789".ToCharArray()) == -1)
				break;
			Digits += aString.Substring(i, 1);
		}
		if (Digits.Equals(string.Empty))
			Digits = "0";
		result = Convert.ToInt32(Digits);
		if (IsNegative) {
			result = result * -1;
		}

		return result;
	}

	public static bool ToBoolean(this string aString)
	{
		// Only the exact, case-sensitive text "True" yields true; "true" or "1" yields false.
		if (aString == "True") {
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// Each match of oldValue under the given comparison is replaced and the search resumes after
	/// it, so matches never overlap and inserted text is not searched again; "aXbx" with "x" to "-"
	/// under OrdinalIgnoreCase gives "a-b-".
	/// </summary>
	public static string Replace(this string str, string oldValue, string newValue, StringComparison comparison)
	{
		var sb = new System.Text.StringBuilder();

		int previousIndex = 0;
		int index = str.IndexOf(oldValue, comparison);
		while (index != -1) {
			sb.Append(str.Substring(previousIndex, index - previousIndex));
			sb.Append(newValue);
			index += oldValue.Length;

			previousIndex = index;
			index = str.IndexOf(oldValue, index, comparison);
		}
		sb.Append(str.Substring(previousIndex));

		return sb.ToString();
	}

	public static int Count(string aString, char Value)
	{
		int result = 0;
		foreach (char c in aString.ToCharArray()) {
			if (c == Value) {
				result += 1;
			}
		}
		return result;
	}

	/// <summary>
	/// Counts non-overlapping regex matches, so special characters keep their regex meaning; "."
	/// counts every character but newlines.
	/// </summary>
	public static int Count(this string aString, string RegExPattern)
	{
		int result = 0;
		System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(RegExPattern);
		System.Text.RegularExpressions.MatchCollection aResult = r.Matches(aString);
		result = aResult.Count;
		return result;
	}

	public static string RemoveInvalidChars(this string aString, string InvalidChars)
	{
		foreach (char aChar in InvalidChars.ToCharArray()) {
			aString = aString.Replace(Conversions.ToString(aChar), "");
		}
		return aString;
	}

	/// <summary>
	/// Keeps each character isNumeric accepts and parses them with ToInteger, so "a1-b2" gives 12
	/// and a minus sign is dropped.
	/// </summary>
	public static int RemoveNonDigitChars(this string aString)
	{
		string theString = "";
		for (int i = 0; i <= aString.Length - 1; i++) {
			if (isNumeric(aString.Substring(i, 1))) {
				theString += aString.Substring(i, 1);
			}
		}
		return ToInteger(theString);
	}

	/// <summary>
	/// True when the text contains at least one digit anywhere, not only when it is all digits:
	/// "a1" gives true.
	/// </summary>
	public static bool isNumeric(string aString)
	{
		System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("\\d+");
		System.Text.RegularExpressions.Match aMatch = r.Match(aString);
		if (aMatch.Success) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Goes through the current culture's ToString, then forces a dot separator. Exponent forms
	/// such as "1E-05" hit a non-digit pair and return "0". A negative value keeps its minus sign.
	/// </summary>
	public static string ToStringWithDot(this double aDouble)
	{
		string result = string.Empty;
		// Math.Abs keeps the minus sign out of the scan, where it would be taken as the separator;
		// the sign comes back from aDouble when the result is built.
		string anzString = Math.Abs(aDouble).ToString();
		string WholeDigits = string.Empty;
		string FractionDigits = string.Empty;

		for (int i = 0; i <= anzString.Length - 1; i++) {
			if (anzString.Substring(i, 1).IndexOfAny("0123456789".ToCharArray()) != -1) {
				WholeDigits += anzString.Substring(i, 1);
			} else {
				i += 1;
				if (anzString.Substring(i, 1).IndexOfAny("0123456789".ToCharArray()) != -1) {
					while (i <= anzString.Length - 1) {
						FractionDigits += anzString.Substring(i, 1);
						i += 1;
					}
					break;
				} else {
					return Conversions.ToString(0);
				}
			}
		}

		if (FractionDigits.Equals(string.Empty))
			FractionDigits = "0";
		result = (aDouble < 0 ? "-" : "") + WholeDigits + "." + FractionDigits;

		return result;
	}

	/// <summary>
	/// Scans every row of the column's grid with Visual Basic object equality and binary string
	/// comparison.
	/// </summary>
	public static bool Contains(this DataGridViewColumn Col, object Value)
	{
		for (int i = 0; i <= Col.DataGridView.RowCount - 1; i++) {
			if (Operators.ConditionalCompareObjectEqual(Col.DataGridView[Col.Index, i].Value, Value, false)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Compares the cell text with directory and extension stripped, so "clips\intro.mp4" matches
	/// "intro"; returns the first matching row or -1.
	/// </summary>
	public static int GetIndexOf(this DataGridViewColumn Col, object Value)
	{
		for (int i = 0; i <= Col.DataGridView.RowCount - 1; i++) {
			if (Operators.ConditionalCompareObjectEqual(System.IO.Path.GetFileNameWithoutExtension(Conversions.ToString(Col.DataGridView[Col.Index, i].Value)), Value, false)) {
				return i;
			}
		}
		return -1;
	}

	public static void GotoFrameFromMillis(Errors.FrameTrackBar TrackbarControl, long TimeInMillis)
	{
		DirectShow Video = My.MyProject.Forms.frmMain.Video;

		// Divides by the milliseconds per frame and rounds: 10000 ms over 250 frames is 40 ms per
		// frame, so 1000 ms goes to frame 25.
		TrackbarControl.CurrentFrame = (int)Math.Round(Math.Round((double)TimeInMillis / ((double)Video.DurationInMillis / Video.DurationInFrames), 0));
	}

	public static void ClearPreserveHeaders(ListView aListview)
	{
		// ListView.Clear removes columns as well as items, so the headers are copied out first and
		// added back in their old order.
		List<ColumnHeader> HeaderList = new List<ColumnHeader>();
		foreach (ColumnHeader Col in aListview.Columns) {
			HeaderList.Add(Col);
		}
		aListview.Clear();
		foreach (ColumnHeader Item in HeaderList) {
			aListview.Columns.Add(Item);
		}
	}
}
}
