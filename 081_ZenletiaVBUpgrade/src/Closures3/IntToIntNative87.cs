/*
 * Makes the native Kab87 export of RSObjects.dll callable from interpreted code. apply validates a
 * single argument, unwraps it to an int, passes it to the export and returns the wrapped int
 * result.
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
    public class IntToIntNative87 : NativeClosureAtom
    {

		[DllImport("RSObjects.dll", EntryPoint = "Kab87", CharSet = CharSet.Ansi)]
		public extern static int Kab87(int id) ;

		/// <summary>
		/// Throws UnknownErrorException when Length() is anything but 1, so apply's read of
		/// args.car has an element to convert.
		/// </summary>
		public override void checkParameters(Compound comp)
        {
            if (comp.Length() != 1)
            {
                throw new UnknownErrorException("Invalid number of parameters for the native method");
            }
        }
        
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            checkParameters(args);
            // The int that Kab87 returns becomes the closure's result through
            // ImportUtils.wrapObject.
            return ImportUtils.wrapObject(Kab87(ImportUtils.unWrapAsInt((Flowable)args.car))) ;
        }
    }
}
