/*
 * Implements four compiled special forms as one closure, with closureid choosing which form apply
 * runs. Each form first requires an argument list of exactly one element and binds that element to
 * Expression in a fresh frame. It then runs a body in the environment extended with that frame.
 * The bodies match the argument against functor shapes through chains of methods that return frame
 * streams. Lazy alternatives and per-frame continuations re-enter through call under a numeric
 * label. A successful match builds the result by applying functions looked up in the environment
 * to cached one-element lists.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.SpecialForms
{
	/// <summary>
	/// Closure for four forms; the inherited env is the environment that every body extends with
	/// its own bindings.
	/// </summary>
	[Serializable()]
	public class SolverClosure:ClosureAtom
	{
		
		/// <summary>
		/// Succeeds only for a list of exactly one element: the test rejects nil and any list whose
		/// cdr is non-nil. For (x) it returns a one-binding frame Expression=x; for () or (x y) it
		/// returns the empty stream, which apply treats as "form not applicable".
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ( ! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				result = result.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable RunQueryEntry(Environment env, Globals globals)
		{
			return RunQueryBody(env, globals);
		}
		/// <summary>
		/// Only the first frame of the interleaved stream is used; later solutions are never
		/// examined. The fallback result is nil, and reassigning solution there has no effect on
		/// the returned value.
		/// </summary>
		public Flowable RunQueryBody(Environment env, Globals globals)
		{
			Sexp args = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable solution = null;
			Frame preframe = PairFrame.nil;
			if ((solution = InterleaveSolutions(args, preframe, env, globals) ) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution.getHead());
				// D, bound by whichever pattern matched, is passed to GetDefaultPropsToScalar,
				// whose result goes to ArrowRes. That value is consed after the Id result for the
				// cached (VbIsDate) list, and the pair is handed to Funcall. CompoundSlot20 is
				// built on first use and reused after that.
				return (env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot20 != null?CachedLists.CompoundSlot20:CachedLists.CompoundSlot20 = new Compound(CachedLists.VbIsDate, Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.GetDefaultPropsToScalar).apply(env.lookupVariable(SymbolCatalog.D).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
			}
			else
			{
				solution = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Tries the AmpParamList pattern eagerly. The AmpCall alternative is wrapped in a promise
		/// with label 3, so call runs TryEachSolution with the saved exp, frame, env and globals
		/// only when the interleave asks for it.
		/// </summary>
		public Flowable InterleaveSolutions(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame result = cframe;
			
			Flowable b = null;
			b = MatchPatternForm(exp, cframe, env, globals);
			return (b.interleave(new GenericPromise(this, 3, new object[] {exp, result, env, globals})));
		}
		public Flowable TryEachSolution(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorSolutions(exp, cframe, env, globals);
		}
		public Flowable MatchFunctorSolutions(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means exp has the AmpCall functor; its cdr is the argument list
			// that is passed on.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return ConjoinGoals(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least two arguments after the functor. The first is skipped without inspection,
		/// and the second must be an AmpParamList form that binds D. For (AmpCall a (AmpParamList
		/// x) g1) the result is a frame with D=x, and g1 is then handled by ConjoinAllGoals for
		/// each such frame through label 2.
		/// </summary>
		public Flowable ConjoinGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test98 = (exp == Compound.nil);
			if ( ! test98)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test98 = (exp == Compound.nil);
			if ( ! test98)
			{
				Flowable _ss88 = MatchBindingForm(exp.car, cframe, env, globals); 
				// Label 2 makes call pass each produced frame as arg into ConjoinAllGoals,
				// together with the remaining goals saved here.
				return (_ss88.flatmap(new GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals})) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ConjoinAllGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ConjoinGoalSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the goals left to right, threading the frame. When a step yields a singleton
		/// stream, its single frame is carried on in place. Otherwise the rest of the walk is
		/// deferred per frame through label 1, which re-enters this method with the frame as
		/// cframe. iseg is carried along but not read here.
		/// </summary>
		public Flowable ConjoinGoalSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable fframe = null;
			Frame preframe = cframe;
			while (exp != Compound.nil)
			{
				// PassThroughFrame hands back the current frame itself, so this test fails only if
				// that frame is the empty stream.
				if ((fframe = PassThroughFrame(exp.car, preframe, env, globals) ) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if ( ! fframe.isSingletonStream())
					{
						return (fframe.flatmap(new GenericInternalFunction(this, 1, new object[] {exp, iseg, env, globals})) );
					}
					else
					{
						preframe = (Frame) fframe.getHead();
					}
				}
				else
				{
					// An empty step ends the walk with exp still non-nil, so FinishConjunction
					// returns the empty stream.
					return FinishConjunction(exp, cframe, env, globals);
				}
			}
			// Reached with exp nil, so the frame given to this call is returned as the single
			// solution.
			return FinishConjunction(exp, cframe, env, globals);
		}
		public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Succeeds only when every goal was consumed, that is when exp is nil; a leftover goal
		/// means failure.
		/// </summary>
		public Flowable FinishConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches (AmpParamList v) and binds D to v. A different functor, or a wrong argument
		/// count in BindFormSymbol, gives the empty stream.
		/// </summary>
		public Flowable MatchBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return BindFormSymbol(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same exactly-one-element rule as the argument binders, but it extends the incoming frame
		/// with D rather than starting from nil.
		/// </summary>
		public Flowable BindFormSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.D, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape test as MatchBindingForm; it serves as the eager branch of
		/// InterleaveSolutions.
		/// </summary>
		public Flowable MatchPatternForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return BindPatternSymbol(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPatternSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.D, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleGoal(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ( ! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				result = result.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExecuteRuleEntry(Environment env, Globals globals)
		{
			return ExecuteRuleBody(env, globals);
		}
		/// <summary>
		/// Binds VarName from an (AmpParamList v) argument, then runs AssertAndCheck in the
		/// extended environment. Every other shape yields nil, whatever PassEmptyFrame returns.
		/// </summary>
		public Flowable ExecuteRuleBody(Environment env, Globals globals)
		{
			Sexp args = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable solution = null;
			Frame preframe = PairFrame.nil;
			if ((solution = MatchAssertionForm(args, preframe, env, globals) ) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution.getHead());
				return AssertAndCheck(env, globals);
			}
			else
			{
				if ((solution = PassEmptyFrame(args, PairFrame.nil, env, globals) ) != KStream.theEmptyStream)
				{
					return Compound.nil;
				}
				else
				{
					solution = PairFrame.nil;
					return Compound.nil;
				}
			}
		}
		public Flowable PassEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// The steps must run in this order, because CheckCondition looks up VarNameType, which the
		/// first statement defines. That statement applies the GetTypeSymbol executor over
		/// SymbolTableVar to (VarName) and forces every solution. The second statement calls
		/// LogDifferentBehaviorEwi with (VarTypeName) only when the type matched; otherwise it
		/// yields TRUE. The last statement returns Funcall applied to Id of (VbVarType) consed with
		/// ArrowRes of VarName.
		/// </summary>
		public Flowable AssertAndCheck(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.VarNameType, MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), null, globals) )).forceAllSolutions();
			(CheckCondition(env, globals).getHead() != Globals.FALSE ? env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply(CachedLists.CompoundSlot22 != null?CachedLists.CompoundSlot22:CachedLists.CompoundSlot22 = new Compound(CachedLists.VarTypeName, Compound.nil), null, globals) : Globals.TRUE).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot21 != null?CachedLists.CompoundSlot21:CachedLists.CompoundSlot21 = new Compound(CachedLists.VbVarType, Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
		}
		/// <summary>
		/// TRUE when the type value stored in VarNameType is either a bare AmpCurrency form or a
		/// bare AmpObject form, with no arguments in either case; otherwise FALSE.
		/// </summary>
		public Flowable CheckCondition(Environment env, Globals globals)
		{
			Sexp args = env.lookupVariable(SymbolCatalog.VarNameType).getHead();
			Flowable solution = null;
			Frame preframe = PairFrame.nil;
			if ((solution = InterleaveCondition(args, preframe, env, globals) ) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				solution = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// The AmpCurrency check runs eagerly. The AmpObject check is deferred through label 0,
		/// which call routes to TryConditionSolutions.
		/// </summary>
		public Flowable InterleaveCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame result = cframe;
			
			Flowable b = null;
			b = MatchConditionPattern(exp, cframe, env, globals);
			return (b.interleave(new GenericPromise(this, 0, new object[] {exp, result, env, globals})));
		}
		public Flowable TryConditionSolutions(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchConditionFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchConditionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpObject)) != null)
			{
				return FinishConditionSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts the functor only with no arguments: any remaining element makes the match fail.
		/// </summary>
		public Flowable FinishConditionSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable FinishPatternSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchConditionPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCurrency)) != null)
			{
				return FinishPatternSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds VarName, not D, to the single element. For (x) this gives VarName=x; longer or
		/// empty lists fail.
		/// </summary>
		public Flowable BindAssertionSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAssertionForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				return BindAssertionSymbol(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleAssertion(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ( ! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				result = result.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExecuteSimpleRuleEntry(Environment env, Globals globals)
		{
			return ExecuteSimpleRuleBody(env, globals);
		}
		/// <summary>
		/// PassLeftFrame returns the frame it is given, PairFrame.nil, so this branch does not
		/// depend on the argument's shape. It adjoins that frame and calls Funcall with the Id
		/// result for the cached (VbErr) list.
		/// </summary>
		public Flowable ExecuteSimpleRuleBody(Environment env, Globals globals)
		{
			Sexp args = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable solution = null;
			Frame preframe = PairFrame.nil;
			if ((solution = PassLeftFrame(args, PairFrame.nil, env, globals) ) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution.getHead());
				return (env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot23 != null?CachedLists.CompoundSlot23:CachedLists.CompoundSlot23 = new Compound(CachedLists.VbErr, Compound.nil), null, globals).crossCons(Compound.nil), null, globals));
			}
			else
			{
				solution = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable PassLeftFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable BindSingleRuleGoal(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ( ! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				result = result.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExecuteQueryStep(Environment env, Globals globals)
		{
			return ExecuteQueryStepBody(env, globals);
		}
		/// <summary>
		/// Mirrors ExecuteSimpleRuleBody, except that the Id call receives the cached (VbErl) list
		/// from CompoundSlot24.
		/// </summary>
		public Flowable ExecuteQueryStepBody(Environment env, Globals globals)
		{
			Sexp args = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable solution = null;
			Frame preframe = PairFrame.nil;
			if ((solution = PassStepFrame(args, PairFrame.nil, env, globals) ) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution.getHead());
				return (env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot24 != null?CachedLists.CompoundSlot24:CachedLists.CompoundSlot24 = new Compound(CachedLists.VbErl, Compound.nil), null, globals).crossCons(Compound.nil), null, globals));
			}
			else
			{
				solution = PairFrame.nil;
				return Compound.nil;
			}
		}
		public Flowable PassStepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Resumes deferred work. state holds the values captured when the promise or function was
		/// created, in the order listed there. For labels 1 and 2, arg is the frame supplied by
		/// flatmap. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
			switch(label) {
			
				case 3:
				
					returnValue = TryEachSolution((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				
				case 2:
				
					returnValue = ConjoinAllGoals((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
				case 1:
				
					returnValue = ConjoinGoalSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				
				case 0:
				
					returnValue = TryConditionSolutions((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
			return returnValue;
		}
		/// <summary>
		/// Selects the form run by apply: 3 is the AmpParamList/AmpCall query, 2 the VarName type
		/// check, 1 the VbErr call and 0 the VbErl call.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only the id and the inherited environment are kept.
		/// </summary>
		public SolverClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// When the argument binding fails, the result depends on exp. If it is CallXOperator, the
		/// result is the empty stream; if it is another symbol, that symbol is returned unchanged;
		/// anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnValue = null;
			
			Flowable solution = null;
			switch(closureid) {
			
				case 3:
				
					solution = BindSingleArgument(args, env, globals);
					if (solution != KStream.theEmptyStream)
					{
						returnValue = RunQueryEntry(env.adjoin((Frame) solution.getHead()), globals);
					}
					break;
				
				case 2:
				
					solution = BindSingleGoal(args, env, globals);
					if (solution != KStream.theEmptyStream)
					{
						returnValue = ExecuteRuleEntry(env.adjoin((Frame) solution.getHead()), globals);
					}
					break;
				
				case 1:
				
					solution = BindSingleAssertion(args, env, globals);
					if (solution != KStream.theEmptyStream)
					{
						returnValue = ExecuteSimpleRuleEntry(env.adjoin((Frame) solution.getHead()), globals);
					}
					break;
				
				case 0:
				
					solution = BindSingleRuleGoal(args, env, globals);
					if (solution != KStream.theEmptyStream)
					{
						returnValue = ExecuteQueryStep(env.adjoin((Frame) solution.getHead()), globals);
					}
					break;
				}
			
			// solution stays null for an id outside 0–3, so this fallback is skipped and null is
			// returned.
			if (solution == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					returnValue = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						returnValue = exp;
					}
					else
					{
						
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return returnValue;
		}
		
		/// <summary>
		/// Copies the behaviour by keeping closureid and rebinding to the given environment; null
		/// is passed for globals because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return  new SolverClosure(closureid, env, null);
		}
	}
}
