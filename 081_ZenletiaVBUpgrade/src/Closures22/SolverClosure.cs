/*
 * Defines two type constructors and a closure class used to build them. On construction, each type
 * constructor binds itself to VbExpression in the given environment. On execbody, each installs
 * GetStr and ToRes methods only while that environment is uninitialized, and then binds TypeSymbol
 * to the result of applying Variant. InstanceTypeConstructor installs ForwardingClosure instances
 * with ids 0 and 1, and RuleTypeConstructor2 installs SolverClosure instances with ids 0 and 1.
 * Both match methods accept only the nil compound.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures22
{
    #region Class  InstanceTypeConstructor
    [Serializable]
    public class InstanceTypeConstructor : TypeConstructor
    {
        /// <summary>
        /// Binds functor to a new instance; the constructor also binds VbExpression to that same
        /// instance.
        /// </summary>
        public static Flowable DefineInstance(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new InstanceTypeConstructor(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            // The method installs are guarded, but TypeSymbol below is rebound on every execbody
            // call.
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbolCatalog.GetStr, new ForwardingClosure(0, env, globals));
                env.defineMethod(VbSymbolCatalog.ToRes, new ForwardingClosure(1, env, globals));
            }
            env.defineVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.Variant).apply(Compound.nil, null, globals));
        }
        /// <summary>
        /// Succeeds only for an empty argument list, returning the empty PairFrame as its one
        /// solution; any other compound yields the empty stream, meaning no match.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame fr = PairFrame.nil;
            if (exp == Compound.nil)
                return fr;
            else
                return KStream.theEmptyStream;
        }
        public InstanceTypeConstructor(Environment e, Globals g) : base(VbSymbolCatalog.NullString)
        {
            this.env = e;
            this.globals = g;
            this.type = VbSymbolCatalog.VbExpression;
            e.defineVariable(VbSymbolCatalog.VbExpression, this);
        }
    }
    #endregion
    #region Class  SolverClosure
    [Serializable]
    public class SolverClosure : ClosureAtom
    {
        /// <summary>
        /// Dispatches on closureid, and only zero-argument calls reach the body. An id other than 0
        /// or 1 leaves both fr and result null, so the call returns null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable fr = null;
            switch (closureid)
            {
                case 1:
                    if (args == Compound.nil)
                    {
                        fr = PairFrame.nil;
                        // Adjoins the head of the empty frame to the closure's environment and
                        // runs the body in that extended environment.
                        result = SolveWith(env.adjoin((Frame)(object)fr.getHead()), globals);
                    }
                    else
                    {
                        fr = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        fr = PairFrame.nil;
                        result = ReturnEmpty(env.adjoin((Frame)(object)fr.getHead()), globals);
                    }
                    else
                    {
                        fr = KStream.theEmptyStream;
                    }
                    break;
            }
            // On an argument mismatch, CallXOperator yields the empty stream, any other symbol is
            // returned unchanged, and every other expression throws.
            if (fr == KStream.theEmptyStream)
            {
                if (exp == VbSymbolCatalog.CallXOperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }
        /// <summary>
        /// The copy keeps the same id but is bound to the new environment; passing null globals is
        /// harmless because the constructor never stores them.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SolverClosure(this.closureid, env, null);
        }
        public int closureid = 0;
        public SolverClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public Flowable SolveWith(Environment env, Globals globals)
        {
            return ForceSolutions(env, globals);
        }
        /// <summary>
        /// Applies LogEwi to a one-element list holding LogNullBehaviorChange's value and forces
        /// all its solutions only for their effects, discarding them. It then returns NullKeyword
        /// applied with no arguments.
        /// </summary>
        public Flowable ForceSolutions(Environment env, Globals globals)
        {
            env.lookupVariable(VbSymbolCatalog.LogEwi).apply(
                            env.lookupVariable(VbSymbolCatalog.LogNullBehaviorChange).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(VbSymbolCatalog.NullKeyword).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Ignores both parameters and always yields the shared empty compound.
        /// </summary>
        public Flowable ReturnEmpty(Environment env, Globals globals)
        {
            return CompoundCache.Empty;
        }
    }
    #endregion
    #region Class  RuleTypeConstructor2
    [Serializable]
    public class RuleTypeConstructor2 : TypeConstructor
    {
        public static Flowable DefineRule(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new RuleTypeConstructor2(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbolCatalog.GetStr, new SolverClosure(0, env, globals));
                env.defineMethod(VbSymbolCatalog.ToRes, new SolverClosure(1, env, globals));
            }
            env.defineVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.Variant).apply(Compound.nil, null, globals));
        }
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame fr = PairFrame.nil;
            if (exp == Compound.nil)
                return fr;
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes Null to the base constructor, where InstanceTypeConstructor passes NullString;
        /// the rest of construction is identical.
        /// </summary>
        public RuleTypeConstructor2(Environment e, Globals g) : base(VbSymbolCatalog.Null)
        {
            this.env = e;
            this.globals = g;
            this.type = VbSymbolCatalog.VbExpression;
            e.defineVariable(VbSymbolCatalog.VbExpression, this);
        }
    }
    #endregion
}
