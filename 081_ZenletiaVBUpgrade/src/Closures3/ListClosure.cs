/*
 * Serves four interface-info methods from one closure type, with closureid choosing the behaviour.
 * Id 0 forwards to CinterfaceInfoGetOriginalClassName with no arguments, and ids 1, 2 and 3
 * forward to CinterfaceInfoFindMethod, CinterfaceInfoFindPropertyPut and
 * CinterfaceInfoFindPropertyPutRef with one argument each. apply first runs a Bind helper that
 * turns the argument list into a one-binding frame and adjoins it to the closure's environment. An
 * Apply helper then looks up the target and calls it with the PThis value prepended to the bound
 * argument. On an arity mismatch the exp parameter decides whether the call yields the empty
 * stream, returns a symbol or throws.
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
    public class ListClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the branch in apply; the constructor sets it and getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Used for id 3. It returns the empty stream unless exp has exactly one element; for the
        /// list (x) it returns a frame binding Name to x.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        { 
            Frame f = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            f = f.addBinding(new Binding(SymbolCatalog.Name, exp.car)); 
            return f;
        }
        /// <summary>
        /// Reads PThis and Name from the adjoined environment and builds the list (this name). The
        /// target receives null as its expression argument.
        /// </summary>
        public Flowable ApplyWithArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CinterfaceInfoFindPropertyPutRef).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// This check is the same one BindSingleArgument makes. It is used for id 2, and because
        /// both helpers bind Name, ApplyOperand reads that same symbol back.
        /// </summary>
        public Flowable BindOperandArgument(Compound exp, Environment env, Globals globals)
        { 
            Frame f = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            f = f.addBinding(new Binding(SymbolCatalog.Name, exp.car)); 
            return f;
        }
        public Flowable ApplyOperand(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CinterfaceInfoFindPropertyPut).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Used for id 1. It binds StrMethodName rather than Name, and that is the symbol
        /// ApplyPredicate looks up.
        /// </summary>
        public Flowable BindPredicateArgument(Compound exp, Environment env, Globals globals)
        { 
            Frame f = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            f = f.addBinding(new Binding(SymbolCatalog.StrMethodName, exp.car)); 
            return f;
        }
        public Flowable ApplyPredicate(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CinterfaceInfoFindMethod).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.StrMethodName).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Id 0 binds no argument, so the target receives only the one-element list (this).
        /// </summary>
        public Flowable ApplyNullary(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetOriginalClassName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// The globals argument is not stored; only the environment reaches the base class.
        /// </summary>
        public ListClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Example: FindMethod applied to ("Foo") takes case 1, binds StrMethodName to "Foo" and
        /// calls CinterfaceInfoFindMethod on (this "Foo"). Applied to ("a" "b"), the bind step
        /// returns the empty stream and the fallback below decides the result.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = null;
            Flowable frame = null;
            // An id with no case leaves frame null, which skips the fallback, so apply returns
            // null.
            switch (closureid)
                {
                    case 3:
                        frame = BindSingleArgument(args, env, globals);
                        if (frame != KStream.theEmptyStream)
                        {
                            result = ApplyWithArgument(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        break;
                    case 2:
                        frame = BindOperandArgument(args, env, globals);
                        if (frame != KStream.theEmptyStream)
                        {
                            result = ApplyOperand(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        break;
                    case 1:
                        frame = BindPredicateArgument(args, env, globals);
                        if (frame != KStream.theEmptyStream)
                        {
                            result = ApplyPredicate(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        break;
                    case 0:
                        // For the nullary id, any non-empty argument list is an arity mismatch. It
                        // sets frame to the empty stream, which triggers the fallback.
                        if(args == Compound.nil) {
                            frame = PairFrame.nil;
                            result = ApplyNullary(env.adjoin((Frame)frame.getHead()), globals);
                        } else {
                            frame = KStream.theEmptyStream;
                        }
                        break;
                    default:
                        break;
                }
            // Reached only on an arity mismatch. If exp is CallXOperator the result is the empty
            // stream, and any other symbol is returned unchanged. Anything else, including the
            // null the Apply helpers pass as their expression, raises OutOfTheLanguageException.
            if (frame == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator) result = KStream.theEmptyStream;
                else if (exp is SymbolAtom) result = exp;
                else throw new OutOfTheLanguageException(exp);
            }
            return result;
        }    
            
        /// <summary>
        /// Builds a closure with the same id bound to a different environment. Passing null for
        /// globals is harmless because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ListClosure(this.closureid, env, null);
        }
    }
}
