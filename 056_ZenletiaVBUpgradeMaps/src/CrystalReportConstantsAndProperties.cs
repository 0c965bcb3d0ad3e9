/*
 * Defines ten serializable closure atoms for the Kablok runtime, and each one accepts exactly one
 * argument. Each apply first calls its own matchArguments. That method turns a one-element
 * argument list into a frame binding m68 to the element, and returns theEmptyStream for any other
 * length, which makes apply throw. On success the frame is adjoined to the environment captured at
 * construction, and the value of m68 is passed on to a function looked up in that new environment.
 * The five DestinationConstants and WindowStateConstants classes pass the value to z169 followed
 * by a per-class constant from pnmtq_DsztubmSfqpsu_drarovel.xxxxx, while the five CrystalReport
 * classes pass it alone to m230.
 */
namespace Zenletia.VBUpgrade.Maps
{
    
    
    /// <summary>
    /// Serializable closure whose call forwards its one argument, followed by the constant m210, to
    /// the function bound to z169.
    /// </summary>
    [System.Serializable()]
    public class Crystal_DestinationConstants_crptMapi : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The base class keeps the given environment as this.env, and apply adjoins each call's
        /// argument frame onto it, so the callee resolves z169 and m68 through it.
        /// </summary>
        public Crystal_DestinationConstants_crptMapi(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Checks the argument count through matchArguments, extends the captured environment with
        /// the resulting frame, and returns whatever z169 yields for a two-element list; globals is
        /// handed on unchanged.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            // Arity check and binding happen in one step: a one-element list comes back as a
            // frame, and any other list comes back as theEmptyStream.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable liste_apply_value = this.matchArguments(args, env, globals);
            // This is a reference comparison with the shared empty-stream instance: args () or (a
            // b) both reach the throw, while (a) passes.
            if ((liste_apply_value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // A plain System.Exception is thrown, so a caller catching by type must catch
                // System.Exception to see an arity failure.
                throw new System.Exception("Map out the language");
            }
            // The result of getHead is cast to Frame before adjoin, and a value of any other type
            // would make the cast throw InvalidCastException; the new environment is built from
            // this.env, not from the null local.
            env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(liste_apply_value.getHead())));
            // Builds the list by consing onto Compound.nil from the right, so an argument 5 gives
            // (5 m210), then applies z169 to that list with a null exp and the same globals.
            return env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z169).apply(env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m210)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// The list must be non-nil and its cdr must be nil. A match returns the frame itself as
        /// the Flowable, and a failure returns theEmptyStream instead of throwing, so apply raises
        /// the error.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the shared empty PairFrame, and the result of addBinding is stored back,
            // so the code works whether or not addBinding changes the frame in place.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both tests compare by reference with Compound.nil: () fails the first, (a b) fails
            // the second, and (a) passes both.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Binds the name m68 to the sole argument exp.car, and apply later reads it back
                // through lookupVariable.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68, exp.car));
                return frame;
            }
        }
    }
    
    /// <summary>
    /// Same call shape as the crptMapi closure, except that the constant placed after the argument
    /// is m214.
    /// </summary>
    [System.Serializable()]
    public class Crystal_DestinationConstants_crptExchange : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Crystal_DestinationConstants_crptExchange(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Throws on a wrong argument count, otherwise calls z169 on the argument and m214 in the
        /// environment extended with the argument frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable liste_apply_value = this.matchArguments(args, env, globals);
            // A two-argument call such as (a b) gets theEmptyStream here and so ends in the
            // exception below.
            if ((liste_apply_value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                throw new System.Exception("Map out the language");
            }
            // The frame from matchArguments becomes the innermost layer over the environment
            // captured at construction.
            env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(liste_apply_value.getHead())));
            // An argument x turns into the list (x m214) before z169 is applied.
            return env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z169).apply(env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m214)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Returns a one-binding frame for a single argument and theEmptyStream for zero or
        /// several.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Only the first and sole element is bound, and the name used is m68, the same
                // name apply looks up.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68, exp.car));
                return frame;
            }
        }
    }
    
    /// <summary>
    /// Closure that passes its single argument together with the constant m218 to z169.
    /// </summary>
    [System.Serializable()]
    public class Crystal_WindowStateConstants_crptNormal : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Crystal_WindowStateConstants_crptNormal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// The control flow matches the other constants closures, and only the trailing constant
        /// m218 differs.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            // The env argument passed here is the null local, and matchArguments builds its frame
            // without it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable liste_apply_value = this.matchArguments(args, env, globals);
            if ((liste_apply_value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                throw new System.Exception("Map out the language");
            }
            // Adjoining a fresh frame per call leaves this.env itself unextended, so repeated
            // calls do not accumulate bindings in it.
            env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(liste_apply_value.getHead())));
            // For argument "a" the callee receives ("a" m218), and its result is returned directly
            // as this call's Flowable.
            return env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z169).apply(env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m218)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Accepts only a list whose cdr is Compound.nil after a non-nil head cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // The value stored under m68 is whatever expression sits in the car, bound as
                // given.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68, exp.car));
                return frame;
            }
        }
    }
    
    /// <summary>
    /// Closure that passes its single argument and the constant m222 to z169.
    /// </summary>
    [System.Serializable()]
    public class Crystal_WindowStateConstants_crptMinimized : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Crystal_WindowStateConstants_crptMinimized(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Rejects wrong argument counts with an exception and otherwise delegates to z169 with
        /// m222 as the second element.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable liste_apply_value = this.matchArguments(args, env, globals);
            // Equality with KStream.theEmptyStream is the only failure signal matchArguments
            // gives.
            if ((liste_apply_value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                throw new System.Exception("Map out the language");
            }
            // The cast to Frame relies on matchArguments having returned a frame, which is its
            // only non-empty result.
            env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(liste_apply_value.getHead())));
            // The argument 0 would become the list (0 m222) here.
            return env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z169).apply(env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m222)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Empty and over-long argument lists are both rejected by this one condition.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Creates the single Binding of m68 to the argument, added to the empty frame.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68, exp.car));
                return frame;
            }
        }
    }
    
    /// <summary>
    /// Closure that passes its single argument and the constant m226 to z169.
    /// </summary>
    [System.Serializable()]
    public class Crystal_WindowStateConstants_crptMaximized : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Crystal_WindowStateConstants_crptMaximized(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Follows the same match, adjoin and delegate steps, with m226 as the fixed second
        /// element.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable liste_apply_value = this.matchArguments(args, env, globals);
            // A failed match stops here, before any environment is built or z169 is looked up.
            if ((liste_apply_value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                throw new System.Exception("Map out the language");
            }
            // Each call builds its own environment, so concurrent or nested calls each see their
            // own m68.
            env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(liste_apply_value.getHead())));
            // The list passed on is (argument m226), built right to left from Compound.nil.
            return env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z169).apply(env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m226)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The arity rule is one argument exactly; (a b c) fails on the cdr test just as (a b)
            // does.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // The returned frame holds this one binding and nothing else.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68, exp.car));
                return frame;
            }
        }
    }
    
    /// <summary>
    /// Forwards its single argument alone to the function bound to m230, with no trailing constant,
    /// unlike the five closures above.
    /// </summary>
    [System.Serializable()]
    public class Crystal_CrystalReport_DataFiles : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Crystal_CrystalReport_DataFiles(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Checks for one argument, extends the captured environment with its frame, and calls m230
        /// with a one-element list.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable liste_apply_value = this.matchArguments(args, env, globals);
            // Zero or several arguments end in the exception below, exactly as in the constants
            // closures.
            if ((liste_apply_value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                throw new System.Exception("Map out the language");
            }
            // The frame binding m68 sits over this.env, so m230 is resolved through the
            // environment captured at construction.
            env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(liste_apply_value.getHead())));
            // Argument x produces the list (x) alone, which is applied to m230 with a null exp and
            // the caller's globals.
            return env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m230).apply(env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty PairFrame, to which matchArguments adds at most one binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only a list of length one passes; () and (a b) return theEmptyStream.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Binds m68, the name apply reads back to build the one-element list.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68, exp.car));
                return frame;
            }
        }
    }
    
    /// <summary>
    /// Closure that hands its one argument to m230, in the same way as the DataFiles closure.
    /// </summary>
    [System.Serializable()]
    public class Crystal_CrystalReport_WindowLeft : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Crystal_CrystalReport_WindowLeft(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Delegates to m230 after the one-argument check; the returned Flowable is m230's result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable liste_apply_value = this.matchArguments(args, env, globals);
            if ((liste_apply_value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                throw new System.Exception("Map out the language");
            }
            // The adjoined frame exists only for this call.
            env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(liste_apply_value.getHead())));
            // A call with argument 100 passes (100) to m230.
            return env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m230).apply(env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Rejects an empty list and any list with more than one element.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // The single argument is bound under m68 without being evaluated or converted.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68, exp.car));
                return frame;
            }
        }
    }
    
    /// <summary>
    /// Closure with the same single-argument pass-through to m230.
    /// </summary>
    [System.Serializable()]
    public class Crystal_CrystalReport_WindowTop : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Crystal_CrystalReport_WindowTop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// The flow is match, throw on failure, adjoin, then apply m230 to the one-element list.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable liste_apply_value = this.matchArguments(args, env, globals);
            // This identity test is how a wrong argument count is detected.
            if ((liste_apply_value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                throw new System.Exception("Map out the language");
            }
            // Extends the captured environment instead of replacing it, so other names bound there
            // remain visible to the lookups below.
            env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(liste_apply_value.getHead())));
            // The list handed to m230 has exactly one element, the value bound under m68.
            return env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m230).apply(env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A list is accepted only when it is non-nil and has a nil cdr.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Produces the frame that apply adjoins, holding m68 bound to the argument.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68, exp.car));
                return frame;
            }
        }
    }
    
    /// <summary>
    /// Closure that forwards one argument unchanged to m230.
    /// </summary>
    [System.Serializable()]
    public class Crystal_CrystalReport_WindowAllowDrillDown : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Crystal_CrystalReport_WindowAllowDrillDown(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Any argument count other than one throws; otherwise the result of m230 is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable liste_apply_value = this.matchArguments(args, env, globals);
            // theEmptyStream is the shared sentinel returned by matchArguments on a mismatch.
            if ((liste_apply_value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                throw new System.Exception("Map out the language");
            }
            // The cast to Frame and the adjoin happen only after the sentinel check has passed.
            env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(liste_apply_value.getHead())));
            // Argument true would be passed as the list (true) to m230.
            return env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m230).apply(env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both the nil test and the cdr test must pass for a frame to be built.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Stores the argument under m68 for the lookup in apply.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68, exp.car));
                return frame;
            }
        }
    }
    
    /// <summary>
    /// Closure with the same one-argument pass-through to m230 as the other CrystalReport classes.
    /// </summary>
    [System.Serializable()]
    public class Crystal_CrystalReport_WindowShowGroupTree : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Crystal_CrystalReport_WindowShowGroupTree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Validates the argument count, binds the argument, and returns what m230 produces for the
        /// list holding it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable liste_apply_value = this.matchArguments(args, env, globals);
            // With an empty argument list the code never reaches the lookups below, and the
            // exception is raised instead.
            if ((liste_apply_value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                throw new System.Exception("Map out the language");
            }
            // The call's environment is this.env plus the one-binding frame.
            env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(liste_apply_value.getHead())));
            // Argument s becomes (s), the only list passed to m230.
            return env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m230).apply(env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly one element is required: a nil list or a non-nil cdr returns theEmptyStream.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // The sole binding maps m68 to the argument that apply forwards.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68, exp.car));
                return frame;
            }
        }
    }
}
