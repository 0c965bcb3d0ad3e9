/*
 * Matchers and condition reducers for CondAtom. Each matcher takes an expression and a frame. It
 * returns that frame, sometimes with extra bindings, as a one-solution result when the expression
 * has the expected functor and arguments, and KStream.theEmptyStream when it does not. Each Test
 * method matches the head of an environment variable against the empty PairFrame and turns match
 * or no match into Globals.TRUE or Globals.FALSE. Each Reduce method is one link of a
 * short-circuit chain: it rejects symbolic input, returns any value other than FALSE at once, and
 * otherwise computes the next test and flatmaps it into a numbered continuation that carries env
 * and globals.
 */
namespace Zenletia.VBUpgrade.Closures22 {

public partial class CondAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Succeeds only when exp is the shared Compound.nil. It then hands back cframe unchanged as
    /// the single solution; any non-empty argument list gives theEmptyStream, meaning no match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{
	// Casting both sides to object forces a reference comparison, so only the nil singleton counts
	// as an empty list, not some other compound that might compare equal.
	if (((System.Object) exp) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
		return cframe;
	} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	}
}

	
	/// <summary>
	/// Matches an expression whose functor is VbSymbolCatalog.Empty and which has no arguments, for
	/// example (Empty) but not (Empty a).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{
	// The checker gives null on a functor mismatch. Otherwise its result replaces exp and is cast
	// to Compound, so that the cdr passed on is the argument list after the functor.
	if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.Empty))) != null) {
		return ReturnFrameIfNoMoreArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
	}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
/// <summary>
/// Same nil test as ReturnFrameIfNoArgs; MatchFunctorArgs uses it to reject an Empty form that has
/// any arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNoMoreArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{
	if (((System.Object) exp) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
		return cframe;
	} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	}
}

	
	/// <summary>
	/// Returns Globals.TRUE when the head of the Exp1T variable yields a non-empty result from
	/// InterleaveWithPromise2, and Globals.FALSE otherwise; the solutions themselves are not kept.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSatisfyingArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = env.lookupVariable(
			VbSymbolCatalog.Exp1T).getHead();
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___tmp;
	// Matching starts from the empty PairFrame, so the test depends only on the expression and not
	// on bindings from earlier matches.
	Zenletia.Kablok.Runtime.evaluator.environments.Frame ___frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	// Success is judged by reference inequality with theEmptyStream; any other stream or frame
	// counts as a match.
	if ((___tmp = InterleaveWithPromise2(__exp, ___frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
	} else {
		___tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
}
/// <summary>
/// Tries MatchFirstFunctor right away and interleaves its result with a deferred second computation
/// over the same arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	// The incoming frame is captured here so the promise receives the same frame that the first
	// matcher was given.
	Zenletia.Kablok.Runtime.evaluator.environments.Frame __frame = cframe;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___tmp=null;
	___tmp = MatchFirstFunctor(exp, cframe, env, globals);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___compound = ___tmp;
	// The promise stores this atom, index 37 and the four original arguments, so the alternative
	// branch runs only when interleave forces it.
	return ___compound.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,37,new object[]{exp,__frame,env,globals}));
}
/// <summary>
/// Forwards its four arguments unchanged to MatchSecondFunctor and returns that result as is.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateToSecondMatcher(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{
	return MatchSecondFunctor(exp, cframe, env, globals);
}
}
/// <summary>
/// Forwards its four arguments unchanged to MatchThirdFunctor and returns that result as is.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateToThirdMatcher(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{
	return MatchThirdFunctor(exp, cframe, env, globals);
}
}
/// <summary>
/// Matches an expression with functor VbSymbolCatalog.Null and no arguments, returning cframe on
/// success.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{
	if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.Null))) != null) {
		// The cast relies on a non-null checker result; the argument list after the functor must
		// be nil for the match to hold.
		return ReturnFrameIfNilTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
	}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
/// <summary>
/// Accepts only the nil tail: (Null) passes, and (Null x) yields theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{
	if (((System.Object) exp) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
		return cframe;
	} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	}
}
/// <summary>
/// Matches an expression with functor VbSymbolCatalog.Nothing and no arguments, returning cframe on
/// success.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{
	if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.Nothing))) != null) {
		return ReturnFrameIfNilRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
	}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
/// <summary>
/// Same reference test against Compound.nil, applied to the arguments left after the Nothing
/// functor.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{
	if (((System.Object) exp) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
		return cframe;
	} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	}
}
/// <summary>
/// Same Empty check as MatchFunctorArgs; InterleaveWithPromise2 uses it as the eager first branch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{
	if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.Empty))) != null) {
		return ReturnFrameIfEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
	}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
/// <summary>
/// Returns cframe only when no arguments follow the Empty functor.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
{
	if (((System.Object) exp) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
		return cframe;
	} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	}
}
/// <summary>
/// A link in the condition chain: a constant that is not FALSE ends the chain, and FALSE moves on
/// to an IsEqual test built from Exp1T.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceNegatedCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	// A symbolic value cannot be decided here, so the chain stops with an exception instead of
	// guessing a truth value.
	if (arg.symbolicP()) {
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(
				"Condition not reducible to constant");
	}
	// Any value other than the FALSE object, TRUE included, is returned as the chain's final
	// result.
	if (((System.Object) arg) != ((System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		return arg;
	} else {
		// The inner call passes the one-element list (Exp1T value) to FormatExpression, wrapped by
		// the_sexecuting with GetRightSideId. Its result is consed onto (ExpectedRightSideId), and
		// that two-element list is passed to IsEqual.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___cond = env.lookupVariable(VbSymbolCatalog.IsEqual).apply(
				Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolCatalog.GetRightSideId, env.lookupVariable(VbSymbolCatalog.FormatExpression)).apply(
						env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
						globals).crossCons(
						((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.ExpectedRightSideId).crossCons(
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
				globals);
		// Each result of IsEqual is fed to continuation 34 along with env and globals, so the next
		// link sees the new condition.
		return ___cond.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,34,new object[]{env,globals}));
	}
}
/// <summary>
/// The else branch returns the same FALSE object that arg already is, so a non-symbolic arg is
/// always returned unchanged; the only other outcome is the exception for symbolic input.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FoldConstantNegation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	// Symbolic input is rejected the same way as in the Reduce methods.
	if (arg.symbolicP()) {
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(
				"Condition not reducible to constant");
	}
	if (((System.Object) arg) != ((System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		return arg;
	} else {
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
}
/// <summary>
/// Same as ReduceNegatedCondition, except that FormatExpression receives the Exp2T value and the
/// continuation index is 32.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceNegatedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	if (arg.symbolicP()) {
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(
				"Condition not reducible to constant");
	}
	// A value other than FALSE short-circuits and is returned directly.
	if (((System.Object) arg) != ((System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		return arg;
	} else {
		// The argument list is (formatted Exp2T, ExpectedRightSideId), compared by IsEqual.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___cond = env.lookupVariable(VbSymbolCatalog.IsEqual).apply(
				Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolCatalog.GetRightSideId, env.lookupVariable(VbSymbolCatalog.FormatExpression)).apply(
						env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
						globals).crossCons(
						((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.ExpectedRightSideId).crossCons(
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
				globals);
		// Continuation 32 receives each IsEqual result together with env and globals.
		return ___cond.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,32,new object[]{env,globals}));
	}
}
/// <summary>
/// Terminal link: after the symbolic check it returns arg in both branches, since FALSE is returned
/// only when arg is FALSE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FoldConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	if (arg.symbolicP()) {
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(
				"Condition not reducible to constant");
	}
	if (((System.Object) arg) != ((System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		return arg;
	} else {
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
}
/// <summary>
/// Returns TRUE when the head of Exp2T is an Id form with exactly one argument, for example (Id
/// foo), and FALSE otherwise.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNonEmptyHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___tmp;
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = env
					.lookupVariable(
							VbSymbolCatalog.Exp2T).getHead();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ___frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The matcher's frame holds an XSymbol binding, but only success matters here, so the
			// frame is dropped.
			if ((___tmp = MatchBindingFunctor(__exp, ___frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
		}
		___tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}

}
/// <summary>
/// Checks for the Id functor and then requires exactly one argument, binding it to XSymbol.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

	{
		if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper
				.wfeFunctorCheckExpression(exp,
						(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.Id))) != null) {
			return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

}
/// <summary>
/// Binds XSymbol to the sole argument. For (Id foo) the tail is (foo): it is not nil and its cdr is
/// nil, so X becomes foo.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

	{
		// Both conditions together mean exactly one element; an empty tail or two or more
		// arguments fails.
		if (((System.Object) exp) != ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				&& ((System.Object) exp.cdr) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			// addBinding's result is stored back in cframe, and that result, not the caller's
			// frame, is what gets returned.
			cframe = cframe
					.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
							VbSymbolCatalog.XSymbol,
							exp.car));

			return cframe;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

}
/// <summary>
/// When arg is FALSE, the next condition is FALSE unless IsPropAccess succeeds on Exp2T, and only
/// then is TestAnySatisfied run on Exp1T.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceOrCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	// Symbolic conditions stop the chain with an exception.
	if (arg.symbolicP()) {
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(
				"Condition not reducible to constant");
	}
	if (((System.Object) arg) != ((System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		return arg;
	} else {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___cond;
		// IsPropAccess receives the three-element list (Exp2T value, PropAccessArg1,
		// PropAccessArg2), and only the head of its result is compared by reference with FALSE.
		if (((System.Object) env
				.lookupVariable(
						VbSymbolCatalog.IsPropAccess).apply(
						env
								.lookupVariable(
										VbSymbolCatalog.Exp2T)
								.crossCons(
										((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.PropAccessArg1).crossCons(
												((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.PropAccessArg2).crossCons(
														(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
						globals).getHead()) == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
			// Short circuit: when IsPropAccess is FALSE, TestAnySatisfied is never called.
			___cond = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		} else
			___cond = TestAnySatisfied(env, globals);
		// Continuation 30 receives the chosen condition with env and globals.
		return ___cond.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,30,new object[]{env,globals}));
	}
}
/// <summary>
/// Same as TestNonEmptyHead but reads the head of Exp1T, giving TRUE only for an Id form with
/// exactly one argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestAnySatisfied(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = env.lookupVariable(
			VbSymbolCatalog.Exp1T).getHead();
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___tmp;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame ___frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	// The XSymbol binding in the returned frame is discarded; only match or no match decides the
	// result.
	if ((___tmp = MatchSingleBindingFunctor(__exp, ___frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
	} else {
		___tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
}
/// <summary>
/// Checks for the Id functor and delegates to BindRemainingArgument for the one-argument rule.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

	{
		if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper
				.wfeFunctorCheckExpression(exp,
						(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.Id))) != null) {
			return BindRemainingArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

}
/// <summary>
/// Same rule as BindSingleArgument: exactly one argument, bound to XSymbol in the frame that is
/// returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

	{
		if (((System.Object) exp) != ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				&& ((System.Object) exp.cdr) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			cframe = cframe
					.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
							VbSymbolCatalog.XSymbol,
							exp.car));

			return cframe;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

}
/// <summary>
/// Terminal fold: returns a non-symbolic arg unchanged, since its FALSE branch gives back the same
/// object.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FoldConstantOr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	if (arg.symbolicP()) {
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(
				"Condition not reducible to constant");
	}
	if (((System.Object) arg) != ((System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		return arg;
	} else {
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
}
/// <summary>
/// Stores in AndRes the result of ArrowRes applied to (And applied to (Exp1T value, Exp2T value)),
/// forces all of its solutions, and then resolves it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSolutionsVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(
			VbSymbolCatalog.AndRes,
			env
					.lookupVariable(
							VbSymbolCatalog.ArrowRes).apply(
							env
									.lookupVariable(
											VbSymbolCatalog.And).apply(
											env
													.lookupVariable(
															VbSymbolCatalog.Exp1T)
													.crossCons(
															env
																	.lookupVariable(
																			VbSymbolCatalog.Exp2T)
																	.crossCons(
																			(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
											(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
											globals)
									.crossCons(
											(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
							(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
							globals))).forceAllSolutions();
	// Must come after the definition, because ResolveDefinedSolutions reads AndRes from env.
	return ResolveDefinedSolutions(env, globals);
}
/// <summary>
/// When AndRes's head has the form (AndKeyword x y), the result is EqualsKeyword applied to x and
/// y; otherwise AndRes is returned as stored.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDefinedSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = env.lookupVariable(
			VbSymbolCatalog.AndRes).getHead();
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___tmp;
	Zenletia.Kablok.Runtime.evaluator.environments.Frame ___frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	// Matching starts from the empty PairFrame, so the only bindings in a successful frame are
	// XSymbol and YSymbol.
	if ((___tmp = MatchLengthTwoFunctor(__exp, ___frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		// The first solution frame is adjoined to env, so the lookups below find the XSymbol and
		// YSymbol just bound.
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ___tmp.getHead());
		// EqualsKeyword receives the two-element list (X, Y), for example (a, b) for the head
		// (AndKeyword a b).
		return env.lookupVariable(
				VbSymbolCatalog.EqualsKeyword).apply(
				env.lookupVariable(
						VbSymbolCatalog.XSymbol).crossCons(
						env.lookupVariable(
								VbSymbolCatalog.YSymbol).crossCons(
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
				globals);
	}
	___tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ___tmp.getHead());
	// Without a match, the AndRes value is returned without further reduction.
	return env.lookupVariable(
			VbSymbolCatalog.AndRes);

}
/// <summary>
/// Checks for the AndKeyword functor and requires exactly two arguments, binding them to XSymbol
/// and YSymbol.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLengthTwoFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

	{
		if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper
				.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.AndKeyword))) != null) {
			return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

}
/// <summary>
/// For the tail (a b): Length is 2, X becomes a, the tail moves on to (b), and Y becomes b. Any
/// other length gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

	{
		// The length check comes first so that both car reads below are guaranteed an element.
		if (exp.Length() == 2) {
			cframe = cframe
					.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
							VbSymbolCatalog.XSymbol,
							exp.car));
			// The tail advances so that car now yields the second argument.
			exp = exp.cdr;
			cframe = cframe
					.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
							VbSymbolCatalog.YSymbol,
							exp.car));
			exp = exp.cdr;

			return cframe;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

}
/// <summary>
/// When arg is FALSE, the next condition is the negation of IsNull applied to EnumTypeExp2: a
/// non-FALSE IsNull result gives FALSE, and a FALSE result gives TRUE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceGuardedCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	// Symbolic input stops the chain with an exception.
	if (arg.symbolicP()) {
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(
				"Condition not reducible to constant");
	}
	if (((System.Object) arg) != ((System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		return arg;
	} else {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___cond;
		// IsNull receives the one-element list (EnumTypeExp2 value), and only the head of its
		// result is compared with FALSE.
		if (((System.Object) env
				.lookupVariable(
						VbSymbolCatalog.IsNull).apply(
						env
								.lookupVariable(
										VbSymbolCatalog.EnumTypeExp2)
								.crossCons(
										(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
						globals).getHead()) != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
			___cond = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		} else
			___cond = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		// Continuation 28 receives the inverted test along with env and globals.
		return ___cond.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,28,new object[]{env,globals}));
	}
}
/// <summary>
/// When arg is FALSE, the chain continues with TestHeadNonEmpty's result; otherwise arg is
/// returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceDeferredCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	// Symbolic values cannot be reduced, so an exception is thrown.
	if (arg.symbolicP()) {
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(
				"Condition not reducible to constant");
	}
	if (((System.Object) arg) != ((System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
		return arg;
	} else {
        // The next condition is flatmapped into continuation 27 with env and globals.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___cond = TestHeadNonEmpty(env, globals);
        return ___cond.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,27,new object[]{env,globals}));
	}
}
}
}
