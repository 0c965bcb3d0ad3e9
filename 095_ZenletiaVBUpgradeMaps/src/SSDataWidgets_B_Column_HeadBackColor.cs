/*
 * Rewrites one matched expression about a grid column's head back color. The expression is sorted
 * by shape into a read, a write (compound assignment) or anything else. apply binds the
 * expression, and Evaluate tries the read matcher, then the write matcher, then a catch-all,
 * adjoining the first frame found to the environment. Each matcher is a chain of small steps that
 * check one functor or list position, carry a Frame forward and return KStream.theEmptyStream to
 * reject; numbered labels route the chain back through call. The translators define name
 * variables, then branch on IsDesignMode in ifmethod to either log the expression or build a
 * member path.
 */
namespace Zenletia.VBUpgrade.Maps
{
#region SSDataWidgets_B_Column_HeadBackColor

	/// <summary>
	/// Closure atom whose environment lives in the base class. Its public methods are the matcher
	/// steps and translators that Evaluate drives. The two overrides, call and ifmethod, are
	/// dispatchers: flatmap continuations and design-mode branches come back into this class
	/// through them by integer label.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_Column_HeadBackColor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// Holds no state of its own. The environment passed to the base is the one apply later
		/// matches arguments against.
		/// </summary>
		public SSDataWidgets_B_Column_HeadBackColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}

		/// <summary>
		/// Runs when the closure is applied to an argument list. MUtils.mmpat matches args against
		/// a pattern keyed by ExpressionSymbol, which yields an environment where that symbol is
		/// bound. Evaluate does all further work in that environment and returns the translated
		/// result as a Flowable.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,    Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;		
			// The match result is cast to Environment. Evaluate depends on ExpressionSymbol being
			// bound here, since its first step looks that symbol up.
			matchEnv = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, args, env);
			return Evaluate(matchEnv, globals);
		}

		#region MethodAsInterface

		/// <summary>
		/// Tries three matchers in a fixed order against the same tree: read first, then write,
		/// then the catch-all. The first result that is not the empty stream wins. Only the head of
		/// that result stream is adjoined, so if a matcher yields several frames, only the first is
		/// used. Returns whatever the chosen translator or log call returns, or Compound.nil if no
		/// branch matched.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first value bound to ExpressionSymbol. This syntax tree is what
			// every matcher below inspects.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp hd = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).getHead();
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;	
			// All three matchers are handed this same empty starting frame, PairFrame.nil, and
			// each builds its bindings from it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Success is tested by reference against the shared KStream.theEmptyStream instance.
			// Every matcher step in this class signals failure by returning exactly that object.
			bool _compoundif = (res = MatchReadPattern(hd, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if(_compoundif)
				{
				// Adjoining the first matched frame makes This, Component, Index,
				// HeadBackColorSymbol and ExpressionSymbol visible to TranslateRead through
				// lookupVariable.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());

																						
				return TranslateRead(env, globals);
				}
			else{
// Reached only when the read shape failed. The write frame also binds Value, which the write
// branch passes to FromOleColor.
_compoundif = (res = MatchWritePattern(hd, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if(_compoundif)
				{
				// The write frame is adjoined the same way, so TranslateWrite can look up Value
				// and Index as well as This and Component.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());

																						
				return TranslateWrite(env, globals);
				}
			else{
// MatchAny returns the frame it is given. This test therefore passes whenever PairFrame.nil is a
// different object from the empty stream, which makes it the fallback for any expression of
// neither shape.
_compoundif = (res = MatchAny(hd, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if(_compoundif)
				{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());

				// Fallback result: applies the LogWasNotUpgraded function to a two-element list.
				// crossCons builds the list onto Compound.nil from the right, giving
				// (HeadBackColorKey, expression). The same call appears in ifmethod cases 71 and
				// 73.
				return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HeadBackColorKey.crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				
				}
			else
				{
				res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Reached only if even the catch-all yields the empty stream; nothing is translated and
// Compound.nil is returned.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
			}
		}
		/// <summary>
		/// Catch-all matcher. It accepts any expression, ignores expr, env and globals, binds
		/// nothing and returns the incoming frame unchanged, so Evaluate's fallback branch still
		/// has a frame to adjoin.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{

	    return cframe;
		}
		/// <summary>
		/// Runs after a write match has bound This, Component, Index, Value and ExpressionSymbol.
		/// Defines three variables in order, forcing each result with forceAllSolutions, then
		/// branches on IsDesignMode into ifmethod labels 74 and 73. The derivation is the same as
		/// in TranslateRead; only the two branch labels differ.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateWrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// ComponentRefSymbol is defined as the DotAtom function applied to the two-element
				// list (This, Component).
				env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentRefSymbol, env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
				// FinalComponentNameSymbol is ResArrow applied to Component, with AstToString then
				// applied to that result. It must be defined before the next line, which looks it
				// up.
				env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol, env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
				// GridColumnNameSymbol is StringAppend over FinalComponentName, the
				// UltraGridColumnKey constant and NumberToString of Index. For example, a
				// component name text of grid1 and an Index of 3 give grid1, then the constant's
				// text, then 3, in that order. Index exists only because BindWriteIndex bound it
				// during the match.
				env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol, env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol).crossCons(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraGridColumnKey.crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
	    // The IsDesignMode value is flatmapped into an ifinternalfunction carrying labels 74 and
	    // 73 plus this env and globals. The chosen branch runs in ifmethod and reads
	    // GridColumnName, This, Value and ExpressionSymbol from this env.
	    return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IsDesignModeSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(74, 73, this, env, globals));
		}
		/// <summary>
		/// Top of the write matcher. MatchWriteAssign walks the tree; for each frame it yields,
		/// label 10 sends the original exp to BindWriteExpression. ExpressionSymbol is therefore
		/// bound to the whole assignment, not to the sub-tree the functor check returns.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWritePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			
			return MatchWriteAssign(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {exp, env, globals}));
		}
		/// <summary>
		/// Final write step. It adds ExpressionSymbol bound to the whole expression and never
		/// rejects; the logging branch later reads this binding.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWriteExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
				
				
	    
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, exp));
	    return cframe;
		}
		/// <summary>
		/// Accepts only a node whose functor is CompoundAssignSymbol. wfeFunctorCheckExpression
		/// gives null for anything else, and that leads to the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   

			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CompoundAssignSymbol))!= null)
			{
			
				 // The cast assumes a non-null check result is a Compound. cdr drops the functor,
				 // leaving the argument list: the target, then the value.
				 return MatchWriteAssignArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the assignment target (first argument) with MatchWriteDotAtom. For each frame
		/// that yields, label 9 passes the remaining arguments to BindWriteValue. An assignment
		/// with no arguments fails at once.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteAssignArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			
				return MatchWriteDotAtom(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}	
		}
		/// <summary>
		/// The remaining arguments must be exactly one element, because the test rejects an empty
		/// list and any list whose cdr is not nil. For (v) it binds ValueSymbol to v; for () or (v
		/// w) it returns the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWriteValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	    {
	     	
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol, exp.car));
	    return cframe;
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// The assignment target must be a DotAtom node. Its arguments are then checked as (call,
		/// property name).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteDotAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
			{
			
				return MatchWriteDotAtomArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first DotAtom argument is matched as a Call. Label 8 then hands the rest to
		/// BindWritePropertyName, which expects a single element.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteDotAtomArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			
				return MatchWriteCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}	
		}
		/// <summary>
		/// Binds HeadBackColorSymbol to the only remaining element, using the same exactly-one rule
		/// as BindWriteValue. The element is not compared with any constant here, so any single
		/// property name in that position matches.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWritePropertyName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	    {
	     	
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.HeadBackColorSymbol, exp.car));
	    return cframe;
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// The call node's first argument must be the item accessor, and its remaining argument
		/// must be the parameter list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol))!= null)
			{
			
				return MatchWriteCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the item accessor first. For each frame that yields, label 7 continues with
		/// MatchWriteCallParamsRest on the remaining call arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			
				return MatchWriteItemDotAtom(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}	
		}
		/// <summary>
		/// Exactly one argument must follow the item accessor, and it goes to MatchWriteParamList.
		/// A call with no parameters, or with two or more, fails here.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteCallParamsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	    {
	     		return MatchWriteParamList(exp.car, cframe, env, globals);
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// The parameter must be a ParamList node. Its contents, with the functor removed, go to
		/// BindWriteIndex.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol))!= null)
			{
			
				return BindWriteIndex(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The ParamList must hold exactly one element, which is bound as IndexSymbol.
		/// TranslateWrite later turns it into text with NumberToString. A ParamList with two
		/// indexes does not match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWriteIndex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	    {
	     	
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol, exp.car));
	    return cframe;
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// The item accessor must be a DotAtom whose arguments are (columns accessor, Identifier
		/// holding ItemKey).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteItemDotAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
			{
			
				return MatchWriteItemDotAtomArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the columns accessor first. Label 6 then checks that the rest is the single Item
		/// identifier.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteItemDotAtomArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			
				return MatchWriteColumnsDotAtom(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}	
		}
		/// <summary>
		/// Exactly one element must follow the columns accessor; otherwise the empty stream is
		/// returned.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteItemIdentifierRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	    {
	     		return MatchWriteItemIdentifier(exp.car, cframe, env, globals);
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// That element must be an Identifier node. Its payload goes to CheckWriteItemKey.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteItemIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol))!= null)
			{
			
				return CheckWriteItemKey(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the frame through unchanged only when the identifier payload is exactly one
		/// element that equalp ConstantValues.ItemKey. A different name, no name or extra elements
		/// all reject. This step binds nothing.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWriteItemKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ItemKey)))
	    {
			
				return cframe;
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// The columns accessor must be a DotAtom whose arguments are (component reference,
		/// Identifier holding ColumnsKey).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteColumnsDotAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
			{
			
				return MatchWriteColumnsDotAtomArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the component reference first. Label 5 then checks that the rest is the single
		/// Columns identifier.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteColumnsDotAtomArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			
				return MatchWriteComponentDotAtom(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}	
		}
		/// <summary>
		/// Exactly one element must follow the component reference.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteColumnsIdentifierRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	    {
	     		return MatchWriteColumnsIdentifier(exp.car, cframe, env, globals);
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// That element must be an Identifier node. Its payload goes to CheckWriteColumnsKey.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteColumnsIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol))!= null)
			{
			
				return CheckWriteColumnsKey(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the frame through unchanged only for a single element that equalp
		/// ConstantValues.ColumnsKey; anything else yields the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWriteColumnsKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey)))
	    {
			
				return cframe;
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// Innermost node of the write target: a DotAtom whose two arguments are the object and the
		/// component.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWriteComponentDotAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
			{
			
				return BindWriteComponent(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks Length() == 2 instead of the one-element test. For (a b) it binds ThisSymbol to a
		/// and ComponentSymbol to b; (a) or (a b c) returns the empty stream. Both translators read
		/// these two bindings.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWriteComponent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(exp.Length() == 2)
		{
	     	
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol, exp.car));
	    exp = exp.cdr;
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol, exp.car));
	    exp = exp.cdr;
			
				return cframe;
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// Read-side counterpart of TranslateWrite. It runs after a read match has bound This,
		/// Component, Index and ExpressionSymbol, derives the same three variables in the same
		/// order, and hands labels 72 and 71 to ifinternalfunction.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateRead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// ComponentRefSymbol is DotAtom applied to (This, Component), forced with
				// forceAllSolutions like the two definitions after it.
				env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentRefSymbol, env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
				// FinalComponentNameSymbol is AstToString of ResArrow of Component. It must come
				// before the GridColumnName line, which looks it up.
				env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol, env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
				// GridColumnNameSymbol joins FinalComponentName, UltraGridColumnKey and
				// NumberToString of the Index bound by BindReadIndex. An Index of 0 gives the
				// component name text, the constant's text, then 0.
				env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol, env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol).crossCons(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraGridColumnKey.crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
	    // The IsDesignMode value selects ifmethod label 72 or 71. Both branches read only
	    // variables already present in env.
	    return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IsDesignModeSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(72, 71, this, env, globals));
		}
		/// <summary>
		/// Top of the read matcher. The whole expression must itself be a DotAtom of (call,
		/// property name). For each frame produced, label 4 binds ExpressionSymbol to the original
		/// expr.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{

			
			return MatchReadDotAtom(expr, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {expr, env, globals}));
		}
		/// <summary>
		/// Final read step. It adds ExpressionSymbol bound to the whole expression and never
		/// rejects.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
				
				
	    
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, exp));
	    return cframe;
		}
		/// <summary>
		/// Accepted read shape, outermost first: DotAtom(Call(DotAtom(DotAtom(DotAtom(this,
		/// component), Identifier ColumnsKey), Identifier ItemKey), ParamList(index)), property
		/// name). The write shape is this same tree as the first argument of a CompoundAssign node,
		/// followed by the value.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadDotAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   

			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
			{
			
				 return MatchReadDotAtomArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument is matched as the Call. Label 3 then binds the single remaining
		/// element through BindReadPropertyName.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadDotAtomArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			
				return MatchReadCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}	
		}
		/// <summary>
		/// Binds HeadBackColorSymbol to the only remaining element; an empty list or a list with
		/// extra elements rejects. The name itself is not compared here.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReadPropertyName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	    {
	     		
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.HeadBackColorSymbol, exp.car));
	    return cframe;
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// The Call node's arguments are checked as (item accessor, parameter list).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol))!= null)
			{
			
				return MatchReadCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the item accessor first. Label 2 continues with MatchReadCallParamsRest on the
		/// remaining call arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			
				return MatchReadItemDotAtom(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}	
		}
		/// <summary>
		/// Exactly one parameter argument must follow the item accessor, and it goes to
		/// MatchReadParamList.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadCallParamsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	    {
	     		return MatchReadParamList(exp.car, cframe, env, globals);
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// The parameter must be a ParamList node. Its contents go to BindReadIndex.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol))!= null)
			{
			
				return BindReadIndex(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds IndexSymbol to the single element of the ParamList. (i) matches, while () and (i
		/// j) return the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReadIndex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	    {
	     	
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol, exp.car));
	    return cframe;
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// The item accessor must be a DotAtom of (columns accessor, Identifier holding ItemKey).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadItemDotAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
			{
			
				return MatchReadItemDotAtomArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the columns accessor first. Label 1 then checks the Item identifier in the
		/// remaining arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadItemDotAtomArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			
				return MatchReadColumnsDotAtom(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}	
		}
		/// <summary>
		/// Exactly one element must follow the columns accessor.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadItemIdentifierRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	    {
	     		return MatchReadItemIdentifier(exp.car, cframe, env, globals);
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// That element must be an Identifier node. Its payload goes to CheckReadItemKey.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadItemIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol))!= null)
			{
			
				return CheckReadItemKey(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the frame unchanged only when the payload is one element that equalp ItemKey. It
		/// binds nothing; it only filters.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckReadItemKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ItemKey)))
	    {
			
				return cframe;
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// The columns accessor must be a DotAtom of (component reference, Identifier holding
		/// ColumnsKey).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadColumnsDotAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
			{
			
				return MatchReadColumnsDotAtomArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the component reference first. Label 0 then checks the Columns identifier in the
		/// remaining arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadColumnsDotAtomArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			
				return MatchReadComponentDotAtom(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}	
		}
		/// <summary>
		/// Exactly one element must follow the component reference.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadColumnsIdentifierRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	    {
	     		return MatchReadColumnsIdentifier(exp.car, cframe, env, globals);
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// That element must be an Identifier node. Its payload goes to CheckReadColumnsKey.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadColumnsIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol))!= null)
			{
			
				return CheckReadColumnsKey(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the frame unchanged only for a single element that equalp ColumnsKey.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckReadColumnsKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey)))
	    {
			
				return cframe;
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		/// <summary>
		/// Innermost node of the read tree: a DotAtom holding the object and the component.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadComponentDotAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp   exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
						   
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))!= null)
			{
			
				return BindReadComponent(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two elements. It binds ThisSymbol to the first and ComponentSymbol to the
		/// second, so (a b) matches and (a) or (a b c) rejects.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReadComponent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,     Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
					
				
	    if(exp.Length() == 2)
		{
	     	
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol, exp.car));
	    exp = exp.cdr;
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol, exp.car));
	    exp = exp.cdr;
			
				return cframe;
	    }
	    else
	    {
													
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		}
		#endregion

		/// <summary>
		/// Continuation dispatcher for the labels the matchers pass to GenericInternalFunction. arg
		/// is the frame produced by the previous step, and state holds (remaining input, env,
		/// globals). Labels 0 to 4 belong to the read chain and 5 to 10 to the write chain. An
		/// unlisted label returns null, so a new chain step needs both a fresh label and a case
		/// here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[]  state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;		
			switch(label) {
			// Label 10 carries the whole write expression, so state[0] is cast to Sexp rather than
			// Compound.
			case 10:
				res = BindWriteExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

			// Labels 9 down to 5 carry the rest of an argument list as a Compound, which the next
			// step checks for length or matches.
			case 9:
				res = BindWriteValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

			case 8:
				res = BindWritePropertyName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

			case 7:
				res = MatchWriteCallParamsRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

			case 6:
				res = MatchWriteItemIdentifierRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

			case 5:
				res = MatchWriteColumnsIdentifierRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

			// Label 4 carries the whole read expression as a Sexp, like label 10 on the write
			// side.
			case 4:
				res = BindReadExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

			// Labels 3 down to 0 mirror labels 8 down to 5, calling the read versions of the same
			// steps.
			case 3:
				res = BindReadPropertyName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

			case 2:
				res = MatchReadCallParamsRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

			case 1:
				res = MatchReadItemIdentifierRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;

			case 0:
				res = MatchReadColumnsIdentifierRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
		}
			return res;

		}
		#region InternalCalls

		/// <summary>
		/// Branch bodies for the IsDesignMode tests. Labels 73 and 74 are the pair TranslateWrite
		/// passes, and 71 and 72 the pair TranslateRead passes. Each pair has one logging branch
		/// and one building branch; which label runs for which value is decided by
		/// ifinternalfunction. An unlisted label returns null.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;		
			switch(label) {
			case 73:
				// Write-side logging branch: the same LogWasNotUpgraded call as Evaluate's
				// fallback, with HeadBackColorKey and the bound expression.
				res = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HeadBackColorKey.crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				break;

			case 74:
				// Write-side building branch. It returns Assign(target, FromOleColor(Value)),
				// where target comes from applying Dot four times, innermost first: ResArrow(This)
				// with Id(GridColumnName), then Id(Header), Id(Appearance) and Id(BackColor). The
				// one-element lists for Header, Appearance and BackColor are cached in
				// MappingEntry052, 051 and 047. Each is created the first time its field is null
				// and then shared with case 72.
				res = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AssignSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052 == null ? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HeaderKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry051 == null ? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry051 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.AppearanceKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry051, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry047 == null ? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry047 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.BackColorKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry047, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FromOleColorSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				break;

			case 71:
				// Read-side logging branch, identical to case 73.
				res = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HeadBackColorKey.crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				break;

			case 72:
				// Read-side building branch. It builds the same four-level Dot chain as case 74
				// and returns it as a value, with no Assign and no FromOleColor. It reuses the
				// cached MappingEntry lists if case 74 created them first, and creates them
				// otherwise.
				res = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052 == null ? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HeaderKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry052, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry051 == null ? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry051 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.AppearanceKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry051, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry047 == null ? (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry047 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.BackColorKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry047, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				break;
		}
			return res;

		}
		#endregion
	}

#endregion

}
