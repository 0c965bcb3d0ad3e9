/*
 * Packs four one-argument behaviours into one closure type, chosen by the integer id given at
 * construction. A call to apply sends the argument list to the MatchCaseN for that id. That method
 * accepts only a list of exactly one element and binds it in a new frame. On a match the frame is
 * adjoined to the closure's captured environment, and ApplyCaseN calls the procedure found under
 * WarningProcedure with a single UpgradeMarker value. Each ApplyCaseN keeps its one-element
 * argument list in its own static UpgradeMarker field, so every instance shares that list. When
 * matching fails, the exp parameter of apply decides between returning an empty stream, returning
 * a symbol, or throwing.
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
    /// The environment captured through the ClosureAtom base is the one that apply extends with the
    /// matched frame, and closureid fixes which case pair runs.
    /// </summary>
    [Serializable]
    public class RepeatClosure : ClosureAtom 
    {
        /// <summary>
        /// Matches exactly one argument. A nil list, or a list whose cdr is not nil (two or more
        /// items), returns KStream.theEmptyStream as the no-match signal. For (a) it returns a
        /// frame built on PairFrame.nil that binds ArgumentSymbol to a.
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
        /// WarningProcedure is looked up in the environment that apply built, so whatever that name
        /// is bound to in the captured environment decides what runs. The list holding
        /// CopyPixelNotSourceCopy is built on the first call and reused from PendingCompound033 by
        /// every later call from any instance. The procedure is applied with a null exp, and its
        /// result is returned unchanged.
        /// </summary>
        public Flowable ApplyCase3(Environment env, Globals globals) {
            Flowable proc = env.lookupVariable(WellKnownSymbols.WarningProcedure);
            Compound argList;
            if (UpgradeMarker.PendingCompound033 != null) argList = UpgradeMarker.PendingCompound033;
            else {
                argList = new Compound(UpgradeMarker.CopyPixelNotSourceCopy, (Compound)Compound.nil);
                UpgradeMarker.PendingCompound033 = argList;
            }
            return proc.apply(argList, null, globals);
        }

        /// <summary>
        /// Same test as MatchCase3: () and (a b) give theEmptyStream, and (a) gives a one-binding
        /// frame.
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
        /// Same flow as ApplyCase3, but it passes CopyPixelMergePaint and caches the list in
        /// PendingCompound034.
        /// </summary>
        public Flowable ApplyCase2(Environment env, Globals globals) {
            Flowable proc = env.lookupVariable(WellKnownSymbols.WarningProcedure);
            Compound argList;
            if (UpgradeMarker.PendingCompound034 != null) argList = UpgradeMarker.PendingCompound034;
            else {
                argList = new Compound(UpgradeMarker.CopyPixelMergePaint, (Compound)Compound.nil);
                UpgradeMarker.PendingCompound034 = argList;
            }
            return proc.apply(argList, null, globals);
        }

        /// <summary>
        /// Same one-argument match as the other cases.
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
        /// Same flow as ApplyCase3, but it passes CopyPixelMergeCopy and caches the list in
        /// PendingCompound035.
        /// </summary>
        public Flowable ApplyCase1(Environment env, Globals globals) {
            Flowable proc = env.lookupVariable(WellKnownSymbols.WarningProcedure);
            Compound argList;
            if (UpgradeMarker.PendingCompound035 != null) argList = UpgradeMarker.PendingCompound035;
            else {
                argList = new Compound(UpgradeMarker.CopyPixelMergeCopy, (Compound)Compound.nil);
                UpgradeMarker.PendingCompound035 = argList;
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
        /// Same flow as ApplyCase3, but it passes CopyPixelDestinationInvert and caches the list in
        /// PendingCompound036.
        /// </summary>
        public Flowable ApplyCase0(Environment env, Globals globals) {
            Flowable proc = env.lookupVariable(WellKnownSymbols.WarningProcedure);
            Compound argList;
            if (UpgradeMarker.PendingCompound036 != null) argList = UpgradeMarker.PendingCompound036;
            else {
                argList = new Compound(UpgradeMarker.CopyPixelDestinationInvert, (Compound)Compound.nil);
                UpgradeMarker.PendingCompound036 = argList;
            }
            return proc.apply(argList, null, globals);
        }

        /// <summary>
        /// Only the values 0 to 3 have a case in apply. With any other value, apply calls nothing
        /// and returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only cid and the environment handed to the base are
        /// kept.
        /// </summary>
        public RepeatClosure(int cid, Environment env, Globals globals)
            : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Example: with closureid 2 and args (x), the match binds ArgumentSymbol to x, and the
        /// result of the WarningProcedure call is returned. With args (x y), the match fails, and
        /// exp then decides the result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable term = null;
            switch (closureid) {
                case 3:
                    term = MatchCase3(args, env, globals);
                    // The comparison is by reference, so only the exact theEmptyStream instance
                    // counts as a failed match.
                    if (!((object)term == (object)KStream.theEmptyStream)) {
                        // The head of the match result is cast to Frame and adjoined to the
                        // captured env, so ApplyCase3 runs in an environment that has
                        // ArgumentSymbol bound on top of the closure's own.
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
            // With an unknown closureid, term is still null here, so this test is false and ret
            // stays null.
            if (((object)term == (object)KStream.theEmptyStream)) {
                // Example: after a failed match, exp equal to FailSymbol gives the empty stream,
                // and any other symbol s is returned as s. A non-symbol exp, or null, throws
                // OutOfTheLanguageException carrying exp.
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
        /// Keeps the same case id but binds the new closure to another environment. Passing null
        /// for globals has no effect, because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RepeatClosure(closureid, env, null);
        }
    }
}
