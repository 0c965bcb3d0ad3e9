/*
 * Rewrites matched VB event-handler syntax trees into new trees, using one of four rewrites picked
 * by the closure id fixed at construction. Each rewrite takes the same path. A Match method checks
 * the shape of the argument list and binds its parts into a Frame, or returns the empty stream on
 * a mismatch. apply then adjoins that frame to the closure's environment. A Rewrite, Change or
 * Build method builds the output by looking up operator symbols in the environment and applying
 * them to cross-consed argument lists. Nested matches pass one Frame through successive Bind
 * steps, branching matches continue through flatmap callbacks that re-enter call with a numeric
 * label, and template compounds are cached lazily in static CachedCompounds slots shared by all
 * instances.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.CachedCompounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
    #region closure HashProcedure virtual class
    /// <summary>
    /// Serializable closure atom whose behaviour depends on closureid: 3 rewrites a cancel-event
    /// body, 2 rewrites a row-event call, 1 rewrites a Sub declaration's event parameters, and 0
    /// rewrites a row-validating body.
    /// </summary>
    [System.SerializableAttribute]
    public class HashProcedure: ClosureAtom
    {
        /// <summary>
        /// Selects the branch taken in apply; a value outside 0 to 3 enters none of the branches.
        /// </summary>
        public int closureid=0;
        /// <summary>
        /// The globals argument is not stored; only the environment goes to the base closure.
        /// </summary>
        public HashProcedure(int cid,Environment env,Globals globals):base(env) {
        closureid = cid; }
        /// <summary>
        /// Accepts exactly three arguments and binds them in order to EventParamName, Args and Body
        /// in a fresh frame. For example, (e args body) gives three bindings, while two or four
        /// arguments give the empty stream. The returned frame is the match result that apply
        /// adjoins.
        /// </summary>
        public Flowable MatchCancelEventArgs(Compound exp, Environment env, Globals globals)
        {
            Frame acc=PairFrame.nil;
            if ((exp.Length()==3))
            {
                acc=acc.addBinding(new Binding(SymbolTable2.EventParamName,((Sexp)exp.car)));
                exp=exp.cdr;
                acc=acc.addBinding(new Binding(SymbolTable2.Args,((Sexp)exp.car)));
                exp=exp.cdr;
                acc=acc.addBinding(new Binding(SymbolTable2.Body,((Sexp)exp.car)));
                exp=exp.cdr;
                return acc;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point for closure id 3, called after MatchCancelEventArgs has bound its frame into
        /// env.
        /// </summary>
        public Flowable RewriteCancelEvent(Environment env, Globals globals)
        {
            return RewriteCancelEventBody(env,globals);
        }
        public Flowable RewriteCancelEventBody(Environment env, Globals globals)
        {
            // The rewrite applies only when the first element of the bound Args is a segment; in
            // any other case the body is left unchanged.
            Sexp zztmp00=env.lookupVariable(SymbolTable2.Args).getHead();
            Flowable mret00=null;
            Frame newframe00=PairFrame.nil;
            // Matching starts from an empty frame, so on success the frame holds only F1, Type1
            // and Cancel.
            if (((mret00=MatchCancelSegment(zztmp00,newframe00,env,globals))!=KStream.theEmptyStream))
            {
                env=env.adjoin(((Frame)mret00.getHead()));
                return BuildCancelEventBody(env,globals);
            }
            else
            {
                // On a failed match an empty frame is adjoined and the original Body is returned
                // unchanged, so a handler without the expected single parameter passes through as
                // it is.
                mret00=PairFrame.nil;
                env=env.adjoin(((Frame)mret00.getHead()));
                return env.lookupVariable(SymbolTable2.Body);
            }
        }
        /// <summary>
        /// Builds a segment of three forms: a declaration of the Cancel parameter, the original
        /// Body, and then a conditional cancel-edit call on the same Cancel name.
        /// </summary>
        public Flowable BuildCancelEventBody(Environment env, Globals globals)
        {
            // Emits a different-behaviour notice first. forceAllSolutions makes the lazy result
            // run now, because its value is thrown away. The template compound is built on first
            // use and then reused from its static slot.
            env.lookupVariable(SymbolTable2.LogDifferentBehaviorEwi).apply(CachedCompounds.EventCompoundSlot11!=null?CachedCompounds.EventCompoundSlot11:(CachedCompounds.EventCompoundSlot11=new Compound(((Sexp)CachedCompounds.UnboundAddDataName),((Compound)Compound.nil))),null,globals).forceAllSolutions();
            return env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.DeclareCancelParam).apply(env.lookupVariable(SymbolTable2.Cancel).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.CallCancelEditIfCancelParam).apply(env.lookupVariable(SymbolTable2.Cancel).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(((Flowable)Compound.nil)))),null,globals);
        }
        /// <summary>
        /// Only a SegmentAtom qualifies; its contents must hold exactly one VbArg.
        /// </summary>
        public Flowable MatchCancelSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return MatchSingleCancelArg(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSingleCancelArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // True only for a one-element list, meaning a non-empty list with a nil tail: (a)
            // passes, while () and (a b) give the empty stream.
            if ((!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))))
            {
                return MatchCancelVbArg(exp.car,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchCancelVbArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives back the expression when its functor is VbArgKeyword
            // and null otherwise; exp is reassigned so the cast below works on the checked form.
            if ((((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.VbArgKeyword)))!=null))
            {
                return BindCancelVbArg(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindCancelVbArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A VbArg must carry exactly three fields, bound in order to F1, Type1 and Cancel on
            // top of the incoming frame. Of these, BuildCancelEventBody reads only Cancel.
            if ((exp.Length()==3))
            {
                cframe=cframe.addBinding(new Binding(SymbolTable2.F1,((Sexp)exp.car)));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.Type1,((Sexp)exp.car)));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.Cancel,((Sexp)exp.car)));
                exp=exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Closure id 2 accepts exactly one argument and binds it to Exp.
        /// </summary>
        public Flowable MatchRowEventCallArgs(Compound exp, Environment env, Globals globals)
        {
            Frame acc=PairFrame.nil;
            if ((!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))))
            {
                acc=acc.addBinding(new Binding(SymbolTable2.Exp,((Sexp)exp.car)));
                return acc;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ChangeRowEventCall(Environment env, Globals globals)
        {
            // Defines ColArgs in the adjoined environment as a new-expression of the row
            // event-args type with an empty parameter list. It must be defined before the next
            // statement reads it back.
            env.defineVariable(SymbolTable2.ColArgs,env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot28!=null?CachedCompounds.EventCompoundSlot28:(CachedCompounds.EventCompoundSlot28=new Compound(((Sexp)CachedCompounds.RowEventArgsTypeName),((Compound)Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(((Compound)Compound.nil),null,globals).crossCons(((Flowable)Compound.nil))),null,globals)).forceAllSolutions();
            // Passes the original expression and the new ColArgs to ChangeCallEventParams and
            // returns its result.
            return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.ColArgs).crossCons(((Flowable)Compound.nil))),null,globals);
        }
        public Flowable MatchSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires a VbSubDeclKeyword form; its fields come after the keyword.
            if ((((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.VbSubDeclKeyword)))!=null))
            {
                return BindSubDecl(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSubDecl(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly seven fields are expected, bound in order to Modifiers, Type, MethodName,
            // Args, Imps, Body and HandlesName; any other count fails the match.
            if ((exp.Length()==7))
            {
                cframe=cframe.addBinding(new Binding(SymbolTable2.Modifiers,((Sexp)exp.car)));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.Type,((Sexp)exp.car)));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.MethodName,((Sexp)exp.car)));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.Args,((Sexp)exp.car)));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.Imps,((Sexp)exp.car)));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.Body,((Sexp)exp.car)));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.HandlesName,((Sexp)exp.car)));
                exp=exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Closure id 1 requires a single argument, which must be a Sub declaration; the frame
        /// starts empty.
        /// </summary>
        public Flowable MatchSubDeclArgs(Compound exp, Environment env, Globals globals)
        {
            Frame acc=PairFrame.nil;
            if ((!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))))
            {
                return MatchSubDecl(exp.car,acc,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ChangeSubDeclParams(Environment env, Globals globals)
        {
            // Replaces Body with a sequence built from the parameter-correction result, where
            // crossAppend onto nil splices that result into Seq's arguments. setVariable updates
            // the existing binding, so the declaration built in the next statement uses the
            // corrected body.
            env.setVariable(SymbolTable2.Body,env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.RubyEventRowValidatingParameterCorrection).apply(((Sexp)CachedCompounds.EventArgsName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(((Flowable)Compound.nil)))),null,globals).crossAppend(((Flowable)Compound.nil)),null,globals)).forceAllSolutions();
            // Returns a sequence around one call to ChangeRubyEventParamsToWfcEvents. That call
            // receives a segment of two VbArg forms (sender and event-args, each flagged FALSE
            // with a constructor type) and the Sub declaration rebuilt from its seven bound
            // fields.
            return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(((Sexp)CachedCompounds.EventSenderName).crossCons(((Flowable)Compound.nil)))),null,globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(((Sexp)CachedCompounds.EventArgsName).crossCons(((Flowable)Compound.nil)))),null,globals).crossCons(((Flowable)Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons(((Flowable)Compound.nil)))))))),null,globals).crossCons(((Flowable)Compound.nil))),null,globals).crossCons(((Flowable)Compound.nil)),null,globals);
        }
        /// <summary>
        /// Closure id 0 uses the same three-argument shape as the cancel-event match, binding
        /// EventParamName, Args and Body.
        /// </summary>
        public Flowable MatchRowValidatingArgs(Compound exp, Environment env, Globals globals)
        {
            Frame acc=PairFrame.nil;
            if ((exp.Length()==3))
            {
                acc=acc.addBinding(new Binding(SymbolTable2.EventParamName,((Sexp)exp.car)));
                exp=exp.cdr;
                acc=acc.addBinding(new Binding(SymbolTable2.Args,((Sexp)exp.car)));
                exp=exp.cdr;
                acc=acc.addBinding(new Binding(SymbolTable2.Body,((Sexp)exp.car)));
                exp=exp.cdr;
                return acc;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable RewriteRowValidating(Environment env, Globals globals)
        {
            return RewriteRowValidatingBody(env,globals);
        }
        /// <summary>
        /// Works like RewriteCancelEventBody, except that the segment must hold a row-buffer
        /// argument followed by a bookmark argument.
        /// </summary>
        public Flowable RewriteRowValidatingBody(Environment env, Globals globals)
        {
            Sexp zztmp00=env.lookupVariable(SymbolTable2.Args).getHead();
            Flowable mret00=null;
            Frame newframe00=PairFrame.nil;
            if (((mret00=MatchRowSegment(zztmp00,newframe00,env,globals))!=KStream.theEmptyStream))
            {
                env=env.adjoin(((Frame)mret00.getHead()));
                return BuildRowValidatingBody(env,globals);
            }
            else
            {
                // When the match fails, Body is returned unchanged.
                mret00=PairFrame.nil;
                env=env.adjoin(((Frame)mret00.getHead()));
                return env.lookupVariable(SymbolTable2.Body);
            }
        }
        public Flowable BuildRowValidatingBody(Environment env, Globals globals)
        {
            // Emits the same different-behaviour notice as the cancel rewrite, reusing the shared
            // cached template.
            env.lookupVariable(SymbolTable2.LogDifferentBehaviorEwi).apply(CachedCompounds.EventCompoundSlot11!=null?CachedCompounds.EventCompoundSlot11:(CachedCompounds.EventCompoundSlot11=new Compound(((Sexp)CachedCompounds.UnboundAddDataName),((Compound)Compound.nil))),null,globals).forceAllSolutions();
            // Builds a segment of three forms. First it defines RowBuffer as the grid-row type
            // with a Nothing initial value. Next it defines NewRowBookmark with the same type, set
            // to RowBuffer. Last it runs Body in a sequence, but only if NewRowBookmark is not
            // Nothing and its Equals call on the cached RowBufName identifier returns false.
            return env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.RowBuffer).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot14!=null?CachedCompounds.EventCompoundSlot14:(CachedCompounds.EventCompoundSlot14=new Compound(((Sexp)CachedCompounds.DataGridViewRowTypeName),((Compound)Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolTable2.NothingKeyword).apply(((Compound)Compound.nil),null,globals).crossCons(((Flowable)Compound.nil)))),null,globals).crossCons(env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.NewRowBookmark).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot14!=null?CachedCompounds.EventCompoundSlot14:(CachedCompounds.EventCompoundSlot14=new Compound(((Sexp)CachedCompounds.DataGridViewRowTypeName),((Compound)Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.RowBuffer).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(((Flowable)Compound.nil)))),null,globals).crossCons(env.lookupVariable(SymbolTable2.IfKeyword).apply(env.lookupVariable(SymbolTable2.AndAlsoKeyword).apply(env.lookupVariable(SymbolTable2.NotKeyword).apply(env.lookupVariable(SymbolTable2.VbIsNothingKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewRowBookmark).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.NothingKeyword).apply(((Compound)Compound.nil),null,globals).crossCons(((Flowable)Compound.nil))),null,globals).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.NotKeyword).apply(env.lookupVariable(SymbolTable2.FuncallKeyword).apply(env.lookupVariable(SymbolTable2.DotKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewRowBookmark).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(CachedCompounds.EventCompoundSlot10!=null?CachedCompounds.EventCompoundSlot10:(CachedCompounds.EventCompoundSlot10=new Compound(((Sexp)CachedCompounds.EqualsName),((Compound)Compound.nil))),null,globals).crossCons(((Flowable)Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(CachedCompounds.EventCompoundSlot09!=null?CachedCompounds.EventCompoundSlot09:(CachedCompounds.EventCompoundSlot09=new Compound(((Sexp)CachedCompounds.RowBufName),((Compound)Compound.nil))),null,globals).crossCons(((Flowable)Compound.nil))),null,globals).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(((Flowable)Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.Body).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(((Flowable)Compound.nil))),null,globals).crossCons(((Flowable)Compound.nil)))),null,globals);
        }
        /// <summary>
        /// A SegmentAtom is required, and its list is matched as two VbArgs.
        /// </summary>
        public Flowable MatchRowSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return MatchRowBufferArgs(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchRowBufferArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first element binds F1, Type1 and RowBuffer. flatmap then hands each resulting
            // frame to call with label 0, along with the rest of the list, env and globals, and
            // there exactly one more VbArg must follow. For (vbarg a T buf) (vbarg b U bm) the
            // final frame binds F1, Type1, RowBuffer, F2, Type2 and NewRowBookmark.
            if ((!(exp==Compound.nil)))
            {
                return MatchRowBufferVbArg(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSingleBookmarkArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Reached through call label 0; the remaining tail must be a single element.
            if ((!((exp==Compound.nil)||(!(exp.cdr==Compound.nil)))))
            {
                return MatchBookmarkVbArg(exp.car,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchBookmarkVbArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.VbArgKeyword)))!=null))
            {
                return BindBookmarkVbArg(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindBookmarkVbArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Adds F2, Type2 and NewRowBookmark to the frame that already holds the row-buffer
            // bindings; any other field count fails the match.
            if ((exp.Length()==3))
            {
                cframe=cframe.addBinding(new Binding(SymbolTable2.F2,((Sexp)exp.car)));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.Type2,((Sexp)exp.car)));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.NewRowBookmark,((Sexp)exp.car)));
                exp=exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Performs the same VbArg functor check as MatchCancelVbArg, but leads on to the
        /// row-buffer bindings.
        /// </summary>
        public Flowable MatchRowBufferVbArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.VbArgKeyword)))!=null))
            {
                return BindRowBufferVbArg(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindRowBufferVbArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the first VbArg's three fields as F1, Type1 and RowBuffer.
            if ((exp.Length()==3))
            {
                cframe=cframe.addBinding(new Binding(SymbolTable2.F1,((Sexp)exp.car)));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.Type1,((Sexp)exp.car)));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.RowBuffer,((Sexp)exp.car)));
                exp=exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Dispatches on closureid to one match-and-rewrite pair, and a successful match returns
        /// its rewrite at once. When the selected match fails, the fallback at the end depends on
        /// exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret=null;
            Flowable mret00=null;
            if (closureid == 3)
            {

            if ((((mret00=MatchCancelEventArgs(args,env,globals))!=KStream.theEmptyStream)))
            {
                return RewriteCancelEvent(env.adjoin(((Frame)mret00.getHead())),globals);
            }
            }
            if (closureid == 2)
            {

            if ((((mret00=MatchRowEventCallArgs(args,env,globals))!=KStream.theEmptyStream)))
            {
                return ChangeRowEventCall(env.adjoin(((Frame)mret00.getHead())),globals);
            }
            }
            if (closureid == 1)
            {

            if ((((mret00=MatchSubDeclArgs(args,env,globals))!=KStream.theEmptyStream)))
            {
                // Outside a CallXOperator context the first matched frame is rewritten directly;
                // inside that context each matched frame is rewritten through call label 1.
                if ((!(exp==SymbolTable2.CallXOperator)))
                {
                    return ChangeSubDeclParams(env.adjoin(((Frame)mret00.getHead())),globals);
                }
                else
                {
                    return mret00.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));
                }
            }
            }
            if (closureid == 0)
            {

            if ((((mret00=MatchRowValidatingArgs(args,env,globals))!=KStream.theEmptyStream)))
            {
                return RewriteRowValidating(env.adjoin(((Frame)mret00.getHead())),globals);
            }
            }
            // After a failed match, the result is the empty stream when exp is CallXOperator, and
            // exp itself when it is any other symbol; any non-symbol exp throws.
            if ((mret00==KStream.theEmptyStream))
            {
                if ((exp==SymbolTable2.CallXOperator))
                {
                    return KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom))
                {
                    return exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }
        /// <summary>
        /// Continuation entry for GenericInternalFunction. Label 1 finishes a Sub-declaration
        /// rewrite for one frame, label 0 goes on to match the bookmark argument after the row
        /// buffer, and any other label returns null.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg)
        {
            Flowable ret=null;
            switch(label) {
                // Adjoins the frame to the closure's own env rather than one from state, and keeps
                // the result in the static InternalFunction.addjoinresult.
                case 1 :InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead())); return ChangeSubDeclParams(InternalFunction.addjoinresult,((Globals)state[0]));
                case 0 :return MatchSingleBookmarkArg(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
            }
            return ret;
        }
        /// <summary>
        /// A copy keeps the closure id but takes the given environment; globals is passed as null,
        /// which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new HashProcedure(this.closureid,env,null);
        }
    }
    #endregion closure HashProcedure virtual class
}
