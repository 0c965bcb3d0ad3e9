/*
 * Rewrites expressions using four rules, and closureid picks which rule an instance runs. Two
 * rules match a VbSubDeclKeyword form of exactly seven parts and rebuild it with a rewritten Body,
 * a Segment of two VbArg entries and a surrounding SeqKeyword form. The other two bind a single
 * expression, match its head as a call form and pass it, with a freshly built NewKeyword argument
 * list, to ChangeCallEventParams. apply runs a rule's Match…Args chain, which collects bindings in
 * a Frame, then adjoins that frame to the closure's environment and runs the matching Transform…
 * method. Deferred steps are built as GenericInternalFunction and GenericPromise objects and come
 * back through call(label); rule parts travel as environment variables named by SymbolTable2
 * entries.
 */
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
    /// <summary>
    /// A ClosureAtom that holds four rewrite rules. closureid chooses the rule apply runs, and the
    /// environment passed to the constructor is the one every successful match is adjoined to.
    /// </summary>
    [System.Serializable()]
    public class NumberProcedure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts only an argument list with exactly one element. An empty list, or one with a
        /// second element, gives the empty stream. The single element is then checked against the
        /// VbSubDeclKeyword pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkSubDeclArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The match starts from the empty PairFrame, and the bindings the pattern makes are
            // added to it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The double negation reads as "exp is not nil and exp.cdr is nil". For example, (x)
            // passes, while () and (x y) both fail.
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchBookmarkSubDeclExpression(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression is given VbSubDeclKeyword, and a null result means
        /// no match. A non-null result replaces exp and is cast to Compound. Its cdr, everything
        /// after its first element, goes to BindBookmarkSubDeclParts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBookmarkSubDeclExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword))!=null)
            {
                return BindBookmarkSubDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Binds the parts after the keyword, in order, to Modifiers, Type, MethodName, Args, Imps,
        /// Body and HandlesName. On success the frame itself is the result, and callers read it
        /// back with getHead() and a cast to Frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBookmarkSubDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length is checked once up front, so the seven car/cdr steps below cannot run
            // past the end of the list. A form with six or eight parts never matches.
            if(exp.Length()==7)
            {
                // Each addBinding result is assigned back to cframe, so every later binding is
                // added to the frame that already holds the earlier ones.
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Modifiers,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Type,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.MethodName,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Args,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Imps,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Body,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.HandlesName,exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Rebuilds a matched sub declaration. env must already hold the seven parts bound by
        /// BindBookmarkSubDeclParts, because every lookup below reads them. The result is
        /// SeqKeyword applied to one element: ChangeRubyEventParamsToWfcEvents, given a Segment of
        /// two VbArg entries and the rebuilt VbSubDeclKeyword form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransformBookmarkSubDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // EventArgsName has to be defined before Body is rebuilt, because the next statement
            // looks it up for its StringAppend argument. Its value comes from the shared
            // CachedCompounds.EventArgsName.
            env.defineVariable(SymbolTable2.EventArgsName, CachedCompounds.EventArgsName).forceAllSolutions();
            // Body is replaced by ChangeEventParam applied to four items. These are
            // GetEventNameAt(ZeroValue, Args, BookmarkName), VariantKeyword applied to an empty
            // list, StringAppend(EventArgsName, BookmarkSuffix) and the current Body. The current
            // Body is looked up as an argument, so the new value is computed from it before
            // setVariable stores the replacement.
            env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.ChangeEventParam).apply(env.lookupVariable(SymbolTable2.GetEventNameAt).apply(CachedCompounds.ZeroValue.crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(CachedCompounds.BookmarkName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolTable2.VariantKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolTable2.StringAppend).apply(env.lookupVariable(SymbolTable2.EventArgsName).crossCons(CachedCompounds.BookmarkSuffix.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals)).forceAllSolutions();
            // Each VbArg entry takes FALSE, a ConstructorKeyword form and a name. The first uses
            // NewEventSenderArg with CachedCompounds.EventSenderName, and the second uses
            // NewEventArgs with the EventArgsName defined above. The VbSubDeclKeyword form lists
            // the seven parts in the order they were bound, with Body holding the rewritten value.
            // Any change to the binding order in BindBookmarkSubDeclParts has to be mirrored here.
            return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(CachedCompounds.EventSenderName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolTable2.EventArgsName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
        }
        
        
        /// <summary>
        /// Uses the same one-element check as MatchBookmarkSubDeclArgs, but tests no pattern: the
        /// lone element is bound to Exp and the frame is returned. The shape of Exp is only
        /// examined later, inside BuildAddEventArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Exp,exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// NewParams is defined first, from BuildAddEventArgs, and then passed together with Exp to
        /// ChangeCallEventParams. When the head of Exp does not match the call form, NewParams is
        /// Compound.nil and ChangeCallEventParams still runs with that empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransformAddCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(SymbolTable2.NewParams, BuildAddEventArgs(env,globals)).forceAllSolutions();
            return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }
        
        
        /// <summary>
        /// Takes the head of the bound Exp and matches it as a call form with at least four parts
        /// after its keyword. On a match, only the first solution frame is adjoined to env, so any
        /// further frames the head matcher yields are not used. The result is NewKeyword applied to
        /// two items: a constructor of ClassicAddEventArgsTypeName and a ParamKeyword list of three
        /// evaluated parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAddEventArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Failure is detected by reference comparison with the shared KStream.theEmptyStream
            // object, which the failure branches of the matchers below return.
            if((matchResult=MatchAddCallExpression(head,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead());
                // EventCompoundSlot44 is built on first use as a one-element Compound holding
                // ClassicAddEventArgsTypeName, and is reused while it stays set.
                // NewRowBookmarkParam, ColParam and ValueParam are each passed to Eval with
                // env.optimize(), in that order. Their three results form the ParamKeyword list.
                return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot44??(CachedCompounds.EventCompoundSlot44=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedCompounds.ClassicAddEventArgsTypeName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.Eval).apply(env.lookupVariable(SymbolTable2.NewRowBookmarkParam).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.Eval).apply(env.lookupVariable(SymbolTable2.ColParam).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.Eval).apply(env.lookupVariable(SymbolTable2.ValueParam).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
            }
            else
            {
                // When there is no match, the result is the empty list Compound.nil rather than
                // the empty stream, so TransformAddCall still goes on to call
                // ChangeCallEventParams.
                matchResult=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        
        /// <summary>
        /// wfeCheckExpression is given no keyword here, and a null result gives the empty stream. A
        /// non-null result is cast to Compound and passed whole, head included, to
        /// MatchAddCallParts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddCallExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
            {
                return MatchAddCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp),cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Splits the form into head and tail. MatchAddCallHead matches the head. For each frame it
        /// yields, the deferred function with label 4 runs BindAddCallParams on the tail with that
        /// frame. Its state holds the tail, env and globals in that order, matching the casts in
        /// call. An empty compound fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchAddCallHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Binds the first four tail items to FunctionRef, NewRowBookmarkParam, ColParam and
        /// ValueParam, and any further items to Rest. For example, tail (f r c v) binds all four
        /// and leaves Rest an empty segment, while tail (f r c v x y) puts (x y) in Rest. With tail
        /// (f r c), the ValueParam check fails and the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.FunctionRef,exp.car));
                exp=exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Each step checks for nil before reading car, so a short tail stops at the first
            // missing item without touching later ones.
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.NewRowBookmarkParam,exp.car));
                exp=exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ColParam,exp.car));
                exp=exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ValueParam,exp.car));
                exp=exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp now holds whatever followed the fourth item, which may be Compound.nil.
            return BindAddCallRest(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Binds Rest to a SegmentAtom built from the remaining list and Compound.nil, then returns
        /// the extended frame. This step cannot fail, so an empty remainder still counts as a
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        
        /// <summary>
        /// The head may be either keyword. MatchAddCallSymbol is tried at once, and the
        /// FuncallKeyword check is wrapped as a GenericPromise with label 3 and interleaved with
        /// it, so both alternatives feed one result stream. The promise keeps the frame as it was
        /// on entry, so the second alternative starts from the same bindings as the first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddCallHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable keywordMatches=null;
            keywordMatches=MatchAddCallSymbol(exp,cframe,env,globals);
            return keywordMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, exp, savedFrame, env, globals));
        }
        
        
        /// <summary>
        /// Accepts exp when it equals FuncallKeyword by equalp, or when it is a typed expression
        /// whose inner expression does. A match adds no binding and returns the incoming frame as
        /// the single result. Anything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddFuncallSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp.equalp(SymbolTable2.FuncallKeyword)||exp.typedExpressionp()&&exp.getExpression().equalp(SymbolTable2.FuncallKeyword)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        
        
        /// <summary>
        /// Uses the same test as MatchAddFuncallSymbol, but against CallKeyword. It is the branch
        /// of MatchAddCallHead that runs first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddCallSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp.equalp(SymbolTable2.CallKeyword)||exp.typedExpressionp()&&exp.getExpression().equalp(SymbolTable2.CallKeyword)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        
        
        /// <summary>
        /// Uses the same one-element argument check as MatchBookmarkSubDeclArgs, and the lone
        /// element must then pass the VbSubDeclKeyword pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddSubDeclArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchAddSubDeclExpression(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Uses the same functor check as MatchBookmarkSubDeclExpression; only the binder it calls
        /// differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddSubDeclExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword))!=null)
            {
                return BindAddSubDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Makes the same seven bindings, in the same order and under the same exact-length rule,
        /// as BindBookmarkSubDeclParts. TransformAddSubDecl looks up all seven.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAddSubDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp.Length()==7)
            {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Modifiers,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Type,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.MethodName,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Args,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Imps,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Body,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.HandlesName,exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Works like TransformBookmarkSubDecl, but Body is rewritten three times before the
        /// declaration is rebuilt. Each setVariable reads the Body left by the step before, so the
        /// three ChangeEventParam calls apply in sequence to one accumulating value. Reordering
        /// them changes which Body each call receives. The returned expression has the same Seq,
        /// Segment and VbSubDeclKeyword shape as in TransformBookmarkSubDecl.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransformAddSubDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(SymbolTable2.EventArgsName, CachedCompounds.EventArgsName).forceAllSolutions();
            // In the first rewrite, GetEventNameAt gets ZeroValue, Args and NewRowBookmarkName.
            // VariantKeyword supplies the type item, and the name is EventArgsName joined with
            // NewRowBookmarkSuffix.
            env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.ChangeEventParam).apply(env.lookupVariable(SymbolTable2.GetEventNameAt).apply(CachedCompounds.ZeroValue.crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(CachedCompounds.NewRowBookmarkName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolTable2.VariantKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolTable2.StringAppend).apply(env.lookupVariable(SymbolTable2.EventArgsName).crossCons(CachedCompounds.NewRowBookmarkSuffix.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals)).forceAllSolutions();
            // The second rewrite works on the result of the first. GetEventNameAt gets OneValue,
            // Args and ColName, IntegerKeyword supplies the type item, and the name ends in
            // ColSuffix.
            env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.ChangeEventParam).apply(env.lookupVariable(SymbolTable2.GetEventNameAt).apply(CachedCompounds.OneValue.crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(CachedCompounds.ColName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolTable2.StringAppend).apply(env.lookupVariable(SymbolTable2.EventArgsName).crossCons(CachedCompounds.ColSuffix.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals)).forceAllSolutions();
            // The third rewrite works on the result of the second. GetEventNameAt gets TwoValue,
            // Args and ValueName, VariantKeyword supplies the type item again, and the name ends
            // in ValueSuffix.
            env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.ChangeEventParam).apply(env.lookupVariable(SymbolTable2.GetEventNameAt).apply(CachedCompounds.TwoValue.crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(CachedCompounds.ValueName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolTable2.VariantKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolTable2.StringAppend).apply(env.lookupVariable(SymbolTable2.EventArgsName).crossCons(CachedCompounds.ValueSuffix.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals)).forceAllSolutions();
            // Uses the same construction as in TransformBookmarkSubDecl. The VbSubDeclKeyword form
            // carries the Body left after all three rewrites.
            return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(CachedCompounds.EventSenderName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolTable2.EventArgsName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
        }
        
        
        /// <summary>
        /// Binds the single argument to Exp without testing its shape, as MatchAddCallArgs does.
        /// BuildBeforeUpdateEventArgs checks it later.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBeforeUpdateCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Exp,exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Takes the same two steps as TransformAddCall, with BuildBeforeUpdateEventArgs supplying
        /// NewParams. When the head does not match, ChangeCallEventParams still runs, with
        /// Compound.nil as NewParams.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransformBeforeUpdateCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(SymbolTable2.NewParams, BuildBeforeUpdateEventArgs(env,globals)).forceAllSolutions();
            return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.NewParams).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }
        
        
        /// <summary>
        /// Matches the head of Exp as a call form with at least two parts after its keyword, and
        /// uses only the first solution frame. From it, the method builds NewKeyword applied to a
        /// constructor of BeforeUpdateEventArgsTypeName and a ParamKeyword list holding only the
        /// evaluated CancelParam.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBeforeUpdateEventArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolTable2.Exp).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if((matchResult=MatchBeforeUpdateCallExpression(head,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead());
                // EventCompoundSlot45 is filled on first use, like EventCompoundSlot44, with a
                // one-element Compound of BeforeUpdateEventArgsTypeName. CancelParam is passed to
                // Eval together with env.optimize().
                return env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot45??(CachedCompounds.EventCompoundSlot45=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedCompounds.BeforeUpdateEventArgsTypeName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(env.lookupVariable(SymbolTable2.Eval).apply(env.lookupVariable(SymbolTable2.CancelParam).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
            }
            else
            {
                // With no match, the result is Compound.nil, so NewParams is bound to an empty
                // list.
                matchResult=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        
        /// <summary>
        /// Uses the same shape check as MatchAddCallExpression, leading to the before-update part
        /// matcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBeforeUpdateCallExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
            {
                return MatchBeforeUpdateCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp),cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Label 1 in call runs BindBeforeUpdateCallParams on the tail for each frame the head
        /// match yields. Its state holds the tail, env and globals in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBeforeUpdateCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchBeforeUpdateCallHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Needs a tail of at least two items. The first is bound to FunctionRef, the second to
        /// CancelParam, and the rest, possibly empty, to Rest. For example, tail (f c) leaves Rest
        /// empty, and tail (f) fails at the CancelParam check with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBeforeUpdateCallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.FunctionRef,exp.car));
                exp=exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.CancelParam,exp.car));
                exp=exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindBeforeUpdateCallRest(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Makes the same Rest binding as BindAddCallRest, and likewise cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBeforeUpdateCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        
        /// <summary>
        /// Uses the same interleave as MatchAddCallHead: the CallKeyword test runs now and the
        /// FuncallKeyword test is deferred as label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBeforeUpdateCallHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable keywordMatches=null;
            keywordMatches=MatchBeforeUpdateCallSymbol(exp,cframe,env,globals);
            return keywordMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, exp, savedFrame, env, globals));
        }
        
        
        /// <summary>
        /// Uses the same FuncallKeyword test as MatchAddFuncallSymbol. It is reached through label
        /// 0 in call and returns the frame the promise saved.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBeforeUpdateFuncallSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp.equalp(SymbolTable2.FuncallKeyword)||exp.typedExpressionp()&&exp.getExpression().equalp(SymbolTable2.FuncallKeyword)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        
        
        /// <summary>
        /// Uses the same CallKeyword test as MatchAddCallSymbol, and is the branch of
        /// MatchBeforeUpdateCallHead that runs first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBeforeUpdateCallSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp.equalp(SymbolTable2.CallKeyword)||exp.typedExpressionp()&&exp.getExpression().equalp(SymbolTable2.CallKeyword)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        
        /// <summary>
        /// Runs the deferred steps created in this class. The label picks the step, and state holds
        /// the extra arguments given to the function or promise, in order. Labels 5 and 2 come from
        /// apply, 4 and 1 from the part matchers, and 3 and 0 from the head matchers. Any other
        /// label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvalhere = null;
            switch(label)
            {
                case 5: 
                { 
                    // The head of arg is adjoined onto this closure's own env, and the result is
                    // stored in the static InternalFunction.addjoinresult before it goes to the
                    // transform. state[0] is globals, because apply builds this function with only
                    // globals as extra state.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); 
                    return TransformBookmarkSubDecl(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    
                }
                case 4: 
                { 
                    // arg is a frame produced by the head match, and the tail, env and globals
                    // come from state. Any change to the argument order where label 4 is built
                    // must be mirrored in these casts.
                    return BindAddCallParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    
                }
                case 3: 
                { 
                    // This is the promise for the FuncallKeyword alternative. Its state carries
                    // exp, the saved frame, env and globals, in that order.
                    return MatchAddFuncallSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    
                }
                case 2: 
                { 
                    // Label 2 follows the same adjoin-then-transform path as label 5, ending in
                    // TransformAddSubDecl.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); 
                    return TransformAddSubDecl(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    
                }
                case 1: 
                { 
                    // This is the before-update counterpart of label 4, with the same state layout
                    // of tail, env and globals.
                    return BindBeforeUpdateCallParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    
                }
                case 0: 
                { 
                    return MatchBeforeUpdateFuncallSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    
                }
            }
            return retvalhere;
        }
        
        
        /// <summary>
        /// Selects the rule apply runs. 3 runs the BookmarkSubDecl methods, 2 the AddCall methods,
        /// 1 the AddSubDecl methods and 0 the BeforeUpdateCall methods. getcopy carries this value
        /// into copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env goes to the ClosureAtom base, and that is the environment each match result is
        /// adjoined to.
        /// </summary>
        public NumberProcedure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){this.closureid = cid;}
        /// <summary>
        /// Runs the rule chosen by closureid on args. exp is compared by reference with
        /// SymbolTable2.CallXOperator. When exp is that operator, rules 3 and 1 return a stream
        /// that transforms every match frame, and a failed match returns the empty stream.
        /// Otherwise only the first frame is transformed. A failed match then returns exp itself if
        /// it is a SymbolAtom, and throws OutOfTheLanguageException for anything else.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvalhere = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult = null;
            // A closureid outside 0 to 3 matches no case, so fresult stays null. The failure
            // handling below then does not run, and apply returns null.
            switch(closureid)
            {
                
                case 3: 
                {
                    fresult = MatchBookmarkSubDeclArgs(args, env, globals);
                    if(fresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if(exp!=SymbolTable2.CallXOperator)
                        {
                            // On the eager path, only the first match frame is adjoined and
                            // transformed, at once.
                            retvalhere=TransformBookmarkSubDecl(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fresult.getHead()), globals);
                        }
                        else
                        {
                            // On the lazy path, flatmap with label 5 adjoins and transforms each
                            // frame the match yields, giving one result per solution.
                            retvalhere=fresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,globals));
                        }
                    }
                    break;
                }
                case 2: 
                {
                    fresult = MatchAddCallArgs(args, env, globals);
                    if(fresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The call rules have no lazy path: whatever exp is, only the first frame
                        // is transformed.
                        retvalhere=TransformAddCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fresult.getHead()), globals);
                    }
                    break;
                }
                case 1: 
                {
                    fresult = MatchAddSubDeclArgs(args, env, globals);
                    if(fresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if(exp!=SymbolTable2.CallXOperator)
                        {
                            retvalhere=TransformAddSubDecl(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fresult.getHead()), globals);
                        }
                        else
                        {
                            retvalhere=fresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,globals));
                        }
                    }
                    break;
                }
                case 0: 
                {
                    fresult = MatchBeforeUpdateCallArgs(args, env, globals);
                    if(fresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        retvalhere=TransformBeforeUpdateCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fresult.getHead()), globals);
                    }
                    break;
                }
            }
            // This is reached after any failed match. Every failure branch of the four Match…Args
            // chains returns theEmptyStream itself, which is what this reference test relies on.
            if(fresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if(exp==SymbolTable2.CallXOperator)
                {
                    retvalhere=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol that fits no rule passes through unchanged. For example, with
                    // closureid 0 and a two-element args list, MatchBeforeUpdateCallArgs fails,
                    // and a SymbolAtom exp is returned as it is.
                    if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        retvalhere=exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retvalhere;
        }
        
        
        /// <summary>
        /// Creates a new instance with the same closureid, bound to the given environment. It
        /// passes null for globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new NumberProcedure(closureid, env, null);
        }
    }
}
