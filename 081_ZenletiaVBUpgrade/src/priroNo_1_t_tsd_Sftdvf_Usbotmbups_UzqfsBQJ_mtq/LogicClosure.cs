/*
 * Implements four one-argument predicates in one closure class, with closureid choosing which one
 * apply runs. apply first checks that the argument list holds exactly one element and binds it to
 * a symbol in a fresh frame. It then evaluates the chosen body in the closure's environment
 * extended with that frame; bodies call other predicates looked up by symbol. Results are Flowable
 * streams, and the empty stream means no match. Multi-element results continue through flatmap
 * with a GenericInternalFunction whose label routes back into call, which resumes the right step
 * from the state array packed at the call site.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
	#region CLOSURES
	/// <summary>
	/// closureid is fixed at construction and getcopy keeps it, so a copied closure runs the same
	/// predicate against a new environment.
	/// </summary>
	[Serializable]
	public class LogicClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		/// <summary>
		/// Arity gate for predicate 3: returns a frame binding SymbolX to the sole argument, or the
		/// empty stream, which apply treats as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The negated test holds only when exp is not nil and exp.cdr is nil. For args (a), X
			// is bound to a; for () or (a b), the empty stream comes back.
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of predicate 3, run where SymbolX is bound. SymbolT must be defined first, because
		/// the next step looks it up when computing SymbolTt; forceAllSolutions is called on each
		/// definition's result before moving on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SymbolT, env.lookupVariable(SymbolCatalog.CompleteNameToTypeDot).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SymbolTt, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.SymbolT).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			return EvaluateTruth(env, globals);
		}
		
		/// <summary>
		/// Turns a structural match on the head of Tt's value into a boolean: any non-empty result
		/// from MatchFunctorArguments gives Globals.TRUE, and the empty stream gives Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTruth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkFlowStatementsVariable = env.lookupVariable(SymbolCatalog.SymbolTt).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp12541 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((tmp12541 = MatchFunctorArguments(checkFlowStatementsVariable, cframe, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp fails the check against
		/// TypeDefinitionArrow. Otherwise exp is reassigned to the checked form, cast to Compound,
		/// and its cdr (the elements after the head) is matched as a list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.TypeDefinitionArrow))!=null)
				return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// iseg gets the same list as exp; MatchSequence only packs it into continuation state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the list one element at a time, threading cframe1 through PassThroughFrame. A
		/// singleton result becomes the frame for the next element. A multi-element result goes to
		/// flatmap with label 2, which resumes this loop once per frame on the remaining list. An
		/// empty result hands a non-nil list to FinishMatch, so the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable denv = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
			
			while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (!((denv = PassThroughFrame(exp.car, cframe1, env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Advances before a possible flatmap so the continuation starts at the next
					// element rather than repeating the current one.
					exp=exp.cdr;
					if (denv.isSingletonStream())
						cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)denv.getHead();
					else
						return denv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp, iseg, env, globals}));
				}
				else
					return FinishMatch(exp, cframe, env, globals);
			}
			// Reached only once the list is exhausted, so FinishMatch returns cframe, the frame
			// passed in.
			return FinishMatch(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts any element: it never inspects exp and returns the incoming frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the whole list was consumed: a nil list gives cframe, and anything
		/// left over gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Arity gate for predicate 2 with a guard: ContinueMatch receives the TypeName binding
		/// from AddArgumentBinding. The result is therefore empty either on wrong arity or when the
		/// guard rejects, and apply's fallback handles both.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return ContinueMatch(AddArgumentBinding(exp.car, cframe,env,globals), env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs ApplyNextRule in env extended with the candidate frame. An empty answer gives the
		/// empty stream, and a singleton answer keeps matchresult unless it is Globals.FALSE. A
		/// multi-element answer is flatmapped with label 0, which applies the same FALSE test to
		/// each element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvar;
			// The empty check returns early, and the braced block after it is the normal path.
			if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			{
				retvar = null;
				if ((retvar = ApplyNextRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					retvar = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if (retvar.isSingletonStream())
						if (retvar!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							retvar = matchresult;
						else
							retvar = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
						retvar = retvar.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{matchresult}));
			}
			return retvar;
		}
		
		/// <summary>
		/// Guard for predicate 2: applies the IsString value to a one-element list holding
		/// TypeName's value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNextRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Returns cframe extended with TypeName bound to exp; the parameter is reassigned locally,
		/// so the caller's frame variable is not changed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddArgumentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Body of predicate 2: passes TypeName to the callable built from GetFullInterfaceName and
		/// the InterfacesManager value, then applies IsFromUserLibrary to that result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSolutionCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsFromUserLibrary).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetFullInterfaceName, env.lookupVariable(SymbolCatalog.InterfacesManager)).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Arity gate for predicate 1; binds TypeName, which ReturnFalse never reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of predicate 1: any single argument yields Globals.FALSE, and the bound frame is
		/// ignored.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Arity gate for predicate 0; same one-element test and SymbolX binding as
		/// BindFirstArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of predicate 0: TypeType is applied to X, then IsToActivex is applied to that
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsToActivex).apply(env.lookupVariable(SymbolCatalog.TypeType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Ids 0 to 3 are handled in apply; any other id leaves value and opresult null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored and only env reaches the base class, which is why getcopy can pass
		/// null.
		/// </summary>
		public LogicClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base (env)
		{
			closureid=cid;
		}
		
		/// <summary>
		/// Artificial Call method to deal with delay
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			// Labels match the flatmap call sites: 2 from MatchSequence, 1 from apply's
			// CallXOperator branch, 0 from ContinueMatch. The state layout differs per label.
			switch(label)
			{
				case 2:
					// State is {remaining list, iseg, env, globals}; arg is one frame from the
					// flatmapped stream and becomes the new cframe.
					return MatchSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				case 1:
					// The extended environment is written to the static
					// InternalFunction.addjoinresult before use, so that field is shared across
					// instances and holds the last value written. globals comes from state[0].
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());	tmp=RunSolutionCheck(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 0:
					// arg is one element of the IsString answer; state[0] is the frame kept when
					// that element is not FALSE.
					if (!(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Only label 1 reaches here; an unknown label returns null.
			return tmp;
		}
		/// <summary>
		/// Each case runs its arity gate into opresult. Only on a non-empty result does it evaluate
		/// the body in env adjoined with the head of opresult, the bound frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable opresult=null;
			switch(closureid)
			{
				case 3:
					if (!((opresult=BindFirstArgument(args, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						value=RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)opresult.getHead()), globals);
					}
					break;
				case 2:
					if (!((opresult=ProcessSingleArgument(args, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Without CallXOperator the single frame is used directly. With it,
						// flatmap label 1 gives each frame in opresult its own RunSolutionCheck.
						if (exp!=SymbolCatalog.CallXOperator)
							value=RunSolutionCheck(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)opresult.getHead()), globals);
						else
							value=opresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{globals}));
					}
					break;
				case 1:
					if (!((opresult=BindSingleArgument(args, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						value=ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)opresult.getHead()), globals);
					}
					break;
				case 0:
					if (!((opresult=BindFirstSymbol(args, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						value=ApplyRuleSet(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)opresult.getHead()), globals);
					}
					break;
				default:
					break;
			}
			
			// Fallback when the gate failed. For example, if predicate 1 is called with two
			// arguments, opresult is empty. CallXOperator then gives the empty stream, a symbol
			// exp is returned as the value, and any other exp raises OutOfTheLanguageException.
			if (opresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp==SymbolCatalog.CallXOperator)
					value=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					value=exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			
			return value;
		}
		
		/// <summary>
		/// Keeps closureid and rebinds to the given environment.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new LogicClosure (closureid, env, null);
		}
	}
	#endregion 
}
