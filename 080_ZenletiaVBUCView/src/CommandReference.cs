/*
 * Wraps an ICommand held in the bindable Command dependency property and forwards CanExecute and
 * Execute to it. As a Freezable, it must supply new instances through CreateInstanceCore.
 */
using System;
using System.Windows.Input;
using System.Windows;

namespace Zenletia.VBUC.View
{
    public class CommandReference : Freezable, ICommand
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof (ICommand), typeof (CommandReference),
                                        new PropertyMetadata(OnCommandChanged));

        public ICommand Command
        {
            get { return (ICommand) GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            // With no command set, it reports false rather than calling into a null command.
            if (Command == null)
                return false;
            return Command.CanExecute(parameter);
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            Command.Execute(parameter);
        }

        #endregion

        /// <summary>
        /// When Command changes, detaches the CanExecuteChanged handler from the old command and
        /// attaches it to the new one.
        /// </summary>
        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var commandReference = d as CommandReference;
            if (commandReference != null)
            {
                var oldCommand = e.OldValue as ICommand;
                if (e.OldValue != null)
                {
                    oldCommand.CanExecuteChanged -= commandReference.CanExecuteChanged;
                }


                var newCommand = e.NewValue as ICommand;
                if (e.NewValue != null)
                {
                    newCommand.CanExecuteChanged += commandReference.CanExecuteChanged;
                }
            }
        }

        #region Base Class Methods

        /// <summary>
        /// Freezable cloning calls this to get a fresh, empty instance.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new CommandReference();
        }

        #endregion
    }
}
