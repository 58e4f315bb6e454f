// Stand-in for a Mono difference: Mono's System.Windows.Forms.KeysConverter throws on an empty
// string, where the .NET Framework's gives null (no key). The key boxes of the settings leave an
// unset key empty, so the program's own code (namespace Cutana) uses this one.
using System.ComponentModel;
using System.Globalization;

namespace Cutana
{
    class KeysConverter : System.Windows.Forms.KeysConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is string text && text.Trim().Length == 0 ? null : base.ConvertFrom(context, culture, value);
        }
    }
}
