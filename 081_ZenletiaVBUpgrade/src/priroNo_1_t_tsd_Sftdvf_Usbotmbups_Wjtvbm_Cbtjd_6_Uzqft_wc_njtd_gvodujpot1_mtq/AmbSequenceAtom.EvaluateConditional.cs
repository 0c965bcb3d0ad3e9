/*
 * Matching and evaluation steps for a rule closure, each returning a stream of solution frames.
 * Most methods take an expression and the current frame and check it with
 * WfeHelper.wfeFunctorCheckExpression against a functor symbol. On success they hand its argument
 * list to a more specific matcher; on failure they return KStream.theEmptyStream. A successful
 * leaf match returns the unchanged frame as a single solution, so matching adds no bindings here.
 * Lists are walked by matching the first element and flat-mapping each resulting frame into a
 * GenericInternalFunction that carries the rest of the list, and two methods interleave a match
 * stream with a deferred GenericPromise. The remaining methods evaluate conditions and clauses
 * from environment variables, testing results against Globals.FALSE with ==.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
	public partial class AmbSequenceAtom: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
			

		/// <summary>
		/// Resolves a condition that must already be constant. A symbolic argument raises an error,
		/// and a non-FALSE constant is returned unchanged as its own result. A FALSE condition is
		/// not final: the result then depends on the value bound to EnumPredicateSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Symbolic conditions cannot be decided here, so evaluation stops with an exception
			// rather than yielding an empty stream.
			if (arg.symbolicP()) {
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"); }
			else if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
			
				// FALSE is matched with ==, so only the Globals.FALSE instance takes this branch.
				// Each solution of the enum predicate variable is flat-mapped into a
				// GenericInternalFunction that captures env and globals, so the final stream is
				// what that function yields per solution.
				return env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new object[]{env, globals}));
			}
			
			else {
			
				// Any other constant counts as a true result and is returned as the stream itself.
				return arg;
				
			}
		}
		

		/// <summary>
		/// Same checks as EvaluateConditional, but a FALSE condition is final. Globals.FALSE is
		/// returned directly and the enum predicate variable is never consulted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP()) {
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"); }
			else if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
			
				// Returning the shared FALSE instance keeps later == comparisons against
				// Globals.FALSE working.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				
			}
			
			else {
			
				// Non-FALSE constants pass through unchanged.
				return arg;
				
			}
		}
		

		/// <summary>
		/// Binds ConstValueSymbol in env and then chooses a result from that binding, so the two
		/// statements must stay in this order. The value comes from GetValueFromEnumMemberSymbol
		/// when the head of ConstPredicateSymbol's value is FALSE, and from GetConstValueSymbol
		/// otherwise. Both are applied to a one-element list holding the ParamSymbol value.
		/// forceAllSolutions is then called on what defineVariable returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, (env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ?
					env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) :
					env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Holds the chosen branch's stream until it is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __return;
			// IntegerPredicateSymbol is applied to the freshly bound ConstValueSymbol. Any head
			// other than FALSE selects GetSetAttrSymbol on that value. A FALSE head selects
			// ForceTypeSymbol instead, with a two-element list: the TypeSymbol function applied to
			// CompoundRule87, followed by the ParamSymbol value. CompoundRule87 is built once as
			// the one-element list of VbFileAttribute, cached in VbConstantMappings, and reused
			// afterwards.
			__return = ((env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ?
					env.lookupVariable(RuleSymbols.GetSetAttrSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) :
					env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule87 != null ? VbConstantMappings.CompoundRule87 : VbConstantMappings.CompoundRule87 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.VbFileAttribute, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// The stream from whichever branch ran is returned; the definition above has already
			// been made in env.
			return __return;
		}
		

		/// <summary>
		/// Merges two solution streams for the same expression. The first comes from
		/// EvaluateHeadForm; the second is wrapped in a GenericPromise and passed to interleave, so
		/// it is not built when this method runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The incoming frame is kept in its own local so the promise captures the frame this
			// call started with.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __temp_returnCode_20 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __temp_returnCode_21 = null;
			// EvaluateHeadForm yields either the frame itself or the empty stream.
			__temp_returnCode_21 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.EvaluateHeadForm(exp, cframe, env, globals);
			// The promise gets the expression, the saved frame, env and globals, which is
			// everything needed to produce the second stream later.
			return (__temp_returnCode_21).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 29, new object[]{exp, __temp_returnCode_20, env, globals}));
		}
		

		/// <summary>
		/// A constant test on a whole expression rather than on an argument list. The frame is
		/// returned only when exp is equalp to ArchiveAttributeValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(VbConstantMappings.ArchiveAttributeValue)) {
				// Any other expression is a failed match, so no solutions are produced.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			
			else {
				// The frame itself is the single solution, unchanged.
				return cframe;
				
			}
		}
		

		/// <summary>
		/// Delegates to EvaluateFunctorCall with the same arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.EvaluateFunctorCall(exp, cframe, env, globals);
		}
		

		/// <summary>
		/// Delegates to EvaluateListForm with the same arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.EvaluateListForm(exp, cframe, env, globals);
		}
		

		/// <summary>
		/// Accepts only expressions that pass the functor check for DotSymbol. exp is reassigned to
		/// the check's result, so a null result means no match and the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) {
				// The checked expression is treated as a Compound; its cdr, the arguments after
				// the functor, goes to EvaluateArgumentList.
				return this.EvaluateArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
				}
			
			else {
				// Failure of the functor check yields no solutions rather than an error.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// Walks a non-empty argument list. The first element must match through
		/// EvaluateOperandChain, and each frame that match produces is flat-mapped into a
		/// GenericInternalFunction holding the remaining tail, env and globals. An empty list
		/// yields the empty stream, so at least one argument is required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// If the first element fails, flatmap has no frames to pass on and the tail is
				// never examined.
				return this.EvaluateOperandChain(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[]{exp.cdr, env, globals}));
				}
			
			else {
				// nil is compared by reference with Compound.nil.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// Accepts a list with exactly one element and matches it through EvaluateOperand2. For (x)
		/// the test is non-nil with a nil cdr and passes; both () and (x y) fall through to the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// Only the single element is matched; there is no tail to carry on.
				return this.EvaluateOperand2(exp.car, cframe, env, globals);
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// The element must pass the functor check for IdSymbol. Its arguments then go to
		/// MatchEmptyOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				// The cast is valid only because the check returned non-null.
				return this.MatchEmptyOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// Succeeds only when the list has exactly one element and that element is equalp to
		/// VbArchive. An empty list, a longer list or a different element all give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbConstantMappings.VbArchive))) {
				// A match adds no bindings; the current frame is the single solution.
				return cframe;
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// Same IdSymbol check as EvaluateOperand2, but the arguments are then required to be
		/// VbFileAttribute via MatchKeywordTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				// The cast to Compound relies on the non-null check result.
				return this.MatchKeywordTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// Exactly one argument, equalp to VbFileAttribute, lets the frame through; any other shape
		/// yields nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbConstantMappings.VbFileAttribute))) {
				// Success keeps the frame unchanged.
				return cframe;
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// DotSymbol check as in EvaluateFunctorCall, but the arguments go to EvaluateRestArguments
		/// instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) {
				// Only the part after the functor is passed on.
				return this.EvaluateRestArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// Like EvaluateArgumentList, but the first element is matched with
		/// EvaluatePrimaryArgument. Frames from that match are flat-mapped with a function carrying
		/// the remaining tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The GenericInternalFunction receives the tail, env and globals, but not the
				// frame. The frame reaches it through flatmap, one per solution.
				return this.EvaluatePrimaryArgument(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[]{exp.cdr, env, globals}));
				}
			
			else {
				// An empty argument list matches nothing.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// Exactly-one-element guard, the same shape as EvaluateSingleArgument, leading to
		/// EvaluateArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOnlyArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// The lone element is matched directly.
				return this.EvaluateArgument(exp.car, cframe, env, globals);
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// The element must pass the IdSymbol functor check before its arguments are compared with
		/// VbArchive.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				// The cast relies on the non-null check result.
				return this.MatchNullaryKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// Same rule as MatchEmptyOperand: a single argument equalp to VbArchive, otherwise no
		/// solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNullaryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbConstantMappings.VbArchive))) {
				// The frame passes through unchanged.
				return cframe;
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// Matches a nested DotSymbol form, so an argument can itself be a dotted list whose
		/// elements are walked by EvaluateArgumentPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePrimaryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) {
				// The nested form's arguments become the list to walk.
				return this.EvaluateArgumentPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// First-element-then-tail walk, with EvaluateOperandForm matching the head. Each frame it
		/// yields is flat-mapped with a function that holds the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// An empty stream from the head match ends the walk without touching the tail.
				return this.EvaluateOperandForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[]{exp.cdr, env, globals}));
				}
			
			else {
				// A nested dotted form with no arguments yields nothing.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// Exactly-one-element guard leading to EvaluateTerminalOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// The lone element is matched as an IdSymbol form.
				return this.EvaluateTerminalOperand(exp.car, cframe, env, globals);
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// The IdSymbol form's arguments must be exactly VbFileAttribute, checked by
		/// MatchSingleKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTerminalOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				// The cast relies on the non-null check result.
				return this.MatchSingleKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// A single argument equalp to VbFileAttribute yields the frame; anything else yields
		/// nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbConstantMappings.VbFileAttribute))) {
				// No bindings are added on success.
				return cframe;
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// IdSymbol form whose single argument must be Vba, the only matcher here that tests for
		/// that constant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				// The cast relies on the non-null check result.
				return this.MatchAlternateKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// A one-element list equalp to Vba passes; an empty, longer or different list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbConstantMappings.Vba))) {
				// The frame is returned as the only solution.
				return cframe;
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// First branch of EvaluateInterleaved: an IdSymbol form whose single argument must be
		/// VbArchive.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
				// The cast relies on the non-null check result.
				return this.MatchTailKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Exactly one argument equalp to VbArchive, otherwise the empty stream.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbConstantMappings.VbArchive))) {
				return cframe;
				}
			
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		

		/// <summary>
		/// Same interleaving scheme as EvaluateInterleaved, with z160443 producing the first
		/// stream. The second stream is deferred in a GenericPromise that captures the original
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFrameSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The frame is saved before the first call so the promise captures it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __temp_returnCode_20 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __temp_returnCode_21 = null;
			// The result is cast to Flowable so interleave can be called on it.
			__temp_returnCode_21 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.z160443(exp, cframe, env, globals);
			// The promise receives exp, the saved frame, env and globals.
			return (__temp_returnCode_21).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 23, new object[]{exp, __temp_returnCode_20, env, globals}));
		}
		

		/// <summary>
		/// Constant test on the whole expression: only a value equalp to FourValue yields the
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(VbConstantMappings.FourValue)) {
				// Every other value is a failed match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			
			else {
				// The unchanged frame is the single solution.
				return cframe;
				}
		}
		

		/// <summary>
		/// Delegates to EvaluateFrameFunctor with the same arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFrameBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.EvaluateFrameFunctor(exp, cframe, env, globals);
		}
		

		/// <summary>
		/// Delegates to z160455 with the same arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFrameCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.z160455(exp, cframe, env, globals);
		}
		

		/// <summary>
		/// DotSymbol functor check; when it passes, the arguments after the functor are handed to
		/// z160461.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFrameFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) {
				// The cast relies on the check returning non-null.
				return this.z160461(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
				}
			
			else {
				// A failed check yields no solutions.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
		}
		
	}
}
