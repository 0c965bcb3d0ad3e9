/*
 * Holds four closures in one class, and the id stored at construction selects which one a call
 * runs. apply first checks that the argument list has exactly one element, using the MatchCaseN
 * for that id. On success it adjoins the resulting frame to the captured environment and runs
 * ApplyCaseN. Each ApplyCaseN looks up WarningProcedure and applies it to a one-element list
 * holding a fixed UpgradeMarker value. That list is built lazily and then stored in a static
 * UpgradeMarker field, which every instance shares. If the match fails, apply returns the empty
 * stream for FailSymbol, returns any other symbol as given, and throws for anything else.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.VBUpgrade.Closures14;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures14 {
    /// <summary>
    /// The closure's behaviour is fixed by closureid, and its environment is held by the
    /// ClosureAtom base and extended on each successful match.
    /// </summary>
    [Serializable]
    public class SequenceClosure2 : ClosureAtom 
    {
        /// <summary>
        /// Only a one-element list matches. For (a), it returns a frame on PairFrame.nil with
        /// ArgumentSymbol bound to a. For () or (a b …), it returns the shared theEmptyStream
        /// object, which apply detects by reference.
        /// </summary>
        public Flowable MatchCase3(Compound exp, Environment env, Globals globals) {
            Frame first = PairFrame.nil;
            if (!((((object)exp == (object)Compound.nil)
                        || !((object)exp.cdr == (object)Compound.nil)))) {
                first = first.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable)exp.car));
                return first;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The procedure comes from the adjoined environment, so a WarningProcedure binding visible
        /// from the captured env decides what runs. The list (CopyPixelPatPaint) is created once
        /// and then reused through PendingCompound029 by all instances. The call passes null as
        /// exp, and its result is returned as-is.
        /// </summary>
        public Flowable ApplyCase3(Environment env, Globals globals) {
            Flowable proc = env.lookupVariable(WellKnownSymbols.WarningProcedure);
            Compound argList;
            if (UpgradeMarker.PendingCompound029 != null) argList = UpgradeMarker.PendingCompound029;
            else {
                argList = new Compound(UpgradeMarker.CopyPixelPatPaint, (Compound)Compound.nil);
                UpgradeMarker.PendingCompound029 = argList;
            }
            return proc.apply(argList, null, globals);
        }

        /// <summary>
        /// Same one-element test as MatchCase3.
        /// </summary>
        public Flowable MatchCase2(Compound exp, Environment env, Globals globals) {
            Frame first = PairFrame.nil;
            if (!((((object)exp == (object)Compound.nil)
                        || !((object)exp.cdr == (object)Compound.nil)))) {
                first = first.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable)exp.car));
                return first;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same flow as ApplyCase3, with CopyPixelPatInvert and the list cached in
        /// PendingCompound030.
        /// </summary>
        public Flowable ApplyCase2(Environment env, Globals globals) {
            Flowable proc = env.lookupVariable(WellKnownSymbols.WarningProcedure);
            Compound argList;
            if (UpgradeMarker.PendingCompound030 != null) argList = UpgradeMarker.PendingCompound030;
            else {
                argList = new Compound(UpgradeMarker.CopyPixelPatInvert, (Compound)Compound.nil);
                UpgradeMarker.PendingCompound030 = argList;
            }
            return proc.apply(argList, null, globals);
        }

        /// <summary>
        /// Same one-element test as MatchCase3.
        /// </summary>
        public Flowable MatchCase1(Compound exp, Environment env, Globals globals) {
            Frame first = PairFrame.nil;
            if (!((((object)exp == (object)Compound.nil)
                        || !((object)exp.cdr == (object)Compound.nil)))) {
                first = first.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable)exp.car));
                return first;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same flow as ApplyCase3, with CopyPixelPatCopy and the list cached in
        /// PendingCompound031.
        /// </summary>
        public Flowable ApplyCase1(Environment env, Globals globals) {
            Flowable proc = env.lookupVariable(WellKnownSymbols.WarningProcedure);
            Compound argList;
            if (UpgradeMarker.PendingCompound031 != null) argList = UpgradeMarker.PendingCompound031;
            else {
                argList = new Compound(UpgradeMarker.CopyPixelPatCopy, (Compound)Compound.nil);
                UpgradeMarker.PendingCompound031 = argList;
            }
            return proc.apply(argList, null, globals);
        }

        public Flowable MatchCase0(Compound exp, Environment env, Globals globals) {
            Frame first = PairFrame.nil;
            if (!((((object)exp == (object)Compound.nil)
                        || !((object)exp.cdr == (object)Compound.nil)))) {
                first = first.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable)exp.car));
                return first;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same flow as ApplyCase3, with CopyPixelNotSourceErase and the list cached in
        /// PendingCompound032.
        /// </summary>
        public Flowable ApplyCase0(Environment env, Globals globals) {
            Flowable proc = env.lookupVariable(WellKnownSymbols.WarningProcedure);
            Compound argList;
            if (UpgradeMarker.PendingCompound032 != null) argList = UpgradeMarker.PendingCompound032;
            else {
                argList = new Compound(UpgradeMarker.CopyPixelNotSourceErase, (Compound)Compound.nil);
                UpgradeMarker.PendingCompound032 = argList;
            }
            return proc.apply(argList, null, globals);
        }

        /// <summary>
        /// apply has cases only for 0 to 3. Any other id matches nothing, and apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not kept; the instance stores only cid and the env passed to the
        /// base.
        /// </summary>
        public SequenceClosure2(int cid, Environment env, Globals globals)
            : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Example: with closureid 0 and args (v), MatchCase0 binds v, and the result of the
        /// WarningProcedure call is returned. With args (), the match returns theEmptyStream, and
        /// exp picks the outcome.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable term = null;
            switch (closureid) {
                case 3:
                    term = MatchCase3(args, env, globals);
                    if (!((object)term == (object)KStream.theEmptyStream)) {
                        // The match result's head is cast to Frame and layered over the captured
                        // env before ApplyCase3 runs in it.
                        ret = ApplyCase3(env.adjoin(((Frame)(object)term.getHead())),globals);
                    }
                    break;
                case 2:
                    term = MatchCase2(args, env, globals);
                    if (!((object)term == (object)KStream.theEmptyStream)) {
                        ret = ApplyCase2(env.adjoin(((Frame)(object)term.getHead())),globals);
                    }
                    break;
                case 1:
                    term = MatchCase1(args, env, globals);
                    if (!((object)term == (object)KStream.theEmptyStream)) {
                        ret = ApplyCase1(env.adjoin(((Frame)(object)term.getHead())),globals);
                    }
                    break;
                case 0:
                    term = MatchCase0(args, env, globals);
                    if (!((object)term == (object)KStream.theEmptyStream)) {
                        ret = ApplyCase0(env.adjoin(((Frame)(object)term.getHead())),globals);
                    }
                    break;
            }
            // With an id outside 0 to 3, term is null, not theEmptyStream, so this block is
            // skipped and null is returned.
            if (((object)term == (object)KStream.theEmptyStream)) {
                // FailSymbol maps to the empty stream, and any other SymbolAtom is passed back
                // unchanged. A non-symbol or null exp throws OutOfTheLanguageException with exp.
                if (((object)exp == (object)WellKnownSymbols.FailSymbol)) {
                    ret = KStream.theEmptyStream;
                } else if (((object)exp is SymbolAtom)) {
                    ret = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }

        /// <summary>
        /// The copy shares the case id but captures the given environment. Its null globals changes
        /// nothing, because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SequenceClosure2(closureid, env, null);
        }
    }
}
