/*
 * Defines argument-matching forms for the Kablok evaluator: each TypeConstructor's match splits an
 * argument list into a Frame that binds symbols such as Field, Grid, I, J or Window, and returns
 * KStream.theEmptyStream when the list has the wrong length. Its execbody installs a ClosureAtom
 * under ResTo in an environment that is not yet initialized. Applied with no arguments, that
 * closure reads those same symbols from its captured environment, lists the values in order and
 * passes the list to a function found under the form's *Result symbol. Applied with arguments, it
 * returns the empty stream, echoes a symbol or throws OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.soltaRix
{
	/// <summary>
	/// Closure for the one-argument form whose value is stored under Field; its result comes from
	/// the function bound to FormEnableReadonlyResult.
	/// </summary>
	[Serializable]
	public class PrefixUnaryClosure : ClosureAtom
	{
		/// <summary>
		/// Builds the one-element list (Field) and applies the result function to it with a null
		/// expression.
		/// </summary>
		public Flowable ResolveWithEmptyArgs(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.FormEnableReadonlyResult).apply(
				env.lookupVariable(SymbolCatalog.Field).crossCons((Flowable)Compound.nil),
				(Flowable)null, globals);
		}

		/// <summary>
		/// Only id 0 selects the resolving branch in apply; any other id leaves result null.
		/// </summary>
		public int closureid = 0;

		public PrefixUnaryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// With no arguments, the result is the resolved call. With arguments, exp picks the
		/// outcome: CallxOperator gives the empty stream, any other SymbolAtom is returned as is,
		/// and anything else throws.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			if (closureid == 0)
			{
				if (args == Compound.nil)
				{
					frames = PairFrame.nil;
					// The lookups in ResolveWithEmptyArgs run against the captured env extended by
					// this adjoined frame, not against the caller's environment.
					result = ResolveWithEmptyArgs(env.adjoin((Frame)frames.getHead()), globals);
				}
				else
				{
					frames = KStream.theEmptyStream;
				}
			}
			// Reached only when arguments were supplied; with a nonzero id frames stays null, so
			// this is skipped and null is returned.
			if (frames == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// Rebinds the same id to a new environment; globals is passed as null because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PrefixUnaryClosure(closureid, env, null);
		}
	}

	[Serializable]
	public class PrefixUnaryConstructor : TypeConstructor
	{
		/// <summary>
		/// Construction also registers the constructor under RStatement, so the functor and
		/// RStatement end up naming the same instance.
		/// </summary>
		public static Flowable DefinePrefixUnaryForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PrefixUnaryConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			// The guard ensures that an already-initialized environment keeps the ResTo method it
			// has.
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, new PrefixUnaryClosure(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Accepts exactly one element: (x) binds Field to x, while () and (x y) give the empty
			// stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Field, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public PrefixUnaryConstructor(Environment e, Globals g) : base(SymbolCatalog.FormEnableReadonly)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			// Besides its base symbol, the instance registers itself under RStatement in the
			// environment it receives.
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}

	/// <summary>
	/// Closure for the two-argument form; it resolves through FormEnableGridRowResult.
	/// </summary>
	[Serializable]
	public class InfixBinaryClosure : ClosureAtom
	{
		/// <summary>
		/// Builds (Grid I) in that order, so the result function sees the first matched element
		/// first.
		/// </summary>
		public Flowable ResolveInfixBinary(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.FormEnableGridRowResult).apply(
				env.lookupVariable(SymbolCatalog.Grid).crossCons(
					env.lookupVariable(SymbolCatalog.I).crossCons((Flowable)Compound.nil)),
				(Flowable)null, globals);
		}

		public int closureid = 0;

		public InfixBinaryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			// Same dispatch as the other closures: only id 0 with an empty args list reaches
			// ResolveInfixBinary.
			if (closureid == 0)
			{
				if (args == Compound.nil)
				{
					frames = PairFrame.nil;
					result = ResolveInfixBinary(env.adjoin((Frame)frames.getHead()), globals);
				}
				else
				{
					frames = KStream.theEmptyStream;
				}
			}
			if (frames == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new InfixBinaryClosure(closureid, env, null);
		}
	}

	[Serializable]
	public class InfixBinaryConstructor : TypeConstructor
	{
		public static Flowable DefineInfixBinaryForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new InfixBinaryConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, new InfixBinaryClosure(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Checks the length up front, so two cdr steps are never taken on a shorter list; (g
			// i) binds Grid=g and I=i, and (g) or (g i j) fail.
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Grid, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.I, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public InfixBinaryConstructor(Environment e, Globals g) : base(SymbolCatalog.FormEnableGridRow)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}

	/// <summary>
	/// Closure for the three-argument form; it resolves through FormEnableGridCellResult.
	/// </summary>
	[Serializable]
	public class InfixTernaryClosure : ClosureAtom
	{
		public Flowable ResolveInfixTernary(Environment env, Globals globals)
		{
			// Builds (Grid I J) in match order before applying the result function.
			return env.lookupVariable(SymbolCatalog.FormEnableGridCellResult).apply(
				env.lookupVariable(SymbolCatalog.Grid).crossCons(
					env.lookupVariable(SymbolCatalog.I).crossCons(
						env.lookupVariable(SymbolCatalog.J).crossCons((Flowable)Compound.nil))),
				(Flowable)null, globals);
		}

		public int closureid = 0;

		public InfixTernaryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			if (closureid == 0)
			{
				if (args == Compound.nil)
				{
					frames = PairFrame.nil;
					result = ResolveInfixTernary(env.adjoin((Frame)frames.getHead()), globals);
				}
				else
				{
					frames = KStream.theEmptyStream;
				}
			}
			if (frames == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new InfixTernaryClosure(closureid, env, null);
		}
	}

	[Serializable]
	public class InfixTernaryConstructor : TypeConstructor
	{
		public static Flowable DefineInfixTernaryForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new InfixTernaryConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, new InfixTernaryClosure(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Only a three-element list such as (g i j) matches, binding Grid=g, I=i and J=j in
			// turn.
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Grid, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.I, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.J, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public InfixTernaryConstructor(Environment e, Globals g) : base(SymbolCatalog.FormEnableGridCell)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}

	/// <summary>
	/// Closure for the single-Field form that resolves through FormEnableFieldResult.
	/// </summary>
	[Serializable]
	public class UnaryDispatchClosure : ClosureAtom
	{
		public Flowable ResolveUnaryDispatch(Environment env, Globals globals)
		{
			// The argument list is (Field); for a matched (x), the result function receives (x).
			return env.lookupVariable(SymbolCatalog.FormEnableFieldResult).apply(
				env.lookupVariable(SymbolCatalog.Field).crossCons((Flowable)Compound.nil),
				(Flowable)null, globals);
		}

		public int closureid = 0;

		public UnaryDispatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			if (closureid == 0)
			{
				if (args == Compound.nil)
				{
					frames = PairFrame.nil;
					result = ResolveUnaryDispatch(env.adjoin((Frame)frames.getHead()), globals);
				}
				else
				{
					frames = KStream.theEmptyStream;
				}
			}
			if (frames == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new UnaryDispatchClosure(closureid, env, null);
		}
	}

	[Serializable]
	public class UnaryDispatchConstructor : TypeConstructor
	{
		public static Flowable DefineUnaryDispatchForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new UnaryDispatchConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, new UnaryDispatchClosure(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Like the other one-element form, an empty list or a list of two or more elements
			// gives the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Field, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public UnaryDispatchConstructor(Environment e, Globals g) : base(SymbolCatalog.FormEnableField)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}

	/// <summary>
	/// Closure for the form keyed by Window; it resolves through FormDisplayWindowResult.
	/// </summary>
	[Serializable]
	public class SingleParamClosure : ClosureAtom
	{
		public Flowable ResolveSingleParam(Environment env, Globals globals)
		{
			// The result function gets the one-element list (Window).
			return env.lookupVariable(SymbolCatalog.FormDisplayWindowResult).apply(
				env.lookupVariable(SymbolCatalog.Window).crossCons((Flowable)Compound.nil),
				(Flowable)null, globals);
		}

		public int closureid = 0;

		public SingleParamClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			if (closureid == 0)
			{
				if (args == Compound.nil)
				{
					frames = PairFrame.nil;
					result = ResolveSingleParam(env.adjoin((Frame)frames.getHead()), globals);
				}
				else
				{
					frames = KStream.theEmptyStream;
				}
			}
			if (frames == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new SingleParamClosure(closureid, env, null);
		}
	}

	[Serializable]
	public class SingleParamConstructor : TypeConstructor
	{
		public static Flowable DefineSingleParamForm(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SingleParamConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.ResTo, new SingleParamClosure(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// For (w), Window is bound to w; any other length fails the match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Window, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The base symbol is FormDisplayWindow, and the RStatement type tag is shared with every
		/// other constructor here.
		/// </summary>
		public SingleParamConstructor(Environment e, Globals g) : base(SymbolCatalog.FormDisplayWindow)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, this);
		}
	}

	/// <summary>
	/// Closure whose call list has two fixed leading values followed by whatever FormAttr holds; it
	/// resolves through FormDisplayMessageResult.
	/// </summary>
	[Serializable]
	public class SpreadArgsClosure : ClosureAtom
	{
		public Flowable ResolveSpreadArgs(Environment env, Globals globals)
		{
			// FormAttr is joined with crossAppend rather than crossCons, so its value forms the
			// tail of the list instead of one element: with FormAttr holding (a b), the call list
			// is (Window Mess a b).
			return env.lookupVariable(SymbolCatalog.FormDisplayMessageResult).apply(
				env.lookupVariable(SymbolCatalog.Window).crossCons(
					env.lookupVariable(SymbolCatalog.Mess).crossCons(
						env.lookupVariable(SymbolCatalog.FormAttr).crossAppend((Flowable)Compound.nil))),
				(Flowable)null, globals);
		}

		public int closureid = 0;

		public SpreadArgsClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Same dispatch as the other closures: an empty args list resolves, and otherwise exp
		/// decides between the empty stream, the symbol itself or an exception.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			if (closureid == 0)
			{
				if (args == Compound.nil)
				{
					frames = PairFrame.nil;
					result = ResolveSpreadArgs(env.adjoin((Frame)frames.getHead()), globals);
				}
				else
				{
					frames = KStream.theEmptyStream;
				}
			}
			if (frames == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// The copy keeps the id and takes the new environment, so the variables it resolves are
		/// the ones in that environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpreadArgsClosure(closureid, env, null);
		}
	}
}
