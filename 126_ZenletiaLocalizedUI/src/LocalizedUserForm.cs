using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Zenletia.Resources;
using Zenletia.Resources.Intefaces;

namespace Zenletia.LocalizedUI
{
    /// <summary>
    /// Base of the product's dialogs. The global string set is ready in <see cref="_globalResx"/>
    /// from construction on; a derived form's InitializeComponent calls
    /// <see cref="LoadUIResources"/> to get its own form resources in the product's UI culture.
    /// </summary>
    public class LocalizedUserForm : Form
    {
        protected IResourceManager _globalResx;

        public LocalizedUserForm()
        {
            _globalResx = ResxManager.Instance.LoadGlobalResources();
        }

        /// <summary>
        /// Makes the product's culture the thread's UI culture, so the form's resources are
        /// applied in it, and returns the resources of the derived form's type.
        /// </summary>
        protected ComponentResourceManager LoadUIResources()
        {
            Thread.CurrentThread.CurrentUICulture = ResxManager.Instance.Culture;
            return new ComponentResourceManager(GetType());
        }
    }
}
