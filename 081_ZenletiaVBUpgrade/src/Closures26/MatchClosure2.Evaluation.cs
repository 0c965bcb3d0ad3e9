/*
 * Rewrites one expression by trying pattern matchers in a fixed order and returning the output
 * built for the first one that matches. Evaluate3 takes the head of the value bound to ExpSymbol
 * and hands it to each matcher with an empty PairFrame, env and globals. A matcher that fails
 * returns KStream.theEmptyStream. A match adjoins the first binding frame to env, and the branch
 * then either returns Segment applied to no arguments, builds a call term from symbols looked up
 * in env, or hands off to a sibling method. Several one-element name compounds are built lazily
 * and kept in static fields on VbUpgradeNameAtoms, so every branch and every call reuses the same
 * instances. Earlier matchers take priority, so reordering the chain changes which output an
 * expression that fits several patterns receives.
 */
namespace Zenletia.VBUpgrade.Closures26 {
    public partial class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Each matcher's failure sends control one level deeper, and each branch that matches
        /// returns, so exactly one path runs per call. env is reassigned only inside branches that
        /// return, which means every matcher sees the caller's original env rather than bindings
        /// left by an earlier failed attempt. The final else needs no matcher and always yields a
        /// value, so the method never falls off the end without returning.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The subject of every match below is the head of whatever ExpSymbol is bound to in
            // env. If that binding is a longer stream, only its first element is examined.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(WellKnownSymbols.ExpSymbol).getHead();
            // Holds the stream returned by the most recent matcher. It is reused across branches,
            // and its head supplies the frame that gets adjoined once a match succeeds.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
            // Every matcher starts from this same empty frame, so no bindings carry over from one
            // pattern attempt to the next.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the comparison keeps the stream while testing it. The (object)
            // casts force a reference comparison, so only the shared theEmptyStream instance
            // counts as no match; any other stream, even one with no useful content, is treated as
            // a success.
            bool noMatch = (object)(matchResult = MatchChoice(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // First branch: a MatchChoice success produces a GenerateControlInfoDeclareContainer
            // call and skips every later pattern.
            if (!noMatch) {
                // Only the first solution frame in the match stream is used; any further frames
                // are ignored. The double cast through object converts the head to Frame without
                // any user-defined conversion, so a head that is not a Frame would throw
                // InvalidCastException at this point.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                // GenerateControlInfoDeclareContainer receives a two-element argument list: the
                // value bound to DotNetTypeSymbol, then the value bound to NameSymbol, closed by
                // Compound.nil. Both lookups run against the env just extended with the match
                // frame. The null second argument follows the same apply convention used by every
                // call in this method.
                return env.lookupVariable(WellKnownSymbols.GenerateControlInfoDeclareContainerSymbol).apply(env.lookupVariable(WellKnownSymbols.DotNetTypeSymbol).crossCons(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // Reached only when MatchChoice returned the empty stream. Its result is simply
                // overwritten here, and the original env is still in use.
                noMatch = (object)(matchResult = MatchSegmentFunctor(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!noMatch) {
                    // From here on, lookups see the frame bound by MatchSegmentFunctor layered
                    // over the caller's environment.
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                    // The four callables are fetched once and nested in the return below.
                    // DotSymbol and IdPercentSymbol are looked up again inline for the parameter
                    // part, and each lookup resolves to the same binding.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable callPercent = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(WellKnownSymbols.DotSymbol);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable objectName = env.lookupVariable(WellKnownSymbols.ObjectNameSymbol);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable idPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addCompound;
                    // Lazy cache: the first branch to need a one-element compound holding AddName
                    // builds it and stores it in CachedCompound51, and every later use in any
                    // branch returns that stored instance. The null test uses a reference
                    // comparison, so an overloaded == cannot interfere.
                    if ((object)VbUpgradeNameAtoms.CachedCompound51 != null) addCompound = VbUpgradeNameAtoms.CachedCompound51; else {
                        addCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.AddName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        VbUpgradeNameAtoms.CachedCompound51 = addCompound;
                    }
                    // The term has the shape CallPercent[ Dot[ObjectName, IdPercent[Add]],
                    // ParamPercent[ Dot[ This(), IdPercent[Name] ] ] ]. ObjectName is passed as
                    // its bound value, while ThisSymbol's value is called with an empty list
                    // first. IdPercent receives a one-element list both times: the cached
                    // [AddName] compound and [value of NameSymbol]. Each crossCons chain ends in
                    // Compound.nil to close the argument list.
                    return callPercent.apply(dot.apply(objectName.crossCons(idPercent.apply(addCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                } else {
                    // Third pattern. The term it builds differs from the previous branch only in
                    // what Add is looked up on: this one uses the Controls member of This() in
                    // place of ObjectName.
                    noMatch = (object)(matchResult = MatchControlsAdd(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!noMatch) {
                        // MatchControlsAdd's frame is adjoined before This, Dot and IdPercent are
                        // looked up, so bindings introduced by that match take precedence over
                        // outer ones.
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable callPercent = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(WellKnownSymbols.DotSymbol);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerDot = env.lookupVariable(WellKnownSymbols.DotSymbol);
                        // ThisSymbol's value is invoked with an empty argument list here. The
                        // parameter part of the return below invokes it again separately rather
                        // than reusing this result.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisValue = env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound controlsCompound;
                        // CachedCompound58 holds the one-element [ControlsName] compound. It is
                        // shared with the two later branches that also reach Controls, so all
                        // three pass the same instance to IdPercent.
                        if ((object)VbUpgradeNameAtoms.CachedCompound58 != null) controlsCompound = VbUpgradeNameAtoms.CachedCompound58; else {
                            controlsCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ControlsName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                            VbUpgradeNameAtoms.CachedCompound58 = controlsCompound;
                        }
                        // controlsAccess = Dot[ This(), IdPercent[Controls] ]. It becomes the
                        // receiver that Add is looked up on, in place of the bare ObjectName value
                        // used by the second pattern.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlsAccess = innerDot.apply(thisValue.crossCons(idPercent.apply(controlsCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable addIdPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addCompound;
                        // Same lazy [AddName] cache as in the second branch. Whichever branch runs
                        // first creates the compound, and later branches only read it.
                        if ((object)VbUpgradeNameAtoms.CachedCompound51 != null) addCompound = VbUpgradeNameAtoms.CachedCompound51; else {
                            addCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.AddName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                            VbUpgradeNameAtoms.CachedCompound51 = addCompound;
                        }
                        // Result: CallPercent[ Dot[controlsAccess, IdPercent[Add]], ParamPercent[
                        // Dot[ This(), IdPercent[Name] ] ] ]. The parameter part matches the
                        // second branch exactly; only the receiver of Add differs.
                        return callPercent.apply(dot.apply(controlsAccess.crossCons(addIdPercent.apply(addCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    } else {
                        // MatchSkipForm1, MatchSkipForm2 and MatchSkipForm3 all produce the same
                        // output, Segment called with no arguments. They still have to sit at
                        // these exact positions because they block the later patterns from seeing
                        // expressions they accept.
                        noMatch = (object)(matchResult = MatchSkipForm1(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!noMatch) {
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                            // The adjoin above has no visible effect unless calling Segment reads
                            // bindings through env or globals; the output term itself is built
                            // from an empty argument list.
                            return env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        } else {
                            // Same outcome as the previous pattern: a match here yields Segment
                            // with no arguments.
                            noMatch = (object)(matchResult = MatchSkipForm2(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            if (!noMatch) {
                                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                return env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                            } else {
                                // EvaluateBodyWithFrame sits in the matcher chain and is tested
                                // for theEmptyStream exactly like the Match methods around it.
                                noMatch = (object)(matchResult = EvaluateBodyWithFrame(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                // Declared once and reassigned by each branch that builds a
                                // flatmap function, so a fresh two-element array is created each
                                // time rather than one being shared.
                                object[] callArgs;
                                if (!noMatch) {
                                    // This frame must be adjoined before the test below, because
                                    // OldTypeCompleteNameSymbol is looked up afterwards and the
                                    // env captured for the flatmap is this extended one.
                                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                    // typeTest is EqualPredicate applied to [value of
                                    // OldTypeCompleteNameSymbol, MsComCtlButtonTypeName atom]. It
                                    // stays a stream at this point; the flatmap below decides what
                                    // is finally compared against FALSE.
                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeTest = env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.MsComCtlButtonTypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                    // The closure, the integer id and the captured arguments are
                                    // passed together to GenericInternalFunction, which is the
                                    // function flatmap applies to the elements of typeTest.
                                    MatchClosure2 closure = this;
                                    // The id 89 is passed as a plain integer with no meaning of
                                    // its own in this method; changing it changes which delayed
                                    // call GenericInternalFunction carries out.
                                    int callId = 89;
                                    // Slot 0 holds the env already extended by the
                                    // EvaluateBodyWithFrame match and slot 1 holds globals. This
                                    // order is the layout the delayed call receives.
                                    callArgs = new object[2];
                                    callArgs[0] = env;
                                    callArgs[1] = globals;
                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                                    // Any head other than the Globals.FALSE instance counts as
                                    // true, because the check is a reference comparison. A true
                                    // result builds the Add call; otherwise the branch still
                                    // succeeds and returns Segment with no arguments. Either way
                                    // no later pattern is tried once EvaluateBodyWithFrame has
                                    // matched.
                                    if ((object)typeTest.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, callId, callArgs)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable callPercent = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(WellKnownSymbols.DotSymbol);
                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable objectName = env.lookupVariable(WellKnownSymbols.ObjectNameSymbol);
                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addCompound;
                                        // Same shared [AddName] cache; this branch also creates it
                                        // when it is the first one to need it.
                                        if ((object)VbUpgradeNameAtoms.CachedCompound51 != null) addCompound = VbUpgradeNameAtoms.CachedCompound51; else {
                                            addCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.AddName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                            VbUpgradeNameAtoms.CachedCompound51 = addCompound;
                                        }
                                        // Identical term shape to the second pattern: CallPercent
                                        // over Dot[ObjectName, IdPercent[Add]] and ParamPercent[
                                        // Dot[This(), IdPercent[Name]] ], assigned to result
                                        // rather than returned directly.
                                        result = callPercent.apply(dot.apply(objectName.crossCons(idPercent.apply(addCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                    } else result = env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                    // Both arms of the type test assign result, so it is always
                                    // set at this return.
                                    return result;
                                } else {
                                    // Tried only when EvaluateBodyWithFrame returned the empty
                                    // stream; a match here yields Segment with no arguments.
                                    noMatch = (object)(matchResult = MatchSkipForm3(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                    if (!noMatch) {
                                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                        return env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                    } else {
                                        // The menu-item pattern carries a type check like the
                                        // button pattern before it, but with no flatmap stage.
                                        noMatch = (object)(matchResult = MatchMenuItem(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                        if (!noMatch) {
                                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                                            // The head of the EqualPredicate result is compared
                                            // with FALSE directly. MenuItemOldCompleteNameSymbol
                                            // is tested against the ExMenuTypeName atom; anything
                                            // other than the FALSE instance counts as a match of
                                            // the type.
                                            if ((object)env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.MenuItemOldCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ExMenuTypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable callPercent = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(WellKnownSymbols.DotSymbol);
                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable objectName = env.lookupVariable(WellKnownSymbols.ObjectNameSymbol);
                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addCompound;
                                                if ((object)VbUpgradeNameAtoms.CachedCompound51 != null) addCompound = VbUpgradeNameAtoms.CachedCompound51; else {
                                                    addCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.AddName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                                    VbUpgradeNameAtoms.CachedCompound51 = addCompound;
                                                }
                                                // Same Add call term as the second pattern, with
                                                // ObjectName as the receiver and Dot[This(),
                                                // IdPercent[Name]] wrapped by ParamPercent.
                                                result = callPercent.apply(dot.apply(objectName.crossCons(idPercent.apply(addCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                            } else result = env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                            // A type mismatch gives Segment with no arguments
                                            // rather than letting later patterns try the
                                            // expression.
                                            return result;
                                        } else {
                                            // The button-menu pattern repeats the flatmap-gated
                                            // type test of the EvaluateBodyWithFrame branch with a
                                            // different type atom and call id.
                                            noMatch = (object)(matchResult = MatchButtonMenu(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                            if (!noMatch) {
                                                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                // The comparison target here is
                                                // MsComctlButtonMenuTypeName, and the value tested
                                                // is again the one bound to
                                                // OldTypeCompleteNameSymbol in the newly extended
                                                // env.
                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeTest = env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.MsComctlButtonMenuTypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                MatchClosure2 closure = this;
                                                // A distinct id, 106, is passed so that
                                                // GenericInternalFunction can be told apart from the
                                                // one built for id 89, even though the closure and
                                                // argument layout are the same.
                                                int callId = 106;
                                                callArgs = new object[2];
                                                callArgs[0] = env;
                                                callArgs[1] = globals;
                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                                                // As with id 89: a head that is not the FALSE
                                                // instance selects the Add call term, and any other
                                                // outcome returns Segment with no arguments.
                                                if ((object)typeTest.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, callId, callArgs)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable callPercent = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(WellKnownSymbols.DotSymbol);
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable objectName = env.lookupVariable(WellKnownSymbols.ObjectNameSymbol);
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable idPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addCompound;
                                                    if ((object)VbUpgradeNameAtoms.CachedCompound51 != null) addCompound = VbUpgradeNameAtoms.CachedCompound51; else {
                                                        addCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.AddName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                                        VbUpgradeNameAtoms.CachedCompound51 = addCompound;
                                                    }
                                                    // Same CallPercent/Dot/ParamPercent term as the
                                                    // earlier ObjectName-based branches.
                                                    result = callPercent.apply(dot.apply(objectName.crossCons(idPercent.apply(addCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                } else result = env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                // result is assigned on both paths, so this return
                                                // always has a value.
                                                return result;
                                            } else {
                                                // MatchOrStart is the only pattern whose output
                                                // calls AddRange and builds an array argument.
                                                noMatch = (object)(matchResult = MatchOrStart(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                if (!noMatch) {
                                                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable callPercent = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(WellKnownSymbols.DotSymbol);
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable objectName = env.lookupVariable(WellKnownSymbols.ObjectNameSymbol);
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable idPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addRangeCompound;
                                                    // CachedCompound50 caches [AddRangeName] using the
                                                    // same build-once pattern as the other compound
                                                    // caches.
                                                    if ((object)VbUpgradeNameAtoms.CachedCompound50 != null) addRangeCompound = VbUpgradeNameAtoms.CachedCompound50; else {
                                                        addRangeCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.AddRangeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                                        VbUpgradeNameAtoms.CachedCompound50 = addRangeCompound;
                                                    }
                                                    // addRangeAccess = Dot[ObjectName,
                                                    // IdPercent[AddRange]]. It is built before the
                                                    // argument term and later becomes the first element
                                                    // passed to CallPercent.
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable addRangeAccess = dot.apply(objectName.crossCons(idPercent.apply(addRangeCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramPercent = env.lookupVariable(WellKnownSymbols.ParamPercentSymbol);
                                                    // New, Array and UserType are passed to later calls
                                                    // as bound values, while DimensionValueSymbol's
                                                    // value is invoked immediately just below.
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable newOperator = env.lookupVariable(WellKnownSymbols.NewSymbol);
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable array = env.lookupVariable(WellKnownSymbols.ArraySymbol);
                                                    // The dimension is produced by calling the value
                                                    // bound to DimensionValueSymbol with an empty
                                                    // argument list. It then becomes the first argument
                                                    // given to Array.
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable dimension = env.lookupVariable(WellKnownSymbols.DimensionValueSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable userType = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
                                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound toolStripItemCompound;
                                                    // CachedCompound49 caches the one-element
                                                    // [ToolStripItemTypeName] compound handed to
                                                    // UserType.
                                                    if ((object)VbUpgradeNameAtoms.CachedCompound49 != null) toolStripItemCompound = VbUpgradeNameAtoms.CachedCompound49; else {
                                                        toolStripItemCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ToolStripItemTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                                        VbUpgradeNameAtoms.CachedCompound49 = toolStripItemCompound;
                                                    }
                                                    // Result: CallPercent[ addRangeAccess, ParamPercent[
                                                    // New[ Array[dimension, UserType[ToolStripItem]],
                                                    // Curly[ Dot[This(), IdPercent[Name]] ] ] ] ]. New
                                                    // receives two arguments, the array type and the
                                                    // Curly term; ParamPercent and Curly each receive a
                                                    // single-element list.
                                                    return callPercent.apply(addRangeAccess.crossCons(paramPercent.apply(newOperator.apply(array.apply(dimension.crossCons(userType.apply(toolStripItemCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.CurlySymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                } else {
                                                    // MatchFunctorTail's branch is the only one that
                                                    // builds its receiver from the Me name rather than
                                                    // from This() or ObjectName.
                                                    noMatch = (object)(matchResult = MatchFunctorTail(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                    if (!noMatch) {
                                                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable callPercent = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
                                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(WellKnownSymbols.DotSymbol);
                                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerDot = env.lookupVariable(WellKnownSymbols.DotSymbol);
                                                        // Only this branch applies IdPercent to Me; every
                                                        // other receiver here comes from ObjectName or
                                                        // This().
                                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable meIdPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound meCompound;
                                                        // CachedCompound59 holds [MeName] and is filled on
                                                        // first use like the other caches.
                                                        if ((object)VbUpgradeNameAtoms.CachedCompound59 != null) meCompound = VbUpgradeNameAtoms.CachedCompound59; else {
                                                            meCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.MeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                                            VbUpgradeNameAtoms.CachedCompound59 = meCompound;
                                                        }
                                                        // meValue = IdPercent[Me]. It replaces This() as the
                                                        // object whose Controls member is selected.
                                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable meValue = meIdPercent.apply(meCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound controlsCompound;
                                                        if ((object)VbUpgradeNameAtoms.CachedCompound58 != null) controlsCompound = VbUpgradeNameAtoms.CachedCompound58; else {
                                                            controlsCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ControlsName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                                            VbUpgradeNameAtoms.CachedCompound58 = controlsCompound;
                                                        }
                                                        // controlsAccess = Dot[ IdPercent[Me],
                                                        // IdPercent[Controls] ], reusing the [ControlsName]
                                                        // compound cached in CachedCompound58.
                                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlsAccess = innerDot.apply(meValue.crossCons(idPercent.apply(controlsCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable addIdPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addCompound;
                                                        if ((object)VbUpgradeNameAtoms.CachedCompound51 != null) addCompound = VbUpgradeNameAtoms.CachedCompound51; else {
                                                            addCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.AddName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                                            VbUpgradeNameAtoms.CachedCompound51 = addCompound;
                                                        }
                                                        // The same Add call term as the third pattern,
                                                        // except the receiver is the Me-based controls
                                                        // access. The parameter part still uses This()
                                                        // rather than Me.
                                                        return callPercent.apply(dot.apply(controlsAccess.crossCons(addIdPercent.apply(addCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                    } else {
                                                        // MatchFunctorPrefix, MatchFunctorRest and
                                                        // MatchPlusHead each map a match to Segment with no
                                                        // arguments. Their order relative to one another
                                                        // changes only which frame gets adjoined, not the
                                                        // term that is returned.
                                                        noMatch = (object)(matchResult = MatchFunctorPrefix(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                        if (!noMatch) {
                                                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                            return env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                        } else {
                                                            // A match here returns the same no-argument Segment
                                                            // call as the pattern before it.
                                                            noMatch = (object)(matchResult = MatchFunctorRest(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                            if (!noMatch) {
                                                                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                return env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                            } else {
                                                                // Another pattern whose only output is Segment with
                                                                // no arguments.
                                                                noMatch = (object)(matchResult = MatchPlusHead(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                                if (!noMatch) {
                                                                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                    return env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                                } else {
                                                                    // From here, four patterns delegate to sibling
                                                                    // methods that receive the extended env and globals
                                                                    // but not the expression or the match stream.
                                                                    noMatch = (object)(matchResult = MatchSequence(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                                    if (!noMatch) {
                                                                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                        // BuildSubstitution works only from env and globals,
                                                                        // so whatever MatchSequence bound has to reach it
                                                                        // through the adjoined frame.
                                                                        return BuildSubstitution(env, globals);
                                                                    } else {
                                                                        // Tried only after MatchSequence returned the empty
                                                                        // stream.
                                                                        noMatch = (object)(matchResult = MatchFunctorTail2(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                                        if (!noMatch) {
                                                                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                            // The rule evaluation reads what MatchFunctorTail2
                                                                            // bound through env; the matched expression itself
                                                                            // is not passed along.
                                                                            return EvaluateMatchRule(env, globals);
                                                                        } else {
                                                                            // MatchOptionalTail is the next pattern tried; a
                                                                            // success hands off to EvaluateRuleBody.
                                                                            noMatch = (object)(matchResult = MatchOptionalTail(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                                            if (!noMatch) {
                                                                                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                                // EvaluateRuleBody receives the env extended with
                                                                                // MatchOptionalTail's first frame.
                                                                                return EvaluateRuleBody(env, globals);
                                                                            } else {
                                                                                // A MatchDoubleForm success hands off to
                                                                                // CompilePattern with the extended env.
                                                                                noMatch = (object)(matchResult = MatchDoubleForm(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                                                if (!noMatch) {
                                                                                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                                    // As with the other delegations, the matched
                                                                                    // expression is passed only through the adjoined
                                                                                    // bindings.
                                                                                    return CompilePattern(env, globals);
                                                                                } else {
                                                                                    // Despite its name, MatchTopLevel is called here as
                                                                                    // a builder that takes env and globals, not as a
                                                                                    // matcher that takes an expression.
                                                                                    noMatch = (object)(matchResult = MatchTailFunctor(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                                                    if (!noMatch) {
                                                                                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                                        // Returns whatever MatchTopLevel produces for the
                                                                                        // env extended by MatchTailFunctor's first frame.
                                                                                        return MatchTopLevel(env, globals);
                                                                                    } else {
                                                                                        // A MatchFunctorArguments2 match yields Segment with
                                                                                        // no arguments.
                                                                                        noMatch = (object)(matchResult = MatchFunctorArguments2(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                                                        if (!noMatch) {
                                                                                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                                            // The frame is adjoined even though Segment is
                                                                                            // called with no arguments.
                                                                                            return env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                                                        } else {
                                                                                            // Unlike the earlier patterns,
                                                                                            // MatchSingleExpression's stream is not tested
                                                                                            // directly. It first passes through a flatmap stage,
                                                                                            // and only the stream that comes out of that stage
                                                                                            // decides whether this pattern counts as a match.
                                                                                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable singleMatches = MatchSingleExpression(expression, emptyFrame, env, globals);
                                                                                            MatchClosure2 singleClosure = this;
                                                                                            // Id 146 is paired with the same closure and
                                                                                            // argument layout as ids 89 and 106.
                                                                                            int singleCallId = 146;
                                                                                            callArgs = new object[2];
                                                                                            // The env captured here is the caller's original env
                                                                                            // with no match frame adjoined, unlike the type-test
                                                                                            // branches, which capture the extended env.
                                                                                            callArgs[0] = env;
                                                                                            callArgs[1] = globals;
                                                                                            // Emptiness is judged on the flatmapped stream. A
                                                                                            // non-empty match from MatchSingleExpression can
                                                                                            // therefore still fall through to MatchArguments if
                                                                                            // the flatmap stage yields theEmptyStream.
                                                                                            noMatch = (object)(matchResult = singleMatches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)singleClosure, singleCallId, callArgs))) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                                                            if (!noMatch) {
                                                                                                // The frame adjoined here is the head of the
                                                                                                // flatmapped stream, not the head of
                                                                                                // MatchSingleExpression's own result.
                                                                                                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable callPercent = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
                                                                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(WellKnownSymbols.DotSymbol);
                                                                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerDot = env.lookupVariable(WellKnownSymbols.DotSymbol);
                                                                                                // This() is invoked with an empty list to form the
                                                                                                // receiver for Controls, exactly as in the third
                                                                                                // pattern.
                                                                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisValue = env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                                                                                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound controlsCompound;
                                                                                                if ((object)VbUpgradeNameAtoms.CachedCompound58 != null) controlsCompound = VbUpgradeNameAtoms.CachedCompound58; else {
                                                                                                    controlsCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ControlsName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                                                                                    VbUpgradeNameAtoms.CachedCompound58 = controlsCompound;
                                                                                                }
                                                                                                // Rebuilds Dot[ This(), IdPercent[Controls] ] with
                                                                                                // the cached [ControlsName] compound.
                                                                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlsAccess = innerDot.apply(thisValue.crossCons(idPercent.apply(controlsCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable addIdPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                                                                                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addCompound;
                                                                                                if ((object)VbUpgradeNameAtoms.CachedCompound51 != null) addCompound = VbUpgradeNameAtoms.CachedCompound51; else {
                                                                                                    addCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.AddName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                                                                                    VbUpgradeNameAtoms.CachedCompound51 = addCompound;
                                                                                                }
                                                                                                // Same output as the third pattern: CallPercent over
                                                                                                // Dot[controlsAccess, IdPercent[Add]] and
                                                                                                // ParamPercent[ Dot[This(), IdPercent[Name]] ].
                                                                                                return callPercent.apply(dot.apply(controlsAccess.crossCons(addIdPercent.apply(addCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                                                            } else {
                                                                                                // MatchArguments is also filtered through a flatmap
                                                                                                // stage before the empty check.
                                                                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable argumentMatches = MatchArguments(expression, emptyFrame, env, globals);
                                                                                                MatchClosure2 argumentClosure = this;
                                                                                                // Id 150 marks this flatmap stage; its callArgs
                                                                                                // again hold the original env and globals.
                                                                                                int argumentCallId = 150;
                                                                                                callArgs = new object[2];
                                                                                                callArgs[0] = env;
                                                                                                callArgs[1] = globals;
                                                                                                // If the flatmap leaves no elements, control passes
                                                                                                // on to MatchRest even when MatchArguments itself
                                                                                                // had produced frames.
                                                                                                noMatch = (object)(matchResult = argumentMatches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)argumentClosure, argumentCallId, callArgs))) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                                                                if (!noMatch) {
                                                                                                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                                                    // A success here produces Segment with no arguments,
                                                                                                    // built from the flatmapped frame.
                                                                                                    return env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                                                                } else {
                                                                                                    // MatchRest and MatchSequence2 are the last two
                                                                                                    // patterns that map straight to Segment with no
                                                                                                    // arguments.
                                                                                                    noMatch = (object)(matchResult = MatchRest(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                                                                    if (!noMatch) {
                                                                                                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                                                        return env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                                                                    } else {
                                                                                                        // Tried only when every earlier pattern, including
                                                                                                        // the filtered ones, has failed.
                                                                                                        noMatch = (object)(matchResult = MatchSequence2(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                                                                        if (!noMatch) {
                                                                                                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                                                            return env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                                                                        } else {
                                                                                                            // MatchSegment is the last real pattern, and its
                                                                                                            // output is the ObjectName-based Add call term.
                                                                                                            noMatch = (object)(matchResult = MatchSegment(expression, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                                                                                            if (!noMatch) {
                                                                                                                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable callPercent = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
                                                                                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(WellKnownSymbols.DotSymbol);
                                                                                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable objectName = env.lookupVariable(WellKnownSymbols.ObjectNameSymbol);
                                                                                                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                                                                                                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addCompound;
                                                                                                                // Same [AddName] cache; this may be the first place
                                                                                                                // it is built if no earlier Add branch has run yet.
                                                                                                                if ((object)VbUpgradeNameAtoms.CachedCompound51 != null) addCompound = VbUpgradeNameAtoms.CachedCompound51; else {
                                                                                                                    addCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.AddName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                                                                                                    VbUpgradeNameAtoms.CachedCompound51 = addCompound;
                                                                                                                }
                                                                                                                // Identical in shape to the second pattern's term:
                                                                                                                // CallPercent[ Dot[ObjectName, IdPercent[Add]],
                                                                                                                // ParamPercent[ Dot[This(), IdPercent[Name]] ] ].
                                                                                                                return callPercent.apply(dot.apply(objectName.crossCons(idPercent.apply(addCompound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                                                                            } else {
                                                                                                                // No pattern matched. PairFrame.nil is placed where
                                                                                                                // a match stream would normally be, so the steps
                                                                                                                // that follow have the same form as in every other
                                                                                                                // branch.
                                                                                                                matchResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                                                                                                // The head of PairFrame.nil is adjoined the same way
                                                                                                                // as a real match frame; env lookups after this
                                                                                                                // point resolve against that result.
                                                                                                                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchResult.getHead());
                                                                                                                // The fallback output is Segment with no arguments,
                                                                                                                // the same as the skip patterns, so an expression
                                                                                                                // that matches nothing still produces a value.
                                                                                                                return env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
