/*
 * Implements four rewrite rules as one closure. apply picks a rule by closureid, matches the
 * argument list against a fixed shape and binds the matched parts in a fresh frame. It then
 * evaluates the rule body in the closure's environment extended by that frame; each body builds
 * its result by looking up and applying functions such as IfOperator. Matching is written in
 * continuation style: each matcher returns a frame, a stream of frames, or KStream.theEmptyStream
 * for no match. Multi-step matches chain through flatmap and interleave, using
 * GenericInternalFunction or GenericPromise objects that call back into call with a numeric label
 * and a state array, so each label must agree with the state layout built where it is chosen. When
 * no shape matches, apply fails, returns a bare symbol unchanged, or throws, depending on the
 * expression it was given.
 */
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
	/// <summary>
	/// Serializable closure whose behaviour is fixed by closureid; getcopy rebinds the same rule to
	/// another environment.
	/// </summary>
	[Serializable]
	public class QueryClosure4:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for closureid 3. It needs at least two arguments: the first is bound to
		/// TypenameParam, and the second must be a CaseMarker form, which EvaluateFunctorHead takes
		/// apart. Each frame that survives is passed through label 5 to ExpandConjunctionTail with
		/// the arguments after the second. Example: (t (CaseMarker (DefaultMarker) s) x y) gives
		/// TypenameParam=t, Stat=s, UnreachableCases=[x y]. Fewer than two arguments gives
		/// theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame retVal9 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				bool _b_3 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (!(_b_3))
				{
					retVal9 = retVal9.addBinding(new Binding(VbSymbolAtoms.TypenameParam, (Flowable) exp.car));
					exp = exp.cdr;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				// A second argument is required; with only the typename present the match fails.
				_b_3 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (!(_b_3))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable output9;
					// Label 5 in call resumes at ExpandConjunctionTail; the state order (remaining
					// arguments, env, globals) must match the casts there.
					int label = 5;
					object[] state = new object[3];
					state[0] = exp.cdr;
					state[1] = env;
					state[2] = globals;
					output9 = EvaluateFunctorHead(exp.car, retVal9, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
					return output9;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
		}
		/// <summary>
		/// Last step of the closureid 3 match; it cannot fail, since the segment covers whatever
		/// arguments remain, including none.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConjunctionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddConjunctionSegment(exp, exp, cframe, env, globals);
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddConjunctionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// UnreachableCases becomes a SegmentAtom spanning exp up to the list end, so a body
			// could splice it with crossAppend instead of consing it as one element.
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.UnreachableCases, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts the form only when WfeHelper.wfeFunctorCheckExpression confirms it is headed by
		/// CaseMarker, then continues with the elements after that marker; anything else is no
		/// match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker)) != null)
				return EvaluateArgumentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires at least one element inside the CaseMarker form. The first must be a bare
		/// DefaultMarker form, checked by EvaluateCheckedHead, and the rest go through label 4 to
		/// BindSingleArgument.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable output9;
				int label = 4;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				output9 = EvaluateCheckedHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
				return output9;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element and binds Stat to it; an empty list, or
		/// one whose cdr is not nil, fails. For (CaseMarker (DefaultMarker) s) it sees (s).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Stat, (Flowable) exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches only a DefaultMarker-headed form, and ReturnFrameIfEnded then rejects it if it
		/// carries any argument, so (DefaultMarker) passes and (DefaultMarker z) does not.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.DefaultMarker)) != null)
				return ReturnFrameIfEnded(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the incoming frame itself when nothing is left in the list; otherwise no match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEnded(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closureid 3: applies ToResArrow to a one-element list holding the value bound to
		/// Stat; the other bindings from the match are not read.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryOnEmptyFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.Stat).crossCons((Flowable) Compound.nil), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 2, with the same outer shape as ExpandConjunction. The first
		/// argument becomes TypenameParam, and the second must be a CaseMarker form whose contents
		/// are split by InterleaveSolutions. Through label 2 the arguments after the second are
		/// bound as RestCases. Example: (t (CaseMarker a b c) d) gives TypenameParam=t,
		/// Conditions=[a b], StatementName=c, RestCases=[d].
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame retVal9 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				bool _b_3 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (!(_b_3))
				{
					retVal9 = retVal9.addBinding(new Binding(VbSymbolAtoms.TypenameParam, (Flowable) exp.car));
					exp = exp.cdr;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				_b_3 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (!(_b_3))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable output9;
					// Label 2 leads back to ExpandDisjunctionTail; state holds the arguments after
					// the CaseMarker form, then env and globals.
					int label = 2;
					object[] state = new object[3];
					state[0] = exp.cdr;
					state[1] = env;
					state[2] = globals;
					output9 = EvaluateDisjunctionHead(exp.car, retVal9, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
					return output9;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
		}
		/// <summary>
		/// Final step of the closureid 2 match; it always succeeds, binding RestCases to everything
		/// left, possibly nothing.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandDisjunctionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddDisjunctionSegment(exp, exp, cframe, env, globals);
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddDisjunctionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.RestCases, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Same CaseMarker gate as EvaluateFunctorHead, but the contents go to the segment splitter
		/// instead of the default-case checks.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunctionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker)) != null)
				return ExpandDisjunctionRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the split with the segment start and the current position both at the first
		/// element, so Conditions begins empty.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandDisjunctionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveSolutions(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Splits the list into a segment Conditions (from iseg up to exp) and a final element
		/// bound as StatementName. The loop advances exp one cell at a time and widens the segment,
		/// and BindLastSolution succeeds only when one element is left. So for (a b c) it fails at
		/// (a b c) and (b c), then binds Conditions=[a b] and StatementName=c. An empty list never
		/// matches. The result is interleaved with a promise that resumes after the match point,
		/// which yields nothing further.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame as it was before Conditions is bound, so a search resumed through
			// label 1 adds its own Conditions binding instead of stacking a second one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame randomincoming = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpresult;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable output9;
			// The segment object is bound once and then changed through setEnd, so the frame
			// returned on success sees the end position reached at that moment.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segex = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Conditions, segex));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((tmpresult = BindLastSolution(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 1 state holds the match position, the segment start, the frame before
					// binding, env and globals; call resumes with state[0].cdr.
					int label = 1;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = randomincoming;
					state[3] = env;
					state[4] = globals;
					output9 = tmpresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, label, state));
					return output9;
				}
				// Moving one cell further widens Conditions by one element.
				exp = exp.cdr;
				segex.setEnd(exp);
			}
			
			// Reached only when exp is nil, where BindLastSolution fails, so running out of
			// elements gives theEmptyStream.
			return BindLastSolution(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same exactly-one-element test as BindSingleArgument, but binds StatementName to that
		/// element.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastSolution(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.StatementName, (Flowable) exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closureid 2, run in the environment that holds the match bindings. It first
		/// defines CompareExp as GetTypeNameCompareExp applied to the Conditions segment passed as
		/// a single argument, forcing all solutions before CompareExp is read. When CompareExp is
		/// not null it rewrites StatementName. It then wraps StatementName with ToResArrow as
		/// ResStatement and returns an IfOperator call.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(VbSymbolAtoms.CompareExp, env.lookupVariable(VbSymbolAtoms.GetTypeNameCompareExp).apply(env.lookupVariable(VbSymbolAtoms.Conditions).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
				// limitexp2 is the negation of IsNull on CompareExp: FALSE when IsNull answers
				// anything other than FALSE, TRUE otherwise.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable limitexp2;
				if ((object) env.lookupVariable(VbSymbolAtoms.IsNull).apply(env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons((Flowable) Compound.nil), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable limit2;
					limit2 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					limitexp2 = limit2;
				}
				else
					limitexp2 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable limitreturn2;
				// Only a non-null CompareExp leads to rewriting StatementName; otherwise
				// limitreturn2 is just TRUE and StatementName keeps the matched value.
				if ((object) limitexp2.getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeNameCall;
					// The one-element (TypeNameAtom) list is built on first use and cached in
					// VisualBasicTokens.CompoundSlot02, so later runs reuse that same Compound.
					if ((object) VisualBasicTokens.CompoundSlot02 != null)
						typeNameCall = VisualBasicTokens.CompoundSlot02;
					else
					{
						typeNameCall = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicTokens.TypeNameAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						VisualBasicTokens.CompoundSlot02 = typeNameCall;
					}
					// StatementName becomes GetTypedStatement applied to two arguments. The first
					// is an EqualsEqualsMarker comparison against CompareExp of a CallMarker call,
					// whose callee is IdMarker of (TypeNameAtom) and whose argument list is
					// ParamListMarker of TypenameParam. The second is the old StatementName, read
					// before setVariable stores the new value.
					limitreturn2 = env.setVariable(VbSymbolAtoms.StatementName, env.lookupVariable(VbSymbolAtoms.GetTypedStatement).apply(env.lookupVariable(VbSymbolAtoms.EqualsEqualsMarker).apply(env.lookupVariable(VbSymbolAtoms.CallMarker).apply(env.lookupVariable(VbSymbolAtoms.IdMarker).apply(typeNameCall, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ParamListMarker).apply(env.lookupVariable(VbSymbolAtoms.TypenameParam).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons((Flowable) Compound.nil)), null, globals));
				}
				else
					limitreturn2 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				
				// All solutions of the rewrite result, or of TRUE, are forced before StatementName
				// is read again for ResStatement.
				limitreturn2.forceAllSolutions();
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(VbSymbolAtoms.ResStatement, env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
				// Result: IfOperator applied to the condition from
				// SwitchTypenameConditionsToIfCondition(TypenameParam, Conditions spliced), then
				// ResStatement, then the spliced else part. The else part is
				// ConvertTypeNameCasesToElseif(TypenameParam, RestCases spliced) when
				// IsEmptySegment answers FALSE for RestCases; otherwise it is NopOperator called
				// with no arguments.
				return env.lookupVariable(VbSymbolAtoms.IfOperator).apply(env.lookupVariable(VbSymbolAtoms.SwitchTypenameConditionsToIfCondition).apply(env.lookupVariable(VbSymbolAtoms.TypenameParam).crossCons(env.lookupVariable(VbSymbolAtoms.Conditions).crossAppend((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ResStatement).crossCons((((object) env.lookupVariable(VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(VbSymbolAtoms.RestCases).crossCons((Flowable) Compound.nil), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(VbSymbolAtoms.ConvertTypeNameCasesToElseif).apply(env.lookupVariable(VbSymbolAtoms.TypenameParam).crossCons(env.lookupVariable(VbSymbolAtoms.RestCases).crossAppend((Flowable) Compound.nil)), null, globals) : env.lookupVariable(VbSymbolAtoms.NopOperator).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossAppend((Flowable) Compound.nil))), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 1. It needs at least two arguments: the first is bound to
		/// TypenameParam and the second to UnexpectedCase, and all remaining ones, possibly none,
		/// go into the Cases segment. Example: (t u c1 c2) gives Cases=[c1 c2]; (t) fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame retVal9 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				bool _b_3 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (!(_b_3))
				{
					retVal9 = retVal9.addBinding(new Binding(VbSymbolAtoms.TypenameParam, (Flowable) exp.car));
					exp = exp.cdr;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				_b_3 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (!(_b_3))
				{
					// The second argument becomes UnexpectedCase; without it the rule fails.
					retVal9 = retVal9.addBinding(new Binding(VbSymbolAtoms.UnexpectedCase, (Flowable) exp.car));
					exp = exp.cdr;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				return AddPairSegment(exp, exp, retVal9, env, globals);
		}
		/// <summary>
		/// Cannot fail; Cases spans exp to the list end.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPairSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Cases, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of closureid 1: ConvertTypenameSwitchToIf applied to TypenameParam followed by the
		/// Cases elements spliced in; UnexpectedCase is not read.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProjectSegmentQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.ConvertTypenameSwitchToIf).apply(env.lookupVariable(VbSymbolAtoms.TypenameParam).crossCons(env.lookupVariable(VbSymbolAtoms.Cases).crossAppend((Flowable) Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 0: exactly one argument, bound to TypenameParam; zero arguments,
		/// or two or more, fail.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame retVal9 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					retVal9 = retVal9.addBinding(new Binding(VbSymbolAtoms.TypenameParam, (Flowable) exp.car));
					return retVal9;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
		}
		/// <summary>
		/// Body of closureid 0 calls SeqOperator with no arguments and does not read the
		/// TypenameParam binding.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProduceEmptyFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.SeqOperator).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created in this class. Labels 5, 4 and 2 continue a match with the frame in arg; label 1
		/// resumes the segment split; labels 6, 3 and 0 run a rule body for one frame. Each case
		/// casts the state entries in the order they were stored where the label was chosen. An
		/// unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
			switch (label)
			{
				
				case 6 : 
					// The head frame of arg is adjoined to the inherited env, and the result
					// passes through the static InternalFunction.addjoinresult field, which is
					// read right after being set.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					output = RunQueryOnEmptyFrame(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				// arg is the frame produced by the match so far; state is (remaining list, env,
				// globals).
				case 5 : 
					output = ExpandConjunctionTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Continues after the DefaultMarker check with the elements that follow it inside
				// the CaseMarker form.
				case 4 : 
					output = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Per-frame body for closureid 2 when apply is given CallXOperator.
				case 3 : 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					output = RunAssertion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				// Binds the arguments after the CaseMarker form as RestCases.
				case 2 : 
					output = ExpandDisjunctionTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Resumes the split past the position where StatementName last matched, starting
				// again from the frame before Conditions was bound.
				case 1 : 
					output = InterleaveSolutions(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				// Per-frame body for closureid 1.
				case 0 : 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					output = ProjectSegmentQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
			}
			return output;
		}
		/// <summary>
		/// Selects which rule apply runs (3, 2, 1 or 0); set by the constructor and carried over by
		/// getcopy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env is passed to the base ClosureAtom; cid picks the rule.
		/// </summary>
		public QueryClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the rule chosen by closureid on args. If the matcher yields a result and exp is not
		/// CallXOperator, only the head frame is used and the body runs once in env extended by it.
		/// With CallXOperator, every frame is flat-mapped through the body. Closureid 0 always uses
		/// the head frame. When the matcher returns theEmptyStream, the outcome depends on exp, as
		/// below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tryoutput = null;
			bool boolval;
			object[] state;
			
			switch (closureid)
			{
				
				// Rule (typename (CaseMarker (DefaultMarker) stat) . rest), rewritten to
				// ToResArrow of stat.
				case 3 : 
					tryoutput = ExpandConjunction(args, env, globals);
					boolval = tryoutput != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (boolval)
					{
						boolval = exp != VbSymbolAtoms.CallXOperator;
						if (boolval)
						{
							// Only the first matching frame is used; any later frames are not
							// evaluated.
							output = RunQueryOnEmptyFrame(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tryoutput.getHead())), globals);
						}
						else
						{
							// Label 6 maps each frame through RunQueryOnEmptyFrame; state holds
							// only globals, because env comes from the closure.
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapped;
							int label = 6;
							state = new object[1];
							state[0] = globals;
							mapped = tryoutput.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
							output = mapped;
						}
					}
					
					break;
				
				// Rule (typename (CaseMarker conditions... statement) . rest), rewritten to an
				// IfOperator form; see RunAssertion.
				case 2 : 
					tryoutput = ExpandDisjunction(args, env, globals);
					boolval = tryoutput != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (boolval)
					{
						boolval = exp != VbSymbolAtoms.CallXOperator;
						if (boolval)
						{
							output = RunAssertion(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tryoutput.getHead())), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapped;
							int label = 3;
							state = new object[1];
							state[0] = globals;
							mapped = tryoutput.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
							output = mapped;
						}
					}
					
					break;
				
				// Rule (typename unexpected . cases), rewritten through ConvertTypenameSwitchToIf.
				case 1 : 
					tryoutput = BindPairArguments(args, env, globals);
					boolval = tryoutput != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (boolval)
					{
						boolval = exp != VbSymbolAtoms.CallXOperator;
						if (boolval)
						{
							output = ProjectSegmentQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tryoutput.getHead())), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapped;
							int label = 0;
							state = new object[1];
							state[0] = globals;
							mapped = tryoutput.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, label, state));
							output = mapped;
						}
					}
					
					break;
				
				// Rule with a lone typename argument. There is no CallXOperator branch, so the
				// body runs once on the head frame.
				case 0 : 
					tryoutput = BindSingleFrame(args, env, globals);
					boolval = tryoutput != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (boolval)
					{
						output = ProduceEmptyFrame(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tryoutput.getHead())), globals);
					}
					
					break;
				
			}
			// Only a failed match reaches these fallbacks, since the test is on tryoutput; an
			// empty body result is returned as it is.
			boolval = tryoutput == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (boolval)
			{
				// Under CallXOperator, a failed match is an ordinary failure and is returned as
				// theEmptyStream.
				boolval = exp == VbSymbolAtoms.CallXOperator;
				if (boolval)
				{
					output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A plain symbol is given back unchanged.
					boolval = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (boolval)
					{
						output = exp;
					}
					else
					{
						// Any other expression is reported as outside the language through
						// OutOfTheLanguageException carrying exp.
						throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
					}
				}
			}
			return output;
		}
		/// <summary>
		/// Same rule bound to another environment; the null globals is not stored by the
		/// constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure4(closureid, env, null);
		}
	} 
}
