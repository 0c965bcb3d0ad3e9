/*
 * Exposes functions exported from two native libraries, VBSLD.dll and RSObjects.dll, to the Kablok
 * interpreter as closure atoms, one class per exported entry point. Each class declares a static
 * P/Invoke stub with ANSI string marshaling and overrides checkParameters and apply from
 * NativeClosureAtom. When the interpreter applies one of these closures, apply first checks the
 * length of the argument list. It then reads each element by position from the cons list (car,
 * cdr.car, cdr.cdr.car, and so on) and converts it to an int or string through ImportUtils.
 * Finally it calls the native function and wraps an int or string result back into a Flowable, or
 * returns Compound.nil when the entry point returns void. None of the classes declares instance
 * fields.
 */
using System;

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds the entry point Kab1067 of VBSLD.dll, which takes one int and returns an int. A script
/// call with one argument passes it through as a 32-bit int and gets the native result back
/// wrapped.
/// </summary>
[Serializable()]
public class NativeClosure120 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	/// <summary>
	/// The runtime resolves the library and the entry point lazily, on the first call. A missing
	/// library or export therefore surfaces from apply as DllNotFoundException or
	/// EntryPointNotFoundException, not when the class is loaded. CharSet.Ansi changes nothing here
	/// because no string crosses the boundary.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1067", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern int Kab1067(int value);
	
	/// <summary>
	/// Rejects any argument list whose length is not exactly 1. apply relies on this before reading
	/// args.car, so the count checked here must match the parameter count of the extern
	/// declaration.
	/// </summary>
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 1))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	/// <summary>
	/// apply validates the list, converts args.car with unWrapAsInt, calls the native function and
	/// returns the wrapped int. For a call such as (f 7), the native side receives 7 and its return
	/// value becomes the value of the expression.
	/// </summary>
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// The cast to Flowable assumes each list element is a Flowable. Any other element type
		// makes the cast throw InvalidCastException before the native function is reached.
		return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(NativeClosure120.Kab1067(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab1004 of VBSLD.dll, which takes two ints and returns an int.
/// </summary>
[Serializable()]
public class NativeClosure121 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1004", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern int Kab1004(int first, int second);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		// Exactly two arguments are required, because apply reads args.cdr.car and needs a second
		// element to be present.
		if (!(comp.Length() == 2))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// Arguments are read by position: args.car is first and args.cdr.car is second, so for a
		// list (3 5) first is 3 and second is 5. C# evaluates call arguments left to right, so the
		// first unwrap runs before the second. If either unwrap throws, the native call does not
		// happen.
		return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(NativeClosure121.Kab1004(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.car)));
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab164, which takes no arguments and returns an int. This class and every later class in
/// the file target RSObjects.dll.
/// </summary>
[Serializable()]
public class NativeClosure203 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab164", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern int Kab164();
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		// Zero-argument entry points still check the length, so a script that passes extra
		// arguments gets an error instead of having them silently dropped.
		if (!(comp.Length() == 0))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// With no arguments there is nothing to unwrap, and the int result is wrapped straight
		// into a Flowable.
		return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(NativeClosure203.Kab164());
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab163, which takes one string and returns nothing.
/// </summary>
[Serializable()]
public class NativeClosure202 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab163", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern void Kab163(string text);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 1))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// unWrapAsString turns the first list element into the string handed to the native call.
		NativeClosure202.Kab163(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car));
		// The native function returns void, so apply yields Compound.nil to give the script
		// expression a value.
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab161, which takes a string and an int and returns a string.
/// </summary>
[Serializable()]
public class NativeClosure201 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab161", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern string Kab161(string text, int value);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 2))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// Order matters here. The string comes from args.car and the int from args.cdr.car,
		// matching the extern's (text, value) parameters. For ("abc" 2), text is "abc" and value
		// is 2. The returned string goes through wrapObject just as the int results do elsewhere.
		return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(NativeClosure201.Kab161(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.car)));
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab158, which takes no arguments and returns nothing, so in the script the only visible
/// result is nil.
/// </summary>
[Serializable()]
public class NativeClosure200 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab158", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern void Kab158();
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		// Any non-empty argument list is rejected, even though nothing would be read from it.
		if (!(comp.Length() == 0))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// The native call runs before nil is returned, so a failure to load the library or find
		// the export propagates out of apply instead of producing a result.
		NativeClosure200.Kab158();
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab157, which takes no arguments and returns a string.
/// </summary>
[Serializable()]
public class NativeClosure199 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab157", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern string Kab157();
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 0))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// If the native function returns a null pointer, the marshaler produces a null managed
		// string, and that null is what wrapObject receives.
		return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(NativeClosure199.Kab157());
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab156, with one string in and nothing out. It has the same shape as NativeClosure202 and
/// NativeClosure197 but a different entry point.
/// </summary>
[Serializable()]
public class NativeClosure198 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab156", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern void Kab156(string text);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 1))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// The string argument is converted and passed through, then nil is returned as for every
		// void entry point.
		NativeClosure198.Kab156(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car));
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab154, which also takes one string and returns void.
/// </summary>
[Serializable()]
public class NativeClosure197 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab154", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern void Kab154(string text);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		// One argument exactly, matching the single args.car read in apply.
		if (!(comp.Length() == 1))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		NativeClosure197.Kab154(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car));
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab152, with one int in and one int out: the same shape as NativeClosure120, but in
/// RSObjects.dll.
/// </summary>
[Serializable()]
public class NativeClosure196 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab152", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern int Kab152(int value);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 1))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// A C# int is 32 bits, so the native parameter and result are 32-bit values. What
		// unWrapAsInt does with a script number outside that range is decided inside ImportUtils.
		return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(NativeClosure196.Kab152(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab150, which takes a string and returns an int.
/// </summary>
[Serializable()]
public class NativeClosure195 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab150", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern int Kab150(string text);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 1))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// Only the string argument is converted; the int result needs no unwrapping before it is
		// wrapped back.
		return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(NativeClosure195.Kab150(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car)));
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab148, which takes no arguments and returns an int.
/// </summary>
[Serializable()]
public class NativeClosure194 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab148", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern int Kab148();
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 0))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// The result is wrapped directly, as in NativeClosure203.
		return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(NativeClosure194.Kab148());
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab147, which takes two strings and an int and returns nothing.
/// </summary>
[Serializable()]
public class NativeClosure193 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab147", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern void Kab147(string firstText, string secondText, int value);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		// Three arguments exactly are required, because apply walks the list as far as
		// args.cdr.cdr.car, the third element.
		if (!(comp.Length() == 3))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// For a list ("a" "b" 4), args.car gives firstText "a", args.cdr.car gives secondText "b"
		// and args.cdr.cdr.car gives value 4. The temporary ANSI buffers the marshaler builds for
		// the two strings are released once the call returns.
		NativeClosure193.Kab147(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.car), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.cdr.car));
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab143, which takes one int and returns void.
/// </summary>
[Serializable()]
public class NativeClosure192 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab143", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern void Kab143(int value);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 1))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		NativeClosure192.Kab143(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car));
		// Nil stands in for the missing native result.
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab141, which takes a string and an int and returns nothing.
/// </summary>
[Serializable()]
public class NativeClosure191 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab141", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern void Kab141(string text, int value);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 2))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// The string comes first (args.car) and the int second (args.cdr.car), the same order as
		// the extern declaration.
		NativeClosure191.Kab141(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.car));
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab138, which takes no arguments and returns an int. NativeClosure189 has the same shape
/// for Kab137.
/// </summary>
[Serializable()]
public class NativeClosure190 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab138", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern int Kab138();
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 0))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(NativeClosure190.Kab138());
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab137, which takes no arguments and returns an int.
/// </summary>
[Serializable()]
public class NativeClosure189 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab137", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern int Kab137();
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 0))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(NativeClosure189.Kab137());
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab136, which takes one string and returns void.
/// </summary>
[Serializable()]
public class NativeClosure188 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab136", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern void Kab136(string text);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 1))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		NativeClosure188.Kab136(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car));
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab133, the widest signature in this file: two ints followed by two strings, returning an
/// int.
/// </summary>
[Serializable()]
public class NativeClosure187 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab133", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern int Kab133(int first, int second, string firstText, string secondText);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		// Four arguments exactly, matching the four positional reads in apply.
		if (!(comp.Length() == 4))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// args.car and args.cdr.car supply the ints first and second. args.cdr.cdr.car supplies
		// firstText and args.cdr.cdr.cdr.car supplies secondText. For (1 2 "x" "y") the native
		// call receives 1, 2, "x", "y". If a script swaps an int and a string in the list, the
		// wrong unwrap is applied at that position.
		return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(NativeClosure187.Kab133(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.car), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.cdr.car), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.cdr.cdr.car)));
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab129, which takes two ints and then a string and returns an int.
/// </summary>
[Serializable()]
public class NativeClosure186 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab129", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern int Kab129(int first, int second, string text);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 3))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// The third element, args.cdr.cdr.car, is the only one unwrapped as a string. For (4 9
		// "t") the native call receives 4, 9, "t".
		return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(NativeClosure186.Kab129(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.car), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.cdr.car)));
	}
}
}

namespace Zenletia.VBUpgrade.Closures3
{
/// <summary>
/// Binds Kab125, which takes an int and then a string and returns a string, the reverse argument
/// order of NativeClosure201.
/// </summary>
[Serializable()]
public class NativeClosure185 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.NativeClosureAtom
{
	
	[System.Runtime.InteropServices.DllImport("RSObjects.dll", EntryPoint = "Kab125", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	public static extern string Kab125(int value, string text);
	
	public  override void checkParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comp)
	{
		if (!(comp.Length() == 2))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid number of parameters for the native method");
		}
	}
	
	public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		this.checkParameters(args);
		// Here the int is read from args.car and the string from args.cdr.car. Reusing
		// NativeClosure201's order would hand each unwrap the wrong element.
		return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapObject(NativeClosure185.Kab125(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.car), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)args.cdr.car)));
	}
}
}
