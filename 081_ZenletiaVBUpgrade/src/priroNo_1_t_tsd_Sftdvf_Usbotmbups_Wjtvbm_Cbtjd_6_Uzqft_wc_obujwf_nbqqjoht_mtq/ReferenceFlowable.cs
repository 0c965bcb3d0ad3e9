/*
 * Implements a closure whose closureid selects one of five pattern matchers over its argument
 * list. A successful match frame is adjoined to the captured environment, and a body then builds
 * replacement expression trees from operators looked up in that environment. Matching is split
 * into small methods that each bind one or a few symbols and return either a Frame or
 * KStream.theEmptyStream. When a step can yield several solutions, the work is deferred through a
 * GenericInternalFunction or GenericPromise built with this and a numeric label, and call resumes
 * the matching step for that label. Id 2 returns a new closure with id 3 over its own bound
 * environment.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq 
{
	/// <summary>
	/// The only state this class adds to the base ClosureAtom is closureid, and getcopy carries
	/// that value into the copy.
	/// </summary>
	[Serializable()]
	public class ReferenceFlowable : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the matcher and body that apply runs. apply handles the values 0 to 4, and
		/// CreateExpClosure creates instances with value 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is neither read nor stored. Only env is passed to the base class,
		/// so the copy made by getcopy with null globals behaves the same.
		/// </summary>
		public ReferenceFlowable(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			
			
			closureid = cid;
		}
		
		
		/// <summary>
		/// Runs the matcher for closureid against args. If it matches, the first solution frame is
		/// adjoined to the captured env and passed to the body. If it fails, the result depends
		/// only on exp: the empty stream for CallXOperatorAtom, exp itself for a symbol, otherwise
		/// an exception.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			// With a closureid outside 0 to 4, no case runs and flowable stays null, so the method
			// reaches the final check with a null flowable and a null result.
			switch (closureid)
			{
				// Id 3 expects exactly one argument, bound to ExpAtom. ExpBody reads it, and reads
				// FunctionNameAtom from the environment captured when id 2 created this closure.
				case 3: 
					flowable = MatchExpArg(args, env, globals);
					if ((Object) (flowable) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = RunExpBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead()), globals);
					}
					
					break;
				
				// Id 4 expects exactly one argument, bound to ExpressionAtom. Only the head of the
				// match stream is adjoined, and the other solutions are ignored.
				case 4: 
					flowable = MatchExpressionArg(args, env, globals);
					if ((Object) (flowable) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = RunExpressionBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead()), globals);
					}
					
					break;
				
				// Id 2 binds its single argument to FunctionNameAtom and returns a fresh id 3
				// closure. That closure captures the adjoined environment, so later ExpBody calls
				// can log the function name when they fail.
				case 2: 
					flowable = MatchFunctionNameArg(args, env, globals);
					if ((Object) (flowable) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = CreateExpClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead()), globals);
					}
					
					break;
				
				// Id 1 matches a struct argument list: a source type that must pass IsAStruct,
				// followed by exactly four more elements.
				case 1: 
					flowable = MatchStructArgs(args, env, globals);
					if ((Object) (flowable) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Unless exp is CallXOperatorAtom, only the first solution reaches
						// StructBody. For CallXOperatorAtom, every solution is run through flatmap
						// with label 8, so each match produces its own StructBody output.
						if ((Object) (exp) != (Object) (Symbols.CallXOperatorAtom))
						{
							result = StructBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead()), globals);
						}
						else
						{
							// Label 8 selects the case 8 branch of call. The
							// GenericInternalFunction carries only globals, which call reads back
							// as state[0].
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = flowable;
							Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction function_0 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 8, globals);
							result = flow.flatmap(function_0);
						}
					}
					break;
				
				// Id 0 matches an array argument list: a bittable source type, an AmpCall on an
				// array reference with one index, then exactly three more elements.
				case 0: 
					flowable = MatchArrayArgs(args, env, globals);
					if ((Object) (flowable) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// This mirrors id 1: a non-CallXOperatorAtom exp uses only the head
						// solution, while CallXOperatorAtom sends every solution through label 5.
						if ((Object) (exp) != (Object) (Symbols.CallXOperatorAtom))
						{
							result = ArrayBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable.getHead()), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = flowable;
							Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction function_0 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 5, globals);
							result = flow.flatmap(function_0);
						}
					}
					break;
				
			}
			// This check also catches a failed match from any case, because each case leaves
			// flowable set to theEmptyStream when its matcher fails.
			if ((Object) (flowable) == (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((Object) (exp) == (Object) (Symbols.CallXOperatorAtom))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol that fails to match is returned unchanged, so the caller gets its
					// own expression back rather than an error.
					result = exp;
				}
				else
				{
					// Any other failed exp, for example a compound form, raises
					// OutOfTheLanguageException carrying that exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Copies the closure onto a new environment and keeps closureid, so the copy runs the same
		/// matcher and body.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ReferenceFlowable(closureid, env, null);
		}
		
		/// <summary>
		/// Resumes a deferred matching step. The label is the number given when the
		/// GenericInternalFunction or GenericPromise was built, state holds the extra constructor
		/// arguments in order, and arg is the current solution, usually a Frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Label 11 comes from the promise in MatchParamListOrAmpCall. Its four state slots
				// are the expression, the starting frame, env and globals, so the AmpCall
				// alternative is matched only when the promise is resumed.
				case 11: 
					result = DelayedMatchAmpCall((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// Label 10 is queued by MatchAmpCallArgs after the inner parameter list matched.
				// arg is that solution frame, and the remaining call arguments in state[0] are
				// checked against it.
				case 10: 
					result = MatchAmpCallRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Label 9 continues MatchRemainingElements when an element produced several
				// frames. arg is one of those frames, and state[0] is the list that still has to
				// be matched.
				case 9: 
					result = MatchRemainingElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// Label 8 comes from apply case 1. The solution's head frame is adjoined to the
				// closure's own env, stored in the static field InternalFunction.addjoinresult,
				// which every caller overwrites, and then passed to StructBody.
				case 8: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = StructBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 7: 
					result = BindStructArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Labels 6, 1 and 0 are the multi-solution branches of FilterStructType,
				// FilterArrayType and FilterBittableType. A predicate answer other than FALSE
				// returns the stored match frame. FALSE returns the empty stream directly, which
				// has the same effect as break with an empty result.
				case 6: 
					if ((Object) (arg) != (Object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				// Label 5 is the array counterpart of label 8. It uses the same static
				// addjoinresult slot before calling ArrayBody.
				case 5: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ArrayBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				// Label 4 is queued by MatchArrayArgs once the source type passed the bittable
				// filter. The remaining arguments must begin with the AmpCall array reference.
				case 4: 
					result = MatchArrayCall((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Label 3 is queued by MatchArrayCall after the AmpCall matched. The arguments
				// left over must be exactly the three names that BindArrayArgs expects.
				case 3: 
					result = BindArrayArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Label 2 is queued by MatchArrayRef after the reference passed the array filter.
				// The rest of the AmpCall must be a single parameter list holding one index.
				case 2: 
					result = MatchIndexArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 1: 
					if ((Object) (arg) != (Object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 0: 
					if ((Object) (arg) != (Object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Succeeds only on a one-element list. For (e) it returns a fresh frame binding
		/// ExpressionAtom to e; for nil or (e f) it returns the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchExpressionArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((Object) (exp.cdr) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExpressionAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This is a thin forwarder, so apply's id 4 path and any other caller reach the same body.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RunExpressionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpressionBody(env, globals);
		}
		
		/// <summary>
		/// Reads the bound expression and tries to see it as an AmpParamList or an AmpCall. On
		/// success, it builds a Funcall of ImpersonateIdentityAtom whose argument is a New of the
		/// IntPtrTypeAtom constructor wrapped around a Param. On failure, it returns Compound.nil.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpressionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Symbols.ExpressionAtom).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The assignment inside the condition keeps the whole match stream, but only its head
			// frame is adjoined on the next line.
			if ((Object) (result = MatchParamListOrAmpCall(expr, cframe, env, globals)) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// Reading inside out: Params, which MatchParamList or MatchInnerParamList bind,
				// goes through ArrowRes. That result is given to Param as its whole argument list
				// by crossAppend, then wrapped by New and finally passed to Funcall after the
				// ImpersonateIdentityAtom id.
				return env.lookupVariable(Symbols.FuncallAtom).apply(env.lookupVariable(Symbols.IdAtom).apply(NativeDeclarationAtoms.CompoundSlot06 ?? (NativeDeclarationAtoms.CompoundSlot06 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.ImpersonateIdentityAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.NewAtom).apply(env.lookupVariable(Symbols.ConstructorAtom).apply(NativeDeclarationAtoms.CompoundSlot20 ?? (NativeDeclarationAtoms.CompoundSlot20 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.IntPtrTypeAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamAtom).apply(env.lookupVariable(Symbols.ArrowResAtom).apply(env.lookupVariable(Symbols.ParamsAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// Setting result here has no effect on the return value, which is the empty
				// compound rather than the empty stream.
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Tries the AmpParamList form first. The AmpCall form is wrapped in a GenericPromise with
		/// label 11 instead of being computed now, and the two sources are combined through
		/// interleave. cframe is captured before the first call, so both alternatives start from
		/// the same frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchParamListOrAmpCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp66129_tmp66128 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpObj66130 = null;
			tmpObj66130 = MatchParamList(exp, cframe, env, globals);
			return tmpObj66130.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, exp, tmp66129_tmp66128, env, globals));
		}
		
		/// <summary>
		/// Called only through label 11, so the promise can reach MatchAmpCall with its four stored
		/// arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  DelayedMatchAmpCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAmpCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not an AmpCallAtom form. Otherwise
		/// its cdr, the call arguments without the functor, is matched by MatchAmpCallArgs.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchAmpCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.AmpCallAtom);
			if (exp != null)
			{
				return MatchAmpCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least two arguments. The first is skipped without any check, the second must be
		/// an AmpParamList, and any remaining ones are accepted. For (f (AmpParamList x y) z), f is
		/// skipped, Params is bound to the segment (x y), and (z) goes on to label 10.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchAmpCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			bool tmpBoolean108654;
			tmpBoolean108654 = (Object) (exp) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			
			if (! tmpBoolean108654)
			{
				// The first argument is dropped without a binding, so any expression is accepted
				// in that position.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			bool tmpBoolean112371;
			tmpBoolean112371 = (Object) (exp) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			
			if (! tmpBoolean112371)
			{
				// Each frame from the inner parameter list is passed with label 10 to
				// MatchAmpCallRest, together with the arguments after it, env and globals.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66140 = MatchInnerParamList(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction function_6 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 10, exp.cdr, env, globals);
				return tmp66140.flatmap(function_6);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchAmpCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The same list is passed as both exp and iseg, so matching starts at the full
			// remaining argument list.
			return MatchRemainingElements(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the list one element at a time. While MatchAnyElement gives one frame, the loop
		/// continues in place with that frame. When it gives several, the rest of the walk is
		/// handed to label 9 through flatmap, once per frame. A nil exp skips the loop and returns
		/// the frame passed in.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchRemainingElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_4 = cframe;
			while ((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// MatchAnyElement returns the current frame. A frame that counts as a single
				// solution keeps the loop going, and the else branch is reached only if that frame
				// is the empty stream.
				if ((Object) (result = MatchAnyElement(exp.car, cframe_4, env, globals)) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						cframe_4 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
					}
					else
					{
						// function_7 stores exp after it was advanced past the matched element, so
						// label 9 resumes with the remaining tail.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = result;
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction function_7 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 9, exp, iseg, env, globals);
						result = flow.flatmap(function_7);
						return result;
					}
				}
				else
				{
					// Here exp is still non-nil, so MatchListEnd returns the empty stream and the
					// whole match fails.
					return MatchListEnd(exp, cframe, env, globals);
				}
			}
			// After the loop exp is nil, so MatchListEnd returns cframe, the frame given to this
			// call rather than cframe_4.
			return MatchListEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts any element and binds nothing; the frame passed in is returned as the single
		/// solution.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchAnyElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the list is used up: nil gives back cframe, and anything left gives
		/// the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) (exp) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same functor check as MatchParamList. Used for the AmpParamList inside an AmpCall, and
		/// binds ParamsAtom the same way.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchInnerParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.AmpParamListAtom);
			if (exp != null)
			{
				return MatchInnerParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchInnerParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes exp twice so BindInnerParams gets both the current list and the segment
			// start.
			return BindInnerParams(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds ParamsAtom to a SegmentAtom over all of exp up to nil. Any number of parameters,
		/// including none, gives one frame; for (x y) the segment covers x and y.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindInnerParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ParamsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts only an AmpParamListAtom form. Its cdr, the parameter list, is bound as a whole
		/// by BindParams; any other shape gives the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.AmpParamListAtom);
			if (exp != null)
			{
				return MatchParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindParams(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same binding as BindInnerParams: ParamsAtom becomes a segment over the full list exp,
		/// and the result is also stored back into the parameter cframe.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ParamsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Like MatchExpressionArg, but binds FunctionNameAtom. Exactly one argument is needed, so
		/// (name) matches while () and (a b) give the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFunctionNameArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((Object) (exp.cdr) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The new closure gets id 3 and the environment that already holds FunctionNameAtom. When
		/// it is applied later, ExpBody can read that name.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CreateExpClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return new ReferenceFlowable(3, env, globals);
		}
		
		/// <summary>
		/// Binds the single argument to ExpAtom for the id 3 path. Zero or two or more arguments
		/// give the empty stream, and apply then falls back on exp.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchExpArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((Object) (exp.cdr) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExpAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RunExpBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpBody(env, globals);
		}
		
		/// <summary>
		/// Checks whether the expression bound to ExpAtom is an AmpParamList holding exactly one
		/// element. If so, it emits the pinned-reference code for that element. Otherwise it calls
		/// LogFunNotSupportedAtom with FunctionNameAtom and then with ExpAtom, and returns that
		/// result.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExpBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Symbols.ExpAtom).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Object) (result = MatchExprParamList(expr, cframe, env, globals)) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return EmitPinnedReference(env, globals);
			}
			else
			{
				// On this path the frame is PairFrame.nil, so no new binding is added before the
				// lookups below.
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// LogFunNotSupportedAtom is applied twice in a row. First it receives a
				// one-element list holding the function name, then the result of that is applied
				// to a one-element list holding the original expression.
				return env.lookupVariable(Symbols.LogFunNotSupportedAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) env.lookupVariable(Symbols.FunctionNameAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) env.lookupVariable(Symbols.ExpAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// Defines three new variables in env, then adds pre-statements and a post-statement
		/// through StatementsControlAtom, and returns a Funcall of ToInt32Atom on the IntptrName
		/// variable. The defines must come first, because the statements built afterwards look up
		/// RefExpressionAtom, HandleNameAtom and IntptrNameAtom. The forced results of the defines
		/// are discarded.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EmitPinnedReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.RefExpressionAtom, env.lookupVariable(Symbols.GetExpressionWithoutSecondaryEffectsAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) env.lookupVariable(Symbols.ExprAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.HandleNameAtom, env.lookupVariable(Symbols.GetNewVarNameAtom).apply(NativeDeclarationAtoms.CompoundSlot09 ?? (NativeDeclarationAtoms.CompoundSlot09 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.GcHandleNameAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.IntptrNameAtom, env.lookupVariable(Symbols.GetNewVarNameAtom).apply(NativeDeclarationAtoms.CompoundSlot08 ?? (NativeDeclarationAtoms.CompoundSlot08 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.TempPointerAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// The AddPreStatsAtom operation is taken from the StatementsControlAtom value. Its
			// single list argument, built on the line that forces it, holds two Def statements in
			// order: the handle first, then the pointer, whose initializer reads the handle.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66185 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.AddPreStatsAtom, env.lookupVariable(Symbols.StatementsControlAtom));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66186 = env.lookupVariable(Symbols.DefAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66187 = env.lookupVariable(Symbols.HandleNameAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66188 = env.lookupVariable(Symbols.ConstructorAtom);

			// The handle is declared with the GcHandleTypeNameAtom constructor, and the same name
			// is used again as the receiver for AllocAtom.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66190 = tmp66188.apply(NativeDeclarationAtoms.CompoundSlot24 ?? (NativeDeclarationAtoms.CompoundSlot24 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.GcHandleTypeNameAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66191 = env.lookupVariable(Symbols.FuncallAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66192 = env.lookupVariable(Symbols.DotAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66193 = env.lookupVariable(Symbols.IdAtom);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66195 = tmp66193.apply(NativeDeclarationAtoms.CompoundSlot24 ?? (NativeDeclarationAtoms.CompoundSlot24 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.GcHandleTypeNameAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66196 = env.lookupVariable(Symbols.IdAtom);

			// Dot of the GcHandleTypeNameAtom id and the AllocAtom id names the member that the
			// Funcall on the following lines invokes.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66198 = tmp66192.apply(tmp66195.crossCons(tmp66196.apply(NativeDeclarationAtoms.CompoundSlot23 ?? (NativeDeclarationAtoms.CompoundSlot23 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.AllocAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66199 = env.lookupVariable(Symbols.ArrowResAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) env.lookupVariable(Symbols.RefExpressionAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66200 = env.lookupVariable(Symbols.DotAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66201 = env.lookupVariable(Symbols.IdAtom);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66203 = tmp66201.apply(NativeDeclarationAtoms.CompoundSlot22 ?? (NativeDeclarationAtoms.CompoundSlot22 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.GcHandleTypeAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66205 = env.lookupVariable(Symbols.IdAtom);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66207 = tmp66200.apply(tmp66203.crossCons(tmp66205.apply(NativeDeclarationAtoms.CompoundSlot21 ?? (NativeDeclarationAtoms.CompoundSlot21 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.PinnedAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// The Funcall takes three arguments in this order: the Dot for AllocAtom, ArrowRes of
			// RefExpressionAtom, and the Dot that selects PinnedAtom on GcHandleTypeAtom.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66209 = tmp66191.apply(tmp66198.crossCons(tmp66199.crossCons(tmp66207.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66211 = tmp66209.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);

			// First Def: the HandleName variable, its constructor type, and the Funcall wrapped as
			// a one-element initializer list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66213 = tmp66186.apply(tmp66187.crossCons(tmp66190.crossCons(tmp66211)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66214 = env.lookupVariable(Symbols.DefAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66215 = env.lookupVariable(Symbols.IntptrNameAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66216 = env.lookupVariable(Symbols.ConstructorAtom);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66218 = tmp66216.apply(NativeDeclarationAtoms.CompoundSlot20 ?? (NativeDeclarationAtoms.CompoundSlot20 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.IntPtrTypeAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66219 = env.lookupVariable(Symbols.FuncallAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66220 = env.lookupVariable(Symbols.DotAtom);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66222 = env.lookupVariable(Symbols.IdAtom).apply(env.lookupVariable(Symbols.HandleNameAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66224 = env.lookupVariable(Symbols.IdAtom);

			// Second Def's initializer: a Funcall of AddrOfPinnedObjectAtom selected by Dot on the
			// handle variable's id, so it depends on the first Def.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66226 = tmp66219.apply(tmp66220.apply(tmp66222.crossCons(tmp66224.apply(NativeDeclarationAtoms.CompoundSlot19 ?? (NativeDeclarationAtoms.CompoundSlot19 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.AddrOfPinnedObjectAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);

			// Both Defs are joined into one list and passed to AddPreStatsAtom. The forced result
			// is dropped and only the effect of the call is kept.
			tmp66185.apply(tmp66213.crossCons(tmp66214.apply(tmp66215.crossCons(tmp66218.crossCons(tmp66226.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// The post-statement added here is a Funcall of FreeAtom on the handle variable,
			// paired with the AllocAtom pre-statement above.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66250 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.AddPostStatsAtom, env.lookupVariable(Symbols.StatementsControlAtom));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66251 = env.lookupVariable(Symbols.FuncallAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66252 = env.lookupVariable(Symbols.DotAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66253 = env.lookupVariable(Symbols.IdAtom).apply(env.lookupVariable(Symbols.HandleNameAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66254 = env.lookupVariable(Symbols.IdAtom);

			tmp66250.apply(tmp66251.apply(tmp66252.apply(tmp66253.crossCons(tmp66254.apply(NativeDeclarationAtoms.CompoundSlot07 ?? (NativeDeclarationAtoms.CompoundSlot07 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.FreeAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66272 = env.lookupVariable(Symbols.FuncallAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66273 = env.lookupVariable(Symbols.DotAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66275 = env.lookupVariable(Symbols.IdAtom).apply(env.lookupVariable(Symbols.IntptrNameAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66276 = env.lookupVariable(Symbols.IdAtom);

			// The value that replaces the original expression is IntptrName with ToInt32Atom
			// applied through Dot and Funcall.
			return tmp66272.apply(tmp66273.apply(tmp66275.crossCons(tmp66276.apply(NativeDeclarationAtoms.CompoundSlot15 ?? (NativeDeclarationAtoms.CompoundSlot15 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.ToInt32Atom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same AmpParamListAtom check as MatchParamList, but the cdr must hold exactly one
		/// element, which BindExpr checks.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchExprParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.AmpParamListAtom);
			if (exp != null)
			{
				return BindExpr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A single-element list binds ExprAtom to that element. Empty or longer lists give the
		/// empty stream, and ExpBody then takes its logging branch.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindExpr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((Object) (exp.cdr) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExprAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first argument to SourceTypeAtom and keeps the frame only if FilterStructType
		/// accepts it. The remaining arguments go through label 7 to BindStructArgs, so (T s r h p)
		/// binds T as the type, then s, r, h and p.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchStructArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66312 = BindStructSourceType(exp.car, result, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction function_97 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 7, exp.cdr, env, globals);
				return FilterStructType(tmp66312, env, globals).flatmap(function_97);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly four elements, bound in order to StructRefAtom, RefExpressionAtom,
		/// HandleNameAtom and IntptrNameAtom. A list of three or five elements gives the empty
		/// stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindStructArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StructRefAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RefExpressionAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandleNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IntptrNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Keeps matchresult only if IsStructType accepts the SourceTypeAtom it binds. An empty
		/// input or an empty predicate stream gives the empty stream. matchresult is cast to a
		/// Frame for adjoin, so it must be a Frame whenever it is not empty.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  FilterStructType(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			bool tmpBoolean102486;
			tmpBoolean102486 = (Object) (matchresult) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			
			if (! tmpBoolean102486)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				result = null;
				result = IsStructType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				bool tmpBoolean107446;
				tmpBoolean107446 = (Object) (result) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				
				if (! tmpBoolean107446)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					bool tmpBoolean110392;
					// A single answer is compared as a whole with Globals.FALSE. Anything other
					// than FALSE lets the match through unchanged.
					tmpBoolean110392 = ! result.isSingletonStream();
					
					if (! tmpBoolean110392)
					{
						bool tmpBoolean116291;
						tmpBoolean116291 = (Object) (result) == (Object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
						
						if (! tmpBoolean116291)
						{
							result = matchresult;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						// Several predicate answers are each checked by label 6, and each answer
						// other than FALSE returns the same matchresult. Three non-FALSE answers
						// therefore yield the frame three times.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = result;
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction function_2 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 6, matchresult);
						result = flow.flatmap(function_2);
					}
				}
				return result;
			}
		}
		
		/// <summary>
		/// Applies IsAStructAtom to a one-element list holding the bound SourceTypeAtom.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  IsStructType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsAStructAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) env.lookupVariable(Symbols.SourceTypeAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binding the source type to a fresh frame is the only thing this step does; the type
		/// check happens afterwards in FilterStructType.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindStructSourceType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SourceTypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Defines StructRefUpgradedAtom as ArrowRes of the struct reference. It adds a
		/// pre-statement declaring IntptrName with the IntPtrTypeAtom constructor, initialized from
		/// AllocHGlobalAtom called on SizeOfAtom of that struct, and then the StructureToPtrAtom
		/// pre-statement. It returns either a copy-back post-statement or TRUE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  StructBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.StructRefUpgradedAtom, env.lookupVariable(Symbols.ArrowResAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) env.lookupVariable(Symbols.StructRefAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();

			// StructRefUpgradedAtom has to be defined before this point, because the SizeOfAtom
			// argument and the StructureToPtrAtom call both look it up.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66321 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.AddPreStatsAtom, env.lookupVariable(Symbols.StatementsControlAtom));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66322 = env.lookupVariable(Symbols.DefAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66323 = env.lookupVariable(Symbols.IntptrNameAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66324 = env.lookupVariable(Symbols.ConstructorAtom);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66326 = tmp66324.apply(NativeDeclarationAtoms.CompoundSlot20 ?? (NativeDeclarationAtoms.CompoundSlot20 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.IntPtrTypeAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66327 = env.lookupVariable(Symbols.FuncallAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66328 = env.lookupVariable(Symbols.IdAtom);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66330 = tmp66328.apply(NativeDeclarationAtoms.CompoundSlot13 ?? (NativeDeclarationAtoms.CompoundSlot13 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.AllocHGlobalAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66331 = env.lookupVariable(Symbols.FuncallAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66332 = env.lookupVariable(Symbols.IdAtom);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66334 = tmp66332.apply(NativeDeclarationAtoms.CompoundSlot14 ?? (NativeDeclarationAtoms.CompoundSlot14 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.SizeOfAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

			// Builds a Def of IntptrName whose initializer nests two Funcalls: AllocHGlobalAtom
			// takes the result of SizeOfAtom applied to StructRefUpgradedAtom.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66336 = 

					tmp66322.apply(tmp66323.crossCons(tmp66326.crossCons(tmp66327.apply(tmp66330.crossCons(tmp66331.apply(tmp66334.crossCons(env.lookupVariable(Symbols.StructRefUpgradedAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66337 = env.lookupVariable(Symbols.FuncallAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66338 = env.lookupVariable(Symbols.IdAtom);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66340 = tmp66338.apply(NativeDeclarationAtoms.CompoundSlot12 ?? (NativeDeclarationAtoms.CompoundSlot12 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.StructureToPtrAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

			// Adds a StructureToPtrAtom call to the pre-statements. Its arguments are the
			// structure, the pointer and FALSE, so the structure is copied into unmanaged memory
			// before the native call.
			tmp66321.apply(tmp66336.crossCons(tmp66337.apply(tmp66340.crossCons(env.lookupVariable(Symbols.StructRefUpgradedAtom).crossCons(env.lookupVariable(Symbols.IdAtom).apply(env.lookupVariable(Symbols.IntptrNameAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			bool tmpBoolean104823;
			// IsByrefStruct returns TRUE or FALSE, so its head is compared with FALSE. A
			// by-reference struct needs a post-statement that copies the unmanaged data back. In
			// every other case the method returns Globals.TRUE.
			tmpBoolean104823 = (Object) (IsByrefStruct(env, globals).getHead()) != (Object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			
			if (tmpBoolean104823)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66382 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.AddPostStatsAtom, env.lookupVariable(Symbols.StatementsControlAtom));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66383 = env.lookupVariable(Symbols.AssignAtom);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66384 = env.lookupVariable(Symbols.StructRefUpgradedAtom);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66385 = env.lookupVariable(Symbols.CastAtom);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66386 = env.lookupVariable(Symbols.FuncallAtom);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66388 = env.lookupVariable(Symbols.IdAtom);

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66390 = tmp66388.apply(NativeDeclarationAtoms.CompoundSlot11 ?? (NativeDeclarationAtoms.CompoundSlot11 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.PtrToStructureAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66391 = env.lookupVariable(Symbols.IdAtom).apply(env.lookupVariable(Symbols.IntptrNameAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66392 = env.lookupVariable(Symbols.FuncallAtom);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66393 = env.lookupVariable(Symbols.DotAtom);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66394 = env.lookupVariable(Symbols.StructRefUpgradedAtom);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66395 = env.lookupVariable(Symbols.IdAtom);

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66396 = tmp66395.apply(NativeDeclarationAtoms.CompoundSlot10 ?? (NativeDeclarationAtoms.CompoundSlot10 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.GetTypeAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66397 = env.lookupVariable(Symbols.ArrowResAtom);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66398 = env.lookupVariable(Symbols.SourceTypeAtom);

				// Adds an Assign post-statement. StructRefUpgradedAtom receives a Cast whose value
				// is PtrToStructureAtom called on the pointer id and the struct's own GetTypeAtom
				// Funcall, and whose target is ArrowRes of SourceTypeAtom. The value returned by
				// AddPostStatsAtom is returned without being forced.
				result = tmp66382.apply(tmp66383.apply(tmp66384.crossCons(tmp66385.apply(tmp66386.apply(tmp66390.crossCons(tmp66391.crossCons(tmp66392.apply(tmp66393.apply(tmp66394.crossCons(tmp66396.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(tmp66397.apply(tmp66398.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			return result;
		}
		
		/// <summary>
		/// Tests the bound StructRefAtom expression with MatchByrefParam and turns the frame or
		/// empty-stream answer into Globals.TRUE or Globals.FALSE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  IsByrefStruct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Symbols.StructRefAtom).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Object) (MatchByrefParam(expr, cframe, env, globals)) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// AMHelper.isType checks whether expr has the type Vb6AssignableParamByrefAtom. A match
		/// returns the unchanged cframe, and a non-match returns the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchByrefParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.Vb6AssignableParamByrefAtom, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Binds the first argument to SourceTypeAtom and keeps the frame only if
		/// FilterBittableType accepts it. The rest goes to label 4, so (T (AmpCall a (AmpParamList
		/// i)) e h p) binds T, then Ref a and Idx i, then e, h and p.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchArrayArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66319 = BindArraySourceType(exp.car, result, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction function_98 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 4, exp.cdr, env, globals);
				return FilterBittableType(tmp66319, env, globals).flatmap(function_98);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the head of the remaining list as the AmpCall array access. Its frames continue
		/// through label 3, carrying the arguments after it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchArrayCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66305 = MatchArrayAmpCall(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction function_99 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 3, exp.cdr, env, globals);
				return tmp66305.flatmap(function_99);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly three elements, bound in order to RefExpressionAtom, HandleNameAtom and
		/// IntptrNameAtom. Any other count gives the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindArrayArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RefExpressionAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandleNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IntptrNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same functor check as MatchAmpCall. Here the cdr is handled by MatchArrayRef, which
		/// needs an array reference followed by one index list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchArrayAmpCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.AmpCallAtom);
			if (exp != null)
			{
				return MatchArrayRef(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first AmpCall argument to RefAtom and filters it with FilterArrayType. The
		/// remaining arguments go to label 2, where they must be a single AmpParamList.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchArrayRef(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66289 = BindRef(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction function_100 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 2, exp.cdr, env, globals);
				return FilterArrayType(tmp66289, env, globals).flatmap(function_100);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one element may follow the reference. For ((AmpParamList i)) that element is
		/// matched as an index list, and two or more elements fail.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchIndexArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((Object) (exp.cdr) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchIndexParamList(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The element must be an AmpParamListAtom form, and its cdr is handed to BindIndex.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchIndexParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.AmpParamListAtom);
			if (exp != null)
			{
				return BindIndex(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A one-element index list binds IdxAtom to that element, so (AmpParamList i j) is
		/// rejected because it has two indices.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindIndex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Object) (exp) != (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((Object) (exp.cdr) == (Object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IdxAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same filter pattern as FilterStructType, with IsArrayType as the predicate and label 1
		/// for several answers.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  FilterArrayType(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			bool tmpBoolean100187;
			tmpBoolean100187 = (Object) (matchresult) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			
			if (! tmpBoolean100187)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				result = null;
				result = IsArrayType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				bool tmpBoolean105127;
				tmpBoolean105127 = (Object) (result) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				
				if (! tmpBoolean105127)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					bool tmpBoolean108951;
					tmpBoolean108951 = ! result.isSingletonStream();
					
					if (! tmpBoolean108951)
					{
						bool tmpBoolean120529;
						tmpBoolean120529 = (Object) (result) == (Object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
						
						if (! tmpBoolean120529)
						{
							result = matchresult;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = result;
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction function_2 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 1, matchresult);
						result = flow.flatmap(function_2);
					}
				}
				return result;
			}
		}
		
		/// <summary>
		/// Takes GetTypeAtom from the SymbolTableAtom value, applies it to the bound RefAtom, and
		/// passes the resulting type to IsArrayAtom.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  IsArrayType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsArrayAtom).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeAtom, env.lookupVariable(Symbols.SymbolTableAtom)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) env.lookupVariable(Symbols.RefAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds RefAtom to the raw reference so that IsArrayType can look it up after
		/// FilterArrayType adjoins this frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RefAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Same filter pattern again, with IsBittableType as the predicate and label 0 for several
		/// answers.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  FilterBittableType(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			bool tmpBoolean109110;
			tmpBoolean109110 = (Object) (matchresult) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			
			if (! tmpBoolean109110)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				result = null;
				result = IsBittableType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				bool tmpBoolean113350;
				tmpBoolean113350 = (Object) (result) != (Object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				
				if (! tmpBoolean113350)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					bool tmpBoolean118649;
					tmpBoolean118649 = ! result.isSingletonStream();
					
					if (! tmpBoolean118649)
					{
						bool tmpBoolean125314;
						tmpBoolean125314 = (Object) (result) == (Object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
						
						if (! tmpBoolean125314)
						{
							result = matchresult;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = result;
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction function_2 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 0, matchresult);
						result = flow.flatmap(function_2);
					}
				}
				return result;
			}
		}
		
		/// <summary>
		/// Applies IsBittableTypeAtom to the bound SourceTypeAtom.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  IsBittableType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsBittableTypeAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) env.lookupVariable(Symbols.SourceTypeAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// This is identical to BindStructSourceType. The struct and array paths each bind
		/// SourceTypeAtom in their own fresh frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindArraySourceType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SourceTypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Registers handle and pointer code for the array element through
		/// AddDefaultHandleIntptrForAsAnyParamAtom, then returns the result of
		/// AddFreeHandleForAsAnyParamAtom for the handle. The pointer expression is the pinned base
		/// address converted with ToInt32Atom, plus the element size times the index.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ArrayBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66352 = env.lookupVariable(Symbols.AddDefaultHandleIntptrForAsAnyParamAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66353 = env.lookupVariable(Symbols.RefAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66354 = env.lookupVariable(Symbols.HandleNameAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66355 = env.lookupVariable(Symbols.IntptrNameAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66356 = env.lookupVariable(Symbols.NewAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66357 = env.lookupVariable(Symbols.ConstructorAtom);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66359 = tmp66357.apply(NativeDeclarationAtoms.CompoundSlot20 ?? (NativeDeclarationAtoms.CompoundSlot20 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.IntPtrTypeAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66360 = env.lookupVariable(Symbols.ParamAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66361 = env.lookupVariable(Symbols.AddAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66362 = env.lookupVariable(Symbols.FuncallAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66363 = env.lookupVariable(Symbols.DotAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66364 = env.lookupVariable(Symbols.FuncallAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66365 = env.lookupVariable(Symbols.DotAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66366 = env.lookupVariable(Symbols.IdAtom);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66368 = tmp66366.apply(env.lookupVariable(Symbols.HandleNameAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66369 = env.lookupVariable(Symbols.IdAtom);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66371 = tmp66369.apply(NativeDeclarationAtoms.CompoundSlot19 ?? (NativeDeclarationAtoms.CompoundSlot19 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.AddrOfPinnedObjectAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

			// Inner part of the address: Funcall of the handle's AddrOfPinnedObjectAtom member
			// selected by Dot, the same call EmitPinnedReference uses.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66373 = tmp66364.apply(tmp66365.apply(tmp66368.crossCons(tmp66371.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66374 = env.lookupVariable(Symbols.IdAtom);

			// The pinned address then has ToInt32Atom applied through Dot and Funcall, giving the
			// left operand of the AddAtom below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66376 = tmp66362.apply(tmp66363.apply(tmp66373.crossCons(tmp66374.apply(NativeDeclarationAtoms.CompoundSlot15 ?? (NativeDeclarationAtoms.CompoundSlot15 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.ToInt32Atom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66378 = env.lookupVariable(Symbols.MultiplyAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66379 = env.lookupVariable(Symbols.FuncallAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66380 = env.lookupVariable(Symbols.IdAtom);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66375 = env.lookupVariable(Symbols.ArrowResAtom);

			// Both ArrowRes calls reuse the single lookup held in tmp66375, once for the element
			// expression and once for the index.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66377 = 

					tmp66375.apply(env.lookupVariable(Symbols.RefExpressionAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66382 = 

					tmp66375.apply(env.lookupVariable(Symbols.IdxAtom).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);

			// Builds Multiply of SizeOfAtom on the element expression and the index. For example,
			// if the base, size and index evaluate to 1000, 4 and 3, the AddAtom below computes
			// 1000 + 4 * 3 = 1012.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66383 = 

					tmp66378.apply(tmp66379.apply(tmp66380.apply(NativeDeclarationAtoms.CompoundSlot14 ?? (NativeDeclarationAtoms.CompoundSlot14 = new Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.SizeOfAtom, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(tmp66377.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(tmp66382.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

			// The sum is wrapped in Param and then in New of the IntPtrTypeAtom constructor,
			// producing the initializer for the pointer variable.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp66384 = 

					tmp66356.apply(tmp66359.crossCons(tmp66360.apply(tmp66361.apply(tmp66376.crossCons(tmp66383.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

			// AddDefaultHandleIntptrForAsAnyParamAtom receives four arguments: the reference, the
			// handle name, the pointer name and the New expression. Its result is forced and
			// discarded.
			tmp66352.apply(tmp66353.crossCons(tmp66354.crossCons(tmp66355.crossCons(tmp66384.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();

			// The second argument is the empty compound, so the call receives the handle name
			// followed by nil.
			return env.lookupVariable(Symbols.AddFreeHandleForAsAnyParamAtom).apply(env.lookupVariable(Symbols.HandleNameAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
	}
}
