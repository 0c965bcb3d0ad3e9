using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

namespace Zenletia.VBUMShell.ViewModel
{
    /// <summary>
    /// Holds no state or commands.
    /// </summary>
    public class FileViewModel : ViewModelBase
    {
        /// <summary>
        /// Initializes a new instance of the FileViewModel class.
        /// </summary>
        public FileViewModel()
        {
        }
    }
}
