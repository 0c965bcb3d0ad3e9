/*
 * Rewrites a statement list when it contains a particular control-related statement shape,
 * inserting a logged "not upgraded" warning in front of the matched statement. The entry method
 * builds a segment from the current control and statement list, then tries up to eight pattern
 * matchers in a fixed order. The first matcher that produces a binding frame supplies the
 * variables used to build the replacement. Each matcher is a chain of small methods that walk one
 * level of the expression and add bindings to the frame, with later steps depending on bindings
 * made by earlier ones.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures16
{
    public partial class SegmentMatchClosure: ClosureAtom {
        /// <summary>
        /// Returns the rewritten statements wrapped by AddNotUpgradedEwis, or the unchanged Stats
        /// value when no pattern matches. The matchers are tried top to bottom, so an earlier
        /// pattern wins even if a later one would also match.
        /// </summary>
        public Flowable m257422(Environment env, Globals globals) {
            // Applies the Segment function to the two-element list (Control Stats) and keeps only
            // the head of the resulting stream as the subject for every matcher below.
            var p1of = env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.Control).crossCons(env.lookupVariable(RuleSymbols.Stats).crossCons(Compound.nil)), null, globals).getHead();
            Flowable bindings;
            Frame frame = PairFrame.nil;
            // A matcher signals failure by returning the shared empty stream. On success only the
            // first frame is used, and any further matches in the stream are ignored.
            if((bindings = MatchSegmentValue(p1of, frame, env, globals)) != KStream.theEmptyStream) {
                // The matched bindings are layered over the current environment so that the
                // lookups below for S0, Prev, S1, CurrControl and SortStat see the values the
                // pattern captured.
                env = env.adjoin((Frame)bindings.getHead());
                // Builds Seq over S0, then Prev, then the warning returned by LogAndGetEwi, then
                // SortStat, then the elements of S1, and passes CurrControl with that sequence to
                // AddNotUpgradedEwis. The warning's arguments differ between branches only in
                // their last cached constant.
                return env.lookupVariable(RuleSymbols.AddNotUpgradedEwis).apply(env.lookupVariable(RuleSymbols.CurrControl).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.S0).crossAppend(env.lookupVariable(RuleSymbols.Prev).crossCons(env.lookupVariable(RuleSymbols.LogAndGetEwi).apply(env.lookupVariable(RuleSymbols.LogMWasNotUpgraded).crossCons(((Sexp)CompoundCache.m257394).crossCons(((Sexp)CompoundCache.z1257395).crossCons(env.lookupVariable(RuleSymbols.ControlNameKey).crossCons(((Sexp)CompoundCache.m257430).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(RuleSymbols.SortStat).crossCons(env.lookupVariable(RuleSymbols.S1).crossAppend(Compound.nil))))), null, globals).crossCons(Compound.nil)
                                             ), null, globals);
            } else if((bindings = MatchSegment(p1of, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)bindings.getHead());
                // Same rewrite as the branch above, but without the leading S0 and Prev elements.
                // The Seq therefore starts with the warning, followed by SortStat and S1.
                return env.lookupVariable(RuleSymbols.AddNotUpgradedEwis).apply(env.lookupVariable(RuleSymbols.CurrControl).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.LogAndGetEwi).apply(env.lookupVariable(RuleSymbols.LogMWasNotUpgraded).crossCons(((Sexp)CompoundCache.m257394).crossCons(((Sexp)CompoundCache.z1257395).crossCons(env.lookupVariable(RuleSymbols.ControlNameKey).crossCons(((Sexp)CompoundCache.m257430).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(RuleSymbols.SortStat).crossCons(env.lookupVariable(RuleSymbols.S1).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)
                                             ), null, globals);
            } else if((bindings = z1257513(p1of, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)bindings.getHead());
                // From here on the branches come in pairs. The S0/Prev form is followed by the
                // form without them, and each pair shares its last warning constant.
                return env.lookupVariable(RuleSymbols.AddNotUpgradedEwis).apply(env.lookupVariable(RuleSymbols.CurrControl).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.S0).crossAppend(env.lookupVariable(RuleSymbols.Prev).crossCons(env.lookupVariable(RuleSymbols.LogAndGetEwi).apply(env.lookupVariable(RuleSymbols.LogMWasNotUpgraded).crossCons(((Sexp)CompoundCache.m257394).crossCons(((Sexp)CompoundCache.z1257395).crossCons(env.lookupVariable(RuleSymbols.ControlNameKey).crossCons(((Sexp)CompoundCache.z1257481).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(RuleSymbols.SortStat).crossCons(env.lookupVariable(RuleSymbols.S1).crossAppend(Compound.nil))))), null, globals).crossCons(Compound.nil)
                                             ), null, globals);
            } else if((bindings = m257538(p1of, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)bindings.getHead());
                return env.lookupVariable(RuleSymbols.AddNotUpgradedEwis).apply(env.lookupVariable(RuleSymbols.CurrControl).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.LogAndGetEwi).apply(env.lookupVariable(RuleSymbols.LogMWasNotUpgraded).crossCons(((Sexp)CompoundCache.m257394).crossCons(((Sexp)CompoundCache.z1257395).crossCons(env.lookupVariable(RuleSymbols.ControlNameKey).crossCons(((Sexp)CompoundCache.z1257481).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(RuleSymbols.SortStat).crossCons(env.lookupVariable(RuleSymbols.S1).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)
                                             ), null, globals);
            } else if((bindings = m257578(p1of, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)bindings.getHead());
                return env.lookupVariable(RuleSymbols.AddNotUpgradedEwis).apply(env.lookupVariable(RuleSymbols.CurrControl).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.S0).crossAppend(env.lookupVariable(RuleSymbols.Prev).crossCons(env.lookupVariable(RuleSymbols.LogAndGetEwi).apply(env.lookupVariable(RuleSymbols.LogMWasNotUpgraded).crossCons(((Sexp)CompoundCache.m257394).crossCons(((Sexp)CompoundCache.z1257395).crossCons(env.lookupVariable(RuleSymbols.ControlNameKey).crossCons(((Sexp)CompoundCache.z1257547).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(RuleSymbols.SortStat).crossCons(env.lookupVariable(RuleSymbols.S1).crossAppend(Compound.nil))))), null, globals).crossCons(Compound.nil)
                                             ), null, globals);
            } else if((bindings = MatchSegmentSexp(p1of, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)bindings.getHead());
                return env.lookupVariable(RuleSymbols.AddNotUpgradedEwis).apply(env.lookupVariable(RuleSymbols.CurrControl).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.LogAndGetEwi).apply(env.lookupVariable(RuleSymbols.LogMWasNotUpgraded).crossCons(((Sexp)CompoundCache.m257394).crossCons(((Sexp)CompoundCache.z1257395).crossCons(env.lookupVariable(RuleSymbols.ControlNameKey).crossCons(((Sexp)CompoundCache.z1257547).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(RuleSymbols.SortStat).crossCons(env.lookupVariable(RuleSymbols.S1).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)
                                             ), null, globals);
            } else if((bindings = MatchSegmentAtom(p1of, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)bindings.getHead());
                return env.lookupVariable(RuleSymbols.AddNotUpgradedEwis).apply(env.lookupVariable(RuleSymbols.CurrControl).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.S0).crossAppend(env.lookupVariable(RuleSymbols.Prev).crossCons(env.lookupVariable(RuleSymbols.LogAndGetEwi).apply(env.lookupVariable(RuleSymbols.LogMWasNotUpgraded).crossCons(((Sexp)CompoundCache.m257394).crossCons(((Sexp)CompoundCache.z1257395).crossCons(env.lookupVariable(RuleSymbols.ControlNameKey).crossCons(((Sexp)CompoundCache.z1257611).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(RuleSymbols.SortStat).crossCons(env.lookupVariable(RuleSymbols.S1).crossAppend(Compound.nil))))), null, globals).crossCons(Compound.nil)
                                             ), null, globals);
            } else if((bindings = z1257653(p1of, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)bindings.getHead());
                return env.lookupVariable(RuleSymbols.AddNotUpgradedEwis).apply(env.lookupVariable(RuleSymbols.CurrControl).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.LogAndGetEwi).apply(env.lookupVariable(RuleSymbols.LogMWasNotUpgraded).crossCons(((Sexp)CompoundCache.m257394).crossCons(((Sexp)CompoundCache.z1257395).crossCons(env.lookupVariable(RuleSymbols.ControlNameKey).crossCons(((Sexp)CompoundCache.z1257611).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(RuleSymbols.SortStat).crossCons(env.lookupVariable(RuleSymbols.S1).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)
                                             ), null, globals);
            }
            else {
                // No pattern matched, so the statement list is returned as it was looked up, with
                // no warning added.
                bindings = PairFrame.nil;
                env = env.adjoin((Frame)bindings.getHead());
                return env.lookupVariable(RuleSymbols.Stats);                   
            }
        }

        /// <summary>
        /// Entry point of the last matcher. Only a SegmentAtom is accepted; any other expression
        /// fails at once.
        /// </summary>
        public Flowable z1257653(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(exp is SegmentAtom) {
                return m257652(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Expects the segment value to be exactly (control seqForm). A list that is empty, has one
        /// element, or has three or more elements fails.
        /// </summary>
        public Flowable m257652(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                // CurrControl must be bound here, before the nested steps run, because z1257641
                // later reads it back to compare against the DotKey target.
                cframe = cframe.addBinding(new Binding(RuleSymbols.CurrControl, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // Requires exactly one element after the control, so that element is the whole
            // remaining pattern.
            if(exp != Compound.nil && exp.cdr == Compound.nil) {
                return z1257651(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable z1257651(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The element must be a form whose functor is Seq. A null result from the check means
            // it is not, and the match fails.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq);
            if(exp != null) {
                return m257650(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable m257650(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                // Matches the first Seq argument as the target statement. Each frame that produces
                // is passed, together with the remaining Seq arguments, to internal continuation
                // 35. An empty Seq fails.
                return z1257645(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 35, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable z1257637(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Starts a segment match with the same list given as both the expression and the
            // initial segment.
            return z1257649(exp, exp, cframe, env, globals);
        }

        public Flowable z1257649(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Binds S1 to a SegmentAtom holding the whole given list. Because nothing is checked,
            // this step succeeds even for an empty list, and it yields the frame itself as its
            // result.
            return cframe = cframe.addBinding(new Binding(RuleSymbols.S1, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Matches the statement as an AssignOp form. For each resulting frame it runs continuation
        /// 34 with the original, unstripped statement, so that the whole statement rather than its
        /// arguments can be captured.
        /// </summary>
        public Flowable z1257645(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = KStream.theEmptyStream;
            matches = m257644(exp, cframe, env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 34, new object[] { exp, env, globals }));
        }

        public Flowable m257648(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Captures the entire matched statement as SortStat. This is the value the rewrite
            // places right after the warning.
            cframe = cframe.addBinding(new Binding(RuleSymbols.SortStat, exp));
            return cframe;
        }

        public Flowable m257644(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Accepts only forms whose functor is AssignOp and continues with the operator's
            // argument list.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignOp);
            if(exp != null) {
                return z1257643(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable z1257643(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                // The first AssignOp argument must match the DotKey pattern. The remaining
                // arguments go to continuation 33 for each successful frame. An AssignOp with no
                // arguments fails.
                return m257642(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 33, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a one-element list whose single item has type SpreadActionSort. It binds nothing
        /// and returns the incoming frame on success.
        /// </summary>
        public Flowable m257638(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil && exp.cdr == Compound.nil) {
                if(!AMHelper.isType(RuleSymbols.SpreadActionSort, exp.car, env, globals)) {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable m257642(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Accepts only forms whose functor is DotKey.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey);
            if(exp != null) {
                return z1257641(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable z1257641(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The DotKey target must be structurally equal, via equalp, to the control bound in
            // m257652. For example, in (DotKey c (IdKey K)) the target c must equal the
            // CurrControl taken from the segment's first element.
            if(exp != Compound.nil && cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp.car)) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // Exactly one more DotKey argument is allowed, and it must be the IdKey form.
            if(exp != Compound.nil && exp.cdr == Compound.nil) {
                return m257640(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable m257640(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Accepts only forms whose functor is IdKey.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey);
            if(exp != null) {
                return z1257639(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable z1257639(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The IdKey must hold exactly one argument equal to the cached constant z1257611. This
            // is the same constant the z1257653 branch passes to LogAndGetEwi, so the warning
            // refers to the member that matched.
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CompoundCache.z1257611)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
