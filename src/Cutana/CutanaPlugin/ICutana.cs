using System.Windows.Forms;

namespace Cutana.CutanaPlugin
{
    /// <summary>
    /// Implemented by plugins. Name keys the plugin's settings and window, Text is the window
    /// title, getPanel gives the window's content and Finish is called when it closes.
    /// </summary>
    public interface ICutana
    {
        string Name { get; }
        string Text { get; }
        void Initialize(Cutana host);
        Panel getPanel();
        void Finish();
    }
}
