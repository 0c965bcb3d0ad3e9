/*
 * Implements two rule objects for an evaluator over lists, streams of binding frames and
 * environments. ValueStream is one closure type whose closureid picks one of four rules in apply.
 * Each rule matches the argument list into a frame, adjoins that frame to the closure's
 * environment, and reads the bound variables from it to build a result. The structure rule uses
 * the other rules: it maps a depth-first closure (id 2) over the argument segment, then applies
 * the evaluated functor to the new segment. StartupGoal is a property that registers itself in its
 * environment and matches one fixed nested pattern.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_EfgbvmuQspqfsuzSvmft_mtq
{
	/// <summary>
	/// A closure whose behaviour is chosen by closureid. Each rule pairs a Match method, which
	/// yields a frame or the empty stream, with a method that computes a value in the environment
	/// extended by that frame.
	/// </summary>
	[Serializable]
	public class ValueStream : ClosureAtom
	{
		#region dispatchers
		/// <summary>
		/// Continuation entry point for GenericInternalFunction. Label 0 comes from MatchStructure
		/// with state {exp, env, globals}. Label 1 comes from apply case 1 with state {globals}.
		/// Any other label returns null.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg) 
		{
			Flowable retvalue = null;
			switch (label)
			{
			case 1:
					// Each frame yielded by the match stream is adjoined to the closure's own
					// environment, so EvalFunctorOverMappedRest can look up the Functor and Rest
					// bindings.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retvalue = EvalFunctorOverMappedRest(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					// state[0] is the argument before the well-formedness check, so
					// OriginalStructure holds the untransformed expression.
					retvalue = BindOriginalStructure((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return retvalue;
		}
		#endregion
		#region clausescode
		/// <summary>
		/// Needs exactly two arguments. For (a b), UpgradedExpr is bound to a and Code to b. A list
		/// of one or three arguments gives the empty stream.
		/// </summary>
		public Flowable MatchUpgradedExprAndCode(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding (RuleSymbols.UpgradedExprSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding (RuleSymbols.CodeSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable ReturnCode(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.CodeSymbol);
		}
		public Flowable MatchSingleStructure(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// This test passes only for a one-element list: it must be non-nil and its cdr must be
			// nil.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchStructure(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matched = null;
			matched = MatchWellFormedStructure(exp, cframe, env, globals);
			// Each frame produced by the functor match is extended with the OriginalStructure
			// binding through call label 0.
			return matched.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction (this, 0, new object[]{exp,env,globals}));
		}
		public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding (RuleSymbols.OriginalStructureSymbol, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// wfeCheckExpression may return a rewritten expression, which replaces exp in this method
		/// only. A null return means the match fails.
		/// </summary>
		public Flowable MatchWellFormedStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchFunctor((Compound)exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the head of the list as Functor and passes the remaining arguments on as the rest
		/// segment. An empty list fails.
		/// </summary>
		public Flowable MatchFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding (RuleSymbols.FunctorSymbol, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);;
		}
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The arguments after the functor are wrapped as a SegmentAtom ending at nil and bound
			// to Rest.
			return cframe = cframe.addBinding(new Binding (RuleSymbols.RestSymbol, (Flowable)new SegmentAtom ((Compound)exp, Compound.nil)));
		}
		/// <summary>
		/// Two steps, each stored in the environment and fully forced before it is read. First,
		/// MapSegment applies a depth-first closure (id 2), built over this same environment, to
		/// each element of Rest and gives NewRest. Second, Eval applied to Functor and the
		/// optimized environment gives a function, which is then applied to NewRest spread through
		/// crossAppend. The value is stored as Result.
		/// </summary>
		public Flowable EvalFunctorOverMappedRest(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(RuleSymbols.NewRestSymbol, env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new ValueStream(2, env, globals).crossCons(env.lookupVariable(RuleSymbols.RestSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(RuleSymbols.NewRestSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.ResultSymbol);
		}
		/// <summary>
		/// Same one-argument check as MatchSingleStructure. The only argument is bound to X.
		/// </summary>
		public Flowable MatchDepthFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding (RuleSymbols.XSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Sends X to whatever EvalDepthFirst is bound to. This is the step that
		/// EvalFunctorOverMappedRest maps over each argument.
		/// </summary>
		public Flowable EvalDepthFirstArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable MatchEvalArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding (RuleSymbols.XSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Evaluates X with Eval in the optimized current environment. The result is stored and
		/// forced before it is read back.
		/// </summary>
		public Flowable EvalArgumentInCurrentEnvironment(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.ResultSymbol);
		}
		#endregion
		#region constructor
		/// <summary>
		/// globals is not stored here. The closure keeps only the environment passed to the base
		/// class.
		/// </summary>
		public ValueStream(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}
		#endregion

		/// <summary>
		/// Picks the rule used by apply: 0 evaluates an argument, 1 evaluates a structure, 2
		/// evaluates depth-first, and 3 returns Code.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// exp acts as an operator marker. When a match fails, it decides between returning the
		/// empty stream, returning the symbol itself, or throwing.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retvalue = null;
			Flowable result = null;
			switch (closureid)
			{
				case 2:
					result = MatchDepthFirstArgument(args, env, globals);
					if (!(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						retvalue = EvalDepthFirstArgument(env.adjoin((Frame)result.getHead()), globals);
					}
					break;
				case 3:
					result = MatchUpgradedExprAndCode(args, env, globals);
					if (!(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						retvalue = ReturnCode(env.adjoin((Frame)result.getHead()), globals);
					}
					break;
				case 1:
					result = MatchSingleStructure(args, env, globals);
					if (!(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Without CallXOperatorSymbol, only the first matched frame is evaluated.
						// With it, flatmap evaluates every frame in the stream through call label
						// 1.
						if (!(exp == RuleSymbols.CallXOperatorSymbol))
						{
							retvalue = EvalFunctorOverMappedRest(env.adjoin((Frame)result.getHead()), globals);
						}
						else
						{
							retvalue = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction (this, 1, new object[]{globals}));
						}
					}
					break;
				case 0:
					result = MatchEvalArgument(args, env, globals);
					if (!(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						retvalue = EvalArgumentInCurrentEnvironment(env.adjoin((Frame)result.getHead()), globals);
					}
					break;
			}
			// Only the fixed theEmptyStream instance counts as a failed match. An unlisted
			// closureid leaves result null, so this block is skipped and null is returned.
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == RuleSymbols.CallXOperatorSymbol)
				{
					retvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A failed match with a plain symbol operator returns that symbol unchanged.
					retvalue = exp;
				}
				else
				{
					// Any other operator that fails to match is reported as outside the language.
					throw new OutOfTheLanguageException (exp);
				}
			}
			return retvalue;
		}
		/// <summary>
		/// The copy keeps the rule id but binds the new environment. Globals is passed as null,
		/// which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ValueStream(closureid, env, (Globals)null);
		}
	}
	/// <summary>
	/// Matches (DotKey (IdKey name) x): exactly two arguments, where the first is an IdKey with a
	/// single argument equal to QualifiedReflectionHelperTypeName. Success yields a frame with no
	/// bindings.
	/// </summary>
	[Serializable]
	public class StartupGoal : Property
	{
		#region dispatchers
		/// <summary>
		/// Label 0 resumes after the IdKey match with the arguments that follow it.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg) 
		{
			Flowable retvalue = null;
			switch (label)
			{
				case 0:
					retvalue = MatchLastArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return retvalue;
		}
		#endregion
		#region clausescode
		public Flowable MatchDotKey(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKeySymbol)) != null)
			{
				return MatchDotKeyArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchDotKeyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The first DotKey argument must match IdKey. Each resulting frame is then checked
				// against the remaining arguments.
				return MatchIdKey(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction (this, 0, new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when exactly one argument remains. Nothing is bound, and the incoming
		/// frame is returned as is.
		/// </summary>
		public Flowable MatchLastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchIdKey(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeySymbol)) != null)
			{
				return MatchIdKeyArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchIdKeyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Fails unless the list has exactly one element and that element is equalp to the
			// qualified type name.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(RuleStrings.QualifiedReflectionHelperTypeName)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region constructor
		/// <summary>
		/// Building the object defines ReflectionHelperFunctorRefSymbol in the given environment as
		/// this object, so constructing it registers it.
		/// </summary>
		public StartupGoal(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = RuleSymbols.ReflectionHelperFunctorRefSymbol;
			this.env.defineVariable(RuleSymbols.ReflectionHelperFunctorRefSymbol, (Flowable)this);
		}
		#endregion

		/// <summary>
		/// Every match starts from an empty frame. The result is either that frame or the empty
		/// stream.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable retvalue = null;
			Frame cframe = PairFrame.nil;
			retvalue = MatchDotKey(exp, cframe, env, globals);
			return retvalue;
		}
	}
}
