/*
 * Defines four pattern constructors, each paired with a closure that passes the values a match
 * bound to an output function looked up by a ReportSymbols name. Each constructor registers itself
 * in its environment under its type symbol as soon as it is built, and its static Define method
 * also binds it to a caller-given functor. Its match method checks the shape of a compound and
 * returns either a frame of bindings or KStream.theEmptyStream as the failure marker. When
 * execbody runs on an environment that is not yet initialized, it installs the paired closure with
 * id 0 as the ResTo method. That closure, called with an empty argument list, builds the argument
 * list from the bound variables and applies the output function; any other argument list falls
 * back to returning the empty stream, echoing a symbol, or throwing.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq
{
    #region FreeObject_inductions
    /// <summary>
    /// Closure installed by NullaryStreamConstructor; it takes no bound values and calls the
    /// ScreenKeywordOut function with an empty argument list.
    /// </summary>
    [Serializable]
    public class NullaryStreamClosure : ClosureAtom
    {
        /// <summary>
        /// Looks up the function bound to ScreenKeywordOut in env and applies it to an empty list
        /// with a null expression; whatever it returns becomes the closure's result unchanged.
        /// </summary>
        public Flowable ApplyToNil(Environment env, Globals globals)
        {
            return env.lookupVariable(ReportSymbols.ScreenKeywordOut).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Selects the branch inside apply; only 0 has a branch, so any other value makes apply
        /// return null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored, and only env reaches the base class, which is why
        /// getcopy can pass null for it.
        /// </summary>
        public NullaryStreamClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        
        override
        public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Stays null unless a branch below sets it, which is what a closureid other than 0
            // returns.
            Flowable Result_var = null;
            Flowable subres = null;
            switch (closureid)
            {
                case 0:
                    {
                        // subres records the outcome the way the match methods do: the empty frame
                        // for success, the empty stream for failure.
                        if (args == Compound.nil)
                        {
                            subres = PairFrame.nil;
                            // The lookup runs in the closure's own env after adjoin with the empty
                            // frame's head, not in any environment of the caller.
                            Result_var = ApplyToNil(env.adjoin(subres.getHead()), globals);
                        }
                        else
                        {
                            subres = KStream.theEmptyStream;
                        }
                        
                        // Reached only when args was non-empty, for example args (x): exp equal to
                        // CallXOperator yields the empty stream, a symbol s yields s itself, and
                        // any other exp throws.
                        if (subres == KStream.theEmptyStream)
                        {
                            if (exp == ReportSymbols.CallXOperator)
                            {
                                Result_var = KStream.theEmptyStream;
                            }
                            else if (exp is SymbolAtom)
                            {
                                Result_var = exp;
                            }
                            else
                            {
                                throw new OutOfTheLanguageException(exp);
                            }
                            
                        }
                        
                        // With nil args the failure block is skipped, so this returns the output
                        // function's result.
                        return Result_var;
                    }
                
            }
            
            return Result_var;
        }
        
        override
        public ClosureAtom getcopy(Environment env)
        {
            // Keeps closureid but binds the copy to the given env, so the same branch runs against
            // new variable bindings.
            return new NullaryStreamClosure(this.closureid, env, null);
        }
        
    }
    
    #endregion
    #region FreeObject_Structs
    /// <summary>
    /// Constructor whose pattern matches only the empty compound and binds nothing.
    /// </summary>
    [Serializable]
    public class NullaryStreamConstructor : TypeConstructor
    {
        public static Flowable DefineNullary(SymbolAtom functor, Environment env, Globals globals)
        {
            // The new constructor has already registered itself under RReportDirection while being
            // built; this adds a second binding under functor and returns what defineVariable
            // returns.
            return env.defineVariable(functor, new NullaryStreamConstructor(env, globals));
        }
        
        override
        public void execbody(Environment env, Globals globals)
        {
            // The guard keeps a rerun on an already initialized environment from replacing ResTo
            // with a fresh closure.
            if (!env.IsInitialized())
            {
                env.defineMethod(ReportSymbols.ResTo, new NullaryStreamClosure(0, env, globals));
            }
            
        }
        
        override
        public Flowable match(Compound exp, Environment env, Globals globals)
        {
            // An empty frame means a successful match that binds no variables.
            Frame result = PairFrame.nil;
            if (exp == Compound.nil)
            {
                return result;
            }
            else
            {
                // Any non-empty compound, for example (a), fails and yields the empty stream.
                return KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Constructing the object defines RReportDirection in e as a side effect, so the type name
        /// is bound even if DefineNullary is never called.
        /// </summary>
        public NullaryStreamConstructor(Environment e, Globals g) : base(ReportSymbols.ScreenKeyword)
        {
            env = e;
            globals = g;
            type = ReportSymbols.RReportDirection;
            e.defineVariable(ReportSymbols.RReportDirection, this);
        }
        
    }
    
    #endregion
    #region FreeObject_inductions
    /// <summary>
    /// Closure installed by CarStreamConstructor; it forwards the single value bound to ReportName.
    /// </summary>
    [Serializable]
    public class CarStreamClosure : ClosureAtom
    {
        public Flowable ApplyCarToNil(Environment env, Globals globals)
        {
            // Wraps the value of ReportName in a one-element list and applies the RptInitializeOut
            // function to it; ReportName must be bound in env, as a successful
            // CarStreamConstructor match does.
            return env.lookupVariable(ReportSymbols.RptInitializeOut).apply(env.lookupVariable(ReportSymbols.ReportName).crossCons(Compound.nil), null, globals);
        }
        
        public int closureid = 0;

        public CarStreamClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        
        override
        public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable Result_var = null;
            Flowable subres = null;
            switch (closureid)
            {
                case 0:
                    {
                        if (args == Compound.nil)
                        {
                            subres = PairFrame.nil;
                            Result_var = ApplyCarToNil(env.adjoin(subres.getHead()), globals);
                        }
                        else
                        {
                            subres = KStream.theEmptyStream;
                        }
                        
                        // Same fallback as the other closures: a non-empty args never reaches the
                        // output function.
                        if (subres == KStream.theEmptyStream)
                        {
                            if (exp == ReportSymbols.CallXOperator)
                            {
                                Result_var = KStream.theEmptyStream;
                            }
                            else if (exp is SymbolAtom)
                            {
                                Result_var = exp;
                            }
                            else
                            {
                                throw new OutOfTheLanguageException(exp);
                            }
                            
                        }
                        
                        return Result_var;
                    }
                
            }
            
            return Result_var;
        }
        
        override
        public ClosureAtom getcopy(Environment env)
        {
            // Copies keep closureid and take the new env, from which ReportName is then read.
            return new CarStreamClosure(this.closureid, env, null);
        }
        
    }
    
    #endregion
    #region FreeObject_Structs
    /// <summary>
    /// Constructor whose pattern matches a compound of exactly one element.
    /// </summary>
    [Serializable]
    public class CarStreamConstructor : TypeConstructor
    {
        public static Flowable DefineCar(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new CarStreamConstructor(env, globals));
        }
        
        override
        public void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(ReportSymbols.ResTo, new CarStreamClosure(0, env, globals));
            }
            
        }
        
        override
        public Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            // The || short-circuits, so exp.cdr is never read when exp is nil; for example () and
            // (a b) fail while (a) matches.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                // For (a), the frame binds ReportName to a, the value ApplyCarToNil later reads
                // back.
                result = result.addBinding(new Binding(ReportSymbols.ReportName, exp.car));
                return result;
            }
            
        }
        
        /// <summary>
        /// Registers under RStatement, the same type symbol ConsStreamConstructor uses, so that
        /// name ends up bound to whichever of the two defineVariable leaves in place.
        /// </summary>
        public CarStreamConstructor(Environment e, Globals g) : base(ReportSymbols.RptInitialize)
        {
            env = e;
            globals = g;
            type = ReportSymbols.RStatement;
            e.defineVariable(ReportSymbols.RStatement, this);
        }
        
    }
    
    #endregion
    #region FreeObject_inductions
    /// <summary>
    /// Closure installed by ConsStreamConstructor; it forwards the three values bound by a
    /// three-element match.
    /// </summary>
    [Serializable]
    public class ConsStreamClosure : ClosureAtom
    {
        public Flowable ApplyConsToNil(Environment env, Globals globals)
        {
            // Builds the list (ReportName Properties Events) in the same order match binds them
            // and applies the ReportKeywordOut function to it.
            return env.lookupVariable(ReportSymbols.ReportKeywordOut).apply(env.lookupVariable(ReportSymbols.ReportName).crossCons(env.lookupVariable(ReportSymbols.Properties).crossCons(env.lookupVariable(ReportSymbols.Events).crossCons(Compound.nil))), null, globals);
        }
        
        public int closureid = 0;

        public ConsStreamClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        
        override
        public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable Result_var = null;
            Flowable subres = null;
            switch (closureid)
            {
                case 0:
                    {
                        if (args == Compound.nil)
                        {
                            subres = PairFrame.nil;
                            Result_var = ApplyConsToNil(env.adjoin(subres.getHead()), globals);
                        }
                        else
                        {
                            subres = KStream.theEmptyStream;
                        }
                        
                        // Only a non-empty args reaches this block; it never calls the output
                        // function.
                        if (subres == KStream.theEmptyStream)
                        {
                            if (exp == ReportSymbols.CallXOperator)
                            {
                                Result_var = KStream.theEmptyStream;
                            }
                            else if (exp is SymbolAtom)
                            {
                                Result_var = exp;
                            }
                            else
                            {
                                throw new OutOfTheLanguageException(exp);
                            }
                            
                        }
                        
                        return Result_var;
                    }
                
            }
            
            return Result_var;
        }
        
        override
        public ClosureAtom getcopy(Environment env)
        {
            // The copy reads the three variables from the env passed here.
            return new ConsStreamClosure(this.closureid, env, null);
        }
        
    }
    
    #endregion
    #region MelvaRel_Classes
    /// <summary>
    /// Constructor whose pattern matches a compound of exactly three elements and binds one
    /// variable per element.
    /// </summary>
    [Serializable]
    public class ConsStreamConstructor : TypeConstructor
    {
        public static Flowable DefineCons(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new ConsStreamConstructor(env, globals));
        }
        
        override
        public void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(ReportSymbols.ResTo, new ConsStreamClosure(0, env, globals));
            }
            
        }
        
        override
        public Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            // For (n p e) the frame binds ReportName to n, Properties to p and Events to e;
            // lengths 0, 2 or 4 all fail with the empty stream.
            if (exp.Length() == 3)
            {
                result = result.addBinding(new Binding(ReportSymbols.ReportName, exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Binding(ReportSymbols.Properties, exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Binding(ReportSymbols.Events, exp.car));
                // This last advance does not affect the returned frame.
                exp = exp.cdr;
                return result;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Registers under RStatement, shared with CarStreamConstructor.
        /// </summary>
        public ConsStreamConstructor(Environment e, Globals g) : base(ReportSymbols.ReportKeyword)
        {
            env = e;
            globals = g;
            type = ReportSymbols.RStatement;
            e.defineVariable(ReportSymbols.RStatement, this);
        }
        
    }
    
    #endregion
    #region FreeObject_inductions
    /// <summary>
    /// Closure installed by EmptyStreamConstructor; like the nullary one it takes no bound values.
    /// </summary>
    [Serializable]
    public class EmptyStreamClosure : ClosureAtom
    {
        public Flowable ApplyEmptyToNil(Environment env, Globals globals)
        {
            // Applies the ReportObjectKeywordOut function to an empty list with a null expression
            // and returns its result.
            return env.lookupVariable(ReportSymbols.ReportObjectKeywordOut).apply(Compound.nil, null, globals);
        }
        
        public int closureid = 0;

        public EmptyStreamClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        
        override
        public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable Result_var = null;
            Flowable subres = null;
            switch (closureid)
            {
                case 0:
                    {
                        if (args == Compound.nil)
                        {
                            subres = PairFrame.nil;
                            Result_var = ApplyEmptyToNil(env.adjoin(subres.getHead()), globals);
                        }
                        else
                        {
                            subres = KStream.theEmptyStream;
                        }
                        
                        // With a non-empty args the choice between empty stream, the symbol itself
                        // or an exception depends only on exp.
                        if (subres == KStream.theEmptyStream)
                        {
                            if (exp == ReportSymbols.CallXOperator)
                            {
                                Result_var = KStream.theEmptyStream;
                            }
                            else if (exp is SymbolAtom)
                            {
                                Result_var = exp;
                            }
                            else
                            {
                                throw new OutOfTheLanguageException(exp);
                            }
                            
                        }
                        
                        return Result_var;
                    }
                
            }
            
            return Result_var;
        }
        
        override
        public ClosureAtom getcopy(Environment env)
        {
            return new EmptyStreamClosure(this.closureid, env, null);
        }
        
    }
    
    #endregion
    #region FreeObject_Structs
    /// <summary>
    /// Constructor whose pattern, like NullaryStreamConstructor's, accepts only the empty compound.
    /// </summary>
    [Serializable]
    public class EmptyStreamConstructor : TypeConstructor
    {
        public static Flowable DefineEmpty(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new EmptyStreamConstructor(env, globals));
        }
        
        override
        public void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(ReportSymbols.ResTo, new EmptyStreamClosure(0, env, globals));
            }
            
        }
        
        override
        public Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            // Succeeds with no bindings only for nil; the closure therefore has nothing to read
            // from env.
            if (exp == Compound.nil)
            {
                return result;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Registers itself under RType while being built.
        /// </summary>
        public EmptyStreamConstructor(Environment e, Globals g) : base(ReportSymbols.ReportObjectKeyword)
        {
            env = e;
            globals = g;
            type = ReportSymbols.RType;
            e.defineVariable(ReportSymbols.RType, this);
        }
        
    }
    
    #endregion
}
