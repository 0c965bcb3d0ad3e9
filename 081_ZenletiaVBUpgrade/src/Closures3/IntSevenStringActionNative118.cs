/*
 * Wraps the native Kab118 export of RSObjects.dll as an interpreter closure. apply checks the
 * argument count, pulls one int and six strings out of the argument list, calls the export and
 * hands back nil.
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
    public class IntSevenStringActionNative118 : NativeClosureAtom
    {

		/// <summary>
		/// CharSet.Ansi makes the marshaler pass each of the six strings as a null-terminated ANSI
		/// string, so characters outside the system code page may not reach the native side
		/// unchanged.
		/// </summary>
		[DllImport("RSObjects.dll", EntryPoint = "Kab118", CharSet = CharSet.Ansi)]
		public extern static void Kab118(int id, string text1, string text2, string text3, string text4, string text5, string text6) ;

		/// <summary>
		/// Any list whose Length() is not exactly 7 is refused with UnknownErrorException; apply
		/// runs this before it walks the car/cdr chain.
		/// </summary>
		public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 7)
            {
                throw new UnknownErrorException("Invalid number of parameters for the native method");
            }
        }
        
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            checkParameters(args);
            // Arguments are unwrapped left to right: car becomes id and each deeper cdr...car
            // becomes text1 through text6. If one unwrap throws, the later ones and Kab118 never
            // run.
            Kab118(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsString((Flowable)args.cdr.car), ImportUtils.unWrapAsString((Flowable)args.cdr.cdr.car), ImportUtils.unWrapAsString((Flowable)args.cdr.cdr.cdr.car), ImportUtils.unWrapAsString((Flowable)args.cdr.cdr.cdr.cdr.car), ImportUtils.unWrapAsString((Flowable)args.cdr.cdr.cdr.cdr.cdr.car), ImportUtils.unWrapAsString((Flowable)args.cdr.cdr.cdr.cdr.cdr.cdr.car)) ;
            return Compound.nil;
        }
    }
}
