/*
 * Implements four built-in query procedures in one closure class, with closureid choosing which
 * one apply runs. Each procedure first matches its argument list into a new binding frame, or
 * yields the empty stream when the shape does not fit. The frame is then adjoined to the closure's
 * environment and the body runs there. Matching chains use Flowable.flatmap with
 * GenericInternalFunction continuations, which re-enter through call with a numeric label and a
 * state array. When exp is Callxoperator, bodies for procedures 2 and 1 are deferred through
 * flatmap instead of running on the head frame directly.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
namespace Zenletia.VBUpgrade.PatternMatching4
{
	[Serializable()]

	public class QueryClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the body in apply: 3 returns the sole argument, 2 updates ConstDecl and applies
		/// GetConstDecl, 1 updates Decls, and 0 sets Modifier; any other value makes apply return
		/// null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is ignored; only env reaches the base closure.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{

			Frame cframe129072 = (Frame) PairFrame.nil;
			// True only for exactly one argument: (a) binds Code to a, while () or (a b) yields
			// the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe129072 = cframe129072.addBinding(new Binding(SymbolCatalog.Code, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe129072;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable LookupBoundVariable(Environment env, Globals globals)
		{

			// Resolves to the sole argument because apply calls this with env adjoined with the
			// frame from BindFirstArgument.
			return env.lookupVariable(SymbolCatalog.Code);
		}

		public Flowable ExpandCombinations(Compound exp, Environment env, Globals globals)
		{

			Frame cframe129054 = (Frame) PairFrame.nil;
			// The first argument is matched through EvaluateThenContinue; each resulting frame
			// continues under label 2 with the remaining arguments, env and globals.
			if (exp != Compound.nil)
			{
				Flowable segs129055 = this.EvaluateThenContinue(exp.car, cframe129054, env, globals);
				QueryClosure closure129046 = this;
				int closid129056 = 2;
				return segs129055.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure129046, closid129056, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			return this.BindSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			// S2 receives the arguments after the first; for a call (x y z), S2 holds the segment
			// (y z).
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable EvaluateThenContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			Flowable segs129061 = null;
			segs129061 = this.MatchFunctorExpression(exp, cframe, env, globals);
			Flowable segfs129062 = segs129061;
			QueryClosure closure129046 = this;
			int closid129066 = 1;
			// Label 1 adds an Expr binding for the whole first argument to each frame the functor
			// match produced.
			return segfs129062.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure129046, closid129066, new object[]{exp, env, globals}));
		}

		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}

		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// exp is reassigned to the helper's result; when it is non-null, it is cast to
			// Compound and its cdr (the part after the functor) becomes S0, otherwise the whole
			// chain ends empty.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CcConstKeyword)) != null)
			{
				return this.BindRestSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			return this.BindRestSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Flowable BindRestSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable SolveAndCollect(Environment env, Globals globals)
		{

			// ConstDecl is rebuilt by applying the Segment procedure to a list built from the
			// current ConstDecl and Expr, and the result returned by setVariable is forced with
			// forceAllSolutions before the next line runs.
			env.setVariable(SymbolCatalog.ConstDecl, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ConstDecl).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// GetConstDecl is applied to the S2 elements, and its result becomes the procedure's
			// result.
			return env.lookupVariable(SymbolCatalog.GetConstDecl).apply(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil), null, globals);
		}

		public Flowable StartSegmentMatch(Compound exp, Environment env, Globals globals)
		{

			Frame cframe129049 = (Frame) PairFrame.nil;
			return this.BindTailSegment(exp, exp, cframe129049, env, globals);
		}

		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			// Binds the entire argument list without any check, so procedure 1 matches any arity,
			// including none, and never reaches the fallback in apply.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Decl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable AppendResults(Environment env, Globals globals)
		{

			// Decls is replaced by the Segment procedure applied to a list built from Decls and
			// the Decl elements; setVariable's result is returned.
			return env.setVariable(SymbolCatalog.Decls, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Decls).crossCons(env.lookupVariable(SymbolCatalog.Decl).crossAppend(Compound.nil)), null, globals));
		}

		public Flowable BindFirstElement(Compound exp, Environment env, Globals globals)
		{

			Frame cframe129044 = (Frame) PairFrame.nil;
			// Applies the same single-argument rule as BindFirstArgument.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe129044 = cframe129044.addBinding(new Binding(SymbolCatalog.NewMod, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe129044;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable StoreFirstElement(Environment env, Globals globals)
		{

			return env.setVariable(SymbolCatalog.Modifier, env.lookupVariable(SymbolCatalog.NewMod));
		}

		/// <summary>
		/// Labels 1 and 2 receive a single frame as arg; labels 0 and 3 receive a stream, adjoin
		/// its head frame to env, store that environment in InternalFunction.addjoinresult and run
		/// the body there. State holds {exp, env, globals} for 1, {rest, env, globals} for 2 and
		/// {globals} for 0 and 3. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{

			Flowable RSResult = null;
			switch (label)
			{
				case 3 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					RSResult = this.SolveAndCollect(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2 :
					RSResult = this.BindSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1 :
					RSResult = this.BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					RSResult = this.AppendResults(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return RSResult;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Flowable RSResult = null;
			Flowable argsEval = null;
			switch (closureid)
			{
				case 3 :
					argsEval = this.BindFirstArgument(args, env, globals);
					// Reference comparison against the shared empty-stream instance marks a failed
					// match.
					if (!(argsEval == KStream.theEmptyStream))
					{
						RSResult = this.LookupBoundVariable(env.adjoin((Frame) argsEval.getHead()), globals);
					}
					break;
				case 2 :
					argsEval = this.ExpandCombinations(args, env, globals);
					if (!(argsEval == KStream.theEmptyStream))
					{
						if (!(exp == SymbolCatalog.Callxoperator))
						{
							RSResult = this.SolveAndCollect(env.adjoin((Frame) argsEval.getHead()), globals);
						}
						else
						{
							Flowable readfunargs129047 = argsEval;
							QueryClosure closure129046 = this;
							int closid129058 = 3;
							RSResult = readfunargs129047.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure129046, closid129058, new object[]{globals}));
						}
					}
					break;
				case 1 :
					argsEval = this.StartSegmentMatch(args, env, globals);
					if (!(argsEval == KStream.theEmptyStream))
					{
						if (!(exp == SymbolCatalog.Callxoperator))
						{
							RSResult = this.AppendResults(env.adjoin((Frame) argsEval.getHead()), globals);
						}
						else
						{
							Flowable readfunargs129047 = argsEval;
							QueryClosure closure129046 = this;
							int closid129052 = 0;
							RSResult = readfunargs129047.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure129046, closid129052, new object[]{globals}));
						}
					}
					break;
				case 0 :
					argsEval = this.BindFirstElement(args, env, globals);
					if (!(argsEval == KStream.theEmptyStream))
					{
						RSResult = this.StoreFirstElement(env.adjoin((Frame) argsEval.getHead()), globals);
					}
					break;
			}
			// Fallback for a failed match: under Callxoperator the result is the empty stream, a
			// SymbolAtom exp is returned unchanged, and anything else throws
			// OutOfTheLanguageException.
			if (argsEval == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					RSResult = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					RSResult = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return RSResult;
		}

		/// <summary>
		/// The copy keeps closureid but binds to the given env; null globals is harmless because
		/// the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}
}
