/*
 * Runs a hand-built pattern matcher over list-shaped expressions and records a definition when a
 * lookup yields a matching pair. EvaluateNotQuery looks up a pair under ShapeName and
 * LibraryTypes, stores it as Definition, and passes it to EvaluateQueryBody unless IsNull says it
 * is null. The two entry points, EvaluateQueryBody and EvaluateRuleBody, each start a match with
 * an empty PairFrame and drop to Compound.nil when nothing matches. Each matcher level checks a
 * head symbol with WfeHelper.wfeFunctorCheckExpression, then checks how many elements follow it. A
 * failed match returns KStream.theEmptyStream, and a successful one returns the Frame itself as
 * its single result. Multi-element lists go through flatmap continuations, which
 * GenericInternalFunction selects by the codes 103 to 106.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5
{
	public partial class QueryClosure3 : ClosureAtom
	{
		/// <summary>
		/// The lookup result is stored in the environment as Definition so that both the IsNull
		/// test and EvaluateQueryBody read the same value.
		/// </summary>
		public Flowable EvaluateNotQuery(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(MigrationSymbols.Definition, env.lookupVariable(MigrationSymbols.GetHashMultPair).apply(((Sexp) SExpressionAtoms.ShapeName).crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			// Only a head equal to Globals.FALSE counts as non-null; any other head ends the query
			// early with TRUE and skips the body.
			if(env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.Definition).crossCons((Flowable) Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				return Globals.TRUE;
			}
			return EvaluateQueryBody(env, globals);
		}
		public Flowable EvaluateQueryBody(Environment env, Globals globals)
		{
			// Only the head of Definition is matched, so any later elements of the stored value
			// are not looked at here.
			Sexp exp = env.lookupVariable(MigrationSymbols.Definition).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// A match succeeds when the result is anything other than the empty stream; its head
			// is then the Frame that holds Module and TheDefinition.
			if((result = MatchPatternFrame(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame puts TheDefinition in scope for the PutHashMultiple call
				// below.
				env = env.adjoin((Frame) result.getHead());
				// Calls PutHashMultiple with four arguments: ShapeType, StringAppend of
				// VirtualPrefix and ShapeType, LibraryTypes, and the matched TheDefinition.
				return env.lookupVariable(MigrationSymbols.PutHashMultiple).apply(env.lookupVariable(MigrationSymbols.ShapeType).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Sexp) SExpressionAtoms.VirtualPrefix).crossCons(env.lookupVariable(MigrationSymbols.ShapeType).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons(env.lookupVariable(MigrationSymbols.TheDefinition).crossCons((Flowable) Compound.nil)))), null, globals);
			}
			else
			{
				result = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// The head must be Epair; its argument list then goes to BindPatternPair.
		/// </summary>
		public Flowable MatchPatternFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.Epair)) != null)
			{
				return BindPatternPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments. For example (m d) binds Module to m and TheDefinition to
		/// d, while (m) or (m d e) gives the empty stream.
		/// </summary>
		public Flowable BindPatternPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Module, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.TheDefinition, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The head must be RubyObjectAmpersand; the matching of the arguments is then done by
		/// EvaluateConjunctionTail.
		/// </summary>
		public Flowable EvaluateConjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.RubyObjectAmpersand)) != null)
			{
				return EvaluateConjunctionTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first element is matched by EvaluateDisjunction. Each frame that comes out is passed
		/// to continuation 106, together with the remaining elements, env and globals. An empty
		/// argument list fails rather than matching.
		/// </summary>
		public Flowable EvaluateConjunctionTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable s1segs = EvaluateDisjunction(exp.car, cframe, env, globals);
				QueryClosure3 thisz = this;
				int subrdisp = 106;
				object[] rcenv = new object[] {exp.cdr, env, globals};
				return s1segs.flatmap(new GenericInternalFunction(thisz, subrdisp, rcenv));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first element is bound as ControlArrayName, and everything after it is handed on as
		/// a segment. An empty list gives the empty stream.
		/// </summary>
		public Flowable ExtendFrameWithSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ControlArrayName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentFrame3(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The remaining elements, which may be nil, are wrapped in a SegmentAtom and bound as
		/// ControlArrayInfoRest; the iseg argument is not read.
		/// </summary>
		public Flowable BindSegmentFrame3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.ControlArrayInfoRest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The head must be TypeAmpersand, and the arguments are checked by
		/// EvaluateDisjunctionTail.
		/// </summary>
		public Flowable EvaluateDisjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.TypeAmpersand)) != null)
			{
				return EvaluateDisjunctionTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Expects exactly (ControlArraySuffix x) and passes x to EvaluateDisjunctionBranch. A
		/// different first element, a missing x, or a third element makes the match fail.
		/// </summary>
		public Flowable EvaluateDisjunctionTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// test2 is true when the list is empty or its first element is not ControlArraySuffix,
			// and both of those cases reject the match.
			bool test2 = exp == Compound.nil || !exp.car.equalp((Sexp) SExpressionAtoms.ControlArraySuffix);
			if(!test2)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After the marker is consumed, exactly one element must remain; zero or two or more
			// fail.
			test2 = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if(!test2)
			{
				return EvaluateDisjunctionBranch(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The head must be TypeDotKeyword; its arguments go on to EvaluateDisjunctionBranchTail.
		/// </summary>
		public Flowable EvaluateDisjunctionBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.TypeDotKeyword)) != null)
			{
				return EvaluateDisjunctionBranchTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first element must satisfy EvaluateAssertion. Every frame it yields then flows into
		/// continuation 105 together with the remaining elements, env and globals.
		/// </summary>
		public Flowable EvaluateDisjunctionBranchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable s1segs = EvaluateAssertion(exp.car, cframe, env, globals);
				QueryClosure3 thisz = this;
				int subrdisp = 105;
				object[] rcenv = new object[] {exp.cdr, env, globals};
				return s1segs.flatmap(new GenericInternalFunction(thisz, subrdisp, rcenv));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a list of exactly one element and checks that element with EvaluateUniqueSpec.
		/// </summary>
		public Flowable EvaluateUniqueQuery(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateUniqueSpec(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The head must be IdAmpersand, and its arguments are then checked by
		/// CheckUniqueSolutions.
		/// </summary>
		public Flowable EvaluateUniqueSpec(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.IdAmpersand)) != null)
			{
				return CheckUniqueSolutions(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for the single-element list (ShapeName), comparing with equalp, and then
		/// returns cframe unchanged as its one solution.
		/// </summary>
		public Flowable CheckUniqueSolutions(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) SExpressionAtoms.ShapeName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The head must be IdAmpersand; its arguments are checked against VbNamespaceName.
		/// </summary>
		public Flowable EvaluateAssertion(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.IdAmpersand)) != null)
			{
				return CheckAssertionSolutions(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for the single-element list (VbNamespaceName) and adds no bindings, so
		/// cframe passes through unchanged.
		/// </summary>
		public Flowable CheckAssertionSolutions(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) SExpressionAtoms.VbNamespaceName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts from a fresh empty frame rather than a caller's frame, and binds Element only
		/// when the list has exactly one element.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame step2 = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				step2 = step2.addBinding(new Binding(MigrationSymbols.Element, exp.car));
				return step2;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateRuleQuery(Environment env, Globals globals)
		{
			return EvaluateRuleBody(env, globals);
		}
		/// <summary>
		/// Mirrors EvaluateQueryBody, but it matches the head of Element and returns Element as it
		/// is seen in the extended environment.
		/// </summary>
		public Flowable EvaluateRuleBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(MigrationSymbols.Element).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// As in EvaluateQueryBody, a non-empty result means its head is the frame that gets
			// adjoined.
			if((result = MatchRuleHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable(MigrationSymbols.Element);
			}
			else
			{
				result = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// The head must be RubyObjectAmpersand, and its clauses are matched by
		/// EvaluateRuleClauses.
		/// </summary>
		public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.RubyObjectAmpersand)) != null)
			{
				return EvaluateRuleClauses(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Like EvaluateConjunctionTail, except that the first element goes through
		/// EvaluateRuleAlternative and the continuation code is 104.
		/// </summary>
		public Flowable EvaluateRuleClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable s1segs = EvaluateRuleAlternative(exp.car, cframe, env, globals);
				QueryClosure3 thisz = this;
				int subrdisp = 104;
				object[] rcenv = new object[] {exp.cdr, env, globals};
				return s1segs.flatmap(new GenericInternalFunction(thisz, subrdisp, rcenv));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the whole list, not just a tail, as the ControlArrayInfoRest segment.
		/// </summary>
		public Flowable BindRuleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindRuleSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.ControlArrayInfoRest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The head must be TypeAmpersand, and the arguments are checked by
		/// EvaluateRuleAlternativeTail.
		/// </summary>
		public Flowable EvaluateRuleAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.TypeAmpersand)) != null)
			{
				return EvaluateRuleAlternativeTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Has the same shape rule as EvaluateDisjunctionTail: the arguments must be
		/// (ControlArraySuffix x), with x passed to EvaluateRuleBranch.
		/// </summary>
		public Flowable EvaluateRuleAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test2 = exp == Compound.nil || !exp.car.equalp((Sexp) SExpressionAtoms.ControlArraySuffix);
			if(!test2)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test2 = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if(!test2)
			{
				return EvaluateRuleBranch(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The head must be TypeDotKeyword, and its arguments are matched by
		/// EvaluateRuleBranchTail.
		/// </summary>
		public Flowable EvaluateRuleBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.TypeDotKeyword)) != null)
			{
				return EvaluateRuleBranchTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first element is matched by EvaluateForm, and each resulting frame continues through
		/// code 103 with the rest of the list.
		/// </summary>
		public Flowable EvaluateRuleBranchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable s1segs = EvaluateForm(exp.car, cframe, env, globals);
				QueryClosure3 thisz = this;
				int subrdisp = 103;
				object[] rcenv = new object[] {exp.cdr, env, globals};
				return s1segs.flatmap(new GenericInternalFunction(thisz, subrdisp, rcenv));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one element and checks it with EvaluateRuleOperandCheck; an empty or
		/// longer list fails.
		/// </summary>
		public Flowable EvaluateRuleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateRuleOperandCheck(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The head must be IdAmpersand, and its arguments are then checked by
		/// CheckRuleOperandSolutions.
		/// </summary>
		public Flowable EvaluateRuleOperandCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.IdAmpersand)) != null)
			{
				return CheckRuleOperandSolutions(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the same single-element list (ShapeName) as CheckUniqueSolutions and returns
		/// cframe without adding bindings.
		/// </summary>
		public Flowable CheckRuleOperandSolutions(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) SExpressionAtoms.ShapeName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
