/*
 * Implements a callable closure whose behaviour is chosen by closureid, and only id 0 has a body.
 * Called with no arguments, it runs a print routine in its environment extended by an empty frame.
 * Called with arguments, it returns an empty stream or echoes a symbol expression. getcopy rebinds
 * the same id to another environment.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{

	[System.Serializable]
	public class AmbClosure : ClosureAtom
    {
		/// <summary>
		/// Selects the branch in apply; any id other than 0 makes apply return null.
		/// </summary>
		public int closureid = 0;
		public AmbClosure (int cid, Environment env, Globals globals) : base (env)
		{
			closureid = cid;
		}
		
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable ticExp = null;
			Flowable pFrame = null;
			switch ( closureid )
			{
				case 0:
					// Only an empty argument list runs the body; any argument takes the
					// empty-stream path below.
					bool condition = args != Compound.nil;
					if (condition)
					{
						pFrame = KStream.theEmptyStream;
					}
					else 
					{
						pFrame = PairFrame.nil;
						ticExp = EvaluateBody( env.adjoin( (Frame) pFrame.getHead() ), globals);
					}
					break;
			}
			bool condition0 = pFrame == KStream.theEmptyStream; 
			if (condition0)
			{
				// Callxoperator yields an empty stream, any other symbol is returned unchanged,
				// and a non-symbol is rejected.
				bool condition1 = exp == VbSymbols.Callxoperator;
				if (condition1)
				{
					ticExp = KStream.theEmptyStream;
				}
				else 
				{
					bool condition2 = exp is SymbolAtom;
					if (condition2)
					{
						ticExp = exp;
					}
					else 
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return ticExp;
		}
		
		public Flowable EvaluateBody(Environment env, Globals globals) 
		{
			// All solutions are forced so that PrintType is settled before the next line reads it.
			env.lookupVariable(VbSymbols.GetPrintType).apply(env.lookupVariable(VbSymbols.PrintItems).crossAppend(Compound.nil), null, globals).forceAllSolutions();
			// If PrintType equals FALSE, the ArrowRes result of Params goes to the line-printing
			// routine, otherwise to the plain one.
			return (env.lookupVariable(VbSymbols.Equal).apply((env.lookupVariable(VbSymbols.PrintType).crossCons(Globals.FALSE.crossCons(Compound.nil))),null, globals).getHead() == Globals.FALSE ?  env.lookupVariable(VbSymbols.ColonVbDebugPrintline).apply(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Params).crossCons(Compound.nil),null, globals).crossAppend(Compound.nil),null, globals): env.lookupVariable(VbSymbols.ColonVbDebugPrint).apply(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Params).crossCons(Compound.nil),null, globals).crossAppend(Compound.nil),null, globals));
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The constructor does not keep globals, so passing null loses nothing.
			return new AmbClosure(this.closureid, env, null );
		}
	}
}
