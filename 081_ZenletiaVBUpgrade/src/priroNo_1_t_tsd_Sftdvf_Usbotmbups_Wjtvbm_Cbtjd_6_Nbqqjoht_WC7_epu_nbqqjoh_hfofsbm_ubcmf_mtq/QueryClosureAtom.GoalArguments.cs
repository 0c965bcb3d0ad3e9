/*
 * Matches a goal expression against a few fixed list shapes and, for the shape that matches,
 * builds a replacement call expression from the captured parts. The matchers walk a compound list
 * one element at a time. Each captured part (SymbolX, SymbolY, SymbolZ) is added to a frame, and
 * cframe is reassigned from each addBinding result. On the first mismatch a matcher returns
 * KStream.theEmptyStream, and callers detect success by comparing against that sentinel by
 * reference. SolveGoalInEnvironment reads the Expression variable, tries its forms in a fixed
 * order and adjoins the first matching frame to the environment. It then hands off to a builder
 * that looks up operator closures by symbol and applies them to cons lists of arguments. Some
 * builders first define helper variables (Resx, StyleType) that the final expression reads, so
 * those definitions must come first.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
	using System;
	using System.Linq.Expressions;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
	using Zenletia.Kablok.Runtime.utils;
	using static Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
	public partial class QueryClosureAtom : ClosureAtom {
		/// <summary>
		/// Matches an argument list of exactly two elements. The first is bound to SymbolX without
		/// any check. The second must be an IdType form whose only argument equals Font. For (a (Id
		/// Font)) the result is the frame with SymbolX = a; for (a) or (a b c) it is the empty
		/// stream.
		/// </summary>
		public Flowable BindSingleArgument2(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			// After the first element is removed, exactly one element must remain: a nil rest
			// fails, and so does a rest with more than one element.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchSingleArgumentForm(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression yields null when exp is not headed by IdType; otherwise the
		/// reassigned exp is used as a Compound whose cdr holds the arguments.
		/// </summary>
		public Flowable MatchSingleArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
				return ExpectEndOfArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpectEndOfArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds only when the list has exactly one element and that element is equalp to
			// Font; the unchanged frame is returned as the success value.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbRuntimeNames.Font))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTwoArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
				return BindTwoArguments2(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTwoArguments2(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The length must be exactly 2: for (a b), SymbolX = a and SymbolY = b, while one or
			// three elements give the empty stream.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts from a fresh empty frame rather than a caller's frame and accepts exactly one
		/// argument, binding it to Expression, the variable that SolveGoalInEnvironment later
		/// reads.
		/// </summary>
		public Flowable BindGoalArgument(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable SolveGoal(Environment env, Globals globals) {
			return SolveGoalInEnvironment(env, globals);
		}
		public Flowable SolveGoalInEnvironment(Environment env, Globals globals) {
			// getHead takes the first value of the Expression variable, so only that one
			// expression is matched.
			Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// Forms are tried in the order fifth, fourth, third, and the first non-empty result
			// wins. Only the head frame of that match is adjoined, so any further alternative
			// bindings are ignored.
			if ((res = MatchFifthForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)res.getHead());
				// Builds DotMarker applied to two arguments: ArrowRes applied to SymbolX, and
				// IdMarker applied to the one-element list (Italic). That list is created once and
				// cached in VbRuntimeNames.PendingCompound61, which RunCollectedAlternatives
				// reuses.
				return env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound61 ?? (VbRuntimeNames.PendingCompound61 = new Compound(VbRuntimeNames.Italic, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else if ((res = MatchFourthForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)res.getHead());
				return SolveWithDefinedVariable(env, globals);
			}
			else if ((res = MatchThirdArgumentForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)res.getHead());
				return RunCollectedAlternatives(env, globals);
			}
			res = PairFrame.nil;
			// When no form matches, the goal yields nil rather than the empty stream.
			return Compound.nil;
		}
		/// <summary>
		/// First defines Resx as ArrowRes applied to SymbolX; both the branch below and
		/// ExecuteRuleBody read Resx, so this definition must come before them.
		/// </summary>
		public Flowable RunCollectedAlternatives(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolCatalog.Resx, env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Any head other than Globals.FALSE counts as true. In that case the result is
			// AssignOperator applied to the Dot/Id(Italic) access on Resx and to
			// ForceType(BooleanType(), SymbolZ); otherwise the rule-based path builds the value.
			if (env.lookupVariable(SymbolCatalog.IsOleFontToStdoleFont).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
				return env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.Resx).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound61 ?? (VbRuntimeNames.PendingCompound61 = new Compound(VbRuntimeNames.Italic, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.BooleanType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
				return ExecuteRuleBody(env, globals);
		}
		/// <summary>
		/// Runs two calls only for their effects and discards their forced results: UseRule on the
		/// rules manager with (BlockLower FontInstanceFromAssignment Resx), then GetClassRef on
		/// Helpers with (FontHelper). It then returns AssignOperator(Resx, Funcall(Dot(Resx,
		/// Id(Change)), NamedParameter(ItalicLower, ForceTypeDynamic(BooleanType(), SymbolZ)))).
		/// </summary>
		public Flowable ExecuteRuleBody(Environment env, Globals globals) {
			MUtils.the_sexecuting(SymbolCatalog.UseRule, env.lookupVariable(SymbolCatalog.SelectiveRulesManager)).apply(VbRuntimeNames.BlockLower.crossCons(VbRuntimeNames.FontInstanceFromAssignment.crossCons(env.lookupVariable(SymbolCatalog.Resx).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			MUtils.the_sexecuting(SymbolCatalog.GetClassRef, env.lookupVariable(SymbolCatalog.Helpers)).apply(VbRuntimeNames.PendingCompound65 ?? (VbRuntimeNames.PendingCompound65 = new Compound(VbRuntimeNames.FontHelper, Compound.nil)), null, globals).forceAllSolutions();
			// PendingCompound64 caches the (Change) argument list in the same way
			// PendingCompound61 caches (Italic).
			return env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.Resx).crossCons(env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.Resx).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound64 ?? (VbRuntimeNames.PendingCompound64 = new Compound(VbRuntimeNames.Change, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.NamedParameter).apply(VbRuntimeNames.ItalicLower.crossCons(env.lookupVariable(SymbolCatalog.ForceTypeDynamic).apply(env.lookupVariable(SymbolCatalog.BooleanType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matches the third form: a form headed by AmpersandEqualsMarker whose arguments begin
		/// with a Dot head form.
		/// </summary>
		public Flowable MatchThirdArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandEqualsMarker)) != null) {
				return FlatMapSubgoals(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must pass MatchHeadForm. Every frame it yields is sent through
		/// flatmap to a delayed internal function that carries the remaining arguments, env and
		/// globals, so the rest of the list is matched once per head match. An empty argument list
		/// fails.
		/// </summary>
		public Flowable FlatMapSubgoals(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				{
					QueryClosureAtom This = this;
					// Capturing this in a local gives the continuation object the instance it
					// calls back into.
					return MatchHeadForm(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)This, 38, new object[] { exp.cdr, env, globals }));
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one remaining element and binds it to SymbolZ, which
		/// RunCollectedAlternatives, ExecuteRuleBody and SolveWithDefinedVariable read; zero or
		/// several elements give the empty stream.
		/// </summary>
		public Flowable BindFinalArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
				return BindHeadArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one element for SymbolX and then exactly one more, which must be an
		/// IdType form; for (a (Id Italic)) this yields SymbolX = a.
		/// </summary>
		public Flowable BindHeadArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			else {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				exp = exp.cdr;
			}
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchArgumentForm(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
				return ExpectEmptyArgumentTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape as ExpectEndOfArguments, but the single argument must equal Italic instead of
		/// Font.
		/// </summary>
		public Flowable ExpectEmptyArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbRuntimeNames.Italic))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// StyleType must be defined before the call below reads it. The result is
		/// FontTruedbgridPropChange applied to five arguments: SymbolX, ColumnIndex, ArrowRes
		/// applied to SymbolZ, ItalicLower and StyleType.
		/// </summary>
		public Flowable SolveWithDefinedVariable(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolCatalog.StyleType, ClassifyQueryKind(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.FontTruedbgridPropChange).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.ColumnIndex).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(Compound.nil), null, globals).crossCons(VbRuntimeNames.ItalicLower.crossCons(env.lookupVariable(SymbolCatalog.StyleType).crossCons(Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Maps the first value of FontString to a style name by exact equalp comparison: Font
		/// gives Style, HeadFont gives HeadingStyle and FooterFont gives FooterStyle. Any other
		/// value throws OutOfTheLanguageException instead of returning the empty stream, so
		/// SolveWithDefinedVariable never goes on with an undefined StyleType.
		/// </summary>
		public Flowable ClassifyQueryKind(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(SymbolCatalog.FontString).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// Each matcher is given an empty frame and returns it on success. Because success is
			// tested by reference against theEmptyStream, even an empty frame counts as a match.
			if ((res = MatchFirstKind(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				return VbRuntimeNames.Style;
			}
			else if ((res = MatchSecondKind(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				return VbRuntimeNames.HeadingStyle;
			}
			else if ((res = MatchThirdKind(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				return VbRuntimeNames.FooterStyle;
			}
			else {
				throw new OutOfTheLanguageException(VbRuntimeNames.MatchCaseFlag);
			}
		}
		/// <summary>
		/// The three kind matchers bind nothing: each compares the whole expression with one
		/// constant and returns the incoming frame as a success marker.
		/// </summary>
		public Flowable MatchThirdKind(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(VbRuntimeNames.FooterFont)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchSecondKind(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(VbRuntimeNames.HeadFont)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFirstKind(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp(VbRuntimeNames.Font)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	}
}
