/*
 * Exposes twenty-two native exports of VBSLD.dll to the Kablok evaluator, with one
 * NativeClosureAtom subclass per export. Each apply call first checks that the argument list holds
 * exactly one element. It then unwraps that element as an int, passes it to the export, and wraps
 * the int or string result back into a Flowable. Twelve classes bind exports that return int, and
 * ten bind exports that return an ANSI string. None of the classes declares fields of its own, and
 * none depends on another class being called first.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures3
{
	/// <summary>
	/// The attribute marks the class as serializable, and the class adds no instance fields. The
	/// DllImport binding is static, so it is never part of the serialized data.
	/// </summary>
	[Serializable()]
	public class NativeClosure098 : NativeClosureAtom
	{
        #region Native Methods
		/// <summary>
		/// The runtime loads VBSLD.dll on the first call to this export, not when the class loads.
		/// A missing DLL throws DllNotFoundException at that call, and a missing export throws
		/// EntryPointNotFoundException.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1014", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int Kab1014(int value);
		#endregion
		/// <summary>
		/// Accepts only a one-element argument list. An empty list fails, and so does a list of
		/// length 2 or more. For example, a list of length 2 throws here, before apply reaches any
		/// native code.
		/// </summary>
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		/// <summary>
		/// Running the arity check first guarantees that args.car is the single argument. That
		/// value is unwrapped to an int and passed to the export, and the int result is wrapped. If
		/// car is not a Flowable, the cast throws InvalidCastException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1014(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	/// <summary>
	/// Same check, unwrap, call and wrap path as NativeClosure098, except that the export returns a
	/// string. As a result, wrapObject receives a managed string instead of an int.
	/// </summary>
	[Serializable()]
	public class NativeClosure099 : NativeClosureAtom
	{
        #region Native Methods
		/// <summary>
		/// With a string return type and CharSet.Ansi, the interop marshaler reads the returned
		/// pointer as a null-terminated ANSI string and copies it into a managed string. A null
		/// pointer comes back as a null string, which is handed to wrapObject as is.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1013", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern string Kab1013(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				// The message does not name the closure or the count received, so every class here
				// reports the same text for a wrong arity.
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// apply calls the check itself, so the one-argument rule holds even when a caller
			// skips checkParameters.
			checkParameters(args);
			// The int conversion happens before the native call. If unWrapAsInt throws, the export
			// is never invoked.
			return ImportUtils.wrapObject(Kab1013(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	/// <summary>
	/// Binds another export that takes an int and returns a string, using the same call order as
	/// the classes above.
	/// </summary>
	[Serializable()]
	public class NativeClosure100 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1012", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern string Kab1012(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1012(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	/// <summary>
	/// Binds an export that takes an int and returns an int.
	/// </summary>
	[Serializable()]
	public class NativeClosure101 : NativeClosureAtom
	{
        #region Native Methods
		/// <summary>
		/// EntryPoint names the export explicitly. The C# method name could therefore change
		/// without changing which native function is bound.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1010", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int Kab1010(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1010(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	[Serializable()]
	public class NativeClosure102 : NativeClosureAtom
	{
        #region Native Methods
		/// <summary>
		/// C# int marshals as a 32-bit signed value in both directions, so the argument and the
		/// result both span -2147483648 to 2147483647.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1009", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int Kab1009(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1009(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	[Serializable()]
	public class NativeClosure103 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1008", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int Kab1008(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			// As in the other int-returning classes, the native result goes straight to wrapObject
			// with no range check or conversion on the C# side.
			return ImportUtils.wrapObject(Kab1008(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	/// <summary>
	/// Binds an export that takes an int and returns an ANSI string.
	/// </summary>
	[Serializable()]
	public class NativeClosure104 : NativeClosureAtom
	{
        #region Native Methods
		/// <summary>
		/// Each call yields a new managed string copied from the native buffer. The managed side
		/// keeps no reference to that buffer after the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1007", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern string Kab1007(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1007(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	[Serializable()]
	public class NativeClosure105 : NativeClosureAtom
	{
        #region Native Methods
		/// <summary>
		/// Every class here names the same DLL, which the process loads only once. After any of
		/// these classes has loaded VBSLD.dll, a later first call only resolves its own export.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1082", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int Kab1082(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1082(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	/// <summary>
	/// Int-returning binding that follows the call path described for NativeClosure098.
	/// </summary>
	[Serializable()]
	public class NativeClosure106 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1081", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int Kab1081(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1081(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	[Serializable()]
	public class NativeClosure107 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1080", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int Kab1080(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1080(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	/// <summary>
	/// Int-returning binding. Its arity check and wrapping match the neighbouring classes exactly.
	/// </summary>
	[Serializable()]
	public class NativeClosure108 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1079", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int Kab1079(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1079(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	[Serializable()]
	public class NativeClosure109 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1078", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int Kab1078(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1078(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	[Serializable()]
	public class NativeClosure110 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1077", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int Kab1077(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1077(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	/// <summary>
	/// String-returning binding. A null native result reaches wrapObject as a null string, as in
	/// NativeClosure099.
	/// </summary>
	[Serializable()]
	public class NativeClosure111 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1076", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern string Kab1076(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1076(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	/// <summary>
	/// NativeClosure112 and NativeClosure113 are the last int-returning bindings in this group.
	/// </summary>
	[Serializable()]
	public class NativeClosure112 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1075", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int Kab1075(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1075(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	[Serializable()]
	public class NativeClosure113 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1074", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int Kab1074(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1074(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	/// <summary>
	/// NativeClosure114 through NativeClosure119 all bind exports that return an ANSI string from
	/// one int argument.
	/// </summary>
	[Serializable()]
	public class NativeClosure114 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1073", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern string Kab1073(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1073(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	[Serializable()]
	public class NativeClosure115 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1072", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern string Kab1072(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1072(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	/// <summary>
	/// String-returning binding with the same single-int argument and arity rule.
	/// </summary>
	[Serializable()]
	public class NativeClosure116 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1071", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern string Kab1071(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1071(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	[Serializable()]
	public class NativeClosure117 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1070", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern string Kab1070(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1070(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	/// <summary>
	/// String-returning binding. Its argument must unwrap to an int, or unWrapAsInt decides what
	/// happens.
	/// </summary>
	[Serializable()]
	public class NativeClosure118 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1069", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern string Kab1069(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			return ImportUtils.wrapObject(Kab1069(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
	[Serializable()]
	public class NativeClosure119 : NativeClosureAtom
	{
        #region Native Methods
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint="Kab1068", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern string Kab1068(int value);
		#endregion
		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			// apply has no try block, so any exception from unWrapAsInt, the native binding or
			// wrapObject propagates unchanged to the evaluator.
			return ImportUtils.wrapObject(Kab1068(ImportUtils.unWrapAsInt((Flowable) args.car)));
		}
	}
}
