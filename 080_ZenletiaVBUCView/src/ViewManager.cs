/*
 * A lazily created singleton that switches which content view is shown in a main panel. It keeps
 * one instance per view kind and keeps the ribbon selection and the phases side panel in step with
 * the shown view. SetControls must run first: Activate does nothing until the main panel is set,
 * and the phase methods use the stored controls. Two separate mechanisms share the first two
 * columns of the phases grid. TogglePhases shrinks them to a 10-pixel strip, while DisappearPhases
 * and ReappearPhases collapse them fully for the startup view, and each mechanism saves its own
 * pair of widths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Zenletia.VBUMShell.ViewModel;
using System.Windows.Controls.Ribbon;

namespace Zenletia.VBUC.View {
    public class ViewManager {
        static ViewManager _instance;

        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
        static public ViewManager Instance {
            get {
                if( _instance == null ) {
                    _instance = new ViewManager();
                }
                return _instance;
            }
        }

        public enum Views {
            Startup,
            Solution,
            References,
            Features,
            FeatureSummary,
            FeatureDescription,
            Progress,
            PostUpgrade
        }

        /// <summary>
        /// An entry is added once and never removed, so a view keeps its state between activations.
        /// </summary>
        Dictionary<Views, FrameworkElement> _activeViews = new Dictionary<Views, FrameworkElement>();

        /// <summary>
        /// Null until the first successful Activate.
        /// </summary>
        public FrameworkElement CurrentView {
            get;
            private set;
        }

        /// <summary>
        /// True while the phases columns are at their own widths, and false after HidePhases has
        /// shrunk them.
        /// </summary>
        bool _phasesVisible = true;
        GridLength columnWidth0Saved;
        GridLength columnWidth1Saved;
        /// <summary>
        /// Saved by DisappearPhases and restored by ReappearPhases. They are kept apart from the
        /// pair above so the two mechanisms never overwrite each other's widths.
        /// </summary>
        GridLength columnWidth0VisibleSaved;
        GridLength columnWidth1VisibleSaved;
        Panel _main;
        Panel _phases;
        PhasesView _phasesView;
        GridSplitter _splitter;
        Ribbon _ribbon;

        /// <summary>
        /// Changes only the column widths; the Visibility of the panel and the splitter is left as
        /// it is.
        /// </summary>
        public void TogglePhases() {
            if( !_phasesVisible )
                ShowPhases();
            else {
                HidePhases();
            }
        }

        /// <summary>
        /// Presses the button that matches index 0 to 4 and releases the others, so an index
        /// outside that range releases all five.
        /// </summary>
        public void PhaseChanged( int index ) {
            _phasesView.btnOpen.IsPressed = index == 0;
            _phasesView.btnReferences.IsPressed = index == 1;
            _phasesView.btnOptions.IsPressed = index == 2;
            _phasesView.btnUpgrade.IsPressed = index == 3;
            _phasesView.btnPostUpgrade.IsPressed = index == 4;
        }

        /// <summary>
        /// Nothing happens until SetControls has supplied a main panel, or when the requested view
        /// is already current.
        /// </summary>
        public void Activate( Views view ) {
            if( _main != null ) {
                var next = GetView( view );
                if( next == CurrentView )
                    return;

                // Switching from another view to the solution view brings the phases panel back.
                // The very first activation has no current view, so it skips this step.
                if( CurrentView != null && view == Views.Solution ) {
                    ReappearPhases();
                }

                // The first time a view is shown, every existing child is hidden and the new view
                // is added. After that, only the current view is hidden and the cached view is
                // made visible again.
                if( !_main.Children.Contains(next)) {
                    foreach( var child in _main.Children ) {
                        ((UIElement)child).Visibility = Visibility.Collapsed;
                    }

                    // The startup view is shown without the phases panel.
                    if (next.GetType() == typeof(StartupView))
                        DisappearPhases();

                    _main.Children.Add( next );
                }
                else {
                    CurrentView.Visibility = Visibility.Collapsed;
                    if (next.GetType() == typeof (StartupView))
                        DisappearPhases();
                    next.Visibility = Visibility.Visible;
                }

                CurrentView = next;

            }
        }

        private void ReappearPhases() {
            if( _phases.Visibility == Visibility.Visible )
                return;

            // The first two columns are changed only when the panel sits directly in a Grid; the
            // panel and splitter become visible either way.
            var parent = _phases.Parent as Grid;
            if( parent != null ) {
                parent.ColumnDefinitions[0].Width = columnWidth0VisibleSaved;
                parent.ColumnDefinitions[1].Width = columnWidth1VisibleSaved;
            }

            _phases.Visibility = Visibility.Visible;
            _splitter.Visibility = Visibility.Visible;
        }

        private void DisappearPhases()
        {
            // The early return stops a second call from saving the zero widths over the widths
            // that were saved earlier.
            if (_phases.Visibility == Visibility.Collapsed)
                return;

            Grid parent = _phases.Parent as Grid;
            if (parent != null) {
                columnWidth0VisibleSaved = parent.ColumnDefinitions[0].Width;
                columnWidth1VisibleSaved = parent.ColumnDefinitions[1].Width;

                // Setting both columns to zero width removes the space they took, not only their
                // content.
                parent.ColumnDefinitions[0].Width = new GridLength(0);
                parent.ColumnDefinitions[1].Width = new GridLength(0);  
            }
            _phases.Visibility = Visibility.Collapsed;
            _splitter.Visibility = Visibility.Collapsed;
        }
        private void ShowPhases()
        {
            if (_phasesVisible)
                return;

            var parent = _phases.Parent as Grid;
            if (parent != null)
            {
                parent.ColumnDefinitions[0].Width  = columnWidth0Saved;
                parent.ColumnDefinitions[1].Width  = columnWidth1Saved;
            }

            _phasesVisible = true;
        }

        private void HidePhases() {
            // Without this check, a second hide would save the shrunken widths (10 and 0) over the
            // original ones.
            if( !_phasesVisible )
                return;

            var parent = _phases.Parent as Grid;
            if( parent != null ) {
                columnWidth0Saved  = parent.ColumnDefinitions[0].Width;
                columnWidth1Saved  = parent.ColumnDefinitions[1].Width;

                // Column 0 keeps a 10-pixel strip, column 1 goes to 0, and the panel stays
                // Visible.
                parent.ColumnDefinitions[0].Width = new GridLength( 10 );
                parent.ColumnDefinitions[1].Width = new GridLength( 0 );
            }

            _phasesVisible = false;
        }

        /// <summary>
        /// Returns the cached view for the kind, creating it on first request, and selects the
        /// matching ribbon tab; for example, References selects index 1.
        /// </summary>
        private FrameworkElement GetView( Views view ) {
            FrameworkElement next = null;

            // A missing entry or a null entry triggers creation.
            if( !_activeViews.TryGetValue( view, out next ) || next == null ) {
                switch( view ) {
                    case Views.Startup: next = new StartupView();
                        break;
                    case Views.Solution: next = new SolutionView();
                        // TabIndex is set only when a view is created, while SelectedIndex below
                        // is set on every call.
                        _ribbon.TabIndex = 0;
                        break;
                    case Views.References: next = new ReferencesView();
                        _ribbon.TabIndex = 1;
                        break;
                    case Views.FeatureSummary: next = new UpgradeOptionsSummaryView();
                        _ribbon.TabIndex = 2;
                        break;
                    case Views.FeatureDescription: next = new FeatureDescriptionView();
                        _ribbon.TabIndex = 2;
                        break;
                    case Views.Progress: next = new ProgressView();
                        _ribbon.TabIndex = 3;
                        break;
                    case Views.PostUpgrade: next = new PostUpgradeView();
                        _ribbon.TabIndex = 4;
                        break;
                }

                // Null results are not cached, so Add never meets an existing key.
                if( next != null )
                    _activeViews.Add( view, next );
            }

            // Startup and Solution share tab 0, and the two feature views share tab 2.
            switch( view ) {
                case Views.Startup:
                case Views.Solution:
                    _ribbon.SelectedIndex = 0;
                    break;
                case Views.References:
                    _ribbon.SelectedIndex = 1;
                    break;
                case Views.FeatureSummary:
                case Views.FeatureDescription:
                    _ribbon.SelectedIndex = 2;
                    break;
                case Views.Progress:
                    _ribbon.SelectedIndex = 3;
                    break;
                case Views.PostUpgrade:
                    _ribbon.SelectedIndex = 4;
                    break;
            }

            return next;
        }

        internal void SetControls( Panel main, Panel phases, GridSplitter splitter, Ribbon ribbon ) {
            _main = main;
            _phases = phases;
            // The cast leaves _phasesView null if the first child is not a PhasesView, and
            // PhaseChanged uses it without a null check.
            _phasesView = _phases.Children[0] as PhasesView;
            _splitter = splitter;
            _ribbon = ribbon;
        }
    }
}
