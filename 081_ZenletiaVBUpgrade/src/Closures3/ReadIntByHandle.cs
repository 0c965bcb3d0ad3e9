/*
 * Makes native library exports callable as closures in the Kablok interpreter. Each class derives
 * from NativeClosureAtom and declares a single DllImport binding. Its checkParameters enforces a
 * fixed argument count, and its apply unwraps the argument list into ints or strings, calls the
 * export and hands the result back. Every apply calls checkParameters first, so args.car and
 * args.cdr.car are only read once the list length is confirmed. Exports declared void yield
 * Compound.nil, while int or string returns go through ImportUtils.wrapObject. The classes share
 * no state, and each call goes straight to native code.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.parser;
using System.Runtime.InteropServices;
namespace Zenletia.VBUpgrade.Closures3
{
    /// <summary>
    /// Closure taking one int and returning one int. The argument goes to the export unchanged and
    /// the int result is wrapped for the interpreter. [Serializable] marks instances for .NET
    /// serialization like the other closures here.
    /// </summary>
    [Serializable]
    public class ReadIntByHandle : NativeClosureAtom
    {
        /// <summary>
        /// Binding is by the EntryPoint string, not the C# method name. CharSet.Ansi affects only
        /// string marshalling, so it has no effect on this int-only signature.
        /// </summary>
        [DllImport("RSObjects.dll",EntryPoint="Kab85",CharSet=CharSet.Ansi)]
        public static extern int Kab85(int handle);
        /// <summary>
        /// Arity rule is exactly one argument. An empty list or a two-element list throws
        /// UnknownErrorException before any native code runs.
        /// </summary>
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        /// <summary>
        /// Example: for the argument list (42), Length() is 1 and args.car holds 42. unWrapAsInt
        /// yields 42, Kab85(42) runs, and its int return is wrapped by ImportUtils.wrapObject.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab85(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
    /// <summary>
    /// Same one-int-in, one-int-out shape as ReadIntByHandle, but bound to a different export.
    /// </summary>
    [Serializable]
    public class ReadIntByIndex : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab84",CharSet=CharSet.Ansi)]
        public static extern int Kab84(int index);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab84(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
    /// <summary>
    /// One int in, one string out. The string the export returns is marshalled from ANSI
    /// characters, per CharSet.Ansi, before it is wrapped.
    /// </summary>
    [Serializable]
    public class ReadTextByHandle : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab83",CharSet=CharSet.Ansi)]
        public static extern string Kab83(int handle);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab83(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
    /// <summary>
    /// Same int-to-string shape as ReadTextByHandle, bound to its own export.
    /// </summary>
    [Serializable]
    public class ReadTextByIndex : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab82",CharSet=CharSet.Ansi)]
        public static extern string Kab82(int index);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab82(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
    /// <summary>
    /// Takes an int and a string and returns nothing. CharSet.Ansi converts the managed string to
    /// ANSI characters for the call.
    /// </summary>
    [Serializable]
    public class WriteTextByHandle : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab81",CharSet=CharSet.Ansi)]
        public static extern void Kab81(int handle,string text);
        /// <summary>
        /// Exactly two arguments are required, which guarantees args.cdr is a non-empty list when
        /// apply reads args.cdr.car.
        /// </summary>
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 2))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        /// <summary>
        /// Example: for the list (3 "abc"), car unwraps to 3 and cdr.car unwraps to "abc", so
        /// Kab81(3, "abc") runs. Because the export is void, the closure returns Compound.nil.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);Kab81(ImportUtils.unWrapAsInt((Flowable)args.car),ImportUtils.unWrapAsString((Flowable)args.cdr.car));return Compound.nil;}
    }
    /// <summary>
    /// One int in, one string out, wrapped the same way as the other string-returning closures.
    /// </summary>
    [Serializable]
    public class ReadTextByCode : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab79",CharSet=CharSet.Ansi)]
        public static extern string Kab79(int code);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab79(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
    /// <summary>
    /// Takes two ints and returns nothing to the interpreter. Any effect happens inside the native
    /// export.
    /// </summary>
    [Serializable]
    public class SetIntPairByHandle : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab78",CharSet=CharSet.Ansi)]
        public static extern void Kab78(int first,int second);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 2))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        /// <summary>
        /// Argument order is kept: the first list element feeds the first parameter and the second
        /// feeds the second. A three-element list fails the arity check and the export is not
        /// called.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);Kab78(ImportUtils.unWrapAsInt((Flowable)args.car),ImportUtils.unWrapAsInt((Flowable)args.cdr.car));return Compound.nil;}
    }
    /// <summary>
    /// Same two-int, void shape as SetIntPairByHandle, bound to a different export.
    /// </summary>
    [Serializable]
    public class SetIntPairByIndex2 : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab76",CharSet=CharSet.Ansi)]
        public static extern void Kab76(int first,int second);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 2))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);Kab76(ImportUtils.unWrapAsInt((Flowable)args.car),ImportUtils.unWrapAsInt((Flowable)args.cdr.car));return Compound.nil;}
    }
    /// <summary>
    /// One int in, one int out.
    /// </summary>
    [Serializable]
    public class GetIntByCode : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab74",CharSet=CharSet.Ansi)]
        public static extern int Kab74(int code);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab74(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
    /// <summary>
    /// One int in, one string out.
    /// </summary>
    [Serializable]
    public class GetTextByCode : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab73",CharSet=CharSet.Ansi)]
        public static extern string Kab73(int code);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab73(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
    /// <summary>
    /// One int in, one string out, the same shape as GetTextByCode.
    /// </summary>
    [Serializable]
    public class GetTextByKey : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab72",CharSet=CharSet.Ansi)]
        public static extern string Kab72(int key);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab72(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
    /// <summary>
    /// The only closure here that both takes and returns a string: an int key and a string go in,
    /// and a string comes back.
    /// </summary>
    [Serializable]
    public class QueryTextByKey : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab71",CharSet=CharSet.Ansi)]
        public static extern string Kab71(int key,string text);
        /// <summary>
        /// Two arguments are required, because apply reads both args.car and args.cdr.car.
        /// </summary>
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 2))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        /// <summary>
        /// The int comes from the first list element and the string from the second, and the
        /// returned string is wrapped. Example: for (5 "x"), the call is Kab71(5, "x").
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab71(ImportUtils.unWrapAsInt((Flowable)args.car),ImportUtils.unWrapAsString((Flowable)args.cdr.car)));}
    }
    /// <summary>
    /// One int in, one int out.
    /// </summary>
    [Serializable]
    public class FetchIntByKey : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab69",CharSet=CharSet.Ansi)]
        public static extern int Kab69(int key);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab69(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
    /// <summary>
    /// One int in, one string out.
    /// </summary>
    [Serializable]
    public class FetchTextByKey : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab68",CharSet=CharSet.Ansi)]
        public static extern string Kab68(int key);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab68(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
    /// <summary>
    /// One int in, one int out.
    /// </summary>
    [Serializable]
    public class FetchIntByToken : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab67",CharSet=CharSet.Ansi)]
        public static extern int Kab67(int token);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab67(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
    /// <summary>
    /// One int in, one int out, the same shape as FetchIntByToken.
    /// </summary>
    [Serializable]
    public class FetchIntByTag : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab66",CharSet=CharSet.Ansi)]
        public static extern int Kab66(int tag);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab66(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
    /// <summary>
    /// One int in, one int out.
    /// </summary>
    [Serializable]
    public class LookupIntByTag : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab65",CharSet=CharSet.Ansi)]
        public static extern int Kab65(int tag);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab65(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
    /// <summary>
    /// Two ints in, one int out. Whatever the export returns is wrapped as is, since no arithmetic
    /// happens on the managed side.
    /// </summary>
    [Serializable]
    public class ComputeIntPair : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab63",CharSet=CharSet.Ansi)]
        public static extern int Kab63(int first,int second);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 2))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        /// <summary>
        /// Example: for (2 9), the call is Kab63(2, 9), and its int return becomes the closure's
        /// value.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab63(ImportUtils.unWrapAsInt((Flowable)args.car),ImportUtils.unWrapAsInt((Flowable)args.cdr.car)));}
    }
    /// <summary>
    /// Two ints in, one int out. The result is whatever the native export computes from them; this
    /// class only forwards and wraps.
    /// </summary>
    [Serializable]
    public class ComputeIntPairSum : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab61",CharSet=CharSet.Ansi)]
        public static extern int Kab61(int first,int second);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 2))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        /// <summary>
        /// Parameters keep list order: car goes first and cdr.car goes second.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab61(ImportUtils.unWrapAsInt((Flowable)args.car),ImportUtils.unWrapAsInt((Flowable)args.cdr.car)));}
    }
    /// <summary>
    /// Two ints in, no value out. apply returns Compound.nil after the export returns.
    /// </summary>
    [Serializable]
    public class AssignIntPair : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab59",CharSet=CharSet.Ansi)]
        public static extern void Kab59(int first,int second);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 2))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);Kab59(ImportUtils.unWrapAsInt((Flowable)args.car),ImportUtils.unWrapAsInt((Flowable)args.cdr.car));return Compound.nil;}
    }
    /// <summary>
    /// One int in, one string out, wrapped through ImportUtils.wrapObject like the other
    /// string-returning closures.
    /// </summary>
    [Serializable]
    public class FormatTextByCode : NativeClosureAtom
    {
        [DllImport("RSObjects.dll",EntryPoint="Kab57",CharSet=CharSet.Ansi)]
        public static extern string Kab57(int code);
        public override void checkParameters(Compound comp)
        {if (!(comp.Length() == 1))throw new UnknownErrorException("Invalid number of parameters for the native method");}
        /// <summary>
        /// The arity check runs before unwrapping, so a malformed call throws before args.car is
        /// read or the export is entered.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){checkParameters(args);return ImportUtils.wrapObject(Kab57(ImportUtils.unWrapAsInt((Flowable)args.car)));}
    }
}
