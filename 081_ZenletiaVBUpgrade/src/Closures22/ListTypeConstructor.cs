    /*
     * Provides the type constructor for GreaterEqualsOp, following the same scheme as the other
     * comparison constructors: match binds a two-operand compound to Exp1 and Exp2, and execbody
     * installs QueryClosure instances 0 and 1 under GetStr and ToRes, then sets the Boolean type
     * and GreaterEqualsName.
     */
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;


namespace Zenletia.VBUpgrade.Closures22
{
    [System.Serializable()]	
    public class ListTypeConstructor : TypeConstructor
    {

        public static Flowable DefineTypeConstructor(
            SymbolAtom functor,
            Environment env,
            Globals globals)
        {

            return env.defineVariable(functor, new ListTypeConstructor(env, globals));
        }
        public override void execbody(
            Environment env,
            Globals globals)
        {

            // The closures are added only while env is uninitialized, so a later run of execbody
            // does not define them again.
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbolCatalog.GetStr, new QueryClosure(0, env, globals));
                env.defineMethod(VbSymbolCatalog.ToRes, new QueryClosure(1, env, globals));
            }
            env.defineVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.Boolean).apply(Compound.nil, null, globals));
            env.defineVariable(VbSymbolCatalog.NameSymbol, CompoundCache.GreaterEqualsName);


        }


        public override Flowable match(
            Compound exp,
            Environment env,
            Globals globals)
        {

            Frame parameters = PairFrame.nil;
            // Exactly two operands are required; any other length returns the empty stream as no
            // match.
            if (exp.Length() == 2)
            {
                parameters = parameters.addBinding(new Binding( VbSymbolCatalog.Exp1, exp.car));
                exp = exp.cdr;
                parameters = parameters.addBinding(new Binding( VbSymbolCatalog.Exp2, exp.car));
                exp = exp.cdr;
                return parameters;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Construction defines VbComparingOperator in e to this instance, separately from the
        /// functor binding that DefineTypeConstructor makes.
        /// </summary>
        public ListTypeConstructor(
          Environment e,
           Globals g) : base(VbSymbolCatalog.GreaterEqualsOp)
        {

            env = e;
            globals = g;
            type = VbSymbolCatalog.VbComparingOperator;
            e.defineVariable(VbSymbolCatalog.VbComparingOperator, this);
        }
    }

}
