/*
 * Runs one of four fixed bodies, chosen by closureid, each time the closure is applied. Each case
 * first matches the argument list against a one-element pattern in its BindHeadCase method. A
 * match yields a frame that binds the element to FirstArgumentSymbol; a mismatch yields the empty
 * stream. On a match, apply adjoins that frame to the captured environment, and the paired
 * ApplyCachedCase method looks up MappingProcedureSymbol there and calls it with a one-element
 * list stored in a shared VbConstantMappings field. On a mismatch, the exp argument decides
 * whether the result is the empty stream, exp itself or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.ClosureAtoms
{
    /// <summary>
    /// closureid is the only per-instance state besides the environment given to the base
    /// constructor, and getcopy carries it over.
    /// </summary>
    [Serializable]
    public class ChainedCarClosure : ClosureAtom
    {
        public Flowable BindHeadCase3(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // For args (x), exp is not nil and its cdr is nil, so the match succeeds. Both nil and
            // (x y) fail and return the empty stream, which apply tests by reference.
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
            {
                // The frame starts as PairFrame.nil, so it holds only this one binding, and apply
                // later unwraps it through getHead.
                frame = frame.addBinding(new Binding(SymbolNames.FirstArgumentSymbol, (Flowable)exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable ApplyCachedCase3(Environment env, Globals globals)
        {
            // The lookup runs in the environment that apply extended with the new frame, so the
            // procedure is found there or in the enclosing environments.
            Flowable proc = env.lookupVariable(SymbolNames.MappingProcedureSymbol);
            Compound args;
            // The list is built on the first call and stored, so later calls pass the same
            // Compound instance instead of allocating a new one.
            if (VbConstantMappings.ReservedCompound109 != null) args = VbConstantMappings.ReservedCompound109;
            else
            {
                args = new Compound((Sexp)VbConstantMappings.MsgBoxRetryCancelEnum, (Compound)Compound.nil);
                VbConstantMappings.ReservedCompound109 = args;
            }
            // proc receives a null exp, so it gets no fallback expression from this call.
            return proc.apply(args, null, globals);
        }
        public Flowable BindHeadCase2(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolNames.FirstArgumentSymbol, (Flowable)exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable ApplyCachedCase2(Environment env, Globals globals)
        {
            Flowable proc = env.lookupVariable(SymbolNames.MappingProcedureSymbol);
            Compound args;
            if (VbConstantMappings.ReservedCompound110 != null) args = VbConstantMappings.ReservedCompound110;
            else
            {
                args = new Compound((Sexp)VbConstantMappings.MsgBoxQuestionEnum, (Compound)Compound.nil);
                VbConstantMappings.ReservedCompound110 = args;
            }
            return proc.apply(args, null, globals);
        }
        public Flowable BindHeadCase1(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolNames.FirstArgumentSymbol, (Flowable)exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable ApplyCachedCase1(Environment env, Globals globals)
        {
            Flowable proc = env.lookupVariable(SymbolNames.MappingProcedureSymbol);
            Compound args;
            if (VbConstantMappings.ReservedCompound111 != null) args = VbConstantMappings.ReservedCompound111;
            else
            {
                args = new Compound((Sexp)VbConstantMappings.MsgBoxOkOnlyEnum, (Compound)Compound.nil);
                VbConstantMappings.ReservedCompound111 = args;
            }
            return proc.apply(args, null, globals);
        }
        public Flowable BindHeadCase0(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolNames.FirstArgumentSymbol, (Flowable)exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable ApplyCachedCase0(Environment env, Globals globals)
        {
            Flowable proc = env.lookupVariable(SymbolNames.MappingProcedureSymbol);
            Compound args;
            if (VbConstantMappings.ReservedCompound112 != null) args = VbConstantMappings.ReservedCompound112;
            else
            {
                args = new Compound((Sexp)VbConstantMappings.MsgBoxOkCancelEnum, (Compound)Compound.nil);
                VbConstantMappings.ReservedCompound112 = args;
            }
            return proc.apply(args, null, globals);
        }

        /// <summary>
        /// Picks the case that apply runs; only 0 to 3 have bodies.
        /// </summary>
        public int closureid = 0;
        public ChainedCarClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable temp = null;
            // For a closureid outside 0 to 3 no case runs, temp stays null, the no-match branch is
            // skipped and null is returned.
            switch (closureid)
            {
                case 3:
                    temp = BindHeadCase3(args, env, globals);
                    if (temp != KStream.theEmptyStream)
                    {
                        // Only the head of the match result is used: that frame extends the
                        // captured environment for the call, and res stays null if the match
                        // failed.
                        res = ApplyCachedCase3(env.adjoin((Frame)(object)temp.getHead()), globals);
                    }
                    break;
                case 2:
                    temp = BindHeadCase2(args, env, globals);
                    if (temp != KStream.theEmptyStream)
                    {
                        res = ApplyCachedCase2(env.adjoin((Frame)(object)temp.getHead()), globals);
                    }
                    break;
                case 1:
                    temp = BindHeadCase1(args, env, globals);
                    if (temp != KStream.theEmptyStream)
                    {
                        res = ApplyCachedCase1(env.adjoin((Frame)(object)temp.getHead()), globals);
                    }
                    break;
                case 0:
                    temp = BindHeadCase0(args, env, globals);
                    if (temp != KStream.theEmptyStream)
                    {
                        res = ApplyCachedCase0(env.adjoin((Frame)(object)temp.getHead()), globals);
                    }
                    break;
            }
            // Reached only when the chosen case rejected args; exp then decides the failure
            // result.
            if (temp == KStream.theEmptyStream)
            {
                // Compared by reference: the NoMatchSymbol value turns a failed match into the
                // empty stream, any other symbol is returned unchanged, and anything else, null
                // included, raises OutOfTheLanguageException.
                if ((object)exp == SymbolNames.NoMatchSymbol)
                {
                    res = KStream.theEmptyStream;
                }
                else
                    if (exp is SymbolAtom)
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

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the case number but captures the given environment; globals is passed
            // as null, which the constructor never reads.
            return new ChainedCarClosure(closureid, env, null);
        }

    }
}
