using System;

namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// The guaranteed-cleanup call the Engine makes around each Eval. Mono's
    /// System.Runtime.CompilerServices.RuntimeHelpers.ExecuteCodeWithGuaranteedCleanup does nothing (it
    /// runs neither delegate), so Engine.Eval would evaluate nothing there; this class, found first from
    /// the Engine's namespace, runs the code and then the cleanup with whether the code threw, as the
    /// framework documents it (without the constrained-execution preparation).
    /// </summary>
    internal static class RuntimeHelpers
    {
        public static void ExecuteCodeWithGuaranteedCleanup(System.Runtime.CompilerServices.RuntimeHelpers.TryCode code,
            System.Runtime.CompilerServices.RuntimeHelpers.CleanupCode backoutCode, object userData)
        {
            bool exceptionThrown = true;
            try
            {
                code(userData);
                exceptionThrown = false;
            }
            finally
            {
                backoutCode(userData, exceptionThrown);
            }
        }
    }
}
