/*
 * Defines a type constructor that matches only the empty list. On success it yields PairFrame.nil
 * as the frame, and otherwise it yields the empty stream. While its environment is not yet
 * initialized, execbody installs an ItemClosure with id 0 under ParserSymbols.ResTo.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

	[System.Serializable()]
	public class EmptyMatchConstructor : TypeConstructor
	{
        public static Flowable DefineEmpty( SymbolAtom functor, Environment env, Globals globals )
		{
            return env.defineVariable(functor, new EmptyMatchConstructor(env, globals));
		}

		public override void execbody( Environment env, Globals globals )
		{
			// The method is defined only while env reports that it is not initialized.
			if ( ! env.IsInitialized() )
			{
				env.defineMethod(ParserSymbols.ResTo, new ItemClosure(0, env, globals));
			}
		}

		public override Flowable match( Compound exp, Environment env, Globals globals )
		{
            Flowable retval;
            Frame frame = PairFrame.nil;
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
        

        public EmptyMatchConstructor(Environment e, Globals g) : base(ParserSymbols.VoidAt)
        {
            env = e; globals = g;
            // Registering itself under RType in e makes this instance the value of that name in
            // the environment it was built with.
            type = ParserSymbols.RType;
            e.defineVariable(ParserSymbols.RType, this);
        }
    
	}
}
