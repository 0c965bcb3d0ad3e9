/*
 * Matches forms against fixed functor patterns and returns solutions as streams of binding frames.
 * The shared empty stream stands for failure, and a single Frame stands for one solution.
 * TestSatisfiable and TestNegatedQuery read a variable from the environment and turn a match into
 * Globals.TRUE or FALSE. RunRuleQuery tries each split point of a segment, adopts the first
 * solution frame into the environment and copies the captured segments back into variables. A list
 * of subforms is matched left to right by flatmapping the first element's solutions into a
 * continuation, and alternatives are merged lazily with interleave; each continuation is a
 * GenericInternalFunction or GenericPromise holding this object, a numeric code and an argument
 * array whose order the receiver of that code relies on.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
	public partial class FlatmapClosureAtom : ClosureAtom
	{
		public Flowable TestSatisfiable(Environment env, Globals globals)
		{
			// Only the head of the variable's value is matched. The search starts from the empty
			// frame PairFrame.nil, so no earlier bindings take part.
			Sexp exp = env.lookupVariable(SymbolCatalog.Loop).getHead();
			Flowable tempFlowable = null;
			Frame tempFrame = PairFrame.nil;
			// Any result other than theEmptyStream counts as success. A match returns the frame
			// itself, and that frame is compared against the empty stream by reference.
			if (((tempFlowable = this.EvaluateAssertionArgs(exp, tempFrame, env, globals)) != KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				tempFlowable = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		public Flowable EvaluateAssertionArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means exp lacks the AmpWhile functor. Otherwise the returned value is
			// treated as a Compound, and its cdr holds the arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpWhile)) != null)
			{
				return EvaluateAssertionBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateAssertionBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAssertionSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindAssertionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// W is bound to a segment running from the first argument to the end of the list, so
			// every argument after the functor is captured, even when there are none.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.W, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable TestNegatedQuery(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.Loop).getHead();
			Flowable tempFlowable = null;
			Frame tempFrame = PairFrame.nil;
			// Uses the same success test as TestSatisfiable, but the pattern is an AmpDo form
			// whose first argument must be an AmpDoUntil form.
			if (((tempFlowable = this.EvaluateNegatedForm(exp, tempFrame, env, globals)) != KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				tempFlowable = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		public Flowable EvaluateNegatedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDo)) != null)
			{
				return EvaluateNegatedConjuncts(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateNegatedConjuncts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An AmpDo form with no arguments fails outright rather than matching trivially.
			if (exp != Compound.nil)
			{
				// Each solution frame from the first argument goes to the code-31 continuation,
				// which receives the remaining arguments, env and globals in that order. Its
				// results are joined through flatmap.
				Flowable flatMapResult = this.EvaluateDisjunctForm(exp.car, cframe, env, globals);
				FlatmapClosureAtom tempThis = this;
				int tempFunctionCode = 31;
				object[] tempFunctionArgs = new object[3];
				tempFunctionArgs[0] = exp.cdr;
				tempFunctionArgs[1] = env;
				tempFunctionArgs[2] = globals;
				return flatMapResult.flatmap(new GenericInternalFunction(tempThis, tempFunctionCode, tempFunctionArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable WrapNegatedSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNegatedSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindNegatedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// D captures the arguments from exp to the end of the list.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.D, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateDisjunctForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDoUntil)) != null)
			{
				return EvaluateDisjunctBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateDisjunctBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDisjunctSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindDisjunctSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// U captures everything after the AmpDoUntil functor.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.U, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable RunRuleQuery(Environment env, Globals globals)
		{
			// S1 must hold a SegmentAtom; any other value produces the empty list result below.
			Sexp exp = env.lookupVariable(SymbolCatalog.S1).getHead();
			Flowable tempFlowable = null;
			Frame tempFrame = PairFrame.nil;
			if (((tempFlowable = this.ResolveRuleSegment(exp, tempFrame, env, globals)) != KStream.theEmptyStream))
			{
				// Only the first solution is used. Its bindings are adjoined to the environment
				// before the captured segments are copied out.
				env = env.adjoin((Frame)tempFlowable.getHead());
				return ForceRuleSolutions(env, globals);
			}
			else
			{
				tempFlowable = PairFrame.nil;
				// Failure returns Compound.nil, not Globals.FALSE, so callers see an empty list.
				return Compound.nil;
			}
		}
		public Flowable ForceRuleSolutions(Environment env, Globals globals)
		{
			// S1 is overwritten with the prefix captured in X1, and forceAllSolutions is called on
			// what setVariable returns. OutLoop1 then receives the clauses captured in X2. X1 and
			// X2 are only reachable here because RunRuleQuery adjoins the solution frame first.
			env.setVariable(SymbolCatalog.S1, env.lookupVariable(SymbolCatalog.X1)).forceAllSolutions();
			return env.setVariable(SymbolCatalog.OutLoop1, env.lookupVariable(SymbolCatalog.X2));
		}
		public Flowable ResolveRuleSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ResolveRuleBody(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ResolveRuleBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveRuleClauses(exp, exp, cframe, env, globals);
		}
		public Flowable InterleaveRuleClauses(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame toEvaluateFrame = cframe;
			Flowable clauseResult = null;
			// targetSegment is a single object already bound under X1 in cframe, so moving its end
			// with setEnd changes what X1 covers without adding a new binding. For (a b c): X1
			// first covers nothing; if matching at (a b c) fails, exp becomes (b c) and X1 covers
			// (a); after that, exp becomes (c) and X1 covers (a b).
			SegmentAtom targetSegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.X1, targetSegment));
			while (exp != Compound.nil)
			{
				// Tries to match the clause sequence starting at the current split point.
				bool conditionalResult = ((clauseResult = EvaluateClauseSequence(exp, cframe, env, globals)) != KStream.theEmptyStream);
				if (conditionalResult)
				{
					Flowable flatMapResult = clauseResult;
					FlatmapClosureAtom tempThis = this;
					int tempFunctionCode = 30;
					object[] tempFunctionArgs = new object[5];
					tempFunctionArgs[0] = exp;
					tempFunctionArgs[1] = iseg;
					tempFunctionArgs[2] = toEvaluateFrame;
					tempFunctionArgs[3] = env;
					tempFunctionArgs[4] = globals;
					// On the first split that matches, its solutions are interleaved with a
					// code-30 promise. The promise holds the current position, the segment start
					// and the frame from before X1 was added, so later splits are tried lazily
					// instead of in this loop.
					return flatMapResult.interleave(new GenericPromise(tempThis, tempFunctionCode, tempFunctionArgs));
				}
				else
				{
					exp = exp.cdr;
					targetSegment.setEnd(exp);
				}
			}
			// Reached only after every split has failed. At that point exp is nil, so this call
			// returns the empty stream.
			return EvaluateClauseSequence(exp, cframe, env, globals);
		}
		public Flowable EvaluateClauseSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Alternatives for the first element are produced first. The code-29 continuation
				// receives each resulting frame together with the rest of the list.
				Flowable flatMapResult = this.InterleaveQueryAlternatives(exp.car, cframe, env, globals);
				FlatmapClosureAtom tempThis = this;
				int tempFunctionCode = 29;
				object[] tempFunctionArgs = new object[3];
				tempFunctionArgs[0] = exp.cdr;
				tempFunctionArgs[1] = env;
				tempFunctionArgs[2] = globals;
				return flatMapResult.flatmap(new GenericInternalFunction(tempThis, tempFunctionCode, tempFunctionArgs));
			}
			else
			{
				// An empty sequence fails, so at least one element must match.
				return KStream.theEmptyStream;
			}
		}
		public Flowable WrapRuleClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleClauseSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRuleClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// X2 captures the elements from exp to the end of the list.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.X2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable InterleaveQueryAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame toEvaluateFrame = cframe;
			Flowable beginResult = null;
			// EvalBeginForm supplies the first solutions. The code-28 promise holds the same form
			// and the frame from before them, so further alternatives can be produced on demand
			// and merged by interleave.
			beginResult = this.EvalBeginForm(exp, cframe, env, globals);
			Flowable flatMapResult = beginResult;
			FlatmapClosureAtom tempThis = this;
			int tempFunctionCode = 28;
			object[] tempFunctionArgs = new object[4];
			tempFunctionArgs[0] = exp;
			tempFunctionArgs[1] = toEvaluateFrame;
			tempFunctionArgs[2] = env;
			tempFunctionArgs[3] = globals;
			return flatMapResult.interleave(new GenericPromise(tempThis, tempFunctionCode, tempFunctionArgs));
		}
		public Flowable EvaluateLispValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateLispValueForm(exp, cframe, env, globals);
		}
		public Flowable EvaluateLispValueForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The expected shape is an AmpCallExplicit form with exactly one argument. That
			// argument must be an AmpCall form whose first argument is an AmpDot form.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCallExplicit)) != null)
			{
				return EvaluateLispValueArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateLispValueArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Zero arguments, or more than one, fails.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return EvaluateLispValueExpr(exp.car, cframe, env, globals);
			}
		}
		public Flowable EvaluateLispValueExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return EvaluateLispValueList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateLispValueList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first element is matched by EvaluateFirstForm. Each resulting frame
				// continues at code 27 with the rest of the list.
				Flowable flatMapResult = EvaluateFirstForm(exp.car, cframe, env, globals);
				FlatmapClosureAtom tempThis = this;
				int tempFunctionCode = 27;
				object[] tempFunctionArgs = new object[3];
				tempFunctionArgs[0] = exp.cdr;
				tempFunctionArgs[1] = env;
				tempFunctionArgs[2] = globals;
				return flatMapResult.flatmap(new GenericInternalFunction(tempThis, tempFunctionCode, tempFunctionArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The element here must be an AmpParamList form with no arguments. Code 26 carries
				// the list that follows it.
				Flowable flatMapResult = this.EvaluateIdentityForm(exp.car, cframe, env, globals);
				FlatmapClosureAtom tempThis = this;
				int tempFunctionCode = 26;
				object[] tempFunctionArgs = new object[3];
				tempFunctionArgs[0] = exp.cdr;
				tempFunctionArgs[1] = env;
				tempFunctionArgs[2] = globals;
				return flatMapResult.flatmap(new GenericInternalFunction(tempThis, tempFunctionCode, tempFunctionArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable WrapSequenceSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindLispSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindLispSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// StatPredicate captures the elements from exp to the end of the list.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.StatPredicate, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateIdentityForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return ReturnFrameIfEmpty2(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfEmpty2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the AmpParamList form had no arguments, and then returns the
			// frame unchanged.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
			{
				return EvaluateFirstArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool conditionalResult = (exp == Compound.nil);
			if (!conditionalResult)
			{
				// Nodelist is bound to the first argument, whatever it is, before the second
				// argument is checked. If a later check fails, this frame is dropped with the
				// empty result.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Nodelist, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Exactly one more argument must remain, so the AmpDot form takes two arguments in
			// all.
			conditionalResult = (exp == Compound.nil || exp.cdr != Compound.nil);
			if (!conditionalResult)
			{
				return EvaluateSecondForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				return ReturnFrameIfNotEqual(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfNotEqual(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only a one-argument AmpId form whose argument is equalp to ResetAtom. The
			// frame then passes through unchanged.
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(KeywordAtoms.ResetAtom))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
	}
}
