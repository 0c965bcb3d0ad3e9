/*
 * Lets interpreted code call the native export Kab1023. A single argument is validated, converted
 * with unWrapAsInt and passed to the DLL, and the resulting Int32 is wrapped as a Flowable.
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
	public class Kab1023Call : NativeClosureAtom
	{
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1023", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern System.Int32 Kab1023(System.Int32 value);
		public override void checkParameters(Compound comp)
		{
			// Anything other than one argument throws UnknownErrorException, so apply never runs
			// the native call with a malformed list.
			if (!(comp.Length() == 1))
			{
				throw (new UnknownErrorException("Invalid number of parameters for the native method"));
			}
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			// car holds the one argument guaranteed by the check; the native Int32 result goes
			// straight to wrapObject.
			return ImportUtils.wrapObject(Kab1023(ImportUtils.unWrapAsInt(((Flowable)args.car))));
		}
	}
}
