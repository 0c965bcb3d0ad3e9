/*
 * Implements a callable closure with the same layout as ListPathClosure, chosen by closureid from
 * 0 to 3. A single argument is bound to z1220597 in a fresh frame adjoined to the captured env.
 * The procedure found under z1220731 is then called with a one-element list holding a
 * depth-specific UpgradeMarker value. Those lists are built lazily and kept in PendingCompound233
 * to 236, which are separate from the fields ListPathClosure uses. A rejected argument list makes
 * apply fall back on exp.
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
    public class PairPathClosure : ClosureAtom {

        /// <summary>
        /// Returns a frame binding the sole argument to z1220597, or KStream.theEmptyStream when
        /// the list is empty or longer than one element. env and globals go unused.
        /// </summary>
        public Flowable BindArgumentDepth3(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;

            // Example: (p) binds p. For (p q), exp.cdr is not Compound.nil, and for () exp is
            // Compound.nil itself, so both are rejected.
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                frame = frame.addBinding(new Binding(WellKnownSymbols.z1220597, (Flowable) exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// The lookup runs in the environment apply built with the argument frame in front. The
        /// found procedure is called with the list (ShortcutCtrlF12) and a null expression.
        /// </summary>
        public Flowable ApplyCachedDepth3(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(WellKnownSymbols.z1220731);

            Compound syntheticCompound;

            // The list is built once, when PendingCompound233 is null, and is then reused by every
            // depth-3 call of any instance.
            if (UpgradeMarker.PendingCompound233 != null) {
                syntheticCompound = UpgradeMarker.PendingCompound233;
            } else {
                syntheticCompound = new Compound(UpgradeMarker.ShortcutCtrlF12, Compound.nil);
                UpgradeMarker.PendingCompound233 = syntheticCompound;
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
        /// Depth-2 variant: the list holds ShortcutCtrlF11 and is kept in PendingCompound234.
        /// </summary>
        public Flowable ApplyCachedDepth2(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(WellKnownSymbols.z1220731);

            Compound syntheticCompound;

            if (UpgradeMarker.PendingCompound234 != null) {
                syntheticCompound = UpgradeMarker.PendingCompound234;
            } else {
                syntheticCompound = new Compound(UpgradeMarker.ShortcutCtrlF11, Compound.nil);
                UpgradeMarker.PendingCompound234 = syntheticCompound;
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
        /// Depth-1 variant using ShortcutCtrlF1, kept in PendingCompound235.
        /// </summary>
        public Flowable ApplyCachedDepth1(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(WellKnownSymbols.z1220731);

            Compound syntheticCompound;

            if (UpgradeMarker.PendingCompound235 != null) {
                syntheticCompound = UpgradeMarker.PendingCompound235;
            } else {
                syntheticCompound = new Compound(UpgradeMarker.ShortcutCtrlF1, Compound.nil);
                UpgradeMarker.PendingCompound235 = syntheticCompound;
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
        /// Depth-0 variant using ShortcutCtrlF, kept in PendingCompound236.
        /// </summary>
        public Flowable ApplyCachedDepth0(Environment env, Globals globals) {
            Flowable procedure = env.lookupVariable(WellKnownSymbols.z1220731);

            Compound syntheticCompound;

            if (UpgradeMarker.PendingCompound236 != null) {
                syntheticCompound = UpgradeMarker.PendingCompound236;
            } else {
                syntheticCompound = new Compound(UpgradeMarker.ShortcutCtrlF, Compound.nil);
                UpgradeMarker.PendingCompound236 = syntheticCompound;
            }

            return procedure.apply(syntheticCompound, null, globals);
        }

        /// <summary>
        /// apply handles only the values 0 to 3. Any other value returns null, because env2 stays
        /// null and the fallback test does not match.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The environment is handed to the base class, and globals is not stored.
        /// </summary>
        public PairPathClosure(int cid, Environment env, Globals globals)
            : base(env) {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable env2 = null;

            switch (closureid) {

                case 3:
                    env2 = BindArgumentDepth3(args, env, globals);

                    // A successful bind's frame, taken from getHead and cast to Frame, is adjoined
                    // to the captured env before the depth-3 call.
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

            // When the argument list was rejected, the result comes from exp. A value equal to
            // z1220619 gives the empty stream, another SymbolAtom is returned as is, and any other
            // value throws OutOfTheLanguageException.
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
        /// The copy keeps closureid and takes the new environment. Its cached lists still come from
        /// the shared UpgradeMarker fields.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            PairPathClosure myatom = new PairPathClosure(this.closureid, env, null);

            return myatom;
        }
    }
}
