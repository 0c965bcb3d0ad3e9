/*
 * Matches s-expression patterns against a frame of bindings. Each method returns either the frame
 * (possibly with new bindings) on success, KStream.theEmptyStream on failure, or a stream built by
 * flatmap. The *Form methods ask WfeHelper whether the expression has a given functor and, if so,
 * pass the argument list after the head to the matching *Args or Bind* method. Multi-argument
 * forms match the first argument directly and hand the remaining arguments, env and globals to a
 * GenericInternalFunction continuation, selected by its numeric code. MatchBindingArgs binds
 * SymbolX and then keeps or drops that frame based on the predicate that ResolveMatchResult runs.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
	[System.Serializable]
	public partial class PatternClosureAtom : ClosureAtom {
				/// <summary>
				/// A failed functor check produces the empty stream, not null, so callers can
				/// always flatmap or compare the result against KStream.theEmptyStream.
				/// </summary>
				public Flowable MatchLiteralForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			Sexp exp0;
			if ((exp0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
				return MatchLiteralArgs(((Compound)exp0).cdr, cframe, env, globals);
			} else {
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLiteralArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			// Succeeds only when there is exactly one argument and it is equalp to
			// VbRuntimeNames.Name. For example, (Name) passes, while () and (Name x) fail. No
			// binding is added; the incoming frame is returned as-is.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbRuntimeNames.Name))) {
				return cframe;
			} else {
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			Sexp exp0;
			if ((exp0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
				return MatchSequenceArgs(((Compound)exp0).cdr, cframe, env, globals);
			} else {
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSequenceArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil)) {
				Flowable matchresult = MatchPairForm(exp.car, cframe, env, globals);
				// Code 3 selects the continuation that goes on with exp.cdr for each frame
				// produced by matching the first element. An empty argument list fails, so a
				// sequence needs at least one element.
				return matchresult.flatmap(new GenericInternalFunction(
									this,
									3,
									new object[]{
										exp.cdr,
										env,
										globals
									}
								));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ParseSingleElement(Compound exp, Frame cframe, Environment env, Globals globals){
			// The negated test means "exactly one element": car present and cdr nil. This same
			// one-element check recurs in the other Parse* and Bind* methods below.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchSingleElementForm(exp.car, cframe, env, globals);
			} else {
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleElementForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			Sexp exp0;
			if ((exp0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
				return MatchSingleElementArgs(((Compound)exp0).cdr, cframe, env, globals);
			} else {
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleElementArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				// The single argument is cast to Flowable and bound under FontString. A car that
				// is not Flowable would throw an InvalidCastException here.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FontString, ((Flowable)exp.car)));
				return cframe;
			} else {
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			Sexp exp0;
			if ((exp0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
				return MatchPairArgs(((Compound)exp0).cdr, cframe, env, globals);
			} else {
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil)) {
				Flowable matchresult = MatchBindingForm(exp.car, cframe, env, globals);
				// Same chaining as MatchSequenceArgs, but with continuation code 2 and
				// MatchBindingForm as the matcher for the first element.
				return matchresult.flatmap(new GenericInternalFunction(
									this,
									2,
									new object[]{
										exp.cdr,
										env,
										globals
									}
								));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ParseLeadingElement(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchLeadingElementForm(exp.car, cframe, env, globals);
			} else {
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLeadingElementForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			Sexp exp0;
			if ((exp0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
				return BindLeadingElement(((Compound)exp0).cdr, cframe, env, globals);
			} else {
			return KStream.theEmptyStream;
			}
		}
		public Flowable BindLeadingElement(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				// Binds the sole ParamListType argument under ColumnIndex.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ColumnIndex, ((Flowable)exp.car)));
				return cframe;
			} else {
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			Sexp exp0;
			if ((exp0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
				return MatchBindingArgs(((Compound)exp0).cdr, cframe, env, globals);
			} else {
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchBindingArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil)) {
				// The order matters: SymbolX is bound first, so the predicate in
				// ResolveMatchResult sees that value. Only frames that survive the predicate reach
				// continuation code 1.
				Flowable matchresult = ResolveMatchResult(AddFirstBinding(exp.car, cframe, env, globals), env, globals);
				return matchresult.flatmap(new GenericInternalFunction(
									this,
									1,
									new object[]{
										exp.cdr,
										env,
										globals
									}
								));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				// Binds SymbolY to the one element; two or more elements fail.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, ((Flowable)exp.car)));
				return cframe;
			} else {
			return KStream.theEmptyStream;
			}
		}
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals){
			// Failure propagates without calling the predicate.
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			Flowable truth = null;
			// The frame is adjoined to env so that RunMatchClauses can resolve SymbolX from it.
			// The cast assumes a non-empty matchresult is a Frame, which holds for the
			// AddFirstBinding result.
			truth = RunMatchClauses(env.adjoin(((Frame)matchresult)), globals);
			if (truth == KStream.theEmptyStream) {
				truth = KStream.theEmptyStream;
			} else {
			// A singleton result is treated as a boolean: Globals.FALSE rejects the frame, and any
			// other value accepts it by returning the original frame rather than the predicate's
			// value.
			if (truth.isSingletonStream()) {
			if (truth != Globals.FALSE) {
				truth = matchresult;
			} else {
				truth = KStream.theEmptyStream;
			}
			} else {
				// For a multi-value predicate result, continuation code 0 is applied to each
				// value, carrying the original frame along.
				truth = truth.flatmap(new GenericInternalFunction(
									this,
									0,
									new object[]{
										matchresult
									}
								));
			}
			}
			return truth;
		}
		public Flowable RunMatchClauses(Environment env, Globals globals){
			// Looks up the predicate stored under IsExpressionTruedbgridToComponentOne and applies
			// it to a one-element list holding SymbolX's value, passing null as the third
			// argument.
			return (env.lookupVariable(SymbolCatalog.IsExpressionTruedbgridToComponentOne)).apply(((env.lookupVariable(SymbolCatalog.SymbolX)).crossCons(Compound.nil)), null, globals);
		}
		public Flowable AddFirstBinding(Sexp exp, Frame cframe, Environment env, Globals globals){
			// Binds the whole expression, not its parts, under SymbolX.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, ((Flowable)exp)));
			return cframe;
		}
		public Flowable MatchDoubleBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			Sexp exp0;
			if ((exp0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
				return MatchTwoBindingArgs(((Compound)exp0).cdr, cframe, env, globals);
			} else {
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTwoBindingArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			// Requires exactly two arguments. The first is bound to SymbolX and the second to
			// SymbolY, so (a b) yields X=a and Y=b, while one or three arguments fail.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
