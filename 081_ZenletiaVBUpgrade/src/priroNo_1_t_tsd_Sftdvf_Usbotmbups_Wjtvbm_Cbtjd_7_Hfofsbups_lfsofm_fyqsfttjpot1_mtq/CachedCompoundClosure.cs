/*
 * Uses the same dispatch scheme as CachedArgumentClosure for a second set of four bodies chosen by
 * closureid: 3 runs ApplyCachedHead, 2 ApplyCachedTail, 1 ApplyCachedRest and 0 ApplyCachedList. A
 * call matches only when args is Compound.nil. Each body then applies the IdMarker value found in
 * the adjoined environment to a one-element list of a VisualBasicSymbols name held in
 * CompoundSlot04 to CompoundSlot07. Unmatched calls go through the exp-based fallback, and any
 * other closureid makes apply return null.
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
    public class CachedCompoundClosure : ClosureAtom
    {
        /// <summary>
        /// Fixed at construction and preserved by getcopy; values other than 0 to 3 select no body.
        /// </summary>
        public int closureid = 0;
        public CachedCompoundClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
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
                    // Only an empty argument list is accepted; any argument at all sends the call
                    // to the fallback below.
                    if (args == Compound.nil)
                    {
                        args1 = PairFrame.nil;
                        // No binding is made for this body; it resolves IdMarker through env as
                        // extended by adjoin.
                        result = ApplyCachedHead(env.adjoin((Frame)args1.getHead()), globals);
                    }
                    else
                    {
                        args1 = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        args1 = PairFrame.nil;
                        result = ApplyCachedTail(env.adjoin((Frame)args1.getHead()), globals);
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
                        result = ApplyCachedRest(env.adjoin((Frame)args1.getHead()), globals);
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
                        result = ApplyCachedList(env.adjoin((Frame)args1.getHead()), globals);
                    }
                    else
                    {
                        args1 = KStream.theEmptyStream;
                    }
                    break;
            }

            // Only the empty-stream marker triggers this; a matched call keeps args1 as
            // PairFrame.nil and skips it.
            if (args1 == KStream.theEmptyStream)
            {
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
            return result;
        }

        /// <summary>
        /// The copy keeps closureid and takes the new environment, so it runs the same body against
        /// different bindings.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new CachedCompoundClosure(this.closureid, env, null);
        }

        public Flowable ApplyCachedHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Builds (BlackColorName) into CompoundSlot04 the first time any instance needs it and
            // reuses it afterward, then applies the IdMarker value to it.
            return env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicSymbols.CompoundSlot04 != null) ? VisualBasicSymbols.CompoundSlot04 : (VisualBasicSymbols.CompoundSlot04 = new Compound(VisualBasicSymbols.BlackColorName, Compound.nil))), null, globals);
        }
        public Flowable ApplyCachedTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicSymbols.CompoundSlot05 != null) ? VisualBasicSymbols.CompoundSlot05 : (VisualBasicSymbols.CompoundSlot05 = new Compound(VisualBasicSymbols.BlueColorName, Compound.nil))), null, globals);
        }
        public Flowable ApplyCachedRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicSymbols.CompoundSlot06 != null) ? VisualBasicSymbols.CompoundSlot06 : (VisualBasicSymbols.CompoundSlot06 = new Compound(VisualBasicSymbols.GreenColorName, Compound.nil))), null, globals);
        }
        public Flowable ApplyCachedList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Pairs CompoundSlot07 with CyanColorName; in the code shown, each CompoundSlot is
            // read and written by a single method, so slots do not collide across these closures.
            return env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicSymbols.CompoundSlot07 != null) ? VisualBasicSymbols.CompoundSlot07 : (VisualBasicSymbols.CompoundSlot07 = new Compound(VisualBasicSymbols.CyanColorName, Compound.nil))), null, globals);
        }
    } // end CachedCompoundClosure
}
