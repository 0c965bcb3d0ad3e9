/*
 * Turns a status-bar PanelClick event form into the list that drives its migration. apply binds
 * KindSymbol from its arguments, and BindPanelClick inspects the head of that binding. A bare
 * ApplyEventDeclKeyword form produces a five-element list for DefaultRubyEventMigrationFun that
 * carries the StatusBarPanelClickEventArgs and StatusBarPanelClickEventHandler type names. A bare
 * ApplyEventCallKeyword form produces a three-element list for DefaultRubyCallEventFun. The
 * matchers return the starting frame on success and KStream.theEmptyStream otherwise, and a form
 * that matches neither gives Compound.nil.
 */
namespace Zenletia.VBUpgrade.Maps
{
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;


[System.Serializable]
public class MSComctlLib_StatusBar_PanelClick : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	public MSComctlLib_StatusBar_PanelClick(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
	{
	}

	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		global::Zenletia.Kablok.Runtime.evaluator.environments.Environment _env_ = null;
        // args is matched in the closure's captured environment, and BindPanelClick then looks
        // KindSymbol up in the environment that results.
        _env_ = global::Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(LanguageSymbols.KindSymbol, args, env);

        return BindPanelClick(_env_, globals);
	}

	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPanelClick(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

            Sexp _new_exp_ = ((env.lookupVariable(LanguageSymbols.KindSymbol).getHead()));
            Flowable _founded_ = null;
            // The tail matchers hand this frame back unchanged on success, so the frame adjoined
            // below is derived from PairFrame.nil.
            Frame _aframe_ = PairFrame.nil;
            
            #region evaluating !control_evaluation "symbol"
            // For example, a head that is the declaration keyword with nothing after it takes this
            // branch, while the call keyword with nothing after it fails here and is caught by the
            // next test.
            if ((_founded_ = MatchPrimaryForm(_new_exp_, _aframe_, env, globals)) != KStream.theEmptyStream)
            {
                // The environment is extended before ListSymbol is looked up, so the lookup runs
                // in the extended environment.
                env = env.adjoin((Frame)_founded_.getHead());
                // The event arguments become StatusBarPanelClickEventArgs and the handler becomes
                // StatusBarPanelClickEventHandler, and one panel-click correction is attached.
                return env.lookupVariable(LanguageSymbols.ListSymbol).apply((Compound)(new QuotedAtom(LanguageSymbols.DefaultRubyEventMigrationFun).crossCons((new QuotedAtom(new StringAtom("PanelClick")))
 .crossCons((new QuotedAtom(new StringAtom("System.Windows.Forms.StatusBarPanelClickEventArgs")))
 .crossCons((new QuotedAtom(new StringAtom("System.Windows.Forms.StatusBarPanelClickEventHandler")))
 .crossCons((new QuotedAtom(LanguageSymbols.RubyEventStatusBarPanelClickCorrection))
 .crossCons((Flowable)(Compound.nil))))))), null, globals);
            }
            else if ((_founded_ = MatchSecondaryForm(_new_exp_, _aframe_, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_founded_.getHead());
                // This list has three elements, where the declaration list has five: the call
                // function, "PanelClick" and RubyCallEventStatusBarPanelClickCorrection.
                return env.lookupVariable(LanguageSymbols.ListSymbol).apply((Compound)(new QuotedAtom(LanguageSymbols.DefaultRubyCallEventFun)
 .crossCons((new QuotedAtom(new StringAtom("PanelClick")))
 .crossCons((new QuotedAtom(LanguageSymbols.RubyCallEventStatusBarPanelClickCorrection))
 .crossCons((Flowable)(Compound.nil))))), null, globals);
            }
            else
            {
                _founded_ = PairFrame.nil;
                // Reached when the head carries neither keyword, or carries one that is followed
                // by further elements.
                return Compound.nil;
            }
 #endregion
	}
		#region Binding evaluation functions
		
        public Flowable MatchSecondaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region evaluating !binding_consequent
            // Only a non-null result from the helper goes on. That result replaces exp and is cast
            // to Compound so its cdr can be checked.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LanguageSymbols.ApplyEventCallKeyword)) != null)
                return MatchSecondaryTail(((Compound)exp).cdr, cframe, env, globals);
            #endregion
            return KStream.theEmptyStream;
        }
        


		#endregion
		#region Compound evaluation functions
		public Flowable MatchSecondaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // The only success case is an empty remainder after the keyword, and then cframe is
		    // returned as is.
		    if (exp == Compound.nil) return cframe;
            return KStream.theEmptyStream;
        }
        
		#endregion
		#region Body evaluation functions
		
        public Flowable MatchPrimaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region evaluating !body_consequent
            // Same shape as the call matcher, keyed on ApplyEventDeclKeyword instead.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LanguageSymbols.ApplyEventDeclKeyword)) != null)
                return MatchPrimaryTail(((Compound)exp).cdr, cframe, env, globals);
            #endregion
            return KStream.theEmptyStream;
        }
        


		#endregion
		#region Compound body evaluation functions
		public Flowable MatchPrimaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // A declaration with one or more arguments fails here, which sends BindPanelClick on
		    // to try the call form.
		    if (exp == Compound.nil) return cframe;
            return KStream.theEmptyStream;
        }
        
		#endregion
	}
}
