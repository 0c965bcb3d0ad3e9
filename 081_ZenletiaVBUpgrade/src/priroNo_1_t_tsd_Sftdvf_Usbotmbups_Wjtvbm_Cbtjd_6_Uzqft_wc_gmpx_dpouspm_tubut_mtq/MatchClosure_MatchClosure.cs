/*
 * Provides the match and expand steps that MatchClosure.apply selects by closureid. Each
 * Match*Pattern method takes an argument list (n p), binds n as ChName in a fresh frame, and runs
 * MatchSchArgs on p with a single matcher (SequenceMatcher, SegmentMatcher or AlternativeMatcher).
 * It then flatmaps the frames through a SchMatcherInternalFunction given VbSymbolAtoms.Sch, the
 * same symbol the templates look up. The matching Expand*Template runs in the closure environment
 * adjoined with one result frame and rebuilds an expression by looking up operator values and
 * applying them to cons lists. BindTwoArguments and LookupResult form the pair used by id 0.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
    public partial class MatchClosure
    {
        /// <summary>
        /// Returns the stream from MatchSchArgs with each frame passed on through
        /// SchMatcherInternalFunction. That function gets its own SchMatcherFuncList, holding a new
        /// SequenceMatcher over env, as well as the pattern p.
        /// </summary>
        public Flowable MatchHeadPattern(Compound exp, Environment env, Globals globals)
        {

            // The frame starts empty, so each match begins with ChName as its only binding.
            Frame eframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                // The first argument is bound as ChName before any pattern work, so the matchers
                // can compare IdOperator arguments against it.
                eframe = eframe.addBinding(new Binding(VbSymbolAtoms.ChName,
                ((Flowable)exp.car)));
                exp = ((Compound)exp.cdr);
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // After the name, exactly one pattern must remain: (n p) proceeds, while (n) or (n p
            // q) gives the empty stream, which apply turns into its fallback.
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) return KStream.theEmptyStream;
            else return new MatchSchArgs()
                        .apply(
                        new SchMatcherFuncList(new SequenceMatcher(env), null),
                    exp.car,
                    eframe,
                    env,
                    globals
                )
                .flatmap(
                    new SchMatcherInternalFunction(
                    VbSymbolAtoms.Sch,
                    new SchMatcherFuncList(new SequenceMatcher(env), null),
                    exp.car,
                    env
                )
                );
        }
        public Flowable ExpandHeadTemplate(Environment env, Globals globals)
        {

            // Builds FixCharRef(ChName, CaretOperator(Sch, IdOperator(ChName))), where each name
            // stands for the value lookupVariable returns from env. The crossCons chains build the
            // argument lists ending in Compound.nil, and apply is called with a null exp and the
            // given globals.
            return env.lookupVariable(
                VbSymbolAtoms.FixCharRef)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.ChName)
            .crossCons(
                env.lookupVariable(
                VbSymbolAtoms.CaretOperator)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.Sch)
            .crossCons(
                env.lookupVariable(
                VbSymbolAtoms.IdOperator)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.ChName)
            .crossCons(
                Compound.nil),
                null,
                globals)
            .crossCons(
                Compound.nil)
            ),
                null,
                globals)
            .crossCons(
                Compound.nil)
            ),
                null,
                globals);
        }
        /// <summary>
        /// Identical to MatchHeadPattern except that SegmentMatcher does the matching, so p must be
        /// an EqualOperator form whose last argument is a string.
        /// </summary>
        public Flowable MatchTailPattern(Compound exp, Environment env, Globals globals)
        {

            Frame eframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                eframe = eframe.addBinding(new Binding(VbSymbolAtoms.ChName,
                ((Flowable)exp.car)));
                exp = ((Compound)exp.cdr);
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Same argument checks as MatchHeadPattern; only the matcher differs.
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) return KStream.theEmptyStream;
            else return new MatchSchArgs()
                        .apply(
                        new SchMatcherFuncList(new SegmentMatcher(env), null),
                    exp.car,
                    eframe,
                    env,
                    globals
                )
                .flatmap(
                    new SchMatcherInternalFunction(
                    VbSymbolAtoms.Sch,
                    new SchMatcherFuncList(new SegmentMatcher(env), null),
                    exp.car,
                    env
                )
                );
        }
        public Flowable ExpandTailTemplate(Environment env, Globals globals)
        {

            // Builds FixCharRef(ChName, CaretOperator(Sch, EqualOperator(IdOperator(ChName),
            // CharConstantOperator(StringSymbol(Value))))). Value is the first character that
            // SegmentMatcher binds, so the innermost call is built from that character.
            return env.lookupVariable(
                VbSymbolAtoms.FixCharRef)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.ChName)
            .crossCons(
                env.lookupVariable(
                VbSymbolAtoms.CaretOperator)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.Sch)
            .crossCons(
                env.lookupVariable(
                VbSymbolAtoms.EqualOperator)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.IdOperator)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.ChName)
            .crossCons(
                Compound.nil),
                null,
                globals)
            .crossCons(
                env.lookupVariable(
                VbSymbolAtoms.CharConstantOperator)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.StringSymbol)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.Value)
            .crossCons(
                Compound.nil),
                null,
                globals)
            .crossCons(
                Compound.nil),
                null,
                globals)
            .crossCons(
                Compound.nil)
            ),
                null,
                globals)
            .crossCons(
                Compound.nil)
            ),
                null,
                globals)
            .crossCons(
                Compound.nil)
            ),
                null,
                globals);
        }
        /// <summary>
        /// Identical again with AlternativeMatcher, so p must be an EqualOperator form whose last
        /// argument fails that matcher's shape test.
        /// </summary>
        public Flowable MatchRestPattern(Compound exp, Environment env, Globals globals)
        {

            Frame eframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                eframe = eframe.addBinding(new Binding(VbSymbolAtoms.ChName,
                ((Flowable)exp.car)));
                exp = ((Compound)exp.cdr);
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Same argument checks, with an AlternativeMatcher.
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) return KStream.theEmptyStream;
            else return new MatchSchArgs()
                        .apply(
                        new SchMatcherFuncList(new AlternativeMatcher(env), null),
                    exp.car,
                    eframe,
                    env,
                    globals
                )
                .flatmap(
                    new SchMatcherInternalFunction(
                    VbSymbolAtoms.Sch,
                    new SchMatcherFuncList(new AlternativeMatcher(env), null),
                    exp.car,
                    env
                )
                );
        }
        public Flowable ExpandRestTemplate(Environment env, Globals globals)
        {

            // Builds FixCharRef(ChName, CaretOperator(Sch, EqualOperator(IdOperator(ChName),
            // ValInArrayOperator(VarSymbol, 0)))). VarSymbol is the value AlternativeMatcher
            // bound, and 0 is VisualBasicTokens.ZeroIntegerAtom placed directly rather than looked
            // up.
            return env.lookupVariable(
                VbSymbolAtoms.FixCharRef)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.ChName)
            .crossCons(
                env.lookupVariable(
                VbSymbolAtoms.CaretOperator)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.Sch)
            .crossCons(
                env.lookupVariable(
                VbSymbolAtoms.EqualOperator)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.IdOperator)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.ChName)
            .crossCons(
                Compound.nil),
                null,
                globals)
            .crossCons(
                env.lookupVariable(
                VbSymbolAtoms.ValInArrayOperator)
            .apply(
                env.lookupVariable(
                VbSymbolAtoms.VarSymbol)
            .crossCons(
                ((Sexp)VisualBasicTokens.ZeroIntegerAtom)
            .crossCons(
                Compound.nil)
            ),
                null,
                globals)
            .crossCons(
                Compound.nil)
            ),
                null,
                globals)
            .crossCons(
                Compound.nil)
            ),
                null,
                globals)
            .crossCons(
                Compound.nil)
            ),
                null,
                globals);
        }
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {

            Frame eframe = PairFrame.nil;
            // Only exactly two arguments are accepted. Example: (a b) gives a frame with ChName =
            // a and Code = b, and LookupResult then returns b; any other length gives the empty
            // stream.
            if (exp.Length() == 2)
            {
                eframe = eframe.addBinding(new Binding(VbSymbolAtoms.ChName,
                ((Flowable)exp.car)));
                exp = ((Compound)exp.cdr);
                eframe = eframe.addBinding(new Binding(VbSymbolAtoms.Code,
                ((Flowable)exp.car)));
                return eframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable LookupResult(Environment env, Globals globals)
        {

            // Returns the Code value from the adjoined frame; ChName, also bound, is not used
            // here.
            return env.lookupVariable(
                VbSymbolAtoms.Code);
        }
    }
}
