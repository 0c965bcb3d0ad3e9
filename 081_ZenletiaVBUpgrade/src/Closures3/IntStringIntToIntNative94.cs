/*
 * Bridges the native Kab94 export of RSObjects.dll into the interpreter. apply checks for three
 * arguments and unwraps them as int, string and int. It calls the export and wraps the int it
 * returns as an interpreter value.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using System.Runtime.InteropServices;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.kni;
namespace Zenletia.VBUpgrade.Closures3
{
    [Serializable()]
    public class IntStringIntToIntNative94 : NativeClosureAtom
    {

		[DllImport("RSObjects.dll", EntryPoint = "Kab94", CharSet = CharSet.Ansi)]
		public extern static int Kab94(int id, string text, int number) ;

		/// <summary>
		/// Length() must be exactly 3; otherwise UnknownErrorException is thrown and Kab94 is not
		/// reached.
		/// </summary>
		public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 3)
            {
                throw new UnknownErrorException("Invalid number of parameters for the native method");
            }
        }
        
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            checkParameters(args);
            // Positions map car to id, cdr.car to text and cdr.cdr.car to number. The int that
            // Kab94 returns is turned back into an interpreter value by ImportUtils.wrapObject.
            return ImportUtils.wrapObject(Kab94(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsString((Flowable)args.cdr.car), ImportUtils.unWrapAsInt((Flowable)args.cdr.cdr.car))) ;
        }
    }
}
