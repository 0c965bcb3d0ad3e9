/*
 * Implements a rule closure whose behaviour is chosen by closureid. Rule 3 loads a .NET assembly
 * from a file, creates an instance of a type named by appending a suffix to a namespace, and
 * initializes it. Rules 2, 1 and 0 pattern-match their argument list and, on a match, apply the
 * procedure bound to AssignMarker, PosIncrement or PosDecrement. Each matcher builds a Frame of
 * bindings, an empty stream meaning no match, and apply adjoins that frame to the closure
 * environment before running the action. Later match steps and per-solution actions are deferred
 * through GenericInternalFunction and GenericPromise objects that carry a numeric label and a
 * state array, which call dispatches back to the methods here.
 */
using System.Reflection;
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {

/// <summary>
/// A serializable closure atom whose closureid picks one of four rules; getcopy rebinds the same
/// rule to another environment.
/// </summary>
[Serializable()]
public class RuleClosure3 : ClosureAtom {
	/// <summary>
	/// Matches a load call of exactly three arguments and binds them in order to Filename,
	/// NamespaceAtom and Tenv in a fresh frame. For example, args (f n t) give the frame
	/// {Filename=f, NamespaceAtom=n, Tenv=t}. Any other length yields the empty stream, which apply
	/// treats as no match.
	/// </summary>
	public Flowable BuildLoadFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp.Length() == 3)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Filename, ((Flowable) exp.car))
			);
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.NamespaceAtom, ((Flowable) exp.car))
			);
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Tenv, ((Flowable) exp.car))
			);
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Continuation of rule 3 after its frame has been adjoined to the closure environment; it only
	/// forwards to the loader.
	/// </summary>
	public Flowable ContinueLoad(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return LoadAssemblyAndInvoke(env, globals);
	}

	/// <summary>
	/// Loads the assembly at the path bound to Filename, wraps it as a one-element list and binds
	/// it to Assembly. It then continues with InvokeOrInitialize in an environment that includes
	/// that binding.
	/// </summary>
	public Flowable LoadAssemblyAndInvoke(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Assembly.LoadFrom throws for a missing or unreadable file, so such failures surface as
		// .NET exceptions rather than as a failed match.
		Flowable hosted = ImportUtils.wrapNetObject(Assembly.LoadFrom(ImportUtils.unWrapAsString(env.lookupVariable(SymbolRegistry.Filename)))).crossCons(Compound.nil);
		Flowable tmpResNum = BindSingleArgument
		(
			((Compound) hosted.getHead())
,			env
,			globals
		);
		// An empty result means the wrapped list did not hold exactly one element. This is raised
		// as a language error carrying the cached load message instead of being returned as no
		// match.
		if (KStream.theEmptyStream == tmpResNum)
			throw new OutOfTheLanguageException(((Flowable) CompoundCache.LoadErrorMessage));

		// A single value is adjoined directly; a longer stream goes through label 9 in call, which
		// repeats the bind and invoke for each element.
		if (hosted.isSingletonStream()) 
			return InvokeOrInitialize(env.adjoin(((Frame) tmpResNum.getHead())), globals);
		
		return hosted.flatmap(new GenericInternalFunction(this, 9, new Object[]{env, globals}));
	}

	/// <summary>
	/// Applies the procedure bound to IsNull to the bound Assembly. If the head of the result is
	/// anything but Globals.FALSE, it applies Throw to the cached message argument; otherwise it
	/// creates and initializes the main class instance.
	/// </summary>
	public Flowable InvokeOrInitialize(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable hosted = null;
		// The one-element argument list for Throw is built on first use and stored in the static
		// CompoundCache, so later calls and other instances reuse the same compound.
		Compound throwArguments = CompoundCache.ThrowArguments;
		if ((object) throwArguments == null)
		{
			throwArguments = new Compound(((Sexp) CompoundCache.ThrowMessage), Compound.nil);
			CompoundCache.ThrowArguments = throwArguments;
		}

		hosted = (((object) env.
			lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.Assembly).crossCons(Compound.nil), null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
		) ? 
		((Flowable) env.lookupVariable(SymbolRegistry.Throw).apply(throwArguments, null, globals)) : DefineNativeInstance
		(
			env
,			globals
		)

		);
		return hosted;
	}

	/// <summary>
	/// Defines MainclassInstance in env and forces all solutions of that definition before
	/// initializing. The order matters because InitializeNativeInstance reads the binding back from
	/// env.
	/// </summary>
	public Flowable DefineNativeInstance(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((Sexp) env.defineVariable(SymbolRegistry.MainclassInstance, CreateNativeInstance(env, globals))).forceAllSolutions();
		return InitializeNativeInstance(env, globals);
	}

	/// <summary>
	/// Casts the native object bound to MainclassInstance to MainBase and calls its initialize
	/// method with the environment unwrapped from Tenv and a new Globals. The returned value is
	/// wrapped back as a .NET object.
	/// </summary>
	public Flowable InitializeNativeInstance(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable tmpExp = env.lookupVariable(SymbolRegistry.MainclassInstance);
;
		// A non-native value bound to MainclassInstance raises UnknownErrorException. A native
		// value that is not a MainBase fails the cast with InvalidCastException instead.
		if (tmpExp is NativeTypedExpression)
		{
			// The new Globals is wrapped and unwrapped at once, so initialize receives a fresh
			// Globals rather than the caller's globals argument.
			return ((Flowable) ImportUtils.wrapNetObject(((MainBase) ((NativeTypedExpression) tmpExp).getNativeInstance()).initialize(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) ImportUtils.unWrapAsObject(env.lookupVariable(SymbolRegistry.Tenv))), ((Zenletia.Kablok.Runtime.evaluator.Globals) ImportUtils.unWrapAsObject(((Flowable) ImportUtils.wrapNetObject(new Zenletia.Kablok.Runtime.evaluator.Globals())))))));
		}
		else
		{
			throw new UnknownErrorException("Calling a method to a invalid type");
		}

	}

	/// <summary>
	/// Builds the type name by applying the StringAppend procedure to NamespaceAtom followed by
	/// CompoundCache.MainClassSuffix. It then asks the bound assembly to create an instance of that
	/// type through its parameterless constructor.
	/// </summary>
	public Flowable CreateNativeInstance(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable tmpExp = env.lookupVariable(SymbolRegistry.Assembly);
;
		if (tmpExp is NativeTypedExpression)
		{
			// Assembly.CreateInstance returns null instead of throwing when no type of that name
			// is found, and that null is what gets wrapped.
			return ((Flowable) ImportUtils.wrapObject(((Assembly) ((NativeTypedExpression) tmpExp).getNativeInstance()).CreateInstance(ImportUtils.unWrapAsString(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.NamespaceAtom).crossCons(((Sexp) CompoundCache.MainClassSuffix).crossCons(Compound.nil)), null, globals)))));
		}
		else
		{
			throw new UnknownErrorException("Calling a method to a invalid type");
		}

	}

	/// <summary>
	/// Binds Assembly to the only element of exp. The test !(nil || cdr != nil) accepts exactly one
	/// element: (a) binds Assembly=a, while () and (a b) both give the empty stream.
	/// </summary>
	public Flowable BindSingleArgument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!(((object) exp == (object) Compound.nil) || !(((object) exp.cdr == (object) Compound.nil))))
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Assembly, ((Flowable) exp.car))
			);
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Rule 2 matcher. The first argument must pass wfeFunctorCheckExpression for RefParamMarker
	/// with one operand, which is bound to X; label 7 then binds Y to the single remaining
	/// argument. An empty argument list yields the empty stream.
	/// </summary>
	public Flowable MatchEachArgument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((object) exp == (object) Compound.nil))
		{
			// The frame built from the first argument is threaded through flatmap, so
			// BindFrameValue extends that same frame with Y.
			return MatchFunctorExpression
			(
				exp.car
,				cframe
,				env
,				globals
			).flatmap(new GenericInternalFunction(this, 7, new Object[]{exp.cdr, env, globals}));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Adds Y to the frame that already holds X, accepting only one remaining argument; a missing
	/// or extra argument gives the empty stream.
	/// </summary>
	public Flowable BindFrameValue(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(((object) exp == (object) Compound.nil) || !(((object) exp.cdr == (object) Compound.nil))))
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, ((Flowable) exp.car))
			);
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// A null from wfeFunctorCheckExpression means the expression has the wrong form and becomes
	/// the empty stream. Otherwise the list after its first element goes to BindArgumentFrame.
	/// </summary>
	public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.RefParamMarker);
		if (exp != null)
		{
			return BindArgumentFrame(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Binds X to the sole operand; zero operands, or more than one, fail the match.
	/// </summary>
	public Flowable BindArgumentFrame(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(((object) exp == (object) Compound.nil) || !(((object) exp.cdr == (object) Compound.nil))))
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable) exp.car))
			);
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Rule 2 action: applies the procedure bound to AssignMarker to the two-element list (X Y)
	/// looked up in the adjoined environment.
	/// </summary>
	public Flowable ApplyBoundArguments(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolRegistry.AssignMarker).apply(env.lookupVariable(SymbolRegistry.X).crossCons(env.lookupVariable(SymbolRegistry.Y).crossCons(Compound.nil)), null, globals);
	}

	/// <summary>
	/// Rule 1 matcher. It binds Exp to the first argument and keeps that frame only if the
	/// GenerateCsharp value allows it. Label 5 then checks the single remaining argument against
	/// that frame. Exp must be bound first because the later steps read it.
	/// </summary>
	public Flowable MatchSecondStage(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((object) exp == (object) Compound.nil))
		{
			return ProcessMatchResult
			(
				BindMatchedExpression
				(
					exp.car
,					cframe
,					env
,					globals
				)
,				env
,				globals
			).flatmap(new GenericInternalFunction(this, 5, new Object[]{exp.cdr, env, globals}));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Accepts only one remaining argument and checks it with the frame that already holds Exp.
	/// </summary>
	public Flowable MatchSecondStageFrame(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(((object) exp == (object) Compound.nil) || !(((object) exp.cdr == (object) Compound.nil))))
		{
			return MatchSecondFunctor
			(
				exp.car
,				cframe
,				env
,				globals
			);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// The second argument must pass wfeFunctorCheckExpression for MinusMarker; its operand list
	/// then goes to MatchKeywordArgument.
	/// </summary>
	public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusMarker);
		if (exp != null)
		{
			return MatchKeywordArgument(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Expects exactly two operands. The first must be equalp to the value bound to Exp, and the
	/// second goes to InterleaveMatch. With Exp=v, operands (v k) continue with k, while (w k), (v)
	/// and (v k m) give the empty stream.
	/// </summary>
	public Flowable MatchKeywordArgument(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((((object) exp == (object) Compound.nil) || !(cframe.getBinding(SymbolRegistry.Exp)
			).firstValue().equalp(exp.car)))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
			exp = exp.cdr;
		}

		if ((((object) exp == (object) Compound.nil) || !(((object) exp.cdr == (object) Compound.nil))))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
			return InterleaveMatch
			(
				exp.car
,				cframe
,				env
,				globals
			);
		}

	}

	/// <summary>
	/// Tries two alternatives for the last operand and interleaves their solutions. CheckFalseValue
	/// succeeds when the operand equals CompoundCache.MinusOne. The label 4 promise succeeds when
	/// it is a MinusMarker form whose only operand equals CompoundCache.One.
	/// </summary>
	public Flowable InterleaveMatch(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame restoreframe = cframe;
		Flowable newState = null;
		newState = CheckFalseValue
		(
			exp
,			cframe
,			env
,			globals
		);
		// restoreframe travels in the promise state, so the deferred alternative runs later
		// against the same frame passed in here.
		return newState.interleave(new GenericPromise(this, 4, new Object[]{exp, restoreframe, env, globals}));
	}

	/// <summary>
	/// Body of the label 4 promise; it runs MatchTailFunctor with the captured expression, frame,
	/// environment and globals.
	/// </summary>
	public Flowable ResumeInterleaveMatch(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchTailFunctor(exp, cframe, env, globals);
	}

	/// <summary>
	/// Returns the unchanged frame only when exp is equalp to CompoundCache.MinusOne; any other
	/// value gives the empty stream.
	/// </summary>
	public Flowable CheckFalseValue(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp(((Sexp) CompoundCache.MinusOne)))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return cframe;
	}

	/// <summary>
	/// Second alternative of InterleaveMatch: exp must pass the MinusMarker functor check, and its
	/// operand list then goes to MatchTailArguments.
	/// </summary>
	public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusMarker);
		if (exp != null)
		{
			return MatchTailArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	public Flowable MatchTailArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The negated OR keeps the frame only for exactly one operand equalp to CompoundCache.One.
		// An empty list, extra operands or any other value are rejected.
		if (!(((object) exp == (object) Compound.nil) || !(((object) exp.cdr == (object) Compound.nil)) || !(exp.car.equalp(((Sexp) CompoundCache.One)))))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Filters a match frame through the GenerateCsharp value in the environment extended with that
	/// frame. No match stays empty; a single value other than FALSE keeps the frame, and FALSE
	/// drops it. A longer stream goes through label 3, which yields the frame once for each element
	/// that is not FALSE.
	/// </summary>
	public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		Flowable hosted = null;
		hosted = LookupResultSet
		(
			env.adjoin(((Frame) matchresult))
,			globals
		);
		if (((object) hosted == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			hosted = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
			if (hosted.isSingletonStream()) 
			{
				// Here the singleton stream itself, not its head, is compared by reference with
				// Globals.FALSE.
				if (((object) hosted != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					hosted = matchresult;
				}
				else
				{
					hosted = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

			}
			else
			{
				// Each non-FALSE element of a multi-valued result yields the same frame, so one
				// match can appear several times in the output.
				hosted = hosted.flatmap(new GenericInternalFunction(this, 3, new Object[]{matchresult}));
			}


		}

		return hosted;
	}

	/// <summary>
	/// Returns the GenerateCsharp value as the rule's condition; the environment passed in already
	/// contains the match frame.
	/// </summary>
	public Flowable LookupResultSet(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolRegistry.GenerateCsharp);
	}

	/// <summary>
	/// First step of rule 1: binds Exp to the first argument without checking it, so any expression
	/// passes this step.
	/// </summary>
	public Flowable BindMatchedExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, ((Flowable) exp))
		);
		return cframe;
	}

	/// <summary>
	/// Rule 1 action: applies the procedure bound to PosIncrement to a one-element list holding the
	/// value of Exp.
	/// </summary>
	public Flowable ApplyMatchedValue(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolRegistry.PosIncrement).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(Compound.nil), null, globals);
	}

	/// <summary>
	/// Rule 0 matcher, with the same shape as MatchSecondStage. The remaining argument is checked
	/// through label 1, and label 0 filters the GenerateCsharp results.
	/// </summary>
	public Flowable MatchFirstStage(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((object) exp == (object) Compound.nil))
		{
			return ProcessFirstMatchResult
			(
				BindFirstExpression
				(
					exp.car
,					cframe
,					env
,					globals
				)
,				env
,				globals
			).flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Accepts exactly one remaining argument and checks it as a MinusMarker form against the frame
	/// holding Exp.
	/// </summary>
	public Flowable MatchFirstStageFrame(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(((object) exp == (object) Compound.nil) || !(((object) exp.cdr == (object) Compound.nil))))
		{
			return MatchFirstFunctor
			(
				exp.car
,				cframe
,				env
,				globals
			);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusMarker);
		if (exp != null)
		{
			return MatchFirstArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Requires exactly two operands: the first equalp to Exp and the second equalp to
	/// CompoundCache.One. For Exp=v, operands (v One) keep the frame and anything else gives the
	/// empty stream. Unlike rule 1, there is no alternative form for the second operand.
	/// </summary>
	public Flowable MatchFirstArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp.Length() == 2))
		{
			if (!(cframe.getBinding(SymbolRegistry.Exp)).firstValue().equalp(
						exp.car))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			exp = exp.cdr;
			if (!exp.car.equalp(((Sexp) CompoundCache.One)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Filters the same way as ProcessMatchResult, but uses label 0 instead of label 3 for
	/// multi-valued GenerateCsharp results.
	/// </summary>
	public Flowable ProcessFirstMatchResult(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		Flowable hosted = null;
		hosted = LookupFirstResultSet
		(
			env.adjoin(((Frame) matchresult))
,			globals
		);
		if (((object) hosted == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			hosted = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
			if (hosted.isSingletonStream()) 
			{
				if (((object) hosted != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					hosted = matchresult;
				}
				else
				{
					hosted = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

			}
			else
			{
				hosted = hosted.flatmap(new GenericInternalFunction(this, 0, new Object[]{matchresult}));
			}


		}

		return hosted;
	}

	/// <summary>
	/// Returns the same GenerateCsharp value as LookupResultSet.
	/// </summary>
	public Flowable LookupFirstResultSet(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolRegistry.GenerateCsharp);
	}

	/// <summary>
	/// Binds Exp to the first argument of a rule 0 call; MatchFirstArguments later compares against
	/// it.
	/// </summary>
	public Flowable BindFirstExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, ((Flowable) exp))
		);
		return cframe;
	}

	/// <summary>
	/// Rule 0 action: applies the procedure bound to PosDecrement to a one-element list holding the
	/// value of Exp.
	/// </summary>
	public Flowable ApplyTailMatch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolRegistry.PosDecrement).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(Compound.nil), null, globals);
	}

	/// <summary>
	/// Resumes deferred steps built by this class. label selects the step, state holds the values
	/// captured when the continuation was built, and arg is the current stream element or frame.
	/// Labels 9, 7, 5, 4 and 1 continue loading or matching, labels 8, 6 and 2 run rule actions for
	/// each solution, and labels 3 and 0 filter GenerateCsharp values.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg)
	{
		Flowable hosted = null;
		switch(label)
		{
			// arg is one element of the loaded-assembly stream. It is rebound to Assembly and
			// invoked with state[0] as the environment and state[1] as globals.
			case 9:
				hosted = InvokeOrInitialize(((Environment) state[0]).adjoin(((Frame) BindSingleArgument
						(((Compound) arg)
,						((Environment) state[0])
,						((Zenletia.Kablok.Runtime.evaluator.Globals) state[1])
					).getHead()))
,				((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
			break;
			// Cases 8, 6 and 2 adjoin the solution frame to this closure's own env field, not to a
			// captured environment. They pass through InternalFunction.addjoinresult, a static
			// field shared across all instances.
			case 8:
				InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
				hosted = ApplyBoundArguments
				(
					InternalFunction.addjoinresult
,					((Zenletia.Kablok.Runtime.evaluator.Globals) state[0])
				);
			break;
			// state holds the remaining arguments, the environment and the globals captured by
			// MatchEachArgument; arg is the frame that already binds X.
			case 7:
				hosted = BindFrameValue
				(
					((Compound) state[0])
,					((Frame) arg)
,					((Environment) state[1])
,					((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])
				);
			break;
			case 6:
				InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
				hosted = ApplyMatchedValue
				(
					InternalFunction.addjoinresult
,					((Zenletia.Kablok.Runtime.evaluator.Globals) state[0])
				);
			break;
			case 5:
				hosted = MatchSecondStageFrame
				(
					((Compound) state[0])
,					((Frame) arg)
,					((Environment) state[1])
,					((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])
				);
			break;
			// Second alternative of InterleaveMatch, run when the promise is forced.
			case 4:
				hosted = ResumeInterleaveMatch
				(
					((Sexp) state[0])
,					((Frame) state[1])
,					((Environment) state[2])
,					((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])
				);
			break;
			// arg is one GenerateCsharp value: FALSE drops the solution, and anything else returns
			// the frame captured in state[0].
			case 3:
				if (!((object) arg != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				hosted = ((Flowable) state[0]);
			break;
			case 2:
				InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
				hosted = ApplyTailMatch
				(
					InternalFunction.addjoinresult
,					((Zenletia.Kablok.Runtime.evaluator.Globals) state[0])
				);
			break;
			case 1:
				hosted = MatchFirstStageFrame
				(
					((Compound) state[0])
,					((Frame) arg)
,					((Environment) state[1])
,					((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])
				);
			break;
			case 0:
				if (!((object) arg != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				hosted = ((Flowable) state[0]);
			break;
		}

		return hosted;
	}

	/// <summary>
	/// Selects the rule that apply runs: 3 loads an assembly, while 2, 1 and 0 are the matching
	/// rules.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals is not stored; only the rule id and the environment handed to the base class are
	/// kept.
	/// </summary>
	public RuleClosure3(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
		base(env)
	{
		closureid = cid;
	}

	/// <summary>
	/// Runs the rule chosen by closureid. When exp is not CallXOperator, only the first match frame
	/// is used and the action runs once. When it is, the action is mapped over every match frame
	/// and the combined stream is returned.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable hostedSolutions = null;
		Flowable matchSolutions = null;
		switch(closureid)
		{
			case 3:
				// Rule 3 has no CallXOperator branch and always continues with the first frame.
				matchSolutions = BuildLoadFrame(args, env, globals);
				if ((object) matchSolutions != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					hostedSolutions = ContinueLoad(env.adjoin(((Frame) matchSolutions.getHead()))
, globals);
				}

			break;
			case 2:
				matchSolutions = MatchEachArgument(args, env, globals);
				if ((object) matchSolutions != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if ((object) exp != (object) SymbolRegistry.CallXOperator)
					{
						hostedSolutions = ApplyBoundArguments(env.adjoin(((Frame) matchSolutions.getHead()))
, globals);
					}
					else
					{
						hostedSolutions = matchSolutions.flatmap(new GenericInternalFunction(this, 8, new Object[]{globals}));
					}

				}

			break;
			case 1:
				matchSolutions = MatchSecondStage(args, env, globals);
				if ((object) matchSolutions != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if ((object) exp != (object) SymbolRegistry.CallXOperator)
					{
						hostedSolutions = ApplyMatchedValue(env.adjoin(((Frame) matchSolutions.getHead()))
, globals);
					}
					else
					{
						hostedSolutions = matchSolutions.flatmap(new GenericInternalFunction(this, 6, new Object[]{globals}));
					}

				}

			break;
			case 0:
				matchSolutions = MatchFirstStage(args, env, globals);
				if ((object) matchSolutions != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if ((object) exp != (object) SymbolRegistry.CallXOperator)
					{
						hostedSolutions = ApplyTailMatch(env.adjoin(((Frame) matchSolutions.getHead()))
, globals);
					}
					else
					{
						hostedSolutions = matchSolutions.flatmap(new GenericInternalFunction(this, 2, new Object[]{globals}));
					}

				}

			break;
		}

		// With no match, a CallXOperator call yields no solutions, a SymbolAtom exp is returned
		// unchanged, and any other exp raises OutOfTheLanguageException.
		if ((object) matchSolutions == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			if ((object) exp == (object) SymbolRegistry.CallXOperator)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			if (!((object) exp is SymbolAtom))
			{
				throw new OutOfTheLanguageException(exp);
			}

			return exp;
		}

		return hostedSolutions;
	}

	/// <summary>
	/// Creates the same rule over a different environment; the constructor does not use its globals
	/// argument, so null is passed.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return ((ClosureAtom) new RuleClosure3(closureid, env, null));
	}

}	// RuleClosure3

}	// Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
