/*
 * Implements the four type-related methods that XorType installs on a Xor node, with closureid
 * choosing which one apply runs. SetType (id 0) stores a type in the Type variable. GetType (id 1)
 * returns that stored value unless it is still NoType, in which case it computes a type from the
 * Params operands through GetBooleanBitwiseOpType. GetStr (id 2) returns the XorStr constant, and
 * ConstExpression (id 3) delegates to ConstExpression over the operands. Arguments that do not fit
 * the chosen method go through the fallback at the end of apply.
 */
using System;

namespace Zenletia.VBUpgrade.Rules
{
    [Serializable()]
    public class XorTypeClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Looks up ConstExpression in the adjoined environment and applies it with the Params
        /// operands spliced in as arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstExpressionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.ConstExpression).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));

        }

        /// <summary>
        /// Returns the same constant for every Xor node, whatever its operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.VBUpgrade.Rules.AtomConstants.XorStr);
        }

        /// <summary>
        /// Example: once SetType has stored a type, IsEqual(Type, NoType) is FALSE, so that type is
        /// returned without recomputing. While Type is still NoType from execbody, the type is
        /// computed from FALSE followed by the operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Type).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.VBUpgrade.Rules.AtomConstants.NoType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Type)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.GetBooleanBitwiseOpType).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)));

        }

        /// <summary>
        /// SetType needs exactly one argument, which is bound to NewType. No arguments or several
        /// give the empty stream and therefore the fallback in apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.NewType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));

                return cframe;

            }
            else
            {

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Uses setVariable on Type rather than defining it anew, so later GetType calls read this
        /// same variable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.setVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.NewType))));
        }

        /// <summary>
        /// Chooses the method: 0 is SetType, 1 GetType, 2 GetStr and 3 ConstExpression, matching
        /// the ids that XorType.execbody passes.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not kept; apply receives it on each call.
        /// </summary>
        public XorTypeClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  : 
                base(env)
        {
            this.closureid = cid;

        }

        /// <summary>
        /// Ids 1 to 3 accept only an empty argument list and run in the captured environment
        /// extended by an empty frame, while id 0 needs the single-argument match. A failed match
        /// returns the empty stream when exp is Callxoperator, returns exp when it is any other
        /// symbol, and otherwise throws OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cps = null;
            switch (closureid)
            {
                // Example: ConstExpression called with (x) sets cps to the empty stream, skips the
                // body and reaches the fallback.
                case 3:

                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        cps = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ConstExpressionBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cps.getHead()))), globals);
                    }
                    else
                    {
                        cps = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        cps = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = GetStrBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cps.getHead()))), globals);
                    }
                    else
                    {
                        cps = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        cps = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = GetTypeBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cps.getHead()))), globals);
                    }
                    else
                    {
                        cps = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    cps = MatchSetTypeArgs(args, env, globals);
                    if ((cps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {

                        result = SetTypeBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cps.getHead()))), globals);
                    }
                    break;
            }
            if ((cps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == Zenletia.VBUpgrade.Rules.CommonSymbols.Callxoperator))
                {

                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {

                    return exp;
                }
                else
                {

                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }

            return result;
        }
        /// <summary>
        /// Builds a closure with the same id bound to another environment. Globals is passed as
        /// null because the constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.Rules.XorTypeClosure(this.closureid, env, null);
        }
    }
}
