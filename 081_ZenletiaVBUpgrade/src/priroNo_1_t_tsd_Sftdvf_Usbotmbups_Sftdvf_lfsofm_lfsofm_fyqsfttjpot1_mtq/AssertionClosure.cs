/*
 * Implements interpreter closures and type constructors for an evaluator that works on frames and
 * lazy streams. AssertionClosure picks its behaviour from its closureid. Id 1 takes one expression
 * and splits it into a functor and a rest segment, both bound in a frame. It then maps a new id 2
 * closure over the rest and applies the evaluated functor to the mapped values. Ids 0 and 2 each
 * evaluate a single bound argument. FactTypeConstructor and RuleTypeConstructor register
 * themselves in an environment and install ExpressionType and ResTo methods backed by ResetClosure
 * or RuleQueryClosure, which apply one looked-up variable to an empty list.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
/// <summary>
/// Holds one of three behaviours chosen by closureid, and passes intermediate results between steps
/// through variables defined in environments adjoined from the closure's own env.
/// </summary>
[Serializable]
	public class AssertionClosure : ClosureAtom
	{
		/// <summary>
		/// Matches an argument list of exactly one element. For (e) it expands e starting from an
		/// empty frame, while nil or a list of two or more elements yields the empty stream.
		/// </summary>
		public Flowable ExpandFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame  frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return FlatMapExpansion(exp.car, frame, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs the well-formedness check on exp, then rewrites every resulting frame through call
		/// label 0, which adds an OriginalStructure binding. The state layout [exp, env, globals]
		/// must match what call reads for label 0.
		/// </summary>
		public Flowable FlatMapExpansion(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable checkedFrames = CheckAndDispatch(exp, cframe, env, globals);
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return checkedFrames.flatmap(new GenericInternalFunction(this, 0, state));
		}

		/// <summary>
		/// Binds OriginalStructure to the unmodified expression and returns the frame itself as the
		/// flowable. The env and globals parameters are not used.
		/// </summary>
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.OriginalStructure, exp));
			return cframe;
		}

		/// <summary>
		/// When WfeHelper.wfeCheckExpression returns null, the expression yields no frames.
		/// Otherwise its result is cast to Compound, so the check must return a list for accepted
		/// input.
		/// </summary>
		public Flowable CheckAndDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return BindHeadAndRest((Compound)exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// For a list (f a b), binds Functor to f and passes (a b) on as the rest. The empty list
		/// gives the empty stream.
		/// </summary>
		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Functor, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Wraps the remaining list in a SegmentAtom ending at nil and binds it as Rest, so for (f
		/// a b) Rest covers a and b. An expression with no arguments binds an empty segment.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Reads Functor and Rest from env, which must already hold the bindings made by
		/// BindHeadAndRest. It stores intermediate values as NewRest and Result in that same env.
		/// </summary>
		public Flowable ComputeAndStoreRules(Environment env, Globals globals)
		{
			Flowable mapper = env.lookupVariable(ParserSymbols.MapSegment);
			// MapSegment is applied to the list (closure Rest), where the closure is a fresh
			// AssertionClosure with id 2 over this env. That closure runs BindFirstOnly and then
			// ApplyStoredLookup for each application.
			Compound mapArgs = new AssertionClosure(2, env, globals).crossCons(env.lookupVariable(ParserSymbols.Rest).crossCons(Compound.nil));
			((Sexp)env.defineVariable(ParserSymbols.NewRest, mapper.apply(mapArgs, null, globals))).forceAllSolutions();

			// The functor is evaluated against the optimized environment, and the value obtained
			// is then applied to the arguments stored in NewRest. forceAllSolutions is called on
			// each stored value before Result is read back.
			Compound evalArgs = env.lookupVariable(ParserSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil));
			Flowable evaluated = env.lookupVariable(ParserSymbols.Eval).apply(evalArgs, null, globals);
			// The argument list for the evaluated functor is built from NewRest by crossAppend
			// with nil.
			Flowable result = evaluated.apply(env.lookupVariable(ParserSymbols.NewRest).crossAppend(Compound.nil), null, globals);
			((Sexp)env.defineVariable(ParserSymbols.Result, result)).forceAllSolutions();

			return env.lookupVariable(ParserSymbols.Result);
		}

		/// <summary>
		/// Same one-argument pattern as BindSingleValue: (e) binds X to e in a fresh frame. Any
		/// other length gives the empty stream, which sends apply to its fallback.
		/// </summary>
		public Flowable BindFirstOnly(Compound exp, Environment env, Globals globals)
		{
			Frame  frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(ParserSymbols.X, exp.car));
				return frame;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Applies the EvalDepthFirst variable to the one-element list (X).
		/// </summary>
		public Flowable ApplyStoredLookup(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.EvalDepthFirst).apply(env.lookupVariable(ParserSymbols.X).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
		{
			Frame  frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(ParserSymbols.X, exp.car));
				return frame;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes (X optimizedEnv) to Eval and stores the outcome as Result after calling
		/// forceAllSolutions on it. It then returns the lookup of Result.
		/// </summary>
		public Flowable StoreComputedResult(Environment env, Globals globals)
		{
			Compound evalArgs = env.lookupVariable(ParserSymbols.X).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil));
			((Sexp)env.defineVariable(ParserSymbols.Result, env.lookupVariable(ParserSymbols.Eval).apply(evalArgs, null, globals))).forceAllSolutions();
			return env.lookupVariable(ParserSymbols.Result);
		}

		/// <summary>
		/// Continuation entry used by GenericInternalFunction. Label 0 expects state [exp, env,
		/// globals] and a frame argument; label 1 expects state [globals] and a value whose head is
		/// a frame. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch(label)
			{
				case 1:
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult field before ComputeAndStoreRules receives
					// it. It extends the closure's own env, not an environment taken from state.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = ComputeAndStoreRules(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					retval = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return retval;
		}

		public int closureid = 0;
		public AssertionClosure(int cid, Environment env, Globals globals)
			: base(env)    
		{    
			closureid = cid;
		}

		/// <summary>
		/// Chooses the behaviour by closureid. An id other than 0, 1 or 2 leaves both matched and
		/// retval null, so null is returned without reaching the fallback.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable matched = null;
			switch(closureid)
			{
				case 2:
					matched = BindFirstOnly(args, env, globals);
					if(matched != KStream.theEmptyStream)
					{
						retval = ApplyStoredLookup(env.adjoin((Frame)matched.getHead()), globals);
					}
					break;
				case 1:
					matched = ExpandFirstArgument(args, env, globals);
					if(matched != KStream.theEmptyStream)
					{
						// Outside a CallXOperator context, only the first frame of the match is
						// used. Under CallXOperator, every frame is continued through call label 1
						// and the results are flattened into one stream.
						if(exp != ParserSymbols.CallXOperator)
						{
							retval = ComputeAndStoreRules(env.adjoin((Frame)matched.getHead()), globals);
						}
						else
						{
							object[] state = new object[1];
							state[0] = globals;
							retval = matched.flatmap(new GenericInternalFunction(this, 1, state));
						}
					}
					break;
				case 0:
					matched = BindSingleValue(args, env, globals);
					if(matched != KStream.theEmptyStream)
					{
						retval = StoreComputedResult(env.adjoin((Frame)matched.getHead()), globals);
					}
					break;
			}
			// Fallback when the arguments do not fit. Under CallXOperator the call yields no
			// solutions, a symbol exp is returned as it is, and any other exp raises
			// OutOfTheLanguageException.
			if(matched == KStream.theEmptyStream)
			{
				if(exp == ParserSymbols.CallXOperator)
				{
					retval = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					retval = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retval;
		}

		/// <summary>
		/// Rebinds the closure to another environment with the same closureid. globals is passed as
		/// null, which the constructor does not keep.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AssertionClosure(closureid, env, null);
		}

	} //end closure

/// <summary>
/// Takes no arguments. Id 1 applies ColorGrayArrow and id 0 applies ObjectType, each to the empty
/// list, inside env extended by an empty frame.
/// </summary>
[Serializable]
	public class ResetClosure : ClosureAtom
	{
		public Flowable RunResetFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.ColorGrayArrow).apply(Compound.nil, null, globals);
		}

		public Flowable RunResetSecond(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.ObjectType).apply(Compound.nil, null, globals);
		}

		public int closureid = 0;
		public ResetClosure(int cid, Environment env, Globals globals)
			: base(env)    
		{    
			closureid = cid;
		}

		/// <summary>
		/// A non-empty argument list marks cframe as the empty stream and falls through to the same
		/// symbol, CallXOperator or exception handling as AssertionClosure.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable cframe = null;
			switch(closureid)
			{
				case 1:
					if(args == Compound.nil)
					{
						cframe = PairFrame.nil;
						retval = RunResetFirst(env.adjoin((Frame)cframe.getHead()), globals);
					}
					else
					{
						cframe = KStream.theEmptyStream;
                    }
					break;
				case 0:
					if(args == Compound.nil)
					{
						cframe = PairFrame.nil;
						retval = RunResetSecond(env.adjoin((Frame)cframe.getHead()), globals);
					}
					else
					{
						cframe = KStream.theEmptyStream;
                    }
					break;
			}
			if(cframe == KStream.theEmptyStream)
			{
				if(exp == ParserSymbols.CallXOperator)
				{
					retval = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					retval = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retval;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new ResetClosure(closureid, env, null);
		}

	} //end closure

/// <summary>
/// Type constructor whose ExpressionType and ResTo methods are ResetClosure instances. Its match
/// accepts only an empty argument list.
/// </summary>
[Serializable]
	public class FactTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// Constructing the instance already defines it under RObjectExpression, so this call
		/// leaves it bound under both that name and functor.
		/// </summary>
		public static Flowable DefineFactType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new FactTypeConstructor(env, globals));
		}
    #region Knowledge base
    public override void execbody(Environment env, Globals globals)
    {
		// Methods are installed only while env reports it is not initialized, so repeated calls to
		// execbody on the same env do not replace them.
		if(!env.IsInitialized())
		{
			env.defineMethod(ParserSymbols.ExpressionType, new ResetClosure(0, env, globals));
			env.defineMethod(ParserSymbols.ResTo, new ResetClosure(1, env, globals));
		}
    }
    
    
    /// <summary>
    /// The empty list matches with an empty frame. Any argument makes the match fail with the empty
    /// stream.
    /// </summary>
    public override Flowable match(Compound exp, Environment env, Globals globals)
    {
        Frame  frame = PairFrame.nil;
        if(exp == Compound.nil)
            return frame;
        else
            return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Passes ColorGray to the base constructor, fixes type to RObjectExpression, and registers
    /// this instance in e as a side effect of construction.
    /// </summary>
    public FactTypeConstructor(Environment e, Globals g) : base(ParserSymbols.ColorGray)
    {
        env = e;
        globals = g;

		type = ParserSymbols.RObjectExpression;

        e.defineVariable(ParserSymbols.RObjectExpression, this);				// define ourselves in the env
    }
    
    
    #endregion

    } // end Type constructor

/// <summary>
/// Same zero-argument shape as ResetClosure, but id 1 applies ColorBlackArrow. RuleTypeConstructor
/// installs it as ExpressionType (id 0) and ResTo (id 1).
/// </summary>
[Serializable]
	public class RuleQueryClosure : ClosureAtom
	{
		public Flowable RunRuleFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.ColorBlackArrow).apply(Compound.nil, null, globals);
		}

		public Flowable RunRuleSecond(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.ObjectType).apply(Compound.nil, null, globals);
		}

		public int closureid = 0;
		public RuleQueryClosure(int cid, Environment env, Globals globals)
			: base(env)    
		{    
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable cframe = null;
			switch(closureid)
			{
				case 1:
					if(args == Compound.nil)
					{
						cframe = PairFrame.nil;
						retval = RunRuleFirst(env.adjoin((Frame)cframe.getHead()), globals);
					}
					else
					{
						cframe = KStream.theEmptyStream;
                    }
					break;
				case 0:
					if(args == Compound.nil)
					{
						cframe = PairFrame.nil;
						retval = RunRuleSecond(env.adjoin((Frame)cframe.getHead()), globals);
					}
					else
					{
						cframe = KStream.theEmptyStream;
                    }
					break;
			}
			if(cframe == KStream.theEmptyStream)
			{
				if(exp == ParserSymbols.CallXOperator)
				{
					retval = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					retval = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retval;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleQueryClosure(closureid, env, null);
		}

	} //end closure

/// <summary>
/// Mirrors FactTypeConstructor with ColorBlack as the base argument and RuleQueryClosure for its
/// methods. It also binds itself under RObjectExpression when constructed.
/// </summary>
[Serializable]
	public class RuleTypeConstructor : TypeConstructor
	{
		public static Flowable DefineRuleType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new RuleTypeConstructor(env, globals));
		}
    #region Knowledge base
    public override void execbody(Environment env, Globals globals)
    {
		if(!env.IsInitialized())
		{
			env.defineMethod(ParserSymbols.ExpressionType, new RuleQueryClosure(0, env, globals));
			env.defineMethod(ParserSymbols.ResTo, new RuleQueryClosure(1, env, globals));
		}
    }
    
    
    public override Flowable match(Compound exp, Environment env, Globals globals)
    {
        Frame  frame = PairFrame.nil;
        if(exp == Compound.nil)
            return frame;
        else
            return KStream.theEmptyStream;
    }
    
    public RuleTypeConstructor(Environment e, Globals g) : base(ParserSymbols.ColorBlack)
    {
        env = e;
        globals = g;

		type = ParserSymbols.RObjectExpression;

        e.defineVariable(ParserSymbols.RObjectExpression, this);				// define ourselves in the env
    }
    
    
    #endregion

    } // end Type constructor

/// <summary>
/// Zero-argument closure like the other two, with id 1 applying ColorBlueArrow and id 0 applying
/// ObjectType. A non-empty argument list goes to the shared fallback.
/// </summary>
[Serializable]
	public class FactQueryClosure : ClosureAtom
	{
		public Flowable RunFactFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.ColorBlueArrow).apply(Compound.nil, null, globals);
		}

		public Flowable RunFactSecond(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.ObjectType).apply(Compound.nil, null, globals);
		}

		public int closureid = 0;
		public FactQueryClosure(int cid, Environment env, Globals globals)
			: base(env)    
		{    
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable cframe = null;
			switch(closureid)
			{
				case 1:
					if(args == Compound.nil)
					{
						cframe = PairFrame.nil;
						retval = RunFactFirst(env.adjoin((Frame)cframe.getHead()), globals);
					}
					else
					{
						cframe = KStream.theEmptyStream;
                    }
					break;
				case 0:
					if(args == Compound.nil)
					{
						cframe = PairFrame.nil;
						retval = RunFactSecond(env.adjoin((Frame)cframe.getHead()), globals);
					}
					else
					{
						cframe = KStream.theEmptyStream;
                    }
					break;
			}
			if(cframe == KStream.theEmptyStream)
			{
				if(exp == ParserSymbols.CallXOperator)
				{
					retval = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					retval = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retval;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new FactQueryClosure(closureid, env, null);
		}

	} //end closure
}
