/*
 * Matches a list whose head passes an RType or RExpression type test and whose second element
 * passes the Param functor check. It binds the head to Exp, the arguments of that second element
 * to Params, and the remaining elements to Assignments. Each matching stage returns frames and
 * flatmaps or interleaves the next stage. It does this through GenericInternalFunction or
 * GenericPromise objects, whose numeric labels call dispatches back into this class.
 * ConsAppendClosure provides the installed methods; its closure 1 rebuilds a value from the three
 * bindings through NewArrow.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq;
using System;
using System.Dynamic;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
	[Serializable]
	public class PatternMatcher: TypeConstructor
	{
		public static Flowable DefinePatternMatcher(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PatternMatcher(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ExpressionType, new ConsAppendClosure(0, env, globals));
				env.defineMethod(ParserSymbols.ResTo, new ConsAppendClosure(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// Nil gives no match. Otherwise the head is matched first, and each resulting
				// frame goes through label 3 to MatchTail with the rest of the list. For (x (P a
				// b) c d), MatchFirst binds Exp to x and MatchTail receives ((P a b) c d).
				return MatchFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A one-element list arrives here as nil and fails, so a match needs at least two
			// elements.
			if (exp != Compound.nil)
			{
				return MatchElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Whatever follows the second element, possibly nil, becomes the Assignments segment.
			// With (c d) left, Assignments binds to c d.
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Assignments, (SegmentAtom)new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is replaced by the result of the check, and that result's cdr becomes the Params
			// segment. A null result rejects the frame. If the check returns (P a b), Params binds
			// to a b.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.Param)) != null)
			{
				return MatchRemainder(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRemainder(exp, exp, cframe, env, globals);
		}

		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Params, (SegmentAtom)new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable _ = null;
			_ = MatchHead(exp, cframe, env, globals);
			// Label 1 binds the head to Exp in each frame that the type tests let through.
			return _.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));
		}

		public Flowable BindSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Exp, exp));
			return cframe;
		}

		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable __ = null;
			__ = CheckOtherType(exp, cframe, env, globals);
			// Both type tests start from the same frame, and their results are interleaved. A head
			// that is both RType and RExpression therefore yields two frames and two matches. The
			// RExpression test is deferred behind a GenericPromise with label 0.
			return __.interleave(new GenericPromise(this, 0, exp, cframe1, env, globals));
		}

		public Flowable CheckRecordType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(ParserSymbols.RExpression, exp, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable CheckOtherType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(ParserSymbols.RType, exp, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Labels 1 to 3 take the frame from arg, with state holding expression, env and globals.
		/// Label 0 comes from the promise in MatchHead: it carries its frame in state as the second
		/// entry and ignores arg. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable __ = null;
			switch(label)
			{
				case 3:
					__ = MatchTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					__ = MatchSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					__ = BindSingle((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					__ = CheckRecordType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			return __;
		}

		public PatternMatcher(Environment e, Globals g): base(ParserSymbols.New)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RObjectExpression;
			e.defineVariable(ParserSymbols.RObjectExpression, this);
		}
	}

	[Serializable]
	public class ConsAppendClosure: ClosureAtom
	{
		public int closureid = 0;
		public ConsAppendClosure(int cid, Environment env, Globals globals): base(env)
		{ closureid = cid;}

		public Flowable BuildConsAppend(Environment env, Globals globals)
		{
			// Reads Exp, Params and Assignments, which PatternMatcher.match binds, and also Param.
			// Param is applied to the Params segment. That result is crossCons'd onto the
			// Assignments segment, Exp is crossCons'd in front, and NewArrow is applied to the
			// whole.
			return env.lookupVariable(ParserSymbols.NewArrow).apply(env.lookupVariable(ParserSymbols.Exp).crossCons(env.lookupVariable(ParserSymbols.Param).apply(env.lookupVariable(ParserSymbols.Params).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.Assignments).crossAppend(Compound.nil))), null, globals);
		}

		public Flowable CallWithNoArgs(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.ObjectType).apply(Compound.nil, null, globals);
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable __ = null;
			Flowable __1 = null;
			switch(closureid)
			{
				case 1:
					if (args == Compound.nil)
					{
						__1 = PairFrame.nil;
						__ = BuildConsAppend(env.adjoin((Frame)(object)__1.getHead()), globals);
					}
					else
						__1 = KStream.theEmptyStream;
					break;
				case 0:
					if (args == Compound.nil)
					{
						__1 = PairFrame.nil;
						__ = CallWithNoArgs(env.adjoin((Frame)(object)__1.getHead()), globals);
					}
					else
						__1 = KStream.theEmptyStream;
					break;
			}
			// Any arguments reject the call, and the exp argument then decides the result: an
			// empty stream for CallXOperator, the symbol itself for other symbols, and an
			// exception otherwise.
			if (__1 == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
					__ = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					__ = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return __;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new ConsAppendClosure(closureid, env, null);
		}
	}
}
