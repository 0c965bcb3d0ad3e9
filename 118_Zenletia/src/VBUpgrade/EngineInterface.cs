/*
 * Declares engine exception codes and the COM-visible _Engine interface with a fixed GUID, used to
 * evaluate a string, read the fatal error text, code and file name, and query ActiveX GUID
 * mappings.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;

#endregion
namespace Zenletia.VBUpgrade
{
    #region ExceptionCodes

    public enum ExceptionCodes
    {
        OutLanguage = 1,
        UserDefined = 2,
        StackOverflow = 3,
        Default = 4,
        OutOfMemory = 5,
        IDS_USER_ABORT = 12
    }

    #endregion

    #region Engine Interface

    [Guid("1DDCC7E1-6E93-4e84-833C-D7CC03AAED6C"), ComVisible(true)]
    public interface _Engine
    {
        void Eval(string strEval);
        string GetFatalErrorString();
        int GetFatalErrorCode();
        string GetFileName();
        bool IsThereAxGUIDsToNative();
        string GetCurrentAxGUIDToNative();
        bool IsGuidBeingMapped(string guid);
    }

    #endregion
}
