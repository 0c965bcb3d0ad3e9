/*
 * Implements a closure whose closureid picks one of four one-argument functions over a translator
 * environment: return the argument, call RsIsKeywordInConflict with the keyword and a mode atom,
 * test whether an expression refers to a web class library, or test whether a user type is tied to
 * one. apply binds the single argument into a fresh frame, adjoins it to the closure's environment
 * and runs the body for that id. Bodies that call other closures chain their continuations with
 * flatmap or interleave, passing GenericInternalFunction or GenericPromise objects that hold this
 * closure, a label and a state array. Those objects come back through call, which turns the label
 * into the matching continuation method. The labels and state layouts in call must therefore stay
 * in step with every place that builds such an object.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq {
	/**
	* A Closure is implemented as a pair consisting of an internal
	* function component and an environment.
	*/
	[System.Serializable()]
	public class ConditionalClosure2:ClosureAtom {
		/// <summary>
		/// Continuation dispatcher. Every label except 1 expects state as {Environment, Globals}
		/// and passes arg, the value produced by the previous step. Label 1 comes from
		/// InterleaveWithPromise and expects {Sexp, Frame, Environment, Globals}, ignoring arg. An
		/// unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg){
			Flowable returnValue = null;
			switch (label) {
			case 8 :returnValue = ReduceIfTrue(arg, (Environment)(state[0]), (Globals)state[1]); 
				break;
			case 7 :returnValue = ReduceIfFalse(arg, (Environment)(state[0]), (Globals)state[1]); 
				break;
			case 6 :returnValue = ReduceTestConstant(arg, (Environment)(state[0]), (Globals)state[1]); 
				break;
			case 5 :returnValue = ReduceConstantElse(arg, (Environment)(state[0]), (Globals)state[1]); 
				break;
			case 4 :returnValue = ReduceWithPredicate(arg, (Environment)(state[0]), (Globals)state[1]); 
				break;
			case 3 :returnValue = ReduceSymbolicConstant(arg, (Environment)(state[0]), (Globals)state[1]); 
				break;
			case 2 :returnValue = ReduceExecutingCall(arg, (Environment)(state[0]), (Globals)state[1]); 
				break;
			case 1 :returnValue = CheckFirstSymbol((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)state[3]); 
				break;
			case 0 :returnValue = ReduceFalseConstant(arg, (Environment)(state[0]), (Globals)state[1]); 
				break;
			}
			return returnValue;
		}
		/// <summary>
		/// Selects the body that apply runs; only ids 0 to 3 have one.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; only the environment goes to the base class.
		/// </summary>
		public ConditionalClosure2(int cid, Environment env, Globals globals):base(env){
			closureid = cid;
		}
		/// <summary>
		/// args must hold exactly one element for any id, because each frame builder returns the
		/// empty stream otherwise. For example, args (a) with id 3 binds X to a and returns a,
		/// while () or (a b) falls through to the arity fallback below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable retValue = null;
			Flowable tmpExp = null;
			switch (closureid) {
			case 3 :
				tmpExp = MakeSingleArgFrame(args, env, globals);
				if (!(tmpExp == KStream.theEmptyStream)) {
					retValue = LookupArgument(env.adjoin((Frame)(tmpExp.getHead())), globals);
				}
				break;
			case 2 :
				tmpExp = MakeSecondArgFrame(args, env, globals);
				if (!(tmpExp == KStream.theEmptyStream)) {
					retValue = ApplyChosenBranch(env.adjoin((Frame)(tmpExp.getHead())), globals);
				}
				break;
			case 1 :
				tmpExp = MakeTestFrame(args, env, globals);
				if (!(tmpExp == KStream.theEmptyStream)) {
					retValue = EvaluateTest(env.adjoin((Frame)(tmpExp.getHead())), globals);
				}
				break;
			case 0 :
				tmpExp = BindPairFrame(args, env, globals);
				if (!(tmpExp == KStream.theEmptyStream)) {
					retValue = ApplyPredicateBranch(env.adjoin((Frame)(tmpExp.getHead())), globals);
				}
				break;
			}
			// Arity mismatch: when exp is the CallX operator symbol the call yields the empty
			// stream. Any other symbol is returned unchanged, and anything else is reported as an
			// OutOfTheLanguageException.
			if (tmpExp == KStream.theEmptyStream) {
				if (exp == SymbolRegistry.CallXOperatorSymbol) {
					retValue = KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						retValue = exp;
					}
					else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retValue;
		}
		/// <summary>
		/// The copy keeps the closureid but is bound to the given environment; passing null globals
		/// is harmless because the constructor ignores them.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new ConditionalClosure2(closureid, env, null);
		}
		/// <summary>
		/// The condition is true only for a one-element list: it fails on nil and on any list whose
		/// cdr is not nil.
		/// </summary>
		public Flowable MakeSingleArgFrame(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable)exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The body for id 3 returns whatever apply bound to X, which makes that closure an
		/// identity on its single argument.
		/// </summary>
		public Flowable LookupArgument(Environment env, Globals globals){
			return env.lookupVariable(SymbolRegistry.XSymbol);
		}
		public Flowable MakeSecondArgFrame(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.KeywordSymbol, (Flowable)exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The body for id 2 chooses a mode atom, Eight, Two or One, in that priority: user-control
		/// migration comes first, then form migration, then the default. It then applies
		/// RsIsKeywordInConflict to the two-element list (keyword, atom).
		/// </summary>
		public Flowable ApplyChosenBranch(Environment env, Globals globals){
			Flowable tmpEx0 = env.lookupVariable(SymbolRegistry.RsIsKeywordInConflictSymbol);
			Flowable tmpEx1 = env.lookupVariable(SymbolRegistry.KeywordSymbol);
			Flowable tmpEx2 = null;
			// The flags are streams, and any head other than FALSE counts as true.
			if ((object)env.lookupVariable(SymbolRegistry.IsMigratingUserControlSymbol).getHead() != Globals.FALSE) {
				tmpEx2 = UpgradeAtomTable.Eight;
			}
			else {
				if ((object)env.lookupVariable(SymbolRegistry.IsMigratingFormSymbol).getHead() != Globals.FALSE) {
					Flowable _retFlowable = UpgradeAtomTable.Two;
					tmpEx2 = _retFlowable;
				}
				else {
					tmpEx2 = UpgradeAtomTable.One;
				}
			}
			return tmpEx0.apply(tmpEx1.crossCons(tmpEx2.crossCons((Flowable)Compound.nil)), null, globals);
		}
		public Flowable MakeTestFrame(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ItemSymbol, (Flowable)exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateTest(Environment env, Globals globals){
			return EvaluateConditional(env, globals);
		}
		/// <summary>
		/// Tries the clause patterns in a fixed order, and the first that matches wins. IdAmp with
		/// one argument is tried first, then Dot with exactly two, then DotWith with one, then Call
		/// with at least one. Any other item gives FALSE.
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Globals globals){
			Sexp expr = env.lookupVariable(SymbolRegistry.ItemSymbol).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if (!((result = MatchFifthClause(expr, cframe, env, globals)) == KStream.theEmptyStream)) {
				env = env.adjoin((Frame)(result.getHead()));
				// An IdAmp form counts only while a web class is being migrated. Under that flag,
				// TestCompoundNonEmpty yields TRUE when the single argument equals
				// BrowserTypeName, and label 4 returns that TRUE at once. Otherwise label 4 asks
				// MatchWebClassLibrary about the item's only type.
				return (object)env.lookupVariable(SymbolRegistry.IsMigratingWebClassSymbol).getHead() == Globals.FALSE ? Globals.FALSE : TestCompoundNonEmpty(env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{
				env
				, globals}
				));
			}
			else {
				if (!((result = MatchThirdClause(expr, cframe, env, globals)) == KStream.theEmptyStream)) {
					env = env.adjoin((Frame)(result.getHead()));
					// Dot form: BelongsToWebClassLibrary is asked about X first. Label 6 asks
					// about Y only if that answer is FALSE, so the result is a short-circuit or of
					// both.
					return env.lookupVariable(SymbolRegistry.BelongsToWebClassLibrarySymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons((Flowable)Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{
					env
					, globals}
					));
				}
				else {
					if (!((result = MatchSecondClause(expr, cframe, env, globals)) == KStream.theEmptyStream)) {
						env = env.adjoin((Frame)(result.getHead()));
						// DotWith form: the first element of the With expression stack is checked
						// before X. Label 8 falls back to X only when the stack element gives
						// FALSE.
						return env.lookupVariable(SymbolRegistry.BelongsToWebClassLibrarySymbol).apply(env.lookupVariable(SymbolRegistry.GetFirstElementFromWithExpressionStackSymbol).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{
						env
						, globals}
						));
					}
					else {
						if (!((result = MatchElseClause(expr, cframe, env, globals)) == KStream.theEmptyStream)) {
							env = env.adjoin((Frame)(result.getHead()));
							// Call form: only the first argument, bound as Exp, is checked. The
							// remaining arguments bound under Rest are not used here.
							return env.lookupVariable(SymbolRegistry.BelongsToWebClassLibrarySymbol).apply(env.lookupVariable(SymbolRegistry.ExpSymbol).crossCons((Flowable)Compound.nil), null, globals);
						}
						else {
							// The catch-all pattern binds the whole item to Else, and the result
							// for an unmatched item is FALSE.
							if (!((result = BindExpressionToFrame(expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
								return Globals.FALSE;
							}
							else {
								throw new OutOfTheLanguageException(UpgradeAtomTable.MatchCaseMarker);
							}
						}
					}
				}
			}
		}
		public Flowable BindExpressionToFrame(Sexp expr, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ElseSymbol, (Flowable)expr));
			return cframe;
		}
		/// <summary>
		/// A non-null result from the functor check is the matched compound, so its cdr is the
		/// argument list handed to BindClauseBody.
		/// </summary>
		public Flowable MatchElseClause(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallSymbol)) != null) {
				return BindClauseBody(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one argument: the first is bound to Exp, and whatever follows, possibly
		/// nil, is passed on as the segment.
		/// </summary>
		public Flowable BindClauseBody(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ExpSymbol, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return BindSegmentBody(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a segment spanning from exp to the end of the list. The iseg parameter is
		/// not read.
		/// </summary>
		public Flowable BindSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Label 8 continuation. A symbolic condition cannot be decided and raises an error. A
		/// non-FALSE value is returned as the result, while FALSE moves on to testing X, continued
		/// by label 7.
		/// </summary>
		public Flowable ReduceIfTrue(Sexp arg, Environment env, Globals globals){
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == Globals.FALSE) {
				return env.lookupVariable(SymbolRegistry.BelongsToWebClassLibrarySymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons((Flowable)Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{
				env
				, globals}
				));
			}
			else {
				return arg;
			}
		}
		/// <summary>
		/// Label 7 continuation, and the last step of the DotWith chain: it passes the constant
		/// result through unchanged.
		/// </summary>
		public Flowable ReduceIfFalse(Sexp arg, Environment env, Globals globals){
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			else {
				return arg;
			}
		}
		public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotWithSymbol)) != null) {
				return BindSecondClauseTest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-argument rule as the frame builders in apply, binding X.
		/// </summary>
		public Flowable BindSecondClauseTest(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable)exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 6 continuation: a FALSE result for X triggers the check of Y, continued by label
		/// 5.
		/// </summary>
		public Flowable ReduceTestConstant(Sexp arg, Environment env, Globals globals){
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == Globals.FALSE) {
				return env.lookupVariable(SymbolRegistry.BelongsToWebClassLibrarySymbol).apply(env.lookupVariable(SymbolRegistry.YSymbol).crossCons((Flowable)Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{
				env
				, globals}
				));
			}
			else {
				return arg;
			}
		}
		/// <summary>
		/// Label 5 continuation, ending the Dot chain by returning the constant for Y.
		/// </summary>
		public Flowable ReduceConstantElse(Sexp arg, Environment env, Globals globals){
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			else {
				return arg;
			}
		}
		public Flowable MatchThirdClause(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotSymbol)) != null) {
				return BindThirdClauseTest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Length must be exactly 2. For example, (p q) binds X to p and Y to q, while (p) or (p q
		/// r) gives the empty stream, so evaluation moves on to the next clause.
		/// </summary>
		public Flowable BindThirdClauseTest(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.YSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Gives TRUE only for an IdAmp item whose sole argument equals BrowserTypeName; any other
		/// item gives FALSE.
		/// </summary>
		public Flowable TestCompoundNonEmpty(Environment env, Globals globals){
			Sexp expr = env.lookupVariable(SymbolRegistry.ItemSymbol).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if (!((result = MatchFourthClause(expr, cframe, env, globals)) == KStream.theEmptyStream)) {
				return Globals.TRUE;
			}
			else 
				result = PairFrame.nil;
			return Globals.FALSE;
		}
		public Flowable MatchFourthClause(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdAmpSymbol)) != null) {
				return CheckEmptyFrame(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckEmptyFrame(Compound exp, Frame cframe, Environment env, Globals globals){
			// Succeeds with the unchanged frame only when there is exactly one argument and it
			// equals BrowserTypeName.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(UpgradeAtomTable.BrowserTypeName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 4 continuation: a FALSE result here leads to MatchWebClassLibrary applied to
		/// GetOnlyType(item), continued by label 3.
		/// </summary>
		public Flowable ReduceWithPredicate(Sexp arg, Environment env, Globals globals){
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == Globals.FALSE) {
				return env.lookupVariable(SymbolRegistry.MatchWebClassLibrarySymbol).apply(env.lookupVariable(SymbolRegistry.GetOnlyTypeSymbol).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{
				env
				, globals}
				));
			}
			else {
				return arg;
			}
		}
		/// <summary>
		/// Label 3 continuation, ending the IdAmp chain.
		/// </summary>
		public Flowable ReduceSymbolicConstant(Sexp arg, Environment env, Globals globals){
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			else {
				return arg;
			}
		}
		/// <summary>
		/// Same functor as MatchFourthClause but binds the argument to X. Because it is tried first
		/// in EvaluateConditional, every one-argument IdAmp item is handled by that branch.
		/// </summary>
		public Flowable MatchFifthClause(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdAmpSymbol)) != null) {
				return BindSingleElement(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable)exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Frame builder for id 0, binding the single argument to Type.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, (Flowable)exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The body for id 0 first requires Type to be a VB user type, and any other type gives
		/// FALSE. If Type is a user type, EvaluateNestedExpression runs, and a FALSE from it makes
		/// label 2 ask the symbol table whether the type extends WebClassTypeName.
		/// </summary>
		public Flowable ApplyPredicateBranch(Environment env, Globals globals){
			if ((object)TestTruthyFlag(env, globals).getHead() != Globals.FALSE) {
				return EvaluateNestedExpression(env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{
				env
				, globals}
				));
			}
			else {
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Turns the frame-or-empty-stream result of CheckTypeMatch into TRUE or FALSE.
		/// </summary>
		public Flowable TestTruthyFlag(Environment env, Globals globals){
			Sexp expr = env.lookupVariable(SymbolRegistry.TypeSymbol).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if (!((result = CheckTypeMatch(expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
				return Globals.TRUE;
			}
			else 
				result = PairFrame.nil;
			return Globals.FALSE;
		}
		public Flowable CheckTypeMatch(Sexp expr, Frame cframe, Environment env, Globals globals){
			if (!AMHelper.isType(SymbolRegistry.VbUserTypeSymbol, expr, env, globals)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable EvaluateNestedExpression(Environment env, Globals globals){
			// Resolves the complete name of Type through the symbol table's GetCompleteName, then
			// takes its left side with GetLeftSide, and keeps the head as the name to compare.
			Sexp expr = env.lookupVariable(SymbolRegistry.GetLeftSideSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Any result other than the empty stream counts as a match and gives TRUE.
			if (!((result = InterleaveWithPromise(expr, cframe, env, globals)) == KStream.theEmptyStream)) {
				return Globals.TRUE;
			}
			else 
				result = PairFrame.nil;
			return Globals.FALSE;
		}
		/// <summary>
		/// cframe_ keeps the incoming frame so the promise receives it even though cframe is also
		/// passed to the direct check.
		/// </summary>
		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe_ = cframe;
			Flowable fexp = null;
			fexp = CheckSecondSymbol(exp, cframe, env, globals);
			// The AspTypeLibraryName check runs directly. The WebClassLibraryName check is
			// deferred through a promise, label 1, and interleave merges the two result streams.
			return fexp.interleave(new GenericPromise(this, 1, new object[]{
			exp
			, cframe_
			, env
			, globals}
			));
		}
		/// <summary>
		/// Succeeds with the given frame only when exp equals WebClassLibraryName.
		/// </summary>
		public Flowable CheckFirstSymbol(Sexp exp, Frame cframe, Environment env, Globals globals){
			if (!exp.equalp(UpgradeAtomTable.WebClassLibraryName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with the given frame only when exp equals AspTypeLibraryName.
		/// </summary>
		public Flowable CheckSecondSymbol(Sexp exp, Frame cframe, Environment env, Globals globals){
			if (!exp.equalp(UpgradeAtomTable.AspTypeLibraryName)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Label 2 continuation: on FALSE it calls TypeExtends on (complete name of Type,
		/// WebClassTypeName), continued by label 0.
		/// </summary>
		public Flowable ReduceExecutingCall(Sexp arg, Environment env, Globals globals){
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == Globals.FALSE) {
				return MUtils.the_sexecuting(SymbolRegistry.TypeExtendsSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(UpgradeAtomTable.WebClassTypeName.crossCons((Flowable)Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{
				env
				, globals}
				));
			}
			else {
				return arg;
			}
		}
		/// <summary>
		/// Label 0 continuation, ending the id 0 chain with the constant answer.
		/// </summary>
		public Flowable ReduceFalseConstant(Sexp arg, Environment env, Globals globals){
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object)arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			else {
				return arg;
			}
		}
	}
}
