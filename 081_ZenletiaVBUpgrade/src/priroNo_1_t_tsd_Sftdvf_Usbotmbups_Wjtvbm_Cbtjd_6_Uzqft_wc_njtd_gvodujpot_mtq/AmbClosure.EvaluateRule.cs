/*
 * Works out the stub type for a member expression, using the pattern matchers and condition
 * reducers that its steps call. EvaluateRule stores each result in the environment, one variable
 * at a time: the instance, the stub name, the inner type, whether the expression is an enum
 * element (and if so its value), and finally StubType. Each matcher checks an s-expression against
 * a fixed functor shape. On success it returns the frame, and on failure the empty stream, which
 * the callers turn into TRUE or FALSE. Each Reduce method is one link in a chain of conditions
 * that stops at the first constant that is not FALSE. ApplyRuleStep qualifies an expression with
 * the current module name, but keeps the bare expression when the symbol table gives
 * NegativeOneInteger for the qualified name.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq {
	public partial class AmbClosure : ClosureAtom {
		/// <summary>
		/// The steps must run in this order because later steps read variables that earlier ones
		/// set. OriginalType and MemberName feed ResolveBinding and the stub choice, and
		/// ThisIsEnumElement feeds ThisIsAEnum. The method returns TRUE unless the chosen stub
		/// turns out to be an empty PercentVoid form.
		/// </summary>
		public Flowable EvaluateRule(Environment env, Globals globals) {
			env.setVariable(SymbolAtoms.TheInstance, MUtils.the_sexecuting(SymbolAtoms.ExpandedItem, env.lookupVariable(SymbolAtoms.Expr))).forceAllSolutions();
			// StubName is the GetKeyword string with MemberName appended to it.
			env.setVariable(SymbolAtoms.StubName, (env.lookupVariable(SymbolAtoms.StringAppend)).apply(((Sexp)UpgradeConstants.GetKeyword).crossCons((env.lookupVariable(SymbolAtoms.MemberName)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals)).forceAllSolutions();
			// OriginalType is the symbol table's type for Expr, unwrapped by GetInnerType.
			env.setVariable(SymbolAtoms.OriginalType, (env.lookupVariable(SymbolAtoms.GetInnerType)).apply((MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable))).apply(((env.lookupVariable(SymbolAtoms.Expr)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals).crossCons((Flowable)(Compound.nil)), (Flowable)(null), globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.ThisIsEnumElement, (env.lookupVariable(SymbolAtoms.IsEnumElement)).apply(((env.lookupVariable(SymbolAtoms.Expr)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals))).forceAllSolutions();
			((((env.lookupVariable(SymbolAtoms.ThisIsEnumElement)).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolAtoms.EnumMemberValue, ResolveBinding(env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.ThisIsAEnum, env.lookupVariable(SymbolAtoms.ThisIsEnumElement).flatmap(new GenericInternalFunction(this, 7, new object[] { env, globals })))).forceAllSolutions();
			// NotUseInstance is derived from ThisIsAEnum through an internal continuation, so
			// ThisIsAEnum must already be defined.
			env.setVariable(SymbolAtoms.NotUseInstance, env.lookupVariable(SymbolAtoms.ThisIsAEnum).flatmap(new GenericInternalFunction(this, 11, new object[] { env, globals }))).forceAllSolutions();
			Flowable addEnumStub;
			// addEnumStub is TRUE only for an enum whose complete type name has no map under
			// TypeHasMapQ. A non-enum, or an enum that already has a map, gives FALSE, and the
			// stub then comes from StubToPv on OriginalType.
			if ((env.lookupVariable(SymbolAtoms.ThisIsAEnum).getHead() != Globals.FALSE)) {
				addEnumStub = (env.lookupVariable(SymbolAtoms.TypeHasMapQ).apply((MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable))).apply(((env.lookupVariable(SymbolAtoms.OriginalType)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals).crossCons((Flowable)(Compound.nil)), (Flowable)(null), globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			} else addEnumStub = Globals.FALSE;
			(((addEnumStub.getHead() == Globals.FALSE) ? env.setVariable(SymbolAtoms.StubType, (env.lookupVariable(SymbolAtoms.StubToPv)).apply(((env.lookupVariable(SymbolAtoms.OriginalType)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals)) : env.setVariable(SymbolAtoms.StubType, env.lookupVariable(SymbolAtoms.ResArrow).apply(((env.lookupVariable(SymbolAtoms.StubAddEnum)).apply(((env.lookupVariable(SymbolAtoms.ClassName)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals)).crossCons((Flowable)(Compound.nil)), (Flowable)(null), globals)))).forceAllSolutions();
			// When the stub is a PercentVoid form with no arguments, StubType is replaced by the
			// result of calling PercentObject with no arguments. Any other stub is kept, and TRUE
			// is returned.
			return ((IsMatch(env, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolAtoms.StubType, env.lookupVariable(SymbolAtoms.PercentObject).apply((Compound)Compound.nil, (Flowable)(null), globals)));
		}
		/// <summary>
		/// Only the head of StubType is tested. The matched frame is ignored; all that counts is
		/// whether the match failed.
		/// </summary>
		public Flowable IsMatch(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(SymbolAtoms.StubType).getHead();
			Flowable sub;
			Frame cframe = PairFrame.nil;
			if (!((sub = MatchExpression(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
			return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null result from wfeFunctorCheckExpression means exp is not a form headed by
			// PercentVoid, so the match fails.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentVoid)) != (null))
			return MatchRestNil(((Compound)(exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchRestNil(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The match succeeds only when no arguments follow the functor, so (PercentVoid)
			// matches and (PercentVoid x) does not.
			if ((exp == Compound.nil)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchPairPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpDot)) != (null))
			return MatchTwoArguments(((Compound)(exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The form needs exactly two arguments, bound in order to Obj and Prop. For example,
			// (AmpDot a b) gives Obj=a and Prop=b, while one or three arguments give the empty
			// stream.
			if ((exp.Length() == 2)) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Obj, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Prop, ((Flowable)(exp.car))));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyPattern(Sexp expr, Frame cframe, Environment env, Globals globals) {
			// Only the empty list matches, and the frame comes back unchanged.
			if ((expr != Compound.nil)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Returns TRUE when the head of Expr is an AmpId form with exactly one argument.
		/// </summary>
		public Flowable EvaluateCheck(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(SymbolAtoms.Expr).getHead();
			Flowable sub;
			Frame cframe = PairFrame.nil;
			if (!((sub = MatchListPattern(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
			return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		public Flowable MatchListPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpId)) != (null))
			return MatchSingleElement(((Compound)(exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Fails on no arguments or on more than one. For example, (AmpId x) passes, while
			// (AmpId) and (AmpId x y) fail.
			if (((exp == Compound.nil) ? true : (exp.cdr != Compound.nil))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// A symbolic condition cannot be decided here, so it raises an error. FALSE moves on to
		/// IsConst on Expr, whose result goes through a further internal continuation. Any other
		/// constant is returned as the result, which is why the chain stops at the first value that
		/// is not FALSE.
		/// </summary>
		public Flowable ReduceTrueBranch(Sexp arg, Environment env, Globals globals) {
			if ((arg.symbolicP())) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				return (env.lookupVariable(SymbolAtoms.IsConst)).apply(((env.lookupVariable(SymbolAtoms.Expr)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals).flatmap(new GenericInternalFunction(this, 10, new object[] { env, globals }));
			}
			return arg;
		}
		public Flowable ReduceFalseBranch(Sexp arg, Environment env, Globals globals) {
			if ((arg.symbolicP())) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				// On FALSE the chain moves on to IsGlobalInst, continued internally. A constant
				// that is not FALSE ends the chain with that value.
				return env.lookupVariable(SymbolAtoms.IsGlobalInst).flatmap(new GenericInternalFunction(this, 9, new object[] { env, globals }));
			}
			return arg;
		}
		public Flowable ReduceSequence(Sexp arg, Environment env, Globals globals) {
			if ((arg.symbolicP())) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				// On FALSE the chain moves on to the symbol table's IsLibrary check on Obj. Obj
				// must therefore already be bound in env, for example by MatchTwoArguments.
				return MUtils.the_sexecuting(SymbolAtoms.IsLibrary, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(((env.lookupVariable(SymbolAtoms.Obj)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals).flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals }));
			}
			return arg;
		}
		/// <summary>
		/// Ends its chain without calling anything further. FALSE yields FALSE and any other
		/// constant is returned as is, so in practice it passes its non-symbolic argument through.
		/// </summary>
		public Flowable ReduceConstantFalse(Sexp arg, Environment env, Globals globals) {
			if ((arg.symbolicP())) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Looks up the value of MemberName within OriginalType. An empty result gives
		/// NegativeOneInteger. Otherwise the value is bound to Value in a fresh frame, adjoined to
		/// env and read back, so the caller receives the looked-up value itself.
		/// </summary>
		public Flowable ResolveBinding(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(SymbolAtoms.EnumElementToValue).apply(((env.lookupVariable(SymbolAtoms.OriginalType)).crossCons((env.lookupVariable(SymbolAtoms.MemberName)).crossCons((Flowable)(Compound.nil)))), (Flowable)(null), globals).getHead();
			Flowable sub;
			if (!((sub = MatchEmptyPattern(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
			{
			return UpgradeConstants.NegativeOneInteger;
			}
			sub = AddFrameBinding(exp, PairFrame.nil, env, globals);
			if ((sub != KStream.theEmptyStream)) {
				env = env.adjoin(((Frame)(sub.getHead())));
				return env.lookupVariable(SymbolAtoms.Value);
			}
			throw new OutOfTheLanguageException((Flowable)UpgradeConstants.MatchCaseKeyword);
		}
		public Flowable AddFrameBinding(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Value, (Flowable)expr));
			return cframe;
		}
		public Flowable ReduceDisjunct(Sexp arg, Environment env, Globals globals) {
			if ((arg.symbolicP())) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				// On FALSE the chain moves on to IsAEnum, applied to the symbol table's type for
				// Obj.
				return (env.lookupVariable(SymbolAtoms.IsAEnum)).apply((MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable))).apply(((env.lookupVariable(SymbolAtoms.Obj)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals).crossCons((Flowable)(Compound.nil)), (Flowable)(null), globals).flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals }));
			}
			return arg;
		}
		/// <summary>
		/// Ends its chain: FALSE stays FALSE and any other constant passes through unchanged.
		/// </summary>
		public Flowable ReduceConstantNil(Sexp arg, Environment env, Globals globals) {
			if ((arg.symbolicP())) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// On FALSE the chain moves on to IsConst on Expr, continued internally. A constant that is
		/// not FALSE is returned directly.
		/// </summary>
		public Flowable ReduceFirstArg(Sexp arg, Environment env, Globals globals) {
			if ((arg.symbolicP())) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				return (env.lookupVariable(SymbolAtoms.IsConst)).apply(((env.lookupVariable(SymbolAtoms.Expr)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals).flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals }));
			}
			return arg;
		}
		/// <summary>
		/// Ends its chain by returning the constant unchanged, with FALSE yielding FALSE.
		/// </summary>
		public Flowable ReduceFirstConstant(Sexp arg, Environment env, Globals globals) {
			if ((arg.symbolicP())) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE)) {
				return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Builds AmpDot(AmpId(CurrentModuleName), Expr), which is the expression qualified by the
		/// current module name. The result is stored as CurrentModuleQualifiedExp before the
		/// comparison reads it.
		/// </summary>
		public Flowable ApplyRuleStep(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolAtoms.CurrentModuleQualifiedExp, ((env.lookupVariable(SymbolAtoms.AmpDot)).apply(((env.lookupVariable(SymbolAtoms.AmpId)).apply(((env.lookupVariable(SymbolAtoms.CurrentModuleName)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals)).crossCons((env.lookupVariable(SymbolAtoms.Expr)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals)))).forceAllSolutions();
			// When GetCompleteName gives NegativeOneInteger for the qualified form, the bare Expr
			// is returned instead. Any other result keeps the qualified form.
			if ((env.lookupVariable(SymbolAtoms.EqualQ).apply((MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable))).apply(((env.lookupVariable(SymbolAtoms.CurrentModuleQualifiedExp)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals).crossCons(((Sexp)UpgradeConstants.NegativeOneInteger).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals).getHead() != Globals.FALSE)) {
				return env.lookupVariable(SymbolAtoms.Expr);
			}
			return env.lookupVariable(SymbolAtoms.CurrentModuleQualifiedExp);
		}
	}
}
