/*
 * Runs one of three query steps, chosen by closureid. With id 1 it takes one expression, checks
 * it, and splits it into a head and an argument segment. It then maps a fresh id-2 closure over
 * those arguments and builds a query from the head, the optimized environment and the mapped
 * results. Id 2 applies the bound Transform to its single argument, and id 0 builds a query
 * straight from its single argument. Each path binds values into a frame, adjoins that frame to
 * the closure's environment and reads the named variables back.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.Closures21 {
	[Serializable]	public class QueryClosure2 : ClosureAtom {
		public int closureid=0;
		public QueryClosure2(int cid, Environment env, Globals globals) : base(env) {
			closureid=cid;
		}
		public Flowable StartQuery(Compound exp, Environment env, Globals globals) {
			Frame cframe=PairFrame.nil;
			// Accepts only a one-element argument list; an empty list or a second element yields
			// the empty stream, which apply treats as a failed match.
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
				return ExpandSolutions(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable flows = null;
			flows=CheckExpression(exp, cframe, env, globals);
			Flowable flows2=flows;
				// Each frame from CheckExpression goes to call with label 0, which adds an
				// Expression binding; the state order (exp, env, globals) must match the casts in
				// call.
				Flowable ___fl_1729356646= flows2.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, env, globals}));
				return ___fl_1729356646;
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe=cframe.addBinding(new Binding(Symbols.Expression, (Flowable)exp));
			return cframe;
		}

		public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The checker's result replaces exp, and null means the expression was rejected.
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null) {
				return BindHead((Compound)exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp==Compound.nil)) {
				// For a list (f a b), Head is bound to f and exp moves on to (a b).
				cframe=cframe.addBinding(new Binding(Symbols.Head, (Flowable)exp.car));
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe=cframe.addBinding(new Binding(Symbols.Arguments, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Runs two steps in order. First, MappedArguments is defined as MapFunction applied to a
		/// new id-2 closure and Arguments, then forced so every solution is computed. Second,
		/// BuildQuery is applied to Head and the optimized environment, and the function it returns
		/// is applied to the mapped arguments. The second step reads MappedArguments, so the order
		/// cannot be swapped.
		/// </summary>
		public Flowable RunQuery(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.MappedArguments, env.lookupVariable(Symbols.MapFunction).apply(new QueryClosure2(2, env, globals).crossCons(env.lookupVariable(Symbols.Arguments).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.BuildQuery).apply(env.lookupVariable(Symbols.Head).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.MappedArguments).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		}

		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe=PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
				cframe=cframe.addBinding(new Binding(Symbols.Argument, (Flowable)exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyRule(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.Transform).apply(env.lookupVariable(Symbols.Argument).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindQueryHead(Compound exp, Environment env, Globals globals) {
			Frame cframe=PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
				cframe=cframe.addBinding(new Binding(Symbols.Argument, (Flowable)exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Works like RunQuery without the mapping step: BuildQuery is applied to Argument and the
		/// optimized environment, and the result is forced and then looked up.
		/// </summary>
		public Flowable RunOptimizedQuery(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.BuildQuery).apply(env.lookupVariable(Symbols.Argument).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		}

		public override  Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result=null;
			Flowable testvar=null;
			bool condvar=false;
			switch (closureid) {
			case 2:
				testvar=BindFirstArgument(args, env, globals);
				condvar=!(testvar==KStream.theEmptyStream);
				if (condvar) {
					// The bound frame is adjoined to the closure's environment so ApplyRule can
					// look up Argument.
					result=ApplyRule(env.adjoin((Frame)testvar.getHead()), globals);
				}
				break;
			case 1:
				testvar=StartQuery(args, env, globals);
				condvar=!(testvar==KStream.theEmptyStream);
				if (condvar) {
					// Unevaluated selects the per-frame mode: rather than running the query on the
					// first frame only, each frame is mapped through call label 1.
					condvar=!(exp==Symbols.Unevaluated);
					if (condvar) {
						result=RunQuery(env.adjoin((Frame)testvar.getHead()), globals);
					} else {
						Flowable flows=testvar;
						Flowable ___fl_1331845992= flows.flatmap(new GenericInternalFunction(this, 1, new object[] {globals}));
						result=___fl_1331845992;
					}
				}
				break;
			case 0:
				testvar=BindQueryHead(args, env, globals);
				condvar=!(testvar==KStream.theEmptyStream);
				if (condvar) {
					result=RunOptimizedQuery(env.adjoin((Frame)testvar.getHead()), globals);
				}
				break;
			}
			// Runs when the argument check failed: an unevaluated call yields no solutions, a
			// symbol is returned as is, and anything else raises OutOfTheLanguageException.
			condvar=!(testvar==KStream.theEmptyStream);
			if (!condvar) {
				condvar=!(exp==Symbols.Unevaluated);
				if (!condvar) {
					result=KStream.theEmptyStream;
				} else {
					condvar=!(exp is SymbolAtom);
					if (!condvar) {
						result=exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		public override  ClosureAtom getcopy(Environment env) {
			// The copy keeps closureid but takes the new environment; the constructor does not
			// store globals.
			return new QueryClosure2(closureid, env, null);
		}
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result=null;
			switch (label) {
			case 1:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result=RunQuery(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 0:
				result=BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return result;
		}
	}
}
