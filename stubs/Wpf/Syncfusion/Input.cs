// Stand-in: Syncfusion.Windows.Controls.Input.SfTextBoxExt, a text box.
using System.Windows.Controls;

namespace Syncfusion.Windows.Controls.Input
{
    public class SfTextBoxExt : TextBox
    {
    }
}
