/*
 * Rewrites one matched expression form into a new call expression by trying a fixed series of
 * pattern matchers and building the output from whichever succeeds first. Evaluate2 takes the head
 * of the value bound to Expression and hands it, with an empty PairFrame, to each matcher in turn.
 * KStream.theEmptyStream means no match; any other result is a frame of bindings that is adjoined
 * to the environment so the output can look up the matched names. MatchOneArgument with
 * BindOneArgument, and MatchTwoArguments with BindTwoArguments3, show the matcher pattern: a
 * functor check against AmpParamList, then an exact-length check that binds each argument to a
 * symbol. Two small argument lists are built once and cached in CachedLists for reuse.
 */
using Zenletia.VBUpgrade.SpecialForms;

namespace Zenletia.VBUpgrade.SpecialForms
{
    public partial class AmbClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Returns the rewritten form for the first pattern that matches, or Compound.nil when none
        /// does. The first four patterns produce a CallKeyword call over a DotKeyword chain ending
        /// in CurrencyFormat. The five argument-count patterns produce a FuncallKeyword call to
        /// VbFormatCurrency whose argument list grows with the count. Each branch returns at once,
        /// so the order of the checks decides which pattern wins when more than one could match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The expression to rewrite is the head of whatever is bound to
            // SymbolCatalog.Expression; every matcher below receives this same value.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmpStateVariable_140 = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_146 = null;
            // Every matcher starts from this same empty frame; a successful matcher returns a
            // frame holding its own bindings, and that returned frame is what gets adjoined.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpStateVariable_147 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool noMatch;
            // A matcher signals failure by returning KStream.theEmptyStream, compared here by
            // reference; any other result counts as a match and is kept in tmpStateVariable_146.
            noMatch = ((tmpStateVariable_146 = InterleaveWithPromiseAlt(tmpStateVariable_140, tmpStateVariable_147, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!noMatch)
            {
                // Adjoining the matched frame makes the matcher's bindings visible to the lookups
                // that follow; env is reassigned only within this call.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpStateVariable_146.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_167 = env.lookupVariable(SymbolCatalog.CallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_168 = env.lookupVariable(SymbolCatalog.DotKeyword);
                // Builds ForceType applied to the two-element list (result of AmpAmpNumeric
                // applied to no arguments, P); argument lists throughout are built by chaining
                // crossCons down to Compound.nil, in the order written.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_170 = 
				   env.lookupVariable(SymbolCatalog.ForceType).apply((env.lookupVariable(SymbolCatalog.AmpAmpNumeric).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
				   .crossCons(env.lookupVariable(SymbolCatalog.P).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), 
				   null, 
				   globals
				   );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_179 = env.lookupVariable(SymbolCatalog.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpStateVariable_180;
                // CompoundSlot104 holds the one-element list (ToStringName); it is built by the
                // first call that reaches any of the four branches using it and reused by every
                // later call.
                if (CachedLists.CompoundSlot104 != null)
                    tmpStateVariable_180 = CachedLists.CompoundSlot104;
                else
                {
                    tmpStateVariable_180 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.ToStringName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedLists.CompoundSlot104 = tmpStateVariable_180;
                }
                // Result shape: CallKeyword applied to (DotKeyword applied to (forced P, IdKeyword
                // of (ToStringName)), CurrencyFormat). Inner applies run first and their results
                // become elements of the outer argument lists; null is passed as the second
                // argument to every apply.
                return tmpStateVariable_167.apply(tmpStateVariable_168.apply(tmpStateVariable_170.crossCons(tmpStateVariable_179.apply(tmpStateVariable_180, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((CachedLists.CurrencyFormat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            // Tried only when InterleaveWithPromiseAlt failed; on a match this branch builds
            // exactly the same result as the first one.
            noMatch = ((tmpStateVariable_146 = DispatchBindingListForm(tmpStateVariable_140, tmpStateVariable_147, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!noMatch)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpStateVariable_146.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_213 = env.lookupVariable(SymbolCatalog.CallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_214 = env.lookupVariable(SymbolCatalog.DotKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_216 = 
				   env.lookupVariable(SymbolCatalog.ForceType).apply((env.lookupVariable(SymbolCatalog.AmpAmpNumeric).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
				   .crossCons(env.lookupVariable(SymbolCatalog.P).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), 
				   null, 
				   globals
				   );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_225 = env.lookupVariable(SymbolCatalog.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpStateVariable_226;
                if (CachedLists.CompoundSlot104 != null)
                    tmpStateVariable_226 = CachedLists.CompoundSlot104;
                else
                {
                    tmpStateVariable_226 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.ToStringName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedLists.CompoundSlot104 = tmpStateVariable_226;
                }
                return tmpStateVariable_213.apply(tmpStateVariable_214.apply(tmpStateVariable_216.crossCons(tmpStateVariable_225.apply(tmpStateVariable_226, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((CachedLists.CurrencyFormat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            // Same shape as the branches above except for the final argument, which here appends a
            // number string to CurrencyFormat.
            noMatch = ((tmpStateVariable_146 = DispatchBindingForm(tmpStateVariable_140, tmpStateVariable_147, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!noMatch)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpStateVariable_146.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_258 = env.lookupVariable(SymbolCatalog.CallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_259 = env.lookupVariable(SymbolCatalog.DotKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_261 = 
				   env.lookupVariable(SymbolCatalog.ForceType).apply((env.lookupVariable(SymbolCatalog.AmpAmpNumeric).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
				   .crossCons(env.lookupVariable(SymbolCatalog.P).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), 
				   null, 
				   globals
				   );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_270 = env.lookupVariable(SymbolCatalog.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpStateVariable_271;
                if (CachedLists.CompoundSlot104 != null)
                    tmpStateVariable_271 = CachedLists.CompoundSlot104;
                else
                {
                    tmpStateVariable_271 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.ToStringName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedLists.CompoundSlot104 = tmpStateVariable_271;
                }
                return tmpStateVariable_258.apply(tmpStateVariable_259.apply(tmpStateVariable_261.crossCons(tmpStateVariable_270.apply(tmpStateVariable_271, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply((CachedLists.CurrencyFormat).crossCons(env.lookupVariable(SymbolCatalog.NumberToString)
				   .apply(env.lookupVariable(SymbolCatalog.I).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
				   null, 
				   globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
				   null, 
				   globals
				   );
            }
            // Fourth pattern; on a match it builds the same result as the first and second
            // branches.
            noMatch = ((tmpStateVariable_146 = MatchAlternateForm(tmpStateVariable_140, tmpStateVariable_147, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!noMatch)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpStateVariable_146.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_326 = env.lookupVariable(SymbolCatalog.CallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_327 = env.lookupVariable(SymbolCatalog.DotKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_329 = 
				   env.lookupVariable(SymbolCatalog.ForceType).apply((env.lookupVariable(SymbolCatalog.AmpAmpNumeric).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
				   .crossCons(env.lookupVariable(SymbolCatalog.P).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), 
				   null, 
				   globals
				   );
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_338 = env.lookupVariable(SymbolCatalog.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpStateVariable_339;
                if (CachedLists.CompoundSlot104 != null)
                    tmpStateVariable_339 = CachedLists.CompoundSlot104;
                else
                {
                    tmpStateVariable_339 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.ToStringName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedLists.CompoundSlot104 = tmpStateVariable_339;
                }
                return tmpStateVariable_326.apply(tmpStateVariable_327.apply(tmpStateVariable_329.crossCons(tmpStateVariable_338.apply(tmpStateVariable_339, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((CachedLists.CurrencyFormat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            // From here the patterns are argument-count forms tried from five arguments down to
            // one; each output is a FuncallKeyword call whose first element is IdKeyword applied
            // to (VbFormatCurrency) and whose later elements mirror the bound arguments.
            noMatch = ((tmpStateVariable_146 = MatchFiveArguments(tmpStateVariable_140, tmpStateVariable_147, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!noMatch)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpStateVariable_146.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_368 = env.lookupVariable(SymbolCatalog.FuncallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_369 = env.lookupVariable(SymbolCatalog.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpStateVariable_370;
                // CompoundSlot44 caches the one-element list (VbFormatCurrency) in the same lazy
                // way as CompoundSlot104, shared by all five argument-count branches.
                if (CachedLists.CompoundSlot44 != null)
                    tmpStateVariable_370 = CachedLists.CompoundSlot44;
                else
                {
                    tmpStateVariable_370 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.VbFormatCurrency, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedLists.CompoundSlot44 = tmpStateVariable_370;
                }
                // Produces a six-element argument list: IdKeyword of (VbFormatCurrency), ArrowRes
                // of E, ForceType of (AmpInteger result, NumDigits), then Tristate applied
                // separately to LeadingDigit, ParensForNegative and GroupDigits, in that order.
                return tmpStateVariable_368.apply(tmpStateVariable_369.apply(tmpStateVariable_370, null, globals).crossCons((env.lookupVariable(SymbolCatalog.ArrowRes).apply((env.lookupVariable(SymbolCatalog.E).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
				null, 
				globals).crossCons((env.lookupVariable(SymbolCatalog.ForceType).apply((env.lookupVariable(SymbolCatalog.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.NumDigits).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
								, null, globals).crossCons((env.lookupVariable(SymbolCatalog.Tristate).apply((env.lookupVariable(SymbolCatalog.LeadingDigit).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((env.lookupVariable(SymbolCatalog.Tristate))
								.apply((env.lookupVariable(SymbolCatalog.ParensForNegative).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((env.lookupVariable(SymbolCatalog.Tristate).apply((env.lookupVariable(SymbolCatalog.GroupDigits).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
								, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))), null, globals);
            }
            // Four-argument form: the same list as the five-argument case minus the trailing
            // Tristate of GroupDigits.
            noMatch = ((tmpStateVariable_146 = MatchFourArguments(tmpStateVariable_140, tmpStateVariable_147, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!noMatch)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpStateVariable_146.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_422 = env.lookupVariable(SymbolCatalog.FuncallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_423 = env.lookupVariable(SymbolCatalog.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpStateVariable_424;
                if (CachedLists.CompoundSlot44 != null)
                    tmpStateVariable_424 = CachedLists.CompoundSlot44;
                else
                {
                    tmpStateVariable_424 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.VbFormatCurrency, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedLists.CompoundSlot44 = tmpStateVariable_424;
                }
                return tmpStateVariable_422.apply(tmpStateVariable_423.apply(tmpStateVariable_424, null, globals).crossCons((env.lookupVariable(SymbolCatalog.ArrowRes).apply((env.lookupVariable(SymbolCatalog.E).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
				null, 
				globals).crossCons((env.lookupVariable(SymbolCatalog.ForceType).apply((env.lookupVariable(SymbolCatalog.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.NumDigits).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
								, null, globals).crossCons((env.lookupVariable(SymbolCatalog.Tristate).apply((env.lookupVariable(SymbolCatalog.LeadingDigit).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((env.lookupVariable(SymbolCatalog.Tristate))
								.apply((env.lookupVariable(SymbolCatalog.ParensForNegative).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), null, globals);
            }
            // Three-argument form: drops the ParensForNegative Tristate as well, leaving four
            // elements after FuncallKeyword's target.
            noMatch = ((tmpStateVariable_146 = MatchThreeArguments(tmpStateVariable_140, tmpStateVariable_147, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!noMatch)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpStateVariable_146.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_468 = env.lookupVariable(SymbolCatalog.FuncallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_469 = env.lookupVariable(SymbolCatalog.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpStateVariable_470;
                if (CachedLists.CompoundSlot44 != null)
                    tmpStateVariable_470 = CachedLists.CompoundSlot44;
                else
                {
                    tmpStateVariable_470 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.VbFormatCurrency, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedLists.CompoundSlot44 = tmpStateVariable_470;
                }
                return tmpStateVariable_468.apply(tmpStateVariable_469.apply(tmpStateVariable_470, null, globals).crossCons((env.lookupVariable(SymbolCatalog.ArrowRes).apply((env.lookupVariable(SymbolCatalog.E).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
				null, 
				globals).crossCons((env.lookupVariable(SymbolCatalog.ForceType).apply((env.lookupVariable(SymbolCatalog.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.NumDigits).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
								, null, globals).crossCons((env.lookupVariable(SymbolCatalog.Tristate).apply((env.lookupVariable(SymbolCatalog.LeadingDigit).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
            }
            // Two-argument form, bound by BindTwoArguments3: the list keeps IdKeyword of
            // (VbFormatCurrency), ArrowRes of E and ForceType of (AmpInteger result, NumDigits).
            // When the argument part is (amt 2), E is amt and NumDigits is 2.
            noMatch = ((tmpStateVariable_146 = MatchTwoArguments(tmpStateVariable_140, tmpStateVariable_147, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!noMatch)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpStateVariable_146.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_514 = env.lookupVariable(SymbolCatalog.FuncallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_515 = env.lookupVariable(SymbolCatalog.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpStateVariable_516;
                if (CachedLists.CompoundSlot44 != null)
                    tmpStateVariable_516 = CachedLists.CompoundSlot44;
                else
                {
                    tmpStateVariable_516 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.VbFormatCurrency, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedLists.CompoundSlot44 = tmpStateVariable_516;
                }
                return tmpStateVariable_514.apply(tmpStateVariable_515.apply(tmpStateVariable_516, null, globals).crossCons((env.lookupVariable(SymbolCatalog.ArrowRes).apply((env.lookupVariable(SymbolCatalog.E).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
				null, 
				globals).crossCons((env.lookupVariable(SymbolCatalog.ForceType).apply((env.lookupVariable(SymbolCatalog.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.NumDigits).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
								, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
            // One-argument form, tried last; the output is just IdKeyword of (VbFormatCurrency)
            // followed by ArrowRes of E.
            noMatch = ((tmpStateVariable_146 = MatchOneArgument(tmpStateVariable_140, tmpStateVariable_147, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!noMatch)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpStateVariable_146.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_548 = env.lookupVariable(SymbolCatalog.FuncallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpStateVariable_549 = env.lookupVariable(SymbolCatalog.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpStateVariable_550;
                if (CachedLists.CompoundSlot44 != null)
                    tmpStateVariable_550 = CachedLists.CompoundSlot44;
                else
                {
                    tmpStateVariable_550 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.VbFormatCurrency, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedLists.CompoundSlot44 = tmpStateVariable_550;
                }
                return tmpStateVariable_548.apply(tmpStateVariable_549.apply(tmpStateVariable_550, null, globals).crossCons((env.lookupVariable(SymbolCatalog.ArrowRes).apply((env.lookupVariable(SymbolCatalog.E).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
				null, 
				globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else
            {
                // No pattern matched: the result is the empty list Compound.nil, which differs
                // from theEmptyStream, the failure value the matchers themselves use.
                tmpStateVariable_146 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Matches an AmpParamList form and binds its single argument; returns the frame from
        /// BindOneArgument or KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression yields null when the check against AmpParamList fails;
            // otherwise its result replaces exp and is cast to Compound, so the cdr taken below
            // skips the first element.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpParamList)) != null)
            {
                return BindOneArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                // A functor mismatch yields theEmptyStream, the same failure value the binding
                // step uses, so Evaluate2 treats both failures alike.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only for a list of exactly one element, binding that element to E in cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes when exp is not Compound.nil and its cdr is Compound.nil. For (x) it binds;
            // for () the first arm gives true and the negation rejects it; for (x y) the cdr is
            // not nil and it is rejected.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The frame returned by addBinding is kept and returned; the element is cast to
                // Flowable, so an element of another type throws InvalidCastException.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.E, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                // Any other length reports failure, and Evaluate2 then falls through to its
                // Compound.nil result.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same functor check as MatchOneArgument, but the argument part goes to BindTwoArguments3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpParamList)) != null)
            {
                return BindTwoArguments3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when the argument list has exactly two elements, binding the first to E
        /// and the second to NumDigits.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length() is checked before any car access, so shorter lists never reach the car of
            // Compound.nil and longer lists are rejected rather than partly bound.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.E, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // After the advance, exp.car is the second element, so bindings follow the element
                // order: first E, then NumDigits.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NumDigits, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                // Wrong length reports failure, and Evaluate2 goes on to try MatchOneArgument.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
