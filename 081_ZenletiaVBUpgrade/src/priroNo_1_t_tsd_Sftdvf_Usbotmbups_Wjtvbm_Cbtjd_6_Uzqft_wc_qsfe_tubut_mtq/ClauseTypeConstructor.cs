/*
 * Builds a type constructor that registers itself in the environment under VbPredefinedStatement
 * and matches three-element clauses. match binds the clause's elements, in order, to HandleName,
 * Recnumber and OutputBuffer in a new frame; QueryClosureAtom later looks those names up. execbody
 * fills an environment that is not yet initialized with four QueryClosureAtom methods, numbered 0
 * to 3.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;

    [Serializable]
    public class ClauseTypeConstructor : TypeConstructor
    {
        // Methods
        public static Flowable RegisterConstructor(SymbolAtom functor, Environment env, Globals globals)
        {
            // The constructor has already bound this instance under VbPredefinedStatement, so
            // after this call the same object is also reachable under functor.
            return env.defineVariable(functor, new ClauseTypeConstructor(env, globals).asFlowable());
        }

        public override void execbody(Environment env, Globals globals)
        {
            // The methods are only defined while IsInitialized reports false, so running execbody
            // again does not redefine them.
            if (!env.IsInitialized())
            {
                // The numeric id picks the branch in QueryClosureAtom.apply: 0 returns
                // EmptyString, 1 returns PutStatement, 2 binds one argument and runs
                // DefineRuleBindings, and 3 runs EvaluateQuery.
                env.defineMethod(VbSymbols.GetStr, new QueryClosureAtom(0, env, globals).asFlowable());
                env.defineMethod(VbSymbols.Lprint, new QueryClosureAtom(1, env, globals).asFlowable());
                env.defineMethod(VbSymbols.LongStrictForceType, new QueryClosureAtom(2, env, globals).asFlowable());
                env.defineMethod(VbSymbols.ToRes, new QueryClosureAtom(3, env, globals).asFlowable());
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Any other length gives the empty stream, which callers treat as no match. For
            // example, (a b c) binds HandleName=a, Recnumber=b, OutputBuffer=c.
            if (exp.Length() != 3)
            {
                return KStream.theEmptyStream;
            }
            // Each binding takes car and then advances exp by cdr, so the order of these steps
            // fixes which element goes to which name.
            cframe = cframe.addBinding(new Binding(VbSymbols.HandleName, exp.car.asFlowable()));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(VbSymbols.Recnumber, exp.car.asFlowable()));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(VbSymbols.OutputBuffer, exp.car.asFlowable()));
            exp = exp.cdr;
            return cframe;
        }

        // Methods
        public ClauseTypeConstructor(Environment e, Globals g)
                    : base(VbSymbols.AmpPut)
        {
            this.env = e;
            this.globals = g;
            this.type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement, this.asFlowable());
        }

    }
}
