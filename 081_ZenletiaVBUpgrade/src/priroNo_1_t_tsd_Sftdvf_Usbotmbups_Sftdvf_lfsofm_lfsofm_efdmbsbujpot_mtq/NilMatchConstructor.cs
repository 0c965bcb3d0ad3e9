/*
 * Defines a type constructor that accepts only the empty list, returning PairFrame.nil as the
 * frame, and otherwise returns the empty stream. While its environment is not initialized,
 * execbody defines ParserSymbols.ResTo as a LookupClosure2 with id 0.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

	[System.Serializable()]
	public class NilMatchConstructor : TypeConstructor
	{
        public static Flowable DefineNil(SymbolAtom functor, Environment env, Globals globals)
		{
            return env.defineVariable(functor, new NilMatchConstructor(env, globals));
		}

		public override void execbody( Environment env, Globals globals )
		{
			if ( ! env.IsInitialized() )
			{
				env.defineMethod(ParserSymbols.ResTo, new LookupClosure2(0, env, globals));
			}
		}

		public override Flowable match( Compound exp, Environment env, Globals globals )
		{
            Flowable retval;
            Frame frame = PairFrame.nil;
            // Only the nil compound itself succeeds. Any non-empty list fails without looking at
            // its elements.
            if (exp == Compound.nil)
			{
                 retval = frame;
            }
			else
			{
				retval = KStream.theEmptyStream;
			}
		    return retval;
		}
    
        public NilMatchConstructor(Environment e, Globals g) : base(ParserSymbols.VoidKeyword)
        {
            env = e; globals = g;
            type = ParserSymbols.RType;
            // The constructor binds RType in e to this instance as it is built.
            e.defineVariable(ParserSymbols.RType, this);
        }
	}
}
