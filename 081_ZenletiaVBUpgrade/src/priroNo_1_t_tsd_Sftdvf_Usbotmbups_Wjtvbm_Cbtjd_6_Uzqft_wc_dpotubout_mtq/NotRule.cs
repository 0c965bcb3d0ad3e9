/*
 * Five type rules, each a Property that registers itself in the given environment under its own
 * type symbol when constructed. A rule's smatch builds a frame binding the expression, adjoins
 * that frame to the environment and applies a predicate looked up by symbol. The match yields the
 * frame when the predicate gives a non-FALSE value, and the empty stream when it gives FALSE or
 * nothing. When the predicate returns several values, each value goes back through call with a
 * numeric label and the frame as state, so each true answer yields the frame once. IfRule chains
 * two predicates through labelled callbacks, and ElseRule matches only by testing the type IfRule
 * registers under.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dpotubout_mtq
{
	[Serializable]
	public class NotRule: Property
	{
		/// <summary>
		/// Turns the binding frame into the match result. Example: with frame {XVariable→exp}, a
		/// singleton FALSE from the predicate gives the empty stream, and any other singleton gives
		/// the frame itself. A stream of several values is flatmapped through call with label 0 and
		/// the frame as state[0].
		/// </summary>
		public Flowable EvaluateNot(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			// No binding frame means nothing to test, so the predicate is never applied.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			result = null;
			// Past the empty check, matchresult is the frame from BindExpression, so the adjoined
			// environment lets the predicate see XVariable.
			result = EvaluateTest(
				env.adjoin((Frame) matchresult),
				globals
				);
			if (result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
			{
				result = result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
			}
			else
				result = result.flatmap(new GenericInternalFunction(this, 0, matchresult));
			return result;
		}

		/// <summary>
		/// Applies the IsString predicate to a one-element list holding XVariable's value, which
		/// only exists in the environment adjoined in EvaluateNot.
		/// </summary>
		public Flowable EvaluateTest(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbols.IsString).apply(
				env.lookupVariable(VbSymbols.XVariable).crossCons(Compound.nil),
				null,
				globals
				);
		}

		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds XVariable to the whole expression on top of the empty PairFrame from smatch;
			// the cast requires the expression to also be a Flowable.
			cframe = cframe.addBinding(new Binding(VbSymbols.XVariable, (Flowable) exp)); // var
			return cframe;
		}

		public override Flowable call(int label, object[]  state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Label 0 is the one EvaluateNot gives GenericInternalFunction, and state[0] is
				// the frame captured there; any other label returns null.
				case 0:
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
			}
			return result;
		}

		public NotRule(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSymbols.VbString;
			// The constructor defines this rule in the given environment as a side effect, so
			// building it twice adds the newer instance under VbString, tried first.
			this.env.defineVariable(VbSymbols.VbString, this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			// A fresh empty frame per call keeps bindings from one match out of the next.
			Frame cframe = PairFrame.nil;
			result = EvaluateNot(
				BindExpression(exp, cframe, env, globals),
				env,
				globals
				);
			return result;
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dpotubout_mtq
{
	[Serializable]
	public class AndRule: Property
	{
		/// <summary>
		/// Same flow as EvaluateNot, but the predicate tested is IsNumber.
		/// </summary>
		public Flowable EvaluateAnd(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			result = null;
			result = EvaluateTest(
				env.adjoin((Frame) matchresult),
				globals
				);
			if (result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
			{
				result = result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
			}
			else
				result = result.flatmap(new GenericInternalFunction(this, 0, matchresult));
			return result;
		}

		public Flowable EvaluateTest(Environment env, Globals globals)
		{
			// XVariable resolves only through the frame adjoined by EvaluateAnd.
			return env.lookupVariable(VbSymbols.IsNumber).apply(
				env.lookupVariable(VbSymbols.XVariable).crossCons(Compound.nil),
				null,
				globals
				);
		}

		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(VbSymbols.XVariable, (Flowable) exp)); // var
			return cframe;
		}

		public override Flowable call(int label, object[]  state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					// Returns the frame from EvaluateAnd for each non-FALSE value of a
					// multi-valued predicate result.
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
			}
			return result;
		}

		public AndRule(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			// Registers under VbNumber, the same symbol stored as this rule's type.
			this.type = VbSymbols.VbNumber;
			this.env.defineVariable(VbSymbols.VbNumber, this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = EvaluateAnd(
				BindExpression(exp, cframe, env, globals),
				env,
				globals
				);
			return result;
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dpotubout_mtq
{
	[Serializable]
	public class OrRule: Property
	{
		/// <summary>
		/// Same flow as EvaluateNot, with IsChar as the predicate.
		/// </summary>
		public Flowable EvaluateOr(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			result = null;
			result = EvaluateTest(
				env.adjoin((Frame) matchresult),
				globals
				);
			if (result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
			{
				result = result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
			}
			else
				result = result.flatmap(new GenericInternalFunction(this, 0, matchresult));
			return result;
		}

		public Flowable EvaluateTest(Environment env, Globals globals)
		{
			// XVariable resolves only through the frame adjoined by EvaluateOr.
			return env.lookupVariable(VbSymbols.IsChar).apply(
				env.lookupVariable(VbSymbols.XVariable).crossCons(Compound.nil),
				null,
				globals
				);
		}

		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(VbSymbols.XVariable, (Flowable) exp)); // var
			return cframe;
		}

		public override Flowable call(int label, object[]  state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					// Returns the frame from EvaluateOr for each non-FALSE value of a multi-valued
					// predicate result.
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
			}
			return result;
		}

		public OrRule(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			// Registers under VbChar, the same symbol stored as this rule's type.
			this.type = VbSymbols.VbChar;
			this.env.defineVariable(VbSymbols.VbChar, this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = EvaluateOr(
				BindExpression(exp, cframe, env, globals),
				env,
				globals
				);
			return result;
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dpotubout_mtq
{
	[Serializable]
	public class IfRule: Property
	{
		/// <summary>
		/// Here the empty check does real work, because BindIfType returns the empty stream for
		/// expressions not of type Vb6Ref. A multi-valued branch result goes through call label 2
		/// with the frame as state[0].
		/// </summary>
		public Flowable EvaluateIf(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			result = null;
			result = EvaluateBranches(
				env.adjoin((Frame) matchresult),
				globals
				);
			if (result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else if (result.isSingletonStream())
			{
				result = result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
			}
			else
				result = result.flatmap(new GenericInternalFunction(this, 2, matchresult));
			return result;
		}

		/// <summary>
		/// Applies IsConstantReference to the bound Ref, then sends each of its values to
		/// ReduceCondition through label 1, with env and globals captured as state.
		/// </summary>
		public Flowable EvaluateBranches(Environment env, Globals globals)
		{
			Flowable condition = null;
			condition = env.lookupVariable(VbSymbols.IsConstantReference).apply(
				env.lookupVariable(VbSymbols.Ref).crossCons(Compound.nil),
				null,
				globals
				);
			return condition.flatmap(new GenericInternalFunction(this, 1, env, globals));
		}

		public Flowable BindIfType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only Vb6Ref-typed expressions are bound as Ref; anything else ends the match here.
			if (AMHelper.isType(VbSymbols.Vb6Ref, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(VbSymbols.Ref, (Flowable) exp)); // type
			}
			else
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// A symbolic value throws rather than failing the match. A FALSE answer falls back to
		/// asking IsEnumElement about the same Ref, whose values go to ReduceConstant through label
		/// 0. Any other value passes through as true. Example: IsConstantReference gives FALSE and
		/// IsEnumElement gives TRUE, so TRUE reaches EvaluateIf and the frame matches.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				Flowable enumTest = env.lookupVariable(VbSymbols.IsEnumElement).apply(
					env.lookupVariable(VbSymbols.Ref).crossCons(Compound.nil),
					null,
					globals
					);
				return enumTest.flatmap(new GenericInternalFunction(this, 0, env, globals));
			}
			else
				return arg;
		}

		/// <summary>
		/// End of the chain: a symbolic value throws, and both branches return the value unchanged,
		/// so FALSE stays FALSE and other values count as true.
		/// </summary>
		public Flowable ReduceConstant(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
				return arg;
		}

		public override Flowable call(int label, object[]  state, Sexp arg)
		{
			Flowable result = null;
			// Label 2 comes from EvaluateIf with the frame in state[0]. Label 1 comes from
			// EvaluateBranches and label 0 from ReduceCondition, both with env in state[0] and
			// globals in state[1].
			switch (label)
			{
				case 2:
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 1:
					result = ReduceCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 0:
					result = ReduceConstant(arg, (Environment) state[0], (Globals) state[1]);
					break;
			}
			return result;
		}

		public IfRule(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			// The type symbol is VbConstantReference, which ElseRule tests for.
			this.type = VbSymbols.VbConstantReference;
			this.env.defineVariable(VbSymbols.VbConstantReference, this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = EvaluateIf(
				BindIfType(exp, cframe, env, globals),
				env,
				globals
				);
			return result;
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dpotubout_mtq
{
	[Serializable]
	public class ElseRule: Property
	{
		public ElseRule(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSymbols.VbConstantExpression;
			this.env.defineVariable(VbSymbols.VbConstantExpression, this);
		}

		/// <summary>
		/// Matches with an empty frame, binding nothing, when AMHelper.isType accepts the
		/// expression as VbConstantReference, the symbol IfRule registers under; otherwise there is
		/// no match.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result;
			Frame cframe = PairFrame.nil;
			if (!AMHelper.isType(VbSymbols.VbConstantReference, exp, env, globals))
				return KStream.theEmptyStream;
			result = cframe;
			return result;
		}
	}
}
