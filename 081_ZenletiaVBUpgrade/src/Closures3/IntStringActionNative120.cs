/*
 * Binds the void native export Kab120 of RSObjects.dll to an interpreter closure. apply checks
 * that exactly two arguments arrived, unwraps them as int and string in list order, calls the
 * export and yields nil.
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
    public class IntStringActionNative120 : NativeClosureAtom
    {

		[DllImport("RSObjects.dll", EntryPoint = "Kab120", CharSet = CharSet.Ansi)]
		public extern static void Kab120(int id, string text) ;

		/// <summary>
		/// A Length() other than 2, too few or too many, ends the call with UnknownErrorException
		/// before the native code is reached.
		/// </summary>
		public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 2)
            {
                throw new UnknownErrorException("Invalid number of parameters for the native method");
            }
        }
        
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            checkParameters(args);
            // The string argument is marshaled as ANSI per the DllImport above; the int from
            // args.car is converted first.
            Kab120(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsString((Flowable)args.cdr.car)) ;
            return Compound.nil;
        }
    }
}
