using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace BrileRix.FrameworkBase
{
    public class Support
    {
        /// <summary>
        /// Null gives 0; otherwise the object's identity hash, whatever its GetHashCode override.
        /// </summary>
        public static int GetIdentityHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
    }
}
