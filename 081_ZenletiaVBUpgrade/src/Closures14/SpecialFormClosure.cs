/*
 * Implements four built-in one-argument operations, chosen by an integer id, that run inside the
 * interpreter's evaluator. apply first checks the argument list with a binding helper, which
 * yields either a frame or the empty stream. On success, the frame is adjoined to the captured
 * environment and a body method runs in the extended environment. Each body looks up procedures by
 * symbol and applies them to short lists whose inner one-element Compounds are built once and kept
 * in static fields of UpgradeMarker. When binding fails, apply falls back to the evaluated
 * expression instead.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures14
{
    /// <summary>
    /// A serializable closure atom whose behaviour is set entirely by closureid; the environment
    /// passed to the base constructor is the one the bodies extend.
    /// </summary>
    [Serializable()]
    public class SpecialFormClosure : ClosureAtom
    {

        /// <summary>
        /// Selects the case in apply: 3, 2, 1 or 0. Any other value matches no case, so tmp and res
        /// stay null and apply returns null.
        /// </summary>
        public int closureid = 0;
        public SpecialFormClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable tmp = null;
            
            // Every case has the same shape: bind, and only when binding gave a frame, run the
            // body in this.env extended by that frame.
            switch (this.closureid)
            {
                case 3:
                    tmp = BindFirstOperand(args, this.env, globals);
                    if (!(tmp == KStream.theEmptyStream))
                    {
                        // The binding result is a Frame held as a Flowable; getHead is what is
                        // cast to Frame before it is adjoined.
                        res = ApplyCachedArgs(this.env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                case 2:
                    tmp = BindFirstOperandCopy(args, this.env, globals);
                    if (!(tmp == KStream.theEmptyStream))
                    {
                        res = ApplyCachedArgsAlt(this.env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                case 1:
                    tmp = BindFirstOperandAlt(args, this.env, globals);
                    if (!(tmp == KStream.theEmptyStream))
                    {
                        res = ComposeMatchedResult(this.env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                case 0:
                    tmp = BindMatchPair(args, this.env, globals);
                    if (!(tmp == KStream.theEmptyStream))
                    {
                        res = ComposeMatchedResultAlt(this.env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
            }
            // Runs only when binding rejected the arguments. A null tmp from an unmatched id skips
            // this block.
            if (tmp == KStream.theEmptyStream)
            {
                // The expression z1220619 gives the empty stream, any other symbol is returned
                // unchanged, and anything else is treated as outside the language.
                if (exp == WellKnownSymbols.z1220619)
                {
                    res = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    res = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return res;
        }

        /// <summary>
        /// The constructor ignores its globals argument, so passing null loses nothing; only the id
        /// and the new environment carry over.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure(closureid, env, null);
        }

        /// <summary>
        /// Accepts exactly one argument. For (a), z1220597 is bound to a; for () or (a b), it
        /// returns the empty stream.
        /// </summary>
        public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
        {
            Frame res = PairFrame.nil;

            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {

                res = res.addBinding(new Binding(WellKnownSymbols.z1220597, (Flowable)exp.car));
                return res;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ApplyCachedArgs(Environment env, Globals globals)
        {

            // Applies the procedure bound to z1220731 to the one-element list (ShortcutCtrlA). The
            // list is created on the first call and reused afterwards, because the null check
            // assigns it to the static field.
            return ((Flowable)env.lookupVariable(WellKnownSymbols.z1220731)).apply(((UpgradeMarker.PendingCompound241 == null) ? UpgradeMarker.PendingCompound241 = new Compound(UpgradeMarker.ShortcutCtrlA, Compound.nil) : UpgradeMarker.PendingCompound241), null, globals);
        }


        /// <summary>
        /// Same one-argument check as BindFirstOperand, used by case 2.
        /// </summary>
        public Flowable BindFirstOperandCopy(Compound exp, Environment env, Globals globals)
        {
            Frame res = PairFrame.nil;

            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {

                res = res.addBinding(new Binding(WellKnownSymbols.z1220597, (Flowable)exp.car));
                return res;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ApplyCachedArgsAlt(Environment env, Globals globals)
        {

            // As ApplyCachedArgs, but with the cached list (ShortcutAltBksp) held in a separate
            // static field.
            return ((Flowable)env.lookupVariable(WellKnownSymbols.z1220731)).apply(((UpgradeMarker.PendingCompound242 == null) ? UpgradeMarker.PendingCompound242 = new Compound(UpgradeMarker.ShortcutAltBksp, Compound.nil) : UpgradeMarker.PendingCompound242), null, globals);
        }


        /// <summary>
        /// Same one-argument check, used by case 1.
        /// </summary>
        public Flowable BindFirstOperandAlt(Compound exp, Environment env, Globals globals)
        {
            Frame res = PairFrame.nil;

            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {

                res = res.addBinding(new Binding(WellKnownSymbols.z1220597, (Flowable)exp.car));
                return res;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ComposeMatchedResult(Environment env, Globals globals)
        {

            // Innermost first: the_sexecuting(z1220733, value of m220734) is applied to the cached
            // (EofActionEnum). Its result and DotMoveLast form the list given to m220732. That
            // result, wrapped alone in a list, goes to z1220731.
            return ((Flowable)env.lookupVariable(WellKnownSymbols.z1220731)).apply(((Flowable)env.lookupVariable(WellKnownSymbols.m220732)).apply(MUtils.the_sexecuting(WellKnownSymbols.z1220733, env.lookupVariable(WellKnownSymbols.m220734)).apply(((UpgradeMarker.PendingCompound325 == null) ? UpgradeMarker.PendingCompound325 = new Compound(UpgradeMarker.EofActionEnum, Compound.nil) : UpgradeMarker.PendingCompound325), null, globals).crossCons(UpgradeMarker.DotMoveLast.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }


        /// <summary>
        /// Same one-argument check, used by case 0.
        /// </summary>
        public Flowable BindMatchPair(Compound exp, Environment env, Globals globals)
        {
            Frame res = PairFrame.nil;

            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {

                res = res.addBinding(new Binding(WellKnownSymbols.z1220597, (Flowable)exp.car));
                return res;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ComposeMatchedResultAlt(Environment env, Globals globals)
        {

            // Identical to ComposeMatchedResult except DotEof takes the place of DotMoveLast. Both
            // reuse PendingCompound325.
            return ((Flowable)env.lookupVariable(WellKnownSymbols.z1220731)).apply(((Flowable)env.lookupVariable(WellKnownSymbols.m220732)).apply(MUtils.the_sexecuting(WellKnownSymbols.z1220733, env.lookupVariable(WellKnownSymbols.m220734)).apply(((UpgradeMarker.PendingCompound325 == null) ? UpgradeMarker.PendingCompound325 = new Compound(UpgradeMarker.EofActionEnum, Compound.nil) : UpgradeMarker.PendingCompound325), null, globals).crossCons(UpgradeMarker.DotEof.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

    }
}
