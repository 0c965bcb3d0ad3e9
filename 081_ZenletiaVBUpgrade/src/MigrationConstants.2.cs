using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade
{
    public partial class MigrationConstants
    {
        /// <summary>
        /// One shared empty string atom, so rules can compare by reference instead of allocating a
        /// new one each time.
        /// </summary>
    }
}
