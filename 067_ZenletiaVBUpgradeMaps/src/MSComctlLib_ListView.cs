/*
 * Maps three list view events (AfterLabelEdit, BeforeLabelEdit and ColumnClick) to calls of a
 * function looked up in the environment. In each class, apply binds the incoming arguments to the
 * Kind pattern, and the Raise method reads the bound expression and tries two shape matchers in a
 * fixed order. A declaration shape with no further arguments yields a five-item quoted list:
 * migration function, event name, .NET event-args type, handler type and a correction symbol. A
 * call shape with no arguments yields a three-item list, and any other shape yields Compound.nil.
 */
#pragma warning disable 108,114,219,162
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using System.Xml.XPath;
using Zenletia.VBUpgrade;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// Closure that rewrites the AfterLabelEdit event; the environment given to the constructor is the
/// one apply later binds against.
/// </summary>
[System.Serializable]
public class MSComctlLib_ListView_AfterLabelEdit : ClosureAtom
{
    public MSComctlLib_ListView_AfterLabelEdit(Environment env) : base(env) {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment env = null;
        // Binds args under the Kind symbol on top of the closure's own environment; the Raise
        // method relies on that binding existing.
        env=MUtils.mmpat(ControlMappings3.SymbolCatalog.Kind, args, this.env);
        return RaiseAfterLabelEdit(env, globals);
    }
    public Flowable RaiseAfterLabelEdit(Environment env,Globals globals) {
        // The head of the Kind binding is the event expression to classify, for example a
        // declaration or a call form.
        Sexp exp=env.lookupVariable(ControlMappings3.SymbolCatalog.Kind).getHead();
        Flowable temp=(Flowable)null;Frame frame=PairFrame.nil;
        // The declaration shape is tried before the call shape, and the first match that is not
        // the empty stream decides the result.
        if ((temp=MatchFallbackArgs(exp,frame,env,globals))!=KStream.theEmptyStream) {
            // Extends the environment with the matched frame so the lookup below sees any bindings
            // the match produced; the matchers here add none.
            env=env.adjoin((Frame)temp.getHead());
            // The nested crossCons calls build, in written order and ending in Compound.nil, the
            // list passed to the function bound under ListSymbol: migration function,
            // "AfterLabelEdit", the event-args type name, the handler type name and the correction
            // symbol.
            return env.lookupVariable(ControlMappings3.SymbolCatalog.ListSymbol).apply(new QuotedAtom(ControlMappings3.SymbolCatalog.DefaultRubyEventMigrationFun).crossCons(new QuotedAtom(new StringAtom("AfterLabelEdit")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.LabelEditEventArgs")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.LabelEditEventHandler")).crossCons(new QuotedAtom(ControlMappings3.SymbolCatalog.RubyEventListViewAfterLabelEditCorrection).crossCons(Compound.nil))))),(Flowable)null,globals);
        } else
        if ((temp=MatchEditArgs(exp,frame,env,globals))!=KStream.theEmptyStream) {
            env=env.adjoin((Frame)temp.getHead());
            // The call shape passes only three items (call-event function, event name, correction
            // symbol), with no .NET type names.
            return env.lookupVariable(ControlMappings3.SymbolCatalog.ListSymbol).apply(new QuotedAtom(ControlMappings3.SymbolCatalog.DefaultRubyCallEventFun).crossCons(new QuotedAtom(new StringAtom("AfterLabelEdit")).crossCons(new QuotedAtom(ControlMappings3.SymbolCatalog.RubyCallEventListViewAfterLabelEditCorrection).crossCons(Compound.nil))),(Flowable)null,globals);
        } else {
            temp=PairFrame.nil;
            // An unmatched expression maps to the empty list instead of failing.
            return Compound.nil;
        }
    }
    /// <summary>
    /// Succeeds only when the expression's functor is ApplyEventCall; the env and globals
    /// parameters are not used in the check.
    /// </summary>
    public Flowable MatchEditArgs(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,ControlMappings3.SymbolCatalog.ApplyEventCall))!=null) {
            return FinishEditMatch(((Compound)exp).cdr,cframe,env,globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The rest of the expression after the functor must be empty. A call form with one argument
    /// gives a non-nil cdr and so the empty stream, and the incoming frame is returned unchanged on
    /// success.
    /// </summary>
    public Flowable FinishEditMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same test as MatchEditArgs but for the ApplyEventDecl functor.
    /// </summary>
    public Flowable MatchFallbackArgs(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,ControlMappings3.SymbolCatalog.ApplyEventDecl))!=null) {
            return FinishFallbackMatch(((Compound)exp).cdr,cframe,env,globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Accepts only a declaration with nothing after its functor and returns the frame as the match
    /// result.
    /// </summary>
    public Flowable FinishFallbackMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
}

/// <summary>
/// Closure for BeforeLabelEdit; its flow mirrors the AfterLabelEdit closure, with only the event
/// name and correction symbols changed.
/// </summary>
[System.Serializable]
public class MSComctlLib_ListView_BeforeLabelEdit : ClosureAtom
{
    public MSComctlLib_ListView_BeforeLabelEdit(Environment env) : base(env) {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment env = null;
        env=MUtils.mmpat(ControlMappings3.SymbolCatalog.Kind, args, this.env);
        return RaiseBeforeLabelEdit(env, globals);
    }
    public Flowable RaiseBeforeLabelEdit(Environment env,Globals globals) {
        Sexp exp=env.lookupVariable(ControlMappings3.SymbolCatalog.Kind).getHead();
        Flowable temp=(Flowable)null;Frame frame=PairFrame.nil;
        if ((temp=MatchFallbackBeforeArgs(exp,frame,env,globals))!=KStream.theEmptyStream) {
            env=env.adjoin((Frame)temp.getHead());
            // Uses the same LabelEdit event-args and handler type names as AfterLabelEdit, paired
            // with the BeforeLabelEdit correction symbol.
            return env.lookupVariable(ControlMappings3.SymbolCatalog.ListSymbol).apply(new QuotedAtom(ControlMappings3.SymbolCatalog.DefaultRubyEventMigrationFun).crossCons(new QuotedAtom(new StringAtom("BeforeLabelEdit")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.LabelEditEventArgs")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.LabelEditEventHandler")).crossCons(new QuotedAtom(ControlMappings3.SymbolCatalog.RubyEventListViewBeforeLabelEditCorrection).crossCons(Compound.nil))))),(Flowable)null,globals);
        } else
        if ((temp=MatchBeforeEditArgs(exp,frame,env,globals))!=KStream.theEmptyStream) {
            env=env.adjoin((Frame)temp.getHead());
            // Three-item list for the call shape, carrying the BeforeLabelEdit call correction.
            return env.lookupVariable(ControlMappings3.SymbolCatalog.ListSymbol).apply(new QuotedAtom(ControlMappings3.SymbolCatalog.DefaultRubyCallEventFun).crossCons(new QuotedAtom(new StringAtom("BeforeLabelEdit")).crossCons(new QuotedAtom(ControlMappings3.SymbolCatalog.RubyCallEventListViewBeforeLabelEditCorrection).crossCons(Compound.nil))),(Flowable)null,globals);
        } else {
            temp=PairFrame.nil;
            return Compound.nil;
        }
    }
    /// <summary>
    /// Matches an ApplyEventCall functor and hands the remaining arguments to
    /// FinishBeforeEditMatch.
    /// </summary>
    public Flowable MatchBeforeEditArgs(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,ControlMappings3.SymbolCatalog.ApplyEventCall))!=null) {
            return FinishBeforeEditMatch(((Compound)exp).cdr,cframe,env,globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Empty remainder means success with the frame unchanged; any argument causes the match to
    /// fail.
    /// </summary>
    public Flowable FinishBeforeEditMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Declaration-shape matcher, consulted first by RaiseBeforeLabelEdit.
    /// </summary>
    public Flowable MatchFallbackBeforeArgs(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,ControlMappings3.SymbolCatalog.ApplyEventDecl))!=null) {
            return FinishFallbackBeforeMatch(((Compound)exp).cdr,cframe,env,globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Rejects declarations that carry arguments after the functor.
    /// </summary>
    public Flowable FinishFallbackBeforeMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
}

/// <summary>
/// Closure for ColumnClick; unlike the label-edit closures, it passes the ColumnClick event-args
/// and handler type names.
/// </summary>
[System.Serializable]
public class MSComctlLib_ListView_ColumnClick : ClosureAtom
{
    public MSComctlLib_ListView_ColumnClick(Environment env) : base(env) {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Environment env = null;
        env=MUtils.mmpat(ControlMappings3.SymbolCatalog.Kind, args, this.env);
        return RaiseColumnClick(env, globals);
    }
    /// <summary>
    /// Same two-step classification as the other events: declaration first, then call, otherwise
    /// the empty list.
    /// </summary>
    public Flowable RaiseColumnClick(Environment env,Globals globals) {
        Sexp exp=env.lookupVariable(ControlMappings3.SymbolCatalog.Kind).getHead();
        Flowable temp=(Flowable)null;Frame frame=PairFrame.nil;
        if ((temp=MatchFallbackColumnArgs(exp,frame,env,globals))!=KStream.theEmptyStream) {
            env=env.adjoin((Frame)temp.getHead());
            // Five-item declaration list whose type names are the ColumnClick event-args and
            // handler types.
            return env.lookupVariable(ControlMappings3.SymbolCatalog.ListSymbol).apply(new QuotedAtom(ControlMappings3.SymbolCatalog.DefaultRubyEventMigrationFun).crossCons(new QuotedAtom(new StringAtom("ColumnClick")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.ColumnClickEventArgs")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.ColumnClickEventHandler")).crossCons(new QuotedAtom(ControlMappings3.SymbolCatalog.RubyEventListViewColumnClickCorrection).crossCons(Compound.nil))))),(Flowable)null,globals);
        } else
        if ((temp=MatchColumnArgs(exp,frame,env,globals))!=KStream.theEmptyStream) {
            env=env.adjoin((Frame)temp.getHead());
            // Call-shape list carrying the ColumnClick call correction symbol.
            return env.lookupVariable(ControlMappings3.SymbolCatalog.ListSymbol).apply(new QuotedAtom(ControlMappings3.SymbolCatalog.DefaultRubyCallEventFun).crossCons(new QuotedAtom(new StringAtom("ColumnClick")).crossCons(new QuotedAtom(ControlMappings3.SymbolCatalog.RubyCallEventListViewColumnClickCorrection).crossCons(Compound.nil))),(Flowable)null,globals);
        } else {
            temp=PairFrame.nil;
            // Neither shape matched, so nothing is produced for this expression.
            return Compound.nil;
        }
    }
    /// <summary>
    /// Checks for the ApplyEventCall functor; a different functor gives the empty stream without
    /// examining arguments.
    /// </summary>
    public Flowable MatchColumnArgs(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,ControlMappings3.SymbolCatalog.ApplyEventCall))!=null) {
            return FinishColumnArgsMatch(((Compound)exp).cdr,cframe,env,globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Only a bare call with no arguments matches.
    /// </summary>
    public Flowable FinishColumnArgsMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Checks for the ApplyEventDecl functor before the argument check.
    /// </summary>
    public Flowable MatchFallbackColumnArgs(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,ControlMappings3.SymbolCatalog.ApplyEventDecl))!=null) {
            return FinishFallbackColumnMatch(((Compound)exp).cdr,cframe,env,globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Succeeds only on an empty remainder, returning the frame passed in.
    /// </summary>
    public Flowable FinishFallbackColumnMatch(Compound exp,Frame cframe,Environment env,Globals globals) {
        if (exp==Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
}

}
