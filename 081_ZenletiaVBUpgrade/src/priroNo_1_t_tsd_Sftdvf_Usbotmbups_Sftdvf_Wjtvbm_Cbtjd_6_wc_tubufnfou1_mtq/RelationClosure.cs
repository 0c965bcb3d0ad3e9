/*
 * Implements closures and a record type for an evaluator in which each call matches its argument
 * list against a pattern, binds the matched parts in a frame, and runs a body in the closure's
 * environment extended by that frame. RelationClosure takes one wrapped compound, splits it into a
 * functor and the rest, hands the rest to MapSegment together with a fresh id-2 closure, then
 * evaluates the functor and applies it to the mapped list. RecordConstructor matches five-element
 * lists into named fields, resets a sixth field, IsIndexerQuery, to FALSE and installs two
 * StateUpdateClosure methods: one overwrites that field and one passes all six fields to
 * VbInterfacePropArrow. RecordInitClosure likewise passes eight looked-up values to
 * VbPropertyArrow. Every apply shares the same fallback when its arguments do not match.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	/// <summary>
	/// Behaviour is chosen by closureid: 0 evaluates one operand through Eval, 1 evaluates a
	/// checked compound by functor and rest, and 2 applies EvalDepthFirst to one operand.
	/// </summary>
	[Serializable()]
	public class RelationClosure : ClosureAtom
	{
		/// <summary>
		/// Only a one-element argument list is accepted: ((f a b)) yields the frames that
		/// EvaluateAndFlatten builds for (f a b), while () or (x y) yields the empty stream, so
		/// apply falls back.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateAndFlatten(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Each frame from EvaluateChecked passes through call label 0, which adds the untouched
		/// expression, so the frames that come out carry Functor, Rest and OriginalStructure
		/// together.
		/// </summary>
		public Flowable EvaluateAndFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable exps = null;
			exps = EvaluateChecked(exp, cframe, env, globals);
			// The state order exp, env, globals must match the casts in call label 0.
			return exps.flatmap(new GenericInternalFunction(
				this,
				0,
				new object[]{exp, env, globals}));
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(
				VbSyntaxSymbols.OriginalStructure,
				exp));
			return cframe;
		}
		public Flowable EvaluateChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result rejects the expression; a non-null result is cast to Compound, so the
			// check must only let compounds through.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindArguments((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For (f a b), Functor is bound to f and (a b) is passed on; an empty compound gives the
		/// empty stream.
		/// </summary>
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(
					VbSyntaxSymbols.Functor,
					exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainingArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The tail is stored under Rest as a single SegmentAtom ending at nil, so (a b) becomes
		/// one segment value rather than separate bindings.
		/// </summary>
		public Flowable BindRemainingArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(
				VbSyntaxSymbols.Rest,
				new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Functor and Rest must be bound in env. NewRest is defined first, from MapSegment applied
		/// to a fresh id-2 closure and Rest. Eval is then applied to Functor and the optimized
		/// environment, and its result is applied to NewRest. Each defined value is forced with
		/// forceAllSolutions before the next line reads it.
		/// </summary>
		public Flowable ExecuteSolve(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(VbSyntaxSymbols.NewRest, env.lookupVariable(VbSyntaxSymbols.MapSegment).apply(new RelationClosure(
				2, env, globals).crossCons(env.lookupVariable(VbSyntaxSymbols.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(VbSyntaxSymbols.Result, env.lookupVariable(VbSyntaxSymbols.Eval).apply(env.lookupVariable(VbSyntaxSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(VbSyntaxSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(VbSyntaxSymbols.Result);
		}
		/// <summary>
		/// Used by id 2: exactly one argument is bound as ExprX, and any other count gives the
		/// empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(
					VbSyntaxSymbols.ExprX,
					exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The stream from EvalDepthFirst is returned directly, without defining Result.
		/// </summary>
		public Flowable ApplyCollectFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSyntaxSymbols.EvalDepthFirst).apply(env.lookupVariable(VbSyntaxSymbols.ExprX).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Used by id 0, with the same one-argument matching as BindFirstArgument.
		/// </summary>
		public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(
					VbSyntaxSymbols.ExprX,
					exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// ExprX is evaluated through Eval against the optimized environment, Result is defined
		/// with the forced value, and that value is returned by lookup.
		/// </summary>
		public Flowable ExecuteFirst(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(VbSyntaxSymbols.Result, env.lookupVariable(VbSyntaxSymbols.Eval).apply(env.lookupVariable(VbSyntaxSymbols.ExprX).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(VbSyntaxSymbols.Result);
		}
		/// <summary>
		/// This is the continuation entry for flatmap. Label 0 adds OriginalStructure to each
		/// frame, and label 1 extends env with the frame's head and runs ExecuteSolve; any other
		/// label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				case 1: 
					// The adjoined environment is kept in the shared static
					// InternalFunction.addjoinresult before ExecuteSolve uses it, so each later
					// call overwrites it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ExecuteSolve(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0: 
					ret = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return ret;
		}
		/// <summary>
		/// This value selects the branch in apply and is carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, so getcopy can pass null.
		/// </summary>
		public RelationClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable candidates = null;
			switch (closureid)
			{
				case 2: 
					candidates = BindFirstArgument(args, env, globals);
					if (candidates != KStream.theEmptyStream)
					{
						ret = ApplyCollectFirst(env.adjoin((Frame)candidates.getHead()), globals);
					}
					break;
				case 1: 
					candidates = EvaluateHead(args, env, globals);
					if (candidates != KStream.theEmptyStream)
					{
						// On the direct path only the head frame is used. With CallXOperator,
						// every frame is instead mapped through call label 1 and that stream is
						// returned at once.
						if (exp != VbSyntaxSymbols.CallXOperator)
						{
							ret = ExecuteSolve(env.adjoin((Frame)candidates.getHead()), globals);
						}
						else
						{
							return candidates.flatmap(new GenericInternalFunction(
								this,
								1,
								new object[]{globals}));
						}
					}
					break;
				case 0: 
					candidates = BindFirstOperand(args, env, globals);
					if (candidates != KStream.theEmptyStream)
					{
						ret = ExecuteFirst(env.adjoin((Frame)candidates.getHead()), globals);
					}
					break;
			}
			// When the arguments do not match, CallXOperator gets no results, a symbol exp is
			// returned unchanged, and anything else raises OutOfTheLanguageException.
			if (candidates == KStream.theEmptyStream)
			{
				if (exp == VbSyntaxSymbols.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					ret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
		/// <summary>
		/// The same closure id is rebound to another environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RelationClosure(
				closureid,
				env,
				null);
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	/// <summary>
	/// These are per-record methods: id 0 overwrites the IsIndexerQuery field, and id 1 takes no
	/// arguments and emits the record's six fields.
	/// </summary>
	[Serializable()]
	public class StateUpdateClosure : ClosureAtom
	{
		/// <summary>
		/// The fields are passed in the order AccessModifier, Modifiers, Name, Args, TypeName,
		/// IsIndexerQuery, as one list.
		/// </summary>
		public Flowable RunSetupSequence(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSyntaxSymbols.VbInterfacePropArrow).apply(env.lookupVariable(VbSyntaxSymbols.AccessModifier).crossCons(env.lookupVariable(VbSyntaxSymbols.Modifiers).crossCons(env.lookupVariable(VbSyntaxSymbols.Name).crossCons(env.lookupVariable(VbSyntaxSymbols.Args).crossCons(env.lookupVariable(VbSyntaxSymbols.TypeName).crossCons(env.lookupVariable(VbSyntaxSymbols.IsIndexerQuery).crossCons(Compound.nil)))))), null, globals);
		}
		public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(
					VbSyntaxSymbols.Value,
					exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// IsIndexerQuery is set to the bound Value, so calling with TRUE changes what a later id-1
		/// call passes as its last element.
		/// </summary>
		public Flowable SetDoneFlag(Environment env, Globals globals)
		{
			return env.setVariable(VbSyntaxSymbols.IsIndexerQuery, env.lookupVariable(VbSyntaxSymbols.Value));
		}
		public int closureid = 0;
		public StateUpdateClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable candidates = null;
			switch (closureid)
			{
				// Id 1 matches only an empty argument list, using an empty frame.
				case 1: 
					if (args == Compound.nil)
					{
						candidates = PairFrame.nil;
						ret = RunSetupSequence(env.adjoin((Frame)candidates.getHead()), globals);
					}
					else
					{
						candidates = KStream.theEmptyStream;
					}
					break;
				case 0: 
					candidates = BindHeadArgument(args, env, globals);
					if (candidates != KStream.theEmptyStream)
					{
						ret = SetDoneFlag(env.adjoin((Frame)candidates.getHead()), globals);
					}
					break;
			}
			// The fallback is the same as in RelationClosure: no results, the symbol itself, or an
			// exception.
			if (candidates == KStream.theEmptyStream)
			{
				if (exp == VbSyntaxSymbols.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					ret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new StateUpdateClosure(
				closureid,
				env,
				null);
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	/// <summary>
	/// Five-element lists are matched into record fields, and per-instance methods are set up for
	/// them.
	/// </summary>
	[Serializable()]
	public class RecordConstructor : TypeConstructor
	{
		/// <summary>
		/// One call defines two names, because the constructor also registers itself under
		/// ModuleDeclaration.
		/// </summary>
		public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new RecordConstructor(env, globals));
		}
		/// <summary>
		/// The method definitions are skipped once the environment reports it is initialized, but
		/// IsIndexerQuery is reset to FALSE on every run.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (env.IsInitialized() == false)
			{
				// Both closures capture env, so they read and write this instance's fields.
				env.defineMethod(VbSyntaxSymbols.SetIsIndexerQuery, new StateUpdateClosure(
					0,
					env,
					globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new StateUpdateClosure(
					1,
					env,
					globals));
			}
			env.defineVariable(VbSyntaxSymbols.IsIndexerQuery, Globals.FALSE);
		}
		/// <summary>
		/// Elements are bound by position: (Public () Foo (x) Integer) gives AccessModifier=Public,
		/// Modifiers=(), Name=Foo, Args=(x), TypeName=Integer. Any other length yields the empty
		/// stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(
					VbSyntaxSymbols.AccessModifier,
					exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
					VbSyntaxSymbols.Modifiers,
					exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
					VbSyntaxSymbols.Name,
					exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
					VbSyntaxSymbols.Args,
					exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(
					VbSyntaxSymbols.TypeName,
					exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// VbInterfaceProp is passed to the base, and ModuleDeclaration is recorded as the type and
		/// defined in e, pointing at this constructor.
		/// </summary>
		public RecordConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.VbInterfaceProp)
		{
			env = e;
			globals = g;
			type = VbSyntaxSymbols.ModuleDeclaration;
			e.defineVariable(VbSyntaxSymbols.ModuleDeclaration, this);
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	/// <summary>
	/// Only id 0 is handled, and it requires an empty argument list.
	/// </summary>
	[Serializable()]
	public class RecordInitClosure : ClosureAtom
	{
		/// <summary>
		/// Eight names are looked up in the closure environment and applied to VbPropertyArrow in
		/// this order, ending with IsIndexerQuery.
		/// </summary>
		public Flowable RunInitialization(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSyntaxSymbols.VbPropertyArrow).apply(env.lookupVariable(VbSyntaxSymbols.Modifiers).crossCons(env.lookupVariable(VbSyntaxSymbols.Attributes).crossCons(env.lookupVariable(VbSyntaxSymbols.Header).crossCons(env.lookupVariable(VbSyntaxSymbols.Implements).crossCons(env.lookupVariable(VbSyntaxSymbols.GetProperty).crossCons(env.lookupVariable(VbSyntaxSymbols.SetProperty).crossCons(env.lookupVariable(VbSyntaxSymbols.LetProperty).crossCons(env.lookupVariable(VbSyntaxSymbols.IsIndexerQuery).crossCons(Compound.nil)))))))), null, globals);
		}
		public int closureid = 0;
		public RecordInitClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable candidates = null;
			
			if (closureid == 0)
			{
				if (args == Compound.nil)
				{
					candidates = PairFrame.nil;
					ret = RunInitialization(env.adjoin((Frame)candidates.getHead()), globals);
				}
				else
				{
					candidates = KStream.theEmptyStream;
				}
			}
			// This is the shared fallback for unmatched arguments.
			if (candidates == KStream.theEmptyStream)
			{
				if (exp == VbSyntaxSymbols.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					ret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
		/// <summary>
		/// The copy keeps closureid and takes the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RecordInitClosure(
				closureid,
				env,
				null);
		}
	}
}
