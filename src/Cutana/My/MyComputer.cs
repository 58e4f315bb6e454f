using System.ComponentModel;
using System.Diagnostics;

namespace Cutana.My
{
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
    [System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
	internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
	{
		[DebuggerHidden()]
        public MyComputer()
		{
		}
    }
}
