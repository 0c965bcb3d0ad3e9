/*
 * Matches an expression list by binding its first element to Expr, its last to ToType and the
 * elements between, as a SegmentAtom, to FromType. match peels off the first element and hands the
 * rest to MatchSegments, which walks forward until BindSingleElement accepts a one-element tail.
 * The result is interleaved with a GenericPromise that call later resumes. The constructor
 * registers itself under RExpression, and execbody attaches two AppendClosure methods to an
 * uninitialized environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
	[Serializable]
	public class EllipsisSyntaxConstructor : TypeConstructor
	{
		public EllipsisSyntaxConstructor(Environment e, Globals g) : base(ExpressionSymbols.CastExplicitKeyword)
		{
			this.env = e;
			this.globals = g;
			this.type = ExpressionSymbols.RExpression;
			e.defineVariable(ExpressionSymbols.RExpression, this);
		}

		public static Flowable DefineEllipsisSyntax(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new EllipsisSyntaxConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(ExpressionSymbols.ExpressionType, new AppendClosure(0, env, globals));
				env.defineMethod(ExpressionSymbols.ResTo, new AppendClosure(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// For (e a b c), Expr is e and the search runs over (a b c).
				frame = frame.addBinding(new Binding(ExpressionSymbols.Expr, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegments(exp, exp, frame, env, globals);
		}

		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable flowable = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			// The promise gets the frame from before this binding, so a resumed search does not
			// carry a stale FromType.
			cframe = cframe.addBinding(new Binding(ExpressionSymbols.FromType, segmentAtom));
			while (exp != Compound.nil)
			{
				// Only a one-element tail succeeds: for (a b c) the checks fail on (a b c) and (b
				// c), then (c) binds ToType to c while the segment covers (a b).
				if ((flowable = BindSingleElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return flowable.interleave(new GenericPromise(this, 0, new object[]
					{
						exp,
						iseg,
						frame,
						env,
						globals
					}));
				}
				exp = exp.cdr;
				// Moves the end of the same SegmentAtom instance that was bound to FromType above.
				segmentAtom.setEnd(exp);
			}
			// Reached with exp nil, so this yields the empty stream; a list holding only Expr
			// never matches.
			return BindSingleElement(exp, cframe, env, globals);
		}

		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.ToType, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
			case 0:
				// Resumes from the cdr of the tail that matched; that tail had one element, so the
				// cdr is nil and nothing further is produced.
				result = this.MatchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			}
			return result;
		}
	}
}
