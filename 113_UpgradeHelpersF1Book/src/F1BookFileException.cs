/*
 * Exception type adding no state beyond the standard message and inner-exception constructors.
 */
using System;

namespace UpgradeHelpers.F1Book
{
    public class F1BookFileException : Exception
    {
        public F1BookFileException() : base() { }
        public F1BookFileException(string message) : base(message) { }
        /// <summary>
        /// Keeps the wrapped cause available through InnerException.
        /// </summary>
        public F1BookFileException(string message, Exception innerException) : base(message, innerException) { }
    }
}
