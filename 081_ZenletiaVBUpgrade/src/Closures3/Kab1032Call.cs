/*
 * Exposes the native export Kab1032, which maps an Int32 to a string. apply checks for one
 * argument, unwraps it as an int, calls the DLL and wraps the returned string for the interpreter.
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
	public class Kab1032Call : NativeClosureAtom
	{
		/// <summary>
		/// With CharSet.Ansi, the native return value is read as an ANSI character string and
		/// converted into a managed System.String by the marshaller.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1032", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern System.String Kab1032(System.Int32 value);
		public override void checkParameters(Compound comp)
		{
			// Exactly one argument; any other count throws here.
			if (!(comp.Length() == 1))
			{
				throw (new UnknownErrorException("Invalid number of parameters for the native method"));
			}
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			// The value wrapped here is a string, so callers receive a string-valued Flowable
			// rather than a number.
			return ImportUtils.wrapObject(Kab1032(ImportUtils.unWrapAsInt(((Flowable)args.car))));
		}
	}
}
