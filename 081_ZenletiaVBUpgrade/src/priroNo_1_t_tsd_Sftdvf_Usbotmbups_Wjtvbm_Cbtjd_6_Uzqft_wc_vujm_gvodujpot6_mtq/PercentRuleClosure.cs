/*
 * Applies one of four rewrite rules for expressions headed by the PercentSubtract functor, with
 * closureid choosing the rule. Each rule matches its single argument against a fixed shape, binds
 * pieces such as Exp1, Exp2, C1, C2, X and Y in a Frame, then builds a replacement from
 * environment lookups and passes it through SimplifyArithmeticExpression. apply runs the chosen
 * rule's matcher chain and evaluates the replacement either for the first match or, when exp is
 * SymbolCatalog.CallXOperator, for every match. Steps that may yield several frames hand the rest
 * of the work to GenericInternalFunction objects that carry a label and a state array, and the
 * stream calls back into call, which dispatches on that label. Failure is KStream.theEmptyStream,
 * always compared by reference.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	/// <summary>
	/// Serializable closure whose behaviour depends only on closureid; env, inherited from
	/// ClosureAtom, is the scope every replacement is evaluated in.
	/// </summary>
	[Serializable()]
	public class PercentRuleClosure : ClosureAtom
	{
		
		/// <summary>
		/// Rule selector for apply, in prefix form with %- for PercentSubtract and %+ for
		/// PercentAdd: 3 matches (%- X (%- X Y)), 2 matches (%- (%+ Exp1 C1) C2), 1 matches (%- (%-
		/// Exp1 C1) C2), 0 matches (%- (%- Exp1 Exp2) C1).
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Keeps only cid and env; the globals parameter is not stored, so getcopy can pass null
		/// for it.
		/// </summary>
		public PercentRuleClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// args is the argument list to match. exp is compared by reference with
		/// SymbolCatalog.CallXOperator to pick the mode: match all and return a stream, or use the
		/// first match only. If nothing matches, exp is also the fallback result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchresult = null;
			
			// Each case runs one rule's matcher from a fresh frame. The result is either a Frame
			// used as a one-element stream, or a stream of frames from a flatmap step.
			switch (closureid)
			{
				case 3: 
					matchresult = RunSelectClause(args, env, globals);
					// Reference comparison with the shared empty stream is how every matcher in
					// this class reports "no match".
					if (((object) matchresult != ((object) KStream.theEmptyStream)))
					{
						// Outside CallX mode only the first matching frame is used: getHead takes
						// it, and env.adjoin extends the closure's scope so the replacement can
						// look up the bound names.
						if (((object) exp != ((object) SymbolCatalog.CallXOperator)))
						{
							result = RunFinalJoin(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							// In CallX mode every matching frame is rewritten. Label 11 makes call
							// repeat the adjoin and RunFinalJoin for each frame, and globals
							// travels in state[0] because call receives no globals parameter.
							result = matchresult.flatmap(new GenericInternalFunction(this, 11, (new object[] { globals })));
						}
					}
					
					break;
				case 2: 
					matchresult = RunFromClause(args, env, globals);
					if (((object) matchresult != ((object) KStream.theEmptyStream)))
					{
						if (((object) exp != ((object) SymbolCatalog.CallXOperator)))
						{
							// Rule 2's replacement uses Exp1, C1 and C2 from the frame; see
							// BuildPairJoin.
							result = BuildPairJoin(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							// Label 10 is the CallX counterpart of the BuildPairJoin call above.
							result = matchresult.flatmap(new GenericInternalFunction(this, 10, (new object[] { globals })));
						}
					}
					
					break;
				case 1: 
					matchresult = RunSecondFrom(args, env, globals);
					if (((object) matchresult != ((object) KStream.theEmptyStream)))
					{
						if (((object) exp != ((object) SymbolCatalog.CallXOperator)))
						{
							result = BuildThirdJoin(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							// Label 6 runs BuildThirdJoin per frame, as in the branch above.
							result = matchresult.flatmap(new GenericInternalFunction(this, 6, (new object[] { globals })));
						}
					}
					
					break;
				case 0: 
					matchresult = RunFourthFrom(args, env, globals);
					if (((object) matchresult != ((object) KStream.theEmptyStream)))
					{
						if (((object) exp != ((object) SymbolCatalog.CallXOperator)))
						{
							result = BuildFinalJoin(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							// Label 2 runs BuildFinalJoin per frame, as in the branch above.
							result = matchresult.flatmap(new GenericInternalFunction(this, 2, (new object[] { globals })));
						}
					}
					
					break;
			}
			
			// A failed match is resolved here, after the switch. CallX mode yields the empty
			// stream, so callers that flatmap simply get no results. Otherwise a SymbolAtom exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException with exp as
			// its payload.
			if (((object) matchresult == ((object) KStream.theEmptyStream)))
			{
				if (((object) exp == ((object) SymbolCatalog.CallXOperator)))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Keeps the same rule but binds it to a new environment, which is then the scope for every
		/// lookup in the replacement builders.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PercentRuleClosure(closureid, env, null);
		}

		/// <summary>
		/// Resumes work queued by flatmap. Labels 11, 10, 6 and 2 evaluate a replacement for one
		/// matched frame. Labels 9, 5 and 1 continue matching the second outer operand. Labels 8,
		/// 7, 4, 3 and 0 filter frames by one result value of an IsNumber check. The layout of
		/// state depends on the label and must match where the GenericInternalFunction was built.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				// arg is a one-frame stream here, so getHead yields the Frame. The adjoined
				// environment is also stored in the static InternalFunction.addjoinresult field,
				// which the next such label overwrites.
				case 11: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = RunFinalJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 10: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildPairJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// state holds the remaining outer operands, env and globals, as set in
				// RunFromBindings; arg is the frame already holding Exp1 and C1, to which C2 is
				// added.
				case 9: 
					result = RunMatchClause((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// arg is one value from IsNumber(C2). Any value other than the FALSE object keeps
				// the frame in state[0]; FALSE drops it by returning the empty stream.
				case 8: 
					if (((object) arg != ((object) Globals.FALSE)))
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// Same filter as label 8, for the IsNumber(C1) check of rule 2 queued in
				// ApplyPairResult.
				case 7: 
					if (((object) arg != ((object) Globals.FALSE)))
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// Rule 1's counterpart of labels 11 and 10, evaluating BuildThirdJoin for one
				// frame.
				case 6: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildThirdJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// Continuation set in RunSecondBindings: completes rule 1 by binding C2 from the
				// last outer operand, with state laid out as for label 9.
				case 5: 
					result = RunSecondMatch((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Filter for IsNumber(C2) in rule 1, queued in ApplySecondResult.
				case 4: 
					if (((object) arg != ((object) Globals.FALSE)))
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// Filter for IsNumber(C1) in rule 1, queued in ApplyThirdResult.
				case 3: 
					if (((object) arg != ((object) Globals.FALSE)))
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// Rule 0's counterpart of the adjoin labels, evaluating BuildFinalJoin for one
				// frame.
				case 2: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildFinalJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// Continuation set in RunFourthBindings: completes rule 0 by binding C1 from the
				// last outer operand.
				case 1: 
					result = RunFourthMatch((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Filter for IsNumber(C1) in rule 0, queued in ApplyFourthResult.
				case 0: 
					if (((object) arg != ((object) Globals.FALSE)))
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// Rule 3 entry point. The argument list must hold exactly one expression; an empty list or
		/// one with two or more items fails before any binding is made.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSelectClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Matching starts from PairFrame.nil, so a frame built here holds only rule 3's
			// bindings.
			return RunSelectExpression(exp.car, cframe, env, globals);
		}
		
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression means the expression is headed by
		/// PercentSubtract. Only then is it cast to Compound and its operand list (cdr) matched
		/// further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSelectExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentSubtract)) != null))
			{
				return BindFirstItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds X to the first operand with no type check, then requires exactly one further
		/// operand. The outer PercentSubtract therefore needs exactly two operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The second operand must itself be a PercentSubtract expression; RunWhereExpression
			// checks this.
			return RunWhereExpression(exp.car, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWhereExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentSubtract)) != null))
			{
				return MatchPairFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The inner operand list must have exactly two items, and the first must be equalp to the
		/// X already bound. (%- a (%- a b)) matches with Y bound to b, while (%- a (%- c b)) fails.
		/// The frame itself is returned as the success value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				if (!cframe.getBinding(SymbolCatalog.XSymbol).firstValue().equalp(exp.car))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 3's replacement is SimplifyArithmeticExpression applied to the one-element list
		/// (Y); for (%- a (%- a b)) it receives (b). crossCons with Compound.nil builds that
		/// argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFinalJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.YSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Rule 2 entry point, with the same single-argument requirement and fresh frame as
		/// RunSelectClause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFromClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ResolveFromSource(exp.car, cframe, env, globals);
		}
		
		/// <summary>
		/// The outer expression must be headed by PercentSubtract before its operands are examined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFromSource(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentSubtract)) != null))
			{
				return RunFromBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first outer operand is matched to a stream of frames. Each frame then continues
		/// through label 9 with the remaining operands, so the bindings from the first operand
		/// reach RunMatchClause. An empty operand list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFromBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return ResolveSourceItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one operand must remain after the first, so the outer PercentSubtract has
		/// exactly two operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// C2 is bound first and then checked, so a non-number operand is still bound before
			// the guard rejects the frame.
			return ApplyMatchResult(BindMatchItem(exp.car, cframe, env, globals), env, globals);
		}
		
		/// <summary>
		/// Guard step: evaluates IsNumber on C2 in env extended with the candidate frame. An empty
		/// result rejects the frame. A single non-FALSE value keeps it, and a single FALSE rejects
		/// it. A result with several values is filtered per value through label 8, so the frame can
		/// be emitted once for each non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (((object) matchresult != ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				result = null;
				// Adjoining the candidate frame is what lets CallJoinFunction find C2; without it
				// the lookup would see only the closure's own scope.
				result = CallJoinFunction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if (((object) result == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A singleton result is compared directly, by reference, with Globals.FALSE.
					if (result.isSingletonStream())
					{
						if (((object) result != ((object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
						{
							result = matchresult;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						result = result.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult}));
					}
				}
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Evaluates IsNumber with the one-element list (C2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallJoinFunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Adds a C2 binding to the frame and returns the frame as a one-frame stream; there is no
		/// check here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// The first operand of rule 2 must be headed by PercentAdd, which separates it from rule
		/// 1, where it is headed by PercentSubtract.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSourceItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentAdd)) != null))
			{
				return RunPairBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Exp1 to the first PercentAdd operand without a check, then requires exactly one
		/// more, which becomes C1. The PercentAdd therefore has exactly two operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPairBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ApplyPairResult(BindPairItem(exp.car, cframe, env, globals), env, globals);
		}
		
		/// <summary>
		/// Same guard logic as ApplyMatchResult, but it tests C1 and filters multi-valued results
		/// through label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (((object) matchresult != ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				result = null;
				result = CallPairFunction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if (((object) result == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream())
					{
						if (((object) result != ((object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
						{
							result = matchresult;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						result = result.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult}));
					}
				}
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Evaluates IsNumber with the one-element list (C1).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallPairFunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Adds a C1 binding to the frame and returns it; the numeric check follows in
		/// ApplyPairResult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Rule 2's replacement, innermost first: MinusOp is applied to (C1 C2), PercentAdd is
		/// applied to Exp1 and that result, and the whole is simplified. For (%- (%+ a 5) 3) this
		/// is SimplifyArithmeticExpression of PercentAdd applied to a and MinusOp applied to (5 3).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PercentAdd).apply(env.lookupVariable(SymbolCatalog.Exp1).crossCons(env.lookupVariable(SymbolCatalog.MinusOp).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(env.lookupVariable(SymbolCatalog.C2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Rule 1 entry point, with the same single-argument requirement and fresh frame as the
		/// other rules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ResolveSecondSource(exp.car, cframe, env, globals);
		}
		
		/// <summary>
		/// The outer expression must be headed by PercentSubtract.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondSource(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentSubtract)) != null))
			{
				return RunSecondBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// As in RunFromBindings, each frame from the first operand continues through label 5 with
		/// the remaining operands, env and globals in state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return ResolveThirdSource(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one operand must remain; it becomes C2 and must pass the IsNumber check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ApplySecondResult(BindSecondItem(exp.car, cframe, env, globals), env, globals);
		}
		
		/// <summary>
		/// Same guard logic as ApplyMatchResult for C2, with label 4 filtering multi-valued
		/// results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (((object) matchresult != ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				result = null;
				result = CallSecondFunction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if (((object) result == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream())
					{
						if (((object) result != ((object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
						{
							result = matchresult;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						result = result.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult}));
					}
				}
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Evaluates IsNumber with the one-element list (C2) for rule 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallSecondFunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Adds a C2 binding to the frame carried in from the first operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// In rule 1 the first outer operand must itself be headed by PercentSubtract.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdSource(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentSubtract)) != null))
			{
				return RunThirdBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Exp1 without a check, then requires exactly one more operand, which becomes C1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunThirdBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ApplyThirdResult(BindThirdItem(exp.car, cframe, env, globals), env, globals);
		}
		
		/// <summary>
		/// Guard for C1 in rule 1, with label 3 filtering multi-valued results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (((object) matchresult != ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				result = null;
				result = CallThirdFunction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if (((object) result == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream())
					{
						if (((object) result != ((object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
						{
							result = matchresult;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						result = result.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult}));
					}
				}
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Evaluates IsNumber with the one-element list (C1) for rule 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallThirdFunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Adds a C1 binding for rule 1; the numeric check follows in ApplyThirdResult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Rule 1's replacement: PlusOp is applied to (C1 C2), PercentSubtract is applied to Exp1
		/// and that result, and the whole is simplified. For (%- (%- a 5) 3) this is
		/// SimplifyArithmeticExpression of PercentSubtract applied to a and PlusOp applied to (5
		/// 3).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildThirdJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PercentSubtract).apply(env.lookupVariable(SymbolCatalog.Exp1).crossCons(env.lookupVariable(SymbolCatalog.PlusOp).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(env.lookupVariable(SymbolCatalog.C2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Rule 0 entry point, with the same single-argument requirement and fresh frame as the
		/// other rules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFourthFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ResolveFourthSource(exp.car, cframe, env, globals);
		}
		
		/// <summary>
		/// The outer expression must be headed by PercentSubtract.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourthSource(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentSubtract)) != null))
			{
				return RunFourthBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// ResolveFifthSource yields a single frame or the empty stream, and flatmap with label 1
		/// continues matching the remaining operands from that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFourthBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return ResolveFifthSource(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one operand must remain after the first; it becomes C1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFourthMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object) exp == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ApplyFourthResult(BindFourthItem(exp.car, cframe, env, globals), env, globals);
		}
		
		/// <summary>
		/// Guard for C1 in rule 0, with label 0 filtering multi-valued results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFourthResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (((object) matchresult != ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				result = null;
				result = CallFourthFunction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if (((object) result == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream())
					{
						if (((object) result != ((object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
						{
							result = matchresult;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult}));
					}
				}
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Evaluates IsNumber with the one-element list (C1) for rule 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallFourthFunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Adds a C1 binding to the frame that already holds Exp1 and Exp2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// In rule 0 the first outer operand must itself be headed by PercentSubtract.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFifthSource(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentSubtract)) != null))
			{
				return RunFifthBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The inner operand list must have exactly two items. Exp1 takes the first without a
		/// check, and the second must satisfy the type check before it is bound as Exp2. Unlike
		/// rules 1 and 2, this step does no numeric guard and returns the frame directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFifthBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// AMHelper.isType tests the operand against the type named by
				// SymbolCatalog.RAdditiveOpEndingWithConstant, evaluated with env and globals. A
				// failed test rejects the whole match.
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RAdditiveOpEndingWithConstant, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 0's replacement simplifies twice. First PercentAdd is applied to Exp2 and C1 and
		/// simplified; then PercentSubtract is applied to Exp1 and that result, and the outer
		/// result is simplified. For (%- (%- a e) 3), with e passing the type check, this is
		/// Simplify(PercentSubtract of a and Simplify(PercentAdd of e and 3)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFinalJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PercentSubtract).apply(env.lookupVariable(SymbolCatalog.Exp1).crossCons(env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PercentAdd).apply(env.lookupVariable(SymbolCatalog.Exp2).crossCons(env.lookupVariable(SymbolCatalog.C1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
	}
}
