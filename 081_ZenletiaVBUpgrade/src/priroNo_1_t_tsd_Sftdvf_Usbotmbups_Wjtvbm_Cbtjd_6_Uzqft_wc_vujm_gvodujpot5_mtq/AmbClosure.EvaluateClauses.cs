/*
 * Picks the first of an ordered list of clause matchers that accepts the value bound under
 * SymbolCatalog.m53664, then passes a fixed or computed argument list to the function bound under
 * SymbolCatalog.z153613. EvaluateClauses tests every matcher against the same head, the same empty
 * starting frame and the caller's environment. The first matcher whose result is not
 * KStream.theEmptyStream wins. The frame at the head of that result is adjoined to the environment
 * before z153613 is looked up, so the lookup is resolved in an environment that includes the
 * matcher's bindings. Most argument lists are built once and kept in static Keywords fields, and
 * several branches share the same field. If no matcher succeeds, a final branch applies the list
 * of three empty lists.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    public partial class AmbClosure : ClosureAtom
    {
        /// <summary>
        /// The method evaluates nothing itself beyond matching and building lists. It returns
        /// whatever the applied Flowable, or RunSetupQueries, returns. Every successful test
        /// returns at once, so the order of the tests is their priority: moving a matcher earlier
        /// lets it take inputs that a later matcher would also accept. Reassigning env changes only
        /// this method's local variable.
        /// </summary>
        public Flowable EvaluateClauses(Environment env, Globals globals)
        {
            // The head is read once, from the environment before anything is adjoined, and is
            // reused for every matcher, so all clauses test the same value.
            Sexp head = env.lookupVariable(SymbolCatalog.m53664).getHead();
            // Each test below overwrites result. After a failed test it holds
            // KStream.theEmptyStream until the next assignment.
            Flowable result = null;
            // The same frame object is passed to every matcher as its starting frame, rather than
            // a fresh frame per attempt.
            Frame frame = PairFrame.nil;

            // Casting to object makes != a plain reference comparison against the shared
            // empty-stream instance, which bypasses any operator overload on Flowable or KStream.
            // A matcher that returned some other empty stream object would be treated as a match.
            if ((object)(result = ParseSixthOperand(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first element of the matcher's result is used, as the Frame of
                // bindings; any later elements of the stream are ignored. The cast goes through
                // object, so a head that is not a Frame throws InvalidCastException here.
                env = env.adjoin((Frame)(object)result.getHead());
                // Passes the three-element list cached in Keywords.m53684: (m53682 z153683
                // Globals.TRUE). The ?? builds the list on first use, and later calls reuse the
                // same Compound.
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.m53684 ?? (Keywords.m53684 = new Compound((Sexp)Keywords.m53682,
                        new Compound((Sexp)Keywords.z153683,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            // This test runs only after ParseSixthOperand has failed, so an input that both
            // matchers accept goes to the branch above.
            if ((object)(result = ParseFifthOperand(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                // This lookup and the two below are resolved in the adjoined environment, so they
                // can reach names that the ParseFifthOperand frame binds.
                Flowable evaluator = env.lookupVariable(SymbolCatalog.z153613);
                StringAtom first = Keywords.m53688;
                StringAtom second = Keywords.z153689;
                BooleanAtom flag = Globals.TRUE;
                // outer and inner are fetched before either of them is called, and evaluator was
                // fetched before both.
                Flowable outer = env.lookupVariable(SymbolCatalog.z149699);
                Flowable inner = env.lookupVariable(SymbolCatalog.m50148);
                // Fixed two-element argument list for inner: (m53690 Globals.FALSE). Because its
                // contents never change, it can be cached in Keywords.z153691, unlike the outer
                // list built below.
                Compound arguments = Keywords.z153691 ?? (Keywords.z153691 = new Compound((Sexp)Keywords.m53690,
                    new Compound((Sexp)Globals.FALSE, Compound.nil)));
                // The four-element list is built from the tail inward as (m53688 z153689 TRUE s).
                // Here s is what outer returns when it is applied to a one-element list holding
                // inner's result. inner runs first, then outer, then evaluator. This list depends
                // on values computed at run time, so it is rebuilt on every call.
                return evaluator.apply(((Sexp)first).crossCons(((Sexp)second).crossCons(((Sexp)flag).crossCons(
                    outer.apply(inner.apply(arguments, null, globals).crossCons((Flowable)Compound.nil), null, globals)
                        .crossCons((Flowable)Compound.nil)))), null, globals);
            }

            // This branch and the ParseThirdOperand branch below apply the same list. Their
            // relative order therefore changes only which matcher's frame is adjoined.
            if ((object)(result = ParseFourthOperand(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                // z153695 holds (() () ()), three empty lists. Whichever branch runs first creates
                // it, and every other branch that uses it, including the final fallback, receives
                // that same instance.
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // Tried only when ParseSixthOperand, ParseFifthOperand and ParseFourthOperand have all
            // returned the empty stream.
            if ((object)(result = ParseThirdOperand(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // Follows the same pattern as the ParseFifthOperand branch with different constants.
            // The first element is m53682 instead of m53688, the second is z153701, and inner
            // receives (m53702 TRUE) instead of (m53690 FALSE).
            if ((object)(result = ParseSecondOperand(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                Flowable evaluator = env.lookupVariable(SymbolCatalog.z153613);
                // m53682 is the first element of this list and of most of the constant lists
                // below, both three-element and four-element.
                StringAtom first = Keywords.m53682;
                StringAtom second = Keywords.z153701;
                BooleanAtom flag = Globals.TRUE;
                Flowable outer = env.lookupVariable(SymbolCatalog.z149699);
                Flowable inner = env.lookupVariable(SymbolCatalog.m50148);
                // Kept in its own field, Keywords.z153703, because its contents differ from the
                // z153691 list used in the ParseFifthOperand branch.
                Compound arguments = Keywords.z153703 ?? (Keywords.z153703 = new Compound((Sexp)Keywords.m53702,
                    new Compound((Sexp)Globals.TRUE, Compound.nil)));
                // The evaluation order matches the earlier computed branch: inner, then outer,
                // then evaluator is applied to (m53682 z153701 TRUE s), where s is outer's result.
                return evaluator.apply(((Sexp)first).crossCons(((Sexp)second).crossCons(((Sexp)flag).crossCons(
                    outer.apply(inner.apply(arguments, null, globals).crossCons((Flowable)Compound.nil), null, globals)
                        .crossCons((Flowable)Compound.nil)))), null, globals);
            }

            // This is the last of the Parse*Operand matchers. After it, the DispatchForm matchers
            // are tried from 16 down to 01.
            if ((object)(result = ParseFirstOperand(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                // Four-element list (m53682 z153707 TRUE TRUE). Every four-element list in this
                // method starts with m53682 and ends with Globals.TRUE; only the second element
                // and the third flag vary.
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.m53708 ?? (Keywords.m53708 = new Compound((Sexp)Keywords.m53682,
                        new Compound((Sexp)Keywords.z153707,
                            new Compound((Sexp)Globals.TRUE,
                                new Compound((Sexp)Globals.TRUE, Compound.nil))))), null, globals);
            }

            // This is the only branch that hands off to another method of this class instead of
            // applying the z153613 function directly.
            if ((object)(result = DispatchForm16(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                // RunSetupQueries receives the adjoined environment, so DispatchForm16's bindings
                // are visible to it. Its result is returned unchanged.
                return RunSetupQueries(env, globals);
            }

            // Applies the shared z153695 list, as do most of the DispatchForm and ApplyFunctor
            // branches below.
            if ((object)(result = DispatchForm15(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // DispatchForm14, DispatchForm13 and DispatchForm10 apply four-element lists that
            // differ only in their second element.
            if ((object)(result = DispatchForm14(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                // (m53682 m53724 FALSE TRUE), cached in Keywords.z153725. The third flag is FALSE
                // here, but TRUE in the ParseFirstOperand and DispatchForm08 lists.
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153725 ?? (Keywords.z153725 = new Compound((Sexp)Keywords.m53682,
                        new Compound((Sexp)Keywords.m53724,
                            new Compound((Sexp)Globals.FALSE,
                                new Compound((Sexp)Globals.TRUE, Compound.nil))))), null, globals);
            }

            // (m53682 z153729 FALSE TRUE), cached separately from the DispatchForm14 list because
            // the second element differs.
            if ((object)(result = DispatchForm13(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.m53730 ?? (Keywords.m53730 = new Compound((Sexp)Keywords.m53682,
                        new Compound((Sexp)Keywords.z153729,
                            new Compound((Sexp)Globals.FALSE,
                                new Compound((Sexp)Globals.TRUE, Compound.nil))))), null, globals);
            }

            // DispatchForm12 and DispatchForm11 both fall back to the shared empty-list arguments,
            // so only the frame each one adjoins tells them apart.
            if ((object)(result = DispatchForm12(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = DispatchForm11(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // (m53682 m53740 FALSE TRUE), the last of the three lists with FALSE as the third
            // element.
            if ((object)(result = DispatchForm10(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153741 ?? (Keywords.z153741 = new Compound((Sexp)Keywords.m53682,
                        new Compound((Sexp)Keywords.m53740,
                            new Compound((Sexp)Globals.FALSE,
                                new Compound((Sexp)Globals.TRUE, Compound.nil))))), null, globals);
            }

            if ((object)(result = DispatchForm09(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                // Three-element list (m53688 z153745 TRUE). It shares its first element with the
                // list built in the ParseFifthOperand branch.
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.m53746 ?? (Keywords.m53746 = new Compound((Sexp)Keywords.m53688,
                        new Compound((Sexp)Keywords.z153745,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            if ((object)(result = DispatchForm08(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                // (m53682 z153749 TRUE TRUE). Like the ParseFirstOperand list, both of its flags
                // are TRUE.
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.m53750 ?? (Keywords.m53750 = new Compound((Sexp)Keywords.m53682,
                        new Compound((Sexp)Keywords.z153749,
                            new Compound((Sexp)Globals.TRUE,
                                new Compound((Sexp)Globals.TRUE, Compound.nil))))), null, globals);
            }

            if ((object)(result = DispatchForm07(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                // Three-element list (m53682 m53754 TRUE).
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153755 ?? (Keywords.z153755 = new Compound((Sexp)Keywords.m53682,
                        new Compound((Sexp)Keywords.m53754,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            // DispatchForm06 and DispatchForm05 apply the shared z153695 list.
            if ((object)(result = DispatchForm06(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = DispatchForm05(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // Starting here, the three-element lists begin with z153765. DispatchForm04 through 02
            // use it, and so do ApplyFunctor32, 24, 12 and 10.
            if ((object)(result = DispatchForm04(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                // (z153765 m53766 TRUE), cached in Keywords.z153767.
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153767 ?? (Keywords.z153767 = new Compound((Sexp)Keywords.z153765,
                        new Compound((Sexp)Keywords.m53766,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            // Has the same first element as DispatchForm04, but the flag is Globals.FALSE.
            if ((object)(result = DispatchForm03(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.m53772 ?? (Keywords.m53772 = new Compound((Sexp)Keywords.z153765,
                        new Compound((Sexp)Keywords.z153771,
                            new Compound((Sexp)Globals.FALSE, Compound.nil)))), null, globals);
            }

            // z153707 is also the second element of the ParseFirstOperand, ApplyFunctor06 and
            // m53874 lists. Each of those lists has its own field because its other elements
            // differ.
            if ((object)(result = DispatchForm02(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.m53776 ?? (Keywords.m53776 = new Compound((Sexp)Keywords.z153765,
                        new Compound((Sexp)Keywords.z153707,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            // Last of the DispatchForm matchers. Like several before it, it applies the shared
            // empty-list arguments.
            if ((object)(result = DispatchForm01(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // The ApplyFunctor matchers are tried in descending even numbers, from 34 down to 02.
            if ((object)(result = ApplyFunctor34(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // (z153765 m53786 FALSE), one of the few lists in the ApplyFunctor group whose flag is
            // FALSE.
            if ((object)(result = ApplyFunctor32(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153787 ?? (Keywords.z153787 = new Compound((Sexp)Keywords.z153765,
                        new Compound((Sexp)Keywords.m53786,
                            new Compound((Sexp)Globals.FALSE, Compound.nil)))), null, globals);
            }

            if ((object)(result = ApplyFunctor30(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = ApplyFunctor28(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = ApplyFunctor26(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // (z153765 m53800 TRUE), cached in Keywords.z153801.
            if ((object)(result = ApplyFunctor24(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153801 ?? (Keywords.z153801 = new Compound((Sexp)Keywords.z153765,
                        new Compound((Sexp)Keywords.m53800,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            if ((object)(result = ApplyFunctor22(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = ApplyFunctor20(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = ApplyFunctor18(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = ApplyFunctor16(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = ApplyFunctor14(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // ApplyFunctor12 and ApplyFunctor10 apply lists that differ only in their flag.
            // z153821 holds (z153765 m53820 TRUE), and z153825 holds (z153765 m53820 FALSE). They
            // need separate fields even though they share both keywords.
            if ((object)(result = ApplyFunctor12(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153821 ?? (Keywords.z153821 = new Compound((Sexp)Keywords.z153765,
                        new Compound((Sexp)Keywords.m53820,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            // Because ApplyFunctor12 is tested first, an input accepted by both matchers receives
            // the TRUE variant of the m53820 list.
            if ((object)(result = ApplyFunctor10(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153825 ?? (Keywords.z153825 = new Compound((Sexp)Keywords.z153765,
                        new Compound((Sexp)Keywords.m53820,
                            new Compound((Sexp)Globals.FALSE, Compound.nil)))), null, globals);
            }

            // ApplyFunctor08, 06 and 04 switch the first element to z153829.
            if ((object)(result = ApplyFunctor08(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153831 ?? (Keywords.z153831 = new Compound((Sexp)Keywords.z153829,
                        new Compound((Sexp)Keywords.m53830,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            // (z153829 z153707 TRUE), cached in Keywords.z153835.
            if ((object)(result = ApplyFunctor06(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153835 ?? (Keywords.z153835 = new Compound((Sexp)Keywords.z153829,
                        new Compound((Sexp)Keywords.z153707,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            // (z153829 z153839 FALSE).
            if ((object)(result = ApplyFunctor04(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.m53840 ?? (Keywords.m53840 = new Compound((Sexp)Keywords.z153829,
                        new Compound((Sexp)Keywords.z153839,
                            new Compound((Sexp)Globals.FALSE, Compound.nil)))), null, globals);
            }

            // Last ApplyFunctor matcher. It applies the shared z153695 list.
            if ((object)(result = ApplyFunctor02(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // The remaining matchers, m53846 through m53912, are tried in the order listed. Every
            // list they apply that is not the shared z153695 list begins with z149941.
            if ((object)(result = m53846(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.m53848 ?? (Keywords.m53848 = new Compound((Sexp)Keywords.z149941,
                        new Compound((Sexp)Keywords.z153847,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            // (z149941 m53852 TRUE). Each z149941 list is cached under its own Keywords field,
            // even when only the middle element differs.
            if ((object)(result = z153851(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153853 ?? (Keywords.z153853 = new Compound((Sexp)Keywords.z149941,
                        new Compound((Sexp)Keywords.m53852,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            // m53856 applies the shared empty-list arguments.
            if ((object)(result = m53856(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = z153859(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153861 ?? (Keywords.z153861 = new Compound((Sexp)Keywords.z149941,
                        new Compound((Sexp)Keywords.m53860,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            // (z149941 z153865 TRUE), cached in Keywords.m53866.
            if ((object)(result = m53864(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.m53866 ?? (Keywords.m53866 = new Compound((Sexp)Keywords.z149941,
                        new Compound((Sexp)Keywords.z153865,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            if ((object)(result = z153869(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153871 ?? (Keywords.z153871 = new Compound((Sexp)Keywords.z149941,
                        new Compound((Sexp)Keywords.m53870,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            // (z149941 z153707 TRUE).
            if ((object)(result = m53874(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153875 ?? (Keywords.z153875 = new Compound((Sexp)Keywords.z149941,
                        new Compound((Sexp)Keywords.z153707,
                            new Compound((Sexp)Globals.TRUE, Compound.nil)))), null, globals);
            }

            if ((object)(result = m53878(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = z153881(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // (z149941 z153885 FALSE). Together with the z153895 list, these are the only lists in
            // the z149941 group whose flag is Globals.FALSE.
            if ((object)(result = m53884(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.m53886 ?? (Keywords.m53886 = new Compound((Sexp)Keywords.z149941,
                        new Compound((Sexp)Keywords.z153885,
                            new Compound((Sexp)Globals.FALSE, Compound.nil)))), null, globals);
            }

            if ((object)(result = z153889(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = m53892(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // (z149941 m53896 FALSE), cached in Keywords.z153897.
            if ((object)(result = z153895(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153897 ?? (Keywords.z153897 = new Compound((Sexp)Keywords.z149941,
                        new Compound((Sexp)Keywords.m53896,
                            new Compound((Sexp)Globals.FALSE, Compound.nil)))), null, globals);
            }

            if ((object)(result = m53900(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = z153903(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = m53906(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            if ((object)(result = z153909(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // Last matcher before the fallback. Like most of this group, it applies the shared
            // z153695 list.
            if ((object)(result = m53912(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(SymbolCatalog.z153613).apply(
                    Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                        new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
            }

            // Reached only when every matcher above has returned KStream.theEmptyStream. result is
            // set to PairFrame.nil, the same object that was passed to each matcher as its
            // starting frame.
            result = PairFrame.nil;
            // As in every other branch, the head of result is adjoined, not result itself.
            env = env.adjoin((Frame)(object)result.getHead());
            // The fallback applies the same (() () ()) list as many matching branches. So the
            // z153613 function receives identical arguments whether no clause matched or one of
            // those branches matched; only the adjoined frame differs.
            return env.lookupVariable(SymbolCatalog.z153613).apply(
                Keywords.z153695 ?? (Keywords.z153695 = new Compound((Sexp)Compound.nil,
                    new Compound((Sexp)Compound.nil, new Compound((Sexp)Compound.nil, Compound.nil)))), null, globals);
        }
    }
}
