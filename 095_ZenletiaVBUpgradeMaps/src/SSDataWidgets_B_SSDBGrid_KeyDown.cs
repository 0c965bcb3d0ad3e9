/*
 * Three closures rewrite a grid event reference into a descriptor list, each for one event. In
 * each class, apply binds the incoming arguments under KindSymbol and hands the new environment to
 * a Run…Binding method, which reads the head expression bound there. That expression is tested
 * first against a bare event-declaration form and then against a bare event-call form. The first
 * form that matches decides which quoted list is passed to the function bound to ListSymbol, and
 * that call's result is returned. If neither form matches, Compound.nil is returned. No state is
 * shared beyond the environment each closure captures at construction.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure that maps the KeyDown event. The declaration form becomes a migration descriptor
    /// with the Windows Forms key event types, and the call form becomes a call descriptor.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDBGrid_KeyDown:ClosureAtom
    {
        /// <summary>
        /// The captured environment is stored by the base class and later used as this.env when
        /// apply binds its arguments.
        /// </summary>
        public SSDataWidgets_B_SSDBGrid_KeyDown(Environment env):base(env)
        {}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env=null;
            // mmpat binds args to KindSymbol on top of the captured environment, so
            // RunKeyDownBinding can look the expression up by that symbol and not through the raw
            // argument list.
            env=MUtils.mmpat(SymbolCatalog.KindSymbol,args,this.env);
            return
                RunKeyDownBinding(env,globals);
        }
        /// <summary>
        /// Tries the declaration pattern before the call pattern; whichever matches first picks the
        /// descriptor. Each matcher returns KStream.theEmptyStream on failure, so comparing against
        /// that sentinel is the only success test.
        /// </summary>
        public Flowable RunKeyDownBinding(Environment env, Globals globals)
        {
            // Only the head of the KindSymbol binding is matched; any later elements of that
            // binding are ignored.
            Sexp code=env.lookupVariable(SymbolCatalog.KindSymbol).getHead();
            Flowable matchResult=null;
            // Matching starts from PairFrame.nil, so a successful match adds no bindings beyond
            // what the matchers place in this frame.
            Frame cframe=PairFrame.nil;
            if(!(((matchResult=MatchPrimaryKeyDown(code,cframe,env,globals)) == KStream.theEmptyStream)))
            {
                // The head of the match result is cast to a Frame and adjoined, so the ListSymbol
                // lookup below runs in an environment that includes the match bindings.
                env=env.adjoin((Frame)matchResult.getHead());
                // The nested crossCons calls chain the quoted atoms into a list ending in
                // Compound.nil, in the order written: migration function, event name, event-args
                // type, handler type, correction. Quoting keeps each element from being evaluated
                // when the list function is applied.
                return
                    env.lookupVariable(SymbolCatalog.ListSymbol).apply(new QuotedAtom(SymbolCatalog.DefaultEventMigrationFun).crossCons(new QuotedAtom(new StringAtom("KeyDown")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.KeyEventArgs")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.KeyEventHandler")).crossCons(new QuotedAtom(SymbolCatalog.EventKeyUpDownCorrection).crossCons(Compound.nil))))),null,globals);
            }
            else
            {
                // Reached only when the declaration pattern failed; the same empty starting frame
                // is reused for the call pattern.
                if(!(((matchResult=MatchFallbackKeyDown(code,cframe,env,globals)) == KStream.theEmptyStream)))
                {
                    env=env.adjoin((Frame)matchResult.getHead());
                    // The call descriptor is shorter than the declaration one, holding only the
                    // call function, the event name and the default call correction.
                    return
                        env.lookupVariable(SymbolCatalog.ListSymbol).apply(new QuotedAtom(SymbolCatalog.DefaultCallEventFun).crossCons(new QuotedAtom(new StringAtom("KeyDown")).crossCons(new QuotedAtom(SymbolCatalog.CallEventDefaultCorrection).crossCons(Compound.nil))),null,globals);
                }
                else
                {
                    // Neither pattern matched, so Compound.nil is returned and the caller gets an
                    // empty list, not an error.
                    matchResult=PairFrame.nil;
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// A non-null result from the functor check is treated as a compound whose cdr holds
        /// whatever follows the call marker. That remainder goes to EndFallbackKeyDownMatch.
        /// </summary>
        public Flowable MatchFallbackKeyDown(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ApplyEventCallMarker)) != null)
            {
                return
                    EndFallbackKeyDownMatch(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return
                    KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when nothing follows the functor. For example, (call-marker) yields
        /// cframe, while (call-marker x) yields the empty stream, so extra arguments make the
        /// fallback fail.
        /// </summary>
        public Flowable EndFallbackKeyDownMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return
                    cframe;
            }
            else
            {
                return
                    KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as MatchFallbackKeyDown but keyed on the declaration marker, so it recognises
        /// the form that gets the full migration descriptor.
        /// </summary>
        public Flowable MatchPrimaryKeyDown(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ApplyEventDeclMarker)) != null)
            {
                return
                    EndPrimaryKeyDownMatch(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return
                    KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only an empty remainder after the declaration marker and returns the unchanged
        /// starting frame as the success value.
        /// </summary>
        public Flowable EndPrimaryKeyDownMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return
                    cframe;
            }
            else
            {
                return
                    KStream.theEmptyStream;
            }
        }
    }

    /// <summary>
    /// Closure that maps a column-properties initialisation event onto InitializeLayout; its flow
    /// matches the KeyDown closure step for step.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDBGrid_InitColumnProps:ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_InitColumnProps(Environment env):base(env)
        {}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env=null;
            env=MUtils.mmpat(SymbolCatalog.KindSymbol,args,this.env);
            return
                RunInitColumnPropsBinding(env,globals);
        }
        /// <summary>
        /// The declaration pattern is tried before the call pattern, so a bare declaration form
        /// never reaches the call branch.
        /// </summary>
        public Flowable RunInitColumnPropsBinding(Environment env, Globals globals)
        {
            Sexp code=env.lookupVariable(SymbolCatalog.KindSymbol).getHead();
            Flowable matchResult=null;
            Frame cframe=PairFrame.nil;
            if(!(((matchResult=MatchPrimaryInitLayout(code,cframe,env,globals)) == KStream.theEmptyStream)))
            {
                env=env.adjoin((Frame)matchResult.getHead());
                // Uses DefaultEventMigrationFunNew, and its list carries six elements where the
                // KeyDown list has five: an "object" entry sits between the event name and the
                // event-args type. The last element is EventCorrectionLeaveSameArgs.
                return
                    env.lookupVariable(SymbolCatalog.ListSymbol).apply(new QuotedAtom(SymbolCatalog.DefaultEventMigrationFunNew).crossCons(new QuotedAtom(new StringAtom("InitializeLayout")).crossCons(new QuotedAtom(new StringAtom("object")).crossCons(new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs")).crossCons(new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler")).crossCons(new QuotedAtom(SymbolCatalog.EventCorrectionLeaveSameArgs).crossCons(Compound.nil)))))),null,globals);
            }
            else
            {
                if(!(((matchResult=MatchFallbackInitLayout(code,cframe,env,globals)) == KStream.theEmptyStream)))
                {
                    env=env.adjoin((Frame)matchResult.getHead());
                    // The call branch uses CallEventInitColumnPropsCorrection here, not the
                    // default call correction used by the other two closures.
                    return
                        env.lookupVariable(SymbolCatalog.ListSymbol).apply(new QuotedAtom(SymbolCatalog.DefaultCallEventFun).crossCons(new QuotedAtom(new StringAtom("InitializeLayout")).crossCons(new QuotedAtom(SymbolCatalog.CallEventInitColumnPropsCorrection).crossCons(Compound.nil))),null,globals);
                }
                else
                {
                    matchResult=PairFrame.nil;
                    // Compound.nil is the result whenever the head expression matches neither bare
                    // form.
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// Fails with the empty stream unless the functor check against the call marker returns a
        /// non-null compound.
        /// </summary>
        public Flowable MatchFallbackInitLayout(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ApplyEventCallMarker)) != null)
            {
                return
                    EndFallbackInitLayoutMatch(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return
                    KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Success returns cframe itself, which is still PairFrame.nil at this point; any trailing
        /// element fails the match.
        /// </summary>
        public Flowable EndFallbackInitLayoutMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return
                    cframe;
            }
            else
            {
                return
                    KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Recognises only the declaration marker; the cdr of the checked compound is then required
        /// to be empty by EndPrimaryInitLayoutMatch.
        /// </summary>
        public Flowable MatchPrimaryInitLayout(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ApplyEventDeclMarker)) != null)
            {
                return
                    EndPrimaryInitLayoutMatch(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return
                    KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the empty stream for any expression with arguments after the declaration marker,
        /// which sends control on to the call pattern.
        /// </summary>
        public Flowable EndPrimaryInitLayoutMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return
                    cframe;
            }
            else
            {
                return
                    KStream.theEmptyStream;
            }
        }
    }

    /// <summary>
    /// Closure that maps the after-scroll event onto AfterColRegionScroll, with the same
    /// two-pattern dispatch as the other closures.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDBGrid_ScrollAfter:ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_ScrollAfter(Environment env):base(env)
        {}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env=null;
            env=MUtils.mmpat(SymbolCatalog.KindSymbol,args,this.env);
            return
                RunAfterScrollBinding(env,globals);
        }
        /// <summary>
        /// The result is either the migration descriptor, the call descriptor, or Compound.nil,
        /// decided in that order.
        /// </summary>
        public Flowable RunAfterScrollBinding(Environment env, Globals globals)
        {
            Sexp code=env.lookupVariable(SymbolCatalog.KindSymbol).getHead();
            Flowable matchResult=null;
            Frame cframe=PairFrame.nil;
            if(!(((matchResult=MatchPrimaryScroll(code,cframe,env,globals)) == KStream.theEmptyStream)))
            {
                env=env.adjoin((Frame)matchResult.getHead());
                // Like the InitializeLayout list, this one has six elements with the "object"
                // entry. It ends with EventSsdbGridAfterScrollCorrection as its correction symbol.
                return
                    env.lookupVariable(SymbolCatalog.ListSymbol).apply(new QuotedAtom(SymbolCatalog.DefaultEventMigrationFunNew).crossCons(new QuotedAtom(new StringAtom("AfterColRegionScroll")).crossCons(new QuotedAtom(new StringAtom("object")).crossCons(new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs")).crossCons(new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler")).crossCons(new QuotedAtom(SymbolCatalog.EventSsdbGridAfterScrollCorrection).crossCons(Compound.nil)))))),null,globals);
            }
            else
            {
                if(!(((matchResult=MatchFallbackScroll(code,cframe,env,globals)) == KStream.theEmptyStream)))
                {
                    env=env.adjoin((Frame)matchResult.getHead());
                    // This call descriptor uses CallEventDefaultCorrection, the same call
                    // correction as KeyDown.
                    return
                        env.lookupVariable(SymbolCatalog.ListSymbol).apply(new QuotedAtom(SymbolCatalog.DefaultCallEventFun).crossCons(new QuotedAtom(new StringAtom("AfterColRegionScroll")).crossCons(new QuotedAtom(SymbolCatalog.CallEventDefaultCorrection).crossCons(Compound.nil))),null,globals);
                }
                else
                {
                    matchResult=PairFrame.nil;
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// Checks the head expression for the call-marker functor and passes its argument list to
        /// EndFallbackScrollMatch.
        /// </summary>
        public Flowable MatchFallbackScroll(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ApplyEventCallMarker)) != null)
            {
                return
                    EndFallbackScrollMatch(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return
                    KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An empty remainder returns cframe as the success value; anything else returns the empty
        /// stream.
        /// </summary>
        public Flowable EndFallbackScrollMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return
                    cframe;
            }
            else
            {
                return
                    KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks for the declaration-marker functor, the first pattern RunAfterScrollBinding
        /// tries.
        /// </summary>
        public Flowable MatchPrimaryScroll(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ApplyEventDeclMarker)) != null)
            {
                return
                    EndPrimaryScrollMatch(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return
                    KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires that no arguments follow the declaration marker, so only the bare form selects
        /// the AfterColRegionScroll migration descriptor.
        /// </summary>
        public Flowable EndPrimaryScrollMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return
                    cframe;
            }
            else
            {
                return
                    KStream.theEmptyStream;
            }
        }
    }

}
