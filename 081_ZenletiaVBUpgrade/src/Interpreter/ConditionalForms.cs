/*
 * Defines five two-operand expression forms and the closure classes that supply their methods.
 * DefineInstance binds a form under its functor, and the form's constructor also binds
 * RescueVbExpression to that form. On execbody, while the environment is not yet initialized, each
 * form installs ExpressionType and ResTo methods built from closure ids 0 and 1. A form's match
 * accepts only a two-element compound, binding the elements to SymbolA and SymbolB. With empty
 * arguments a closure returns Unknown's result (id 0) or a value built from SymbolA and, in
 * ConditionalClosure2, SymbolB (id 1); otherwise it falls back to the empty stream, the symbol
 * passed as exp, or an exception.
 */
using System;

using Zenletia.Kablok.Runtime;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Interpreter
{
	/// <summary>
	/// Form whose functor is VbTo; its two methods come from AlternativeClosure2 ids 0 and 1.
	/// </summary>
	[Serializable]
	public class PairLeftForm : TypeConstructor
	{

		/// <summary>
		/// One call defines two variables: functor here, and RescueVbExpression inside the
		/// constructor, both bound to the same new instance.
		/// </summary>
		public static Flowable DefineInstance(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PairLeftForm(env, globals));
		}

		/// <summary>
		/// The IsInitialized guard installs the methods only once per environment, so repeated
		/// execbody calls do not replace them; id 0 backs ExpressionType and id 1 backs ResTo.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ExpressionType, new AlternativeClosure2(0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new AlternativeClosure2(1, env, globals));
			}
		}

		/// <summary>
		/// Example: a compound (x y) has length 2 and yields a frame with SymbolA bound to x and
		/// SymbolB bound to y; (x) or (x y z) yields KStream.theEmptyStream, which callers read as
		/// no match.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame;
			frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				// addBinding's result is reassigned each time, so the returned frame carries both
				// bindings.
				frame = frame.addBinding(new Binding(LispSymbols.SymbolA, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(LispSymbols.SymbolB, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes VbTo as the functor, keeps e and g in the inherited env and globals fields, and
		/// rebinds RescueVbExpression in e to this instance, so constructing any form in this file
		/// rebinds that name.
		/// </summary>
		public PairLeftForm(Environment e, Globals g) : base(LispSymbols.VbTo)
		{
			env = e;
			globals = g;
			type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression, this);
		}
	}

	/// <summary>
	/// Supplies the methods PairRightForm installs; ResTo therefore applies VbIsNothingArrow to the
	/// first operand.
	/// </summary>
	[Serializable]
	public class PairLeftClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses the behaviour in apply: 0 runs ApplyWithEmpty, 1 runs ApplyWithHead. getcopy
		/// preserves it.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Both ids follow one path: empty args run the helper, non-empty args fall through to the
		/// exp-based fallback at the end.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _ret_val_ = null, Frames = null;
			bool UpgradeTemp6;
			switch (closureid)
			{
				case 1: 
					// UpgradeTemp6 is true when args is non-empty, so the negated test enters the
					// branch only for Compound.nil.
					UpgradeTemp6 = !((args) == Compound.nil);
					if (!UpgradeTemp6)
					{
						Frames = PairFrame.nil;
						// Adjoins the frame taken from PairFrame.nil's head onto the captured env
						// field, not a parameter. Setting Frames to PairFrame.nil also keeps the
						// fallback below from running.
						_ret_val_ = ApplyWithHead(env.adjoin((Frame) (((PairFrame) Frames).getHead())), globals);
					}
					else
					{
						// Non-empty args mark no match with the empty stream, which selects the
						// fallback.
						Frames = KStream.theEmptyStream;
					}
					break;
				case 0: 
					UpgradeTemp6 = !((args) == Compound.nil);
					if (!UpgradeTemp6)
					{
						Frames = PairFrame.nil;
						_ret_val_ = ApplyWithEmpty(env.adjoin((Frame) (((PairFrame) Frames).getHead())), globals);
					}
					else
					{
						Frames = KStream.theEmptyStream;
					}
					break;
			}
			// The fallback runs only when Frames is the empty stream. Ids other than 0 and 1 match
			// no case and leave both Frames and _ret_val_ null.
			UpgradeTemp6 = !((Frames) == KStream.theEmptyStream);
			if (!UpgradeTemp6)
			{
				// Callxoperator yields the empty stream, any other SymbolAtom is returned
				// unchanged, and any non-symbol throws OutOfTheLanguageException carrying exp.
				UpgradeTemp6 = !((exp) == LispSymbols.Callxoperator);
				if (!UpgradeTemp6)
				{
					_ret_val_ = KStream.theEmptyStream;
				}
				else
				{
					UpgradeTemp6 = !(exp is SymbolAtom);
					if (!UpgradeTemp6)
					{
						_ret_val_ = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _ret_val_;
		}

		/// <summary>
		/// The env parameter shadows the field, so lookups go through the adjoined environment
		/// apply passes. It applies VbIsNothingArrow, with null exp, to the list crossCons builds
		/// from SymbolA's value and Compound.nil.
		/// </summary>
		public Flowable ApplyWithHead(Environment env, Globals globals)
		{
			Flowable var = env.lookupVariable(LispSymbols.VbIsNothingArrow);
			var = var.apply(env.lookupVariable(LispSymbols.SymbolA).crossCons(Compound.nil), null, globals);
			return var;
		}

		/// <summary>
		/// Ignores SymbolA and SymbolB and returns Unknown called with an empty argument list.
		/// </summary>
		public Flowable ApplyWithEmpty(Environment env, Globals globals)
		{
			Flowable var = env.lookupVariable(LispSymbols.Unknown);
			var = var.apply(Compound.nil, null, globals);
			return var;
		}

		public PairLeftClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Rebinds to the given environment while keeping closureid; passing null globals has no
		/// effect because the constructor ignores that parameter.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PairLeftClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Form whose functor is VbIsNothing; its methods come from PairLeftClosure.
	/// </summary>
	[Serializable]
	public class PairRightForm : TypeConstructor
	{

		public static Flowable DefineInstance(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PairRightForm(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ExpressionType, new PairLeftClosure(0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new PairLeftClosure(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame;
			frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(LispSymbols.SymbolA, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(LispSymbols.SymbolB, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same setup as PairLeftForm, with VbIsNothing as the functor.
		/// </summary>
		public PairRightForm(Environment e, Globals g) : base(LispSymbols.VbIsNothing)
		{
			env = e;
			globals = g;
			type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression, this);
		}
	}

	/// <summary>
	/// Same dispatch and fallback as PairLeftClosure; only the arrow differs. ListHeadForm installs
	/// its two ids.
	/// </summary>
	[Serializable]
	public class PairRightClosure : ClosureAtom
	{
		public int closureid = 0;

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _ret_val_ = null, Frames = null;
			bool UpgradeTemp6;
			switch (closureid)
			{
				case 1: 
					UpgradeTemp6 = !((args) == Compound.nil);
					if (!UpgradeTemp6)
					{
						Frames = PairFrame.nil;
						_ret_val_ = ApplyWithHead(env.adjoin((Frame) (((PairFrame) Frames).getHead())), globals);
					}
					else
					{
						Frames = KStream.theEmptyStream;
					}
					break;
				case 0: 
					UpgradeTemp6 = !((args) == Compound.nil);
					if (!UpgradeTemp6)
					{
						Frames = PairFrame.nil;
						_ret_val_ = ApplyWithEmpty(env.adjoin((Frame) (((PairFrame) Frames).getHead())), globals);
					}
					else
					{
						Frames = KStream.theEmptyStream;
					}
					break;
			}
			UpgradeTemp6 = !((Frames) == KStream.theEmptyStream);
			if (!UpgradeTemp6)
			{
				UpgradeTemp6 = !((exp) == LispSymbols.Callxoperator);
				if (!UpgradeTemp6)
				{
					_ret_val_ = KStream.theEmptyStream;
				}
				else
				{
					UpgradeTemp6 = !(exp is SymbolAtom);
					if (!UpgradeTemp6)
					{
						_ret_val_ = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _ret_val_;
		}

		/// <summary>
		/// Applies VbIsNumericArrow to SymbolA's value, in the environment apply adjoined.
		/// </summary>
		public Flowable ApplyWithHead(Environment env, Globals globals)
		{
			Flowable var = env.lookupVariable(LispSymbols.VbIsNumericArrow);
			var = var.apply(env.lookupVariable(LispSymbols.SymbolA).crossCons(Compound.nil), null, globals);
			return var;
		}

		public Flowable ApplyWithEmpty(Environment env, Globals globals)
		{
			Flowable var = env.lookupVariable(LispSymbols.Unknown);
			var = var.apply(Compound.nil, null, globals);
			return var;
		}

		public PairRightClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new PairRightClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Form whose functor is VbIsNumeric, with methods from PairRightClosure.
	/// </summary>
	[Serializable]
	public class ListHeadForm : TypeConstructor
	{

		public static Flowable DefineInstance(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ListHeadForm(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ExpressionType, new PairRightClosure(0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new PairRightClosure(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame;
			frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(LispSymbols.SymbolA, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(LispSymbols.SymbolB, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public ListHeadForm(Environment e, Globals g) : base(LispSymbols.VbIsNumeric)
		{
			env = e;
			globals = g;
			type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression, this);
		}
	}

	/// <summary>
	/// Same dispatch as the other closures; ListTailForm installs it, and its id 1 uses
	/// VbIsObjectArrow.
	/// </summary>
	[Serializable]
	public class ListHeadClosure : ClosureAtom
	{
		public int closureid = 0;

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _ret_val_ = null, Frames = null;
			bool UpgradeTemp6;
			switch (closureid)
			{
				case 1: 
					UpgradeTemp6 = !((args) == Compound.nil);
					if (!UpgradeTemp6)
					{
						Frames = PairFrame.nil;
						_ret_val_ = ApplyWithHead(env.adjoin((Frame) (((PairFrame) Frames).getHead())), globals);
					}
					else
					{
						Frames = KStream.theEmptyStream;
					}
					break;
				case 0: 
					UpgradeTemp6 = !((args) == Compound.nil);
					if (!UpgradeTemp6)
					{
						Frames = PairFrame.nil;
						_ret_val_ = ApplyWithEmpty(env.adjoin((Frame) (((PairFrame) Frames).getHead())), globals);
					}
					else
					{
						Frames = KStream.theEmptyStream;
					}
					break;
			}
			UpgradeTemp6 = !((Frames) == KStream.theEmptyStream);
			if (!UpgradeTemp6)
			{
				UpgradeTemp6 = !((exp) == LispSymbols.Callxoperator);
				if (!UpgradeTemp6)
				{
					_ret_val_ = KStream.theEmptyStream;
				}
				else
				{
					UpgradeTemp6 = !(exp is SymbolAtom);
					if (!UpgradeTemp6)
					{
						_ret_val_ = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _ret_val_;
		}

		public Flowable ApplyWithHead(Environment env, Globals globals)
		{
			// Applies VbIsObjectArrow to SymbolA's value.
			Flowable var = env.lookupVariable(LispSymbols.VbIsObjectArrow);
			var = var.apply(env.lookupVariable(LispSymbols.SymbolA).crossCons(Compound.nil), null, globals);
			return var;
		}

		public Flowable ApplyWithEmpty(Environment env, Globals globals)
		{
			Flowable var = env.lookupVariable(LispSymbols.Unknown);
			var = var.apply(Compound.nil, null, globals);
			return var;
		}

		public ListHeadClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new ListHeadClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Form whose functor is VbIsObject, with methods from ListHeadClosure.
	/// </summary>
	[Serializable]
	public class ListTailForm : TypeConstructor
	{

		public static Flowable DefineInstance(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ListTailForm(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ExpressionType, new ListHeadClosure(0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new ListHeadClosure(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame;
			frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(LispSymbols.SymbolA, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(LispSymbols.SymbolB, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public ListTailForm(Environment e, Globals g) : base(LispSymbols.VbIsObject)
		{
			env = e;
			globals = g;
			type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression, this);
		}
	}

	/// <summary>
	/// Backs ConditionalForm; id 1 routes to EvaluateCondition, which reads both operands, while id
	/// 0 returns Unknown's result like the other closures.
	/// </summary>
	[Serializable]
	public class ConditionalClosure2 : ClosureAtom
	{
		public int closureid = 0;

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _ret_val_ = null, Frames = null;
			bool UpgradeTemp6;
			switch (closureid)
			{
				case 1: 
					UpgradeTemp6 = !((args) == Compound.nil);
					if (!UpgradeTemp6)
					{
						Frames = PairFrame.nil;
						// Same entry rule as the other closures: only an empty args list reaches
						// EvaluateCondition.
						_ret_val_ = EvaluateCondition(env.adjoin((Frame) (((PairFrame) Frames).getHead())), globals);
					}
					else
					{
						Frames = KStream.theEmptyStream;
					}
					break;
				case 0: 
					UpgradeTemp6 = !((args) == Compound.nil);
					if (!UpgradeTemp6)
					{
						Frames = PairFrame.nil;
						_ret_val_ = ApplyWithEmpty(env.adjoin((Frame) (((PairFrame) Frames).getHead())), globals);
					}
					else
					{
						Frames = KStream.theEmptyStream;
					}
					break;
			}
			UpgradeTemp6 = !((Frames) == KStream.theEmptyStream);
			if (!UpgradeTemp6)
			{
				UpgradeTemp6 = !((exp) == LispSymbols.Callxoperator);
				if (!UpgradeTemp6)
				{
					_ret_val_ = KStream.theEmptyStream;
				}
				else
				{
					UpgradeTemp6 = !(exp is SymbolAtom);
					if (!UpgradeTemp6)
					{
						_ret_val_ = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _ret_val_;
		}

		/// <summary>
		/// Picks one of two constructions depending on whether the second operand equals the value
		/// Null produces.
		/// </summary>
		public Flowable EvaluateCondition(Environment env, Globals globals)
		{
			Flowable thenform;
			// Calls IsEqual with SymbolB's value and the result of calling Null with no arguments,
			// then compares the head of that result with Globals.FALSE; any other head takes the
			// first branch.
			if (env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.SymbolB).crossCons(env.lookupVariable(LispSymbols.Null).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead()
			!= Globals.FALSE)
			{
				// Calls CallMarker with two items: IdMarker applied to the IdSymbol list, and
				// ParamMarker applied to ResArrow's result for SymbolA. The IdSymbol list is built
				// on first use and stored in ListCache.IdSymbolList, so later calls reuse it.
				thenform = env.lookupVariable(LispSymbols.CallMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(ListCache.IdSymbolList == null ? ListCache.IdSymbolList = new Compound(ListCache.IdSymbol, Compound.nil) : ListCache.IdSymbolList, null, globals).crossCons(env.lookupVariable(LispSymbols.ParamMarker).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.SymbolA).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// When SymbolB is not equal to Null's value, applies VbIsArrow to SymbolA's and
				// SymbolB's values.
				thenform = env.lookupVariable(LispSymbols.VbIsArrow).apply(env.lookupVariable(LispSymbols.SymbolA).crossCons(env.lookupVariable(LispSymbols.SymbolB).crossCons(Compound.nil)), null, globals);
			}
			return thenform;
		}

		public Flowable ApplyWithEmpty(Environment env, Globals globals)
		{
			Flowable var = env.lookupVariable(LispSymbols.Unknown);
			var = var.apply(Compound.nil, null, globals);
			return var;
		}

		public ConditionalClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Copies keep closureid and take the new environment; null globals is ignored by the
		/// constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionalClosure2(closureid, env, null);
		}
	}

	/// <summary>
	/// Form whose functor is VbIs, with methods from ConditionalClosure2.
	/// </summary>
	[Serializable]
	public class ConditionalForm : TypeConstructor
	{

		public static Flowable DefineInstance(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ConditionalForm(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ExpressionType, new ConditionalClosure2(0, env, globals));
				env.defineMethod(LispSymbols.ResTo, new ConditionalClosure2(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame;
			frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(LispSymbols.SymbolA, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(LispSymbols.SymbolB, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same setup as the other forms, with VbIs as the functor; it also rebinds
		/// RescueVbExpression to this instance.
		/// </summary>
		public ConditionalForm(Environment e, Globals g) : base(LispSymbols.VbIs)
		{
			env = e;
			globals = g;
			type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression, this);
		}
	}
}
