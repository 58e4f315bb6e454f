/*
 * Holds a single registry entry as a name, a string value and a RegistryValueKind. The
 * three-argument constructor sets all three. The parameterless and string-array constructors leave
 * them at their defaults: null strings and the enum's zero value.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Security.Cryptography;

namespace Cutana
{
	class RegistrySettings
	{
		private string _Name;
		public string Name {
			get { return _Name; }
			set { _Name = value; }
		}

		private string _Value;
		public string Value {
			get { return _Value; }
			set { _Value = value; }
		}

		private Microsoft.Win32.RegistryValueKind _ValueKind;
		public Microsoft.Win32.RegistryValueKind ValueKind {
			get { return _ValueKind; }
			set { _ValueKind = value; }
		}

		public RegistrySettings()
		{
		}

		public RegistrySettings(string Name, string Value, Microsoft.Win32.RegistryValueKind ValueKind)
		{
			this.Name = Name;
			this.Value = Value;
			this.ValueKind = ValueKind;
		}

		public RegistrySettings(string[] Names, string[] Values)
		{
		}
	}
}
