/*
 * Wraps the native Kab108 export of RSObjects.dll as an interpreter closure. apply checks that it
 * has two arguments, unwraps them as int and ANSI-marshaled string, and calls the export. It
 * returns the wrapped string that comes back.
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
    public class IntStringToStringNative108 : NativeClosureAtom
    {

		[DllImport("RSObjects.dll", EntryPoint = "Kab108", CharSet = CharSet.Ansi)]
		public extern static string Kab108(int id, string text) ;

		/// <summary>
		/// UnknownErrorException is thrown for every Length() other than 2; apply calls this first.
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
            // args.car supplies id and args.cdr.car supplies text. Kab108's string result is
            // returned to the evaluator through ImportUtils.wrapObject.
            return ImportUtils.wrapObject(Kab108(ImportUtils.unWrapAsInt((Flowable)args.car), ImportUtils.unWrapAsString((Flowable)args.cdr.car))) ;
        }
    }
}
