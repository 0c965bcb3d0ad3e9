/*
 * Defines three type constructors, each pairing a match method with closures that its execbody
 * registers as methods on an environment, plus a closure that runs a conditional over a statement
 * list. Each match turns an argument list into a frame of bindings, or into KStream.theEmptyStream
 * when the list has the wrong shape. Each closure's apply picks a body by closureid, runs it in
 * its environment adjoined with a frame, and ends with a shared rule for arguments that don't fit:
 * the empty stream, the symbol itself, or an exception. Creating a constructor also binds its type
 * symbol in the given environment, so each Define method leaves two names bound to one object.
 * ConditionalClosure's guard calls x's ApplySymbol method through MUtils.the_sexecuting, and
 * ApplySymbol is the name under which HeadTailConstructor registers AppendClosure.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq {
    
    
    /// <summary>
    /// A closure whose body is chosen by closureid: 0 binds the argument segment and returns the
    /// SelfSymbol value, 1 returns AtomConstants.EmptyString, and 2 returns the
    /// ExpressionKeywordSymbol value. Ids 1 and 2 accept only an empty argument list.
    /// FirstElementConstructor.execbody creates one closure of each id.
    /// </summary>
    [System.Serializable()]
    public class FirstElementClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>Translation field for closureid</summary>
        public int closureid = 0;
        
        /// <summary>
        /// Body for closureid 2; it reads ExpressionKeywordSymbol, the same symbol
        /// FirstElementConstructor.match binds to the sole element of a one-element list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstElement( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ReservedSymbols.ExpressionKeywordSymbol);
        }
        
        /// <summary>
        /// Body for closureid 1; it ignores both arguments and gives the same constant on every
        /// call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyFirstResult( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AtomConstants.EmptyString;
        }
        
        /// <summary>
        /// Match step for closureid 0, with no shape check of its own: it starts from an empty
        /// frame and passes the whole argument list to AddFirstSegment as both the segment and its
        /// start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstAll( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame overload=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return AddFirstSegment(exp, exp, overload, env, globals);
        }
        
        /// <summary>
        /// Binds ResSymbol to a SegmentAtom running from exp to Compound.nil. For args (a b c) the
        /// frame holds ResSymbol = segment (a b c); for an empty list the segment runs over
        /// Compound.nil alone. The result depends only on exp and cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFirstSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.ResSymbol, 
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, 
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Body for closureid 0; it returns the SelfSymbol value and does not read the ResSymbol
        /// binding that AddFirstSegment adds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstInput( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ReservedSymbols.SelfSymbol);
        }
        
        /// <summary>
        /// Entry point for the flatmap built in apply. The state array carries globals at index 0,
        /// and only label 0 does any work; any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,  object[] state,  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lastvalue = null;
            int restorevar_pc = label;
            if (restorevar_pc == 0)
            {
                // Each element of the frame stream is adjoined to the closure's environment. The
                // result passes through InternalFunction.addjoinresult, a static member, so every
                // closure shares it and each call overwrites it just before reading it on the next
                // line.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(arg.getHead());
                lastvalue = this.ResolveFirstInput(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
            }
            return lastvalue;
        }
        
        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null.
        /// </summary>
        public FirstElementClosure(int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Dispatches on closureid. Heartbeatres ends up holding a matched frame, PairFrame.nil for
        /// the no-argument ids, or KStream.theEmptyStream on a mismatch, and only that last value
        /// triggers the fallback below. An id other than 0, 1 or 2 leaves both locals null, so
        /// apply returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Heartbeatres = null;
            int restorevar_closureid = this.closureid;
            {
                if (restorevar_closureid == 2)
                {
                    
                    // Ids 2 and 1 take no arguments; a non-empty list such as (a) is treated as a
                    // mismatch instead of running the body.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        // Setting Heartbeatres to PairFrame.nil rather than theEmptyStream keeps
                        // the fallback from running. The head of that empty frame is adjoined,
                        // because there is nothing to bind.
                        Heartbeatres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        res = this.ResolveFirstElement(env.adjoin(Heartbeatres.getHead()), globals);
                    }
                    else
                        Heartbeatres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (restorevar_closureid == 1)
                    {
                        
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            Heartbeatres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // Same rule as id 2, but the body returns a constant instead of a
                            // variable lookup.
                            res = this.EmptyFirstResult(env.adjoin(Heartbeatres.getHead()), globals);
                        }
                        else
                            Heartbeatres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        if (restorevar_closureid == 0)
                        {
                            // Id 0 accepts any argument list; the frame it gets back binds
                            // ResSymbol to the argument segment.
                            Heartbeatres = this.MatchFirstAll(args, env, globals);
                            
                            if (Heartbeatres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            {
                                
                                // Unless exp is CallXOperatorSymbol, the body runs once against
                                // the head of the frame stream. With CallXOperatorSymbol, every
                                // frame in the stream is sent to call through flatmap instead.
                                if (exp != ReservedSymbols.CallXOperatorSymbol)
                                {
                                    res = this.ResolveFirstInput(env.adjoin(Heartbeatres.getHead()), globals);
                                }
                                else
                                {
                                    // closureId is always 0 in this branch, and call returns null
                                    // for any label but 0. Globals travels in the one-element
                                    // state array, which call reads as state[0].
                                    int closureId;
                                    closureId = this.closureid;
                                    FirstElementClosure mrobj;
                                    mrobj = this;
                                    res = Heartbeatres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(mrobj, closureId, ((new object[] {
                                                        globals
                                                    }))));
                                }
                            }
                        }
                    }
                }
            }
            // Fallback when the arguments don't fit. Under CallXOperatorSymbol the result is the
            // empty stream, a SymbolAtom exp is returned as is, and any other exp, null included,
            // throws OutOfTheLanguageException. Example: closureid 1 given (a), with exp a
            // SymbolAtom, returns that symbol.
            if (Heartbeatres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                
                if (exp == ReservedSymbols.CallXOperatorSymbol)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        res = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// The copy keeps closureid and takes the new environment. Passing null for globals is
        /// harmless because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new FirstElementClosure(this.closureid, env, null);
        }
    }
    
    /// <summary>
    /// A type constructor whose environment gets the three FirstElementClosure methods and whose
    /// match accepts exactly one element.
    /// </summary>
    [System.Serializable()]
    public class FirstElementConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        
        /// <summary>
        /// Constructing the object binds StatementSymbol in env first; this call then binds functor
        /// to the same instance, so both names refer to one object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFirstElement( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, 
                        new FirstElementConstructor(env, globals));
        }
        
        /// <summary>
        /// Runs only when env.IsInitialized() is false. It maps ChangeSymbol to id 0, GetStrSymbol
        /// to id 1 and ResToSymbol to id 2, and each closure closes over env.
        /// </summary>
        public override void execbody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized())
            {
                env.defineMethod(ReservedSymbols.ChangeSymbol, 
                    new FirstElementClosure(0, env, globals));
                env.defineMethod(ReservedSymbols.GetStrSymbol, 
                    new FirstElementClosure(1, env, globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, 
                    new FirstElementClosure(2, env, globals));
            }
        }
        
        /// <summary>
        /// Accepts a list of exactly one element. (x) yields a frame binding
        /// ExpressionKeywordSymbol to x, while () or (x y) yields KStream.theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame overload=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nil test must come first, because reading cdr is only meaningful on a non-empty
            // list.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                overload = overload.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.ExpressionKeywordSymbol, 
                            exp.car));
                return overload;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passes PretranslatedSymbol to the base constructor and sets type to StatementSymbol.
        /// </summary>
        public FirstElementConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,  Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(ReservedSymbols.PretranslatedSymbol) {
            this.env = e;
            this.globals = g;
            this.type = ReservedSymbols.StatementSymbol;
            // As a side effect of construction, binds StatementSymbol in e to this instance,
            // before any caller such as DefineFirstElement binds its own name.
            e.defineVariable(ReservedSymbols.StatementSymbol, this);
        }
    }
    
    /// <summary>
    /// The same three-id closure as FirstElementClosure, created by
    /// LastElementConstructor.execbody. Id 0 binds the argument segment and returns the SelfSymbol
    /// value, id 1 returns AtomConstants.EmptyString, and id 2 returns the ExpressionKeywordSymbol
    /// value.
    /// </summary>
    [System.Serializable()]
    public class LastElementClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>Translation field for closureid</summary>
        public int closureid = 0;
        
        /// <summary>
        /// Body for closureid 2; it reads the ExpressionKeywordSymbol value that
        /// LastElementConstructor.match binds from a one-element list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveLastElement( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ReservedSymbols.ExpressionKeywordSymbol);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyLastResult( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AtomConstants.EmptyString;
        }
        
        /// <summary>
        /// Has no shape check; every argument list goes to AddLastSegment, starting from an empty
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastAll( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame overload=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.AddLastSegment(exp, exp, overload, env, globals);
        }
        
        /// <summary>
        /// For args (p q), the frame binds ResSymbol to the segment (p q), with Compound.nil ending
        /// the segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddLastSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.ResSymbol, 
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, 
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveLastInput( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ReservedSymbols.SelfSymbol);
        }
        
        /// <summary>
        /// Reached through flatmap when apply's id-0 branch sees CallXOperatorSymbol. It reads
        /// globals from state[0] and returns null for labels other than 0.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,  object[] state,  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lastvalue = null;
            int restorevar_pc = label;
            if (restorevar_pc == 0)
            {
                // Writes the same static InternalFunction.addjoinresult as
                // FirstElementClosure.call, then reads it back on the next line.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(arg.getHead());
                lastvalue = this.ResolveLastInput(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
            }
            return lastvalue;
        }
        
        public LastElementClosure(int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Same dispatch and fallback as FirstElementClosure.apply. Heartbeatres doubles as the
        /// match result and the mismatch flag, and ids outside 0 to 2 return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Heartbeatres = null;
            int restorevar_closureid = this.closureid;
            {
                if (restorevar_closureid == 2)
                {
                    
                    // A non-empty list for id 2 sets theEmptyStream, which sends control to the
                    // fallback.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        Heartbeatres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        res = this.ResolveLastElement(env.adjoin(Heartbeatres.getHead()), globals);
                    }
                    else
                        Heartbeatres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (restorevar_closureid == 1)
                    {
                        
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            Heartbeatres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            res = this.EmptyLastResult(env.adjoin(Heartbeatres.getHead()), globals);
                        }
                        else
                            Heartbeatres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        if (restorevar_closureid == 0)
                        {
                            Heartbeatres = this.MatchLastAll(args, env, globals);
                            
                            if (Heartbeatres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            {
                                
                                // Without CallXOperatorSymbol, only the first frame is used; with
                                // it, each frame goes through call.
                                if (exp != ReservedSymbols.CallXOperatorSymbol)
                                {
                                    res = this.ResolveLastInput(env.adjoin(Heartbeatres.getHead()), globals);
                                }
                                else
                                {
                                    // This branch only runs when closureid is 0, so the id handed
                                    // to GenericInternalFunction is 0; globals rides in the state
                                    // array.
                                    int closureId;
                                    closureId = this.closureid;
                                    LastElementClosure mrobj;
                                    mrobj = this;
                                    res = Heartbeatres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(mrobj, closureId, ((new object[] {
                                                        globals
                                                    }))));
                                }
                            }
                        }
                    }
                }
            }
            // Mismatch handling: empty stream under CallXOperatorSymbol, exp itself for a
            // SymbolAtom, and an OutOfTheLanguageException otherwise.
            if (Heartbeatres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                
                if (exp == ReservedSymbols.CallXOperatorSymbol)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        res = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Globals is dropped because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new LastElementClosure(this.closureid, env, null);
        }
    }
    
    /// <summary>
    /// Counterpart of FirstElementConstructor. It differs only in the symbols it registers under:
    /// PretranslatedExpSymbol for the base, and ExpressionSymbol as both type and variable name.
    /// </summary>
    [System.Serializable()]
    public class LastElementConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        
        /// <summary>
        /// Construction binds ExpressionSymbol in env, and then functor is bound to the same
        /// instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineLastElement( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, 
                        new LastElementConstructor(env, globals));
        }
        
        /// <summary>
        /// Only on an uninitialized env does it register ids 0, 1 and 2 under ChangeSymbol,
        /// GetStrSymbol and ResToSymbol.
        /// </summary>
        public override void execbody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized())
            {
                env.defineMethod(ReservedSymbols.ChangeSymbol, 
                    new LastElementClosure(0, env, globals));
                env.defineMethod(ReservedSymbols.GetStrSymbol, 
                    new LastElementClosure(1, env, globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, 
                    new LastElementClosure(2, env, globals));
            }
        }
        
        /// <summary>
        /// Same one-element rule as FirstElementConstructor.match: (x) binds
        /// ExpressionKeywordSymbol to x, and anything else gives theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame overload=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                overload = overload.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.ExpressionKeywordSymbol, 
                            exp.car));
                return overload;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public LastElementConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,  Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(ReservedSymbols.PretranslatedExpSymbol) {
            this.env = e;
            this.globals = g;
            this.type = ReservedSymbols.ExpressionSymbol;
            // Registers this instance under ExpressionSymbol during construction.
            e.defineVariable(ReservedSymbols.ExpressionSymbol, this);
        }
    }
    
    /// <summary>
    /// Closure registered under ApplySymbol by HeadTailConstructor. Its single body, id 0, takes no
    /// arguments and calls the value bound to FunctionSymbol with the value bound to ArgsSymbol.
    /// </summary>
    [System.Serializable()]
    public class AppendClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>Translation field for closureid</summary>
        public int closureid = 0;
        
        /// <summary>
        /// Looks up FunctionSymbol and applies it to the result of crossAppend on the ArgsSymbol
        /// value and Compound.nil, passing null as exp. After matching (f a b), FunctionSymbol
        /// holds f and ArgsSymbol the segment (a b). With a null exp, any apply in this document
        /// that reaches its fallback throws, since null is neither CallXOperatorSymbol nor a
        /// SymbolAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAppend( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ReservedSymbols.FunctionSymbol).apply(env.lookupVariable(ReservedSymbols.ArgsSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                        null, globals);
        }
        
        public AppendClosure(int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Only id 0 has a body. Any other id leaves Heartbeatres null, which skips the fallback,
        /// and apply returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Heartbeatres = null;
            int restorevar_closureid = this.closureid;
            if (restorevar_closureid == 0)
            {
                
                // A non-empty args list such as (a) is a mismatch and is handled by the fallback.
                if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    Heartbeatres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    res = this.ApplyAppend(env.adjoin(Heartbeatres.getHead()), globals);
                }
                else
                    Heartbeatres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Same fallback rule as the other closures: empty stream under CallXOperatorSymbol,
            // exp itself for a SymbolAtom, and otherwise OutOfTheLanguageException.
            if (Heartbeatres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                
                if (exp == ReservedSymbols.CallXOperatorSymbol)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        res = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Keeps closureid and rebinds the closure to the given environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new AppendClosure(this.closureid, env, null);
        }
    }
    
    /// <summary>
    /// A type constructor that splits a call form into head and tail, and installs AppendClosure
    /// under ApplySymbol.
    /// </summary>
    [System.Serializable()]
    public class HeadTailConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        
        /// <summary>
        /// Construction binds ExecutableExpSymbol in env before functor is bound to the same
        /// object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineHeadTail( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, 
                        new HeadTailConstructor(env, globals));
        }
        
        /// <summary>
        /// Only when env is not initialized does it define ApplySymbol as an id-0 AppendClosure
        /// closing over env.
        /// </summary>
        public override void execbody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized())
            {
                env.defineMethod(ReservedSymbols.ApplySymbol, 
                    new AppendClosure(0, env, globals));
            }
        }
        
        /// <summary>
        /// Rejects only the empty list. Otherwise the first element goes to FunctionSymbol and the
        /// rest to ArgsSymbol: (f a b) gives f and the segment (a b), and (f) gives f and a segment
        /// over Compound.nil.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame overload=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                overload = overload.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.FunctionSymbol, 
                            exp.car));
                // exp now points past the head, so AddTailSegment sees only the arguments.
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return this.AddTailSegment(exp, exp, overload, env, globals);
        }
        
        /// <summary>
        /// Binds ArgsSymbol to a SegmentAtom from exp to Compound.nil, on top of the frame that
        /// already holds FunctionSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTailSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.ArgsSymbol, 
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, 
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Uses ExecutableCallSymbol for the base and ExecutableExpSymbol as type, and binds
        /// ExecutableExpSymbol in e to this instance.
        /// </summary>
        public HeadTailConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,  Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(ReservedSymbols.ExecutableCallSymbol) {
            this.env = e;
            this.globals = g;
            this.type = ReservedSymbols.ExecutableExpSymbol;
            e.defineVariable(ReservedSymbols.ExecutableExpSymbol, this);
        }
    }
    
    /// <summary>
    /// A closure with two bodies. Id 0 walks a statement list and then returns a final expression;
    /// id 1 is the per-element guard that id 0 hands to the iterator.
    /// </summary>
    [System.Serializable()]
    public class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>Translation field for closureid</summary>
        public int closureid = 0;
        
        /// <summary>
        /// Applies the IterSegmentSymbol value to a list built with crossCons from a fresh id-1
        /// ConditionalClosure followed by the StatsSymbol value. It forces every solution of that
        /// call and discards the result. Only afterwards is the ResArrowSymbol value applied to a
        /// list holding the FinalExpressionSymbol value, and that stream is returned. So the
        /// iteration is fully produced before the final expression is passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunConditional( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The guard closure captures the env passed to RunConditional, which is the already
            // adjoined environment, not this.env.
            env.lookupVariable(ReservedSymbols.IterSegmentSymbol).apply(
                        new ConditionalClosure(1, env, globals).crossCons(env.lookupVariable(ReservedSymbols.StatsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                        null, globals).forceAllSolutions();
            return env.lookupVariable(ReservedSymbols.ResArrowSymbol).apply(env.lookupVariable(ReservedSymbols.FinalExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                        null, globals);
        }
        
        /// <summary>
        /// Accepts exactly one argument and binds it to XSymbol: (s) matches, while () and (s t)
        /// give KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuard( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame overload=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                overload = overload.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.XSymbol, 
                            exp.car));
                return overload;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Guard for one element x. It returns Compound.nil when the null predicate holds for x;
        /// otherwise it invokes x's ApplySymbol method with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuard( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable iftest;
            // Any head other than Globals.FALSE from the NullPredicateSymbol call sets iftest to
            // FALSE, and a FALSE head sets it to TRUE, so iftest is the negation of the predicate.
            if (env.lookupVariable(ReservedSymbols.NullPredicateSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                        null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable Heartbeatiftest;
                Heartbeatiftest = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                iftest = Heartbeatiftest;
            }
            else
                iftest = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // When iftest is FALSE the result is Compound.nil. Otherwise MUtils.the_sexecuting
            // gets ApplySymbol and x, and its result is applied to Compound.nil with exp null.
            // ApplySymbol is the name under which HeadTailConstructor.execbody registers
            // AppendClosure.
            return (iftest.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ReservedSymbols.ApplySymbol, 
                    env.lookupVariable(ReservedSymbols.XSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, 
                    null, globals);
        }
        
        public ConditionalClosure(int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Id 1 matches one argument and runs the guard, and id 0 takes none and runs the whole
        /// conditional. Any other id returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Heartbeatres = null;
            int restorevar_closureid = this.closureid;
            {
                if (restorevar_closureid == 1)
                {
                    Heartbeatres = this.MatchGuard(args, env, globals);
                    
                    // Unlike the id-0 branches of the element closures, there is no flatmap path:
                    // the guard runs once on the first matched frame, whatever exp is.
                    if (Heartbeatres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        res = this.EvaluateGuard(env.adjoin(Heartbeatres.getHead()), globals);
                    }
                }
                else
                {
                    if (restorevar_closureid == 0)
                    {
                        
                        // Id 0 takes no arguments; a list such as (a) is a mismatch and goes to
                        // the fallback.
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            Heartbeatres = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            res = this.RunConditional(env.adjoin(Heartbeatres.getHead()), globals);
                        }
                        else
                            Heartbeatres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
            }
            // Mismatch fallback shared with the other closures; when RunConditional's iterator
            // supplies no exp, a mismatch here would throw.
            if (Heartbeatres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                
                if (exp == ReservedSymbols.CallXOperatorSymbol)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        res = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // Copies keep closureid and take the new environment; globals is not stored, so null
            // is passed.
            return new ConditionalClosure(this.closureid, env, null);
        }
    }
    
}
