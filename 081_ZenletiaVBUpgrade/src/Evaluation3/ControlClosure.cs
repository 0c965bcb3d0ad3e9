/*
 * Defines an object type constructor whose body installs eight closures as methods of an
 * environment and resets its flag and type variables. Four of those methods are ControlClosure
 * instances that share one class and differ only by an integer id. Ids 0 to 2 accept exactly one
 * argument, bind it to Value in a fresh frame, and copy it into IsRefParam, IsOutParam or
 * InsideCall. Id 3 accepts no arguments and builds a dotted string from Ident and the
 * with-expression stack.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Evaluation3
{
[Serializable]
	public class ControlClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the behaviour in apply: 0 sets IsRefParam, 1 sets IsOutParam, 2 sets InsideCall,
		/// 3 builds the string; ids outside 0 to 3 match no case and leave bindings null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not used here; only the id and the captured environment are
		/// kept.
		/// </summary>
		public ControlClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rs = null;
			Flowable bindings = null;
			bool condition;
			switch(closureid)
			{
			case 3:
				// Id 3 succeeds only with an empty argument list; any argument makes it fall
				// through to the failure handling below.
				condition = !(args == Compound.nil);
				if (!condition)
				{
					bindings = PairFrame.nil;
					rs = RunLoop(env.adjoin((Frame)bindings.getHead()), globals);
				}
				else
				{
					bindings = KStream.theEmptyStream;
				}
				break;
			case 2:
				bindings = (Flowable)MakeValueFrame(args, env, globals);
				condition = (bindings == KStream.theEmptyStream);
				if (!condition)
				{
					rs = (Flowable)StoreValueResult(env.adjoin((Frame)bindings.getHead()), globals);
				}
				break;
			case 1:
				bindings = (Flowable)MakeTestFrame(args, env, globals);
				condition = (bindings == KStream.theEmptyStream);
				if (!condition)
				{
					rs = (Flowable)StoreTestResult(env.adjoin((Frame)bindings.getHead()), globals);
				}
				break;
			case 0:
				bindings = (Flowable)MakeBodyFrame(args, env, globals);
				condition = (bindings == KStream.theEmptyStream);
				if (!condition)
				{
					rs = (Flowable)StoreBodyResult(env.adjoin((Frame)bindings.getHead()), globals);
				}
				break;
			}
			// A failed match is handled here: CallXOperator yields the empty stream, any other
			// symbol is returned unchanged, and anything else throws.
			condition = !(bindings == KStream.theEmptyStream);
			if (!condition)
			{
				condition = !(exp == WellKnownSymbols.CallXOperator);
				if (!condition)
				{
					rs = KStream.theEmptyStream;
				}
				else
				{
					condition = !(exp is SymbolAtom);
					if (!condition)
					{
						rs = (Flowable)exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return rs;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps the id so the copy behaves the same against the new environment.
			return new ControlClosure(closureid, env, null);
		}
		/// <summary>
		/// If IsEmptySegment on WithExpressionStack returns FALSE, the result is the formatted top
		/// of the stack, DotSeparator and formatted Ident, e.g. "obj", separator, "Name"; otherwise
		/// it is DotSeparator followed by formatted Ident.
		/// </summary>
		public Flowable RunLoop(Environment env, Globals globals)
		{
			return (Flowable)((object)env.lookupVariable(WellKnownSymbols.IsEmptySegment).apply(env.lookupVariable(WellKnownSymbols.WithExpressionStack).crossCons(Compound.nil), (Flowable)null, globals).getHead() == (object)Globals.FALSE ? env.lookupVariable(WellKnownSymbols.StringAppend).apply(MUtils.the_sexecuting(WellKnownSymbols.GetExpr,env.lookupVariable(WellKnownSymbols.FormatExpression)).apply(env.lookupVariable(WellKnownSymbols.GetFirstElementFromWithExpressionStack).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(((Sexp)VbNameTable.DotSeparator).crossCons(MUtils.the_sexecuting(WellKnownSymbols.GetExpr,env.lookupVariable(WellKnownSymbols.FormatExpression)).apply(env.lookupVariable(WellKnownSymbols.Ident).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals) : env.lookupVariable(WellKnownSymbols.StringAppend).apply(((Sexp)VbNameTable.DotSeparator).crossCons(MUtils.the_sexecuting(WellKnownSymbols.GetExpr,env.lookupVariable(WellKnownSymbols.FormatExpression)).apply(env.lookupVariable(WellKnownSymbols.Ident).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals) );
		}
		/// <summary>
		/// Matches only a one-element list: (x) binds Value to x, while () or (x y) return the
		/// empty stream so apply takes its failure path.
		/// </summary>
		public Flowable MakeValueFrame(Compound exp, Environment env, Globals globals)
		{
			
			Frame rsBindings = PairFrame.nil;
			
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				rsBindings = rsBindings.addBinding(new Binding(WellKnownSymbols.Value, exp.car));
				return rsBindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs in the environment adjoined with the frame from MakeValueFrame, so Value is the
		/// caller's single argument.
		/// </summary>
		public Flowable StoreValueResult(Environment env, Globals globals)
		{
			return (Flowable)env.setVariable(WellKnownSymbols.InsideCall, env.lookupVariable(WellKnownSymbols.Value));
		}
		public Flowable MakeTestFrame(Compound exp, Environment env, Globals globals)
		{
			
			Frame rsBindings = PairFrame.nil;
			
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				rsBindings = rsBindings.addBinding(new Binding(WellKnownSymbols.Value, exp.car));
				return rsBindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Copies the matched argument into IsOutParam for the id 1 closure.
		/// </summary>
		public Flowable StoreTestResult(Environment env, Globals globals)
		{
			return (Flowable)env.setVariable(WellKnownSymbols.IsOutParam, env.lookupVariable(WellKnownSymbols.Value));
		}
		public Flowable MakeBodyFrame(Compound exp, Environment env, Globals globals)
		{
			
			Frame rsBindings = PairFrame.nil;
			
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				rsBindings = rsBindings.addBinding(new Binding(WellKnownSymbols.Value, exp.car));
				return rsBindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Copies the matched argument into IsRefParam for the id 0 closure.
		/// </summary>
		public Flowable StoreBodyResult(Environment env, Globals globals)
		{
			return (Flowable)env.setVariable(WellKnownSymbols.IsRefParam, env.lookupVariable(WellKnownSymbols.Value));
		}
	}

	[Serializable]
	public class ObjectTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// Defines a new constructor under functor; the constructor also defines itself under
		/// VbIdentifier in the same environment.
		/// </summary>
		public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			return (Flowable)env.defineVariable(functor, (Flowable)new ObjectTypeConstructor(env, globals));
		}
		/// <summary>
		/// The base receives AmpDotWith, while type is set to VbIdentifier.
		/// </summary>
		public ObjectTypeConstructor(Environment e, Globals g) : base(WellKnownSymbols.AmpDotWith)
		{
			env = e;
			globals = g;
			type = WellKnownSymbols.VbIdentifier;
			e.defineVariable(WellKnownSymbols.VbIdentifier, this);
		}
		public override void execbody(Environment env, Globals globals)
		{
			// Methods are installed only on the first run for an environment, so repeated runs do
			// not redefine them.
			if (!env.IsInitialized())
			{
				env.defineMethod(WellKnownSymbols.SetIsRefParam, (Flowable)new ControlClosure(0, env, globals));
				env.defineMethod(WellKnownSymbols.SetIsOutParam, (Flowable)new ControlClosure(1, env, globals));
				env.defineMethod(WellKnownSymbols.SetInsideCall, (Flowable)new ControlClosure(2, env, globals));
				env.defineMethod(WellKnownSymbols.GetStr, (Flowable)new ControlClosure(3, env, globals));
				env.defineMethod(WellKnownSymbols.SetType, (Flowable)new TypeClosure(0, env, globals));
				env.defineMethod(WellKnownSymbols.CloneToDot, (Flowable)new TypeClosure(1, env, globals));
				env.defineMethod(WellKnownSymbols.GetType, (Flowable)new TypeClosure(2, env, globals));
				env.defineMethod(WellKnownSymbols.ToRes, (Flowable)new TypeClosure(3, env, globals));
			}
			// These defaults are set on every run, so each run clears the three flags to FALSE and
			// resets TypeSymbol even when the methods already exist.
			env.defineVariable(WellKnownSymbols.IsRefParam, Globals.FALSE);
			env.defineVariable(WellKnownSymbols.IsOutParam, Globals.FALSE);
			env.defineVariable(WellKnownSymbols.InsideCall, Globals.FALSE);
			env.defineVariable(WellKnownSymbols.TypeSymbol, VbNameTable.MinusOneValue);
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to Ident, the value RunLoop formats; any other
		/// arity returns the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			
			Frame rsBindings = PairFrame.nil;
			
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				rsBindings = rsBindings.addBinding(new Binding(WellKnownSymbols.Ident, exp.car));
				return rsBindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}

}
