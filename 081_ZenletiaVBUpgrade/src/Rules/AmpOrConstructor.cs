/*
 * Registers the AmpOr node type and prepares each node's environment. Define binds a functor name
 * to a new constructor, whose own constructor also binds VbOperation to itself. match captures all
 * of a node's operands as the Params segment. execbody installs the accessor and conversion
 * methods while the environment is uninitialised, then resets Type and IsBitExp.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Rules {
    [Serializable]
    public class AmpOrConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new AmpOrConstructor(env, globals));
        }

        /// <summary>
        /// Methods are added only while the environment reports itself uninitialised, but Type and
        /// IsBitExp are redefined on every run. Each execution therefore starts with an unknown
        /// type and IsBitExp FALSE.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // These ids must match the cases in AmpOrAccessors.apply and
                // AmpOrConversions.apply; for example, GetType must be id 1 to reach GetTypeBody.
                env.defineMethod(CommonSymbols.SetType, new AmpOrAccessors(0, env, globals));
                env.defineMethod(CommonSymbols.GetType, new AmpOrAccessors(1, env, globals));
                env.defineMethod(CommonSymbols.SetIsBitExp, new AmpOrAccessors(2, env, globals));
                env.defineMethod(CommonSymbols.GetStr, new AmpOrAccessors(3, env, globals));
                env.defineMethod(CommonSymbols.ConstExpression, new AmpOrConversions(0, env, globals));
                env.defineMethod(CommonSymbols.ToRes, new AmpOrConversions(1, env, globals));
            }
            env.defineVariable(CommonSymbols.Type, AtomConstants.UnknownType);
            env.defineVariable(CommonSymbols.IsBitExp, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
        }

        /// <summary>
        /// Starts from an empty frame, and MatchParams never rejects input, so any operand list
        /// matches.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchParams(exp, exp, a, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The whole argument list, of any length including empty, is wrapped as one
            // SegmentAtom. The bodies later append it into calls so that the operands are passed
            // one by one.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        public AmpOrConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(CommonSymbols.AmpOr){
            env = e;
            globals = g;
            // Marks the node kind as VbOperation, and the node also registers itself under that
            // name in e.
            type = CommonSymbols.VbOperation;
            e.defineVariable(CommonSymbols.VbOperation, this);
        }

    }
}
