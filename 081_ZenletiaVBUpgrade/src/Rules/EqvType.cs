/*
 * Registers the two-operand AmpEqv operator as a VB operation type. The constructor binds
 * VbOperation to the new instance, and Define also binds the instance under the requested functor.
 * When a node's environment is first set up, execbody installs SetType, GetType, GetStr and
 * ConstExpression from ElementRuleClosure, and ToRes from ChoiceClosure. It then resets Type to
 * NoType so the type starts unknown. match accepts exactly two operands and binds them to A and B
 * for those methods to read.
 */
using System;

namespace Zenletia.VBUpgrade.Rules
{
    [Serializable()]
    public class EqvType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {

        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(functor, new Zenletia.VBUpgrade.Rules.EqvType(env, globals)));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Methods are defined only while the environment is still uninitialized, but the Type
            // reset below runs on every call.
            if ((env.IsInitialized() == false))
            {
                env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.SetType, new Zenletia.VBUpgrade.Rules.ElementRuleClosure(0, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.GetType, new Zenletia.VBUpgrade.Rules.ElementRuleClosure(1, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.GetStr, new Zenletia.VBUpgrade.Rules.ElementRuleClosure(2, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.ConstExpression, new Zenletia.VBUpgrade.Rules.ElementRuleClosure(3, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.ToRes, new Zenletia.VBUpgrade.Rules.ChoiceClosure(0, env, globals));
            }
            env.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.VBUpgrade.Rules.AtomConstants.NoType));
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly two operands are required. For example, (x y) yields a frame with A=x and
            // B=y, while (x), (x y z) or an empty list fall to the empty stream, which signals no
            // match.
            if ((exp.Length() == 2))
            {

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.A, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.B, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;

                return cframe;

            }
            else
            {

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            }
        }

        public EqvType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(Zenletia.VBUpgrade.Rules.CommonSymbols.AmpEqv)
        {
            this.env = e;
            this.globals = g;
            // The instance records VbOperation as its type and is also bound under that symbol in
            // the given environment, besides any binding Define adds.
            this.type = Zenletia.VBUpgrade.Rules.CommonSymbols.VbOperation;
            e.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.VbOperation, this);

        }

    }
}
