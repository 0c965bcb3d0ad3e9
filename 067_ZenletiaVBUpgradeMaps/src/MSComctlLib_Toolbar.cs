/*
 * Turns a matched event form for three toolbar events (ButtonDropDown, ButtonMenuClick and Change)
 * into a list description built by the environment's List function. Each class is a ClosureAtom:
 * apply binds the Kind argument into a new environment and hands it to a Register method. That
 * method reads Kind and tests it against two shapes in a fixed order, a bare ApplyEventDecl form
 * first and then a bare ApplyEventCall form. The first shape that matches picks the list that is
 * returned, and Compound.nil is returned when neither matches. The three classes share no state
 * beyond the environment captured at construction.
 */
namespace Zenletia.VBUpgrade.Maps{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using SymbolNames = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.SymbolNames;
    using System;
    
    /// <summary>
    /// Migration closure for ButtonDropDown; keeps the environment given to the constructor as the
    /// parent for each call.
    /// </summary>
    [Serializable]
    public class MSComctlLib_Toolbar_ButtonDropDown: ClosureAtom
    {
        public MSComctlLib_Toolbar_ButtonDropDown(Environment env):
                base(env){}
    
        /// <summary>
        /// The exp parameter is not read here; only args feeds the match, through the Kind binding.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // mmpat binds SymbolNames.Kind from args on top of this.env, so lookups below see Kind
            // and everything the closure captured, including List.
            env = (Environment) MUtils.mmpat(SymbolNames.Kind,args,this.env);
                
            return  this.RegisterDropDownEvent(env,globals);
        }
        /// <summary>
        /// Returns the List result for the first matching form, or Compound.nil; the empty stream
        /// is the "no match" signal from both matchers.
        /// </summary>
        public Flowable RegisterDropDownEvent(Environment env, Globals globals)
        {
            // The head of the Kind binding is the expression tested against both forms.
            Sexp exp = env.lookupVariable(SymbolNames.Kind).getHead();
            Flowable c = null;
            Frame cframe = PairFrame.nil;
            // The declaration form is tried first, and the call form is tried only when this one
            // returns the empty stream.
            if ((c = MatchDropDownPrimaryForm(exp,cframe,env, globals))!=KStream.theEmptyStream)
            {
                // The patterns bind no variables, so the adjoined frame is the empty starting
                // frame; List is then looked up in the extended environment.
                env = env.adjoin((Frame) c.getHead());
                
                // Builds a five-element list by consing from the right:
                // (DefaultRubyEventMigrationFun "ButtonDropDown"
                // "System.Windows.Forms.ToolBarButtonClickEventArgs" "System.EventHandler"
                // RubyEventToolbarButtonDropdownCorrection).
                return env.lookupVariable(SymbolNames.List).apply(new QuotedAtom(SymbolNames.DefaultRubyEventMigrationFun).crossCons(new QuotedAtom(new StringAtom("ButtonDropDown")).crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.ToolBarButtonClickEventArgs")).crossCons(new QuotedAtom(new StringAtom("System.EventHandler")).crossCons(new QuotedAtom(SymbolNames.RubyEventToolbarButtonDropdownCorrection).crossCons(Compound.nil))))),null,globals);
            }
            else if ((c = MatchDropDownAlternativeForm(exp,cframe,env, globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) c.getHead());
                
                // The call form yields a shorter three-element list: (DefaultRubyCallEventFun
                // "ButtonDropDown" RubyCallEventToolbarButtonDropdownCorrection), with no
                // event-args or handler type names.
                return env.lookupVariable(SymbolNames.List).apply(new QuotedAtom(SymbolNames.DefaultRubyCallEventFun).crossCons(new QuotedAtom(new StringAtom("ButtonDropDown")).crossCons(new QuotedAtom(SymbolNames.RubyCallEventToolbarButtonDropdownCorrection).crossCons(Compound.nil))),null,globals);
            }
            else
            {
                c = PairFrame.nil;
                
                // Neither form matched, so the result is the empty list rather than an error.
                return Compound.nil;
                
            }
            
        }
    	/// <summary>
    	/// Matches only when the functor helper accepts exp as an ApplyEventCall form; its cdr
    	/// holds whatever follows the functor.
    	/// </summary>
    	public Flowable MatchDropDownAlternativeForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.ApplyEventCall))!=null)
                return FinishDropDownAlternativeArgs(((Compound) exp).cdr,cframe,env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when nothing follows the functor, returning the frame unchanged; any extra
        /// argument makes the form fail with the empty stream.
        /// </summary>
        public Flowable FinishDropDownAlternativeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }
    	/// <summary>
    	/// Same check as the call form but for the ApplyEventDecl functor, which selects the longer
    	/// migration list.
    	/// </summary>
    	public Flowable MatchDropDownPrimaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.ApplyEventDecl))!=null)
                return FinishDropDownPrimaryArgs(((Compound) exp).cdr,cframe,env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// As with the call form, a declaration with any trailing argument is rejected.
        /// </summary>
        public Flowable FinishDropDownPrimaryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Migration closure for ButtonMenuClick; it follows the same flow as ButtonDropDown with
    /// different event data.
    /// </summary>
    [Serializable]
    public class MSComctlLib_Toolbar_ButtonMenuClick: ClosureAtom
    {
        public MSComctlLib_Toolbar_ButtonMenuClick(Environment env):
                base(env){}
    
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = (Environment) MUtils.mmpat(SymbolNames.Kind,args,this.env);
                
            return  this.RegisterMenuClickEvent(env,globals);
        }
        public Flowable RegisterMenuClickEvent(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolNames.Kind).getHead();
            Flowable c = null;
            Frame cframe = PairFrame.nil;
            if ((c = MatchMenuClickPrimaryForm(exp,cframe,env, globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) c.getHead());
                
                // Five elements as for ButtonDropDown, but the event-args type is
                // "System.EventArgs" and the correction symbol is the menu-click one.
                return env.lookupVariable(SymbolNames.List).apply(new QuotedAtom(SymbolNames.DefaultRubyEventMigrationFun).crossCons(new QuotedAtom(new StringAtom("ButtonMenuClick")).crossCons(new QuotedAtom(new StringAtom("System.EventArgs")).crossCons(new QuotedAtom(new StringAtom("System.EventHandler")).crossCons(new QuotedAtom(SymbolNames.RubyEventToolbarButtonMenuClickCorrection).crossCons(Compound.nil))))),null,globals);
            }
            else if ((c = MatchMenuClickAlternativeForm(exp,cframe,env, globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) c.getHead());
                
                // Three-element call list: (DefaultRubyCallEventFun "ButtonMenuClick"
                // RubyCallEventToolbarButtonMenuClickCorrection).
                return env.lookupVariable(SymbolNames.List).apply(new QuotedAtom(SymbolNames.DefaultRubyCallEventFun).crossCons(new QuotedAtom(new StringAtom("ButtonMenuClick")).crossCons(new QuotedAtom(SymbolNames.RubyCallEventToolbarButtonMenuClickCorrection).crossCons(Compound.nil))),null,globals);
            }
            else
            {
                c = PairFrame.nil;
                
                // Returned when Kind is neither a bare declaration nor a bare call form.
                return Compound.nil;
                
            }
            
        }
    	/// <summary>
    	/// Tested only after the declaration form has failed.
    	/// </summary>
    	public Flowable MatchMenuClickAlternativeForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.ApplyEventCall))!=null)
                return FinishMenuClickAlternativeArgs(((Compound) exp).cdr,cframe,env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty remainder is required; the unchanged frame signals success.
        /// </summary>
        public Flowable FinishMenuClickAlternativeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }
    	public Flowable MatchMenuClickPrimaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.ApplyEventDecl))!=null)
                return FinishMenuClickPrimaryArgs(((Compound) exp).cdr,cframe,env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// A declaration with trailing arguments does not count as the primary form.
        /// </summary>
        public Flowable FinishMenuClickPrimaryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Migration closure for Change; it matches the same two forms but produces lists naming no
    /// event data.
    /// </summary>
    [Serializable]
    public class MSComctlLib_Toolbar_Change: ClosureAtom
    {
        public MSComctlLib_Toolbar_Change(Environment env):
                base(env){}
    
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = (Environment) MUtils.mmpat(SymbolNames.Kind,args,this.env);
                
            return  this.RegisterChangeEvent(env,globals);
        }
        public Flowable RegisterChangeEvent(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolNames.Kind).getHead();
            Flowable c = null;
            Frame cframe = PairFrame.nil;
            if ((c = MatchChangePrimaryForm(exp,cframe,env, globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) c.getHead());
                
                // A declaration yields a one-element list holding only
                // RubyEventMigrationFunNoMigrateToWfc, with no event name or type strings.
                return env.lookupVariable(SymbolNames.List).apply(new QuotedAtom(SymbolNames.RubyEventMigrationFunNoMigrateToWfc).crossCons(Compound.nil),null,globals);
            }
            else if ((c = MatchChangeAlternativeForm(exp,cframe,env, globals))!=KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) c.getHead());
                
                // A call yields a one-element list holding only RubyCallEventFunNoMigrateToWfc.
                return env.lookupVariable(SymbolNames.List).apply(new QuotedAtom(SymbolNames.RubyCallEventFunNoMigrateToWfc).crossCons(Compound.nil),null,globals);
            }
            else
            {
                c = PairFrame.nil;
                
                // Unmatched Kind gives the empty list, as in the other two classes.
                return Compound.nil;
                
            }
            
        }
    	public Flowable MatchChangeAlternativeForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.ApplyEventCall))!=null)
                return FinishChangeAlternativeArgs(((Compound) exp).cdr,cframe,env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The form must end right after the functor; otherwise the empty stream is returned.
        /// </summary>
        public Flowable FinishChangeAlternativeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }
    	public Flowable MatchChangePrimaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.ApplyEventDecl))!=null)
                return FinishChangePrimaryArgs(((Compound) exp).cdr,cframe,env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Success returns the frame passed in, which Register adjoins to the environment.
        /// </summary>
        public Flowable FinishChangePrimaryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }
    }
}
