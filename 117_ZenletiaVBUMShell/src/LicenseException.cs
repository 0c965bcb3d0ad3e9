/*
 * Exception type that only hands its message to the base Exception.
 */
namespace Zenletia.VBUMShell
{
    using System;

    public class LicenseException : Exception
    {
        public LicenseException(string message) : base(message)
        {

        }
    }
}
