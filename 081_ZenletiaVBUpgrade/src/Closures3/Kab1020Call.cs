/*
 * Exposes the two-argument native export Kab1020 as a closure. apply checks for exactly two
 * arguments, unwraps both as Int32 values in list order, calls the DLL and wraps its Int32 result.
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
	public class Kab1020Call : NativeClosureAtom
	{
		[System.Runtime.InteropServices.DllImport("VBSLD.dll", EntryPoint = "Kab1020", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern System.Int32 Kab1020(System.Int32 first, System.Int32 second);
		public override void checkParameters(Compound comp)
		{
			// Two arguments are required. One or three arguments fail here, which also keeps
			// args.cdr.car from being read on a list that is too short.
			if (!(comp.Length() == 2))
			{
				throw (new UnknownErrorException("Invalid number of parameters for the native method"));
			}
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			checkParameters(args);
			// car becomes the first native parameter and cdr.car the second. For a list (5 7),
			// this calls Kab1020(5, 7).
			return ImportUtils.wrapObject(Kab1020(ImportUtils.unWrapAsInt(((Flowable)args.car)), ImportUtils.unWrapAsInt(((Flowable)args.cdr.car))));
		}
	}
}
