using System.Windows.Forms;

namespace GenWatchHelper.Controls
{
    /// <summary>
    /// The suite's up-down box; its own type name lets AppFormBranding color it apart from the
    /// stock NumericUpDown.
    /// </summary>
    public class CustomNumericUpDown : NumericUpDown
    {
    }
}
