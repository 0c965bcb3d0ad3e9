/*
 * Wraps an IODirectory tree in a parallel tree of DirectoryViewModel nodes for a tree view.
 * MainFolderViewModel builds the whole tree eagerly from the root and exposes it as a one-element
 * collection, so the root itself appears as the single top item. Each node keeps its parent, so
 * expanding a node pushes IsExpanded up to the root; nodes with children start expanded.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight;

namespace Zenletia.VBUMShell.ViewModel
{
    //simulate a directory structure
    public class MainFolderViewModel : ViewModelBase
    {
        readonly ReadOnlyCollection<DirectoryViewModel> _firstDirectories;
        readonly DirectoryViewModel _rootDirectory;
        public MainFolderViewModel(IODirectory root)
        {
            this._rootDirectory = new DirectoryViewModel(root);
            this._firstDirectories = new ReadOnlyCollection<DirectoryViewModel>(new DirectoryViewModel[] { _rootDirectory });
        }

        public ReadOnlyCollection<DirectoryViewModel> FirstDirectories
        {
            get
            {
                return this._firstDirectories;
            }
        }
    }

    public class DirectoryViewModel : ViewModelBase
    {
        public DirectoryViewModel(IODirectory directory) : this(directory, null)
        {

        }

        public DirectoryViewModel(IODirectory directory, DirectoryViewModel parent)
        {
            this._directory = directory;
            this._parent = parent;

            // Recursive construction: each child builds its own children before returning, so the
            // full tree exists once the root's constructor ends; this requires every Directories
            // list to be non-null.
            this._directories = new ReadOnlyCollection<DirectoryViewModel>(directory.Directories.Select(dir => new DirectoryViewModel(dir, this)).ToList());

            // Leaves start collapsed and any node with at least one child starts expanded; the
            // field is set directly, so no change notification is raised.
            this._isExpanded = _directory.Directories.Count > 0;
        }

        public ReadOnlyCollection<DirectoryViewModel> Directories {
            get
            {
                return this._directories;
            }
        }

        public string Name
        {
            get
            {
                return this._directory.Name;
            }
        }

        #region ExpandCommand

        bool _isExpanded;
        const string IsExpandedPropertyName = "IsExpanded";


        /// <summary>
        /// Sets and gets the IsExpanded property.
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                return this._isExpanded;
            }

            // Setting true on a deep node walks up through each parent's setter, expanding every
            // ancestor even when this node was already expanded; setting false affects only this
            // node.
            set
            {
                if (value != this._isExpanded)
                {
                    this._isExpanded = value;
                    this.RaisePropertyChanged(IsExpandedPropertyName);
                }

                // Expand all the way up to the root.
                if (this._isExpanded && this._parent != null)
                    this._parent.IsExpanded = true;
            }
        }
        #endregion

        #region SelectCommand

        bool _isSelected;
        const string IsSelectedPropertyName = "IsSelected";

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value != this._isSelected)
                {
                    this._isSelected = value;
                    this.RaisePropertyChanged(IsSelectedPropertyName);
                }
            }
        }
        #endregion

        readonly IODirectory _directory;
        readonly ReadOnlyCollection<DirectoryViewModel> _directories;
        readonly DirectoryViewModel _parent;

        public DirectoryViewModel Parent
        {
            get { return _parent; }
        }
    }
}
