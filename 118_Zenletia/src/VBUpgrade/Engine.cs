using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime;
using System.Security.Principal;

using Microsoft.Win32;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Resources;
using Zenletia.Resources.Intefaces;

namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// COM-visible entry point. ClassInterfaceType.None exposes members only through _Engine, and
    /// COM clients locate the class by this Guid and ProgId, so changing either breaks existing
    /// registrations.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2490F476-46D3-4e11-9AAA-21DF3C95F2C7")]
    [ProgId("Zenletia.VBCompanion.Engine")]
    [ComVisible(true)]
    public class Engine : _Engine
    {

        #region Debug - LOG        
        private void Log(string str)
        {
        }
        #endregion

        /// <summary>
        /// COM activation uses this parameterless constructor, so all setup must happen here
        /// through InitMe.
        /// </summary>
        public Engine()
        {
            InitMe();
        }

        #region Privates
        private mainclass m_evaluator;
        private string[] m_AxGUIDsToNative;
        private int m_AxGUIDsToNativeIndex;
        #endregion

        #region Initialize

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string result = args.Name.Substring(0, args.Name.IndexOf(','));
            return null;
        }

        private ExceptionManager exceptionManager = new ExceptionManager();

        /// <summary>
        /// Initialize the comands and variables
        /// </summary>
        public void InitMe()
        {
            m_evaluator = new mainclass();
            m_evaluator.initialize();
            MapManager.LoadVBMapsAssembly();

            //Initialize the AxGUID to native iterator
            m_AxGUIDsToNative = MapManager.GetGUIDs();
            // An index of -1 marks an empty or exhausted GUID list. IsThereAxGUIDsToNative tests
            // only this value.
            if (m_AxGUIDsToNative != null && m_AxGUIDsToNative.Length > 0)
            {
                m_AxGUIDsToNativeIndex = 0;
            }
            else
            {
                m_AxGUIDsToNativeIndex = -1;
            }

            MapManager.SetMain(m_evaluator);
        }

        #endregion

        #region Evaluator Methods

        /// <summary>
        /// Evaluates each of the statements
        /// </summary>
        /// <param name="strEval"></param>
        /// <returns></returns>
        public void myEvaluator(string strEval)
        {
            try
            {
                // CleanupMethod runs after TryMethod even if it throws. When it does,
                // CleanupMethod rethrows the exception recorded in exceptionManager.
                RuntimeHelpers.ExecuteCodeWithGuaranteedCleanup(TryMethod, CleanupMethod, strEval);
            }
            catch (Exception pException)
            {
                throw pException;
            }
        }

        #endregion
        #region Exception Handling
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TryMethod(object userdata)
        {
            string strEval = userdata as string;
            if (strEval != null)
            {
                Log("Start Eval");
                // Clears the previous call's error so GetFatalErrorString and GetFatalErrorCode
                // report only this evaluation.
                exceptionManager.Initialize();
                try
                {
                    m_evaluator.evaluate(strEval);
                }
                catch (Exception e)
                {
                    // Records the error before rethrowing so CleanupMethod finds ErrorException
                    // set. Errors raised outside this try, such as from Initialize, reach cleanup
                    // with nothing recorded.
                    exceptionManager.SetException(e);
                    Console.Out.WriteLine("ERROR: " + exceptionManager.ErrorMessage);
                    throw e;
                }
                Log("End Eval");
            }
        }

        /// <summary>
        /// Prepared ahead as constrained-execution cleanup. It throws the recorded exception, or a
        /// generic one if nothing was recorded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ReliabilityContract(Consistency.MayCorruptInstance, Cer.Success)]
        [PrePrepareMethod]
        private void CleanupMethod(object userdata, bool fExceptionThrown)
        {
            if (fExceptionThrown)
            {
                if (exceptionManager.ErrorException != null)
                {
                    throw exceptionManager.ErrorException;
                }
                else
                {
                    throw new Exception("Exception ocurred and not propertly handled");
                }
            }
        }

        /// <summary>
        /// Get the Error's message
        /// </summary>
        /// <returns></returns>
        public string GetFatalErrorString()
        {
            return exceptionManager.ErrorMessage;
        }
        /// <summary>
        /// Get the Exception Error code
        /// </summary>
        /// <returns></returns>
        public int GetFatalErrorCode()
        {
            return (int)  exceptionManager.ExceptionCode;
        }
        #region File

        public string GetFileName()
        {
            return Utils.getCurrentFileName();
        }

        #endregion

        #endregion

        #region Evaluator
        /// <summary>
        /// This command evaluates a simple statement in VB6. For instance <p></p>
        /// <code>end<p></p>add 10, 10<p></p>
        /// var a = 10<p></p>
        /// ... </code>
        /// </summary>
        /// <param name="strEval"></param>
        /// <returns></returns>
        public void Eval(string strEval)
        {
            myEvaluator(strEval);
        }
        #endregion

        #region Form to both
        /// <summary>
        /// This method returns if the m_AxGUIDs is valid, meaning it has the strucureElements
        /// </summary>
        /// <returns></returns>
        public bool IsThereAxGUIDsToNative()
        {
            return (m_AxGUIDsToNativeIndex != -1) ? true : false;
        }
        /// <summary>
        /// This method gets the AxGUID and move the iterator +1. And if is the last element in the structure changes
        /// the internal iterator to false, meaning it its not valid anymore.
        /// </summary>
        /// <returns></returns>
        public string GetCurrentAxGUIDToNative()
        {
            // Callers must check IsThereAxGUIDsToNative first, because at index -1 this access
            // throws. With 3 GUIDs, the third call returns the last one and resets the index to
            // -1.
            string result = m_AxGUIDsToNative[m_AxGUIDsToNativeIndex++];
            //This statement validates the structure
            if (m_AxGUIDsToNativeIndex >= m_AxGUIDsToNative.Length)
            {
                m_AxGUIDsToNativeIndex = -1;
            }
            return result;
        }
        /// <summary>
        /// This method ask if the control with the AxGUID is in the mapManager as been mapped to native
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public bool IsGuidBeingMapped(string guid)
        {
            return MapManager.IsGuidBeingMapped(guid);
        }

        #endregion

    }
}
