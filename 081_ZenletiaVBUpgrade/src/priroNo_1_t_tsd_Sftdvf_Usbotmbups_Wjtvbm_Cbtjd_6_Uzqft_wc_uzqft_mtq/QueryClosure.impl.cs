/*
 * QueryClosure runs one of four behaviours, chosen by closureid in apply. Each first turns the
 * argument list into a frame or the empty stream, then works in the closure environment extended
 * by that frame. Id 1 checks its single argument and binds the head to Functor, the remainder as a
 * segment to Rest, and the unchecked argument to OriginalStructure. RunQuery then maps a new id-2
 * closure over Rest and applies the evaluated Functor to the mapped items. Id 2 evaluates its
 * argument depth-first, id 0 evaluates it against the optimized environment, and id 3 returns
 * ZeroAtom. call serves as the flatmap continuation for labels 0 and 1.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	[Serializable()]
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Ids 0 to 3 are handled; any other value leaves result null.
		/// </summary>
		public int closureid = 0;
		
		public QueryClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// The argument's value is ignored; only a count of exactly one is checked, and the empty
		/// frame is returned.
		/// </summary>
		public Flowable EmptyFrameForArgs(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReturnSuccess(Environment env, Globals globals)
		{
			// env and globals are unused, so any single argument yields ZeroAtom.
			return UpgradeAtoms.ZeroAtom;
		}
		
		public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				Sexp s = exp.car;
				Frame c = a;

				return MatchArgFlatMap(s, c, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Every frame from CheckAndMatch goes to call label 0 with state {exp, env, globals}.
		/// Because CheckAndMatch reassigns only its own parameter, OriginalStructure is bound to
		/// the argument as received, not the checked form.
		/// </summary>
		public Flowable MatchArgFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable s = null;

			s = CheckAndMatch(exp, cframe, env, globals);
			Flowable r1 = s;
			QueryClosure r2 = this;
			int r3 = 0;


			return r1.flatmap(new GenericInternalFunction(r2, r3, new object[] { exp, env, globals }));
		}
		
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalStructure, exp));
			
			return cframe;
		}

		public Flowable CheckAndMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// A null result rejects the expression; otherwise the returned value is treated as a
			// compound list.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindHeadAndRest( (Compound)exp ,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound a = null;

			// Example: for (f a b), Functor is bound to f, and (a b) is passed to BindSegment as
			// both exp and iseg.
			if (exp != Compound.nil)
			{
				Sexp s = exp.car;

				cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor, s));
				exp = exp.cdr;
				a = exp;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return BindSegment(exp, a, cframe, env, globals);
		}

		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			// iseg, env and globals are unused; Rest becomes a SegmentAtom over the remaining list
			// up to Compound.nil, so (f) gives an empty segment.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// NewRest must be defined first because the second step reads it. MapSegment applies a new
		/// id-2 closure over Rest. Eval of Functor in the optimized environment is then applied to
		/// NewRest. Each definition is forced before moving on, and Result is read back as the
		/// answer.
		/// </summary>
		public Flowable RunQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.NewRest, env.lookupVariable(SymbolCatalog.MapSegment).apply(new QueryClosure(2, env, globals).crossCons( env.lookupVariable(SymbolCatalog.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend( Compound.nil), null, globals))).forceAllSolutions();
			
			return env.lookupVariable(SymbolCatalog.Result);
		}
		
		public Flowable BindFirstArg(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				a = a.addBinding(new Binding(SymbolCatalog.X, exp.car));
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyFirstArg(Environment env, Globals globals)
		{
			// X holds the single argument bound by BindFirstArg; EvalDepthFirst is applied to it.
			return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				a = a.addBinding(new Binding(SymbolCatalog.X, exp.car));
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Eval is applied to X and the optimized environment; the value is forced, stored as
		/// Result and read back.
		/// </summary>
		public Flowable RunOptimized(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.X).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The constructor does not use globals, so null is passed; the copy keeps closureid
			// with the new environment.
			return new QueryClosure(closureid, env, null);
		}
		
		public override Flowable call (int label, Object[]state, Sexp arg) {
			switch(label) {
			// Label 0, used by MatchArgFlatMap, adds the OriginalStructure binding to each frame.
			case 0: return BindExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			// Label 1 extends env with each frame's head, stores it in the static
			// InternalFunction.addjoinresult, then runs RunQuery.
			case 1: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); return RunQuery(InternalFunction.addjoinresult,(Globals)state[0]);
			}
			return null;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable resultj = null;

			switch (closureid)
			{
				case 0:
				resultj = BindSingleArg(args,env,globals);
				if (resultj != KStream.theEmptyStream) {
					result = RunOptimized(env.adjoin((Frame)resultj.getHead()),globals);
				}
				break;
				case 1:
				resultj = MatchSingleArg(args,env,globals);
				if (resultj != KStream.theEmptyStream) {
					// The direct path uses only the first frame; the Callxoperator path runs
					// RunQuery through label 1 for every frame.
					if (exp != SymbolCatalog.Callxoperator) {
						result = RunQuery(env.adjoin((Frame)resultj.getHead()),globals);
					} else {
						Flowable rs1 = resultj;
						QueryClosure r2 = this;
						int r3 = 1;


						result = rs1.flatmap(new GenericInternalFunction(r2,r3,new object[] { globals }));
					}
				}
				break;
				case 2:
				resultj = BindFirstArg(args,env,globals);
				if (resultj != KStream.theEmptyStream) {
					result = ApplyFirstArg(env.adjoin((Frame)resultj.getHead()),globals);
				}
				break;
				case 3:
				resultj = EmptyFrameForArgs(args,env,globals);
				if (resultj != KStream.theEmptyStream) {
					result = ReturnSuccess(env.adjoin((Frame)resultj.getHead()),globals);
				}
				break;
			}
			// On a failed match, Callxoperator gets the empty stream, a symbol is returned
			// unchanged, and anything else throws OutOfTheLanguageException.
			if (resultj == KStream.theEmptyStream) {
			if (exp == SymbolCatalog.Callxoperator) {
				result = KStream.theEmptyStream;
			} else if (exp is SymbolAtom) {
				result = exp;
			} else {
				throw new OutOfTheLanguageException(exp);
			}
			}
			return result;
		}
	}
}
