/*
 * Exposes entry points of the native library VBSLD.dll to the Kablok evaluator, with one
 * NativeClosureAtom subclass per entry point. Each class pairs a P/Invoke declaration with an
 * arity check and an apply method. apply first calls checkParameters on the argument list, then
 * unwraps the first argument from args.car and, for two-argument functions, the second from
 * args.cdr.car. It calls the native function and passes the int or string result to
 * ImportUtils.wrapObject, which turns it back into a Flowable. The classes declare no fields, so a
 * call depends only on its arguments and the native library.
 */
#region Imports

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.kni;
using System;

   
#endregion

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// The class declares no fields of its own, so serializing an instance adds no state beyond
/// whatever the base class holds.
/// </summary>
[Serializable()]
public class Kab1096Closure : NativeClosureAtom
{
    /// <summary>
    /// The library is loaded on the first call rather than when the class loads. A missing DLL or
    /// export therefore only surfaces at that point, as DllNotFoundException or
    /// EntryPointNotFoundException.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1096", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1096(int first, int second);
        
    /// <summary>
    /// Exactly two arguments are accepted. Any other length, including an empty list, raises
    /// UnknownErrorException before apply reads any element.
    /// </summary>
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=2) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    // The arity check must come first, so that args.cdr.car below is only read from a list known
    // to have two elements and the native code never runs with missing input.
    checkParameters(args);
    // Example: for the argument list (5 7), args.car gives 5 and args.cdr.car gives 7, both
    // unwrapped as int. The call becomes Kab1096(5, 7), and its int return is wrapped as the
    // closure's result.
    return ImportUtils.wrapObject((int)(Kab1096((int)(ImportUtils.unWrapAsInt((Flowable)args.car)), (int)(ImportUtils.unWrapAsInt((Flowable)args.cdr.car)))));
}
}


[Serializable()]
public class Kab1093Closure : NativeClosureAtom
{
    /// <summary>
    /// With a string return type, the marshaler reads the returned pointer as a null-terminated
    /// ANSI string, copies it into a managed string and frees the native buffer with CoTaskMemFree.
    /// The export must hand back memory that can be released that way.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1093", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern string Kab1093(int value);
        
    /// <summary>
    /// Only a one-element list passes; an empty list or two or more arguments raise
    /// UnknownErrorException.
    /// </summary>
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The single int comes from args.car. The native result is a string, so wrapObject receives a
    // string and the script sees text rather than a number.
    return ImportUtils.wrapObject((string)(Kab1093((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1092Closure : NativeClosureAtom
{
    /// <summary>
    /// With CharSet.Ansi, the managed text argument is converted to a temporary ANSI copy for the
    /// duration of the call. Characters outside the system code page may be replaced in that copy.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1092", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1092(int number, string text);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=2) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    /// <summary>
    /// apply reads both arguments positionally, so callers must pass the int before the text.
    /// </summary>
    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // Argument order is fixed: args.car is read with unWrapAsInt and args.cdr.car with
    // unWrapAsString. For example, (3 "abc") becomes Kab1092(3, "abc").
    return ImportUtils.wrapObject((int)(Kab1092((int)(ImportUtils.unWrapAsInt((Flowable)args.car)), (string)(ImportUtils.unWrapAsString((Flowable)args.cdr.car)))));
}
}


[Serializable()]
public class Kab1090Closure : NativeClosureAtom
{
    /// <summary>
    /// This has the same shape as Kab1092 (an int, then an ANSI string, returning int) but binds a
    /// different export, so the two closures differ only in which native function runs.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1090", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1090(int number, string text);
        
    /// <summary>
    /// Two arguments are required, matching the two parameters of the native signature above.
    /// </summary>
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=2) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The string is read from the second list cell, args.cdr.car, after the int from args.car.
    // Both are unwrapped before the native call starts, in left-to-right order.
    return ImportUtils.wrapObject((int)(Kab1090((int)(ImportUtils.unWrapAsInt((Flowable)args.car)), (string)(ImportUtils.unWrapAsString((Flowable)args.cdr.car)))));
}
}


[Serializable()]
public class Kab1088Closure : NativeClosureAtom
{
    /// <summary>
    /// This is a plain int-to-int export; no string marshaling is involved, so the value crosses
    /// the boundary unchanged as a 32-bit integer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1088", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1088(int value);
        
    /// <summary>
    /// The length check only counts elements; converting the element to int is left to unWrapAsInt
    /// in apply.
    /// </summary>
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The int result of Kab1088 is wrapped directly. Any meaning of a particular return value,
    // such as zero or a negative number, is defined by the native function, not here.
    return ImportUtils.wrapObject((int)(Kab1088((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1087Closure : NativeClosureAtom
{
    /// <summary>
    /// This binds the Kab1087 export with the same int-in, int-out shape as the closures around it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1087", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1087(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    // Checking first guarantees args.car exists before it is unwrapped.
    checkParameters(args);
    return ImportUtils.wrapObject((int)(Kab1087((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1086Closure : NativeClosureAtom
{
    /// <summary>
    /// This is the entry point for Kab1086: one int parameter and an int result.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1086", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1086(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The result comes from a single argument: the value at args.car goes in and the native int
    // comes back wrapped.
    return ImportUtils.wrapObject((int)(Kab1086((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1085Closure : NativeClosureAtom
{
    /// <summary>
    /// This export returns a string, so the marshaling rule described for Kab1093 applies: the
    /// native buffer is copied and then released by the runtime.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1085", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern string Kab1085(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // Unlike the int-returning closures nearby, this passes a string to wrapObject.
    return ImportUtils.wrapObject((string)(Kab1085((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1084Closure : NativeClosureAtom
{
    /// <summary>
    /// This is another int-to-string export with the same marshaling rules as Kab1085.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1084", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern string Kab1084(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The argument list (42) would lead to Kab1084(42), and the returned text is wrapped for the
    // script.
    return ImportUtils.wrapObject((string)(Kab1084((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1083Closure : NativeClosureAtom
{
    /// <summary>
    /// Kab1083 also returns an ANSI string from one int parameter.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1083", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern string Kab1083(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The cast to string matches the extern declaration, so the value handed to wrapObject is a
    // managed string.
    return ImportUtils.wrapObject((string)(Kab1083((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1082Closure : NativeClosureAtom
{
    /// <summary>
    /// This declares Kab1082 as int to int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1082", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1082(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // Only args.car is read; because checkParameters rejects longer lists, extra arguments never
    // reach this line.
    return ImportUtils.wrapObject((int)(Kab1082((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1081Closure : NativeClosureAtom
{
    /// <summary>
    /// This declares Kab1081 as int to int, bound by its exact export name.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1081", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1081(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The unwrapped int is passed straight to the native function and its int result is wrapped.
    return ImportUtils.wrapObject((int)(Kab1081((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1080Closure : NativeClosureAtom
{
    /// <summary>
    /// This declares Kab1080 as int to int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1080", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1080(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The one int argument is forwarded to Kab1080, and the int result is wrapped.
    return ImportUtils.wrapObject((int)(Kab1080((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1079Closure : NativeClosureAtom
{
    /// <summary>
    /// This declares Kab1079 as int to int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1079", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1079(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // This follows the same single-argument path as the other int closures: check, unwrap
    // args.car, call, wrap.
    return ImportUtils.wrapObject((int)(Kab1079((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1078Closure : NativeClosureAtom
{
    /// <summary>
    /// This declares Kab1078 as int to int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1078", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1078(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The native result is wrapped without any check of its value.
    return ImportUtils.wrapObject((int)(Kab1078((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1077Closure : NativeClosureAtom
{
    /// <summary>
    /// This declares Kab1077 as int to int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1077", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1077(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The single unwrapped int goes to Kab1077, and the returned int becomes the result Flowable.
    return ImportUtils.wrapObject((int)(Kab1077((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1076Closure : NativeClosureAtom
{
    /// <summary>
    /// Kab1076 returns a string, so the runtime copies and frees the native buffer as described for
    /// Kab1093.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1076", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern string Kab1076(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The wrapped value here is a string, not an int.
    return ImportUtils.wrapObject((string)(Kab1076((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1075Closure : NativeClosureAtom
{
    /// <summary>
    /// This declares Kab1075 as int to int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1075", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1075(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The one argument comes from args.car, and the int returned by Kab1075 is wrapped.
    return ImportUtils.wrapObject((int)(Kab1075((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1074Closure : NativeClosureAtom
{
    /// <summary>
    /// This declares Kab1074 as int to int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1074", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern int Kab1074(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // This is the same single-int path: the arity is already verified, so args.car is safe to
    // read.
    return ImportUtils.wrapObject((int)(Kab1074((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1073Closure : NativeClosureAtom
{
    /// <summary>
    /// Kab1073 returns an ANSI string from one int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1073", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern string Kab1073(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The returned text is wrapped as a string for the script.
    return ImportUtils.wrapObject((string)(Kab1073((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1072Closure : NativeClosureAtom
{
    /// <summary>
    /// Kab1072 returns an ANSI string from one int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1072", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern string Kab1072(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // The int at args.car goes in and a wrapped string comes out.
    return ImportUtils.wrapObject((string)(Kab1072((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}


[Serializable()]
public class Kab1071Closure : NativeClosureAtom
{
    /// <summary>
    /// Kab1071 returns an ANSI string from one int, with the runtime copying and freeing the native
    /// result.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1071", CharSet = System.Runtime.InteropServices.CharSet.Ansi) ]
    public static extern string Kab1071(int value);
        
    public  override void checkParameters(Compound comp) 
   {
   if (comp.Length()!=1) 
      throw new UnknownErrorException("Invalid number of parameters for the native method");
}

    public override Flowable apply(Compound args,
    Flowable exp,
    Globals globals) 
   {
    checkParameters(args);
    // As with the other string-returning closures, the int argument at args.car is forwarded and
    // the native string result is wrapped.
    return ImportUtils.wrapObject((string)(Kab1071((int)(ImportUtils.unWrapAsInt((Flowable)args.car)))));
}
}
}
