// Stand-in for the Shell32 interop assembly (tlbimp of shell32.dll): the event interfaces and
// delegates that the event glue in src/Shell32 implements.
using System.Runtime.InteropServices;

namespace Shell32
{
    /// <summary>
    /// The members carry no DispId attributes here, unlike the tlbimp assembly, which gives each
    /// method of the dispinterface its dispatch id.
    /// </summary>
    [Guid("62112AA2-EBE4-11CF-A5FB-0020AFE7292D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DShellFolderViewEvents
    {
        void SelectionChanged();
        void EnumDone();
        bool VerbInvoked();
        bool DefaultVerbInvoked();
        bool BeginDrag();
    }

    public interface DShellFolderViewEvents_Event
    {
        event DShellFolderViewEvents_SelectionChangedEventHandler SelectionChanged;
        event DShellFolderViewEvents_EnumDoneEventHandler EnumDone;
        event DShellFolderViewEvents_VerbInvokedEventHandler VerbInvoked;
        event DShellFolderViewEvents_DefaultVerbInvokedEventHandler DefaultVerbInvoked;
        event DShellFolderViewEvents_BeginDragEventHandler BeginDrag;
    }

    public delegate void DShellFolderViewEvents_SelectionChangedEventHandler();

    public delegate void DShellFolderViewEvents_EnumDoneEventHandler();

    public delegate bool DShellFolderViewEvents_VerbInvokedEventHandler();

    public delegate bool DShellFolderViewEvents_DefaultVerbInvokedEventHandler();

    public delegate bool DShellFolderViewEvents_BeginDragEventHandler();
}
