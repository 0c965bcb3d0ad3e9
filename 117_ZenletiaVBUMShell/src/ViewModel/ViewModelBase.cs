/*
 * Adds activation to the MVVM Light base view model: Activate and ActivateCommand raise
 * RequestActivate only when CanActivate allows it and a handler exists.
 */
using GalaSoft.MvvmLight.Command;
using System;

namespace Zenletia.VBUMShell.ViewModel
{
    public class ViewModelBase : GalaSoft.MvvmLight.ViewModelBase
    {
        // Request to be activated
        public event Action RequestActivate;

        public RelayCommand ActivateCommand { get; private set; }

        public void Activate()
        {
            if (CanActivate())
                if (RequestActivate != null)
                    RequestActivate();
        }

        /// <summary>
        /// The base allows activation; subclasses override this to block it.
        /// </summary>
        public virtual bool CanActivate()
        {
            return true;
        }

        public ViewModelBase()
        { 
            ActivateCommand = new RelayCommand(() => Activate());
        }
    }
}
