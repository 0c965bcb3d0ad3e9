/*
 * Three compiler-directive forms, CcEndIf, CcElse and CcElseIf, are each given to the Kablok
 * runtime as a type constructor plus a closure class. A constructor's match decides whether an
 * argument list fits its form and returns the frame of bindings. Its execbody installs three
 * closures in the type's environment, under GetStr, Lprint and ToResSymbol, each tagged with a
 * closureid. A closure's apply switches on that id, runs the chosen body only for an empty
 * argument list, and otherwise falls back to a shared rule for failed matches. The ToResSymbol
 * bodies forward to keyword functions looked up in the environment; the CcElseIf one first
 * rewrites its bound Cond and brackets the work with the Result and SpecStmt variables.
 */
namespace Zenletia.VBUpgrade.Closures23
{
    /// <summary>
    /// Closure for the CcEndIf form. One class serves three methods, and the closureid given at
    /// construction picks which body apply runs: 0 for GetStr, 1 for Lprint and 2 for ToResSymbol,
    /// as wired by CcEndIfConstructor.execbody.
    /// </summary>
    [global::System.Serializable]
    public class CcEndIfClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Resolves CcEndIfKeyword in the given environment at call time and applies it with no
        /// arguments and a null exp, returning its result unchanged. Rebinding that keyword changes
        /// the outcome without touching this class.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResSymbolBody( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.CcEndIfKeyword))).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
        }
        
        /// <summary>
        /// The Lprint result is the shared VbTokens.EndIfDirective token, whatever env and globals
        /// are.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return global::Zenletia.VBUpgrade.Closures23.VbTokens.EndIfDirective;
        }
        
        /// <summary>
        /// The GetStr result is the shared VbTokens.EmptyString token; all three closure classes
        /// here return this same object.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return global::Zenletia.VBUpgrade.Closures23.VbTokens.EmptyString;
        }
        
        /// <summary>
        /// Selects the body in apply. The constructor sets it once, and getcopy carries it over to
        /// the copy.
        /// </summary>
        public  int closureid = 0;
        
        /// <summary>
        /// Only env reaches the base ClosureAtom. The globals parameter is not stored, so each body
        /// uses the globals passed to apply instead.
        /// </summary>
        public CcEndIfClosure( int cid,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }

        
        /// <summary>
        /// Runs the body chosen by closureid only when args is Compound.nil, compared by reference.
        /// Any other args leaves env_ as the empty stream, and the tail then decides the result. An
        /// exp equal to CallXOperator yields the empty stream, a SymbolAtom exp is returned as it
        /// is, and anything else, null included, throws OutOfTheLanguageException. Example:
        /// apply((a), sym, g) with sym a SymbolAtom returns sym without running any body.
        /// </summary>
        public override  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Stays null unless a body or the fallback below assigns it.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable retExp = null;
            // Acts as the match flag. PairFrame.nil means a body ran, and theEmptyStream means the
            // match failed, for the check after the switch.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_ = null;

            bool b;
            switch (closureid)
            {
                case 0:
                
                    // Reference test against the single Compound.nil instance, so only that
                    // instance counts as empty.
                    b = (!((object)args == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    if (!b)
                    {
                        env_ =  global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The body runs in the closure's environment extended with the head of the
                        // empty frame, so it gets no parameter bindings of its own.
                        retExp = GetStrBody(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)env_.getHead()))), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }
                    else
                    {
                        // Marks the failure so the fallback below picks the return value; retExp
                        // stays null at this point.
                        env_ = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    }
                    break;
                // Same shape as case 0, but calls LprintBody.
                case 1:
                
                    b = (!((object)args == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    if (!b)
                    {
                        env_ =  global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retExp = LprintBody(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)env_.getHead()))), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }
                    else
                    {
                        env_ = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    }
                    break;
                // Same shape again, calling ToResSymbolBody, which forwards to the CcEndIf
                // keyword.
                case 2:
                
                    b = (!((object)args == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    if (!b)
                    {
                        env_ =  global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retExp = ToResSymbolBody(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)env_.getHead()))), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }
                    else
                    {
                        env_ = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    }
                    break;
                default:
                    break;
            }
            // The fallback runs only when the switch recorded a failed match. After a body has
            // run, its result is returned directly.
            b = (!((object)env_ == (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            if (!b)
            {
                b = (!((object)exp == (object)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.CallXOperator));
                if (!b)
                {
                    // With exp equal to CallXOperator the failure is passed on as an empty result
                    // rather than an error.
                    retExp = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                }
                else
                {
                    // A symbol exp is handed back unchanged as the result.
                    b = (exp is  global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (b)
                    {
                        retExp = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp);
                    }
                    else
                    {
                        // Raised for any other exp, such as a compound or a null exp.
                        throw new  global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retExp;
        }
        
        /// <summary>
        /// Builds a fresh closure over the new environment with the same closureid. The constructor
        /// discards the null globals argument, so the copy behaves like the original.
        /// </summary>
        public override  global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new  global::Zenletia.VBUpgrade.Closures23.CcEndIfClosure(closureid,  env,  null);
        }
    }
    
    /// <summary>
    /// Type constructor for the CcEndIf form. Define registers it under a functor symbol; it
    /// accepts only an empty argument list and supplies the three CcEndIfClosure methods to its
    /// environment.
    /// </summary>
    [global::System.Serializable]
    public class CcEndIfConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {

        /// <summary>
        /// Creates the constructor and binds it to functor in env, returning what defineVariable
        /// returns. Creating it also binds VbDirective in env, inside the constructor body.
        /// </summary>
        public static  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define( global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)functor), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.Closures23.CcEndIfConstructor(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals))));
        }

        /// <summary>
        /// Installs the three methods on an environment. The IsInitialized guard means a call on an
        /// already initialised environment defines nothing.
        /// </summary>
        public override void execbody( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // These ids must match the switch in CcEndIfClosure.apply: 0 for GetStr, 1 for
                // Lprint, 2 for ToResSymbol. Changing one would tie a method name to a different
                // body.
                env.defineMethod(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.GetStr), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.Closures23.CcEndIfClosure(0, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), globals)));
                env.defineMethod(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.Lprint), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.Closures23.CcEndIfClosure(1, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), globals)));
                env.defineMethod(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.ToResSymbol), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.Closures23.CcEndIfClosure(2, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), globals)));
            }
        }

        /// <summary>
        /// Pattern match for the form. An empty exp, the Compound.nil instance, matches with no
        /// bindings and returns the empty frame; any element makes the match fail. Example: ()
        /// gives PairFrame.nil, while (x) gives theEmptyStream.
        /// </summary>
        public override  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame env__ = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env__);
            }
            else
            {
                // The empty stream is the failure result, telling the caller this form does not
                // fit.
                return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// The base call names the constructor after CcEndIfMarker. The body stores e and g, sets
        /// the type to VbDirective and binds VbDirective in e to this instance. The CcElse and
        /// CcElseIf constructors bind that same symbol in the same way.
        /// </summary>
        public CcEndIfConstructor( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e,  global::Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.CcEndIfMarker))
        {
            env = e;
            globals = g;
            // The type field puts all three constructors in this document under VbDirective.
            type = ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.VbDirective);
            ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)e).defineVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.VbDirective), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this));
        }
    }
    
    /// <summary>
    /// Closure for the CcElse form. It has the same dispatch and fallback as CcEndIfClosure and
    /// differs only in the keyword ToResSymbolBody applies and the token LprintBody returns.
    /// </summary>
    [global::System.Serializable]
    public class CcElseClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Looks up CcElseKeyword when called and applies it to no arguments with a null exp.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResSymbolBody( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.CcElseKeyword))).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
        }
        
        /// <summary>
        /// Lprint yields the shared VbTokens.ElseDirective token.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return global::Zenletia.VBUpgrade.Closures23.VbTokens.ElseDirective;
        }
        
        /// <summary>
        /// Returns the same EmptyString token as the other two classes.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return global::Zenletia.VBUpgrade.Closures23.VbTokens.EmptyString;
        }
        
        /// <summary>
        /// Holds 0, 1 or 2, as chosen by CcElseConstructor.execbody.
        /// </summary>
        public  int closureid = 0;
        
        public CcElseClosure( int cid,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }

        
        /// <summary>
        /// Same contract as CcEndIfClosure.apply. An empty args runs the selected body; any other
        /// args goes to the CallXOperator, SymbolAtom or exception fallback.
        /// </summary>
        public override  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable retExp = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_ = null;

            bool b;
            // The cases differ only in the body they call; a non-empty args never reaches any
            // body.
            switch (closureid)
            {
                case 0:
                
                    b = (!((object)args == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    if (!b)
                    {
                        env_ =  global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retExp = GetStrBody(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)env_.getHead()))), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }
                    else
                    {
                        env_ = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    }
                    break;
                case 1:
                
                    b = (!((object)args == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    if (!b)
                    {
                        env_ =  global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retExp = LprintBody(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)env_.getHead()))), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }
                    else
                    {
                        env_ = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    }
                    break;
                case 2:
                
                    b = (!((object)args == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    if (!b)
                    {
                        env_ =  global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retExp = ToResSymbolBody(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)env_.getHead()))), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }
                    else
                    {
                        env_ = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    }
                    break;
                default:
                    break;
            }
            // Reached with a failed match only when no body ran.
            b = (!((object)env_ == (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            if (!b)
            {
                // Example: apply((x), CallXOperator, g) returns theEmptyStream, and apply((x),
                // someSymbol, g) returns someSymbol.
                b = (!((object)exp == (object)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.CallXOperator));
                if (!b)
                {
                    retExp = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                }
                else
                {
                    b = (exp is  global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (b)
                    {
                        retExp = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp);
                    }
                    else
                    {
                        // A non-symbol exp, null included, has no meaning for this closure.
                        throw new  global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retExp;
        }
        
        /// <summary>
        /// The copy keeps closureid, so it runs the same body in the new environment.
        /// </summary>
        public override  global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new  global::Zenletia.VBUpgrade.Closures23.CcElseClosure(closureid,  env,  null);
        }
    }
    
    /// <summary>
    /// Type constructor for CcElse. Like CcEndIfConstructor, it matches only an empty argument
    /// list.
    /// </summary>
    [global::System.Serializable]
    public class CcElseConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {

        /// <summary>
        /// Binds functor to a new CcElseConstructor in env.
        /// </summary>
        public static  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define( global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)functor), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.Closures23.CcElseConstructor(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals))));
        }

        /// <summary>
        /// Defines the three methods only when the environment is not yet initialised.
        /// </summary>
        public override void execbody( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Ids follow the switch in CcElseClosure.apply: 0 for GetStr, 1 for Lprint, 2 for
                // ToResSymbol.
                env.defineMethod(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.GetStr), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.Closures23.CcElseClosure(0, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), globals)));
                env.defineMethod(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.Lprint), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.Closures23.CcElseClosure(1, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), globals)));
                env.defineMethod(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.ToResSymbol), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.Closures23.CcElseClosure(2, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), globals)));
            }
        }

        /// <summary>
        /// Accepts only Compound.nil, which yields an empty frame; any other list fails with
        /// theEmptyStream.
        /// </summary>
        public override  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame env__ = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env__);
            }
            else
            {
                return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// The base call names this constructor after CcElseMarker. The body also tags it
        /// VbDirective and binds VbDirective in e to this constructor.
        /// </summary>
        public CcElseConstructor( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e,  global::Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.CcElseMarker))
        {
            env = e;
            globals = g;
            type = ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.VbDirective);
            ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)e).defineVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.VbDirective), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this));
        }
    }
    
    /// <summary>
    /// Closure for the CcElseIf form. GetStr and Lprint behave as in the other two classes.
    /// ToResSymbol reads the Cond variable from the environment, normalises it and hands it to
    /// CcElseIfKeyword.
    /// </summary>
    [global::System.Serializable]
    public class CcElseIfClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// First binds Result to Compound.nil and sets SpecStmt to TRUE. It then picks one of three
        /// ways to turn Cond into the argument for CcElseIfKeyword and stores the answer in Result.
        /// Finally it sets SpecStmt back to FALSE and returns Result, looked up again. The nested
        /// IsNumber, IsEqual, ArrowRes, ProcessDirectiveCondition and keyword calls all run while
        /// SpecStmt is TRUE.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResSymbolBody( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.Result), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))).forceAllSolutions();
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.setVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.SpecStmt), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).forceAllSolutions();
            // Exactly one of the three branches below assigns this, and the value is then stored
            // under Result.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // IsNumber is applied to the one-element list (Cond). Any head other than the
            // Globals.FALSE instance counts as a number, because the comparison is by reference.
            if ((object)((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.IsNumber)).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.Cond).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals)).getHead() != (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // In the number case, IsEqual(Cond, ZeroInteger) picks the argument. Equal gives
                // (FALSE) and anything else gives (TRUE), so a number not equal to ZeroInteger
                // leads to CcElseIfKeyword applied to (TRUE).
                if ((object)((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.IsEqual)).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.Cond).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.Closures23.VbTokens.ZeroInteger).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals)).getHead() != (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound symbolArgs;
                    // The one-element list (FALSE) is built on first use and cached in the static
                    // VbTokens.ReservedCompound4, so every later call passes the same instance.
                    if ((object)global::Zenletia.VBUpgrade.Closures23.VbTokens.ReservedCompound4 != null)
                    {
                        symbolArgs = global::Zenletia.VBUpgrade.Closures23.VbTokens.ReservedCompound4;
                    }
                    else
                    {
                        symbolArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                        global::Zenletia.VBUpgrade.Closures23.VbTokens.ReservedCompound4 = symbolArgs;
                    }
                    // Applies CcElseIfKeyword to the cached (FALSE) list with a null exp.
                    result = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.CcElseIfKeyword)).apply(symbolArgs, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                }
                else
                {
                    // Mirror of the branch above for (TRUE), with the list cached in
                    // ReservedCompound6.
                    global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound symbolArgs;
                    if ((object)global::Zenletia.VBUpgrade.Closures23.VbTokens.ReservedCompound6 != null)
                    {
                        symbolArgs = global::Zenletia.VBUpgrade.Closures23.VbTokens.ReservedCompound6;
                    }
                    else
                    {
                        symbolArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                        global::Zenletia.VBUpgrade.Closures23.VbTokens.ReservedCompound6 = symbolArgs;
                    }
                    // Applies CcElseIfKeyword to the cached (TRUE) list.
                    result = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.CcElseIfKeyword)).apply(symbolArgs, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                }
            }
            else if ((object)env.lookupVariable(global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.GenerateCsharp).getHead() == (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // A non-numeric Cond, with GenerateCsharp's head equal to FALSE, goes through
                // ArrowRes. The result is wrapped as a one-element list and passed to
                // CcElseIfKeyword.
                result = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.CcElseIfKeyword)).apply(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.ArrowRes)).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.Cond).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals)).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
            }
            else
            {
                // Any other non-numeric Cond is rewritten by ProcessDirectiveCondition instead of
                // ArrowRes, then wrapped and passed on in the same way.
                result = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.CcElseIfKeyword)).apply(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.ProcessDirectiveCondition)).apply(env.lookupVariable(global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.Cond).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals)).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
            }
            // Replaces the nil placeholder set on entry with the keyword's result.
            env.setVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.Result), result).forceAllSolutions();
            // Sets SpecStmt back to FALSE once the condition work is done.
            env.setVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.SpecStmt), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
            // Returns the value read back from Result rather than the local, so the caller gets
            // whatever Result holds in env now.
            return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.Result)));
        }
        
        /// <summary>
        /// Lprint yields the shared VbTokens.ElseIfDirective token.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return global::Zenletia.VBUpgrade.Closures23.VbTokens.ElseIfDirective;
        }
        
        /// <summary>
        /// Returns the same EmptyString token as CcEndIfClosure and CcElseClosure.
        /// </summary>
        public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return global::Zenletia.VBUpgrade.Closures23.VbTokens.EmptyString;
        }
        
        /// <summary>
        /// Holds 0, 1 or 2, as set by CcElseIfConstructor.execbody.
        /// </summary>
        public  int closureid = 0;
        
        /// <summary>
        /// globals is not stored; the bodies get it from apply.
        /// </summary>
        public CcElseIfClosure( int cid,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }

        
        /// <summary>
        /// Same dispatch as the other closures: the body runs only for an empty args.
        /// ToResSymbolBody takes Cond from the environment, not from args.
        /// </summary>
        public override  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable retExp = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_ = null;

            bool b;
            // Dispatches on the id fixed at construction.
            switch (closureid)
            {
                case 0:
                
                    b = (!((object)args == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    if (!b)
                    {
                        env_ =  global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retExp = GetStrBody(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)env_.getHead()))), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }
                    else
                    {
                        env_ = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    }
                    break;
                case 1:
                
                    b = (!((object)args == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    if (!b)
                    {
                        env_ =  global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retExp = LprintBody(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)env_.getHead()))), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }
                    else
                    {
                        env_ = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    }
                    break;
                case 2:
                
                    b = (!((object)args == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    if (!b)
                    {
                        env_ =  global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        retExp = ToResSymbolBody(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)env_.getHead()))), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }
                    else
                    {
                        env_ = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    }
                    break;
                default:
                    break;
            }
            // The fallback runs only after a failed match.
            b = (!((object)env_ == (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            if (!b)
            {
                b = (!((object)exp == (object)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.CallXOperator));
                if (!b)
                {
                    retExp = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                }
                else
                {
                    // Symbols come back unchanged.
                    b = (exp is  global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (b)
                    {
                        retExp = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp);
                    }
                    else
                    {
                        // Any other exp value, null included, raises this exception.
                        throw new  global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retExp;
        }
        
        /// <summary>
        /// Makes a new closure with the same id over env; the constructor does not use the null
        /// globals.
        /// </summary>
        public override  global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new  global::Zenletia.VBUpgrade.Closures23.CcElseIfClosure(closureid,  env,  null);
        }
    }
    
    /// <summary>
    /// Type constructor for CcElseIf. Unlike the other two, it needs exactly one argument, which it
    /// binds to Cond.
    /// </summary>
    [global::System.Serializable]
    public class CcElseIfConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {

        /// <summary>
        /// Binds functor to a new CcElseIfConstructor in env.
        /// </summary>
        public static  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define( global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)functor), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.Closures23.CcElseIfConstructor(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)globals))));
        }

        /// <summary>
        /// One-time method setup, guarded by IsInitialized.
        /// </summary>
        public override void execbody( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Ids follow the switch in CcElseIfClosure.apply: 0 for GetStr, 1 for Lprint, 2
                // for ToResSymbol.
                env.defineMethod(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.GetStr), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.Closures23.CcElseIfClosure(0, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), globals)));
                env.defineMethod(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.Lprint), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.Closures23.CcElseIfClosure(1, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), globals)));
                env.defineMethod(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.ToResSymbol), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.Closures23.CcElseIfClosure(2, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), globals)));
            }
        }

        /// <summary>
        /// Matches a list of exactly one element and binds that element to Cond.
        /// </summary>
        public override  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame env__ = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Passes when exp is not nil and its cdr is Compound.nil. Example: (x) binds Cond to
            // x. () fails the first test and (x y) fails the second, and both give theEmptyStream.
            if (!(((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)exp.cdr != (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The caller receives the frame returned by addBinding, which holds Cond bound to
                // the single element.
                env__ = env__.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.Cond), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env__);
            }
            else
            {
                // Empty and longer lists fail here.
                return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// The base call names this constructor after CcElsifMarker. Like the other two, it tags
        /// itself VbDirective and binds that symbol in e to itself.
        /// </summary>
        public CcElseIfConstructor( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e,  global::Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.CcElsifMarker))
        {
            env = e;
            globals = g;
            type = ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.VbDirective);
            ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)e).defineVariable(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)global::Zenletia.VBUpgrade.Closures23.KeywordSymbols.VbDirective), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this));
        }
    }
}
