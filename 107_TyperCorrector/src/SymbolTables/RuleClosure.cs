/*
 * Defines a Kablok type registered as TyperAssessmentManager and the compiled bodies of its
 * methods. RuleBase sets up the type: the first time its body runs in an environment, it attaches
 * RuleClosure and other clause objects to method names, and every run defines four state variables
 * as nil. Each RuleClosure carries an id that apply uses to choose an argument matcher and a body.
 * The matcher returns a Frame of bindings, or KStream.theEmptyStream when the arguments don't fit,
 * and the body then runs in env adjoined with that frame. Bodies share state by calling
 * setVariable on the closure's environment, and they call forceAllSolutions on lazy results whose
 * side effects are all that matters.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace TyperCorrector.SymbolTables
{
	/// <summary>
	/// Each instance represents a single method body, chosen by closureid, and is bound to the
	/// environment passed to its base.
	/// </summary>
	[Serializable]
	public class RuleClosure: ClosureAtom
	{
		/// <summary>
		/// RuleBase.execbody assigns 0 to Initialize, 1 to Clean, 2 to WriteConsole and 4 to
		/// GetTypeSymbol, and EnumerateAllSolutions creates id 3. For any other id, both results
		/// stay null and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; bodies receive it on each call instead.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args first, then runs the body for closureid in env adjoined with the matched
		/// frame. Reference equality with KStream.theEmptyStream marks a failed match.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ret_val holds the matcher result (a frame or the empty stream); ret_val_ holds the
			// body result that is returned.
			Flowable ret_val_ = null;
			Flowable ret_val = null;
			bool ret;
			switch(closureid)
			{
				case 3:
				{
					// Case 3 accepts exactly one argument and binds it to E.
					ret_val = BindSingleArgument(args, env, globals);
					ret = (Object)ret_val == (Object)KStream.theEmptyStream;
					if(!ret)
					{
						// Adjoining the head frame makes E visible to the body without changing
						// the closure's own env.
						ret_val_ = ProcessCrossConsList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Object)ret_val.getHead()),globals);
					}
				}
				break;
				case 4:
				{
					// Case 4 also requires exactly one argument but binds nothing, so the body
					// sees only the closure's env.
					ret_val = MatchSingleArgument(args, env, globals);
					ret = (Object)ret_val == (Object)KStream.theEmptyStream;
					if(!ret)
					{
						ret_val_ = CallWithNoArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Object)ret_val.getHead()),globals);
					}
				}
				break;
				case 2:
				{
					// ExpandWithFrame never returns the empty stream, so case 2 accepts any number
					// of arguments, including none.
					ret_val = ExpandWithFrame(args, env, globals);
					ret = (Object)ret_val == (Object)KStream.theEmptyStream;
					if(!ret)
					{
						// Under CallXOperator, the frame stream is flat-mapped through
						// GenericInternalFunction, which calls back into call with label 0 and
						// globals in state[0]. Otherwise only the head frame is used.
						ret = (Object)exp == (Object)SymbolNames.CallXOperator;
						if(!ret)
						{
							ret_val_ = EnumerateAllSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Object)ret_val.getHead()),globals);
						}
						else
						{
							ret_val_ = ret_val.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
				}
				break;
				case 1:
				{
					// Clean takes no arguments: nil args use PairFrame.nil as an empty frame and
					// run ResetState, and any argument makes the match fail.
					ret = !((Object)args == (Object)Compound.nil);
					if(!ret)
					{
						ret_val = PairFrame.nil;
						ret_val_ = ResetState(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Object)ret_val.getHead()),globals);
					}
					else
					{
						ret_val = KStream.theEmptyStream;
					}
				}
				break;
				case 0:
				{
					// Initialize requires exactly four arguments.
					ret_val = BindFourArguments(args, env, globals);
					ret = (Object)ret_val == (Object)KStream.theEmptyStream;
					if(!ret)
					{
						ret_val_ = UpdateStateVariables(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Object)ret_val.getHead()),globals);
					}
				}
				break;
			}
			// Runs only when the match failed. Under CallXOperator the empty stream is returned, a
			// SymbolAtom exp is returned as is, and anything else throws. Example: Initialize
			// given three arguments with a symbol exp returns that symbol.
			ret = !((Object)ret_val == (Object)KStream.theEmptyStream);
			if(!ret)
			{
				ret = !((Object)exp == (Object)SymbolNames.CallXOperator);
				if(!ret)
				{
					ret_val_ = KStream.theEmptyStream;
				}
				else
				{
					ret = !((Object)exp is SymbolAtom);
					if(!ret)
					{
						ret_val_ = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				} 
			} 
			return ret_val_;
		}
		/// <summary>
		/// Callback used by the flatmap in case 2. For label 0 it adjoins the frame, stores the
		/// resulting environment in the static InternalFunction.addjoinresult that all callers
		/// share, and enumerates from there. Other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret_val_ = null;
			if(label == 0)
			{
				InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Object)arg.getHead());
				ret_val_ = EnumerateAllSolutions(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			}
			return ret_val_;
		}
		/// <summary>
		/// The copy keeps the id and binds to the given env; globals is passed as null, which the
		/// constructor does not use.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(closureid,env,null);
		}
		/// <summary>
		/// Passes a new id-3 closure and the Params segment as arguments to MapSegment. It then
		/// forces the whole result for its side effects, so it returns nil rather than that stream.
		/// </summary>
		public Flowable EnumerateAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolNames.MapSegment).apply(new RuleClosure(3,env,globals).crossCons(env.lookupVariable(SymbolNames.Params).crossCons(Compound.nil)),null,globals).forceAllSolutions();
			return Compound.nil;
		}
		/// <summary>
		/// Applies Format to (nil, TildeAFormatString, E), then applies RsUpdateStatus to
		/// IdsUpdatingMessage and that result, and returns what RsUpdateStatus returns.
		/// </summary>
		public Flowable ProcessCrossConsList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.RsUpdateStatus).apply(env.lookupVariable(SymbolNames.IdsUpdatingMessage).crossCons(env.lookupVariable(SymbolNames.Format).apply(Compound.nil.crossCons(((Sexp)LiteralAtoms.TildeAFormatString).crossCons(env.lookupVariable(SymbolNames.E).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// Applies VariantRef to an empty argument list and returns its stream unchanged.
		/// </summary>
		public Flowable CallWithNoArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.VariantRef).apply(Compound.nil,null,globals);
		}
		/// <summary>
		/// Binds the arguments by position: first TyperEnv, then MyEnvm, TypeResultsTable and
		/// TypCorrector. Checking Length first means the car/cdr walk never runs past the list.
		/// </summary>
		public Flowable BindFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame _unused = PairFrame.nil;
			if(exp.Length() == 4)
			{
				_unused = _unused.addBinding(new Binding(SymbolNames.TyperEnv,exp.car));
				exp = exp.cdr;
				_unused = _unused.addBinding(new Binding(SymbolNames.MyEnvm,exp.car));
				exp = exp.cdr;
				_unused = _unused.addBinding(new Binding(SymbolNames.TypeResultsTable,exp.car));
				exp = exp.cdr;
				_unused = _unused.addBinding(new Binding(SymbolNames.TypCorrector,exp.car));
				exp = exp.cdr;
				return _unused;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Forces the first two assignments and returns the third unforced, so the caller's result
		/// stream carries it.
		/// </summary>
		public Flowable ResetState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(SymbolNames.TyperEnvironment,Compound.nil).forceAllSolutions();
			env.setVariable(SymbolNames.ParentEnvironment,Compound.nil).forceAllSolutions();
			return env.setVariable(SymbolNames.TyperCorrector,Compound.nil);
		}
		/// <summary>
		/// Starts from an empty frame and binds the whole argument list as one segment.
		/// </summary>
		public Flowable ExpandWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame _unused = PairFrame.nil;
			return BindSegment(exp,exp,_unused,env,globals);
		}
		/// <summary>
		/// The test holds only for a one-element list: (x) binds E to x, while () and (x y) return
		/// the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame _unused = PairFrame.nil;
			if(!((Object)exp == (Object)Compound.nil || (Object)exp.cdr != (Object)Compound.nil))
			{
				_unused = _unused.addBinding(new Binding(SymbolNames.E,exp.car));
				return _unused;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Copies the four bound parameters into the shared state variables. TyperEnvironment is
		/// set before the two prefix steps because both look it up to evaluate against.
		/// </summary>
		public Flowable UpdateStateVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(SymbolNames.TyperEnvironment,env.lookupVariable(SymbolNames.TyperEnv)).forceAllSolutions();
			env.setVariable(SymbolNames.ParentEnvironment,env.lookupVariable(SymbolNames.MyEnvm)).forceAllSolutions();
			env.setVariable(SymbolNames.SolvedTypesTable,env.lookupVariable(SymbolNames.TypeResultsTable)).forceAllSolutions();
			env.setVariable(SymbolNames.TyperCorrector,env.lookupVariable(SymbolNames.TypCorrector)).forceAllSolutions();
			// Applies Segment to the IdPrefix and TypePrefix symbols, then applies Eval to that
			// segment and TyperEnvironment, and stores the result in TypePrefixes.
			env.setVariable(SymbolNames.TypePrefixes,env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.Segment).apply(((Sexp)SymbolNames.IdPrefix).crossCons(((Sexp)SymbolNames.TypePrefix).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolNames.TyperEnvironment).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
			// Does the same with the three property prefixes and returns this last assignment
			// unforced.
			return env.setVariable(SymbolNames.PropertiesPrefixes,env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.Segment).apply(((Sexp)SymbolNames.PropgetPrefix).crossCons(((Sexp)SymbolNames.PropsetPrefix).crossCons(((Sexp)SymbolNames.PropletPrefix).crossCons(Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolNames.TyperEnvironment).crossCons(Compound.nil)),null,globals));
		}
		/// <summary>
		/// Uses the same one-argument test as BindSingleArgument, but returns an empty frame.
		/// </summary>
		public Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame _unused = PairFrame.nil;
			if(!((Object)exp == (Object)Compound.nil || (Object)exp.cdr != (Object)Compound.nil))
			{
				return _unused;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Wraps the full argument list in a SegmentAtom bound to Params. The assignment to cframe
		/// changes only the local parameter.
		/// </summary>
		public Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.Params,new SegmentAtom(exp,Compound.nil)));
		}
	}
	/// <summary>
	/// Type constructor that defines the method table and state variables for
	/// TyperAssessmentManager objects.
	/// </summary>
	[Serializable]
	public class RuleBase: TypeConstructor
	{
		/// <summary>
		/// The constructor also binds TyperAssessmentManager, so the same instance ends up under
		/// both functor and that name.
		/// </summary>
		public static Flowable DefineConstructor(SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor,new RuleBase(env,globals));
		}
		public RuleBase(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g): base(SymbolNames.TyperAssessmentManagerRef)
		{
			env = e;
			globals = g;
			// Registers this instance in e under TyperAssessmentManager as soon as it is
			// constructed.
			type = SymbolNames.TyperAssessmentManager;
			e.defineVariable(SymbolNames.TyperAssessmentManager,this);
		}
		/// <summary>
		/// Method definitions run only while env is not initialized, but the four state variables
		/// are reset to nil on every execution.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod(SymbolNames.Initialize,new RuleClosure(0,env,globals));
				env.defineMethod(SymbolNames.Clean,new RuleClosure(1,env,globals));
				env.defineMethod(SymbolNames.WriteConsole,new RuleClosure(2,env,globals));
				// GetTypeSymbol receives the id-4 closure first, then clause objects of other
				// classes in the order listed.
				env.defineMethod(SymbolNames.GetTypeSymbol,new RuleClosure(4,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new AppendClauses(0,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new AppendClauses(1,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new AppendClauses(2,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new AppendClauses(3,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new ReverseClauses(0,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new ReverseClauses(1,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new ReverseClauses(2,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new ReverseClauses(3,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new MemberClauses(0,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new MemberClauses(1,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new MemberClauses(2,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new MemberClauses(3,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new LengthClauses(0,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new LengthClauses(1,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new LengthClauses(2,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new LengthClauses(3,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new SelectClauses(0,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new SelectClauses(1,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new SelectClauses(2,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new SelectClauses(3,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new PermuteClauses(0,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new PermuteClauses(1,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new PermuteClauses(2,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new PermuteClauses(3,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new DeleteClauses(0,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new DeleteClauses(1,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new DeleteClauses(2,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new DeleteClauses(3,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new UnionClauses(0,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new UnionClauses(1,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new UnionClauses(2,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new UnionClauses(3,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new SortClauses(0,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new SortClauses(1,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new SortClauses(2,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new SortClauses(3,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new NthClauses(0,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new NthClauses(1,env,globals));
				env.defineMethod(SymbolNames.GetTypeSymbol,new NthClauses(2,env,globals));
				// The last NthClauses instance goes to NotifyResults, not GetTypeSymbol.
				env.defineMethod(SymbolNames.NotifyResults,new NthClauses(3,env,globals));
			} 
			// These start as nil; Initialize replaces them through setVariable and Clean resets
			// three of them.
			env.defineVariable(SymbolNames.TyperEnvironment,Compound.nil);
			env.defineVariable(SymbolNames.ParentEnvironment,Compound.nil);
			env.defineVariable(SymbolNames.SolvedTypesTable,Compound.nil);
			env.defineVariable(SymbolNames.TyperCorrector,Compound.nil);
		}
		/// <summary>
		/// Accepts only an empty argument list, returning an empty frame. Any argument returns the
		/// empty stream as a failed match.
		/// </summary>
		public override Flowable match(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame _unused = PairFrame.nil;
			if((Object)exp == (Object)Compound.nil)
			{
				return _unused;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
