/*
 * Implements four special forms as one closure, with closureid picking the form. apply first
 * matches the argument list into a frame of bindings, and gets KStream.theEmptyStream back when
 * the list has the wrong shape. On a match it adjoins that frame to the captured environment and
 * evaluates the form's body by looking up bindings and applying them. Form 0 builds its frame in
 * two steps chained through flatmap, and call runs the continuation labels that
 * GenericInternalFunction hands back. When matching fails, apply falls back on the operator
 * expression instead.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Exp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using ImportUtils = Zenletia.Kablok.Runtime.kni.ImportUtils;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;

[Serializable]
public class SpecialFormClosure2:ClosureAtom
{
	/// <summary>
	/// Selects the form: 3 returns its third argument, 2 evaluates text read from a string, 1
	/// stores into a hash, 0 rewrites a functor call. Any other value matches no case, and apply
	/// then returns null.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// globals is not used here, and getcopy passes null for it.
	/// </summary>
	public SpecialFormClosure2(int cid, Environment env, Globals globals):base(env)
	{
		this.closureid = cid;
	}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable retVal = null;
		Flowable argbind = null;
		switch (closureid)
		{
			// Needs exactly three arguments, and the result is the third one exactly as passed,
			// bound as Structure.
			case 3: 
				argbind = BindThreeArguments(args, env, globals);
				
				if ((object) argbind != KStream.theEmptyStream)
				{
					retVal = ReadThirdBinding(env.adjoin((Frame) argbind.getHead()), globals);
				}
				
				break;
			
			case 2: 
				argbind = BindSingleArgument(args, env, globals);
				
				if ((object) argbind != KStream.theEmptyStream)
				{
					retVal = ApplyWrappedString(env.adjoin((Frame) argbind.getHead()), globals);
				}
				
				break;
			
			case 1: 
				argbind = BindTwoArguments(args, env, globals);
				
				if ((object) argbind != KStream.theEmptyStream)
				{
					retVal = ApplyPairedBindings(env.adjoin((Frame) argbind.getHead()), globals);
				}
				
				break;
			
			case 0: 
				argbind = EvaluateArguments(args, env, globals);
				
				if ((object) argbind != KStream.theEmptyStream)
				{
					// For a Callxoperator call, every matching frame is evaluated and flatmap
					// joins the results. Otherwise only the first frame's result is used.
					if ((object) exp != LispSymbols.Callxoperator)
					{
						retVal = ApplyCombinedFrames(env.adjoin((Frame) argbind.getHead()), globals);
					}
					else
					{
						retVal = argbind.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
					}
				}
				
				break;
			}
			
			// Fallback when the arguments did not match: a Callxoperator call yields no results, a
			// bare symbol evaluates to itself, and anything else is rejected.
			if ((object) argbind == KStream.theEmptyStream)
			{
				if ((object) exp == LispSymbols.Callxoperator)
				{
					retVal = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					retVal = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return retVal;
	}
	
	/// <summary>
	/// Produces the same form, closed over env instead of the current environment.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new SpecialFormClosure2(closureid, env, null);
	}
	
	/// <summary>
	/// Continuation entry for GenericInternalFunction. Label 0 is the second step of
	/// EvaluateArguments, with state holding the remaining arguments, env and globals. Label 1
	/// evaluates the form-0 body for one frame, with state holding globals.
	/// </summary>
	public override Flowable call(int label, System.Object[] state, Exp arg)
	{
		Flowable temp_return = null;
		switch (label)
		{
			case 1: 
				// Written to the shared static InternalFunction.addjoinresult and read back at
				// once, so the value holds only until the next write.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				temp_return = ApplyCombinedFrames(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			
			case 0: 
				temp_return = BindCarToFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			
			return temp_return;
	}
	#region collapsed methods
	/// <summary>
	/// Accepts the functor call's operands only if there is exactly one, which it binds as Functor.
	/// Zero or two operands give the empty stream.
	/// </summary>
	public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable retVal = PairFrame.nil;
		if ((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.Functor, (Flowable) exp.car));
			retVal = cframe;
		}
		else
		{
			retVal = KStream.theEmptyStream;
		}
		
		return retVal;
	}
	
	public Flowable CheckFunctorAndDispatch(Exp exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable retVal = PairFrame.nil;
		// wfeFunctorCheckExpression returns null unless the expression matches FuncallKeyword. Its
		// result replaces exp, so the cdr below is the part after the head.
		if (null != (exp = WfeHelper.wfeFunctorCheckExpression((Exp) exp, LispSymbols.FuncallKeyword)))
		{
			retVal = BindSingleValue((Compound) ((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			retVal = KStream.theEmptyStream;
		}
		
		return retVal;
	}
	
	/// <summary>
	/// Form 0 expects a funcall expression with one operand followed by exactly one more argument.
	/// The first is checked here, and flatmap passes each resulting frame to call label 0, which
	/// binds the remaining argument as FromUser. An empty list fails at once.
	/// </summary>
	public Flowable EvaluateArguments(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if ((object) exp != Compound.nil)
		{
			Flowable result1 = CheckFunctorAndDispatch((Exp) exp.car, frame, env, globals);
			SpecialFormClosure2 temp_closure = this;
			int temp_closure_parameter_id = (int) (0);
			return (Flowable) result1.flatmap(new GenericInternalFunction(temp_closure, temp_closure_parameter_id, new object[]{exp.cdr, env, globals}));
		}
		else
		{
			return (Flowable) KStream.theEmptyStream;
		}
	}
	
	public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		// Length must be exactly three, and each binding consumes one element in order.
		if (3 == exp.Length())
		{
			frame = frame.addBinding(new Binding(LispSymbols.OriginalExp, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(LispSymbols.TargetExp, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(LispSymbols.Structure, (Flowable) exp.car));
			exp = exp.cdr;
			return (Flowable) frame;
		}
		else
		{
			return (Flowable) KStream.theEmptyStream;
		}
	}
	
	public Flowable ReadThirdBinding(Environment env, Globals globals)
	{
		return env.lookupVariable(LispSymbols.Structure);
	}
	
	public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if ((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)
		{
			frame = frame.addBinding(new Binding(LispSymbols.Value, (Flowable) exp.car));
			return (Flowable) frame;
		}
		else
		{
			return (Flowable) KStream.theEmptyStream;
		}
	}
	
	public Flowable ApplyWrappedString(Environment env, Globals globals)
	{
		// Unwraps the Value argument as text and converts it with
		// Utils.GetVSFlexGridFormatStringData. It then reads the result back as an expression with
		// ReadFromString and evaluates that with Eval, passing the optimized current environment
		// as Eval's second argument.
		return env.lookupVariable(LispSymbols.Eval).apply(env.lookupVariable(LispSymbols.ReadFromString).apply(ImportUtils.wrapString(Utils.GetVSFlexGridFormatStringData(ImportUtils.unWrapAsString(env.lookupVariable(LispSymbols.Value)))).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Exp) env.optimize()).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
	}
	
	public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (2 == exp.Length())
		{
			frame = frame.addBinding(new Binding(LispSymbols.TypeName, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(LispSymbols.Value, (Flowable) exp.car));
			exp = exp.cdr;
			return (Flowable) frame;
		}
		else
		{
			return (Flowable) KStream.theEmptyStream;
		}
	}
	
	public Flowable BindCarToFrame(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable retVal = PairFrame.nil;
		if ((object) exp != Compound.nil && (object) exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.FromUser, (Flowable) exp.car));
			retVal = cframe;
		}
		else
		{
			retVal = KStream.theEmptyStream;
		}
		
		return retVal;
	}
	
	public Flowable ApplyPairedBindings(Environment env, Globals globals)
	{
		// Calls Puthash with TypeName, TypeDeclInfo and Value. TypeDeclInfo is not bound by
		// BindTwoArguments, so it must resolve in an enclosing environment.
		return env.lookupVariable(LispSymbols.Puthash).apply(env.lookupVariable(LispSymbols.TypeName).crossCons(env.lookupVariable(LispSymbols.TypeDeclInfo).crossCons(env.lookupVariable(LispSymbols.Value).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
	}
	
	public Flowable ApplyCombinedFrames(Environment env, Globals globals)
	{
		// Applies ChangeFunctorFromGetToSet to the two bindings built for form 0, Functor and
		// FromUser, in that order.
		return env.lookupVariable(LispSymbols.ChangeFunctorFromGetToSet).apply(env.lookupVariable(LispSymbols.Functor).crossCons(env.lookupVariable(LispSymbols.FromUser).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
	}
	#endregion
}
}
