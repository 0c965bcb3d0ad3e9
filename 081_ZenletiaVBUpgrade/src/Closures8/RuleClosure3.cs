/*
 * Implements four single-argument rule bodies in one closure type, and closureid picks which one
 * runs. apply binds the argument into a fresh frame, adjoins it to the captured environment and
 * runs the chosen body. Bodies 1 to 3 take the argument apart with functor patterns and build a
 * new expression through functions looked up in the environment. Body 0 defines ResultSymbol
 * through a property accessor between two Context calls. Matches return frames or the empty
 * stream, and multi-step matches chain through flatmap with GenericInternalFunction, which calls
 * back into call with a label and saved state.
 */
namespace Zenletia.VBUpgrade.Closures8
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	
	[System.Serializable]
	public class RuleClosure3 : ClosureAtom
	{
		
		/// <summary>
		/// Chooses the rule body that apply runs: 3 for ExecuteWithEnvironment, 2 for ExecuteLeft,
		/// 1 for ExecuteFirst and 0 for RunDefine; getcopy carries it into copies.
		/// </summary>
		public int closureid = 0;
		
		public RuleClosure3(int cid, Environment env, Globals globals)
			 : 
			base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Returns the body's result when the argument binding succeeds. When the binder returns
		/// the empty stream, exp decides the fallback: the empty-sequence symbol yields the empty
		/// stream, any other symbol atom is returned unchanged, and anything else raises
		/// OutOfTheLanguageException. A closureid outside 0 to 3 matches no case, leaves newEnv
		/// null and so returns null without reaching the fallback.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			
			Flowable result = null;
			Flowable newEnv = null;
			
			switch (closureid)
			{
				
				case 3: 
					// Each binder accepts at most one argument: for args (x) the frame binds x,
					// while for (x y) the cdr is not nil, the empty stream comes back and the body
					// is skipped.
					newEnv = BindSingleArgument(args, env, globals);
					if (!(newEnv == KStream.theEmptyStream))
						// new environment matched
					{
						// The frame's head is adjoined on top of the captured environment instead
						// of replacing it, so the body can still look up the functions it calls.
						result = ExecuteWithEnvironment(env.adjoin(newEnv.getHead()), globals);
					}
					
					break;
				
				case 2: 
					newEnv = BindLeftArgument(args, env, globals);
					if (!(newEnv == KStream.theEmptyStream))
						// new environment matched
					{
						result = ExecuteLeft(env.adjoin(newEnv.getHead()), globals);
					}
					
					break;
				
				case 1: 
					newEnv = BindFirstOperand(args, env, globals);
					if (!(newEnv == KStream.theEmptyStream))
						// new environment matched
					{
						result = ExecuteFirst(env.adjoin(newEnv.getHead()), globals);
					}
					
					break;
				
				case 0: 
					newEnv = BindCarArgument(args, env, globals);
					if (!(newEnv == KStream.theEmptyStream))
						// new environment matched
					{
						result = RunDefine(env.adjoin(newEnv.getHead()), globals);
					}
					
					break;
				
			}
			// A reference comparison with the shared empty-stream instance; this is the only
			// signal of a failed binding here.
			if (newEnv == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.EmptySequenceSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Continuation entry used by GenericInternalFunction during flatmap. state holds the
		/// still-unmatched argument list, the environment and the globals saved by ExpandArguments
		/// or ExpandSegmentArguments, and arg is the frame produced by the previous match step.
		/// Label 1 continues after the pair pattern and label 0 after the segment pattern; any
		/// other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 1: 
					result = ExpandSegmentArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 0: 
					result = CollectRestArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			return result;
		}
		
		/// <summary> 
		/// instantiate a new closure but with the current execution enviroment
		/// </summary>
		/// <param name="env"> the current exec environment
		/// </param>
		/// <returns> a copy of this closure atom
		/// </returns>
		
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The globals argument is passed as null; the constructor keeps only closureid and the
			// new environment.
			return new RuleClosure3(closureid, env, null);
		}
		/// <summary>
		/// Binds ArgSymbol to the first element of the argument list when the list has no second
		/// element; longer lists yield the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame hred = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr == Compound.nil))
			{
				hred = hred.addBinding(new Binding(SymbolRegistry.ArgSymbol, exp.car));
				return hred;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExecuteWithEnvironment(Environment env, Globals globals)
		{
			return ExecuteBody(env, globals);
		}
		public Flowable ExecuteBody(Environment env, Globals globals)
		{
			// ArgSymbol was bound by BindSingleArgument in apply, so this reads the caller's one
			// argument.
			Sexp mImpTmpSym = env.lookupVariable(SymbolRegistry.ArgSymbol).getHead();
			Flowable mImpTmpFlow = null;
			Frame cFrame = PairFrame.nil;
			// Matches the argument against a call-functor pattern: a two-element pair form first,
			// a segment form second, then any remaining arguments. For (call (pair p q) (segment
			// s1 s2) r1 r2) the frame binds FirstVar=p, SecondVar=q, SegmentVar to the segment (s1
			// s2) and RestVar to the segment (r1 r2).
			if (!((mImpTmpFlow = MatchFunctorArguments(mImpTmpSym, cFrame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin(mImpTmpFlow.getHead());
				// Applies BuildCall to three parts: Combine of Convert(FirstVar) with
				// Name(WriteTemplateAtom), then Name(ResponseAtom), then Convert's result for
				// SegmentVar, added through crossAppend as the remaining arguments. Each
				// one-element argument list for Name is created on first use and cached in a
				// static WebClassNames field, so later calls reuse the same Compound.
				return env.lookupVariable(SymbolRegistry.BuildCallSymbol).apply(env.lookupVariable(SymbolRegistry.CombineSymbol).apply(env.lookupVariable(SymbolRegistry.ConvertSymbol).apply(env.lookupVariable(SymbolRegistry.FirstVarSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).apply((WebClassNames.UnsetCompound48 ?? (WebClassNames.UnsetCompound48 = new Compound(WebClassNames.WriteTemplateAtom, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).apply((WebClassNames.UnsetCompound47 ?? (WebClassNames.UnsetCompound47 = new Compound(WebClassNames.ResponseAtom, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ConvertSymbol).apply(env.lookupVariable(SymbolRegistry.SegmentVarSymbol).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals);
			}
			else
			{
				mImpTmpFlow = PairFrame.nil;
				// A non-matching argument produces Compound.nil rather than the empty stream, so
				// apply's fallback is not reached for it.
				return Compound.nil;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp does not carry the given functor;
		/// otherwise the cdr of its result is the functor's argument list.
		/// </summary>
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallFunctorSymbol)) != null)
			{
				return ExpandArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// An empty argument list fails here, so a call form needs at least the pair
				// argument. Each frame from the pair match goes through label 1 of call, with the
				// rest of the list, and continues in ExpandSegmentArguments.
				return MatchPatternSequence(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The segment form must be present as the second argument, and an empty remainder
				// fails. Frames from it go through label 0 to CollectRestArguments with whatever
				// follows.
				return MatchSegmentPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CollectRestArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Cannot fail: the rest list, including nil when nothing follows, is wrapped in a
			// SegmentAtom bound to RestVarSymbol.
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(SymbolRegistry.RestVarSymbol, new SegmentAtom(exp, Compound.nil)));
			
			return cframe;
		}
		public Flowable MatchSegmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SegmentFunctorSymbol)) != null)
			{
				return BindTailSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegmentAtom(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// Binds SegmentVarSymbol to every argument of the segment form, wrapped as a
			// SegmentAtom; any count, including zero, is accepted.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.SegmentVarSymbol, new SegmentAtom(exp, Compound.nil)));
			
			return cframe;
		}
		public Flowable MatchPatternSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PairFunctorSymbol)) != null)
			{
				return BindPairArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The pair form must have exactly two arguments: (pair a b) binds FirstVar=a and
			// SecondVar=b, while (pair a) or (pair a b c) yields the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.FirstVarSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.SecondVarSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindLeftArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr == Compound.nil))
			{
				result = result.addBinding(new Binding(SymbolRegistry.ArgSymbol, exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExecuteLeft(Environment env, Globals globals)
		{
			return ExecuteLeftBody(env, globals);
		}
		/// <summary>
		/// Rule 2: the argument itself must be a pair form. The result is Combine applied to
		/// Convert(FirstVar) and Name(TagPrefixAtom), and a failed match returns Compound.nil.
		/// </summary>
		public Flowable ExecuteLeftBody(Environment env, Globals globals)
		{
			Sexp mImpTmpSym = env.lookupVariable(SymbolRegistry.ArgSymbol).getHead();
			Flowable mImpTmpFlow = null;
			Frame cFrame = PairFrame.nil;
			if (!((mImpTmpFlow = MatchLeftPattern(mImpTmpSym, cFrame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin(mImpTmpFlow.getHead());
				return env.lookupVariable(SymbolRegistry.CombineSymbol).apply(env.lookupVariable(SymbolRegistry.ConvertSymbol).apply(env.lookupVariable(SymbolRegistry.FirstVarSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).apply((WebClassNames.UnsetCompound49 ?? (WebClassNames.UnsetCompound49 = new Compound(WebClassNames.TagPrefixAtom, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				mImpTmpFlow = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable MatchLeftPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PairFunctorSymbol)) != null)
			{
				return BindLeftPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindLeftPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.FirstVarSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.SecondVarSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr == Compound.nil))
			{
				result = result.addBinding(new Binding(SymbolRegistry.ArgSymbol, exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExecuteFirst(Environment env, Globals globals)
		{
			return ExecuteFirstBody(env, globals);
		}
		/// <summary>
		/// Rule 1 has the same shape as ExecuteLeftBody, but the name comes from
		/// ReScanReplacementsAtom, cached in its own static field.
		/// </summary>
		public Flowable ExecuteFirstBody(Environment env, Globals globals)
		{
			Sexp mImpTmpSym = env.lookupVariable(SymbolRegistry.ArgSymbol).getHead();
			Flowable mImpTmpFlow = null;
			Frame cFrame = PairFrame.nil;
			if (!((mImpTmpFlow = MatchFirstPattern(mImpTmpSym, cFrame, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin(mImpTmpFlow.getHead());
				return env.lookupVariable(SymbolRegistry.CombineSymbol).apply(env.lookupVariable(SymbolRegistry.ConvertSymbol).apply(env.lookupVariable(SymbolRegistry.FirstVarSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).apply((WebClassNames.UnsetCompound50 ?? (WebClassNames.UnsetCompound50 = new Compound(WebClassNames.ReScanReplacementsAtom, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				mImpTmpFlow = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PairFunctorSymbol)) != null)
			{
				return BindFirstPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFirstPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.FirstVarSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.SecondVarSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 0 binds the single argument to ValueVarSymbol rather than ArgSymbol, because
		/// DefineSymbolValue reads ValueVarSymbol.
		/// </summary>
		public Flowable BindCarArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr == Compound.nil))
			{
				result = result.addBinding(new Binding(SymbolRegistry.ValueVarSymbol, exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable RunDefine(Environment env, Globals globals)
		{
			return DefineSymbolValue(env, globals);
		}
		public Flowable DefineSymbolValue(Environment env, Globals globals)
		{
			// Calls Context with WebItemAtom first; forceAllSolutions evaluates the returned
			// stream now, so that call takes effect before the property lookup below.
			env.lookupVariable(SymbolRegistry.ContextSymbol).apply((WebClassNames.UnsetCompound53 ?? (WebClassNames.UnsetCompound53 = new Compound(WebClassNames.WebItemAtom, Compound.nil))), null, globals).forceAllSolutions();
			Environment mImpTmpScope = env;
			SymbolAtom mImpTmpSym = SymbolRegistry.ResultSymbol;
			((Sexp) mImpTmpScope.defineVariable(mImpTmpSym, env.lookupVariable(SymbolRegistry.PropertyAccessorSymbol).apply((WebClassNames.UnsetCompound52 ?? (WebClassNames.UnsetCompound52 = new Compound(WebClassNames.PropertiesAtom, Compound.nil))), null, globals).apply(env.lookupVariable(SymbolRegistry.ValueVarSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Context is called again with EmptyStringAtom after the definition, so the definition
			// runs between the two Context calls; reordering these steps would move it out of that
			// span.
			env.lookupVariable(SymbolRegistry.ContextSymbol).apply((WebClassNames.UnsetCompound51 ?? (WebClassNames.UnsetCompound51 = new Compound(WebClassNames.EmptyStringAtom, Compound.nil))), null, globals).forceAllSolutions();
			// The body's result is read back from the variable just defined, not taken from the
			// return of defineVariable.
			return env.lookupVariable(SymbolRegistry.ResultSymbol);
		}
	}
}
