/*
 * Builds a declaration form from variables held in the evaluation environment and returns it as
 * Result. Evaluate is the entry point, reached through apply with no arguments. It reads and
 * rewrites shared variables such as Modifiers, LastParam, TypeName and NameSymbol in a fixed
 * order, and brackets the work by setting TranslatingProp to TRUE and then back to FALSE. The
 * Match* methods are list pattern matchers that return a binding frame on success or
 * KStream.theEmptyStream on failure. Segment matchers try the shortest prefix first and defer
 * longer prefixes to numbered continuations, which call dispatches.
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
namespace Zenletia.VBUpgrade.Closures25
{
	
	/// <summary>
	/// A closure whose body is chosen by closureid; getcopy preserves the id when the closure is
	/// rebound to another environment.
	/// </summary>
	[System.Serializable()]
	public class RuleClosure2 : ClosureAtom {

		/// <summary>
		/// Only the identical Globals.FALSE object counts as false, compared by reference on the
		/// stream head; any other value, including nil, counts as true.
		/// </summary>
		private static bool IsFalse (Flowable value) {
			return (object) value.getHead() == (object) Globals.FALSE;
		}

		/// <summary>
		/// Logical negation that always yields one of the two canonical objects, Globals.TRUE or
		/// Globals.FALSE.
		/// </summary>
		private static Flowable Not (Flowable value) {
			if (IsFalse(value))
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Each step's stream is passed to forceAllSolutions before the next step starts, so the
		/// variable writes happen in the order written. Later steps read what earlier ones wrote:
		/// CompleteName feeds PrepareAndBind, and LastParam is made by-value before its name is
		/// compared. A skipped conditional step yields Globals.TRUE, so forceAllSolutions still has
		/// a stream to work on.
		/// </summary>
		public Flowable Evaluate (Environment env, Globals globals) {
			((Sexp) env.defineVariable(SymbolRegistry.CompleteName, env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp) InteropAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))), null, globals))).forceAllSolutions();

			// ToAProp is TRUE when Params is empty. Otherwise ReduceCondition (label 1) and
			// ReduceConstantCondition (label 0) decide it, taking the result that CheckCondition
			// gives about the symbol table.
			Flowable emptyParams = env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.Params).crossCons(Compound.nil), null, globals);
			((Sexp) env.defineVariable(SymbolRegistry.ToAProp, emptyParams.flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals })))).forceAllSolutions();

			// A public modifier is considered only when GenerateCsharp is not FALSE and
			// CheckNotFalse finds no VbAccessModifier among the current modifiers.
			Flowable needsPublic = IsFalse(env.lookupVariable(SymbolRegistry.GenerateCsharp)) ? Globals.FALSE : CheckNotFalse(env, globals);
			(IsFalse(needsPublic) ? Globals.TRUE : env.setVariable(SymbolRegistry.Modifiers, env.lookupVariable(SymbolRegistry.AddPublicModifierIfNotPresent).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), null, globals))).forceAllSolutions();

			// LastParam is replaced by its MakeByval result only when Params is not empty.
			Flowable hasParams = Not(env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.Params).crossCons(Compound.nil), null, globals));
			(IsFalse(hasParams) ? Globals.TRUE : env.setVariable(SymbolRegistry.LastParam, MUtils.the_sexecuting(SymbolRegistry.MakeByval, env.lookupVariable(SymbolRegistry.LastParam)).apply((Compound) Compound.nil, null, globals))).forceAllSolutions();

			// LastParamRenamed starts as FALSE on every evaluation; only ExecuteSideEffects turns
			// it on, and that decides whether ExecuteTwice runs at the end.
			env.setVariable(SymbolRegistry.TranslatingProp, Globals.TRUE).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolRegistry.LastParamRenamed, Globals.FALSE)).forceAllSolutions();

			// The renaming step runs only when the ArgName of LastParam differs from the string
			// returned by GenerateCasesensitiveValueString.
			Flowable nameDiffers = Not(env.lookupVariable(SymbolRegistry.StringEquals).apply(MUtils.the_sexecuting(SymbolRegistry.ArgName, env.lookupVariable(SymbolRegistry.LastParam)).crossCons(env.lookupVariable(SymbolRegistry.GenerateCasesensitiveValueString).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals));
			(IsFalse(nameDiffers) ? Globals.TRUE : ExecuteSideEffects(env, globals)).forceAllSolutions();

			// Subtracts a one-element segment holding the StaticMarker value from Modifiers. This
			// runs after the public step, and a mapped visibility set later in ResolveBindings
			// replaces Modifiers entirely.
			env.setVariable(SymbolRegistry.Modifiers, env.lookupVariable(SymbolRegistry.SegmentMinus).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.StaticMarker).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolRegistry.CustomMapInfo, Compound.nil)).forceAllSolutions();

			// PrepareAndBind runs only when IsNull reports CachedEwiResult as null.
			Flowable noCachedResult = env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CachedEwiResult).crossCons(Compound.nil), null, globals);
			(IsFalse(noCachedResult) ? Globals.TRUE : PrepareAndBind(env, globals)).forceAllSolutions();

			// Runs after any custom mapping, so the rewritten LastParam appears in the argument
			// list that Result builds. When either match fails, the result is nil and nothing
			// changes.
			MatchFirstClause(env, globals).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolRegistry.Result, Compound.nil)).forceAllSolutions();

			Flowable cachedPresent = Not(env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CachedEwiResult).crossCons(Compound.nil), null, globals));
			// Without a cached result, builds the ArrowRes and SubDeclMarker form from
			// RenamesQuery, Modifiers, TypeName, NameSymbol, the argument list Params plus
			// LastParam, and IsBody. With a cached result, Result is SegmentFirst of
			// CachedEwiResult instead.
			env.setVariable(SymbolRegistry.Result, IsFalse(cachedPresent)
				? env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.SubDeclMarker).apply(env.lookupVariable(SymbolRegistry.RenamesQuery).crossAppend(env.lookupVariable(SymbolRegistry.Modifiers).crossAppend(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArgListMarker).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend(env.lookupVariable(SymbolRegistry.LastParam).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IsBody).crossAppend(Compound.nil)))))), null, globals).crossCons(Compound.nil), null, globals)
				: env.lookupVariable(SymbolRegistry.SegmentFirst).apply(env.lookupVariable(SymbolRegistry.CachedEwiResult).crossCons(Compound.nil), null, globals)).forceAllSolutions();

			(IsFalse(env.lookupVariable(SymbolRegistry.LastParamRenamed)) ? Globals.TRUE : ExecuteTwice(env, globals)).forceAllSolutions();
			// TranslatingProp is cleared only after the renames are removed, so it stays TRUE for
			// the whole of the work above.
			env.setVariable(SymbolRegistry.TranslatingProp, Globals.FALSE).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.Result);
		}

		/// <summary>
		/// Undoes the two AddRename calls made by ExecuteSideEffects by calling RemoveLastRename
		/// once for each. The call count must stay equal to the number of renames added.
		/// </summary>
		public Flowable ExecuteTwice (Environment env, Globals globals) {
			MUtils.the_sexecuting(SymbolRegistry.RemoveLastRename, env.lookupVariable(SymbolRegistry.RenamingTable)).apply((Compound) Compound.nil, null, globals).forceAllSolutions();
			return MUtils.the_sexecuting(SymbolRegistry.RemoveLastRename, env.lookupVariable(SymbolRegistry.RenamingTable)).apply((Compound) Compound.nil, null, globals);
		}

		/// <summary>
		/// Requires Params to hold a SegmentAtom whose last element is an ArgMarker form containing
		/// an OptionalMarker with no arguments. Only the first matching frame is used, adjoined to
		/// env for MatchSecondClause.
		/// </summary>
		public Flowable MatchFirstClause (Environment env, Globals globals) {
			Sexp parameters = env.lookupVariable(SymbolRegistry.Params).getHead();
			Flowable frames = MatchSegmentAtom(parameters, PairFrame.nil, env, globals);
			if ((object) frames == (object) KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			return MatchSecondClause(env.adjoin((Frame) frames.getHead()), globals);
		}

		/// <summary>
		/// Requires LastParam to be an ArgMarker form ending in exactly two items, bound as LpType
		/// and LpName after the LpModifers prefix. LastArgument is bound to the whole form.
		/// </summary>
		public Flowable MatchSecondClause (Environment env, Globals globals) {
			Sexp lastParam = env.lookupVariable(SymbolRegistry.LastParam).getHead();
			Flowable frames = MatchExpression(lastParam, PairFrame.nil, env, globals);
			if ((object) frames == (object) KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			return RebindAndRun(env.adjoin((Frame) frames.getHead()), globals);
		}

		/// <summary>
		/// Rewrites LastParam to ArgMarker(OptionalMarker(), LpModifers..., LpType, LpName), with
		/// OptionalMarker now placed first. It then passes the original form, LastArgument, to
		/// SetInfo on the new one.
		/// </summary>
		public Flowable RebindAndRun (Environment env, Globals globals) {
			env.setVariable(SymbolRegistry.LastParam, env.lookupVariable(SymbolRegistry.ArgMarker).apply(env.lookupVariable(SymbolRegistry.OptionalMarker).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.LpModifers).crossAppend(env.lookupVariable(SymbolRegistry.LpType).crossCons(env.lookupVariable(SymbolRegistry.LpName).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
			return MUtils.the_sexecuting(SymbolRegistry.SetInfo, env.lookupVariable(SymbolRegistry.LastParam)).apply(env.lookupVariable(SymbolRegistry.LastArgument).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Each frame from the argument match is extended through label 7 (AddFrameEntry) with
		/// LastArgument bound to the unmatched expression.
		/// </summary>
		public Flowable MatchExpression (Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable frames = CheckFunctorThenMatch(exp, cframe, env, globals);
			return frames.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
		}

		public Flowable AddFrameEntry (Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(SymbolRegistry.LastArgument, exp));
		}

		/// <summary>
		/// wfeFunctorCheckExpression yields null unless exp is headed by ArgMarker; on success,
		/// only the arguments after the head are matched.
		/// </summary>
		public Flowable CheckFunctorThenMatch (Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgMarker);
			if ((object) exp != null)
			{
				return MatchSegmentBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentBody (Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSegmentLoopA(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds LpModifers to a growing prefix while the remainder must be exactly two items. For
		/// [m, t, n], the empty prefix leaves three items and fails; the prefix [m] leaves [t, n],
		/// so LpType=t and LpName=n. On success, the GenericPromise (label 6) resumes from the next
		/// position with startFrame, so later splits are produced lazily. The same SegmentAtom is
		/// already bound in cframe, so setEnd widens the bound prefix in place.
		/// </summary>
		public Flowable MatchSegmentLoopA (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.LpModifers, segment));
			while ((object) exp != (object) Compound.nil)
			{
				Flowable frames = MatchPairOfTwo(exp, cframe, env, globals);
				if ((object) frames != (object) KStream.theEmptyStream)
				{
					return frames.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchPairOfTwo(exp, cframe, env, globals);
		}

		/// <summary>
		/// Fails unless exactly two items remain. This is also why the final call after the loop,
		/// made with nil, fails.
		/// </summary>
		public Flowable MatchPairOfTwo (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() != 2)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolRegistry.LpType, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.LpName, exp.car));
			return cframe;
		}

		/// <summary>
		/// Anything other than a SegmentAtom fails; otherwise the matcher works on the segment's
		/// element list.
		/// </summary>
		public Flowable MatchSegmentAtom (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom)
			{
				return MatchSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentList (Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSegmentLoopB(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds FirstParams to every element before the last, growing the prefix as in
		/// MatchSegmentLoopA; label 5 resumes the search for later splits.
		/// </summary>
		public Flowable MatchSegmentLoopB (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.FirstParams, segment));
			while ((object) exp != (object) Compound.nil)
			{
				Flowable frames = MatchSingleElement(exp, cframe, env, globals);
				if ((object) frames != (object) KStream.theEmptyStream)
				{
					return frames.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchSingleElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only on a one-element remainder, so FirstParams must take every element but the
		/// last.
		/// </summary>
		public Flowable MatchSingleElement (Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				return MatchFunctorTail(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorTail (Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgMarker);
			if ((object) exp != null)
			{
				return MatchTailSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTailSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSegmentLoopC(exp, exp, cframe, env, globals);
		}

		public Flowable MatchSegmentLoopC (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgS1, segment));
			while ((object) exp != (object) Compound.nil)
			{
				Flowable frames = MatchCarThenRest(exp, cframe, env, globals);
				if ((object) frames != (object) KStream.theEmptyStream)
				{
					return frames.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchCarThenRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the head against an empty OptionalMarker form, then binds the rest through label
		/// 3 (MatchListItems). An empty list fails.
		/// </summary>
		public Flowable MatchCarThenRest (Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object) exp == (object) Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			Flowable frames = MatchTailExpression(exp.car, cframe, env, globals);
			return frames.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
		}

		public Flowable MatchListItems (Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds ArgS2 to everything from exp to the end; iseg is not used here.
		/// </summary>
		public Flowable BindSegmentRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(SymbolRegistry.ArgS2, new SegmentAtom(exp, (Compound) Compound.nil)));
		}

		/// <summary>
		/// Only an OptionalMarker form whose argument list is nil matches.
		/// </summary>
		public Flowable MatchTailExpression (Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.OptionalMarker);
			if ((object) exp != null)
			{
				return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchEmptyTail (Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Looks up a custom mapping by CompleteName. A nil mapping leaves everything unchanged. A
		/// segment mapping is stored as CachedEwiResult, which makes Evaluate take SegmentFirst of
		/// it instead of building the form. Any other mapping is applied field by field by
		/// ResolveBindings.
		/// </summary>
		public Flowable PrepareAndBind (Environment env, Globals globals) {
			env.setVariable(SymbolRegistry.CustomMapInfo, env.lookupVariable(SymbolRegistry.ApplyCustomMappingToProperty).apply(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			Flowable hasMapping = Not(env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons(Compound.nil), null, globals));
			if (IsFalse(hasMapping))
			{
				return Globals.TRUE;
			}
			if (IsFalse(env.lookupVariable(SymbolRegistry.IsSegment).apply(env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons(Compound.nil), null, globals)))
			{
				return ResolveBindings(env, globals);
			}
			return env.setVariable(SymbolRegistry.CachedEwiResult, env.lookupVariable(SymbolRegistry.CustomMapInfo));
		}

		/// <summary>
		/// TypeName is replaced only when NewTargetType is not an empty segment.
		/// </summary>
		public Flowable ResolveBindings (Environment env, Globals globals) {
			Flowable hasTargetType = Not(env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.NewTargetType, env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons(Compound.nil), null, globals));
			(IsFalse(hasTargetType) ? Globals.TRUE : env.setVariable(SymbolRegistry.TypeName, MUtils.the_sexecuting(SymbolRegistry.NewTargetType, env.lookupVariable(SymbolRegistry.CustomMapInfo)))).forceAllSolutions();

			// Modifiers is replaced only when NewVisibility is neither null nor an empty segment;
			// the null test comes first and decides whether the emptiness test runs at all.
			Flowable hasVisibility = Not(env.lookupVariable(SymbolRegistry.IsNull).apply(MUtils.the_sexecuting(SymbolRegistry.NewVisibility, env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons(Compound.nil), null, globals));
			Flowable visibilityNotEmpty = IsFalse(hasVisibility)
				? Globals.FALSE
				: Not(env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.NewVisibility, env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons(Compound.nil), null, globals));
			(IsFalse(visibilityNotEmpty) ? Globals.TRUE : env.setVariable(SymbolRegistry.Modifiers, MUtils.the_sexecuting(SymbolRegistry.NewVisibility, env.lookupVariable(SymbolRegistry.CustomMapInfo)))).forceAllSolutions();

			// NameSymbol is always overwritten with NewMethodName, with no null or empty check.
			return env.setVariable(SymbolRegistry.NameSymbol, MUtils.the_sexecuting(SymbolRegistry.NewMethodName, env.lookupVariable(SymbolRegistry.CustomMapInfo)));
		}

		/// <summary>
		/// Adds two renames to RenamingTable, first for the generated value string alone and then
		/// for the pair (ArgName, value string). It sets LastParamRenamed so that ExecuteTwice
		/// removes both after Result is built.
		/// </summary>
		public Flowable ExecuteSideEffects (Environment env, Globals globals) {
			MUtils.the_sexecuting(SymbolRegistry.AddRename, env.lookupVariable(SymbolRegistry.RenamingTable)).apply(env.lookupVariable(SymbolRegistry.GenerateCasesensitiveValueString).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			MUtils.the_sexecuting(SymbolRegistry.AddRename, env.lookupVariable(SymbolRegistry.RenamingTable)).apply(MUtils.the_sexecuting(SymbolRegistry.ArgName, env.lookupVariable(SymbolRegistry.LastParam)).crossCons(env.lookupVariable(SymbolRegistry.GenerateCasesensitiveValueString).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.setVariable(SymbolRegistry.LastParamRenamed, Globals.TRUE);
		}

		/// <summary>
		/// TRUE when Modifiers is a SegmentAtom and none of its elements is a VbAccessModifier; an
		/// empty segment also gives TRUE.
		/// </summary>
		public Flowable CheckNotFalse (Environment env, Globals globals) {
			Sexp modifiers = env.lookupVariable(SymbolRegistry.Modifiers).getHead();
			if ((object) MatchSegmentOrEmpty(modifiers, PairFrame.nil, env, globals) != (object) KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		public Flowable MatchSegmentOrEmpty (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom)
			{
				return MatchSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentValue (Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSequenceLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the list while each item's match stays a single frame. A failing item ends the
		/// walk with failure, because MatchEndOfSequence rejects a non-nil remainder. A multi-frame
		/// result continues through label 2, once for each frame. Reaching nil returns the caller's
		/// cframe.
		/// </summary>
		public Flowable MatchSequenceLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			while ((object) exp != (object) Compound.nil)
			{
				Flowable frames = MatchSequenceItem(exp.car, frame, env, globals);
				if ((object) frames == (object) KStream.theEmptyStream)
				{
					return MatchEndOfSequence(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!frames.isSingletonStream())
				{
					return frames.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
				}
				frame = (Frame) frames.getHead();
			}
			return MatchEndOfSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Inverts MatchIsType: any element that is a VbAccessModifier fails here.
		/// </summary>
		public Flowable MatchSequenceItem (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object) MatchIsType(exp, cframe, env, globals) != (object) KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchEndOfSequence (Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchIsType (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(SymbolRegistry.VbAccessModifier, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// A symbolic value throws. A non-FALSE value, which means Params was empty, is returned
		/// unchanged. When Params is not empty, the result is FALSE whenever GenerateCsharp is set;
		/// otherwise it is the negation of CheckCondition.
		/// </summary>
		public Flowable ReduceCondition (Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg != (object) Globals.FALSE)
			{
				return arg;
			}
			Flowable notGenerating = Not(env.lookupVariable(SymbolRegistry.GenerateCsharp));
			Flowable condition = IsFalse(notGenerating) ? Globals.FALSE : Not(CheckCondition(env, globals));
			return condition.flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
		}

		/// <summary>
		/// Looks up the type of the identifier made by appending TildeSetPrefix to NameSymbol. The
		/// result is TRUE only if that entry is a VariantMarker form with no arguments.
		/// </summary>
		public Flowable CheckCondition (Environment env, Globals globals) {
			Sexp entry = MUtils.the_sexecuting(SymbolRegistry.GetType, env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.IdMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp) InteropAtoms.TildeSetPrefix).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			if ((object) MatchFunctorHead(entry, PairFrame.nil, env, globals) != (object) KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		public Flowable MatchFunctorHead (Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VariantMarker);
			if ((object) exp != null)
			{
				return MatchEndEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchEndEmpty (Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object) exp == (object) Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Maps FALSE to FALSE and returns any other constant as it is; symbolic values throw, as
		/// in ReduceCondition.
		/// </summary>
		public Flowable ReduceConstantCondition (Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}

		/// <summary>
		/// Dispatches the numbered continuations created above. Labels 4 to 6 resume a segment loop
		/// one element further on, using the saved start frame. Labels 2, 3 and 7 receive the next
		/// frame as arg. Labels 0 and 1 receive a condition value.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg) {
			Flowable _returnvalue_15 = null;
			switch (label)
			{
				case 7 : _returnvalue_15 = AddFrameEntry((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 6 : _returnvalue_15 = MatchSegmentLoopA(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
				case 5 : _returnvalue_15 = MatchSegmentLoopB(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
				case 4 : _returnvalue_15 = MatchSegmentLoopC(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
				case 3 : _returnvalue_15 = MatchListItems((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 2 : _returnvalue_15 = MatchSequenceLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]); break;
				case 1 : _returnvalue_15 = ReduceCondition(arg, (Environment) state[0], (Globals) state[1]); break;
				case 0 : _returnvalue_15 = ReduceConstantCondition(arg, (Environment) state[0], (Globals) state[1]); break;
			}
			return _returnvalue_15;
		}
		/// <summary>
		/// Selects which body apply runs; only 0 is handled.
		/// </summary>
		public int closureid = 0;
		public RuleClosure2 (int cid, Environment env, Globals globals)
			: base (env)
		{
			closureid = cid;
		}
		/// <summary>
		/// With closureid 0 and an empty argument list, Evaluate runs in env extended by an empty
		/// frame. Any arguments count as a match failure, and exp then decides the outcome:
		/// CallXOperator gives the empty stream, another symbol is returned as it is, and anything
		/// else throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Flowable _returnvalue_16 = null;
			Flowable closeframe = null;
			switch (closureid)
			{
				case 0 :
					if( (object) (args) == (object) (Compound.nil) ) 
					{
						closeframe = PairFrame.nil;
						_returnvalue_16 = Evaluate((Environment) (env.adjoin((Frame)closeframe.getHead())), globals);
					}
					else
					{
						closeframe = KStream.theEmptyStream;
					}
					break;
			}

			if( (object) (closeframe) == (object) (KStream.theEmptyStream) ) 
			{
				if( (object) (exp) == (object) (SymbolRegistry.CallXOperator) )
				{
					_returnvalue_16 = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					_returnvalue_16 = exp;
				}
				else
				{ 
					throw new OutOfTheLanguageException (exp); 
				}
			}

			return _returnvalue_16;
		}

		/// <summary>
		/// The constructor ignores its globals argument, so passing null loses nothing.
		/// </summary>
		public override ClosureAtom getcopy (Environment env) {
			return new RuleClosure2 (closureid, env, null);
		}
	   }  
    }
