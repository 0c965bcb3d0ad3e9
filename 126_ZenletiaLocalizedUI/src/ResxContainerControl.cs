using System.Windows.Forms;

namespace Zenletia.LocalizedUI
{
    /// <summary>
    /// Placed by the designer on a localized form; the form applies its resources to it like to
    /// any other control. It draws nothing.
    /// </summary>
    public class ResxContainerControl : Control
    {
    }
}
