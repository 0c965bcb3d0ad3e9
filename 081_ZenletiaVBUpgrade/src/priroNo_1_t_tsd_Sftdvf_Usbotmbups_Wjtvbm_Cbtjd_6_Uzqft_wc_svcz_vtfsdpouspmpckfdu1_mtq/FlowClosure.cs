/*
 * Implements four interpreted procedures as one closure class, chosen by the id given at
 * construction. apply matches the argument list into a frame, adjoins that frame to the captured
 * environment and runs the body for that id. Each matcher returns either a frame or the shared
 * empty stream, which means no match; apply then returns the empty stream for CallXOperator,
 * returns a symbol expression unchanged, or throws. Where several matches are possible, work is
 * deferred through GenericPromise and GenericInternalFunction objects that carry a label and a
 * state array, and call dispatches those labels back into the matching methods. Id 1 builds an id
 * 2 closure at run time and maps it over the argument expressions.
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
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu1_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu1_mtq
{
	/// <summary>
	/// Instances differ only by closureid and the environment passed to the base class, and each
	/// instance is also the target of its own deferred continuations.
	/// </summary>
	[Serializable]
	public class FlowClosure : ClosureAtom
	{
		/// <summary>
		/// Id 3 entry match: accepts exactly one argument and binds it to EventName. For (a) the
		/// frame holds EventName=a, while () or (a b) yield the empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The negated test is true only for a one-element list, whose cdr is nil.
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.EventName, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable RunConditional(Environment env, Globals globals)
		{
			return TestCondition(env, globals);
		}
		public Flowable TestCondition(Environment env, Globals globals)
		{
			// Builds a pair of the current EventName and UserControlEvents values by calling the
			// EPair procedure, keeping only its first solution.
			Sexp pairResult = env.lookupVariable(PredefinedSymbols.EPair).apply(env.lookupVariable(PredefinedSymbols.EventName).crossCons(env.lookupVariable(PredefinedSymbols.UserControlEvents).crossCons(Compound.nil)), null, globals).getHead();
			Flowable arg = null;
			Frame cframe = PairFrame.nil;
			// Only the head frame of the match stream is used.
			if ((arg = MatchArguments(pairResult, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) arg.getHead());
				// Returns the matched Args value unless EqualQuery reports it equal to EmptyName.
				// In that case, and also when nothing matches, the default EventArgsTypeName is
				// returned.
				return env.lookupVariable(PredefinedSymbols.EqualQuery).apply(env.lookupVariable(PredefinedSymbols.ArgsSymbol).crossCons(((Sexp) CachedConstants.EmptyName).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(PredefinedSymbols.ArgsSymbol) : CachedConstants.EventArgsTypeName;
			}
			return CachedConstants.EventArgsTypeName;
		}
		/// <summary>
		/// The pair must have EPair as its functor, and its argument list is then expected to be
		/// (name segment).
		/// </summary>
		public Flowable MatchArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)
			{
				return MatchPairArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool flag3 = exp == Compound.nil;
			if (!flag3)
			{
				// The first element becomes MyEventName, which MatchItemTail later compares each
				// list item against.
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.MyEventName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After the name exactly one element must remain, and MatchSegmentArgument requires it
			// to be a SegmentAtom holding the list to search.
			flag3 = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!flag3)
			{
				return MatchSegmentArgument(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentBody(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the segment left to right for an item that matches. ZeroRule is bound to a
		/// SegmentAtom built from the segment start iseg and the current position, and setEnd moves
		/// that end as exp advances. On a match it therefore covers the items before the matched
		/// one: for items (p q r) with q matching, ZeroRule spans p.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oldcframe = cframe;
			Flowable tmpFlow = null;
			SegmentAtom sAtom = new SegmentAtom(iseg, exp);
			// The binding is added once, and later positions reuse the same atom through setEnd
			// instead of adding a new binding.
			cframe = cframe.addBinding(new Binding(PredefinedSymbols.ZeroRule, (Flowable) sAtom));
			while (exp != Compound.nil)
			{
				if ((tmpFlow = MatchEachExpression(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable stream = tmpFlow;
					FlowClosure closure = this;
					int label = 3;
					// The first match is returned interleaved with a promise (label 3) that
					// resumes the scan at exp.cdr from oldcframe. A later match therefore gets its
					// own new ZeroRule binding instead of the atom mutated here.
					return	stream	.interleave((Forzable) new GenericPromise(closure, label, new object[] { exp, iseg, oldcframe, env, globals }));
				}
				exp = exp.cdr;
				sAtom.setEnd(exp);
			}
			// This is reached only when exp is nil, so it yields the empty stream.
			return MatchEachExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches one item, then for every resulting frame (label 2 in call) binds the items after
		/// it as SecondRule.
		/// </summary>
		public Flowable MatchEachExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable stream = MatchExpressionItems(exp.car, cframe, env, globals);
				FlowClosure closure = this;
				int label = 2;
				return	stream	.flatmap((InternalFunction) new GenericInternalFunction(closure, label, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// SecondRule spans exp to the end of the list; iseg is not used.
			return cframe = cframe.addBinding(new Binding(PredefinedSymbols.SecondRule, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Each list item must have the shape EPair(name, EPair(map, EPair(args, handler))), and
		/// the chain of methods below checks one level each.
		/// </summary>
		public Flowable MatchExpressionItems(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)
			{
				return MatchItemTail(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchItemTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The item is rejected when it is empty or when its first element is not equalp to the
			// MyEventName bound earlier.
			bool flag3 = exp == Compound.nil || !(cframe.getBinding(PredefinedSymbols.MyEventName).firstValue().equalp(exp.car));
			if (!flag3)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			flag3 = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!flag3)
			{
				return MatchSingleItem(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)
			{
				return MatchBoundItems(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchBoundItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool flag3 = exp == Compound.nil;
			if (!flag3)
			{
				// The second level binds its first element as MapName.
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.MapName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			flag3 = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!flag3)
			{
				return MatchFinalItem(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFinalItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)
			{
				return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. They bind ArgsSymbol and HandlerSymbol, and the
			// frame itself is the success value.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.ArgsSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.HandlerSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Id 1 entry match: exactly one argument, which must pass wfeCheckExpression. It produces
		/// frames that bind Functor, RestSymbol and OriginalStructure.
		/// </summary>
		public Flowable ExpandFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				return ExpandExpression(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable arg = null;
			arg = CheckExpressionArgument(exp, cframe, env, globals);
			Flowable stream = arg;
			FlowClosure closure = this;
			int label = 0;
			// Every frame from the check gets the whole expression added as OriginalStructure
			// through label 0 in call.
			return	stream	.flatmap((InternalFunction) new GenericInternalFunction(closure, label, new object[] { exp, env, globals }));
		}
		public Flowable BindPlainItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(PredefinedSymbols.OriginalStructure, (Flowable) exp));
			return cframe;
		}
		public Flowable CheckExpressionArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindHeadArgument((Compound) exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindHeadArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty compound cannot match. Otherwise its head becomes Functor and the remaining
			// arguments are passed on.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.Functor, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// RestSymbol spans the argument list after the functor, up to its end.
			return cframe = cframe.addBinding(new Binding(PredefinedSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Maps a new id 2 closure over Rest with MapSegment, so each argument is evaluated depth
		/// first, and stores the list as NewRest. It then evaluates Functor against the optimized
		/// environment and applies that value to NewRest. For (f a b), a and b are evaluated first,
		/// then f's value is applied to them. forceAllSolutions on both definitions computes every
		/// value before ResultSymbol is read.
		/// </summary>
		public Flowable DefineComposeProcedure(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(PredefinedSymbols.NewRest, env.lookupVariable(PredefinedSymbols.MapSegment).apply(new FlowClosure(2, env, globals).crossCons(env.lookupVariable(PredefinedSymbols.RestSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(PredefinedSymbols.ResultSymbol, env.lookupVariable(PredefinedSymbols.EvalSymbol).apply(env.lookupVariable(PredefinedSymbols.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(PredefinedSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(PredefinedSymbols.ResultSymbol);
		}
		/// <summary>
		/// Id 2 entry match: exactly one argument, bound as XSymbol.
		/// </summary>
		public Flowable BindOneArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.XSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyRemainder(Environment env, Globals globals)
		{
			// Evaluates X with EvalDepthFirst and returns its whole result stream.
			return env.lookupVariable(PredefinedSymbols.EvalDepthFirst).apply(env.lookupVariable(PredefinedSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Id 0 entry match, the same shape as BindOneArgument.
		/// </summary>
		public Flowable BindFirstOnly(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.XSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Evaluates X against the optimized environment, forces every solution into ResultSymbol
		/// and returns that value.
		/// </summary>
		public Flowable DefineOptimizedProcedure(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(PredefinedSymbols.ResultSymbol, env.lookupVariable(PredefinedSymbols.EvalSymbol).apply(env.lookupVariable(PredefinedSymbols.XSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(PredefinedSymbols.ResultSymbol);
		}
		/// <summary>
		/// Resumes deferred work. Label 3 continues a segment scan, label 2 binds the trailing
		/// segment for a matched item, label 1 runs the compose body for one id 1 frame, and label
		/// 0 adds OriginalStructure. state is the object array saved when the continuation was
		/// created, and arg is the frame taken from the stream.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable value = null;
			switch (label)
			{
				case 3:
					// state[0] is the position that matched, so the scan resumes at its cdr.
					value = MatchSegmentTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 2:
					value = BindSegmentList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					// env is the environment inherited from ClosureAtom. The adjoined result is
					// stored in the static InternalFunction.addjoinresult before it is passed on.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					value = DefineComposeProcedure(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					value = BindPlainItem((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return value;
		}
		/// <summary>
		/// Selects which procedure body apply runs; ids 0 to 3 are handled.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored.
		/// </summary>
		public FlowClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable value;
            Flowable cframe;
            value = null;
            cframe = null;
			switch (closureid)
			{
				case 2:
					cframe = BindOneArgument(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						value = ApplyRemainder(env.adjoin((Frame) cframe.getHead()), globals);
					}
					break;
				case 3:
					cframe = BindFirstArgument(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						value = RunConditional(env.adjoin((Frame) cframe.getHead()), globals);
					}
					break;
				case 1:
					cframe = ExpandFirstArgument(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						// Outside CallXOperator only the first matching frame is used. Under
						// CallXOperator every frame is run through label 1, and the results are
						// flattened into one stream.
						if (exp != PredefinedSymbols.CallXOperator)
						{
							value = DefineComposeProcedure(env.adjoin((Frame) cframe.getHead()), globals);
						}
						else
						{
							Flowable stream = cframe;
							FlowClosure closure = this;
							int label = 1;
							value = stream.flatmap((InternalFunction) new GenericInternalFunction(closure, label, new object[] { globals}));
						}
					}
					break;
				case 0:
					cframe = BindFirstOnly(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						value = DefineOptimizedProcedure(env.adjoin((Frame) cframe.getHead()), globals);
					}
					break;
			}
			// When the arguments did not match, a CallXOperator call simply has no solutions, a
			// symbol expression is returned as itself, and any other expression is rejected with
			// OutOfTheLanguageException.
			if (cframe == KStream.theEmptyStream)
			{
				if (exp == PredefinedSymbols.CallXOperator)
				{
					value = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					value = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return value;
		}
		/// <summary>
		/// Returns a closure with the same id bound to another environment. Passing null for
		/// globals has no effect because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FlowClosure(closureid, env, null);
		}
	}
}
