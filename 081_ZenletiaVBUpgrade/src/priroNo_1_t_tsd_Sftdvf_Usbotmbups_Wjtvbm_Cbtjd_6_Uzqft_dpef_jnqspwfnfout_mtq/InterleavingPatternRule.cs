/*
 * Matches an expression in two interleaved ways and registers itself under
 * SymbolCatalog.CiNumericOrId. First, BindMatchFrame binds SymbolCatalog.X to the whole
 * expression, and AdjoinAndFilterMatches keeps that frame only when the function found under
 * SymbolCatalog.NumberQ, applied to X, gives a result other than Globals.FALSE. Second, a
 * GenericPromise with label 1 makes call run EvaluatePattern, which accepts a compound with
 * functor SymbolCatalog.AmpId and exactly one operand. smatch starts both from PairFrame.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	
	[global::System.Serializable]
	public class InterleavingPatternRule : Property
	{
		public Flowable EvaluateWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable nnCGf0 = null;
			nnCGf0 = this.AdjoinAndFilterMatches(this.BindMatchFrame(exp, cframe, env, globals), env, globals);
			return nnCGf0.interleave(new GenericPromise(this, 1, new object[]{exp, savedFrame, env, globals}));
		}
		
		public Flowable EvaluatePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchFunctorPattern(exp, cframe, env, globals);
		}
		
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
				return this.ValidateOperands(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ValidateOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only for a one-element operand list: (AmpId a) succeeds, while (AmpId) and
			// (AmpId a b) yield the empty stream. The operand itself is not bound.
			if (!(exp == Compound.nil?true:exp.cdr != Compound.nil))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable AdjoinAndFilterMatches(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable filtered;
			
			bool proceed = matchresult != KStream.theEmptyStream;
			if (!(proceed))
				return KStream.theEmptyStream;
			
			filtered = null;
			// Adjoining the match frame to env makes the binding of X visible to ApplyToEmptyList,
			// whose result decides whether the frame survives.
			filtered = this.ApplyToEmptyList(env.adjoin((Frame) matchresult), globals);
			proceed = filtered != KStream.theEmptyStream;
			if (!(proceed))
				filtered = KStream.theEmptyStream;
			else
			{
				proceed = filtered.isSingletonStream();
				// A result with several values is flatmapped through label 0 of call, which yields
				// the match frame once for each value that is not Globals.FALSE.
				if (!(proceed))
				{
					return filtered.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
				}
				else
				{
					// A single-value result is compared with Globals.FALSE directly: FALSE drops
					// the match, and anything else returns the original match frame.
					proceed = filtered != Globals.FALSE;
					if (!(proceed))
					{
						filtered = KStream.theEmptyStream;
					}
					else
					{
						filtered = matchresult;
					}
				}
			}
			
			return filtered;
		}
		
		public Flowable ApplyToEmptyList(Environment env, Globals globals)
		{
			// Applies the function under NumberQ to a one-element list made by crossCons of X's
			// value onto Compound.nil, passing null as the second argument.
			return env.lookupVariable(SymbolCatalog.NumberQ).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindMatchFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
			return cframe;
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch (label)
			{
				case 1: 
					return this.EvaluatePattern((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);

				
				case 0: 
					if (arg != Globals.FALSE)
					{
						return (Flowable) state[0];
					}
					return KStream.theEmptyStream;
				
			}
			return null;
		}
		public InterleavingPatternRule(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.CiNumericOrId;
			this.env.defineVariable(SymbolCatalog.CiNumericOrId, this);
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable nnCGf0 = null;
			Frame init_frame = PairFrame.nil;
			nnCGf0 = this.EvaluateWithPromise(exp, init_frame, env, globals);
			return nnCGf0;
		}
	}
}
