/*
 * Records the last exception raised during evaluation, as a diagnostic text, a user-facing message
 * and a category code. Engine calls Initialize before each evaluation and SetException when it
 * fails. It reads ErrorMessage, ExceptionCode and ErrorException afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

using Zenletia.Resources;
using Zenletia.Resources.Intefaces;

using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade
{
    public class ExceptionManager
    {
        Exception errorException;

        #region Debug - LOG        
        public void Log(string str)
        {
        }
        #endregion


        /// <summary>
        /// The localized strings for unknown and out-of-memory errors come from the "VBUMShell"
        /// resource set.
        /// </summary>
        private IResourceManager _resources = ResxManager.Instance.LoadResources("VBUMShell");
        private string endUserMessage = string.Empty;
        private string errorMessage = "<no data>";
        private ExceptionCodes exceptionCode = ExceptionCodes.Default;

        #region Ctor & Initialize
        public ExceptionManager()
        {
            // Initialize overwrites the field initializers straight away, so a new instance
            // already reports "<no data>".
            Initialize();
        }

        public Exception ErrorException { get { return errorException; } }

        #endregion
        /// <summary>
        /// Error message
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                string message = string.Empty;
                // After Initialize, endUserMessage is "<no data>", which is not empty. So the user
                // message is used whenever it has text, and errorMessage is returned only once the
                // user message is empty.
                if(endUserMessage.Length > 0 )
                    message = endUserMessage;
                else
                    message = errorMessage;
                    
                return message;
            }
        }

        /// <summary>
        /// Error code 
        /// </summary>
        public ExceptionCodes ExceptionCode
        {
            get
            {
                return exceptionCode;
            }
        }

        public void Initialize()
        {
            errorMessage = "<no data>";
            endUserMessage = "<no data>";
            exceptionCode = ExceptionCodes.Default;
            errorException = null;
        }
        #region Exception Processing
        private void SetException(Exception exception, ExceptionCodes errorValue, string userMessage)
        {
            if (exception != null)
            {
                errorMessage = exception.Message + exception.StackTrace;
                // The diagnostic text joins the message and the stack trace. The user text prefers
                // the supplied message and falls back to the exception message.
                endUserMessage = !string.IsNullOrEmpty(userMessage) ? userMessage : exception.Message;
            }
            else
            {
                // A null exception gets the localized "UnknowError" text in both message fields.
                endUserMessage = errorMessage = _resources.LoadString("UnknowError");
            }
            exceptionCode = errorValue;
            errorException = exception;
        }
        private void SetException(Exception exception, ExceptionCodes errorValue)
        {
            SetException(exception, errorValue, string.Empty);            
        }

        public void SetException(OutOfTheLanguageException exception)
        {
            SetException(exception, ExceptionCodes.OutLanguage);
        }
        public void SetException(UserDefinedErrorException exception)
        {
            // A user-defined error counts as out-of-language only when its message contains that
            // exact phrase. Otherwise it is Default.
            SetException(exception, exception.Message.Contains("Out of the language") ? ExceptionCodes.OutLanguage : ExceptionCodes.Default);
        }
        public void SetException(StackOverflowException exception)
        {
            SetException(exception, ExceptionCodes.StackOverflow);
        }
        public void SetException(OutOfMemoryException exception)
        {
            // Out-of-memory errors show a localized user message in place of the exception's own.
            SetException(exception, ExceptionCodes.OutOfMemory, _resources.LoadString("ExceptionCodes_OutOfMemory"));
        }

        /// <summary>
        /// The exception is cast to its runtime type before each call. Without the casts, overload
        /// resolution would pick this method again. A null exception matches none of the checks and
        /// ends in the Default branch.
        /// </summary>
        public void SetException(Exception exception)
        {
            if (exception is OutOfTheLanguageException)
            {
                SetException(exception as OutOfTheLanguageException);
            }
            else if (exception is UserDefinedErrorException)
            {
                SetException(exception as UserDefinedErrorException);
            }
            else if (exception is StackOverflowException)
            {
                SetException(exception as StackOverflowException);
            }
            else if (exception is OutOfMemoryException)
            {
                SetException(exception as OutOfMemoryException);
            }
            else
            {
                SetException(exception, ExceptionCodes.Default);
            }

        }
        #endregion
    }
}
