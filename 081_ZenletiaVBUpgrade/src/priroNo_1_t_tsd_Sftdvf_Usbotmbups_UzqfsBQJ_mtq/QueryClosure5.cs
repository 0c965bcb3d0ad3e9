/*
 * Implements a set of compiled closures whose body is chosen by closureid. apply checks the
 * argument count, binds the arguments into a fresh frame, adjoins that frame to the captured
 * environment and calls functions looked up by name there. Case 3 also filters its binding through
 * a predicate stream before expanding it. For that it uses call as the flatmap continuation, with
 * labels 0 and 1 and state passed in an object array. When no binding results, the outcome depends
 * on exp: an empty stream for CallXOperator, exp itself for any other symbol, and an exception
 * otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
	/// <summary>
	/// closureid selects which body apply runs; getcopy keeps it and replaces only the environment.
	/// </summary>
	[Serializable]
	public class QueryClosure5 : ClosureAtom
	{
		public Flowable
			EvaluateArguments(Compound exp, Environment env, Globals globals)
		{
			Frame matchResult = PairFrame.nil;
			// The nil test comes first so that exp.cdr is read only on a non-empty list. Together
			// the two tests accept exactly one argument: (foo) binds X to foo, while () or (foo
			// bar) give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ContinueMatches(BindFrame(exp.car, matchResult, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable
			ContinueMatches(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable ext;
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				ext = null;
			}
			// The predicate runs with X visible through the adjoined match frame, and an empty
			// result means there is no match at all.
			ext = RunQuery(env.adjoin((Frame)matchresult), globals);
			if (ext == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			// A single result acts as a yes/no answer: anything other than FALSE passes the frame
			// through unchanged, and FALSE drops it.
			if (ext.isSingletonStream())
			{
				if (ext != Globals.FALSE)
				{
					ext = matchresult;
				}
				else
				{
					ext = KStream.theEmptyStream;
				}
			}
			else
			{
				// Several results are handled through flatmap: call with label 0 keeps the frame
				// for each non-FALSE element and yields the empty stream for each FALSE one.
				ext = ext.flatmap((InternalFunction) new GenericInternalFunction(this, 0, new object[] { matchresult }));
			}
			return ext;
		}
		public Flowable
			RunQuery(Environment env, Globals globals)
		{
			// Applies the function bound to IsString to the one-element list (X).
			return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals);
		}
		public Flowable
			BindFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp));
			return cframe;
		}
		public Flowable
			ExpandSolutions(Environment env, Globals globals)
		{
			// Evaluates IdType on X, then passes that single result to the function bound to
			// TyperGetDotCompleteName.
			return env.lookupVariable(SymbolCatalog.TyperGetDotCompleteName).apply(env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable
			BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame matchResult = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				matchResult = matchResult.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				return matchResult;
			}
			return KStream.theEmptyStream;
		}
		public Flowable
			ExpandRule(Environment env, Globals globals)
		{
			// X is evaluated by Eval, with the optimized environment as its second argument,
			// before GetDotCompleteName is applied to the result.
			return env.lookupVariable(SymbolCatalog.GetDotCompleteName).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable
			BindSecondArgument(Compound exp, Environment env, Globals globals)
		{
			Frame matchResult = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Unlike the other one-argument binders, this one binds the argument to File,
				// which ResolveQuery reads.
				matchResult = matchResult.addBinding(new Binding(SymbolCatalog.File, exp.car));
				return matchResult;
			}
			return KStream.theEmptyStream;
		}
		public Flowable
			ResolveRelation(Environment env, Globals globals)
		{
			return ResolveQuery(env, globals);
		}
		public Flowable
			ResolveQuery(Environment env, Globals globals)
		{
			// Applies GetHash to the File argument and FileNames2, and keeps only the head of the
			// result.
			Sexp specArgs = env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.File).crossCons(env.lookupVariable(SymbolCatalog.FileNames2).crossCons(Compound.nil)), null, globals).getHead();
			Flowable ext = null;
			// A nil lookup result makes the File argument itself the answer. Otherwise the
			// looked-up value is bound to X and returned through it.
			if ((ext = CheckEmptyArguments(specArgs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ext.getHead());
				return env.lookupVariable(SymbolCatalog.File);
			}
			if ((ext = BindExpression(specArgs, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ext.getHead());
				return env.lookupVariable(SymbolCatalog.SymbolX);
			}
			else
			{
				throw new OutOfTheLanguageException(TyperConstants.MatchCaseKeyword);
			}
		}
		public Flowable
			BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, expr));
			return cframe;
		}
		public Flowable
			CheckEmptyArguments(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable
			BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame matchResult = PairFrame.nil;
			// Length is used here instead of the nil checks because exactly two arguments are
			// required: A gets the first and B the second.
			if (exp.Length() == 2)
			{
				matchResult = matchResult.addBinding(new Binding(SymbolCatalog.SymbolA, exp.car));
				exp = exp.cdr;
				matchResult = matchResult.addBinding(new Binding(SymbolCatalog.SymbolB, exp.car));
				exp = exp.cdr;
				return matchResult;
			}
			return KStream.theEmptyStream;
		}
		public Flowable
			ApplyUnification(Environment env, Globals globals)
		{
			// Evaluates A and B separately in the optimized environment, combines the two values
			// with TypeDotType and passes that result to GetOnlyType.
			return env.lookupVariable(SymbolCatalog.GetOnlyType).apply(env.lookupVariable(SymbolCatalog.TypeDotType).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SymbolA).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SymbolB).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		public int closureid = 0;
		public QueryClosure5(int cid, Environment env, Globals
		 globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable
			call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
			case 1:
				// Label 1 is the flatmap continuation from apply case 3. Each frame from the
				// filtered stream is adjoined and expanded, with globals carried in state[0]. The
				// adjoined environment is also kept in the static addjoinresult field.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				retval = ExpandSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 0:
				// Label 0 is the filter from ContinueMatches, and state[0] holds the match frame
				// that is kept for a non-FALSE answer.
				if (arg != Globals.FALSE)
				{
					retval = (Flowable)state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			}
			return retval;
		}
		public override Flowable
			apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable ext = null;
			switch (closureid)
			{
			case 3:
				ext = EvaluateArguments(args, env, globals);
				if (ext != KStream.theEmptyStream)
				{
					// Outside a CallXOperator call only the head of the binding stream is
					// expanded. Under CallXOperator every frame is expanded and the results are
					// flattened into one stream.
					if (exp != SymbolCatalog.CallXOperator)
					{
						retval = ExpandSolutions(env.adjoin((Frame)ext.getHead()), globals);
					}
					else
					{
						retval = ext.flatmap((InternalFunction) new GenericInternalFunction( this, 1, new object[] { globals }));
					}
				}
				break;
			case 2:
				ext = BindFirstArgument(args, env, globals);
				if (ext != KStream.theEmptyStream)
				{
					retval = ExpandRule(env.adjoin((Frame)ext.getHead()), globals);
				}
				break;
			case 1:
				ext = BindSecondArgument(args, env, globals);
				if (ext != KStream.theEmptyStream)
				{
					retval = ResolveRelation(env.adjoin((Frame)ext.getHead()), globals);
				}
				break;
			case 0:
				ext = BindTwoArguments(args, env, globals);
				if (ext != KStream.theEmptyStream)
				{
					retval = ApplyUnification(env.adjoin((Frame)ext.getHead()), globals);
				}
				break;
			}
			// An empty binding result comes from a wrong argument count or, in case 3, from no
			// surviving match. A symbol exp is then returned unchanged as the value.
			if (ext == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					retval = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
		public override ClosureAtom
			getcopy(Environment env)
		{
			// globals is passed as null because the constructor keeps only cid and env.
			return (ClosureAtom)new QueryClosure5(this.closureid, env, null);
		}
	}
}
