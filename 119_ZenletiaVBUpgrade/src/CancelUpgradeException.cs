using System;
using System.Runtime.Serialization;

namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// Provides the exception that is thrown when the user cancels the 
    /// upgrade process.
    /// </summary>
    public class CancelUpgradeException : Exception
    {
        #region Constructor methods
        /// <summary>
        /// The CancelUpgradeException constructors have the same
        /// parameters as the base Exception constructors.
        /// </summary>
        public CancelUpgradeException() 
            : base() {}
        
        /// <summary>
        /// Message text
        /// </summary>
        /// <param name="message">An exception Message</param>
        public CancelUpgradeException(string message) 
            : base(message) {}

        /// <summary>
        /// Constructor with an inner exception
        /// </summary>
        /// <param name="message">An exception Message</param>
        /// <param name="innerException">An inner exception</param>
        public CancelUpgradeException(string message, Exception innerException) 
            : base(message, innerException) {}
        
        /// <summary>
        /// Constructor propagation
        /// </summary>
        /// <param name="info">A SerializationInfo object</param>
        /// <param name="context">A StreamingContext object</param>
        public CancelUpgradeException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {}
        #endregion Constructor methods
    }
}
