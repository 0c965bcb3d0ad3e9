/*
 * Turns a status-bar MouseDown event form into the list that drives its migration. apply matches
 * its arguments against KindSymbol and passes the resulting environment to BindMouseDown.
 * BindMouseDown reads the head of the KindSymbol binding and tries two shapes in turn. A bare
 * ApplyEventDeclKeyword form yields a six-element list led by DefaultRubyEventMigrationFun, and a
 * bare ApplyEventCallKeyword form yields a three-element list led by DefaultRubyCallEventFun.
 * Anything else yields Compound.nil.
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
public class MSComctlLib_StatusBar_MouseDown : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// The environment passed to the base is the env that apply later matches the arguments in.
	/// </summary>
	public MSComctlLib_StatusBar_MouseDown(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
	{
	}

	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		global::Zenletia.Kablok.Runtime.evaluator.environments.Environment _env_ = null;
        // mmpat binds KindSymbol against args, and BindMouseDown reads KindSymbol back from the
        // environment returned here, so both steps must use the same symbol.
        _env_ = global::Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(LanguageSymbols.KindSymbol, args, env);

        return BindMouseDown(_env_, globals);
	}

	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMouseDown(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

            // Only the head of the bound value reaches the matchers.
            Sexp _new_exp_ = ((env.lookupVariable(LanguageSymbols.KindSymbol).getHead()));
            Flowable _founded_ = null;
            Frame _aframe_ = PairFrame.nil;
            
            #region evaluating !control_evaluation "symbol"
            // Failure is signalled by reference equality with KStream.theEmptyStream, and the
            // declaration form is tried before the call form.
            if ((_founded_ = MatchPrimaryForm(_new_exp_, _aframe_, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_founded_.getHead());
                // Every element is quoted so it reaches the ListSymbol function as literal data.
                // The nested crossCons calls end in Compound.nil and give six elements: the
                // migration function, "MouseDown", the two type names,
                // RubyEventMouseUpDownMoveCorrection and
                // RubyHandlersCorrectionToIncludeContainedObjects.
                return env.lookupVariable(LanguageSymbols.ListSymbol).apply((Compound)(new QuotedAtom(LanguageSymbols.DefaultRubyEventMigrationFun).crossCons((new QuotedAtom(new StringAtom("MouseDown")))
 .crossCons((new QuotedAtom(new StringAtom("System.Windows.Forms.MouseEventArgs")))
 .crossCons((new QuotedAtom(new StringAtom("System.Windows.Forms.MouseEventHandler")))
 .crossCons((new QuotedAtom(LanguageSymbols.RubyEventMouseUpDownMoveCorrection))
 .crossCons((new QuotedAtom(LanguageSymbols.RubyHandlersCorrectionToIncludeContainedObjects))
 .crossCons((Flowable)(Compound.nil)))))))), null, globals);
            }
            else if ((_founded_ = MatchSecondaryForm(_new_exp_, _aframe_, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_founded_.getHead());
                // The call form carries no type names, only "MouseDown" and
                // RubyCallEventMouseUpDownMoveCorrection after the function, three elements in
                // all.
                return env.lookupVariable(LanguageSymbols.ListSymbol).apply((Compound)(new QuotedAtom(LanguageSymbols.DefaultRubyCallEventFun)
 .crossCons((new QuotedAtom(new StringAtom("MouseDown")))
 .crossCons((new QuotedAtom(LanguageSymbols.RubyCallEventMouseUpDownMoveCorrection))
 .crossCons((Flowable)(Compound.nil))))), null, globals);
            }
            else
            {
                _founded_ = PairFrame.nil;
                // Neither keyword matched, so no list function is called and the empty compound is
                // the result.
                return Compound.nil;
            }
 #endregion
	}
		#region Binding evaluation functions
		
        public Flowable MatchSecondaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region evaluating !binding_consequent
            // A non-null result is cast to Compound and its cdr is taken, so only the elements
            // after the first reach the tail check.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LanguageSymbols.ApplyEventCallKeyword)) != null)
                return MatchSecondaryTail(((Compound)exp).cdr, cframe, env, globals);
            #endregion
            return KStream.theEmptyStream;
        }
        


		#endregion
		#region Compound evaluation functions
		public Flowable MatchSecondaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // Only an empty remainder matches. The keyword on its own gives cdr == Compound.nil
		    // and returns cframe unchanged, while any trailing element returns theEmptyStream.
		    if (exp == Compound.nil) return cframe;
            return KStream.theEmptyStream;
        }
        
		#endregion
		#region Body evaluation functions
		
        public Flowable MatchPrimaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region evaluating !body_consequent
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LanguageSymbols.ApplyEventDeclKeyword)) != null)
                return MatchPrimaryTail(((Compound)exp).cdr, cframe, env, globals);
            #endregion
            return KStream.theEmptyStream;
        }
        


		#endregion
		#region Compound body evaluation functions
		public Flowable MatchPrimaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // The declaration form obeys the same rule: no argument may follow
		    // ApplyEventDeclKeyword.
		    if (exp == Compound.nil) return cframe;
            return KStream.theEmptyStream;
        }
        
		#endregion
	}
}
