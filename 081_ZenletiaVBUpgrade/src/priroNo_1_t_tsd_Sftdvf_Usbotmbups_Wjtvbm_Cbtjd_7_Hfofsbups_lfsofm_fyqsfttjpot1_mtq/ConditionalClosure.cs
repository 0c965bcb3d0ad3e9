/*
 * Implements four closures chosen by closureid. Ids 3, 2 and 1 each take exactly one argument,
 * bind it to LetterASym in a fresh frame and build an expression from it, while id 0 takes none
 * and applies IdMarker to a cached (GrayColorName) list. Binding happens in the Bind methods,
 * which return either a frame or the empty stream; apply adjoins the frame's head to env and runs
 * the paired body. The bodies resolve operators such as IdMarker, ResOp, CallMarker and
 * ParamMarker from that environment at call time and combine their results with crossCons. Calls
 * that do not match fall back on exp, as in CachedArgumentClosure.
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
    public class ConditionalClosure : ClosureAtom
    {
        public int closureid = 0;
        public ConditionalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// args1 holds the Bind result, or for id 0 either PairFrame.nil or the empty stream; the
        /// empty stream is the only signal of a failed match checked after the switch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null, args1 = null;
            switch (this.closureid)
            {
                case 3:
                    // Example: args (x) gives a frame binding LetterASym to x, and
                    // EvaluateConditional runs; args () or (x y) yield the empty stream, and
                    // result stays null until the fallback.
                    args1 = BindFirstArgument(args, env, globals);
                    if (args1 != KStream.theEmptyStream)
                    {
                        result = EvaluateConditional(env.adjoin((Frame)args1.getHead()), globals);
                    }
                    break;
                case 2:
                    args1 = BindSecondArgument(args, env, globals);
                    if (args1 != KStream.theEmptyStream)
                    {
                        result = ComposeRecursiveCall(env.adjoin((Frame)args1.getHead()), globals);
                    }
                    break;
                case 1:
                    args1 = BindThirdArgument(args, env, globals);
                    if (args1 != KStream.theEmptyStream)
                    {
                        result = ComposeSingleCall(env.adjoin((Frame)args1.getHead()), globals);
                    }
                    break;
                case 0:
                    // Unlike the other ids, id 0 matches only an empty argument list and binds
                    // nothing.
                    if (args == Compound.nil)
                    {
                        args1 = PairFrame.nil;
                        result = BuildEmptyArgsCall(env.adjoin((Frame)args1.getHead()), globals);
                    }
                    else
                    {
                        args1 = KStream.theEmptyStream;
                    }
                    break;
            }

            // Reached on a failed Bind or a non-empty call to id 0; an unknown closureid skips
            // this block and returns null.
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
        /// Keeps closureid and swaps only the environment; globals is passed as null because the
        /// constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new ConditionalClosure(this.closureid, env, null);
        }

        /// <summary>
        /// Accepts a list of exactly one element: the test fails for nil and for any list whose cdr
        /// is not nil. The new frame starts from PairFrame.nil, so LetterASym is its only binding,
        /// and the argument is bound as given, with no evaluation here.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                result = result.addBinding(new Binding(SymbolCatalog.LetterASym, (Flowable)exp.car));
                return result;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Chooses the operator from the current head of GenerateCSharpFlagSym: when it is
        /// Globals.FALSE the IsMarker value is applied, otherwise EqualMarker. Both arms pass the
        /// same operands chained with crossCons: ResOp applied to (a), where a is the LetterASym
        /// binding, followed by NothingMarker applied to the empty list. The conditional operator
        /// evaluates only the chosen arm, so the operands are computed once.
        /// </summary>
        public Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {

            return ((env.lookupVariable(SymbolCatalog.GenerateCSharpFlagSym).getHead() == Globals.FALSE) ? ((Flowable)env.lookupVariable(SymbolCatalog.IsMarker).apply((Flowable)env.lookupVariable(SymbolCatalog.ResOp).apply((Flowable)env.lookupVariable(SymbolCatalog.LetterASym).crossCons(Compound.nil), null, globals).crossCons((Flowable)env.lookupVariable(SymbolCatalog.NothingMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)) : ((Flowable)env.lookupVariable(SymbolCatalog.EqualMarker).apply((Flowable)env.lookupVariable(SymbolCatalog.ResOp).apply((Flowable)env.lookupVariable(SymbolCatalog.LetterASym).crossCons(Compound.nil), null, globals).crossCons((Flowable)env.lookupVariable(SymbolCatalog.NothingMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)));
        }
        /// <summary>
        /// Performs the same one-argument check as BindFirstArgument and feeds ComposeRecursiveCall
        /// for id 2.
        /// </summary>
        public Flowable BindSecondArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                result = result.addBinding(new Binding(SymbolCatalog.LetterASym, (Flowable)exp.car));
                return result;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies CallMarker to two items chained with crossCons: IdMarker applied to the cached
        /// (IsNumericName) list in CompoundSlot01, and ParamMarker applied to a list holding
        /// ResOp's result for (a). C# evaluates left to right, so the IdMarker call runs before
        /// ResOp and ParamMarker, and CallMarker is applied last.
        /// </summary>
        public Flowable ComposeRecursiveCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {

            return env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicSymbols.CompoundSlot01 != null) ? VisualBasicSymbols.CompoundSlot01 : (VisualBasicSymbols.CompoundSlot01 = new Compound(VisualBasicSymbols.IsNumericName, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.LetterASym).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Third copy of the one-argument check, used by id 1.
        /// </summary>
        public Flowable BindThirdArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                result = result.addBinding(new Binding(SymbolCatalog.LetterASym, (Flowable)exp.car));
                return result;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Has the same shape as ComposeRecursiveCall but uses IsObjectName cached in
        /// CompoundSlot02, so ids 2 and 1 differ only in that name.
        /// </summary>
        public Flowable ComposeSingleCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {

            return env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicSymbols.CompoundSlot02 != null) ? VisualBasicSymbols.CompoundSlot02 : (VisualBasicSymbols.CompoundSlot02 = new Compound(VisualBasicSymbols.IsObjectName, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.LetterASym).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Body for id 0: no argument is bound, so only IdMarker and the cached (GrayColorName)
        /// list in CompoundSlot03 are involved.
        /// </summary>
        public Flowable BuildEmptyArgsCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IdMarker).apply(((VisualBasicSymbols.CompoundSlot03 != null) ? VisualBasicSymbols.CompoundSlot03 : (VisualBasicSymbols.CompoundSlot03 = new Compound(VisualBasicSymbols.GrayColorName, Compound.nil))), null, globals);
        }
    } // end ConditionalClosure
}
