// Stand-in for System.Windows.Controls.Control of WPF's PresentationFramework (see the project file): the type only,
// as the field and parameter type the GUI plugins hold their host's callback control in. It draws nothing.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Controls
{
    public class Control
    {
    }
}
