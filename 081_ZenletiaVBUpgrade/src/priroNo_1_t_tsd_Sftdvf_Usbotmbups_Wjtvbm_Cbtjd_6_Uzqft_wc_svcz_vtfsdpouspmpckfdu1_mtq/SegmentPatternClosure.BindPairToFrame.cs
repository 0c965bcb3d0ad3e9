/*
 * Matches argument lists against small fixed shapes and builds nested output forms from the values
 * bound by those matches. Each binder starts from a given or empty frame and, when the input has
 * the right shape, returns that frame extended with a binding for EventName (and
 * HandlerDescription for two-element input); otherwise it returns KStream.theEmptyStream to signal
 * no match. The builders look up operators in env, apply them to argument lists ending in
 * Compound.nil, and read back EventName and HandlerDescription, the names the binders bind.
 * BuildPipeline and EvaluateGuard share the cached one-element compounds in CachedConstants slots
 * 04, 05 and 27, each created on first use and reused after that.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu1_mtq {
    public partial class SegmentPatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Binds a two-element list to EventName and HandlerDescription on top of cframe. For input
        /// (a b) the result is cframe plus EventName = a and HandlerDescription = b. For (a) or (a
        /// b c) the length test fails and the empty stream comes back, which callers can tell apart
        /// from a frame. It does the same work as BindPairArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Length() is checked before any car is read, so the code never reaches past the end
            // of a short list.
            if (exp.Length() == 2) {
                // addBinding returns the extended frame, and the method keeps using that result.
                // The bindings therefore build up only if cframe is reassigned at each step.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PredefinedSymbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                
                exp = exp.cdr;
                // At this point exp has been moved one step along, so exp.car is the second
                // element of the original list.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PredefinedSymbols.HandlerDescription, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                
                exp = exp.cdr;
                // The frame is returned as the Flowable result, so a successful match hands its
                // bindings to the caller as the value.
                return cframe;
            }
            else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds the output for a matched event. The outer form is a segment whose two arguments
        /// are an If form and a blank-line form. The If form is guarded by eventNotNothing, and its
        /// body is a sequence holding one call without parentheses. That call is built from the
        /// identifier in slot 04 and a parameter list. The parameter list joins the identifier in
        /// slot 05 and the EventName identifier with a dot, and adds a New of a user type. The user
        /// type name is ClassName, DotSeparator, EventName and EventHandlerName appended together,
        /// and it takes a parameter whose identifier is AddressOfHandleText appended to EventName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Every operator is fetched from env when this method runs, so a different env can
            // change how each part is built.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(PredefinedSymbols.SegmentSymbol);
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifStatement = env.lookupVariable(PredefinedSymbols.IfKeyword);
            
            // Builds the guard as Not(Is(Id(EventName appended to CachedConstants.EventName),
            // Nothing())). StringAppend receives the bound EventName value first and the cached
            // constant second, and the result becomes a single-argument list for Id.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eventNotNothing = env.lookupVariable(PredefinedSymbols.NotKeyword).apply(env.lookupVariable(PredefinedSymbols.IsKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.StringAppend).apply(env.lookupVariable(PredefinedSymbols.EventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.EventName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.NothingKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sequence = env.lookupVariable(PredefinedSymbols.SeqKeyword);
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callNoParen = env.lookupVariable(PredefinedSymbols.CallNoParenKeyword);
            
            // addHandlerId and controlId both look up the same IdKeyword variable. They are
            // separate locals only so each use in the nested expression has its own name.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable addHandlerId = env.lookupVariable(PredefinedSymbols.IdKeyword);
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable param = env.lookupVariable(PredefinedSymbols.ParamKeyword);
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(PredefinedSymbols.DotKeyword);
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlId = env.lookupVariable(PredefinedSymbols.IdKeyword);
            
            // blankLine is applied to the compound in slot 27, a one-element list holding
            // CachedConstants.OneValue.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable blankLine = env.lookupVariable(PredefinedSymbols.BlankLineKeyword);
            // The slot 04, 05 and 27 compounds are created the first time one of them is found
            // null. After that every call to this method or to EvaluateGuard reuses the same
            // objects and does not allocate new ones. Each crossCons chain ends in Compound.nil,
            // so every operator receives a proper list of its arguments, in the order they appear
            // in the expression.
            return segment.apply(ifStatement.apply(eventNotNothing.crossCons(sequence.apply(callNoParen.apply(addHandlerId.apply((CachedConstants.ReservedCompoundSlot04 == null ? (CachedConstants.ReservedCompoundSlot04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.AddHandlerName), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) : CachedConstants.ReservedCompoundSlot04), null, globals).crossCons(param.apply(dot.apply(controlId.apply((CachedConstants.ReservedCompoundSlot05 == null ? (CachedConstants.ReservedCompoundSlot05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CtlName), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) : CachedConstants.ReservedCompoundSlot05), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.EventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.NewKeyword).apply(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply(env.lookupVariable(PredefinedSymbols.StringAppend).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.DotSeparator).crossCons(env.lookupVariable(PredefinedSymbols.EventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.EventHandlerName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.AddressOfHandleText).crossCons(env.lookupVariable(PredefinedSymbols.EventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(blankLine.apply((CachedConstants.ReservedCompoundSlot27 == null ? (CachedConstants.ReservedCompoundSlot27 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.OneValue), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) : CachedConstants.ReservedCompoundSlot27), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Succeeds only for a list of exactly one element, such as (a), and returns a new frame
        /// holding only EventName = a. An empty list and (a b) both give the empty stream. It does
        /// the same work as BindSingleValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame starts from PairFrame.nil, so the result carries no bindings from earlier
            // matches.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            // Checking for nil first means exp.cdr is never read on an empty list. The cdr test
            // then rules out lists longer than one element.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PredefinedSymbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Like BuildPipeline, but first asks DoesItMap about the bound EventName. If the head of
        /// that result is Globals.FALSE, it returns Globals.TRUE and builds nothing. Otherwise it
        /// builds the same segment shape with three changes: GetMappedName(EventName) is used in
        /// the guard, the dot access and the AddressOfHandleText parameter, and the user type comes
        /// from GetHandlerType(EventName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The test compares getHead() with Globals.FALSE by reference, so only that exact
            // object selects the TRUE branch. Any other head value leads to the full build.
            return ((env.lookupVariable(PredefinedSymbols.DoesItMap).apply(env.lookupVariable(PredefinedSymbols.EventName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply(env.lookupVariable(PredefinedSymbols.IfKeyword).apply(env.lookupVariable(PredefinedSymbols.NotKeyword).apply(env.lookupVariable(PredefinedSymbols.IsKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.StringAppend).apply(env.lookupVariable(PredefinedSymbols.GetMappedName).apply(env.lookupVariable(PredefinedSymbols.EventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.EventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.NothingKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.CallNoParenKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot04 == null ? (CachedConstants.ReservedCompoundSlot04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.AddHandlerName), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) : CachedConstants.ReservedCompoundSlot04), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.DotKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot05 == null ? (CachedConstants.ReservedCompoundSlot05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CtlName), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) : CachedConstants.ReservedCompoundSlot05), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.GetMappedName).apply(env.lookupVariable(PredefinedSymbols.EventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.NewKeyword).apply(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply(env.lookupVariable(PredefinedSymbols.GetHandlerType).apply(env.lookupVariable(PredefinedSymbols.EventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.AddressOfHandleText).crossCons(env.lookupVariable(PredefinedSymbols.GetMappedName).apply(env.lookupVariable(PredefinedSymbols.EventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 == null ? (CachedConstants.ReservedCompoundSlot27 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.OneValue), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) : CachedConstants.ReservedCompoundSlot27), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        /// <summary>
        /// Accepts only a one-element list and passes its single element on to
        /// BindWellFormedArgument with an empty starting frame. Any other length gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            // Only exp.car is passed on. The single element is expected to be itself a compound
            // form, which the next step checks.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return BindWellFormedArgument(exp.car, cframe, env, globals);
            }
            else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes exp to WfeHelper.wfeFunctorCheckExpression with the EPair symbol. When the helper
        /// returns a value that is not null, the arguments that follow the head of that value are
        /// bound through BindPairArguments. When it returns null, the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWellFormedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The helper's result replaces exp, so the cast and the cdr on the next line act on
            // what the helper returned, not on the original argument.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)) {
                // Taking cdr drops the first element of the checked compound and leaves the
                // argument list. A form of EPair with two arguments therefore arrives at
                // BindPairArguments as a two-element list.
                return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// For a list of exactly two elements, such as (e d), returns cframe extended with
        /// EventName = e and HandlerDescription = d. Any other length gives the empty stream. This
        /// is the last step of the BindFirstArgument chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A length of 2 guarantees that both car reads below find an element.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PredefinedSymbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PredefinedSymbols.HandlerDescription, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                
                exp = exp.cdr;
                return cframe;
            }
            else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds an Event form with three arguments: a Public form with no arguments, OpenBracket
        /// + EventName + CloseBracket appended into one value, and a UserType whose name is
        /// HandlerDescription followed by HandlerName. For it to work, env must resolve both
        /// EventName and HandlerDescription, which only the two-element binders supply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Unlike the other builders, this one passes Compound.nil directly to the Public
            // operator instead of a cached compound.
            return env.lookupVariable(PredefinedSymbols.EventKeyword).apply(env.lookupVariable(PredefinedSymbols.PublicKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.OpenBracket).crossCons(env.lookupVariable(PredefinedSymbols.EventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CloseBracket).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply(env.lookupVariable(PredefinedSymbols.StringAppend).apply(env.lookupVariable(PredefinedSymbols.HandlerDescription).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.HandlerName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Binds a one-element list (a) to EventName = a in a fresh frame. Empty or longer input
        /// gives the empty stream, the same outcome as BindSingleArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            // The same nil-then-cdr test as BindSingleArgument accepts exactly one element and
            // rejects both an empty list and a list with two or more elements.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PredefinedSymbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
