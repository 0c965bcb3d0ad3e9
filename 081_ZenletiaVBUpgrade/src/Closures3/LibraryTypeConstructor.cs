/*
 * Builds the type constructor for interface-info values and installs the methods such values
 * answer. Creating an instance binds it under CinterfaceInfo in the given environment. execbody
 * fills an uninitialized environment with twelve methods: four PairClosure2, four ListClosure and
 * four PairChainAtom entries, each tagged with an id that selects its branch. match turns a
 * one-element argument list into a frame that binds PThis, which the installed closures later
 * read.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions; 

namespace Zenletia.VBUpgrade.Closures3
{
    [Serializable()]
    public class LibraryTypeConstructor : TypeConstructor
    {
        public LibraryTypeConstructor(Environment e, Globals g)
            : base(SymbolCatalog.CastToCinterfaceInfo)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.CinterfaceInfo;
            // The instance registers itself under CinterfaceInfo as a side effect of construction,
            // before any caller binds it elsewhere.
            e.defineVariable(SymbolCatalog.CinterfaceInfo, this);
        }

        /// <summary>
        /// Creates a fresh constructor over env, so the same environment gets the instance under
        /// CinterfaceInfo (from the constructor) and under functor; returns whatever defineVariable
        /// yields.
        /// </summary>
        public static Flowable DefineConstructorVariable(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new LibraryTypeConstructor(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals)
        {
            // The guard means registration runs only for an uninitialized environment. Each id
            // picks a branch in that closure's apply: for example, GetMethod maps to PairClosure2
            // id 1, which expects exactly one argument.
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.GetNumMethods, new PairClosure2(0, env, globals));
                env.defineMethod(SymbolCatalog.GetMethod, new PairClosure2(1, env, globals));
                env.defineMethod(SymbolCatalog.KgetClassName, new PairClosure2(2, env, globals));
                env.defineMethod(SymbolCatalog.GetClassName, new PairClosure2(3, env, globals));
                env.defineMethod(SymbolCatalog.GetOriginalClassName, new ListClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.FindMethod, new ListClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.FindPropertyPut, new ListClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.FindPropertyPutRef, new ListClosure(3, env, globals));
                env.defineMethod(SymbolCatalog.GetDefaultMethod, new PairChainAtom(0, env, globals));
                env.defineMethod(SymbolCatalog.GetTypeInfo, new PairChainAtom(1, env, globals));
                env.defineMethod(SymbolCatalog.GetInvokeKindMask, new PairChainAtom(2, env, globals));
                env.defineMethod(SymbolCatalog.GetParentType, new PairChainAtom(3, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            // Only a one-element list matches. An empty list, or a list whose cdr is not nil such
            // as (a b), yields the empty stream; for (x) the frame binds PThis to x.
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            f = f.addBinding(new Binding(SymbolCatalog.PThis, exp.car)); 
            return f;
        }
    }
}
