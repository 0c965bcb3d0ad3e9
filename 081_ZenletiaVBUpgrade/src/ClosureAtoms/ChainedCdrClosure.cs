/*
 * Dispatches on closureid to four single-argument bodies, in the same shape as the car-named
 * closure but with different constants. Each BindHeadCase method checks that args is a one-element
 * list and wraps its element in a fresh frame under FirstArgumentSymbol, or returns the empty
 * stream. apply adjoins a successful frame to the captured environment. The matching
 * ApplyCachedCase method then calls the procedure bound to MappingProcedureSymbol with a constant
 * list that is built lazily and kept in VbConstantMappings. Failed matches fall back on exp to
 * pick the result.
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
    /// The instance holds only closureid and the base environment; both survive getcopy except that
    /// the environment is replaced.
    /// </summary>
    [Serializable]
    public class ChainedCdrClosure : ClosureAtom
    {
        public Flowable BindHeadCase3(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Only a list whose cdr is nil passes: (a) binds a, while nil or (a b) give the empty
            // stream and so send apply to its no-match branch.
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
            {
                // addBinding on PairFrame.nil produces a frame holding just this binding, which
                // apply unwraps with getHead before adjoining it.
                frame = frame.addBinding(new Binding(SymbolNames.FirstArgumentSymbol, (Flowable)exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable ApplyCachedCase3(Environment env, Globals globals)
        {
            // Resolved through the extended environment, so enclosing frames supply the procedure
            // when the new frame does not bind it.
            Flowable proc = env.lookupVariable(SymbolNames.MappingProcedureSymbol);
            Compound args;
            // First use creates the list and saves it in ReservedCompound113; each later call
            // reuses that same object.
            if (VbConstantMappings.ReservedCompound113 != null) args = VbConstantMappings.ReservedCompound113;
            else
            {
                args = new Compound((Sexp)VbConstantMappings.MsgBoxInformationEnum, (Compound)Compound.nil);
                VbConstantMappings.ReservedCompound113 = args;
            }
            // The exp slot is null here, so proc gets no fallback expression from this call.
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
            if (VbConstantMappings.ReservedCompound114 != null) args = VbConstantMappings.ReservedCompound114;
            else
            {
                args = new Compound((Sexp)VbConstantMappings.MsgBoxExclamationEnum, (Compound)Compound.nil);
                VbConstantMappings.ReservedCompound114 = args;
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
            if (VbConstantMappings.ReservedCompound115 != null) args = VbConstantMappings.ReservedCompound115;
            else
            {
                args = new Compound((Sexp)VbConstantMappings.MsgBoxDefaultButton3Enum, (Compound)Compound.nil);
                VbConstantMappings.ReservedCompound115 = args;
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
            if (VbConstantMappings.ReservedCompound116 != null) args = VbConstantMappings.ReservedCompound116;
            else
            {
                args = new Compound((Sexp)VbConstantMappings.MsgBoxDefaultButton2Enum, (Compound)Compound.nil);
                VbConstantMappings.ReservedCompound116 = args;
            }
            return proc.apply(args, null, globals);
        }

        /// <summary>
        /// Chooses which pair of bind and apply methods runs; cases exist only for 0 through 3.
        /// </summary>
        public int closureid = 0;
        public ChainedCdrClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable temp = null;
            // An id with no case leaves temp null, which is not the empty stream, so apply returns
            // null without reaching the exp handling.
            switch (closureid)
            {
                case 3:
                    temp = BindHeadCase3(args, env, globals);
                    if (temp != KStream.theEmptyStream)
                    {
                        // The matched frame is pushed onto the captured environment for this call
                        // only; env itself is passed by the closure, not by the caller.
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
            // True only after a failed pattern match in one of the four cases.
            if (temp == KStream.theEmptyStream)
            {
                // The NoMatchSymbol check is by reference. A match gives the empty stream, another
                // SymbolAtom is passed back as the result, and any other exp, including null,
                // throws OutOfTheLanguageException.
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
            // Same case number, new environment; globals is null because the constructor ignores
            // it.
            return new ChainedCdrClosure(closureid, env, null);
        }

    }
}
