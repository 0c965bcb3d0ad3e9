/*
 * Evaluates expressions through a closure whose behaviour is chosen by closureid. It splits each
 * expression into parts, binds them in frames, and calls evaluator functions looked up in the
 * environment. apply first runs the matcher for the chosen id (BindHead, EvaluateSingle, BindFirst
 * or BindTwoArgs), which returns a frame of bindings or the empty stream. On a match, apply
 * adjoins the frame to the closure's environment and runs that id's body. For id 1, the checked
 * expression is split into functor and rest, each rest element is evaluated by a new id-2 closure,
 * and the evaluated functor is applied to those results. call resumes, by label, the continuations
 * that flatmap hands back to this closure.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TusjohCvjmefs_mtq
{

	[System.Serializable]
	public class EvalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Continuation entry reached through GenericInternalFunction: label is the number given
		/// when that function was built, and state is its object array. Label 0 comes from
		/// EvaluateThen with state {exp, env, globals}; label 1 comes from apply's id-1 branch with
		/// state {globals}.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null ;
			switch (label)
			{
				case 1:  //lambda-state-1
					
					// arg is a stream whose head is a frame. The adjoined environment passes
					// through the static InternalFunction.addjoinresult field, which every caller
					// shares, before DefineSolutions reads it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = DefineSolutions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 0:  //lambda-state-0
					
					// arg is the frame built by BindHeadAndRest; this adds the expression as it
					// was before the well-formedness check.
					result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			
			// A label other than 0 or 1 leaves result null.
			return result;
		}
		/// <summary>
		/// Selects the matcher and body in apply and is carried over by getcopy; ids 0 to 3 have
		/// branches.
		/// </summary>
		public int closureid = (int) 0;
		public EvalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args is the argument list. exp is consulted only when matching fails or, for id 1, to
		/// choose between a direct and a flatmapped body. Each branch compares with theEmptyStream
		/// by reference, so a matcher must return that exact object to mean no match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null ;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkifsuccess = null;
			bool checknot = true;
			switch(closureid)
			{
				case 2:

					// Id 2 accepts exactly one argument, binds it under XKeywordSymbol and
					// evaluates it through EvalDepthFirstSymbol; DefineSolutions maps this over
					// each rest element.
					checkifsuccess = BindFirst(args, env, globals);
					checknot = !(checkifsuccess == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (checknot)
					{
					    result = ApplyLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkifsuccess.getHead()), globals);
					}
					break;
				case 3:

					// Id 3 accepts exactly two arguments and answers FALSE whenever they match.
					checkifsuccess = BindTwoArgs(args, env, globals);
					checknot = !(checkifsuccess == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (checknot)
					{
					    result = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkifsuccess.getHead()), globals);
					}
					break;
				case 1:

					// Id 1 accepts one argument, an expression, which yields a frame only if it
					// passes the well-formedness check and is a non-empty compound.
					checkifsuccess = EvaluateSingle(args, env, globals);
					checknot = !(checkifsuccess == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (checknot)
					{
					    // When exp is CallXOperatorSymbol, every frame in the stream is processed
					    // lazily through call label 1; otherwise only the head frame is used.
					    checknot = !(exp == RuleSymbols.CallXOperatorSymbol);
					    if (checknot)
					    {
					        result = DefineSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkifsuccess.getHead()), globals);
					    }
					    else
					    {
					        result = checkifsuccess.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
					    }
					}
					break;
				case 0:

					// Id 0 accepts one argument, bound under XKeywordSymbol, and evaluates it
					// against the optimized environment.
					checkifsuccess = BindHead(args, env, globals);
					checknot = !(checkifsuccess == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (checknot)
					{
					    result = DefineOptimized(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkifsuccess.getHead()), globals);
					}
					break;
			}
			// Runs when the matcher returned the empty stream: CallXOperatorSymbol yields the
			// empty stream, a symbol atom is returned unchanged, and anything else raises
			// OutOfTheLanguageException. For example, id 2 given (a b) fails its one-argument
			// test, so with exp a symbol s apply returns s.
			checknot = !(checkifsuccess == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!(checknot))
			{
			    checknot = !(exp == RuleSymbols.CallXOperatorSymbol);
			    if (!(checknot))
			    {
			        result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			    }
			    else
			    {
			        checknot = !(exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
			        if (!(checknot))
			        {
			            result = exp;
			        }
			        else
			        {
			            throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			        }
			    }
			}
			return result;
		}
		
		/// <summary>
		/// Rebinds the same id to a new environment; passing null globals is harmless because the
		/// constructor does not keep them.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new EvalClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Matches a list of exactly two elements, binding only the first under VarNameSymbol. The
		/// frame itself is returned as the success stream.
		/// </summary>
		public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			//simple
			if (exp.Length()==2)
			{
			    
			    //body 
			    cframe = cframe.addBinding( new Kablok.Runtime.evaluator.environments.Binding( RuleSymbols.VarNameSymbol,((Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			    exp = exp.cdr;
			    exp = exp.cdr;
			    return cframe;
			}
			else
			{
			    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
		}
		
		/// <summary>
		/// Ignores both arguments.
		/// </summary>
		public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Succeeds only for a one-element list: nil fails, and so does any list with a second
		/// element. The single element goes on with an empty frame.
		/// </summary>
		public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			//simple
			if (!(exp==Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				
				//body
				return EvaluateThen(exp.car, cframe, env, globals);
			}
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Adds the pre-check expression under OriginalStructureSymbol to a frame that already
		/// holds FunctorSymbol and RestKeywordSymbol.
		/// </summary>
		public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding( new Kablok.Runtime.evaluator.environments.Binding( RuleSymbols.OriginalStructureSymbol,((Kablok.Runtime.evaluator.streams.Flowable)exp)));
			
			return cframe;
		}

		/// <summary>
		/// CheckAndEvaluate reassigns only its own parameter, so the exp saved in the continuation
		/// state is still the expression before the check. The flatmap then runs call label 0 on
		/// each frame produced.
		/// </summary>
		public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThen(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			//POST WFE!
			result = CheckAndEvaluate(exp, cframe, env, globals);

                                           return result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Splits a compound into head and tail: the head goes under FunctorSymbol and the tail
		/// becomes the rest segment, while an empty compound fails with the empty stream. For (f a
		/// b), FunctorSymbol is bound to f and the segment covers (a b).
		/// </summary>
		public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			//simple
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
			    
			    cframe = cframe.addBinding( new Kablok.Runtime.evaluator.environments.Binding( RuleSymbols.FunctorSymbol,((Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			    exp = (Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
			}
			else
			{
			    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluate(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeCheckExpression returns null on rejection; a non-null result is cast to Compound,
			// so the cast expects a compound.
			if ((exp=Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
			{
				return BindHeadAndRest((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds RestKeywordSymbol to a SegmentAtom running from exp to the list end (nil),
		/// covering the whole remaining tail, and returns the extended frame.
		/// </summary>
		public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding( new Kablok.Runtime.evaluator.environments.Binding( RuleSymbols.RestKeywordSymbol,((Kablok.Runtime.evaluator.streams.Flowable)((Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Two steps, each forced to completion before the next. First, NewRestSymbol is defined as
		/// MapSegmentSymbol applied to the list (id-2 closure, rest segment), which evaluates every
		/// rest element. Then ResultKeywordSymbol is defined by evaluating (functor, optimized
		/// environment) through EvalKeywordSymbol and applying that value to NewRest. For (f a b),
		/// NewRest holds the evaluated a and b, and Result is the evaluated f applied to them. The
		/// order matters because the second step reads NewRestSymbol.
		/// </summary>
		public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSolutions(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.NewRestSymbol,env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new EvalClosure(2, env, globals).crossCons(env.lookupVariable(RuleSymbols.RestKeywordSymbol).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
			((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ResultKeywordSymbol,env.lookupVariable(RuleSymbols.EvalKeywordSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)null,globals).apply(env.lookupVariable(RuleSymbols.NewRestSymbol).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
			// The result is read back from the environment, not taken from the apply call.
			return env.lookupVariable(RuleSymbols.ResultKeywordSymbol);
		}
		
		/// <summary>
		/// Uses the same one-element test as EvaluateSingle and binds that element under
		/// XKeywordSymbol.
		/// </summary>
		public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirst(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			//simple
			if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
			    aframe = aframe.addBinding( new Kablok.Runtime.evaluator.environments.Binding( RuleSymbols.XKeywordSymbol,((Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			    return aframe;
			}
			else
			{
			    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Calls the function bound to EvalDepthFirstSymbol with a one-element list holding the
		/// value of XKeywordSymbol.
		/// </summary>
		public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookup(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(RuleSymbols.XKeywordSymbol).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		
		/// <summary>
		/// Matches the same way as BindFirst; id 0 uses it.
		/// </summary>
		public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			//simple
			if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
			    aframe = aframe.addBinding( new Kablok.Runtime.evaluator.environments.Binding( RuleSymbols.XKeywordSymbol,((Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			    return aframe;
			}
			else
			{
			    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Evaluates X through EvalKeywordSymbol with the optimized environment as second argument
		/// and forces all solutions into ResultKeywordSymbol. The result is then returned by
		/// looking it up in the environment.
		/// </summary>
		public 	Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimized(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			((Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.ResultKeywordSymbol,env.lookupVariable(RuleSymbols.EvalKeywordSymbol).apply(env.lookupVariable(RuleSymbols.XKeywordSymbol).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.ResultKeywordSymbol);
		}
	}


}
