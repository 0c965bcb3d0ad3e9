/*
 * Extends IPlugin with what a WPF host shows: labels, large and small image URIs, an input
 * command, resource loading and a callback control.
 */
using System;
using System.Windows.Controls;

namespace Zenletia.VBUMKernel.Interfaces
{
    public interface IVisualPlugin : IPlugin
    {
        string Description { get; }

        string ShortName { get; }

        Uri LargeImageSource { get; }

        Uri SmallImageSource { get; }

        System.Windows.Input.ICommand Command { get; set; }

        void LoadResources();

        void SetCallbackControl(Control c);
    }
}
