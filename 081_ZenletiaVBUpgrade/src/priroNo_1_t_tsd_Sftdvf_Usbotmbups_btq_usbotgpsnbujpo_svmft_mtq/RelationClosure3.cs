/*
 * Two closure atoms for the Kablok runtime evaluator, each holding an integer id that picks one of
 * four behaviours when the closure is applied. Applying a closure first tries to bind its argument
 * list, which must hold exactly one element, into a fresh frame under XSymbol. On success it runs
 * a body in the closure's environment extended by that frame. Each body first applies the value of
 * EwiLog to a list built from the value of UndeclaredConstantLog and two MigrationConstants
 * entries, then applies the value of IdKeyword to a one-element list cached in a static
 * MigrationConstants field. When binding fails, the exp passed to apply decides the result: an
 * empty stream, the symbol itself, or an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {
    using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using parser = Zenletia.Kablok.Runtime.parser;
    using streams = Zenletia.Kablok.Runtime.evaluator.streams;
    using environments = Zenletia.Kablok.Runtime.evaluator.environments;
    using evaluator = Zenletia.Kablok.Runtime.evaluator;
    using exceptions = Zenletia.Kablok.Runtime.exceptions;
    using System;

    /// <summary>
    /// Closure atom whose behaviour on apply is chosen by closureid, with cases for 0 to 3. Each id
    /// has its own BindFrame and Resolve pair, identical in shape and differing only in the
    /// MigrationConstants fields read and written.
    /// </summary>
    [Serializable()]
    public class RelationClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Binds the argument list for id 3 and reads only exp, never env or globals. For a
        /// one-element list such as (foo) it returns a frame binding XSymbol to foo. For nil, or
        /// for (foo bar) whose cdr is not nil, it returns KStream.theEmptyStream, which apply
        /// treats as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty pair frame, so a successful result holds exactly the one
            // binding added below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both tests are reference comparisons against the Compound.nil singleton. The nil
            // test comes first, so exp.cdr is read only on a non-nil list.
            if (( !( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) && ( (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                { a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                // The frame itself is returned as the Flowable; apply later takes its head and
                // casts that to Frame.
                return a; }
            }
            else {
                { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            
        }
        
        /// <summary>
        /// Body for id 3, called by apply with env already extended by the frame from
        /// BindFrameThree. It makes two calls in fixed order: a logging call whose result is only
        /// forced, then the IdKeyword call whose result is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Applies the value of EwiLog, with null as exp, to a list chained with crossCons from
            // the value of UndeclaredConstantLog, the id-specific z1245547, the constant m245464
            // shared by every Resolve method in both classes, and Compound.nil. forceAllSolutions
            // runs the resulting stream and its value is dropped, so this line matters only for
            // its effects, which happen before IdKeyword is applied.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.z1245547)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245464)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            // Looked up in the extended environment, so the lookup sees the new frame as well as
            // the closure's own environment.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            // Lazy static cache: the first call builds the list and stores it in z1245549, and
            // later calls from any instance reuse that same Compound object.
            if ((object)(MigrationConstants.z1245549) != null) { b = MigrationConstants.z1245549; }
            else {
                // One-element list whose car is m245548 and whose cdr is Compound.nil.
                b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245548)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                { MigrationConstants.z1245549 = b; }
            }
            
            // The result of applying IdKeyword's value to the cached list, with null as exp, is
            // what apply returns for id 3.
            return a.apply(b, null, globals);
        }
        
        /// <summary>
        /// Same one-element rule as BindFrameThree, used when closureid is 2. An empty list or a
        /// longer one returns theEmptyStream and sends apply to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Fresh empty frame on every call, so bindings never carry over between applications.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Reference tests only: a list of exactly one element passes, whatever that element
            // is.
            if (( !( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) && ( (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                { a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                // The single argument is bound unevaluated, as the car of exp, under XSymbol.
                return a; }
            }
            else {
                { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            
        }
        
        /// <summary>
        /// Body for id 2: logs with m245538 and m245464, then applies IdKeyword's value to the list
        /// cached in m245540.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The logging result is forced and discarded; only its effects matter before the
            // IdKeyword call.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245538)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245464)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            // Looked up after the log call, in the environment extended with the XSymbol frame.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            // A non-null m245540 means an earlier call has already built the list; it is then
            // shared, not rebuilt.
            if ((object)(MigrationConstants.m245540) != null) { b = MigrationConstants.m245540; }
            else {
                // First call only: builds (z1245539) with Compound.nil as the tail and stores it
                // for reuse.
                b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.z1245539)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                { MigrationConstants.m245540 = b; }
            }
            
            // Null is passed as exp, so the callee gets no caller expression for its own fallback
            // handling.
            return a.apply(b, null, globals);
        }
        
        /// <summary>
        /// Matching rule for id 1, the same as the other BindFrame methods: exactly one argument
        /// gives a one-binding frame, anything else gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For (foo) the cdr is Compound.nil and the test passes; for (foo bar) it fails.
            if (( !( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) && ( (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                { a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                // Return type is Flowable, so the frame and the empty stream share one return
                // path.
                return a; }
            }
            else {
                { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            
        }
        
        /// <summary>
        /// Body for id 1: logs with z1245531 and m245464, then applies IdKeyword's value to the
        /// list cached in z1245533.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // forceAllSolutions makes the logging call run its full result before the body
            // continues.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.z1245531)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245464)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            // Cache check on the static field shared by every RelationClosure3 instance.
            if ((object)(MigrationConstants.z1245533) != null) { b = MigrationConstants.z1245533; }
            else {
                // One-element list (m245532) built once and stored in z1245533.
                b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245532)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                { MigrationConstants.z1245533 = b; }
            }
            
            // The closure's result for id 1.
            return a.apply(b, null, globals);
        }
        
        /// <summary>
        /// Matching rule for id 0, the default value of closureid: a single argument is bound under
        /// XSymbol, anything else yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nil test must stay first; on nil, reading cdr would not be the intended test.
            if (( !( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) && ( (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                { a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                // Frame holding only XSymbol bound to the single argument.
                return a; }
            }
            else {
                { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            
        }
        
        /// <summary>
        /// Body for id 0: logs with m245524 and m245464, then applies IdKeyword's value to the list
        /// cached in m245526.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same logging step as the other ids, differing only in the constant placed before
            // m245464.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245524)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245464)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            // Reuses the list once any instance has built it.
            if ((object)(MigrationConstants.m245526) != null) { b = MigrationConstants.m245526; }
            else {
                // Builds (z1245525) on first use and stores it in m245526.
                b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.z1245525)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                { MigrationConstants.m245526 = b; }
            }
            
            // Result of the IdKeyword application, returned unchanged to apply.
            return a.apply(b, null, globals);
        }

        /// <summary>
        /// Set once by the constructor and copied by getcopy. Values 0 to 3 have a case in apply;
        /// any other value leaves aux null, so neither a body nor the fallback runs and apply
        /// returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored: only env goes to the base ClosureAtom, and cid goes
        /// to closureid.
        /// </summary>
        public RelationClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Dispatches on closureid: bind args, and on success run the matching body in env adjoined
        /// with the bound frame. Example: with closureid 2 and args (foo), BindFrameTwo returns a
        /// frame binding XSymbol to foo, and ResolveTwo's result is returned. With args () or (foo
        /// bar), binding fails and exp decides the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Stays null unless a body or the fallback sets it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable v1 = null;
            // Null marks an unknown id; theEmptyStream marks a failed bind. Only the second
            // triggers the fallback below.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
            // Exactly one case runs per call; the order of cases has no effect.
            switch (closureid) {
                case 3: {
                    aux = BindFrameThree(args, env, globals);
                    // On success the frame is the head of aux, and env.adjoin puts it in front of
                    // the closure's environment, so the body's lookups see XSymbol.
                    if (((object)aux != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        { v1 = ResolveThree(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aux.getHead()))), globals); }
                    }
                    
                    // Leaves v1 set to the body's result, or null if binding failed, in which case
                    // the fallback sets it.
                    break; }
                case 2: {
                    aux = BindFrameTwo(args, env, globals);
                    // Same success test as case 3, against the same singleton.
                    if (((object)aux != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        { v1 = ResolveTwo(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aux.getHead()))), globals); }
                    }
                    
                    break; }
                case 1: {
                    aux = BindFrameOne(args, env, globals);
                    // Same success test; on failure v1 is left for the fallback.
                    if (((object)aux != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        { v1 = ResolveOne(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aux.getHead()))), globals); }
                    }
                    
                    break; }
                case 0: {
                    aux = BindFrameZero(args, env, globals);
                    // Same success test for id 0.
                    if (((object)aux != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        { v1 = ResolveZero(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aux.getHead()))), globals); }
                    }
                    
                    break; }
            }
            // Reached only when the chosen BindFrame returned theEmptyStream, meaning the argument
            // list did not hold exactly one element.
            if (((object)aux == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Reference equality with CallXOperatorSymbol: that caller gets an empty stream,
                // meaning no result, instead of an exception. Any other symbol atom as exp is
                // returned as the value itself.
                if (((object)exp == (object)SymbolCatalog.CallXOperatorSymbol)) {
                    { v1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    { v1 = exp; }
                }
                else {
                    // A null exp also reaches this throw, because the is test is false for null.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
                
            }
            
            // A body result, the fallback value, or null for an id outside 0 to 3.
            return v1;
        }
        
        /// <summary>
        /// Copy bound to a different environment with the same closureid. It passes null for
        /// globals, which the constructor ignores anyway.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RelationClosure3(this.closureid, env, null);
        }
    }

    /// <summary>
    /// Closure atom built the same way as RelationClosure3, with four id-selected BindFrame and
    /// Resolve pairs that read and write their own MigrationConstants fields.
    /// </summary>
    [Serializable()]
    public class QueryClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// One-element matching rule for id 3: (foo) binds XSymbol to foo, and nil or longer lists
        /// return theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Reference tests against Compound.nil, with the nil check guarding the read of cdr.
            if (( !( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) && ( (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                { a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                // The frame doubles as the Flowable result; apply reads it back through getHead.
                return a; }
            }
            else {
                { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            
        }
        
        /// <summary>
        /// Body for id 3: logs with z1245517 and m245464, then applies IdKeyword's value to the
        /// list cached in z1245519.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The logging stream is forced and dropped before the main call.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.z1245517)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245464)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            // Static cache shared by all QueryClosure4 instances.
            if ((object)(MigrationConstants.z1245519) != null) { b = MigrationConstants.z1245519; }
            else {
                // Builds (m245518) once and stores it in z1245519.
                b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245518)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                { MigrationConstants.z1245519 = b; }
            }
            
            // Returned to apply as the closure's result for id 3.
            return a.apply(b, null, globals);
        }
        
        /// <summary>
        /// Same rule for id 2: exactly one argument, or theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Passes only when exp is a single-element list.
            if (( !( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) && ( (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                { a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                // One binding under XSymbol, holding the argument unevaluated.
                return a; }
            }
            else {
                { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            
        }
        
        /// <summary>
        /// Body for id 2: logs with m245508 and m245464, then uses the list cached in m245510.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forced for its effects before IdKeyword is looked up.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245508)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245464)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            // Reuses the cached list when present.
            if ((object)(MigrationConstants.m245510) != null) { b = MigrationConstants.m245510; }
            else {
                // Builds (z1245509) on first use and stores it in m245510.
                b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.z1245509)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                { MigrationConstants.m245510 = b; }
            }
            
            // Null exp, cached one-element list, and the caller's globals.
            return a.apply(b, null, globals);
        }
        
        /// <summary>
        /// Same rule for id 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Single-element test by reference comparison.
            if (( !( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) && ( (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                { a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                // Frame with XSymbol bound to exp.car.
                return a; }
            }
            else {
                { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            
        }
        
        /// <summary>
        /// Body for id 1: logs with z1245501 and m245464, then uses the list cached in z1245503.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forced logging call whose value is discarded.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.z1245501)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245464)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            // Cache hit skips the allocation below.
            if ((object)(MigrationConstants.z1245503) != null) { b = MigrationConstants.z1245503; }
            else {
                // Builds (m245502) and stores it in z1245503.
                b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245502)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                { MigrationConstants.z1245503 = b; }
            }
            
            // Result returned to apply.
            return a.apply(b, null, globals);
        }
        
        /// <summary>
        /// Same rule for id 0, the default closureid.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Nil and multi-element lists fall to the empty stream.
            if (( !( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) && ( (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {
                { a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                // One-binding frame for the body.
                return a; }
            }
            else {
                { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            
        }
        
        /// <summary>
        /// Body for id 0: logs with m245494 and m245464, then uses the list cached in m245496.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Runs before the IdKeyword call, keeping the same order as the other bodies.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245494)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.m245464)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            // Reuses the stored list when any instance has built it.
            if ((object)(MigrationConstants.m245496) != null) { b = MigrationConstants.m245496; }
            else {
                // Builds (z1245495) and stores it in m245496.
                b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (MigrationConstants.z1245495)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                { MigrationConstants.m245496 = b; }
            }
            
            // Result returned to apply.
            return a.apply(b, null, globals);
        }

        /// <summary>
        /// Selects the case in apply; ids outside 0 to 3 make apply return null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores cid; globals is accepted but not kept.
        /// </summary>
        public QueryClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Same dispatch as RelationClosure3.apply. Example: closureid 0 with args (x) runs
        /// ResolveZero in env extended by XSymbol bound to x.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable v1 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
            // One case per id, each pairing its BindFrame with its Resolve.
            switch (closureid) {
                case 3: {
                    aux = BindFrameThree(args, env, globals);
                    // A successful bind adjoins the frame taken from aux's head to env.
                    if (((object)aux != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        { v1 = ResolveThree(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aux.getHead()))), globals); }
                    }
                    
                    break; }
                case 2: {
                    aux = BindFrameTwo(args, env, globals);
                    // Same success test for id 2.
                    if (((object)aux != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        { v1 = ResolveTwo(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aux.getHead()))), globals); }
                    }
                    
                    break; }
                case 1: {
                    aux = BindFrameOne(args, env, globals);
                    // Same success test for id 1.
                    if (((object)aux != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        { v1 = ResolveOne(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aux.getHead()))), globals); }
                    }
                    
                    break; }
                case 0: {
                    aux = BindFrameZero(args, env, globals);
                    // Same success test for id 0.
                    if (((object)aux != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        { v1 = ResolveZero(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aux.getHead()))), globals); }
                    }
                    
                    break; }
            }
            // Fallback only after a failed bind, never for an unknown id.
            if (((object)aux == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // CallXOperatorSymbol gets an empty stream, another symbol is returned as is, and
                // anything else throws.
                if (((object)exp == (object)SymbolCatalog.CallXOperatorSymbol)) {
                    { v1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    { v1 = exp; }
                }
                else {
                    // Raised for non-symbol exp values, including null.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
                
            }
            
            // Body result, fallback value, or null.
            return v1;
        }
        
        /// <summary>
        /// New QueryClosure4 with the same id over the given environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure4(this.closureid, env, null);
        }
    }
}
