/*
 * Matches goal expressions held in the environment against fixed functor patterns, then builds
 * calls on procedures looked up by keyword. Each Bind* and Match* method returns either a frame
 * with new bindings or KStream.theEmptyStream when the shape does not fit, so callers compare
 * against the empty stream to decide success. CollectSolutions and EvaluateWithHead read the goal
 * bound to m231898 and run it through a matcher chain. They then adjoin the head of the match
 * result to the environment and evaluate a nested call in it. ConjoinGoals and SequenceGoals pass
 * frames through lists of subgoals with flatmap, and two one-element argument lists are built once
 * and kept in CachedConstants.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq {
    public partial class FindAllAtom : ClosureAtom {
        public Flowable EvaluateClosure(Environment env, Globals globals) {
            // Evaluates inside out: the value bound to z1232097 goes, as a one-element list, to
            // the m232102 procedure, and that result goes to the m232100 procedure. The final
            // argument list, z1232099 followed by that result, is handed to m232098.
            return env.lookupVariable(Keywords.m232098).apply(CachedConstants.z1232099.crossCons(MUtils.the_sexecuting(Keywords.m232100, env.lookupVariable(Keywords.z1232101)).apply(MUtils.the_sexecuting(Keywords.m232102, env.lookupVariable(Keywords.z1232101)).apply(env.lookupVariable(Keywords.z1232097).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Extends the frame passed in rather than a fresh one, so bindings already in cframe
            // stay alongside z1232097.
            cframe = cframe.addBinding(new Binding(Keywords.z1232097, exp));
            return cframe;
        }
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // True only for a list of exactly one element: (x) binds x, while () or (x y) give the
            // empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                frame = frame.addBinding(new Binding(Keywords.z1231865, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        public Flowable ContinueWithList(Environment env, Globals globals) {
            // Passes the value bound to z1231865, set by BindSingleArgument or BindPairOperands,
            // as the only argument of the m232086 procedure.
            return env.lookupVariable(Keywords.m232086).apply(env.lookupVariable(Keywords.z1231865).crossCons(Compound.nil), null, globals);
        }
        public Flowable BindSingleList(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // Same one-element test as BindSingleArgument, but the element is bound to m231898,
            // the name CollectSolutions and EvaluateWithHead read their goal from.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                frame = frame.addBinding(new Binding(Keywords.m231898, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        public Flowable RunAll(Environment env, Globals globals) {
            return CollectSolutions(env, globals);
        }
        public Flowable CollectSolutions(Environment env, Globals globals) {
            // Matching starts from an empty frame, so only bindings made by the matcher chain are
            // later adjoined to env.
            Sexp head = env.lookupVariable(Keywords.m231898).getHead();
            Flowable theEmptyStream = null;
            Frame frame = PairFrame.nil;
            // A failed match returns the empty stream object itself, so reference comparison
            // suffices; on success only the head of the result is adjoined and any further matches
            // are ignored.
            if ((theEmptyStream = MatchPredicateGoal(head, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)theEmptyStream.getHead());
                Flowable obj = env.lookupVariable(Keywords.z1231981);
                Flowable obj2 = env.lookupVariable(Keywords.z1231903);
                // obj3 is computed right away from z1231865, which BindPairOperands bound to the
                // first operand of the m231902 subgoal.
                Flowable obj3 = env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons(Compound.nil), null, globals);
                Flowable obj4 = env.lookupVariable(Keywords.z1231905);
                Compound compound;
                // The one-element list (z1232071) is built on first use and stored in
                // CachedConstants.m232072, so later calls reuse the same object.
                if (CachedConstants.m232072 != null) {
                    compound = CachedConstants.m232072;
                } else {
                    compound = new Compound(CachedConstants.z1232071, Compound.nil);
                    CachedConstants.m232072 = compound;
                }
                // Result is obj(obj2(obj3, obj4(compound))): each inner result is consed into the
                // argument list of the next outer procedure.
                return obj.apply(obj2.apply(obj3.crossCons(obj4.apply(compound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            theEmptyStream = PairFrame.nil;
            // No match yields Compound.nil, not the empty stream, so callers get an empty list
            // rather than the failure marker.
            return Compound.nil;
        }
        public Flowable MatchPredicateGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression returns null when the expression lacks functor m232070;
            // otherwise its cdr is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m232070)) != null) {
                return ConjoinGoals(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable ConjoinGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An empty argument list fails outright, so a conjunction with no subgoals never
            // matches.
            if (exp != Compound.nil) {
                // Only the first subgoal is matched here; its frames are flat-mapped through a
                // GenericInternalFunction built with selector 1 and an array of the remaining
                // subgoals, env and globals.
                Flowable arg0 = MatchLetGoal(exp.car, cframe, env, globals);
                FindAllAtom @this = this;
                int arg1 = 1;
                object[] array = new object[3];
                array[0] = exp.cdr;
                array[1] = env;
                array[2] = globals;
                return arg0.flatmap(new GenericInternalFunction(@this, arg1, array));
            }
            return KStream.theEmptyStream;
        }
        public Flowable SequenceGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // Mirrors ConjoinGoals but matches the head subgoal with MatchGroupGoal and passes
                // selector 0.
                Flowable arg0 = MatchGroupGoal(exp.car, cframe, env, globals);
                FindAllAtom @this = this;
                int arg1 = 0;
                object[] array = new object[3];
                array[0] = exp.cdr;
                array[1] = env;
                array[2] = globals;
                return arg0.flatmap(new GenericInternalFunction(@this, arg1, array));
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchTrueAtom(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Succeeds only for a one-element list whose element equalp Globals.TRUE; the frame
            // comes back unchanged because nothing is bound.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Globals.TRUE))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchGroupGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1232067)) != null) {
                return FinishGroup(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable FinishGroup(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Only an empty argument list matches, so a z1232067 goal must have no operands.
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchLetGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null) {
                return BindPairOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Requires exactly two operands: for (a b), z1231865 is bound to a and z1231899 to b;
            // (a) or (a b c) give the empty stream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(Keywords.z1231865, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Keywords.z1231899, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindSingleGoal(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // Same one-element test as BindSingleList, also binding m231898.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                frame = frame.addBinding(new Binding(Keywords.m231898, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvaluateScoped(Environment env, Globals globals) {
            return EvaluateWithHead(env, globals);
        }
        public Flowable EvaluateWithHead(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(Keywords.m231898).getHead();
            Flowable theEmptyStream = null;
            Frame frame = PairFrame.nil;
            // Same flow as CollectSolutions, but MatchPairGoal accepts the m231902 functor
            // directly rather than inside an m232070 conjunction.
            if ((theEmptyStream = MatchPairGoal(head, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)theEmptyStream.getHead());
                return ExpandGoalSolutions(env, globals);
            }
            theEmptyStream = PairFrame.nil;
            return Compound.nil;
        }
        public Flowable ExpandGoalSolutions(Environment env, Globals globals) {
            // Applies z1232045 to a seven-element list and calls forceAllSolutions on the result,
            // which is then discarded; the m232050 call on z1231865 is evaluated twice, once for
            // each of its two slots.
            env.lookupVariable(Keywords.z1232045).apply(env.lookupVariable(Keywords.m232046).crossCons(CachedConstants.z1232047.crossCons(env.lookupVariable(Keywords.m232048).apply(env.lookupVariable(Keywords.z1232049).crossCons(Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(Keywords.m232050, env.lookupVariable(Keywords.z1232051)).apply(env.lookupVariable(Keywords.z1231865).crossCons(Compound.nil), null, globals).crossCons(CachedConstants.z1231951.crossCons(MUtils.the_sexecuting(Keywords.m232050, env.lookupVariable(Keywords.z1232051)).apply(env.lookupVariable(Keywords.z1231865).crossCons(Compound.nil), null, globals).crossCons(CachedConstants.m232052.crossCons(Compound.nil))))))), null, globals).forceAllSolutions();
            Flowable obj = env.lookupVariable(Keywords.z1232053);
            Flowable obj2 = env.lookupVariable(Keywords.z1231903);
            Flowable obj3 = env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons(Compound.nil), null, globals);
            Flowable obj4 = env.lookupVariable(Keywords.z1231905);
            Compound compound;
            // Lazily caches the one-element list (m232052) in CachedConstants.m232054, reusing the
            // constant that also ends the list above.
            if (CachedConstants.m232054 != null) {
                compound = CachedConstants.m232054;
            } else {
                compound = new Compound(CachedConstants.m232052, Compound.nil);
                CachedConstants.m232054 = compound;
            }
            // Same nesting as in CollectSolutions, with z1232053 as the outermost procedure.
            return obj.apply(obj2.apply(obj3.crossCons(obj4.apply(compound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        public Flowable MatchPairGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null) {
                return BindPairOperandsScoped(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindPairOperandsScoped(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Same two-operand rule as BindPairOperands, binding the same two keywords.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(Keywords.z1231865, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Keywords.z1231899, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
