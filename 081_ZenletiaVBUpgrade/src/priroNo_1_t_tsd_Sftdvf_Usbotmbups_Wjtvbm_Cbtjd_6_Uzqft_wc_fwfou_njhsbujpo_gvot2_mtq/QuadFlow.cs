/*
 * One closure class holds four rewrite rules, and the closure id given at construction picks the
 * one apply runs. Each rule first requires exactly one argument and binds it to Exp in a fresh
 * frame on the closure's environment. It then builds a new expression from functions looked up in
 * that environment: change-params, new, constructor and param, with a cached type-name list as the
 * constructor argument. Rules 3 and 2 read the argument as a call or funcall form to carry its
 * parameters into the constructor call, rule 1 ignores them, and rule 0 extracts an item value. A
 * funcall match can be deferred through a promise that call resumes.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq{
[System.Serializable]
public class QuadFlow:ClosureAtom{
	/// <summary>
	/// Only the environment reaches the base class; globals is not kept, so getcopy can pass null
	/// for it.
	/// </summary>
	public QuadFlow(int cid, Environment env, Globals globals):base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// Selects the rule apply runs: 3 upgrade-cancel, 2 cancel with parameters, 1 cancel without
	/// parameters, 0 item check. getcopy carries it into copies.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Resumes work deferred through a GenericPromise. Label 0 is the one MatchItemArgument
	/// creates, and state holds the expression, saved frame, environment and globals in the order
	/// the casts here expect. Any other label returns null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result_local = null;
		switch (label)
		{
			case 0 :
				result_local = MatchItemFuncallDelayed((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
		}
		return result_local;
	}
	/// <summary>
	/// Runs the selected rule's argument matcher. On a match, the returned frame is adjoined to the
	/// closure's environment so the migrate method can look up Exp.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result_local = null;
		Flowable branch = null;
		switch (closureid)
		{
			case 3 :
				branch = MatchUpgradeCancelArgs(args, env, globals);
				if (!(branch == KStream.theEmptyStream))
				{
					result_local = MigrateUpgradeCancel((env.adjoin((Frame)branch.getHead())), globals);
				}
				break;
			case 2 :
				branch = MatchCancelParamsArgs(args, env, globals);
				if (!(branch == KStream.theEmptyStream))
				{
					result_local = MigrateCancel((env.adjoin((Frame)branch.getHead())), globals);
				}
				break;
			case 1 :
				branch = MatchCancelArgs(args, env, globals);
				if (!(branch == KStream.theEmptyStream))
				{
					result_local = MigrateCancelWithoutParams((env.adjoin((Frame)branch.getHead())), globals);
				}
				break;
			case 0 :
				branch = MatchItemCheckArgs(args, env, globals);
				if (!(branch == KStream.theEmptyStream))
				{
					result_local = MigrateItemCheck((env.adjoin((Frame)branch.getHead())), globals);
				}
				break;
		}
		// No match, for example zero or two arguments, means the rule does not apply. When exp is
		// the call-x operator the empty stream is returned, a symbol expression is returned
		// unchanged, and anything else is thrown as outside the language.
		if (branch == KStream.theEmptyStream)
		{
			if (exp == Symbols.CallXOperator)
			{
				result_local = KStream.theEmptyStream;
			}
			else
			{
				if (exp is SymbolAtom)
				{
					result_local = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return result_local;
	}
	/// <summary>
	/// Rebinds the same rule to another environment; globals is passed as null because the
	/// constructor does not store it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new QuadFlow(closureid, env, null);
	}
	/// <summary>
	/// Accepts exactly one argument, because the test fails for an empty list or for a list with a
	/// second element. So (a) binds Exp to a, while () and (a b) give the empty stream. The other
	/// three Args matchers repeat this rule.
	/// </summary>
	public Flowable MatchUpgradeCancelArgs(Compound exp, Environment env, Globals globals)
	{
		Frame aframe = PairFrame.nil;
		if (!((exp == Compound.nil) || exp.cdr != Compound.nil))
		{
			aframe = aframe.addBinding(new Binding(Symbols.Exp, (Flowable)exp.car));
			return aframe;
		}
		return KStream.theEmptyStream;
	}
	public Flowable MigrateUpgradeCancel(Environment env, Globals globals)
	{
		return MigrateUpgradeCancelBody(env, globals);
	}
	/// <summary>
	/// Tries the argument as a call form, then as a funcall form, each needing a function reference
	/// plus exactly one parameter. The result is seq applied to change-params of the original
	/// argument and a new expression whose constructor gets the upgrade-cancel type name and whose
	/// param call gets Param.
	/// </summary>
	public Flowable MigrateUpgradeCancelBody(Environment env, Globals globals)
	{
		Sexp nextvar = env.lookupVariable(Symbols.Exp).getHead();
		Flowable bindlist = null;
		Frame emptyframe = PairFrame.nil;
		// Exp still names the whole argument after the adjoin, because the matched frame only adds
		// FunctionRef and Param; target below is therefore the original expression.
		if ((bindlist = MatchUpgradeCancelCall(nextvar, emptyframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)bindlist.getHead());
			Flowable seq = env.lookupVariable(Symbols.SeqSymbol);
			Flowable changeParams = env.lookupVariable(Symbols.ChangeCallEventParams);
			Flowable target = env.lookupVariable(Symbols.Exp);
			Flowable newSymbol = env.lookupVariable(Symbols.NewSymbol);
			Flowable constructor = env.lookupVariable(Symbols.ConstructorSymbol);
			// The one-element type-name list is built on first use and kept in
			// CachedConstants.CompoundSlot080, so all three branches and later calls share it.
			Compound typeName = (CachedConstants.CompoundSlot080 != null ? CachedConstants.CompoundSlot080 : (CachedConstants.CompoundSlot080 = new Compound((Sexp)CachedConstants.UpgradeCancelEventArgsTypeName, (Compound)Compound.nil)));
			// Reading inside out: constructor(typeName) and param(Param) form the two-element list
			// given to new. Target followed by new's result is the argument list for
			// change-params, and that result is the sole argument to seq.
			return seq.apply(changeParams.apply(target.crossCons(newSymbol.apply(constructor.apply(typeName, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.Param).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		else
		{
			if ((bindlist = MatchUpgradeCancelFuncall(nextvar, emptyframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindlist.getHead());
				Flowable seq = env.lookupVariable(Symbols.SeqSymbol);
				Flowable changeParams = env.lookupVariable(Symbols.ChangeCallEventParams);
				Flowable target = env.lookupVariable(Symbols.Exp);
				Flowable newSymbol = env.lookupVariable(Symbols.NewSymbol);
				Flowable constructor = env.lookupVariable(Symbols.ConstructorSymbol);
				Compound typeName = (CachedConstants.CompoundSlot080 != null ? CachedConstants.CompoundSlot080 : (CachedConstants.CompoundSlot080 = new Compound((Sexp)CachedConstants.UpgradeCancelEventArgsTypeName, (Compound)Compound.nil)));
				return seq.apply(changeParams.apply(target.crossCons(newSymbol.apply(constructor.apply(typeName, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.Param).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				// Neither form matched, for example (call f a b) with two parameters. An empty
				// frame is adjoined and the param call gets an empty list, so the constructor call
				// carries no arguments.
				bindlist = PairFrame.nil;
				env = env.adjoin((Frame)bindlist.getHead());
				Flowable seq = env.lookupVariable(Symbols.SeqSymbol);
				Flowable changeParams = env.lookupVariable(Symbols.ChangeCallEventParams);
				Flowable target = env.lookupVariable(Symbols.Exp);
				Flowable newSymbol = env.lookupVariable(Symbols.NewSymbol);
				Flowable constructor = env.lookupVariable(Symbols.ConstructorSymbol);
				Compound typeName = (CachedConstants.CompoundSlot080 != null ? CachedConstants.CompoundSlot080 : (CachedConstants.CompoundSlot080 = new Compound((Sexp)CachedConstants.UpgradeCancelEventArgsTypeName, (Compound)Compound.nil)));
				return seq.apply(changeParams.apply(target.crossCons(newSymbol.apply(constructor.apply(typeName, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
		}
	}
	/// <summary>
	/// Succeeds only when exp is headed by the funcall symbol. The helper returns null for any
	/// other head; otherwise its result is a compound whose tail holds the arguments.
	/// </summary>
	public Flowable MatchUpgradeCancelFuncall(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.FuncallSymbol)) != null)
		{
			return BindUpgradeCancelFuncall(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Length 2 means a function reference and exactly one parameter: (f x) binds FunctionRef to f
	/// and Param to x. Any other length yields the empty stream.
	/// </summary>
	public Flowable BindUpgradeCancelFuncall(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(Symbols.FunctionRef, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.Param, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same shape check as the funcall matcher but for the call symbol, which
	/// MigrateUpgradeCancelBody tries first.
	/// </summary>
	public Flowable MatchUpgradeCancelCall(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.CallSymbol)) != null)
		{
			return BindUpgradeCancelCall(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Exactly two tail elements, bound to FunctionRef and Param in that order.
	/// </summary>
	public Flowable BindUpgradeCancelCall(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(Symbols.FunctionRef, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.Param, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Rule 2's single-argument test, the same as MatchUpgradeCancelArgs.
	/// </summary>
	public Flowable MatchCancelParamsArgs(Compound exp, Environment env, Globals globals)
	{
		Frame aframe = PairFrame.nil;
		if (!((exp == Compound.nil) || exp.cdr != Compound.nil))
		{
			aframe = aframe.addBinding(new Binding(Symbols.Exp, (Flowable)exp.car));
			return aframe;
		}
		return KStream.theEmptyStream;
	}
	public Flowable MigrateCancel(Environment env, Globals globals)
	{
		return MigrateCancelBody(env, globals);
	}
	/// <summary>
	/// Follows MigrateUpgradeCancelBody but binds every parameter after the function reference to
	/// Params. It uses the component-model cancel type name cached in CompoundSlot081.
	/// </summary>
	public Flowable MigrateCancelBody(Environment env, Globals globals)
	{
		Sexp nextvar = env.lookupVariable(Symbols.Exp).getHead();
		Flowable bindlist = null;
		Frame emptyframe = PairFrame.nil;
		if ((bindlist = MatchCancelCall(nextvar, emptyframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)bindlist.getHead());
			Flowable seq = env.lookupVariable(Symbols.SeqSymbol);
			Flowable changeParams = env.lookupVariable(Symbols.ChangeCallEventParams);
			Flowable target = env.lookupVariable(Symbols.Exp);
			Flowable newSymbol = env.lookupVariable(Symbols.NewSymbol);
			Flowable constructor = env.lookupVariable(Symbols.ConstructorSymbol);
			Compound typeName = (CachedConstants.CompoundSlot081 != null ? CachedConstants.CompoundSlot081 : (CachedConstants.CompoundSlot081 = new Compound((Sexp)CachedConstants.ComponentModelCancelEventArgsTypeName, (Compound)Compound.nil)));
			// Params reaches param through crossAppend onto the empty list, whereas the
			// single-parameter rules crossCons one Param.
			return seq.apply(changeParams.apply(target.crossCons(newSymbol.apply(constructor.apply(typeName, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.Params).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		else
		{
			if ((bindlist = MatchCancelFuncall(nextvar, emptyframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindlist.getHead());
				Flowable seq = env.lookupVariable(Symbols.SeqSymbol);
				Flowable changeParams = env.lookupVariable(Symbols.ChangeCallEventParams);
				Flowable target = env.lookupVariable(Symbols.Exp);
				Flowable newSymbol = env.lookupVariable(Symbols.NewSymbol);
				Flowable constructor = env.lookupVariable(Symbols.ConstructorSymbol);
				Compound typeName = (CachedConstants.CompoundSlot081 != null ? CachedConstants.CompoundSlot081 : (CachedConstants.CompoundSlot081 = new Compound((Sexp)CachedConstants.ComponentModelCancelEventArgsTypeName, (Compound)Compound.nil)));
				return seq.apply(changeParams.apply(target.crossCons(newSymbol.apply(constructor.apply(typeName, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.Params).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				// Reached when the argument is neither a call nor a funcall with a function
				// reference, such as (call); the param call then receives an empty list.
				bindlist = PairFrame.nil;
				env = env.adjoin((Frame)bindlist.getHead());
				Flowable seq = env.lookupVariable(Symbols.SeqSymbol);
				Flowable changeParams = env.lookupVariable(Symbols.ChangeCallEventParams);
				Flowable target = env.lookupVariable(Symbols.Exp);
				Flowable newSymbol = env.lookupVariable(Symbols.NewSymbol);
				Flowable constructor = env.lookupVariable(Symbols.ConstructorSymbol);
				Compound typeName = (CachedConstants.CompoundSlot081 != null ? CachedConstants.CompoundSlot081 : (CachedConstants.CompoundSlot081 = new Compound((Sexp)CachedConstants.ComponentModelCancelEventArgsTypeName, (Compound)Compound.nil)));
				return seq.apply(changeParams.apply(target.crossCons(newSymbol.apply(constructor.apply(typeName, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
		}
	}
	/// <summary>
	/// Like the other funcall matchers, but the tail may hold any number of parameters after the
	/// function reference.
	/// </summary>
	public Flowable MatchCancelFuncall(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.FuncallSymbol)) != null)
		{
			return BindCancelFuncall(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// An empty tail, as in (funcall), has no function reference and fails. Otherwise the first
	/// element becomes FunctionRef and the rest goes to the params binder.
	/// </summary>
	public Flowable BindCancelFuncall(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp == Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(Symbols.FunctionRef, (Flowable)exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindCancelFuncallParams(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds Params to a SegmentAtom over the remaining tail, which may be empty: (f) gives an
	/// empty segment and (f a b) a segment over (a b). This step cannot fail once reached.
	/// </summary>
	public Flowable BindCancelFuncallParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Call-symbol counterpart of MatchCancelFuncall, tried first by MigrateCancelBody.
	/// </summary>
	public Flowable MatchCancelCall(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.CallSymbol)) != null)
		{
			return BindCancelCall(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same rule as BindCancelFuncall: the tail must be non-empty, and its head becomes
	/// FunctionRef.
	/// </summary>
	public Flowable BindCancelCall(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!(exp == Compound.nil))
		{
			cframe = cframe.addBinding(new Binding(Symbols.FunctionRef, (Flowable)exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindCancelCallParams(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same segment binding as BindCancelCallParams' funcall twin, over whatever follows the
	/// function reference.
	/// </summary>
	public Flowable BindCancelCallParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Rule 1's single-argument test. Only its Exp binding matters, since
	/// MigrateCancelWithoutParams never inspects the argument's shape.
	/// </summary>
	public Flowable MatchCancelArgs(Compound exp, Environment env, Globals globals)
	{
		Frame aframe = PairFrame.nil;
		if (!((exp == Compound.nil) || exp.cdr != Compound.nil))
		{
			aframe = aframe.addBinding(new Binding(Symbols.Exp, (Flowable)exp.car));
			return aframe;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Builds the no-parameter form for any matched argument: seq of change-params applied to the
	/// argument and a new component-model cancel constructor with an empty param list. It shares
	/// CompoundSlot081 with MigrateCancelBody.
	/// </summary>
	public Flowable MigrateCancelWithoutParams(Environment env, Globals globals)
	{
		Flowable seq = env.lookupVariable(Symbols.SeqSymbol);
		Flowable changeParams = env.lookupVariable(Symbols.ChangeCallEventParams);
		Flowable target = env.lookupVariable(Symbols.Exp);
		Flowable newSymbol = env.lookupVariable(Symbols.NewSymbol);
		Flowable constructor = env.lookupVariable(Symbols.ConstructorSymbol);
		Compound typeName = (CachedConstants.CompoundSlot081 != null ? CachedConstants.CompoundSlot081 : (CachedConstants.CompoundSlot081 = new Compound((Sexp)CachedConstants.ComponentModelCancelEventArgsTypeName, (Compound)Compound.nil)));
		return seq.apply(changeParams.apply(target.crossCons(newSymbol.apply(constructor.apply(typeName, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// Rule 0's single-argument test, binding the argument to Exp for MigrateItemCheck and
	/// FindItemValue.
	/// </summary>
	public Flowable MatchItemCheckArgs(Compound exp, Environment env, Globals globals)
	{
		Frame aframe = PairFrame.nil;
		if (!((exp == Compound.nil) || exp.cdr != Compound.nil))
		{
			aframe = aframe.addBinding(new Binding(Symbols.Exp, (Flowable)exp.car));
			return aframe;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Defines NewParam from FindItemValue before building the result, forcing all solutions of
	/// what defineVariable returns. The param list is segment(NewParam, nothing(), nothing()) added
	/// with crossAppend. Unlike the other rules, the change-params result is returned without a seq
	/// wrapper.
	/// </summary>
	public Flowable MigrateItemCheck(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(Symbols.NewParam, FindItemValue(env, globals))).forceAllSolutions();
		Flowable changeParams = env.lookupVariable(Symbols.ChangeCallEventParams);
		Flowable target = env.lookupVariable(Symbols.Exp);
		Flowable newSymbol = env.lookupVariable(Symbols.NewSymbol);
		Flowable constructor = env.lookupVariable(Symbols.ConstructorSymbol);
		// The item-check type-name list is built once into CompoundSlot082 and reused afterwards.
		Compound typeName = (CachedConstants.CompoundSlot082 != null ? CachedConstants.CompoundSlot082 : (CachedConstants.CompoundSlot082 = new Compound((Sexp)CachedConstants.ItemCheckEventArgsTypeName, (Compound)Compound.nil)));
		return changeParams.apply(target.crossCons(newSymbol.apply(constructor.apply(typeName, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.NewParam).crossCons(env.lookupVariable(Symbols.NothingSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.NothingSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
	}
	/// <summary>
	/// Matches the argument as a call or funcall with exactly a function reference and one item. It
	/// returns the bound Item on success and CachedConstants.ZeroInt otherwise. For (call f 5) the
	/// result is 5; for (call f) it is ZeroInt.
	/// </summary>
	public Flowable FindItemValue(Environment env, Globals globals)
	{
		Sexp nextvar = env.lookupVariable(Symbols.Exp).getHead();
		Flowable bindlist = null;
		Frame emptyframe = PairFrame.nil;
		if ((bindlist = MatchItemArgument(nextvar, emptyframe, env, globals)) != KStream.theEmptyStream)
		{
			// getHead takes the first frame of the answer stream, and only that frame's Item is
			// returned.
			env = env.adjoin((Frame)bindlist.getHead());
			return env.lookupVariable(Symbols.Item);
		}
		else
		{
			return CachedConstants.ZeroInt;
		}
	}
	/// <summary>
	/// Combines two alternatives. The call match is computed now, while the funcall match is
	/// deferred in a GenericPromise that reaches call with label 0. interleave merges the two
	/// answer streams.
	/// </summary>
	public Flowable MatchItemArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Frame savedframe = cframe;
		Flowable result = null;
		result = MatchItemCall(exp, cframe, env, globals);
		Flowable answers = result;
		QuadFlow delayedClosure = this;
		int label = 0;
		// This order must match the casts in call: expression, saved frame, environment, globals.
		object[] state = {exp, savedframe, env, globals};
		return answers.interleave((Forzable)new GenericPromise(delayedClosure, label, state));
	}
	/// <summary>
	/// Entry point the promise reaches through call; it runs the funcall match with the saved
	/// arguments.
	/// </summary>
	public Flowable MatchItemFuncallDelayed(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchItemFuncall(exp, cframe, env, globals);
	}
	public Flowable MatchItemFuncall(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.FuncallSymbol)) != null)
		{
			return BindItemFuncall(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Exactly two tail elements, the function reference and the item: (f 5) binds FunctionRef to f
	/// and Item to 5.
	/// </summary>
	public Flowable BindItemFuncall(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(Symbols.FunctionRef, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.Item, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Call-symbol matcher, evaluated at once by MatchItemArgument while the funcall alternative
	/// waits.
	/// </summary>
	public Flowable MatchItemCall(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.CallSymbol)) != null)
		{
			return BindItemCall(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same two-element rule as BindItemFuncall, binding FunctionRef and Item.
	/// </summary>
	public Flowable BindItemCall(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(Symbols.FunctionRef, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.Item, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
}

}
