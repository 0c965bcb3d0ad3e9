/*
 * Turns a status-bar PanelDblClick event form into the list that drives its migration. apply binds
 * KindSymbol from its arguments in the closure's environment. BindPanelDblClick then tests the
 * head of that binding, first as a bare ApplyEventDeclKeyword form and then as a bare
 * ApplyEventCallKeyword form. The declaration yields a five-element list for
 * DefaultRubyEventMigrationFun, and the call yields a three-element list for
 * DefaultRubyCallEventFun. Anything else yields Compound.nil.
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
public class MSComctlLib_StatusBar_PanelDblClick : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	public MSComctlLib_StatusBar_PanelDblClick(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
	{
	}

	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		global::Zenletia.Kablok.Runtime.evaluator.environments.Environment _env_ = null;
        // The environment returned by mmpat is the only thing BindPanelDblClick reads KindSymbol
        // from.
        _env_ = global::Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(LanguageSymbols.KindSymbol, args, env);

        return BindPanelDblClick(_env_, globals);
	}

	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPanelDblClick(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

            // The head of the KindSymbol binding is the only input the matchers receive.
            Sexp _new_exp_ = ((env.lookupVariable(LanguageSymbols.KindSymbol).getHead()));
            Flowable _founded_ = null;
            Frame _aframe_ = PairFrame.nil;
            
            #region evaluating !control_evaluation "symbol"
            // A declaration form with no trailing elements returns PairFrame.nil, which is not
            // theEmptyStream, so this branch is taken.
            if ((_founded_ = MatchPrimaryForm(_new_exp_, _aframe_, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_founded_.getHead());
                // Five quoted elements in order, ending in Compound.nil:
                // DefaultRubyEventMigrationFun, "PanelDblClick", the StatusBarPanelClickEventArgs
                // type name, "System.EventHandler" and RubyEventStatusBarPanelDblClickCorrection.
                return env.lookupVariable(LanguageSymbols.ListSymbol).apply((Compound)(new QuotedAtom(LanguageSymbols.DefaultRubyEventMigrationFun).crossCons((new QuotedAtom(new StringAtom("PanelDblClick")))
 .crossCons((new QuotedAtom(new StringAtom("System.Windows.Forms.StatusBarPanelClickEventArgs")))
 .crossCons((new QuotedAtom(new StringAtom("System.EventHandler")))
 .crossCons((new QuotedAtom(LanguageSymbols.RubyEventStatusBarPanelDblClickCorrection))
 .crossCons((Flowable)(Compound.nil))))))), null, globals);
            }
            else if ((_founded_ = MatchSecondaryForm(_new_exp_, _aframe_, env, globals)) != KStream.theEmptyStream)
            {
                // The environment is extended before the lookup below, as in the declaration
                // branch.
                env = env.adjoin((Frame)_founded_.getHead());
                // Three quoted elements: DefaultRubyCallEventFun, "PanelDblClick" and
                // RubyCallEventStatusBarPanelDblClickCorrection, with no type names.
                return env.lookupVariable(LanguageSymbols.ListSymbol).apply((Compound)(new QuotedAtom(LanguageSymbols.DefaultRubyCallEventFun)
 .crossCons((new QuotedAtom(new StringAtom("PanelDblClick")))
 .crossCons((new QuotedAtom(LanguageSymbols.RubyCallEventStatusBarPanelDblClickCorrection))
 .crossCons((Flowable)(Compound.nil))))), null, globals);
            }
            else
            {
                _founded_ = PairFrame.nil;
                // Returned when neither matcher succeeds.
                return Compound.nil;
            }
 #endregion
	}
		#region Binding evaluation functions
		
        public Flowable MatchSecondaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region evaluating !binding_consequent
            // A non-null helper result is cast to Compound, so it must be a compound for the cdr
            // to be read.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LanguageSymbols.ApplyEventCallKeyword)) != null)
                return MatchSecondaryTail(((Compound)exp).cdr, cframe, env, globals);
            #endregion
            return KStream.theEmptyStream;
        }
        


		#endregion
		#region Compound evaluation functions
		public Flowable MatchSecondaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // For example, the call keyword alone leaves cdr equal to Compound.nil and succeeds,
		    // while the keyword followed by one argument gives theEmptyStream.
		    if (exp == Compound.nil) return cframe;
            return KStream.theEmptyStream;
        }
        
		#endregion
		#region Body evaluation functions
		
        public Flowable MatchPrimaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region evaluating !body_consequent
            // Tried first by BindPanelDblClick, keyed on ApplyEventDeclKeyword.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LanguageSymbols.ApplyEventDeclKeyword)) != null)
                return MatchPrimaryTail(((Compound)exp).cdr, cframe, env, globals);
            #endregion
            return KStream.theEmptyStream;
        }
        


		#endregion
		#region Compound body evaluation functions
		public Flowable MatchPrimaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // As with the call form, any element after the keyword makes the declaration match
		    // fail.
		    if (exp == Compound.nil) return cframe;
            return KStream.theEmptyStream;
        }
        
		#endregion
	}
}
