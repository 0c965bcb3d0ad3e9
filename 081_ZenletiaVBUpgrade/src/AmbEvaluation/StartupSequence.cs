/*
 * Registers three evaluator objects and one closure class: two type constructors and a property
 * that recognises VB expressions. ControlLoader matches a two-part form whose parts both pass the
 * VbExpression type test and binds them as Item and Id. Its execbody then installs method closures
 * and per-instance variable defaults. ModuleLoader matches any two-part form into Expression and
 * TypeSymbol and exposes two ExpressionClosure cases, which return the bound expression or an
 * empty string. StartupSequence accepts an expression that is an identifier, call expression,
 * operation, function or literal, building those alternatives as a lazily chained stream of
 * promises that its call method resolves.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.AmbEvaluation {
	#pragma warning disable 162
	#pragma warning disable 109
	#pragma warning disable 618
	#pragma warning restore
	/// <summary>
	/// Type constructor built on the DotMarker functor and typed as VbIdentifier; match decides
	/// whether a form applies, and execbody fills the environment for that instance.
	/// </summary>
	[Serializable()]
	public class ControlLoader : TypeConstructor {
		/// <summary>
		/// Binds a new ControlLoader to functor in env and returns what defineVariable yields; the
		/// constructor also binds the same object under VbIdentifier.
		/// </summary>
		static public Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return  env.defineVariable(functor, (Flowable) new ControlLoader(env, globals));
		}

		public override void execbody(Environment env, Globals globals) {
			// Method closures are installed only while the environment is not yet initialized, but
			// the variable defaults below are defined on every execbody call.
			if (!env.IsInitialized()) {
				// Each method is bound to a closure object picked by its class plus a numeric id;
				// within every closure class used here the ids run from 0 to 3.
				env.defineMethod(UpgradeSymbols.CloneInfo, (Flowable) new RuleClosure(1, env, globals));
				env.defineMethod(UpgradeSymbols.MarkIdIsInDot, (Flowable) new RuleClosure(2, env, globals));
				env.defineMethod(UpgradeSymbols.SetIsType, (Flowable) new RuleClosure(3, env, globals));
				env.defineMethod(UpgradeSymbols.SetIsRefParam, (Flowable) new VariableBindingClosure(0, env, globals));
				env.defineMethod(UpgradeSymbols.SetIsOutParam, (Flowable) new VariableBindingClosure(1, env, globals));
				env.defineMethod(UpgradeSymbols.SetInsideCall, (Flowable) new VariableBindingClosure(2, env, globals));
				env.defineMethod(UpgradeSymbols.SetAspRequestQs, (Flowable) new VariableBindingClosure(3, env, globals));
				env.defineMethod(UpgradeSymbols.CheckAspRequestQs, (Flowable) new AmbOperatorClosure(0, env, globals));
				env.defineMethod(UpgradeSymbols.SetContext, (Flowable) new AmbOperatorClosure(1, env, globals));
				env.defineMethod(UpgradeSymbols.SetType, (Flowable) new AmbOperatorClosure(2, env, globals));
				env.defineMethod(UpgradeSymbols.GetStr, (Flowable) new AmbOperatorClosure(3, env, globals));
				env.defineMethod(UpgradeSymbols.GetType, (Flowable) new RuleClosure2(0, env, globals));
				env.defineMethod(UpgradeSymbols.GetItem, (Flowable) new RuleClosure2(1, env, globals));
				env.defineMethod(UpgradeSymbols.GetId, (Flowable) new RuleClosure2(2, env, globals));
				env.defineMethod(UpgradeSymbols.LogActiveControlWarnings, (Flowable) new RuleClosure2(3, env, globals));
				// ResolveCompleteName is handed two closures in a row; SplitName, ExpandGlobal and
				// ToRes likewise receive more than one closure object each.
				env.defineMethod(UpgradeSymbols.ResolveCompleteName, (Flowable) new RuleClosure3(0, env, globals));
				env.defineMethod(UpgradeSymbols.ResolveCompleteName, (Flowable) new RuleClosure3(1, env, globals));
				env.defineMethod(UpgradeSymbols.AddRef, (Flowable) new RuleClosure3(2, env, globals));
				env.defineMethod(UpgradeSymbols.SetInsideDot, (Flowable) new RuleClosure3(3, env, globals));
				env.defineMethod(UpgradeSymbols.VerifyRightSideCase, (Flowable) new CombinationClosure(0, env, globals));
				env.defineMethod(UpgradeSymbols.SplitName, (Flowable) new CombinationClosure(1, env, globals));
				env.defineMethod(UpgradeSymbols.SplitName, (Flowable) new CombinationClosure(2, env, globals));
				env.defineMethod(UpgradeSymbols.ExpandGlobal, (Flowable) new CombinationClosure(3, env, globals));
				env.defineMethod(UpgradeSymbols.ExpandGlobal, (Flowable) new AmbClosure(0, env, globals));
				env.defineMethod(UpgradeSymbols.ExpandGlobal, (Flowable) new AmbClosure(1, env, globals));
				env.defineMethod(UpgradeSymbols.ExpandItem, (Flowable) new AmbClosure(2, env, globals));
				env.defineMethod(UpgradeSymbols.ToRes, (Flowable) new AmbClosure(3, env, globals));
				env.defineMethod(UpgradeSymbols.ToRes, (Flowable) new ExecutionClosure(0, env, globals));
			}
			// Flag defaults for a fresh instance: every flag starts false except AspRequestQs,
			// which starts true.
			env.defineVariable(UpgradeSymbols.IsType, (Flowable) Globals.FALSE);
			env.defineVariable(UpgradeSymbols.IsRefParam, (Flowable) Globals.FALSE);
			env.defineVariable(UpgradeSymbols.IsOutParam, (Flowable) Globals.FALSE);
			env.defineVariable(UpgradeSymbols.InsideCall, (Flowable) Globals.FALSE);
			env.defineVariable(UpgradeSymbols.AspRequestQs, (Flowable) Globals.TRUE);
			env.defineVariable(UpgradeSymbols.Context, (Flowable) Compound.nil);
			// TypeSymbol starts as the MinusOne symbol rather than nil, while Context starts as
			// nil.
			env.defineVariable(UpgradeSymbols.TypeSymbol, (Flowable) KnownSymbols.MinusOne);
			env.defineVariable(UpgradeSymbols.InsideDot, (Flowable) Globals.FALSE);
			// ExpandedItem starts out as the value looked up for Item, the binding that match
			// produces from the first part of the form.
			env.defineVariable(UpgradeSymbols.ExpandedItem, env.lookupVariable(UpgradeSymbols.Item));
			// forceAllSolutions drives the stream returned by InitializeReferences to its end, so
			// it is evaluated here instead of being left pending.
			InitializeReferences(env, globals).forceAllSolutions();
		}

		/// <summary>
		/// Defines RefAdded as false, forcing that definition at once, then binds AddReference to
		/// RuleClosure id 0, the one RuleClosure id that execbody does not install.
		/// </summary>
		public Flowable InitializeReferences(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(UpgradeSymbols.RefAdded, (Flowable) Globals.FALSE)).forceAllSolutions();
			return env.defineVariable(UpgradeSymbols.AddReference, (Flowable) new RuleClosure(0, env, globals));
		}

		/// <summary>
		/// Accepts only a form of exactly two parts, each passing the VbExpression type test. It
		/// returns a frame binding Item to the first part and Id to the second, or the empty stream
		/// on failure. Example: for (a b) where a passes and b fails, Item is bound first, but the
		/// method still returns the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (((bool) (exp.Length() == 2)))
			{
				if (((bool) (AMHelper.isType(UpgradeSymbols.VbExpression, exp.car, env, globals))))
				{
					res = res.addBinding(new Binding(UpgradeSymbols.Item, (Flowable) exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// cdr advances to the second part of the form.
				exp = exp.cdr;
				if (((bool) (AMHelper.isType(UpgradeSymbols.VbExpression, exp.car, env, globals))))
				{
					res = res.addBinding(new Binding(UpgradeSymbols.Id, (Flowable) exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return res;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Besides its DotMarker functor, the object is bound under VbIdentifier, the same symbol
		/// stored in type.
		/// </summary>
		public ControlLoader(Environment e, Globals g) : base(UpgradeSymbols.DotMarker)
		{
			env = e;
			globals = g;
			type = UpgradeSymbols.VbIdentifier;
			e.defineVariable(UpgradeSymbols.VbIdentifier, (Flowable) this);
		}
	}
	/// <summary>
	/// Closure whose behaviour is chosen by closureid: id 1 yields the value bound to Expression,
	/// and id 0 yields the empty-string symbol.
	/// </summary>
	[Serializable()]
	public class ExpressionClosure : ClosureAtom {
		public Flowable GetExpression(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.Expression);
		}

		public Flowable GetEmptyString(Environment env, Globals globals)
		{
			return KnownSymbols.EmptyString;
		}

		public int closureid = 0;
		public ExpressionClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Only a call with no arguments succeeds. Any arguments set resf to the empty stream, and
		/// the fallback then works on exp. The CallXOperator symbol yields the empty stream, any
		/// other symbol is returned as is, and a non-symbol raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _=null, resf = null;
			switch(closureid){
				case 1:
					if (((bool) (args == Compound.nil)))
					{
						resf = PairFrame.nil;
						// The head of the empty frame is adjoined to env before the lookup, so
						// Expression resolves through env's own bindings.
						_ = GetExpression(env.adjoin((Frame)resf.getHead()), globals);
					}
					else
					{
						resf = KStream.theEmptyStream;
					}
					break;
				case 0:
					if (((bool) (args == Compound.nil)))
					{
						resf = PairFrame.nil;
						_ = GetEmptyString(env.adjoin((Frame)resf.getHead()), globals);
					}
					else
					{
						resf = KStream.theEmptyStream;
					}
					break;
			}
			if (((bool) (resf == KStream.theEmptyStream)))
			{
				if (((bool) (exp == UpgradeSymbols.CallXOperator)))
				{
					_ = KStream.theEmptyStream;
				}
				else
				{
					if (((bool) (exp is SymbolAtom)))
					{
						_ = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _;
		}


		/// <summary>
		/// The copy keeps closureid but is tied to the given environment and passes null for
		/// globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ExpressionClosure(closureid, env, null);
		}

	}
	/// <summary>
	/// Type constructor built on the RescueExpression functor, typed and bound as VbExpression,
	/// whose instances hold an expression and its type symbol.
	/// </summary>
	[Serializable()]
	public class ModuleLoader : TypeConstructor {
		static public Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return  env.defineVariable(functor, (Flowable) new ModuleLoader(env, globals));
		}

		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
				// GetStr maps to the empty-string case of ExpressionClosure, and ToRes to the case
				// returning the bound Expression.
				env.defineMethod(UpgradeSymbols.GetStr, (Flowable) new ExpressionClosure(0, env, globals));
				env.defineMethod(UpgradeSymbols.ToRes, (Flowable) new ExpressionClosure(1, env, globals));
			}
		}

		/// <summary>
		/// Unlike ControlLoader.match, neither part is type-tested, so any two-part form matches.
		/// For example, (e t) binds Expression to e and TypeSymbol to t. Other lengths give the
		/// empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if (exp.Length() == 2)
			{
				res = res.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp.car));
				exp = exp.cdr;
				res = res.addBinding(new Binding(UpgradeSymbols.TypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return res;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public ModuleLoader(Environment e, Globals g) : base(UpgradeSymbols.RescueExpression)
		{
			env = e;
			globals = g;
			type = UpgradeSymbols.VbExpression;
			// ModuleLoader and StartupSequence both bind themselves under VbExpression in their
			// environment.
			e.defineVariable(UpgradeSymbols.VbExpression, (Flowable) this);
		}
	}
	/// <summary>
	/// Property recognising a VB expression as any of five kinds; smatch yields the incoming frame
	/// once for each kind the expression satisfies.
	/// </summary>
	[Serializable()]
	public class StartupSequence : Property {
		/// <summary>
		/// Builds the alternatives as a chain: the identifier result is interleaved with a promise
		/// for label 3. Call expands that label into call expression, then operation (2), function
		/// (1) and literal (0). The promises keep the later type tests from running until the
		/// stream is forced.
		/// </summary>
		public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame currentFrame = cframe;
			Flowable result = null;
			result = MatchIdentifier(exp, cframe, env, globals);
			Flowable flowTemp546;
			{
				Flowable flowTemp547;
				{
					StartupSequence forzableArg = this;
					int labelArg = 3;
					// The state order exp, frame, env, globals must match the casts in call.
					object[] state = new object[]{exp, currentFrame, env, globals};
					flowTemp547 = (Flowable) new GenericPromise(forzableArg, labelArg, state);
				}
				flowTemp546 = result.interleave(flowTemp547);
			}
			return flowTemp546;;
		}

		/// <summary>
		/// Each Match method is a single type test that returns cframe unchanged on success and the
		/// empty stream on failure; none of them adds bindings.
		/// </summary>
		public Flowable MatchLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((bool) (!((bool) (AMHelper.isType(UpgradeSymbols.VbLiteral, exp, env, globals))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((bool) (!((bool) (AMHelper.isType(UpgradeSymbols.VbFunction, exp, env, globals))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchOperation(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((bool) (!((bool) (AMHelper.isType(UpgradeSymbols.VbOperation, exp, env, globals))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((bool) (!((bool) (AMHelper.isType(UpgradeSymbols.VbCallExpression, exp, env, globals))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchIdentifier(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((bool) (!((bool) (AMHelper.isType(UpgradeSymbols.VbIdentifier, exp, env, globals))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Dispatches the labels carried by the promises: labels 3 to 1 each test one kind and
		/// interleave it with a promise for the next lower label, and label 0 tests literal alone,
		/// ending the chain. Example: a literal fails the four earlier tests, so only label 0
		/// contributes, giving one copy of the frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label){
				case 3:
					{
						Flowable flowTemp548;
						Flowable flowTemp549;
						{
							StartupSequence forzableArg = this;
							int labelArg = 2;
							object[] stateArg = new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])};
							flowTemp549 = (Flowable) new GenericPromise(forzableArg, labelArg, stateArg);
						}
						flowTemp548 = MatchCallExpression(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(flowTemp549);
						result = flowTemp548;
					}
					break;
				case 2:
					{
						Flowable flowTemp550;
						Flowable flowTemp551;
						{
							StartupSequence forzableArg = this;
							int labelArg = 1;
							object[] stateArg = new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])};
							flowTemp551 = (Flowable) new GenericPromise(forzableArg, labelArg, stateArg);
						}
						flowTemp550 = MatchOperation(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(flowTemp551);
						result = flowTemp550;
					}
					break;
				case 1:
					{
						Flowable flowTemp552;
						Flowable flowTemp553;
						{
							StartupSequence forzableArg = this;
							int labelArg = 0;
							object[] stateArg = new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])};
							flowTemp553 = (Flowable) new GenericPromise(forzableArg, labelArg, stateArg);
						}
						flowTemp552 = MatchFunction(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(flowTemp553);
						result = flowTemp552;
					}
					break;
				case 0:
					result = MatchLiteral(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
			}
			return result;
		}

		/// <summary>
		/// Binds this property under VbExpression, the same symbol stored in type.
		/// </summary>
		public StartupSequence(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = UpgradeSymbols.VbExpression;
			env.defineVariable(UpgradeSymbols.VbExpression, (Flowable) this);
		}

		/// <summary>
		/// Matching starts from the empty frame, so a successful match yields a frame with no
		/// bindings.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame f = PairFrame.nil;
			result = MatchAlternatives(exp, f, env, globals);
			return result;
		}

	}
	#pragma warning restore 162
	#pragma warning restore 109
	#pragma warning restore 618
}
