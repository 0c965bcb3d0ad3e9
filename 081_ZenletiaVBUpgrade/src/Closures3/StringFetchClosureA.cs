/*
 * Exposes four native functions to Kablok scripts, each as a NativeClosureAtom that forwards one
 * integer argument to an entry point in VBSLD.dll. In each class, apply first calls
 * checkParameters to require exactly one argument, then unwraps that argument as an int, calls its
 * extern entry point and wraps the native result back into a Flowable. The two string classes and
 * the two int classes differ only in entry point and return type.
 */
using System;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Closures3
{
 [Serializable]
 public class StringFetchClosureA : NativeClosureAtom
 {
    /// <summary>
    /// CharSet.Ansi makes the marshaller read the returned string as single-byte ANSI text.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1053", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public static extern string Kab1053(int code);
    public override void checkParameters(Compound comp) 
    {
     // A call such as (f 3 4) has Length 2 and throws, so apply never sees extra or missing
     // arguments.
     if ( !( comp.Length() == 1) ) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      // The check must come before reading args.car, which holds the single argument.
      checkParameters(args);
      // For an argument 7, unWrapAsInt yields 7, which goes to Kab1053, and the returned string is
      // wrapped for the interpreter.
      return ImportUtils.wrapObject(Kab1053(ImportUtils.unWrapAsInt(((Flowable)(args.car)))));
    }
 }
 [Serializable]
 public class StringFetchClosureB : NativeClosureAtom
 {
    /// <summary>
    /// Matches StringFetchClosureA except that it binds entry point Kab1052.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1052", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public static extern string Kab1052(int code);
    public override void checkParameters(Compound comp) 
    {
     if ( !( comp.Length() == 1) ) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      checkParameters(args);
      return ImportUtils.wrapObject(Kab1052(ImportUtils.unWrapAsInt(((Flowable)(args.car)))));
    }
 }
 [Serializable]
 public class IntFetchClosureA : NativeClosureAtom
 {
    /// <summary>
    /// An int return is passed back as a plain value, so CharSet has no string to convert here.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1062", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public static extern int Kab1062(int code);
    public override void checkParameters(Compound comp) 
    {
     if ( !( comp.Length() == 1) ) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      checkParameters(args);
      // The native int result is wrapped, so scripts receive an interpreter number rather than a
      // raw int.
      return ImportUtils.wrapObject(Kab1062(ImportUtils.unWrapAsInt(((Flowable)(args.car)))));
    }
 }
 [Serializable]
 public class IntFetchClosureB : NativeClosureAtom
 {
    /// <summary>
    /// Matches IntFetchClosureA except that it binds entry point Kab1061.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1061", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public static extern int Kab1061(int code);
    public override void checkParameters(Compound comp) 
    {
     if ( !( comp.Length() == 1) ) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      checkParameters(args);
      // This follows the same unwrap, call and wrap order as the other three classes.
      return ImportUtils.wrapObject(Kab1061(ImportUtils.unWrapAsInt(((Flowable)(args.car)))));
    }
 }
}
