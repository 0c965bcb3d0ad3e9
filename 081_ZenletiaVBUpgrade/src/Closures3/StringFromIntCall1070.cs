#pragma warning disable
namespace Zenletia.VBUpgrade.Closures3{

/// <summary>
/// Marked Serializable so instances can go through .NET serialization; the class declares no
/// fields, so only base-class state is written and the static extern binding is not part of it.
/// </summary>
[System.Serializable]
public class StringFromIntCall1070:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Binds the extern declared below to the export Kab1070 in VBSLD.dll. The library is located and
/// the export resolved at the first call, so a missing file or export shows up as
/// DllNotFoundException or EntryPointNotFoundException thrown from apply. For the string result,
/// the marshaler reads the returned pointer as ANSI text, copies it into a managed string and frees
/// the native buffer with CoTaskMemFree, so the export has to allocate that buffer with the same
/// allocator.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1070",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern string Kab1070(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
// Length counts the elements of the argument list. For (42) it is 1 and the check passes; for ()
// or (42 7) it is 0 or 2 and UnknownErrorException is thrown.
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

/// <summary>
/// Nothing here catches exceptions, so a failed cast, unwrap or native call propagates unchanged to
/// whoever applied the closure.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     // Runs before any element is read, so args.car is touched only when the list holds exactly
     // one element.
     checkParameters(args);
     // Works from the inside out: args.car is cast to Flowable (InvalidCastException if it is not
     // one), unwrapped to an int, passed to Kab1070, and the returned string is wrapped back into
     // a Flowable. For (42), the export receives 42.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1070(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class StringFromIntCall1069:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// EntryPoint, not the C# method name, chooses the export; the method name only has to match the
/// call in apply. With no CallingConvention set, the platform default applies, and the int goes by
/// value as a 32-bit integer.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1069",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern string Kab1069(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
// In the shown code this check is reached only through apply, so a wrong count is rejected when
// the closure is applied, not when it is created.
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // A null pointer returned by the export becomes a null managed string; what wrapObject then
     // does with null is decided inside wrapObject.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1069(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class StringFromIntCall1068:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Only the EntryPoint and the extern name differ from the two classes above; argument checking and
/// wrapping are identical.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1068",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern string Kab1068(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // For (0), unWrapAsInt yields 0 and Kab1068 receives 0; how the Flowable becomes an int is
     // left entirely to unWrapAsInt.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1068(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class IntFromIntCall1067:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// An int result is blittable, so nothing is converted or freed on return, and CharSet has no
/// effect because no string crosses the boundary.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1067",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern int Kab1067(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // Here wrapObject receives an int, whereas the string-returning classes pass it a string, so
     // the same helper turns both kinds of result into a Flowable.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1067(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class StringFromIntCall1093:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Binds Kab1093 with the single-int, string-result pattern, including release of the returned
/// buffer by CoTaskMemFree.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1093",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern string Kab1093(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
// For (5 6), Length is 2, so this throws and Kab1093 is never called.
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1093(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class IntFromIntStringCall1092:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// The text argument is converted to an ANSI copy that lives only for the duration of the call.
/// Characters the system code page cannot represent may not survive, and the export must not keep
/// the pointer after it returns.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1092",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern int Kab1092(int number, string text);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
// Two arguments are required: (3 "ab") passes and (3) throws, which also guarantees that
// args.cdr.car below has a second element to read.
if(!(comp.Length()==2))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // Positions map onto the extern's parameters. For (3 "ab"), car is 3 and becomes number; cdr
     // is the list ("ab"), whose car "ab" becomes text. C# evaluates call arguments left to right,
     // so unWrapAsInt runs first, and if it throws, unWrapAsString is never reached.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1092(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car),Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.car)));
    }
}
[System.Serializable]
public class IntFromIntStringCall1090:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Has the same (int, string) to int signature as Kab1092 but binds a separate export; the string
/// parameter is marshaled the same way.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1090",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern int Kab1090(int number, string text);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==2))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // The unwraps must follow the extern's parameter order, int from car and then string from
     // cdr.car; swapping them would give each unwrap the other argument.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1090(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car),Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.car)));
    }
}
[System.Serializable]
public class IntFromIntCall1088:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Binds Kab1088: one int in and one int out, with no string marshaling in either direction.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1088",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern int Kab1088(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // For (-1), unWrapAsInt gives -1, which Kab1088 receives unchanged, since a 32-bit int
     // crosses by value with no conversion.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1088(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class IntFromIntCall1087:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// The extern is static, so every instance of this class shares the one binding to Kab1087.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1087",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern int Kab1087(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // The int returned by Kab1087 goes straight to wrapObject, with no range or sign check in
     // between.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1087(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class IntFromIntCall1086:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Binds Kab1086 with the same single-int, int-result marshaling as the two classes before it.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1086",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern int Kab1086(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // Only args.car is read; the method relies on checkParameters to guarantee that nothing else
     // was passed.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1086(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class StringFromIntCall1085:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// String-result binding to Kab1085; the marshaler copies and releases the returned buffer as it
/// does for Kab1070.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1085",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern string Kab1085(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // For (100), Kab1085 receives 100, and its string result becomes the Flowable returned to the
     // evaluator.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1085(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class StringFromIntCall1084:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Binds Kab1084 with the same int-in, ANSI-string-out marshaling.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1084",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern string Kab1084(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
// A longer list is rejected here instead of its extra elements being silently ignored by apply,
// which reads only car.
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1084(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class StringFromIntCall1083:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Binds Kab1083; because the result is marshaled as a string, ownership of the export's buffer
/// passes to the runtime on return.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1083",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern string Kab1083(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // The cast to Flowable only sets the static type that unWrapAsInt expects; an element of
     // another type fails at the cast, before native code runs.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1083(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class IntFromIntCall1065:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Int-to-int binding to Kab1065, with no string marshaling.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1065",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern int Kab1065(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // The int from Kab1065 is wrapped without conversion; any meaning of its value is defined by
     // the export.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1065(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class IntFromIntIntCall1064:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Takes two ints, passed by value in declaration order (first, then second), and returns an int;
/// no string marshaling is involved.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1064",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern int Kab1064(int first, int second);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
// (10 20) has Length 2 and passes; (10) fails here, before cdr.car would be read.
if(!(comp.Length()==2))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // For (10 20), first gets 10 from car and second gets 20 from cdr.car, both through
     // unWrapAsInt, unlike the (int, string) classes, whose second value goes through
     // unWrapAsString.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1064(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car),Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.car)));
    }
}
[System.Serializable]
public class IntFromIntCall1062:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Int-to-int binding to Kab1062.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1062",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern int Kab1062(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // For (8), Kab1062 receives 8, and the int it returns is wrapped into the Flowable result.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1062(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class IntFromIntCall1061:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Int-to-int binding to Kab1061; calls from several threads each invoke the export directly, since
/// this class takes no lock.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1061",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern int Kab1061(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1061(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
[System.Serializable]
public class IntFromIntStringCall1060:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// (int, string) to int binding to Kab1060; the text argument is marshaled as a temporary ANSI
/// copy, as for Kab1092.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1060",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern int Kab1060(int number, string text);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
// A third element would be ignored by apply, so it is rejected here: (1 "x" 2) has Length 3 and
// throws.
if(!(comp.Length()==2))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // For (1 "x"), number is 1 and text is "x"; a new ANSI buffer for text is made on each call.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1060(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car),Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.car)));
    }
}
[System.Serializable]
public class IntFromIntStringCall1058:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Binds Kab1058 with the same (int, string) parameter marshaling.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1058",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern int Kab1058(int number, string text);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==2))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // args.cdr.car is the head of the tail list, that is, the second argument; it exists only
     // because checkParameters confirmed two elements.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1058(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car),Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.car)));
    }
}
[System.Serializable]
public class IntFromIntStringCall1056:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Binds Kab1056; like the other (int, string) imports, it passes the string in and returns an int,
/// so no buffer is released on return.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1056",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern int Kab1056(int number, string text);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==2))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // Both arguments are converted before the export is entered, so a failed conversion leaves
     // Kab1056 uncalled.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1056(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car),Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.car)));
    }
}
[System.Serializable]
public class StringFromIntCall1054:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
 {
/// <summary>
/// Binds Kab1054, the last int-in, string-out import here, with ANSI decoding of the result.
/// </summary>
[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1054",CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
/// <summary>DO NOT MODIFY: Externed! 'ConvertedMethodDeclaration'</summary>
public static extern string Kab1054(int value);
/*NativeClosure Dynamic Method Generated Code */

public override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
    {
if(!(comp.Length()==1))throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
     checkParameters(args);
     // For (9), Kab1054 receives 9, and the string it returns is wrapped and handed back from
     // apply.
     return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(Kab1054(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
    }
}
}//fin_namespace
