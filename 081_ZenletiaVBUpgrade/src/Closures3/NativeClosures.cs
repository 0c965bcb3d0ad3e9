/*
 * Each class here adapts one export of a native library into a closure that the Kablok evaluator
 * can call. A call enters through apply. apply first runs checkParameters to enforce an exact
 * argument count. It then reads the argument list in order (car, then cdr.car), turns each element
 * into a CLR int or string with ImportUtils, and invokes the static P/Invoke stub. Finally it
 * wraps the native result back into a Flowable with ImportUtils.wrapObject. The classes share no
 * state; each declares only its extern stub and no instance fields, and an arity error surfaces as
 * UnknownErrorException before any native code runs.
 */
using System.Runtime.InteropServices;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures3
{
	/// <summary>
	/// Wraps a native export taking an int followed by a string and returning an int; the element
	/// order read in apply must match that parameter order.
	/// </summary>
	[System.Serializable]
	public class NativeIntStringCallA : NativeClosureAtom
	{
		/// <summary>
		/// CharSet.Ansi makes the marshaller pass a single-byte, null-terminated copy of the
		/// managed string for the duration of the call, so characters outside the system ANSI code
		/// page are not passed through unchanged.
		/// </summary>
		[DllImport("VBSLD.dll", EntryPoint = "Kab1115", CharSet = CharSet.Ansi)]
		public static extern int Kab1115(int value, string text);

		public override void checkParameters(Compound comp)
		{
			// Comparing with exactly 2 rejects long lists as well as short ones: a three-element
			// list has Length 3 and throws, even though apply would only read the first two
			// elements.
			if (comp.Length() != 2)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Validation comes first so that args.cdr.car below is never read from a list with
			// fewer than two elements.
			checkParameters(args);
			// The first list element becomes the native int parameter and the second becomes the
			// string parameter.
			int value = ImportUtils.unWrapAsInt((Flowable)args.car);
			string text = ImportUtils.unWrapAsString((Flowable)args.cdr.car);
			// The int result is boxed so that wrapObject receives an object.
			return ImportUtils.wrapObject((object)Kab1115(value, text));
		}

		/// <summary>
		/// Empty parameterless constructor; all behaviour lives in the overrides and the static
		/// stub.
		/// </summary>
		public NativeIntStringCallA()
		{
		}
	}

	/// <summary>
	/// Single-int variant: one argument in, one int out.
	/// </summary>
	[System.Serializable]
	public class NativeIntCallA : NativeClosureAtom
	{
		[DllImport("VBSLD.dll", EntryPoint = "Kab1113", CharSet = CharSet.Ansi)]
		public static extern int Kab1113(int value);

		public override void checkParameters(Compound comp)
		{
			// Exactly one argument is required, so an empty list (Length 0) is rejected as well as
			// longer ones.
			if (comp.Length() != 1)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			int value = ImportUtils.unWrapAsInt((Flowable)args.car);
			return ImportUtils.wrapObject((object)Kab1113(value));
		}

		public NativeIntCallA()
		{
		}
	}

	/// <summary>
	/// Same shape as NativeIntCallA but bound to a different entry point, so the two classes are
	/// not interchangeable even though their code matches.
	/// </summary>
	[System.Serializable]
	public class NativeIntCallB : NativeClosureAtom
	{
		[DllImport("VBSLD.dll", EntryPoint = "Kab1112", CharSet = CharSet.Ansi)]
		public static extern int Kab1112(int value);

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
			int value = ImportUtils.unWrapAsInt((Flowable)args.car);
			return ImportUtils.wrapObject((object)Kab1112(value));
		}

		public NativeIntCallB()
		{
		}
	}

	/// <summary>
	/// Same int-then-string shape as NativeIntStringCallA; only the entry point differs.
	/// </summary>
	[System.Serializable]
	public class NativeIntStringCallB : NativeClosureAtom
	{
		[DllImport("VBSLD.dll", EntryPoint = "Kab1110", CharSet = CharSet.Ansi)]
		public static extern int Kab1110(int value, string text);

		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 2)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			int value = ImportUtils.unWrapAsInt((Flowable)args.car);
			string text = ImportUtils.unWrapAsString((Flowable)args.cdr.car);
			return ImportUtils.wrapObject((object)Kab1110(value, text));
		}

		public NativeIntStringCallB()
		{
		}
	}

	/// <summary>
	/// Another int-then-string wrapper, bound to its own entry point.
	/// </summary>
	[System.Serializable]
	public class NativeIntStringCallC : NativeClosureAtom
	{
		[DllImport("VBSLD.dll", EntryPoint = "Kab1108", CharSet = CharSet.Ansi)]
		public static extern int Kab1108(int value, string text);

		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 2)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			int value = ImportUtils.unWrapAsInt((Flowable)args.car);
			string text = ImportUtils.unWrapAsString((Flowable)args.cdr.car);
			return ImportUtils.wrapObject((object)Kab1108(value, text));
		}

		public NativeIntStringCallC()
		{
		}
	}

	/// <summary>
	/// Int-then-string wrapper for a further entry point; its arity check and unwrapping match the
	/// other two-argument classes.
	/// </summary>
	[System.Serializable]
	public class NativeIntStringCallD : NativeClosureAtom
	{
		[DllImport("VBSLD.dll", EntryPoint = "Kab1106", CharSet = CharSet.Ansi)]
		public static extern int Kab1106(int value, string text);

		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 2)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			int value = ImportUtils.unWrapAsInt((Flowable)args.car);
			string text = ImportUtils.unWrapAsString((Flowable)args.cdr.car);
			return ImportUtils.wrapObject((object)Kab1106(value, text));
		}

		public NativeIntStringCallD()
		{
		}
	}

	/// <summary>
	/// Two-int variant: both list elements go through unWrapAsInt.
	/// </summary>
	[System.Serializable]
	public class NativeIntPairCall : NativeClosureAtom
	{
		[DllImport("VBSLD.dll", EntryPoint = "Kab1004", CharSet = CharSet.Ansi)]
		public static extern int Kab1004(int first, int second);

		public override void checkParameters(Compound comp)
		{
			if (comp.Length() != 2)
			{
				throw new UnknownErrorException("Invalid number of parameters for the native method");
			}
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			int first = ImportUtils.unWrapAsInt((Flowable)args.car);
			// The second list element feeds the second native parameter; swapping these two lines
			// would silently swap the arguments.
			int second = ImportUtils.unWrapAsInt((Flowable)args.cdr.car);
			return ImportUtils.wrapObject((object)Kab1004(first, second));
		}

		public NativeIntPairCall()
		{
		}
	}

	/// <summary>
	/// Single-int wrapper for its own entry point.
	/// </summary>
	[System.Serializable]
	public class NativeIntCallC : NativeClosureAtom
	{
		[DllImport("VBSLD.dll", EntryPoint = "Kab1103", CharSet = CharSet.Ansi)]
		public static extern int Kab1103(int value);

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
			int value = ImportUtils.unWrapAsInt((Flowable)args.car);
			return ImportUtils.wrapObject((object)Kab1103(value));
		}

		public NativeIntCallC()
		{
		}
	}

	/// <summary>
	/// The only class in this group whose native function returns a string rather than an int.
	/// </summary>
	[System.Serializable]
	public class NativeStringIntCall : NativeClosureAtom
	{
		/// <summary>
		/// For a string return type, the marshaller reads a null-terminated ANSI buffer from the
		/// returned pointer, copies it into a managed string, and frees the buffer with
		/// CoTaskMemFree, so the native side has to allocate it with CoTaskMemAlloc.
		/// </summary>
		[DllImport("VBSLD.dll", EntryPoint = "Kab1101", CharSet = CharSet.Ansi)]
		public static extern string Kab1101(int value);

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
			int value = ImportUtils.unWrapAsInt((Flowable)args.car);
			// It is the managed copy of the string, not the native pointer, that gets wrapped.
			return ImportUtils.wrapObject((object)Kab1101(value));
		}

		public NativeStringIntCall()
		{
		}
	}

	/// <summary>
	/// Single-int wrapper; same arity rule as the other one-argument classes.
	/// </summary>
	[System.Serializable]
	public class NativeIntCallD : NativeClosureAtom
	{
		[DllImport("VBSLD.dll", EntryPoint = "Kab1099", CharSet = CharSet.Ansi)]
		public static extern int Kab1099(int value);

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
			int value = ImportUtils.unWrapAsInt((Flowable)args.car);
			return ImportUtils.wrapObject((object)Kab1099(value));
		}

		public NativeIntCallD()
		{
		}
	}

	/// <summary>
	/// Single-int wrapper for the last entry point in this group.
	/// </summary>
	[System.Serializable]
	public class NativeIntCallE : NativeClosureAtom
	{
		[DllImport("VBSLD.dll", EntryPoint = "Kab1097", CharSet = CharSet.Ansi)]
		public static extern int Kab1097(int value);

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
			int value = ImportUtils.unWrapAsInt((Flowable)args.car);
			return ImportUtils.wrapObject((object)Kab1097(value));
		}

		public NativeIntCallE()
		{
		}
	}
}
