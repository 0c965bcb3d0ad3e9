/*
 * Registers the AmpXor operator as a VB operation type that accepts any number of operands. The
 * constructor binds VbOperation to the instance, and Define also binds the instance under the
 * requested functor. On a node environment's first setup, execbody installs SetType, GetType,
 * GetStr and ConstExpression from XorTypeClosure ids 0 to 3, and ToRes from XorToResClosure id 0.
 * It then resets Type to NoType, so GetType computes the type until SetType stores one. match
 * binds the whole operand list to Params, which those closures read.
 */
using System;

namespace Zenletia.VBUpgrade.Rules
{
    [Serializable()]
    public class XorType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {

        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(functor, new Zenletia.VBUpgrade.Rules.XorType(env, globals)));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Methods are installed only while the environment is uninitialized, but the Type
            // reset below happens on every call.
            if ((env.IsInitialized() == false))
            {
                env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.SetType, new Zenletia.VBUpgrade.Rules.XorTypeClosure(0, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.GetType, new Zenletia.VBUpgrade.Rules.XorTypeClosure(1, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.GetStr, new Zenletia.VBUpgrade.Rules.XorTypeClosure(2, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.ConstExpression, new Zenletia.VBUpgrade.Rules.XorTypeClosure(3, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.ToRes, new Zenletia.VBUpgrade.Rules.XorToResClosure(0, env, globals));
            }
            env.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.VBUpgrade.Rules.AtomConstants.NoType));
        }

        /// <summary>
        /// This match never fails: (a), (a b c) or an empty list each yield a frame whose Params
        /// holds the full list.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchParams(exp, exp, cframe, env, globals);

        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Params is a SegmentAtom over the whole list, which the closures splice into argument
            // lists with crossAppend when passing the operands on.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.Params, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));

            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe);
        }

        public XorType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(Zenletia.VBUpgrade.Rules.CommonSymbols.AmpXor)
        {
            this.env = e;
            this.globals = g;
            // Records VbOperation as this instance's type and binds that symbol to the instance in
            // the given environment.
            this.type = Zenletia.VBUpgrade.Rules.CommonSymbols.VbOperation;
            e.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.VbOperation, this);

        }

    }
}
