/*
 * Runs one of four pattern-match routines, chosen by an integer id, and turns their stream of
 * binding frames into a result. apply matches the arguments and then either evaluates a follow-up
 * routine in the environment extended by the first frame, or, when the call expression is
 * CallXOperator, flat-maps that routine over every frame. The flat-map step builds
 * GenericInternalFunction objects that carry this closure, a numeric label and a state array;
 * these lead back into call, which dispatches on the label and casts the state slots to the types
 * that label expects. getcopy rebinds the same id to another environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	public partial class FlowClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the branch taken in apply; the switch there handles ids 0 through 3.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only the id is stored here; the environment is passed to the base ClosureAtom.
		/// </summary>
		public FlowClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp decides how many solutions are used: CallXOperator flat-maps every matching frame,
		/// and any other expression uses only the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable tmpresult = null;
			bool cmpres = false;
			Flowable result = null;
			switch(closureid)
			{
				case 3: 
					result = MatchWordRemainder(args, env, globals);
					// The empty stream is a shared sentinel, so reference equality is enough to
					// detect "no match".
					cmpres = (result == KStream.theEmptyStream);
					if(! (cmpres))
					{
						
						cmpres = (exp == SymbolCatalog.CallXOperator);
						if(! (cmpres))
						{
							// Only the head frame is adjoined, so later matches are dropped. For
							// example, if the match yields frames f1 and f2, the remainder is
							// evaluated in env extended by f1 only.
							tmpresult = EvaluateWordRemainder(env.adjoin((Frame)result.getHead()), globals);
						}
						else
						{
							// Label 33 in call adjoins each frame and evaluates the remainder, so
							// every frame produces its own results.
							tmpresult = result.flatmap(new GenericInternalFunction(this, 33, new object[]{globals}));
						}
					}
		break;
				case 2: 
					// Unlike the other ids, id 2 has no CallXOperator branch and always evaluates
					// with the head frame only.
					result = MatchJWordRemainder(args, env, globals);
					cmpres = (result == KStream.theEmptyStream);
					if(! (cmpres))
					{
						tmpresult = EvaluateJWordRemainder(env.adjoin((Frame)result.getHead()), globals); // evaluate the expression in the extended environment
					}
		break;
				case 1: 
					result = EvaluateSequence(args, env, globals);
					cmpres = (result == KStream.theEmptyStream);
					if(! (cmpres))
					{
						cmpres = (exp == SymbolCatalog.CallXOperator);
						if(! (cmpres))
						{
							tmpresult = BuildCallForm(env.adjoin((Frame)result.getHead()), globals);
						}
						else
						{
							tmpresult = result.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
						}
					}
		break;
				case 0: 
					result = EvaluateRoot(args, env, globals);
					cmpres = (result == KStream.theEmptyStream);
					if(! (cmpres))
					{
						cmpres = (exp == SymbolCatalog.CallXOperator);
						if(! (cmpres))
						{
							tmpresult = ResolveBindingVariable(env.adjoin((Frame)result.getHead()), globals);
						}
						else
						{
							tmpresult = result.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
						}
					}
		break;
}
			// This fallback runs when the match found nothing. For CallXOperator it yields the
			// empty stream, a plain symbol comes back unchanged, and any other expression raises
			// OutOfTheLanguageException.
			if(result == KStream.theEmptyStream)
			{
					if((exp == SymbolCatalog.CallXOperator))
					{
						return KStream.theEmptyStream;
					}
					else if(exp is SymbolAtom)
					{
						return exp;
					}
					else
						throw new OutOfTheLanguageException(exp);
			}
			return tmpresult;
		}
		/// <summary>
		/// Copies keep the branch id but close over the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FlowClosure(closureid, env, null);
		}
		/// <summary>
		/// Resumes a suspended match step. The label fixes the layout of state and the meaning of
		/// arg. For example, label 27 expects state to be [Compound, Compound, Environment,
		/// Globals] and arg to be a Frame. A mismatched layout fails at the casts.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable tmpresult = null;
			bool cmpres;
			switch(label)
			{
				case 33: 
					// The extended environment is written to a field accessed through the
					// InternalFunction class, and labels 2 and 7 overwrite the same field. It is
					// read back immediately, before any other label can change it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					tmpresult = EvaluateWordRemainder(InternalFunction.addjoinresult,(Globals)(state[0]));
					break ;
				case 32: 
					tmpresult = MatchRemainderBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break ;
				case 31:
					// Labels 31, 14, 10 and 8 act as filters. When arg is the FALSE object, the
					// step yields the empty stream and drops this branch. Any other value passes
					// through the Flowable captured in state[0].
					cmpres = (arg == Globals.FALSE);
					if(! cmpres)
					{
						tmpresult = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break ;
				case 30: 
					tmpresult = MatchRestBinding((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 29: 
					// Labels 29, 4, 3 and 0 take their frame from state[1] rather than from arg,
					// so the incoming arg is ignored.
					tmpresult = MatchWordStart((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break ;
				case 28:
					// Only the tail (cdr) of the first captured compound is passed on, which
					// advances past its head element.
					tmpresult = BindStringSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break ;
				case 27:
					// Unlike most labels, this one carries two compounds in state; the frame comes
					// from arg.
					tmpresult = EvaluateSequence((Compound)state[0], (Compound)state[1], (Frame)(arg), (Environment)state[2], (Globals)state[3]);
					break ;
				case 26: 
					tmpresult = MatchOptionalForm((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 25:
					tmpresult = MatchGuardForm((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 24: 
					tmpresult = MatchCaseForm((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 23:
					tmpresult = MatchBackwardRemainder((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 22:
					tmpresult = MatchNewRest((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 21: 
					tmpresult = MatchWordDefinition((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 20:
					tmpresult = MatchNewRestElement((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 19: 
					tmpresult = MatchSingleElement((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 18: 
					tmpresult = MatchSegmentAll((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 17:
					tmpresult = MatchWrappedSingle((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 16: 
					tmpresult = MatchSegmentTail((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 15: 
					tmpresult = MatchTailSingle((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 14:
					cmpres = (arg == Globals.FALSE);
					if(! cmpres)
					{
						tmpresult = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break ;
				case 13:
					tmpresult = MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)(arg), (Environment)state[2], (Globals)state[3]);
					break ;
				case 12:
					tmpresult = MatchAltSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)(arg), (Environment)state[2], (Globals)state[3]);
					break ;
				case 11: 
					tmpresult = BindNamedValue((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 10: 
					cmpres = (arg == Globals.FALSE);
					if(! cmpres)
					{
						tmpresult = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break ;
				case 9: 
					tmpresult = BindRemainder((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 8: 
					cmpres = (arg == Globals.FALSE);
					if(! cmpres)
					{
						tmpresult = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break ;
				case 7: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					tmpresult = BuildCallForm(InternalFunction.addjoinresult,(Globals)(state[0]));
					break ;
				case 6: 
					tmpresult = MatchSingleBinding((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 5: 
					tmpresult = BindVariable((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 4: 
					tmpresult = MatchKeywordFirst((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break ;
				case 3: 
					tmpresult = MatchKeywordThird((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break ;
				case 2: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					tmpresult = ResolveBindingVariable(InternalFunction.addjoinresult,(Globals)(state[0]));
					break ;
				case 1: 
					tmpresult = BindVariableTail((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break ;
				case 0: 
					tmpresult = MatchKeywordFifth((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break ;
}
			return tmpresult ;
		}
	}
}
