/*
 * Implements a curried special form as a chain of closure stages chosen by closureid. Each stage
 * matches its arguments into a frame, adjoins that frame to the captured environment, and then
 * either returns the next stage's closure or builds output. Stage 0 takes a function name and
 * yields stage 1, which rewrites an expression through BuildDefinition and hands it to
 * StubAddMethod. Stage 3 takes a name plus a rest segment and yields stage 4, which does the same
 * with a constant log call. Stage 2 logs, then rewrites through DispatchBranches. A failed match
 * returns KStream.theEmptyStream, and matches that can have more than one solution resume through
 * labelled continuations routed back into call.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{ 
    /// <summary>
    /// One instance is one stage. Later stages see the bindings of earlier ones only because each
    /// returned closure captures the environment that already holds them.
    /// </summary>
    [System.Serializable]
	public class SpecialFormClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the stage: 0 and 3 take a first argument and return stage 1 or stage 4, while 1,
		/// 2 and 4 do the actual rewriting.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Apart from the environment passed to the base, only the id is kept. globals is not
		/// stored, which lets getcopy pass null.
		/// </summary>
		public SpecialFormClosure2(int cid, Environment env, Globals globals) : base( env) 
		{ 
			closureid = cid;
		}
		/// <summary>
		/// Binds the call's arguments with the matcher for this stage, then runs the stage body on
		/// the environment extended by the first binding frame. If binding fails, the outcome
		/// depends on exp, as handled at the end. An id outside 0–4 leaves result null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{ 
			Flowable result = null;
			Flowable newenv = null;
			// Stage 4 expects exactly one argument, bound as Exp. The constant name and object
			// segment come from the stage-3 environment captured in env.
			if (closureid == 4)
			{
				newenv = BindSingleArgument(args, env, globals);
				if (newenv != KStream.theEmptyStream)
				{
					result = RunAssertion(env.adjoin((Frame) newenv.getHead()), globals);
				}
			
			}
			else if (closureid == 1)
			{
				// Stage 1 takes exactly one argument as Exp. FunctionName was bound by stage 0 and
				// is already in env.
				newenv = BindSingleOperand(args, env, globals);
				if (newenv != KStream.theEmptyStream)
				{
					result = DefineAndApply(env.adjoin((Frame) newenv.getHead()), globals);
				}
			
			}
			else if (closureid == 3)
			{
				// Stage 3 needs at least one argument. For (a b c), ConstName is bound to a and
				// ObjectName to the segment (b c).
				newenv = BindHeadThenRest(args, env, globals);
				if (newenv != KStream.theEmptyStream)
				{
					// Outside a CallXOperator call, only the first frame is used and a single
					// stage-4 closure is returned.
					if (!(exp == SymbolCatalog.CallXOperator))
					{
						result = MakeStageFour(env.adjoin((Frame) newenv.getHead()), globals);
					}
					else
					{
						// Under CallXOperator, every frame in the binding stream becomes its own
						// stage-4 closure, through continuation label 4 in call.
						result = newenv.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (GenericInternalFunction) new GenericInternalFunction(this, 4, new object[]{globals}));
					}
				
				}
			
			}
			else if (closureid == 2)
			{
				// Stage 2 requires exactly two arguments, bound as FunctionName and Exp in that
				// order.
				newenv = BindPairArguments(args, env, globals);
				if (newenv != KStream.theEmptyStream)
				{
					result = RunPairAssertion(env.adjoin((Frame) newenv.getHead()), globals);
				}
			
			}
			else if (closureid == 0)
			{
				// Stage 0 takes exactly one argument as FunctionName and returns a stage-1 closure
				// that remembers it.
				newenv = BindSingleFrame(args, env, globals);
				if (newenv != KStream.theEmptyStream)
				{
					result = MakeStageOne(env.adjoin((Frame) newenv.getHead()), globals);
				}
			
			}
			
			// This is shared by every stage: any arity or shape mismatch reaches this block.
			if (newenv == KStream.theEmptyStream)
			{
				// In a CallXOperator context, a mismatch means no solutions, not an error.
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A symbol passed as exp comes back unchanged.
					result = exp;
				}
				else
				{
					// Any other exp with unmatched arguments is reported as outside the language.
					throw new OutOfTheLanguageException( exp);
				}
			
			}
			
			return result;
		}
		/// <summary>
		/// Resumes a suspended match step. label matches the number given to
		/// GenericInternalFunction or GenericPromise, and state holds the values packed in that
		/// same order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) 
		{ 
			Flowable result = null;
			switch (label)
			{
				
				case 4: 
					// The extended environment goes through the static
					// InternalFunction.addjoinresult before use, so it is visible outside this
					// instance.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = MakeStageFour(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 3: 
					// Continues the segment search in EvaluateSequence from the element after the
					// one that just matched. state[2] is the frame from before Func was bound, so
					// Func is bound again rather than duplicated.
					result = EvaluateSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 2: 
					result = BindSequenceFrame((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					result = EvaluateOperands((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
					break;
				
				case 0: 
					result = BindOperandFrame((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Makes a new closure of the same stage over another environment. closureid is copied, and
		/// the null globals is ignored by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormClosure2(closureid, env, null);
		}
		
		/// <summary>
		/// Fails on an empty argument list; otherwise it binds the head and hands the remainder to
		/// BindSegmentRest.
		/// </summary>
		public Flowable BindHeadThenRest(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil)
			{
				
				cframe = cframe.addBinding( new Binding( SymbolCatalog.ConstName, ((Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// exp is passed twice because segment binders take the list and the segment start
			// separately. Here the segment simply runs to the end.
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Always succeeds. The rest, possibly empty, becomes one SegmentAtom bound as ObjectName.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding( new Binding( SymbolCatalog.ObjectName, ((Flowable) new SegmentAtom( exp, Compound.nil))));
		}
		
		public Flowable MakeStageFour(Environment env, Globals globals)
		{
			return new SpecialFormClosure2(4, env, globals);
		}
		
		/// <summary>
		/// Accepts only a one-element list. Both nil and lists of two or more yield the empty
		/// stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				cframe = cframe.addBinding( new Binding( SymbolCatalog.Exp, ((Flowable) exp.car)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// If ConstName satisfies IsSegmentPredicate, it is first reset to SegmentFirst of itself.
		/// A non-segment keeps its value, and the TRUE branch only gives forceAllSolutions
		/// something to run. forceAllSolutions makes these side effects happen now rather than
		/// lazily.
		/// </summary>
		public Flowable RunAssertion(Environment env, Globals globals)
		{
			(env.lookupVariable( SymbolCatalog.IsSegmentPredicate).apply( (env.lookupVariable( SymbolCatalog.ConstName).crossCons( Compound.nil)), null, globals).getHead() == Globals.FALSE?Globals.TRUE:env.setVariable(SymbolCatalog.ConstName, env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.ConstName).crossCons( Compound.nil), null, globals))).forceAllSolutions();
			// RsSetPme runs on the possibly updated ConstName, so the order after the reset above
			// matters.
			env.lookupVariable(SymbolCatalog.RsSetPme).apply(env.lookupVariable(SymbolCatalog.ConstName).crossCons( Compound.nil), null, globals).forceAllSolutions();
			// LogConstNotUpgradedStubless is applied to ConstName followed by the ObjectName
			// segment joined with crossAppend rather than consed as one element. Its result is
			// applied again to Exp. StubAddMethod then receives Exp together with that log result.
			return ((Flowable) env.lookupVariable( SymbolCatalog.StubAddMethod).apply( (env.lookupVariable( SymbolCatalog.Exp).crossCons( (env.lookupVariable( SymbolCatalog.LogConstNotUpgradedStubless).apply( (env.lookupVariable( SymbolCatalog.ConstName).crossCons( (env.lookupVariable( SymbolCatalog.ObjectName).crossAppend( Compound.nil)))), null, globals).apply( (env.lookupVariable( SymbolCatalog.Exp).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil)))), null, globals));
		}
		
		/// <summary>
		/// Uses Length, so the list must have exactly two elements. Shorter and longer lists fail
		/// alike.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding( new Binding( SymbolCatalog.FunctionName, ((Flowable) exp.car)));
				exp = exp.cdr;
				
				cframe = cframe.addBinding( new Binding( SymbolCatalog.Exp, ((Flowable) exp.car)));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The log call is forced before rewriting, so it happens even if DispatchBranches later
		/// throws.
		/// </summary>
		public Flowable RunPairAssertion(Environment env, Globals globals)
		{
			((Sexp) env.lookupVariable( SymbolCatalog.LogEwi).apply( (env.lookupVariable( SymbolCatalog.LogmFunctionNotSupported).crossCons( (env.lookupVariable( SymbolCatalog.FunctionName).crossCons( Compound.nil)))), null, globals)).forceAllSolutions();
			// The value of the stage-2 closure is the rewritten form of Exp.
			return DispatchBranches(env, globals);
		}
		
		/// <summary>
		/// Rewrites the head of Exp by trying four patterns in order and building output from the
		/// first that matches. Order matters, because a CallMacro form with a DotMacro pair and
		/// then a ParamListMacro operand also fits the second, more general pattern.
		/// </summary>
		public Flowable DispatchBranches(Environment env, Globals globals)
		{
			
			Sexp exp = env.lookupVariable( SymbolCatalog.Exp).getHead();
			Flowable frame = null;
			
			
			Frame cframe = PairFrame.nil;
			
			// First pattern: (CallMacro (DotMacro W Z) (ParamListMacro Args...) Stat...). It
			// becomes a Funcall of a DotKeyword of W and Z, with ResArrow of Args joined after it
			// by crossAppend.
			if ((frame = MatchFunctorHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				return ((Flowable) env.lookupVariable( SymbolCatalog.Funcall).apply( (env.lookupVariable( SymbolCatalog.DotKeyword).apply( (env.lookupVariable( SymbolCatalog.ResArrow).apply( (env.lookupVariable( SymbolCatalog.W).crossCons( Compound.nil)), null, globals).crossCons( (env.lookupVariable( SymbolCatalog.ResArrow).apply( (env.lookupVariable( SymbolCatalog.Z).crossCons( (env.lookupVariable( SymbolCatalog.WithoutMapArrow).apply( Compound.nil, null, globals).crossCons( Compound.nil)))), null, globals).crossCons( Compound.nil)))), null, globals).crossCons( (env.lookupVariable( SymbolCatalog.ResArrow).apply( (env.lookupVariable( SymbolCatalog.Args).crossCons( Compound.nil)), null, globals).crossAppend( Compound.nil)))), null, globals));
			}
			
			
			// Second pattern: a CallMacro whose operands contain a ParamListMacro form somewhere,
			// preceded by any prefix bound as Func. Its output uses FunctionName from stage 2 and
			// the Args segment.
			if ((frame = CheckSecondFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				return ((Flowable) env.lookupVariable( SymbolCatalog.ResArrow).apply( (env.lookupVariable( SymbolCatalog.CallMacro).apply( (env.lookupVariable( SymbolCatalog.IdMacro).apply( (env.lookupVariable( SymbolCatalog.FunctionName).crossCons( Compound.nil)), null, globals).crossCons( (env.lookupVariable( SymbolCatalog.ParamListMacro).apply( (env.lookupVariable( SymbolCatalog.Args).crossAppend( Compound.nil)), null, globals).crossCons( Compound.nil)))), null, globals).crossCons( (env.lookupVariable( SymbolCatalog.WithoutMapArrow).apply( Compound.nil, null, globals).crossCons( Compound.nil)))), null, globals));
			}
			
			
			// Third pattern: a DotMacro form with exactly two operands. It becomes a DotKeyword of
			// ResArrow W and ResArrow Z.
			if ((frame = CheckFunctorExpression(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				return ((Flowable) env.lookupVariable( SymbolCatalog.DotKeyword).apply( (env.lookupVariable( SymbolCatalog.ResArrow).apply( (env.lookupVariable( SymbolCatalog.W).crossCons( Compound.nil)), null, globals).crossCons( (env.lookupVariable( SymbolCatalog.ResArrow).apply( (env.lookupVariable( SymbolCatalog.Z).crossCons( (env.lookupVariable( SymbolCatalog.WithoutMapArrow).apply( Compound.nil, null, globals).crossCons( Compound.nil)))), null, globals).crossCons( Compound.nil)))), null, globals));
			}
			
			
			// Last case: BindExpressionFrame always binds, so any other expression becomes a call
			// to FunctionName with Exp as its argument.
			if ((frame = BindExpressionFrame(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				return ((Flowable) env.lookupVariable( SymbolCatalog.ResArrow).apply( (env.lookupVariable( SymbolCatalog.CallMacro).apply( (env.lookupVariable( SymbolCatalog.IdMacro).apply( (env.lookupVariable( SymbolCatalog.FunctionName).crossCons( Compound.nil)), null, globals).crossCons( (env.lookupVariable( SymbolCatalog.Exp).crossCons( Compound.nil)))), null, globals).crossCons( (env.lookupVariable( SymbolCatalog.WithoutMapArrow).apply( Compound.nil, null, globals).crossCons( Compound.nil)))), null, globals));
			}
			
			
			throw new OutOfTheLanguageException( (Flowable) ReservedAtoms.UnmatchedExpression);
		}
		
		public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding( new Binding( SymbolCatalog.ElseKeyword, ((Flowable) expr)));
			
			return cframe;
		}
		
		/// <summary>
		/// Matches only when exp is a DotMacro form, then requires exactly two operands.
		/// </summary>
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.DotMacro)) != null)
			{
				return BindPairOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Fails for any operand count other than two. Otherwise it binds the first operand as W
		/// and the second as Z.
		/// </summary>
		public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding( new Binding( SymbolCatalog.W, ((Flowable) exp.car)));
				exp = exp.cdr;
				
				cframe = cframe.addBinding( new Binding( SymbolCatalog.Z, ((Flowable) exp.car)));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.CallMacro)) != null)
			{
				return BindSequenceOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		public Flowable BindSequenceOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSequence(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSequenceFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSequenceSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Checks only the functor here. The operand shape is checked step by step through
		/// EvaluateOperandList and continuations 1 and 0.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.CallMacro)) != null)
			{
				return EvaluateOperandList(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty operand list fails. Otherwise the first operand must be a DotMacro pair, and
		/// each resulting frame continues, with the remaining operands, at label 1.
		/// </summary>
		public Flowable EvaluateOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ((Flowable) MatchOperandPair(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (GenericInternalFunction) new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// The second operand must be a ParamListMacro form binding Args. Each frame then continues
		/// at label 0, which binds the remaining operands as Stat.
		/// </summary>
		public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ((Flowable) MatchOperandFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (GenericInternalFunction) new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable BindOperandFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOperandSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the current element as a ParamListMacro form. Label 2 then binds everything
		/// after it as Stat. nil fails immediately.
		/// </summary>
		public Flowable EvaluateFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ((Flowable) MatchFirstFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (GenericInternalFunction) new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Always succeeds. The whole remaining list, possibly empty, becomes the Stat segment.
		/// </summary>
		public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding( new Binding( SymbolCatalog.Stat, ((Flowable) new SegmentAtom( exp, Compound.nil))));
		}
		
		public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding( new Binding( SymbolCatalog.Stat, ((Flowable) new SegmentAtom( exp, Compound.nil))));
		}
		
		/// <summary>
		/// Matches only a ParamListMacro functor. Its operands become the Args segment.
		/// </summary>
		public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ParamListMacro)) != null)
			{
				return BindFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable BindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFunctorSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding( new Binding( SymbolCatalog.Args, ((Flowable) new SegmentAtom( exp, Compound.nil))));
		}
		
		/// <summary>
		/// Searches for a split where elements before exp form Func and exp's head is a
		/// ParamListMacro form. For (x y (ParamListMacro p q) s): x fails, so Func=(x); y fails, so
		/// Func=(x y); then Args=(p q) and Stat=(s).
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame exportcframe = cframe;
			Flowable iseg_new = null;
			
			
			
			// The segment starts empty, from iseg up to exp. It is already bound in cframe and
			// widened in place by setEnd.
			SegmentAtom segvar = new SegmentAtom( iseg, exp);
			cframe = cframe.addBinding( new Binding( SymbolCatalog.Func, ((Flowable) segvar)));
			
			while(exp != Compound.nil)
			{
				
				if ((iseg_new = EvaluateFirstOperand(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					{
						// Returns the first solution at once. Later splits are computed lazily by
						// the promise at label 3 and interleaved with it.
						return iseg_new.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new GenericPromise((DelayedCallInterface) this, 3, new object[]{exp, iseg, exportcframe, env, globals}));
					}
				}
				else
				{
					// This element is not a ParamListMacro form, so it joins the Func prefix.
					exp = exp.cdr;
					segvar.setEnd( exp);
				}
				
			}
			
			// Reached with exp at nil, so this returns the empty stream when no element matched.
			return EvaluateFirstOperand(exp, cframe, env, globals);
		}
		
		public Flowable MatchOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ParamListMacro)) != null)
			{
				return BindOperandExpression(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable BindOperandExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOperandSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindOperandSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding( new Binding( SymbolCatalog.Args, ((Flowable) new SegmentAtom( exp, Compound.nil))));
		}
		
		public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding( new Binding( SymbolCatalog.W, ((Flowable) exp.car)));
				exp = exp.cdr;
				
				cframe = cframe.addBinding( new Binding( SymbolCatalog.Z, ((Flowable) exp.car)));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchOperandPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.DotMacro)) != null)
			{
				return BindOperandPair(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only one argument, which becomes FunctionName for the stage-1 closure.
		/// </summary>
		public Flowable BindSingleFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				cframe = cframe.addBinding( new Binding( SymbolCatalog.FunctionName, ((Flowable) exp.car)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// The returned closure captures env, so FunctionName stays available in stage 1.
		/// </summary>
		public Flowable MakeStageOne(Environment env, Globals globals)
		{
			return new SpecialFormClosure2(1, env, globals);
		}
		
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				cframe = cframe.addBinding( new Binding( SymbolCatalog.Exp, ((Flowable) exp.car)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// The rewritten expression is stored as NewExp in the environment and forced before use.
		/// Both arguments to StubAddMethod then read that one value.
		/// </summary>
		public Flowable DefineAndApply(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable( SymbolCatalog.NewExp, ((Flowable) BuildDefinition(env, globals)))).forceAllSolutions();
			// StubAddMethod receives NewExp plus a log result built from FunctionName and NewExp.
			return ((Flowable) env.lookupVariable( SymbolCatalog.StubAddMethod).apply( (env.lookupVariable( SymbolCatalog.NewExp).crossCons( (env.lookupVariable( SymbolCatalog.LogFunNotSupportedInWfcStubless).apply( (env.lookupVariable( SymbolCatalog.FunctionName).crossCons( (env.lookupVariable( SymbolCatalog.NewExp).crossCons( Compound.nil)))), null, globals).crossCons( Compound.nil)))), null, globals));
		}
		
		/// <summary>
		/// Rewrites Exp in one of three ways. A reference to a VbIdReference type becomes a
		/// CallMacro of it with an empty ParamListMacro. A ParamListMacro form becomes a call to
		/// FunctionName with its operands. Anything else falls through to the value of Exp.
		/// </summary>
		public Flowable BuildDefinition(Environment env, Globals globals)
		{
			
			Sexp exp = env.lookupVariable( SymbolCatalog.Exp).getHead();
			Flowable frame = null;
			
			
			Frame cframe = PairFrame.nil;
			
			// Tried first, so a type reference never reaches the ParamListMacro check.
			if ((frame = CheckTypeExpression(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				return ((Flowable) env.lookupVariable( SymbolCatalog.CallMacro).apply( (env.lookupVariable( SymbolCatalog.RefKeyword).crossCons( (env.lookupVariable( SymbolCatalog.ParamListMacro).apply( Compound.nil, null, globals).crossCons( Compound.nil)))), null, globals));
			}
			
			
			// Binds the ParamListMacro operands as the segment P, joined into the new
			// ParamListMacro with crossAppend.
			if ((frame = MatchDefinitionFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				return ((Flowable) env.lookupVariable( SymbolCatalog.CallMacro).apply( (env.lookupVariable( SymbolCatalog.IdMacro).apply( (env.lookupVariable( SymbolCatalog.FunctionName).crossCons( Compound.nil)), null, globals).crossCons( (env.lookupVariable( SymbolCatalog.ParamListMacro).apply( (env.lookupVariable( SymbolCatalog.P).crossAppend( Compound.nil)), null, globals).crossCons( Compound.nil)))), null, globals));
			}
			
			
			
			// Fallback: neither pattern matched, so the binding of Exp is returned as is.
			Frame newframe = PairFrame.nil;
			
			env = env.adjoin( ((Frame) newframe.getHead()));
			return ((Flowable) env.lookupVariable( SymbolCatalog.Exp));
		}
		
		public Flowable MatchDefinitionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ParamListMacro)) != null)
			{
				return BindDefinitionOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable BindDefinitionOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDefinitionSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindDefinitionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding( new Binding( SymbolCatalog.P, ((Flowable) new SegmentAtom( exp, Compound.nil))));
		}
		
		/// <summary>
		/// Decides only by AMHelper.isType against VbIdReference. On success the expression itself
		/// is bound as RefKeyword.
		/// </summary>
		public Flowable CheckTypeExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			if (AMHelper.isType( SymbolCatalog.VbIdReference, expr, env, globals))
			{
				cframe = cframe.addBinding( new Binding( SymbolCatalog.RefKeyword, ((Flowable) expr)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
	}
}
