/*
 * Rewrites an argument expression into a new expression using four pattern-driven expanders, and
 * closureid picks which one apply runs. apply first requires exactly one argument and binds it as
 * Expression in a fresh frame. The chosen expander then tests that expression against an ordered
 * list of patterns. Each pattern is a chain of matcher methods that pass a Frame of bindings along
 * and return either the extended frame or KStream.theEmptyStream. Alternatives and open-ended
 * tails continue through interleave and flatmap, whose deferred steps come back into call with a
 * numeric label and a state array; the first surviving frame is adjoined to the environment and
 * fills a result built from functions looked up there.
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

namespace Zenletia.VBUpgrade.SpecialForms
{
	/// <summary>
	/// apply, call and getcopy override ClosureAtom members; the other methods are matcher and
	/// builder steps reached from them.
	/// </summary>
	[System.Serializable]
	public class MatchClosure : ClosureAtom {
		/// <summary>
		/// Argument binder for closureid 3: binds the sole argument as Expression in a new frame;
		/// any other argument count yields the empty stream, which apply treats as a failed call.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Environment env, Globals
			globals) {
			Frame cframe = PairFrame.nil;
			// The test means the list is non-empty and its tail is nil. For args (x) it binds x;
			// for () or (x y) it falls to the else branch.
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point apply uses for closureid 3, after the Expression frame has been adjoined.
		/// </summary>
		public Flowable ExpandRepeatedEntry(Environment env, Globals globals) {
			return ExpandRepeated(env, globals);
		}
		/// <summary>
		/// Builds a call naming CachedLists.ToStringName only when Expression matches one of the
		/// two forms joined by MatchInterleaved; otherwise the result is Compound.nil.
		/// </summary>
		public Flowable ExpandRepeated(Environment env, Globals globals) {
			// Expression comes from the frame apply adjoined via BindSingleVariable; getHead takes
			// the bound value out of the lookup result.
			Sexp expr = (Sexp)env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchresult = null;
			if (!((object) (matchresult = MatchInterleaved(expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				// Only the head of the interleaved stream is used, so when both forms could match,
				// the first frame produced decides the bindings.
				env = env.adjoin((Frame)(object) matchresult.getHead());
				// The result has the shape funcall(dot(forcetype(AmpLong(), Num),
				// id(ToStringName)), XFormat), with Num taken from the matched frame.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
					env.lookupVariable(SymbolCatalog.DotKeyword).apply(
						env.lookupVariable(SymbolCatalog.ForceType).apply(
							env.lookupVariable(SymbolCatalog.AmpLong).apply((Compound)Compound.nil, null, globals).crossCons(
								env.lookupVariable(SymbolCatalog.Num).crossCons((Flowable)Compound.nil)),
							null, globals).crossCons(
							env.lookupVariable(SymbolCatalog.IdKeyword).apply(
								CachedLists.CompoundSlot104 ?? (CachedLists.CompoundSlot104 = new Compound(
								(Sexp)CachedLists.ToStringName, (Compound)Compound.nil)),
								null, globals).crossCons((Flowable)Compound.nil)),
						null, globals).crossCons(
						((Sexp)CachedLists.XFormat).crossCons((Flowable)Compound.nil)),
					null, globals);
			}
			else if(!((object) (matchresult = KeepCurrentFrame(expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream)) {
				// KeepCurrentFrame returns the frame it is given; this branch and the final else
				// both give Compound.nil.
				return Compound.nil;
			}
			else {
				return Compound.nil;
			}
		}
		/// <summary>
		/// Pattern that accepts any expression and adds no bindings.
		/// </summary>
		public Flowable KeepCurrentFrame(Sexp expr, Frame cframe, Environment env, Globals
			globals) {
			return cframe;
		}
		/// <summary>
		/// Tries the (AmpParamList n) form now and keeps the AmpCall form for later: the promise
		/// with label 19 comes back into call, which runs MatchTaggedFormEntry on the same exp and
		/// starting frame.
		/// </summary>
		public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			Frame cf = cframe;
			Flowable matchresult = null;
			matchresult = MatchSingleElement(exp, cframe, env, globals);
			// cf holds the incoming frame, so the deferred alternative starts from the same
			// bindings as the eager one, not from a frame the first alternative produced.
			return matchresult.interleave((Forzable)new GenericPromise(this, 19, new object[] { exp, cf, env, globals }));
		}
		public Flowable MatchTaggedFormEntry(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			return MatchTaggedForm(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts a form that wfeFunctorCheckExpression recognises for AmpCall and passes its
		/// operand list, the cdr of the accepted compound, on to MatchListElements.
		/// </summary>
		public Flowable MatchTaggedForm(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return MatchListElements(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Ignores the first operand, requires a second one shaped (AmpParamList n), and accepts
		/// any operands after it. For operands (f (AmpParamList 5) a b), Num is bound to 5 and (a
		/// b) goes to the segment matcher; for (f) alone the result is empty.
		/// </summary>
		public Flowable MatchListElements(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil))
			{
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if (!((object) exp == (object) Compound.nil))
			{
				// Each frame from the second operand is passed by label 18 to MatchSegmentEntry
				// together with the remaining operands, so the tail is matched once per set of
				// bindings.
				return MatchSingleTagged(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18,
					new object[] { exp.cdr, env, globals }));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentEntry(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			return MatchSegmentList(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the remaining list with KeepFrame, which accepts each element; while each step
		/// yields a single frame the loop just advances, and at nil RequireListEnd returns the
		/// frame. iseg, the list the segment started from, is carried into the label 17
		/// continuation.
		/// </summary>
		public Flowable MatchSegmentList(Compound exp, Compound iseg, Frame cframe, Environment
			env, Globals globals) {
			Flowable rez = null;
			Frame cf = cframe;
			while (!((object) exp == (object) Compound.nil)) {
				if (!((object) (rez = KeepFrame((Sexp)exp.car, cf, env, globals)) == (object) KStream.theEmptyStream)) {
					exp = exp.cdr;
					// A single frame lets the loop continue in place; several frames hand the rest
					// of the walk to label 17, which calls MatchSegmentList again for each frame,
					// with exp already past this element.
					if (rez.isSingletonStream()) {
						cf = (Frame)(object)rez.getHead();
						continue;
					}
					else {
						return rez.flatmap(new GenericInternalFunction(this, 17,
							new object[] { exp, iseg, env, globals }));
					}
				}
				else {
					// Reached only when an element is rejected; exp is still non-nil here, so
					// RequireListEnd returns the empty stream and the whole segment fails.
					return RequireListEnd(exp, cframe, env, globals);
				}
			}
			return RequireListEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Element matcher for the open-ended tail: accepts any element and keeps the frame
		/// unchanged.
		/// </summary>
		public Flowable KeepFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Succeeds only at the end of the list, returning the frame; leftover elements fail the
		/// match.
		/// </summary>
		public Flowable RequireListEnd(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches (AmpParamList n) as the second AmpCall operand and leaves the operand-count
		/// check to BindSingleTagged.
		/// </summary>
		public Flowable MatchSingleTagged(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return BindSingleTagged(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleTagged(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			// Exactly one operand binds Num to it; (AmpParamList) or (AmpParamList a b) yield the
			// empty stream.
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Num, (Flowable)exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same (AmpParamList n) test as MatchSingleTagged, applied to the whole expression as the
		/// eager alternative in MatchInterleaved.
		/// </summary>
		public Flowable MatchSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return BindSingleElement(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Num to the single operand; any other operand count gives the empty stream.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Num, (Flowable)exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument binder for closureid 2: exactly one argument, bound as Expression in a new
		/// frame, else the empty stream.
		/// </summary>
		public Flowable BindFirstElement(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandAlternativesEntry(Environment env, Globals globals) {
			return ExpandAlternatives(env, globals);
		}
		/// <summary>
		/// Tries five patterns in order and uses the first that yields a frame, so order decides
		/// the output when several could apply. They give a BindToMonikerName call, a guarded
		/// GetActiveObjectName call, a guarded two-argument VbGetObject call, a guarded no-argument
		/// VbGetObject call, and finally a not-upgraded log entry.
		/// </summary>
		public Flowable ExpandAlternatives(Environment env, Globals globals) {
			Sexp expr = (Sexp)env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchresult = null;
			// Pattern 1 is (AmpParamList path) or (AmpParamList path (AmpDefaultValue)), with Path
			// bound to the first operand.
			if (!((object) (matchresult = MatchAlternativeInterleaved(expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object) matchresult.getHead());
				// Builds funcall(id(BindToMonikerName), forcetype(AmpString(), Path)), passing
				// Path as the only argument.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
					env.lookupVariable(SymbolCatalog.IdKeyword).apply(
						CachedLists.CompoundSlot30 ?? (CachedLists.CompoundSlot30 = new Compound(
						(Sexp)CachedLists.BindToMonikerName, (Compound)Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.ForceType).apply(
							env.lookupVariable(SymbolCatalog.AmpString).apply((Compound)Compound.nil, null, globals).crossCons(
								env.lookupVariable(SymbolCatalog.Path).crossCons((Flowable)Compound.nil)),
							null, globals).crossCons((Flowable)Compound.nil)),
					null, globals);
			}
			else if(!((object) (matchresult = MatchRestTail(expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				// Pattern 2 matched: (AmpParamList first cls) where first is equalp to
				// CachedLists.EmptyString or is a bare (AmpDefaultValue), and the
				// CurrentMigrationToNewNetPlatformQuery guard passed. The call names
				// GetActiveObjectName with Cls as its only argument.
				env = env.adjoin((Frame)(object) matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
					env.lookupVariable(SymbolCatalog.IdKeyword).apply(
						CachedLists.CompoundSlot29 ?? (CachedLists.CompoundSlot29 = new Compound(
						(Sexp)CachedLists.GetActiveObjectName, (Compound)Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.ForceType).apply(
							env.lookupVariable(SymbolCatalog.AmpString).apply((Compound)Compound.nil, null, globals).crossCons(
								env.lookupVariable(SymbolCatalog.Cls).crossCons((Flowable)Compound.nil)),
							null, globals).crossCons((Flowable)Compound.nil)),
					null, globals);
			}
			else if(!((object) (matchresult = MatchTailWrapper(expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				// Pattern 3 matched: (AmpParamList path cls) under the
				// CurrentMigrationToNetCoreQuery guard. Path and Cls each go through forcetype
				// with AmpString() and become the two arguments of VbGetObject.
				env = env.adjoin((Frame)(object) matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
					env.lookupVariable(SymbolCatalog.IdKeyword).apply(
						CachedLists.CompoundSlot28 ?? (CachedLists.CompoundSlot28 = new Compound(
						(Sexp)CachedLists.VbGetObject, (Compound)Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.ForceType).apply(
							env.lookupVariable(SymbolCatalog.AmpString).apply((Compound)Compound.nil, null, globals).crossCons(
								env.lookupVariable(SymbolCatalog.Path).crossCons((Flowable)Compound.nil)),
							null, globals).crossCons(
							env.lookupVariable(SymbolCatalog.ForceType).apply(
								env.lookupVariable(SymbolCatalog.AmpString).apply((Compound)Compound.nil, null, globals).crossCons(
									env.lookupVariable(SymbolCatalog.Cls).crossCons((Flowable)Compound.nil)),
								null, globals).crossCons((Flowable)Compound.nil))),
					null, globals);
			}
			else if(!((object) (matchresult = MatchTailSeed(expr, PairFrame.nil, env, globals).flatmap(new GenericInternalFunction(
				this, 16, new object[] { env, globals }))) == (object)KStream.theEmptyStream))
			{
				// Pattern 4 is (AmpParamList) with no operands: MatchTailSeed yields the bare
				// frame and label 16 applies the guard, so a match builds a VbGetObject call with
				// no arguments. CompoundSlot28 is the same cached list pattern 3 uses.
				env = env.adjoin((Frame)(object) matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
					env.lookupVariable(SymbolCatalog.IdKeyword).apply(
						CachedLists.CompoundSlot28 ?? (CachedLists.CompoundSlot28 = new Compound(
						(Sexp)CachedLists.VbGetObject, (Compound)Compound.nil)),
						null, globals).crossCons((Flowable)Compound.nil),
					null, globals);
			}
			else if(!((object) (matchresult = BindAlternativeExpr(expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				// Pattern 5 binds Expr to the whole expression. LogWasNotUpgradedFunc is applied
				// to the GetObjectName list first, and its result is then applied to a list
				// holding Expr.
				env = env.adjoin((Frame)(object) matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(
					CachedLists.CompoundSlot27 ?? (CachedLists.CompoundSlot27 = new Compound(
					(Sexp)CachedLists.GetObjectName, (Compound)Compound.nil)),
					null, globals).apply(
					env.lookupVariable(SymbolCatalog.Expr).crossCons((Flowable)Compound.nil), null, globals);
			}
			else {
				return Compound.nil;
			}
		}
		/// <summary>
		/// Last-resort pattern with no failing branch: binds Expr to the expression as it stands.
		/// </summary>
		public Flowable BindAlternativeExpr(Sexp expr, Frame cframe, Environment env, Globals
			globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)expr));
			return cframe;
		}
		/// <summary>
		/// Guard for pattern 4: FALSE when CurrentMigrationToNetCoreQuery, called with no
		/// arguments, yields a head other than Globals.FALSE, and TRUE otherwise. A query head of
		/// TRUE gives FALSE, so label 16 drops the frame.
		/// </summary>
		public Flowable NegatePredicateD(Environment env, Globals globals) {
			return ((object) env.lookupVariable(SymbolCatalog.CurrentMigrationToNetCoreQuery).apply(
				(Compound)Compound.nil, null, globals).getHead() != (object)Globals.FALSE)
				? (Flowable) Globals.FALSE : Globals.TRUE;
		}
		/// <summary>
		/// Forwards unchanged; MatchTailSeedEntry holds the test.
		/// </summary>
		public Flowable MatchTailSeed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTailSeedEntry(exp, cframe, env, globals);
		}
		public Flowable MatchTailSeedEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return MatchTailSeedList(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when the AmpParamList form has no operands, returning the frame without
		/// new bindings.
		/// </summary>
		public Flowable MatchTailSeedList(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matcher for pattern 3: an AmpParamList form whose operands are checked by
		/// MatchTailWrapperList.
		/// </summary>
		public Flowable MatchTailWrapper(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return MatchTailWrapperList(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Path to the first operand, then requires exactly one more, bound as Cls. For (p c)
		/// both are bound; (p) and (p c d) give the empty stream.
		/// </summary>
		public Flowable MatchTailWrapperList(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Path, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				// BindRestFirst adds Cls before ApplyRestResult evaluates the guard in the
				// environment extended with that frame.
				return ApplyRestResult(BindRestFirst(exp.car, cframe, env, globals), env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Filters a candidate frame through NegatePredicateC. An empty input stays empty; a single
		/// guard value other than Globals.FALSE returns the frame, FALSE returns the empty stream,
		/// and a multi-valued guard is checked value by value through label 14.
		/// </summary>
		public Flowable ApplyRestResult(Flowable matchresult, Environment env, Globals globals) {
			if ((object) matchresult == (object) KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else {
				Flowable rez = null;
				// The frame is adjoined to env before the guard runs, so the query lookup sees the
				// match bindings on top of the closure's environment.
				rez = NegatePredicateC(env.adjoin((Frame)(object) matchresult), globals);
				if ((object) rez == (object) KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				else {
					if (rez.isSingletonStream()) {
						if ((object) rez != (object) Globals.FALSE)
						{
							return matchresult;
						}
						else {
							return KStream.theEmptyStream;
						}
					}
					else {
						// Label 14 yields the captured frame for each guard value that is not
						// FALSE and drops the others.
						return rez.flatmap(new GenericInternalFunction(this, 14,
							new object[] { matchresult }));
					}
				}
			}
		}
		/// <summary>
		/// Guard for pattern 3: inverts the truth of the CurrentMigrationToNetCoreQuery head, where
		/// any head other than Globals.FALSE counts as true. A query head of FALSE gives TRUE and
		/// lets the match stand.
		/// </summary>
		public Flowable NegatePredicateC(Environment env, Globals globals) {
			return ((object) env.lookupVariable(SymbolCatalog.CurrentMigrationToNetCoreQuery).apply(
				(Compound)Compound.nil, null, globals).getHead() != (object)Globals.FALSE)
				? (Flowable) Globals.FALSE : Globals.TRUE;
		}
		/// <summary>
		/// Binds Cls to the last operand for pattern 3.
		/// </summary>
		public Flowable BindRestFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Cls, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Matcher for pattern 2: an AmpParamList form whose operand list goes to
		/// MatchRestTailList.
		/// </summary>
		public Flowable MatchRestTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return MatchRestTailList(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one operand. The first goes through MatchElementInterleaved, and label 13
		/// hands each resulting frame to MatchPairRestSingle with the remaining operands.
		/// </summary>
		public Flowable MatchRestTailList(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil))
			{
				return MatchElementInterleaved(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13,
					new object[] { exp.cdr, env, globals }));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining operand, binds it as Cls, and filters the frame through
		/// the CurrentMigrationToNewNetPlatformQuery guard.
		/// </summary>
		public Flowable MatchPairRestSingle(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil))) {
				return ApplyRestResultB(BindRestSecond(exp.car, cframe, env, globals), env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same filtering rules as ApplyRestResult, but with NegatePredicateE and label 12 for a
		/// multi-valued guard.
		/// </summary>
		public Flowable ApplyRestResultB(Flowable matchresult, Environment env, Globals globals) {
			if ((object) matchresult == (object) KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else {
				Flowable rez = null;
				rez = NegatePredicateE(env.adjoin((Frame)(object) matchresult), globals);
				if ((object) rez == (object) KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				else {
					if (rez.isSingletonStream()) {
						if ((object) rez != (object) Globals.FALSE)
						{
							return matchresult;
						}
						else {
							return KStream.theEmptyStream;
						}
					}
					else {
						return rez.flatmap(new GenericInternalFunction(this, 12,
							new object[] { matchresult }));
					}
				}
			}
		}
		/// <summary>
		/// Guard for pattern 2: TRUE only when CurrentMigrationToNewNetPlatformQuery yields a head
		/// equal to Globals.FALSE.
		/// </summary>
		public Flowable NegatePredicateE(Environment env, Globals globals) {
			return ((object) env.lookupVariable(SymbolCatalog.CurrentMigrationToNewNetPlatformQuery).apply(
				(Compound)Compound.nil, null, globals).getHead() != (object)Globals.FALSE)
				? (Flowable) Globals.FALSE : Globals.TRUE;
		}
		/// <summary>
		/// Binds Cls for pattern 2; same rule as BindRestFirst, reached through a separate chain.
		/// </summary>
		public Flowable BindRestSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Cls, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// First-operand test for pattern 2: the literal check runs now, the (AmpDefaultValue)
		/// check is deferred through label 11, and both start from frame cf.
		/// </summary>
		public Flowable MatchElementInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cf = cframe;
			Flowable matchresult = null;
			matchresult = MatchLiteralSymbol(exp, cframe, env, globals);
			return matchresult.interleave((Forzable)new GenericPromise(this, 11, new object[] { exp, cf, env, globals }));
		}
		public Flowable MatchElementEntry(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			return MatchSymbolTagged(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp is equalp to CachedLists.EmptyString; no
		/// binding is added.
		/// </summary>
		public Flowable MatchLiteralSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)CachedLists.EmptyString))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Accepts an AmpDefaultValue form and requires that it carry no operands.
		/// </summary>
		public Flowable MatchSymbolTagged(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null)
			{
				return ExpectEndOfList(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the frame when the operand list is nil; any operand fails the match.
		/// </summary>
		public Flowable ExpectEndOfList(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Pattern 1 as two alternatives: the one-operand form now, the two-operand form through
		/// label 10.
		/// </summary>
		public Flowable MatchAlternativeInterleaved(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			Frame cf = cframe;
			Flowable matchresult = null;
			matchresult = MatchAlternativeTail(exp, cframe, env, globals);
			return matchresult.interleave((Forzable)new GenericPromise(this, 10, new object[] { exp, cf, env, globals }));
		}
		public Flowable MatchAlternativeEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeTagged(exp, cframe, env, globals);
		}
		/// <summary>
		/// Two-operand variant of pattern 1; BindAlternativeFirst checks the operands.
		/// </summary>
		public Flowable MatchAlternativeTagged(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return BindAlternativeFirst(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Path to the first operand, then requires exactly one more, which must be a bare
		/// (AmpDefaultValue). For (p (AmpDefaultValue)) only Path is bound; (p x) with any other x
		/// fails.
		/// </summary>
		public Flowable BindAlternativeFirst(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Path, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				return MatchAlternativeSingle(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks that the second operand is an AmpDefaultValue form; ExpectAlternativeEnd then
		/// rejects it if it has operands.
		/// </summary>
		public Flowable MatchAlternativeSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null)
			{
				return ExpectAlternativeEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpectAlternativeEnd(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// One-operand variant of pattern 1, tried first by MatchAlternativeInterleaved.
		/// </summary>
		public Flowable MatchAlternativeTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return BindAlternativeSecond(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Path when there is exactly one operand; otherwise the empty stream.
		/// </summary>
		public Flowable BindAlternativeSecond(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Path, (Flowable)exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument binder for closureid 1: exactly one argument, bound as Expression, else the
		/// empty stream.
		/// </summary>
		public Flowable BindAlternativeOnly(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSequenceEntry(Environment env, Globals globals) {
			return ExpandSequence(env, globals);
		}
		/// <summary>
		/// Single-pattern expander: a match builds funcall(id(VbGetAttr), forcetype(AmpString(),
		/// PathName)). Any other expression gives Compound.nil, with no not-upgraded log entry.
		/// </summary>
		public Flowable ExpandSequence(Environment env, Globals globals) {
			Sexp expr = (Sexp)env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchresult = null;
			// The pattern accepts (AmpParamList p) or an AmpCall form whose second operand is
			// (AmpParamList p); both bind PathName to p.
			if (!((object) (matchresult = MatchSequenceInterleaved(expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object) matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
					env.lookupVariable(SymbolCatalog.IdKeyword).apply(
						CachedLists.CompoundSlot31 ?? (CachedLists.CompoundSlot31 = new Compound(
						(Sexp)CachedLists.VbGetAttr, (Compound)Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.ForceType).apply(
							env.lookupVariable(SymbolCatalog.AmpString).apply((Compound)Compound.nil, null, globals).crossCons(
								env.lookupVariable(SymbolCatalog.PathName).crossCons((Flowable)Compound.nil)),
							null, globals).crossCons((Flowable)Compound.nil)),
					null, globals);
			}
			else {
				return Compound.nil;
			}
		}
		/// <summary>
		/// Eager (AmpParamList p) test plus the AmpCall form deferred through label 9, both
		/// starting from frame cf.
		/// </summary>
		public Flowable MatchSequenceInterleaved(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			Frame cf = cframe;
			Flowable matchresult = null;
			matchresult = MatchSequenceSingleTagged(exp, cframe, env, globals);
			return matchresult.interleave((Forzable)new GenericPromise(this, 9, new object[] { exp, cf, env, globals }));
		}
		public Flowable MatchSequenceEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSequenceTagged(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts an AmpCall form and hands its operand list to MatchSequenceList.
		/// </summary>
		public Flowable MatchSequenceTagged(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return MatchSequenceList(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Skips the first operand, matches the second as (AmpParamList p), and passes any later
		/// operands through label 8 to the segment matcher. An empty operand list or a lone first
		/// operand gives the empty stream.
		/// </summary>
		public Flowable MatchSequenceList(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil))
			{
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if (!((object) exp == (object) Compound.nil))
			{
				return MatchSequenceSingle(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8,
					new object[] { exp.cdr, env, globals }));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSequenceSegmentEntry(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			return MatchSequenceSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same walk as MatchSegmentList: KeepSequenceFrame accepts each element, and label 7
		/// resumes the walk once per frame when a step yields several.
		/// </summary>
		public Flowable MatchSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment
			env, Globals globals) {
			Flowable rez = null;
			Frame cf = cframe;
			while (!((object) exp == (object) Compound.nil)) {
				if (!((object) (rez = KeepSequenceFrame((Sexp)exp.car, cf, env, globals)) == (object) KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (rez.isSingletonStream()) {
						cf = (Frame)(object)rez.getHead();
						continue;
					}
					else {
						return rez.flatmap(new GenericInternalFunction(this, 7,
							new object[] { exp, iseg, env, globals }));
					}
				}
				else {
					return RequireSequenceEnd(exp, cframe, env, globals);
				}
			}
			return RequireSequenceEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts any tail element and keeps the frame.
		/// </summary>
		public Flowable KeepSequenceFrame(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			return cframe;
		}
		/// <summary>
		/// Succeeds only at the end of the list; leftover elements fail the match.
		/// </summary>
		public Flowable RequireSequenceEnd(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// (AmpParamList p) test for the AmpCall's second operand; BindSequenceSingle binds
		/// PathName when there is exactly one operand.
		/// </summary>
		public Flowable MatchSequenceSingle(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return BindSequenceSingle(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSequenceSingle(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PathName, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// (AmpParamList p) test on the whole expression, the eager alternative of
		/// MatchSequenceInterleaved.
		/// </summary>
		public Flowable MatchSequenceSingleTagged(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return BindSequenceSingleTagged(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSequenceSingleTagged(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PathName, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument binder for closureid 0: exactly one argument, bound as Expression, else the
		/// empty stream.
		/// </summary>
		public Flowable BindSequenceFirst(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandPairEntry(Environment env, Globals globals) {
			return ExpandPair(env, globals);
		}
		/// <summary>
		/// Two-pattern expander: a guarded match builds a VbGetAllSettings call from AppName and
		/// Section. Otherwise the expression goes with GetAllSettingsName to LogWasNotUpgraded.
		/// </summary>
		public Flowable ExpandPair(Environment env, Globals globals) {
			Sexp expr = (Sexp)env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchresult = null;
			// MatchPairHead accepts (AmpParamList app section) or an AmpCall form whose second
			// operand has that shape. Both routes bind AppName and Section and apply the
			// CurrentMigrationToNetCoreQuery guard right after AppName is bound.
			if (!((object) (matchresult = MatchPairHead(expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object) matchresult.getHead());
				// Builds funcall(id(VbGetAllSettings), forcetype(AmpString(), AppName),
				// forcetype(AmpString(), Section)).
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
					env.lookupVariable(SymbolCatalog.IdKeyword).apply(
						CachedLists.CompoundSlot32 ?? (CachedLists.CompoundSlot32 = new Compound(
						(Sexp)CachedLists.VbGetAllSettings, (Compound)Compound.nil)),
						null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.ForceType).apply(
							env.lookupVariable(SymbolCatalog.AmpString).apply((Compound)Compound.nil, null, globals).crossCons(
								env.lookupVariable(SymbolCatalog.AppName).crossCons((Flowable)Compound.nil)),
							null, globals).crossCons(
							env.lookupVariable(SymbolCatalog.ForceType).apply(
								env.lookupVariable(SymbolCatalog.AmpString).apply((Compound)Compound.nil, null, globals).crossCons(
									env.lookupVariable(SymbolCatalog.Section).crossCons((Flowable)Compound.nil)),
								null, globals).crossCons((Flowable)Compound.nil))),
					null, globals);
			}
			else if(!((object) (matchresult = BindPairSeed(expr, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				// BindPairSeed has no failing branch; it binds Expr to the whole expression.
				env = env.adjoin((Frame)(object) matchresult.getHead());
				// Unlike LogWasNotUpgradedFunc in ExpandAlternatives, LogWasNotUpgraded is applied
				// once, to a two-element list of GetAllSettingsName and Expr.
				return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply(
					((Sexp)CachedLists.GetAllSettingsName).crossCons(
					env.lookupVariable(SymbolCatalog.Expr).crossCons((Flowable)Compound.nil)), null, globals);
			}
			else {
				return Compound.nil;
			}
		}
		public Flowable BindPairSeed(Sexp expr, Frame cframe, Environment env, Globals
			globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)expr));
			return cframe;
		}
		/// <summary>
		/// Direct (AmpParamList app section) test now; the AmpCall form is deferred through label 6
		/// from the same frame.
		/// </summary>
		public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cf = cframe;
			Flowable matchresult = null;
			matchresult = MatchPairFirstEntry(exp, cframe, env, globals);
			return matchresult.interleave((Forzable)new GenericPromise(this, 6, new object[] { exp, cf, env, globals }));
		}
		public Flowable MatchPairEntry(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			return MatchPairTagged(exp, cframe, env, globals);
		}
		public Flowable MatchPairTagged(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return MatchPairList(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Skips the first operand and matches the second with MatchPairSingle. Label 5 sends the
		/// remaining operands to MatchPairSegmentEntry, which accepts any number of them.
		/// </summary>
		public Flowable MatchPairList(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil))
			{
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if (!((object) exp == (object) Compound.nil))
			{
				return MatchPairSingle(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5,
					new object[] { exp.cdr, env, globals }));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairSegmentEntry(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			return MatchPairSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same tail walk as MatchSegmentList, using KeepPairFrame and label 4 for steps that yield
		/// several frames.
		/// </summary>
		public Flowable MatchPairSegment(Compound exp, Compound iseg, Frame cframe, Environment
			env, Globals globals) {
			Flowable rez = null;
			Frame cf = cframe;
			while (!((object) exp == (object) Compound.nil)) {
				if (!((object) (rez = KeepPairFrame((Sexp)exp.car, cf, env, globals)) == (object) KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (rez.isSingletonStream()) {
						cf = (Frame)(object)rez.getHead();
						continue;
					}
					else {
						return rez.flatmap(new GenericInternalFunction(this, 4,
							new object[] { exp, iseg, env, globals }));
					}
				}
				else {
					return RequirePairEnd(exp, cframe, env, globals);
				}
			}
			return RequirePairEnd(exp, cframe, env, globals);
		}
		public Flowable KeepPairFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable RequirePairEnd(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return MatchPairSingleList(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds AppName to the first operand, runs the guard via MatchPairResult, then label 3
		/// requires exactly one more operand for Section. With the guard passing, (a s) binds
		/// AppName=a and Section=s; (a) or (a s t) fails in BindPairFrame.
		/// </summary>
		public Flowable MatchPairSingleList(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil))
			{
				return MatchPairResult(BindPairFirst(exp.car, cframe, env, globals), env, globals).flatmap(
					new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 3: binds Section only when exactly one operand remains.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Section, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Guard filter for the AmpCall route: same rules as ApplyRestResult, using NegatePredicate
		/// and label 2.
		/// </summary>
		public Flowable MatchPairResult(Flowable matchresult, Environment env, Globals globals) {
			if ((object) matchresult == (object) KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else {
				Flowable rez = null;
				rez = NegatePredicate(env.adjoin((Frame)(object) matchresult), globals);
				if ((object) rez == (object) KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				else {
					if (rez.isSingletonStream()) {
						if ((object) rez != (object) Globals.FALSE)
						{
							return matchresult;
						}
						else {
							return KStream.theEmptyStream;
						}
					}
					else {
						return rez.flatmap(new GenericInternalFunction(this, 2,
							new object[] { matchresult }));
					}
				}
			}
		}
		/// <summary>
		/// TRUE only when the CurrentMigrationToNetCoreQuery head is Globals.FALSE; otherwise
		/// FALSE.
		/// </summary>
		public Flowable NegatePredicate(Environment env, Globals globals) {
			return ((object) env.lookupVariable(SymbolCatalog.CurrentMigrationToNetCoreQuery).apply(
				(Compound)Compound.nil, null, globals).getHead() != (object)Globals.FALSE)
				? (Flowable) Globals.FALSE : Globals.TRUE;
		}
		/// <summary>
		/// Binds AppName for the AmpCall route before its guard runs.
		/// </summary>
		public Flowable BindPairFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.AppName, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Direct route of MatchPairHead: an AmpParamList form checked by MatchPairFirstList.
		/// </summary>
		public Flowable MatchPairFirstEntry(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return MatchPairFirstList(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same steps as MatchPairSingleList for the direct route: BindPairRest binds AppName,
		/// ApplyPairResult applies the guard, then label 1 binds Section from exactly one remaining
		/// operand.
		/// </summary>
		public Flowable MatchPairFirstList(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil))
			{
				return ApplyPairResult(BindPairRest(exp.car, cframe, env, globals), env, globals).flatmap(
					new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Target of label 1; same rule as BindPairFrame.
		/// </summary>
		public Flowable BindPairSecond(Compound exp, Frame cframe, Environment env, Globals
			globals) {
			if (!((object) exp == (object) Compound.nil || !((object) exp.cdr == (object) Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Section, (Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Guard filter for the direct route, using NegatePredicateB and label 0.
		/// </summary>
		public Flowable ApplyPairResult(Flowable matchresult, Environment env, Globals globals) {
			if ((object) matchresult == (object) KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else {
				Flowable rez = null;
				rez = NegatePredicateB(env.adjoin((Frame)(object) matchresult), globals);
				if ((object) rez == (object) KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				else {
					if (rez.isSingletonStream()) {
						if ((object) rez != (object) Globals.FALSE)
						{
							return matchresult;
						}
						else {
							return KStream.theEmptyStream;
						}
					}
					else {
						return rez.flatmap(new GenericInternalFunction(this, 0,
							new object[] { matchresult }));
					}
				}
			}
		}
		/// <summary>
		/// Same inversion as NegatePredicate, used by the direct route.
		/// </summary>
		public Flowable NegatePredicateB(Environment env, Globals globals) {
			return ((object) env.lookupVariable(SymbolCatalog.CurrentMigrationToNetCoreQuery).apply(
				(Compound)Compound.nil, null, globals).getHead() != (object)Globals.FALSE)
				? (Flowable) Globals.FALSE : Globals.TRUE;
		}
		/// <summary>
		/// Binds AppName for the direct route.
		/// </summary>
		public Flowable BindPairRest(Sexp exp, Frame cframe, Environment env, Globals
			globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.AppName, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects built
		/// above, each made with this closure, a label and a state array. Promise labels rerun a
		/// deferred alternative from state alone; flatmap labels receive the next frame or guard
		/// value as arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable matchresult;
			switch (label)
			{
				// Label 19: deferred AmpCall form of MatchInterleaved; state holds exp, the
				// starting frame, env and globals, and arg is not read.
				case 19:
					matchresult = MatchTaggedFormEntry((Sexp)state[0], (Frame) state[1], (Environment)state[2],
						(Globals)state[3]);
					break;
				// Label 18: arg is a frame from MatchSingleTagged; state holds the remaining
				// operands, env and globals.
				case 18:
					matchresult = MatchSegmentEntry((Compound)state[0], (Frame)(object) arg, (Environment)state[1],
						(Globals)state[2]);
					break;
				// Label 17: resumes MatchSegmentList with the advanced list and starting list from
				// state, and arg as the current frame.
				case 17:
					matchresult = MatchSegmentList((Compound)state[0], (Compound)state[1], (Frame)(object) arg, (Environment
						)state[2], (Globals)state[3]);
					break;
				// Label 16: arg is a frame from MatchTailSeed. It is checked by NegatePredicateD
				// in env extended with that frame and passes through unchanged when the guard
				// holds.
				case 16:
					matchresult = NegatePredicateD(((Environment)state[0]).adjoin((Frame)(object) arg), (Globals)state[1]);
					if ((object) matchresult == (object) KStream.theEmptyStream)
					{
						return KStream.theEmptyStream;
					}
					else {
						if (matchresult.isSingletonStream()) {
							if ((object) matchresult != (object) Globals.FALSE)
							{
								return arg;
							}
							else {
								return KStream.theEmptyStream;
							}
						}
						else {
							// When the guard yields several values, each is checked by label 15,
							// and state carries the frame, not the guard stream. A match on
							// this path therefore yields arg rather than the guard value.
							return matchresult.flatmap(new GenericInternalFunction(this,
								15, new object[] { arg }));
						}
					}
				// Labels 15, 14, 12, 2 and 0 share one rule: arg is a single guard value and
				// state[0] the frame being filtered, and any value other than Globals.FALSE yields
				// that frame.
				case 15:
					if ((object) arg != (object) Globals.FALSE)
					{
						matchresult = (Flowable)state[0];
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				case 14:
					if ((object) arg != (object) Globals.FALSE)
					{
						matchresult = (Flowable)state[0];
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				// Label 13: arg is a frame from pattern 2's first-operand test; the remaining
				// operands must hold exactly one Cls.
				case 13:
					matchresult = MatchPairRestSingle((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals
						)state[2]);
					break;
				case 12:
					if ((object) arg != (object) Globals.FALSE)
					{
						matchresult = (Flowable)state[0];
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				// Labels 11, 10, 9 and 6 run the alternatives deferred by the interleave calls,
				// each from its captured exp and starting frame.
				case 11:
					matchresult = MatchElementEntry((Sexp)state[0], (Frame) state[1], (Environment)state[2],
						(Globals)state[3]);
					break;
				case 10:
					matchresult = MatchAlternativeEntry((Sexp)state[0], (Frame) state[1], (Environment)state[2],
						(Globals)state[3]);
					break;
				case 9:
					matchresult = MatchSequenceEntry((Sexp)state[0], (Frame) state[1], (Environment)state[2],
						(Globals)state[3]);
					break;
				// Labels 8 and 5 start a tail walk over the operands left after an AmpCall's
				// second operand; labels 7 and 4 resume one already under way.
				case 8:
					matchresult = MatchSequenceSegmentEntry((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (
						Globals)state[2]);
					break;
				case 7:
					matchresult = MatchSequenceSegment((Compound)state[0], (Compound)state[1], (Frame)(object) arg, (Environment
						)state[2], (Globals)state[3]);
					break;
				case 6:
					matchresult = MatchPairEntry((Sexp)state[0], (Frame) state[1], (Environment)state[2],
						(Globals)state[3]);
					break;
				case 5:
					matchresult = MatchPairSegmentEntry((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (
						Globals)state[2]);
					break;
				case 4:
					matchresult = MatchPairSegment((Compound)state[0], (Compound)state[1], (Frame)(object) arg, (Environment
						)state[2], (Globals)state[3]);
					break;
				// Labels 3 and 1 bind Section from the operands left after AppName.
				case 3:
					matchresult = BindPairFrame((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (
						Globals)state[2]);
					break;
				case 2:
					if ((object) arg != (object) Globals.FALSE)
					{
						matchresult = (Flowable)state[0];
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				case 1:
					matchresult = BindPairSecond((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (
						Globals)state[2]);
					break;
				case 0:
					if ((object) arg != (object) Globals.FALSE)
					{
						matchresult = (Flowable)state[0];
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				default:
					matchresult = null;
					break;
			}
			return matchresult;
		}
		/// <summary>
		/// Selects the expander apply runs: 0 ExpandPair, 1 ExpandSequence, 2 ExpandAlternatives, 3
		/// ExpandRepeated. The constructor sets it and getcopy passes it on.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the environment, through base, and closureid
		/// are kept.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Binds the single argument as Expression, runs the expander for closureid in env extended
		/// with that frame, and returns its result. If the argument binder fails, the result
		/// depends on exp instead.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable return__builder = null;
			Flowable rez = null;
			switch (closureid)
			{
				// Each case pairs an argument binder with its expander; the binders differ only in
				// name.
				case 3:
					rez = BindSingleVariable(args, env, globals);
					if ((object) rez != (object) KStream.theEmptyStream)
					{
						return__builder = ExpandRepeatedEntry(env.adjoin((Frame)(object) rez.getHead()), globals);
					}
					break;
				case 2:
					rez = BindFirstElement(args, env, globals);
					if ((object) rez != (object) KStream.theEmptyStream)
					{
						return__builder = ExpandAlternativesEntry(env.adjoin((Frame)(object) rez.getHead()), globals);
					}
					break;
				case 1:
					rez = BindAlternativeOnly(args, env, globals);
					if ((object) rez != (object) KStream.theEmptyStream)
					{
						return__builder = ExpandSequenceEntry(env.adjoin((Frame)(object) rez.getHead()), globals);
					}
					break;
				case 0:
					rez = BindSequenceFirst(args, env, globals);
					if ((object) rez != (object) KStream.theEmptyStream)
					{
						return__builder = ExpandPairEntry(env.adjoin((Frame)(object) rez.getHead()), globals);
					}
					break;
			}
			// The binders return the empty stream when the argument count is not one.
			if ((object) rez == (object) KStream.theEmptyStream)
			{
				// For CallXOperator the failed call yields the empty stream.
				if ((object) exp == (object) SymbolCatalog.CallXOperator)
				{
					return__builder = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					// Any other symbol is returned as it stands.
					return__builder = exp;
				}
				else {
					// An exp that is neither raises OutOfTheLanguageException carrying it.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return return__builder;
		}
		/// <summary>
		/// The copy keeps closureid and takes the given environment; globals is passed as null, and
		/// the constructor does not store it anyway.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) { return new MatchClosure(closureid, env, null); }
	}
}
