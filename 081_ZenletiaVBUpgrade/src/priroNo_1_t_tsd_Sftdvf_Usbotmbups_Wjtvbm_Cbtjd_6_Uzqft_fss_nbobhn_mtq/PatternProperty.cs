/*
 * Matches an expression whose functor is the UpgradeTodoKeyword and returns either a binding frame
 * or the empty stream. smatch starts from an empty PairFrame, and MatchFunctorArguments checks the
 * functor before handing the argument list to MatchEachArgument. That method threads a frame
 * through the arguments one at a time. When a step yields several frames, the rest of the walk
 * resumes through call with label 0, once for each frame.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
	
	[System.Serializable]
	public class PatternProperty:Property
	{
		/// <summary>
		/// WfeHelper returns null to reject an expression whose functor does not fit. In that case
		/// the match fails with the empty stream; otherwise only the argument list (the cdr) is
		/// matched.
		/// </summary>
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.UpgradeTodoKeyword)) != null ? MatchArguments(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}
		
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchEachArgument(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// iseg is carried unchanged so a continuation can resume with the same arguments.
		/// </summary>
		public Flowable MatchEachArgument(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable rexp = null;
			// initframe holds the running frame while cframe keeps the caller's starting frame.
			Frame initframe = cframe;
			while (exp != Compound.nil)
			{
				if ((rexp = PassThroughFrame(exp.car, initframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = (Compound) exp.cdr;
					// A single result is unwrapped and the loop continues directly, so no
					// continuation is needed.
					if (rexp.isSingletonStream())
					{
						initframe = (Frame) rexp.getHead();
					}					
					else
					{
						// Branches over every frame in the stream: label 0 re-enters this method
						// with the remaining arguments, with each frame passed as cframe.
						return rexp.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// exp is non-nil here, so FinishMatch yields the empty stream.
					return FinishMatch(exp, cframe, env, globals);
				}
			}			
			return FinishMatch(exp, cframe, env, globals);
		}
		
		public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when every argument was consumed.
		/// </summary>
		public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}			
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable rexp = null;
			switch (label)
			{
				
				case 0: 
					rexp = MatchEachArgument((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				}
			return rexp;
		}
		
		public PatternProperty(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.UpgradeTodos;
			// Each new instance joins the UpgradeTodos binding in the environment it is given.
			e.defineVariable(SymbolCatalog.UpgradeTodos, this);
		}
		
		/// <summary>
		/// A match always begins from the empty PairFrame.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable rexp = null;
			Frame cframe = (Frame) PairFrame.nil;
			rexp = MatchFunctorArguments(exp, cframe, env, globals);
			return rexp;
		}
	}
}
