/*
 * Implements four zero-argument closures in one ClosureAtom subclass and picks the body by
 * closureid. apply accepts a call only when the argument list is Compound.nil. It then runs the
 * matching ApplyCached method in env extended by adjoin. Each of those methods looks up IdMarker
 * in that environment and applies it to a one-element list holding a VisualBasicSymbols name; that
 * list is built once and kept in a static CompoundSlot shared by every instance. A non-empty
 * argument list is rejected through the empty stream, and apply then turns it into the empty
 * stream, exp itself or an OutOfTheLanguageException, depending on exp.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq
{
    [Serializable()]
    public class CachedArgumentClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the body that apply runs: 3, 2, 1 and 0 map to ApplyCachedCar, ApplyCachedCdr,
        /// ApplyCachedCadr and ApplyCachedCddr, and getcopy carries the value over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not stored; only cid and the base environment are kept, so
        /// getcopy can pass null for it.
        /// </summary>
        public CachedArgumentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null, args1 = null;
            switch (this.closureid)
            {
                case 3:
                    // Reference test against the shared empty list: these closures take no
                    // arguments, so a call with no arguments matches and a call with one or more
                    // falls to the else branch.
                    if (args == Compound.nil)
                    {
                        args1 = PairFrame.nil;
                        // args1 is set to PairFrame.nil before the body runs, so the failure check
                        // after the switch does not see the empty stream and keeps this result.
                        result = ApplyCachedCar(env.adjoin((Frame)args1.getHead()), globals);
                    }
                    else
                    {
                        // Marks a failed match; result stays null until the fallback after the
                        // switch replaces it.
                        args1 = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        args1 = PairFrame.nil;
                        result = ApplyCachedCdr(env.adjoin((Frame)args1.getHead()), globals);
                    }
                    else
                    {
                        args1 = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        args1 = PairFrame.nil;
                        result = ApplyCachedCadr(env.adjoin((Frame)args1.getHead()), globals);
                    }
                    else
                    {
                        args1 = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        args1 = PairFrame.nil;
                        result = ApplyCachedCddr(env.adjoin((Frame)args1.getHead()), globals);
                    }
                    else
                    {
                        args1 = KStream.theEmptyStream;
                    }
                    break;
            }

            // Fallback for a call that did not match: exp decides whether the caller gets the
            // empty stream, exp itself when it is a SymbolAtom, or an exception for any other
            // value.
            if (args1 == KStream.theEmptyStream)
            {
                // Tested by reference and before the SymbolAtom case, so it takes precedence if
                // that symbol is also a SymbolAtom.
                if (exp == SymbolCatalog.CallXOperatorSym)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                    throw new OutOfTheLanguageException(exp);
            }
            // A closureid outside 0 to 3 matches no case and leaves args1 and result null, so
            // apply skips the fallback and returns null.
            return result;
        }

        /// <summary>
        /// Rebinds the same body to another environment: closureid is copied, and globals is passed
        /// as null, which the constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new CachedArgumentClosure(this.closureid, env, null);
        }

        public Flowable ApplyCachedCar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // On first use the null check fills CompoundSlot08 with the list (RedColorName), and
            // later calls from any instance reuse that same object; IdMarker is resolved afresh in
            // env on every call and applied with a null exp.
            return env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicSymbols.CompoundSlot08 != null) ? VisualBasicSymbols.CompoundSlot08 : (VisualBasicSymbols.CompoundSlot08 = new Compound(VisualBasicSymbols.RedColorName, Compound.nil))), null, globals);
        }
        public Flowable ApplyCachedCdr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicSymbols.CompoundSlot09 != null) ? VisualBasicSymbols.CompoundSlot09 : (VisualBasicSymbols.CompoundSlot09 = new Compound(VisualBasicSymbols.MagentaColorName, Compound.nil))), null, globals);
        }
        public Flowable ApplyCachedCadr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicSymbols.CompoundSlot10 != null) ? VisualBasicSymbols.CompoundSlot10 : (VisualBasicSymbols.CompoundSlot10 = new Compound(VisualBasicSymbols.YellowColorName, Compound.nil))), null, globals);
        }
        public Flowable ApplyCachedCddr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicSymbols.CompoundSlot11 != null) ? VisualBasicSymbols.CompoundSlot11 : (VisualBasicSymbols.CompoundSlot11 = new Compound(VisualBasicSymbols.WhiteColorName, Compound.nil))), null, globals);
        }
    } // end CachedArgumentClosure
}
