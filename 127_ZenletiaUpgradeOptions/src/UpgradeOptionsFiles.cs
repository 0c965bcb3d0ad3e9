using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenletia.UpgradeOptions
{
    /// <summary>The known upgrade options: option name → the file it is read from.</summary>
    public class UpgradeOptionsFiles
    {
        public UpgradeOptionsFiles()
        {
            SourceFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public Dictionary<string, string> SourceFiles { get; private set; }

        public List<string> Names
        {
            get { return SourceFiles.Keys.ToList(); }
        }
    }
}
