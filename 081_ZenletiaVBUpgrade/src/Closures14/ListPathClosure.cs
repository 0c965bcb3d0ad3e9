/*
 * Implements a callable closure whose behaviour is picked by closureid, from 0 to 3. apply passes
 * the argument list to the matching BindArgumentDepthN, which accepts exactly one argument and
 * binds it in a fresh frame. That frame is adjoined to the captured env, and ApplyCachedDepthN
 * looks up the procedure named z1220731 in the extended environment and calls it with a
 * one-element list. Each list is built on first use and kept in an UpgradeMarker field
 * (PendingCompound237 to 240), so later calls reuse it. When binding is rejected, apply answers
 * from its exp argument instead.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures14 {
    [Serializable]
    public class ListPathClosure : ClosureAtom {

        /// <summary>
        /// Succeeds only when the argument list has exactly one element, returning a new frame with
        /// that element bound to z1220597. Otherwise it returns KStream.theEmptyStream, which apply
        /// reads as the no-match marker. env and globals are not read.
        /// </summary>
        public Flowable BindArgumentDepth3(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;

            // Example: (a) has a nil cdr and binds a. (a b) has a non-nil cdr, and () is
            // Compound.nil itself, so both give the empty stream. The nil test comes first, so the
            // empty list is rejected before its cdr is consulted.
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.z1220597, (Flowable) exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// env arrives from apply already extended with the argument frame, so the lookup and the
        /// called procedure see the binding made by BindArgumentDepth3. The procedure gets a
        /// one-element list holding ShortcutCtrlE and null as its expression argument.
        /// </summary>
        public Flowable ApplyCachedDepth3(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(WellKnownSymbols.z1220731);

            Compound syntheticCompound;

            // The list is created only when the field is still null and is then stored there.
            // Every later depth-3 call, from any instance, passes that same Compound object.
            if (UpgradeMarker.PendingCompound237 != null) {
                syntheticCompound = UpgradeMarker.PendingCompound237;
            } else {
                syntheticCompound = new Compound(UpgradeMarker.ShortcutCtrlE, Compound.nil);
                UpgradeMarker.PendingCompound237 = syntheticCompound;
            }

            return procedure.apply(syntheticCompound, null, globals);
        }

        /// <summary>
        /// Same one-argument check and binding as BindArgumentDepth3.
        /// </summary>
        public Flowable BindArgumentDepth2(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;

            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.z1220597, (Flowable) exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Depth-2 variant: same lookup and call, but the list holds ShortcutCtrlD and is kept in
        /// PendingCompound238.
        /// </summary>
        public Flowable ApplyCachedDepth2(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(WellKnownSymbols.z1220731);

            Compound syntheticCompound;

            if (UpgradeMarker.PendingCompound238 != null) {
                syntheticCompound = UpgradeMarker.PendingCompound238;
            } else {
                syntheticCompound = new Compound(UpgradeMarker.ShortcutCtrlD, Compound.nil);
                UpgradeMarker.PendingCompound238 = syntheticCompound;
            }

            return procedure.apply(syntheticCompound, null, globals);
        }

        /// <summary>
        /// Same one-argument check and binding as the other depths.
        /// </summary>
        public Flowable BindArgumentDepth1(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;

            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.z1220597, (Flowable) exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Depth-1 variant using ShortcutCtrlC, kept in PendingCompound239.
        /// </summary>
        public Flowable ApplyCachedDepth1(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(WellKnownSymbols.z1220731);

            Compound syntheticCompound;

            if (UpgradeMarker.PendingCompound239 != null) {
                syntheticCompound = UpgradeMarker.PendingCompound239;
            } else {
                syntheticCompound = new Compound(UpgradeMarker.ShortcutCtrlC, Compound.nil);
                UpgradeMarker.PendingCompound239 = syntheticCompound;
            }

            return procedure.apply(syntheticCompound, null, globals);
        }

        /// <summary>
        /// Same one-argument check and binding as the other depths.
        /// </summary>
        public Flowable BindArgumentDepth0(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;

            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.z1220597, (Flowable) exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Depth-0 variant using ShortcutCtrlB, kept in PendingCompound240.
        /// </summary>
        public Flowable ApplyCachedDepth0(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(WellKnownSymbols.z1220731);

            Compound syntheticCompound;

            if (UpgradeMarker.PendingCompound240 != null) {
                syntheticCompound = UpgradeMarker.PendingCompound240;
            } else {
                syntheticCompound = new Compound(UpgradeMarker.ShortcutCtrlB, Compound.nil);
                UpgradeMarker.PendingCompound240 = syntheticCompound;
            }

            return procedure.apply(syntheticCompound, null, globals);
        }

        /// <summary>
        /// Only 0 through 3 have a case in apply. Any other value leaves both env2 and result null,
        /// so apply returns null without running the fallback.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not kept. The environment goes to the base class, and apply
        /// later reads it as env.
        /// </summary>
        public ListPathClosure(int cid, Environment env, Globals globals)
            : base(env) {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable env2 = null;

            switch (closureid) {

                case 3:
                    env2 = BindArgumentDepth3(args, env, globals);

                    // The call runs only after a successful bind. The head of the returned frame
                    // is cast to Frame and adjoined to the captured env, so the argument binding
                    // sits in front of it.
                    if ((env2 != KStream.theEmptyStream)) {
                        result = ApplyCachedDepth3(env.adjoin((Frame) env2.getHead()), globals);

                    }

                    break;

                case 2:
                    env2 = BindArgumentDepth2(args, env, globals);

                    if ((env2 != KStream.theEmptyStream)) {
                        result = ApplyCachedDepth2(env.adjoin((Frame) env2.getHead()), globals);

                    }

                    break;

                case 1:
                    env2 = BindArgumentDepth1(args, env, globals);

                    if ((env2 != KStream.theEmptyStream)) {
                        result = ApplyCachedDepth1(env.adjoin((Frame) env2.getHead()), globals);

                    }

                    break;

                case 0:
                    env2 = BindArgumentDepth0(args, env, globals);

                    if ((env2 != KStream.theEmptyStream)) {
                        result = ApplyCachedDepth0(env.adjoin((Frame) env2.getHead()), globals);

                    }

                    break;
            }

            // This fallback for a rejected argument list runs before result is returned. If exp
            // equals z1220619 the result is the empty stream, any other SymbolAtom is returned
            // unchanged, and anything else throws OutOfTheLanguageException. Example: args (a b)
            // with exp a symbol s returns s. The z1220619 test is made first, so that value gets
            // the empty stream even if it is itself a symbol.
            if ((env2 == KStream.theEmptyStream)) {

                if ((exp == WellKnownSymbols.z1220619)) {
                    result = KStream.theEmptyStream;
                } else if ((exp is SymbolAtom)) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a closure with the same closureid over the given environment, passing null for
        /// globals, which the constructor ignores. The cached lists live on UpgradeMarker and not
        /// on the instance, so the copy shares them.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            ListPathClosure myatom = new ListPathClosure(this.closureid, env, null);

            return myatom;
        }
    }
}
