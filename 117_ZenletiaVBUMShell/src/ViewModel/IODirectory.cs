/*
 * Plain node of a directory tree, a name plus child nodes, whose constructor gives every new node
 * an empty, non-null child list.
 */
using System.Collections.Generic;

namespace Zenletia.VBUMShell.ViewModel
{
    /// <summary>
    /// Directory tree node
    /// </summary>
    public class IODirectory
    {
        public IODirectory()
        {
            this.Directories = new List<IODirectory>();
        }

        public string Name { get; set; }

        public List<IODirectory> Directories { get; set; }
    }
}
