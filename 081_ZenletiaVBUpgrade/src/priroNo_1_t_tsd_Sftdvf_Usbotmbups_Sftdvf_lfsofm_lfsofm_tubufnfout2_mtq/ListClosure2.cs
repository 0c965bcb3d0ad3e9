/*
 * Defines four type constructors and the closures they install as methods in a Kablok runtime
 * environment. Each constructor registers itself in the environment under its type symbol when it
 * is built, and again under a caller-chosen functor through its static Define method. execbody
 * then installs closures as methods, but only while the environment is not yet initialized. Each
 * match method turns an argument list into a frame of bindings, or into the empty stream when the
 * shape does not fit. The closures choose their behavior by closureid, accept only an empty
 * argument list, and call other looked-up functions on values bound under symbols such as Expr,
 * XSymbol and Parametros.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	[Serializable()]
	public class ListConstructor : TypeConstructor
	{
		/// <summary>
		/// Registers a new instance under functor and returns the result of env.defineVariable. By
		/// this point the constructor has already registered the same instance under RStatement.
		/// </summary>
		public static Flowable DefineListConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ListConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			// Methods are defined only while env reports it is uninitialized, so running execbody
			// again leaves the existing definitions in place.
			if (!env.IsInitialized())
			{
				// Only ResTo is installed for this type, using closure id 0.
				env.defineMethod(KablokSymbols.ResTo, new AppendClosure4(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			// Matching never fails here, because the whole argument list is captured as one
			// segment.
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			// The entire exp becomes a SegmentAtom ending at Compound.nil and is bound to Expr.
			// For example, (a b) yields one binding, Expr → segment a b. An empty list still
			// yields a frame rather than the empty stream.
			cframe = cframe.addBinding(new Binding(KablokSymbols.Expr, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		public ListConstructor(Environment e, Globals g)
			: base(KablokSymbols.StringSetCharAt)
		{
			// The fields are set before the self-registration below, so the registered object
			// already carries its env, globals and type.
			env = e;
			globals = g;
			type = KablokSymbols.RStatement;
			e.defineVariable(KablokSymbols.RStatement, this);
		}
	}

	[Serializable()]
	public class ListClosure2 : ClosureAtom
	{
		/// <summary>
		/// Looks up StringCharAtResult and applies it to the Expr binding crossAppended onto
		/// Compound.nil. The call passes null as its exp argument.
		/// </summary>
		public Flowable InvokeWithAppended(Environment env, Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringCharAtResult).apply(env.lookupVariable(KablokSymbols.Expr).crossAppend(Compound.nil), null, globals);
		}

		public Flowable InvokeWithEmpty(Environment env, Globals globals)
		{
			// Applies whatever BooleanType is bound to in env to an empty argument list.
			return env.lookupVariable(KablokSymbols.BooleanType).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Selects the behavior of apply. In ArgsConstructor, 0 is installed under ExpressionType
		/// and 1 under ResTo.
		/// </summary>
		public int closureid = 0;
		public ListClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Both ids accept only Compound.nil as args. Any other argument list marks the call as
		/// failed with the empty stream, and the failure is resolved after the switch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable tru__ = null;
			Flowable cframe__ = null;
			switch (closureid)
			{
				case 1:
					if (args == Compound.nil)
					{
						cframe__ = PairFrame.nil;
						// A fresh frame is adjoined to the closure's env before the helper runs,
						// so its lookups start from that new frame.
						tru__ = InvokeWithAppended(env.adjoin((Frame)cframe__.getHead()), globals);
					}
					else
					{
						cframe__ = KStream.theEmptyStream;
					}
					break;

				case 0:
					if (args == Compound.nil)
					{
						cframe__ = PairFrame.nil;
						tru__ = InvokeWithEmpty(env.adjoin((Frame)cframe__.getHead()), globals);
					}
					else
					{
						cframe__ = KStream.theEmptyStream;
					}
					break;
			}
			// On failure, the result depends on exp: CallXOperator yields the empty stream, any
			// other SymbolAtom is returned unchanged, and anything else throws
			// OutOfTheLanguageException.
			if (cframe__ == KStream.theEmptyStream)
			{
				if (exp == KablokSymbols.CallXOperator)
				{
					tru__ = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						tru__ = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return tru__;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but is bound to the given env. The constructor does not
			// store globals, so passing null drops nothing.
			return new ListClosure2(closureid, env, null);
		}
	}

	[Serializable()]
	public class ArgsConstructor : TypeConstructor
	{
		public static Flowable DefineArgsConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ArgsConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				// Id 0 under ExpressionType runs InvokeWithEmpty, and id 1 under ResTo runs
				// InvokeWithAppended.
				env.defineMethod(KablokSymbols.ExpressionType, new ListClosure2(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new ListClosure2(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			return AddArgsBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddArgsBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			cframe = cframe.addBinding(new Binding(KablokSymbols.Expr, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		public ArgsConstructor(Environment e, Globals g)
			: base(KablokSymbols.StringCharAt)
		{
			env = e;
			globals = g;
			type = KablokSymbols.RLogicExpression;
			e.defineVariable(KablokSymbols.RLogicExpression, this);
		}
	}

	[Serializable()]
	public class ConsClosure2 : ClosureAtom
	{
		public Flowable ConsAndInvoke(Environment env, Globals globals)
		{
			// Builds the two-element list (XSymbol value, Expr value) with crossCons and applies
			// StringMatchesResult to it. These are the two symbols that PairConstructor.match
			// binds.
			return env.lookupVariable(KablokSymbols.StringMatchesResult).apply(env.lookupVariable(KablokSymbols.XSymbol).crossCons(env.lookupVariable(KablokSymbols.Expr).crossCons(Compound.nil)), null, globals);
		}

		public Flowable ConsThenApply(Environment env, Globals globals)
		{
			// Applies StringMatchesArrow to the same two-element list, places its result in front
			// of the DatabaseEnvironment value, and applies Eval to that two-element list.
			return env.lookupVariable(KablokSymbols.Eval).apply(env.lookupVariable(KablokSymbols.StringMatchesArrow).apply(env.lookupVariable(KablokSymbols.XSymbol).crossCons(env.lookupVariable(KablokSymbols.Expr).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KablokSymbols.DatabaseEnvironment).crossCons(Compound.nil)), null, globals);
		}
		public int closureid = 0;
		public ConsClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable tru__ = null;
			Flowable cframe__ = null;
			switch (closureid)
			{
				case 1:
					if (args == Compound.nil)
					{
						cframe__ = PairFrame.nil;
						tru__ = ConsAndInvoke(env.adjoin((Frame)cframe__.getHead()), globals);
					}
					else
					{
						cframe__ = KStream.theEmptyStream;
					}
					break;

				case 0:
					if (args == Compound.nil)
					{
						cframe__ = PairFrame.nil;
						tru__ = ConsThenApply(env.adjoin((Frame)cframe__.getHead()), globals);
					}
					else
					{
						cframe__ = KStream.theEmptyStream;
					}
					break;
			}
			if (cframe__ == KStream.theEmptyStream)
			{
				if (exp == KablokSymbols.CallXOperator)
				{
					tru__ = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						tru__ = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return tru__;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new ConsClosure2(closureid, env, null);
		}
	}

	[Serializable()]
	public class PairConstructor : TypeConstructor
	{
		public static Flowable DefinePairConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PairConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				// Id 0 under SqlPrintl runs ConsThenApply, and id 1 under ResTo runs
				// ConsAndInvoke.
				env.defineMethod(KablokSymbols.SqlPrintl, new ConsClosure2(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new ConsClosure2(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;

			// Only exactly two arguments match. For (a b), XSymbol → a and then Expr → b, with exp
			// advanced by cdr between the two bindings. For (a) or (a b c), the match fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KablokSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KablokSymbols.Expr, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				// The empty stream signals a failed match instead of returning a frame.
				return KStream.theEmptyStream;
			}
		}

		public PairConstructor(Environment e, Globals g)
			: base(KablokSymbols.StringMatches)
		{
			env = e;
			globals = g;
			type = KablokSymbols.RSqlExpression;
			e.defineVariable(KablokSymbols.RSqlExpression, this);
		}
	}

	[Serializable()]
	public class AppendClosure2 : ClosureAtom
	{
		public Flowable AppendAndInvoke(Environment env, Globals globals)
		{
			// Same pattern as InvokeWithAppended, but the segment comes from Parametros and is
			// passed to MathPowResult.
			return env.lookupVariable(KablokSymbols.MathPowResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil), null, globals);
		}

		public Flowable InvokeEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(KablokSymbols.DoubleType).apply(Compound.nil, null, globals);
		}
		public int closureid = 0;
		public AppendClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable tru__ = null;
			Flowable cframe__ = null;
			switch (closureid)
			{
				case 1:
					if (args == Compound.nil)
					{
						cframe__ = PairFrame.nil;
						tru__ = AppendAndInvoke(env.adjoin((Frame)cframe__.getHead()), globals);
					}
					else
					{
						cframe__ = KStream.theEmptyStream;
					}
					break;

				case 0:
					if (args == Compound.nil)
					{
						cframe__ = PairFrame.nil;
						tru__ = InvokeEmpty(env.adjoin((Frame)cframe__.getHead()), globals);
					}
					else
					{
						cframe__ = KStream.theEmptyStream;
					}
					break;
			}
			if (cframe__ == KStream.theEmptyStream)
			{
				if (exp == KablokSymbols.CallXOperator)
				{
					tru__ = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						tru__ = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return tru__;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new AppendClosure2(closureid, env, null);
		}
	}

	[Serializable()]
	public class RestConstructor2 : TypeConstructor
	{
		public static Flowable DefineRestConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new RestConstructor2(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				// Id 0 under ExpressionType runs InvokeEmpty, and id 1 under ResTo runs
				// AppendAndInvoke.
				env.defineMethod(KablokSymbols.ExpressionType, new AppendClosure2(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new AppendClosure2(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{

			Frame cframe = PairFrame.nil;
			return AddRestBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			// Binds the whole argument list as one segment under Parametros rather than Expr,
			// which is the symbol AppendClosure2.AppendAndInvoke reads.
			cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		public RestConstructor2(Environment e, Globals g)
			: base(KablokSymbols.MathPow)
		{
			env = e;
			globals = g;
			type = KablokSymbols.RDoubleExpression;
			e.defineVariable(KablokSymbols.RDoubleExpression, this);
		}
	}

	[Serializable()]
	public class ConditionalClosure : ClosureAtom
	{
		public Flowable ConditionalInvoke(Environment env, Globals globals)
		{
			// Builds the three-element list (CommandLine, WaitFlag, third) and applies
			// SystemRunResult to it. The third element is Compound.nil when the head of the
			// VarFlag value is the same object as Globals.FALSE, and otherwise the Var value.
			return env.lookupVariable(KablokSymbols.SystemRunResult).apply(env.lookupVariable(KablokSymbols.CommandLine).crossCons(env.lookupVariable(KablokSymbols.WaitFlag).crossCons(((object)env.lookupVariable(KablokSymbols.VarFlag).getHead() == (object)Globals.FALSE ? Compound.nil : env.lookupVariable(KablokSymbols.Var)).crossCons(Compound.nil))), null, globals);
		}
		public int closureid = 0;
		public ConditionalClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable tru__ = null;
			Flowable cframe__ = null;
			// Only id 0 is handled. With args other than nil, the call takes the same failure path
			// as in the other closures.
			if (closureid == 0)
			{
				if (args == Compound.nil)
				{
					cframe__ = PairFrame.nil;
					tru__ = ConditionalInvoke(env.adjoin((Frame)cframe__.getHead()), globals);
				}
				else
				{
					cframe__ = KStream.theEmptyStream;
				}
			}
			if (cframe__ == KStream.theEmptyStream)
			{
				if (exp == KablokSymbols.CallXOperator)
				{
					tru__ = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						tru__ = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return tru__;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionalClosure(closureid, env, null);
		}
	}
}
