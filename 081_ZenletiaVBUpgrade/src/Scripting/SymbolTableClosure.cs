/*
 * Implements a compiled closure whose numeric id, set at construction, picks one of five
 * behaviours in apply. Each behaviour first matches the argument list into a Frame of bindings, or
 * into the empty stream on a mismatch, then runs a body in the closure's environment extended with
 * that frame. Module entries bind a module name and a type list, then hand each type to a nested
 * id 4 closure that queries the symbol table. Structures bind a functor and a rest segment,
 * evaluate the rest depth-first through a nested id 2 closure, then apply the evaluated functor.
 * The call method resumes these bodies when the frames arrive as a stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Scripting
{
    /// <summary>
    /// The environment captured by the ClosureAtom base is reused by every body below through
    /// env.adjoin, so a copy made with getcopy behaves the same against a different environment.
    /// </summary>
    [Serializable]
    public class SymbolTableClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts exactly one argument, for example a one-element list holding an Epair
        /// expression; an empty list or two or more arguments yields the empty stream.
        /// </summary>
        public Flowable MatchModuleEntryArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Checking that cdr is nil enforces the single-argument arity before the car is
            // inspected.
            if (exp != Compound.nil && exp.cdr == Compound.nil) 
            {
                return MatchModuleEntry(exp.car, cframe, env, globals);
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchModuleEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // When the helper accepts exp as a compound with functor Epair, its cdr holds the
            // operands matched next; otherwise nothing matches.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Epair)) != null)
            {
                return MatchModuleEntryRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchModuleEntryRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands are required: for (Epair M (T1 T2)), the cdr (M (T1 T2)) has
            // length 2 and binds ModuleName to M and TypeList to (T1 T2); one or three operands
            // give the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ModuleName, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.TypeList, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ProcessModuleEntry(Environment env, Globals globals)
        {
            return ProcessModuleEntryBody(env, globals);
        }

        public Flowable ProcessModuleEntryBody(Environment env, Globals globals)
        {
            // The current module and sub names are set, and their solutions forced, before
            // iteration so that each per-type lookup runs with them already in place.
            env.setVariable(LispSymbols.CurrentModuleName, env.lookupVariable(LispSymbols.ModuleName)).forceAllSolutions();
            env.setVariable(LispSymbols.CurrentSubName, env.lookupVariable(LispSymbols.DefaultSubName)).forceAllSolutions();
            // IterSegment receives a fresh id 4 closure over this environment plus the bound type
            // list, so GetTypeInfo is applied to each type keyword in turn.
            return env.lookupVariable(LispSymbols.IterSegment).
                apply(new SymbolTableClosure(4, env, globals).crossCons(env.lookupVariable(LispSymbols.TypeList).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the single argument as TypeKeyword for GetTypeInfo; any other argument count gives
        /// the empty stream.
        /// </summary>
        public Flowable MatchTypeKeywordArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.TypeKeyword, (Flowable) exp.car));
                return cframe;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Sends the GetInfo message to the object bound to SymbolTable, passing the type keyword
        /// as its only argument.
        /// </summary>
        public Flowable GetTypeInfo(Environment env, Globals globals)
        {
            return MUtils.the_sexecuting(LispSymbols.GetInfo, env.lookupVariable(LispSymbols.SymbolTable)).
                apply(env.lookupVariable(LispSymbols.TypeKeyword).crossCons(Compound.nil), null, globals);
        }

        public Flowable MatchStructureArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchStructure(exp.car, cframe, env, globals);
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Produces a stream of frames from the expression match, then extends each of them with
        /// OriginalStructure through continuation label 0 in call.
        /// </summary>
        public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable iter_1_0 = null;
            iter_1_0 = MatchStructureExpression(exp, cframe, env, globals);
            // The state array order (exp, env, globals) must match the indices read by case 0 in
            // call.
            return iter_1_0.flatmap(new GenericInternalFunction(this, 0, new Object[] {
exp, env, globals}));
        }

        /// <summary>
        /// Keeps the whole unsplit structure available next to its functor and rest bindings.
        /// </summary>
        public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(LispSymbols.OriginalStructure, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Only an expression the helper accepts, cast here to a compound, goes on to functor
        /// matching; anything else yields the empty stream.
        /// </summary>
        public Flowable MatchStructureExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchFunctor((Compound) exp, cframe, env, globals);
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// For (f a b), Functor is bound to f and the remaining list (a b) becomes the rest
        /// segment; an empty compound has no functor and yields the empty stream.
        /// </summary>
        public Flowable MatchFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.Functor, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
            return MatchRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The entire remainder is captured as one segment ending at nil, so this match always
        /// succeeds once a functor is found; iseg is not read.
        /// </summary>
        public Flowable MatchRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(LispSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// NewRest maps a fresh id 2 closure over Rest, evaluating each element depth-first. Eval
        /// then turns Functor, in the optimized environment, into something applicable, and NewRest
        /// is spliced in as its arguments. For (f a b), this applies the value of f to the
        /// evaluated a and b. Both results are forced before Result is read back.
        /// </summary>
        public Flowable EvalStructure(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(LispSymbols.NewRest, env.lookupVariable(LispSymbols.MapSegment).
                apply(new SymbolTableClosure(2, env, globals).crossCons(env.lookupVariable(LispSymbols.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(LispSymbols.Result, env.lookupVariable(LispSymbols.Eval).
                apply(env.lookupVariable(LispSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).
                apply(env.lookupVariable(LispSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(LispSymbols.Result);
        }

        /// <summary>
        /// Binds the single argument as XSymbol for the depth-first evaluation used by MapSegment.
        /// </summary>
        public Flowable MatchDepthFirstArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
                return cframe;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Delegates to whatever EvalDepthFirst is bound to in the environment, passing the symbol
        /// as its only argument.
        /// </summary>
        public Flowable EvalSymbolDepthFirst(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbols.EvalDepthFirst).
                apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
        }

        public Flowable MatchEvalArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
                return cframe;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Unlike EvalSymbolDepthFirst, this path evaluates XSymbol directly with Eval against the
        /// optimized environment and stores the value in Result.
        /// </summary>
        public Flowable EvalSymbol(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(LispSymbols.Result, env.lookupVariable(LispSymbols.Eval).
                apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(LispSymbols.Result);
        }

        /// <summary>
        /// Continuation entry for GenericInternalFunction: labels 1 and 2 come from apply's
        /// CallXOperator paths and label 0 comes from MatchStructure, each receiving one matched
        /// frame as arg.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 2:
                    // The extended environment goes through the static
                    // InternalFunction.addjoinresult field, which each adjoin here overwrites,
                    // before being passed on.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(Object)arg.getHead()));
                    result = ProcessModuleEntry(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(Object)arg.getHead()));
                    result = EvalStructure(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    // Here arg is the frame itself rather than a stream, and env and globals come
                    // from the saved state, not from this closure.
                    result = BindOriginalStructure((Sexp)state[0], ((Frame)(Object)arg), ((Environment)state[1]), (Globals)state[2]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the behaviour in apply: 0 symbol eval, 1 structure, 2 depth-first eval, 3 module
        /// entry, 4 type lookup.
        /// </summary>
        public Int32 closureid = 0;

        public SymbolTableClosure(Int32 cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the matcher for closureid and, when it succeeds, runs the body in the environment
        /// extended with the first matched frame. The exp parameter acts as a mode flag rather than
        /// as an argument.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable exp_arg = null;
            switch (closureid)
            {
                case 4:
                    exp_arg = MatchTypeKeywordArgs(args, env, globals);
                    if (exp_arg != KStream.theEmptyStream)
                    {
                        result = GetTypeInfo(env.adjoin((Frame)(Object)exp_arg.getHead()), globals);
                    }
                    break;
                case 2:
                    exp_arg = MatchDepthFirstArgs(args, env, globals);
                    if (exp_arg != KStream.theEmptyStream)
                    {
                        result = EvalSymbolDepthFirst(env.adjoin((Frame)(Object)exp_arg.getHead()), globals);
                    }
                    break;
                case 3:
                    exp_arg = MatchModuleEntryArgs(args, env, globals);
                    if (exp_arg != KStream.theEmptyStream)
                    {
                        // With CallXOperator, every frame in the match stream is processed lazily
                        // via call label 2; otherwise only the first frame is used directly.
                        if (exp != LispSymbols.CallXOperator)
                        {
                            result = ProcessModuleEntry(env.adjoin((Frame)(Object)exp_arg.getHead()), globals);
                        }
                        else 
                        {
                            result = exp_arg.flatmap(new GenericInternalFunction(this, 2, new Object[] {
globals}));
                        }
                    }
                    break;
                case 1:
                    exp_arg = MatchStructureArgs(args, env, globals);
                    if (exp_arg != KStream.theEmptyStream)
                    {
                        if (exp != LispSymbols.CallXOperator)
                        {
                            result = EvalStructure(env.adjoin((Frame)(Object)exp_arg.getHead()), globals);
                        }
                        else 
                        {
                            result = exp_arg.flatmap(new GenericInternalFunction(this, 1, new Object[] {
globals}));
                        }
                    }
                    break;
                case 0:
                    exp_arg = MatchEvalArgs(args, env, globals);
                    if (exp_arg != KStream.theEmptyStream)
                    {
                        result = EvalSymbol(env.adjoin((Frame)(Object)exp_arg.getHead()), globals);
                    }
                    break;
            }
            // A failed match gives the empty stream in CallXOperator mode; otherwise a symbol exp
            // is returned unchanged, and any other exp is rejected with an exception.
            if (exp_arg == KStream.theEmptyStream)
            {
                if (exp == LispSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else 
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else 
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The copy keeps the same closureid but binds to the given environment; globals is passed
        /// as null because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SymbolTableClosure(closureid, env, null);
        }
    }
}
