/*
 * Implements a closure that picks one of four pattern rules by closureid. Each rule matches the
 * argument list into a frame of bindings. On a match, it evaluates its body in the closure's env
 * extended by that frame. In apply, a match result that is theEmptyStream means no match.
 * Otherwise the body runs on the first frame, or, when exp is SymbolCatalog.CallXOperator, on
 * every frame through GenericInternalFunction objects that call back into call with a label:
 * labels 0, 1, 2 and 5 run a body, while 3 and 4 continue rule 3's matching.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
	
	[System.Serializable]
	public class ReductionClosure : ClosureAtom
	{
		/// <summary>
		/// Returns the body's value on a match. With no match it returns theEmptyStream under
		/// CallXOperator, returns exp itself when it is a SymbolAtom, and throws
		/// OutOfTheLanguageException for any other exp.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			Flowable result = null;
			Flowable vars = null;
			
			// Each case pairs a matcher with its body and the call label that reruns that body per
			// frame: id 3 uses label 5, id 2 label 2, id 1 label 1 and id 0 label 0.
			switch (closureid)
			{
				case 3: 
					vars = MatchNumWithParams(args, env, globals);
					if (System.Object.ReferenceEquals(vars, KStream.theEmptyStream) == false)
					{
						// Outside CallXOperator only the head frame of vars is used, so a rule
						// yielding several frames keeps just the first; under CallXOperator
						// flatmap turns every frame into results.
						if (System.Object.ReferenceEquals(exp, SymbolCatalog.CallXOperator) == false)
							result = CollectArgsEwi(env.adjoin((Frame) (object) vars.getHead()), globals);
						else
							result = vars.flatmap((InternalFunction) new GenericInternalFunction(this, 5, new object[] { globals }));
					}
					break;
				
				case 2: 
					vars = MatchNumAndParams(args, env, globals);
					if (System.Object.ReferenceEquals(vars, KStream.theEmptyStream) == false)
					{
						if (System.Object.ReferenceEquals(exp, SymbolCatalog.CallXOperator) == false)
							result = EmitEwiPreStatement(env.adjoin((Frame) (object) vars.getHead()), globals);
						else
							result = vars.flatmap((InternalFunction) new GenericInternalFunction(this, 2, new object[] { globals }));
					}
					break;
				
				case 1: 
					vars = MatchSingleEpair(args, env, globals);
					if (System.Object.ReferenceEquals(vars, KStream.theEmptyStream) == false)
					{
						if (System.Object.ReferenceEquals(exp, SymbolCatalog.CallXOperator) == false)
							result = EvalA(env.adjoin((Frame) (object) vars.getHead()), globals);
						else
							result = vars.flatmap((InternalFunction) new GenericInternalFunction(this, 1, new object[] { globals }));
					}
					break;
				
				case 0: 
					vars = MatchAnyArgs(args, env, globals);
					if (System.Object.ReferenceEquals(vars, KStream.theEmptyStream) == false)
					{
						if (System.Object.ReferenceEquals(exp, SymbolCatalog.CallXOperator) == false)
							result = EvalDefault(env.adjoin((Frame) (object) vars.getHead()), globals);
						else
							result = vars.flatmap((InternalFunction) new GenericInternalFunction(this, 0, new object[] { globals }));
					}
					break;
				
			}
			// vars is compared by reference, so only the shared theEmptyStream instance counts as
			// a failed match.
			if (System.Object.ReferenceEquals(vars, KStream.theEmptyStream))
			{
				if (System.Object.ReferenceEquals(exp, SymbolCatalog.CallXOperator))
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}

			return result;
		}
		
		
		/// <summary>
		/// Selects the rule that apply and call run; it is set by the constructor and carried over
		/// by getcopy.
		/// </summary>
		public int closureid = 0;
		
		
		/// <summary>
		/// The globals argument is not stored; only env reaches the base class.
		/// </summary>
		public  ReductionClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Rule 3 matcher: binds Num to the first argument, keeps the frame only where
		/// MigratingArgs is not FALSE, then binds Params to the remaining arguments through label
		/// 4. An empty argument list never matches.
		/// </summary>
		public Flowable MatchNumWithParams(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (System.Object.ReferenceEquals(exp, Compound.nil) == false)
			{
				// For args (7 a b), the frame {Num=7} is filtered, then call with label 4 receives
				// each surviving frame with the cdr (a b) and adds Params as a segment of that
				// list.
				return FilterByMigratingArgs(BindNum(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchParamsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindParamsSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// exp and iseg receive the same list; only exp is used, wrapped in a SegmentAtom that ends
		/// at Compound.nil.
		/// </summary>
		public Flowable BindParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Evaluates MigratingArgs in env extended by the candidate frame. A single value is tested
		/// directly. Several values are each tested by call with label 3, which yields the frame
		/// once per non-FALSE value.
		/// </summary>
		public Flowable FilterByMigratingArgs(Flowable matchresult, Environment env, Globals globals)
		{
			
			if (System.Object.ReferenceEquals(matchresult, KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			
			Flowable result = null;
			result = EvalMigratingArgs(env.adjoin((Frame) (object) matchresult), globals);
			
			if (System.Object.ReferenceEquals(result, KStream.theEmptyStream))
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if (result.isSingletonStream())
				{
					if (System.Object.ReferenceEquals(result, Globals.FALSE) == false)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap((InternalFunction) new GenericInternalFunction(this, 3, new object[] { matchresult }));
				}
			}
			return result;
		}
		
		public Flowable EvalMigratingArgs(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.MigratingArgs);
		}
		
		public Flowable BindNum(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Num, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Rule 3 body: calls LogAndGetEwi on Num followed by Params and puts that result in front
		/// of the current CurrentArgsEwis values. It passes that list to SegmentKeyword and stores
		/// the result back in CurrentArgsEwis, returning what setVariable returns.
		/// </summary>
		public Flowable CollectArgsEwi(Environment env, Globals globals)
		{
			return env.setVariable(SymbolCatalog.CurrentArgsEwis, env.lookupVariable(SymbolCatalog.SegmentKeyword).apply(env.lookupVariable(SymbolCatalog.LogAndGetEwi).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.CurrentArgsEwis).crossAppend(Compound.nil)), (Flowable) null, globals));
		}
		
		/// <summary>
		/// Rule 2 matcher, like rule 3 without the MigratingArgs filter: (7 a b) yields one frame
		/// {Num=7, Params=segment (a b)}, and an empty list yields theEmptyStream.
		/// </summary>
		public Flowable MatchNumAndParams(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (System.Object.ReferenceEquals(exp, Compound.nil) == false)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Num, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindRestParams(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Rule 2 body: defines Ewi as the LogAndGetEwi result for Num and Params and forces all
		/// its solutions before Ewi is compared.
		/// </summary>
		public Flowable EmitEwiPreStatement(Environment env, Globals globals)
		{
			{
				((Sexp) env.defineVariable(SymbolCatalog.Ewi, env.lookupVariable(SymbolCatalog.LogAndGetEwi).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
				// When Ewi equals a fresh Nop() value, nothing is added and Nop() is returned
				// instead.
				if (System.Object.ReferenceEquals(env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.Ewi).crossCons(env.lookupVariable(SymbolCatalog.Nop).apply(Compound.nil, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).getHead(), Globals.FALSE) == false)
				{
					return env.lookupVariable(SymbolCatalog.Nop).apply(Compound.nil, (Flowable) null, globals);
				}
				
				// Otherwise Ewi is passed as the single argument to the function that
				// MUtils.the_sexecuting builds from AddPreStats and StatementsControl.
				return MUtils.the_sexecuting(SymbolCatalog.AddPreStats, env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.Ewi).crossCons(Compound.nil), (Flowable) null, globals);
			}
		}
		
		/// <summary>
		/// Rule 1 matcher: accepts exactly one argument, which must be an Epair form with two
		/// parts; zero arguments or two or more give theEmptyStream.
		/// </summary>
		public Flowable MatchSingleEpair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (System.Object.ReferenceEquals(exp, Compound.nil) == false && System.Object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return MatchEpair(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchEpair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression is treated as a failed match.
			exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair);
			
			if (null != exp)
			{
				return BindEpairParts(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindEpairParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a tail of exactly two elements binds: an Epair form with parts x and y gives
			// the frame {A=x, B=y}, and any other length fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.A, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.B, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 1 body: returns the part bound to A; B is bound but not read.
		/// </summary>
		public Flowable EvalA(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.A);
		}
		
		/// <summary>
		/// Rule 0 matcher: binds X to a segment of all arguments, so it matches any list,
		/// Compound.nil included, and never gives theEmptyStream.
		/// </summary>
		public Flowable MatchAnyArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindXSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindXSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Rule 0 body: ignores the bindings and returns ReservedAtoms.DefaultValue.
		/// </summary>
		public Flowable EvalDefault(Environment env, Globals globals)
		{
			return ReservedAtoms.DefaultValue;
		}
		
		/// <summary>
		/// Continuation for the GenericInternalFunction objects built in this class. label picks
		/// the step, and state holds values captured at creation: globals for the body labels, the
		/// frame for label 3, and the rest list, env and globals for label 4.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			
			Flowable result = null;
			
			switch (label)
			{
				
				case 5 : 
					// The extended env is stored in the static InternalFunction.addjoinresult
					// before it is passed to the body.
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					result = CollectArgsEwi(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 4 : 
					// arg is a frame that passed the MigratingArgs filter; state carries the rest
					// of the argument list, env and globals from MatchNumWithParams.
					result = MatchParamsTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// arg is one value of MigratingArgs; a non-FALSE value yields the captured frame,
				// and FALSE yields no frame.
				case 3 : 
					if (System.Object.ReferenceEquals(arg, Globals.FALSE) == false)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 2 : 
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					result = EmitEwiPreStatement(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 1 : 
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					result = EvalA(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 0 : 
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					result = EvalDefault(InternalFunction.addjoinresult, (Globals) state[0]);
					break;

				
			}
			return result;
		}
		
		
		/// <summary>
		/// The copy keeps the rule id but takes the new env; passing null for globals has no effect
		/// since the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ReductionClosure(closureid, env, null);
		}
	}
	
}
