/*
 * Exposes the native export Kab1022, which takes an Int32 and a string. apply checks the arity,
 * unwraps the first argument as an int and the second as a string, and wraps the Int32 the DLL
 * returns.
 */
namespace   Zenletia.VBUpgrade.Closures3{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.kni;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	[Serializable]
	public class Kab1022Call : NativeClosureAtom
	{
		/// <summary>
		/// CharSet.Ansi makes the marshaller pass the text parameter to native code as an ANSI
		/// (narrow) character string rather than UTF-16.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1022", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern System.Int32 Kab1022(System.Int32 value, System.String text);
		public override void checkParameters(Compound comp)
		{
			// Exactly two arguments are accepted, so cdr.car in apply is always present once this
			// passes.
			if (!(comp.Length() == 2))
			{
				throw (new UnknownErrorException("Invalid number of parameters for the native method"));
			}
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			// The order is fixed: car is unwrapped as the int and cdr.car as the string. Swapping
			// the argument types in a call depends on how unWrapAsInt and unWrapAsString handle
			// them.
			return ImportUtils.wrapObject(Kab1022(ImportUtils.unWrapAsInt(((Flowable)args.car)), ImportUtils.unWrapAsString(((Flowable)args.cdr.car))));
		}
	}
}
