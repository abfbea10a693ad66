using System.Windows.Forms;

namespace DrasaRex.Windows.Forms
{
    /// <summary>
    /// The base of a control that stands as one entry in a list of controls (a reader entry in a
    /// list of readers).
    /// </summary>
    public class ControlListControlBase : UserControl
    {
    }
}
