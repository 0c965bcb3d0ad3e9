/*
 * Splits an expression list as the ellipsis variant does: first element to Expr, last to ToType,
 * and those between to FromType as a SegmentAtom. It differs in registering under CastKeyword and
 * in what execbody installs. ExpressionType gets SegmentMapClosure id 0, which returns ToType.
 * ResTo gets id 1, which rebuilds the expression through CastArrowKeyword. MatchListSegments
 * yields at most one frame, paired with a label-0 GenericPromise that call resumes.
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
	public class ListSyntaxConstructor : TypeConstructor
	{
		public ListSyntaxConstructor(Environment e, Globals g) : base(ExpressionSymbols.CastKeyword)
		{
			this.env = e;
			this.globals = g;
			this.type = ExpressionSymbols.RExpression;
			// Makes this instance visible under RExpression in the given environment as soon as it
			// is built.
			e.defineVariable(ExpressionSymbols.RExpression, this);
		}

		public static Flowable DefineListSyntax(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ListSyntaxConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			// The guard stops a repeated execution in an initialized environment from redefining
			// the two methods.
			if (!env.IsInitialized())
			{
				env.defineMethod(ExpressionSymbols.ExpressionType, new SegmentMapClosure(0, env, globals));
				env.defineMethod(ExpressionSymbols.ResTo, new SegmentMapClosure(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(ExpressionSymbols.Expr, exp.car));
				// For (e x), Expr is e and the remaining list is (x).
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchListSegments(exp, exp, frame, env, globals);
		}

		public Flowable MatchListSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable flowable = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			// FromType is bound before the loop so setEnd can grow that segment as exp advances,
			// while frame keeps the earlier state for the promise.
			cframe = cframe.addBinding(new Binding(ExpressionSymbols.FromType, segmentAtom));
			while (exp != Compound.nil)
			{
				// For (x) the first check succeeds at once, binding ToType to x with an empty
				// segment.
				if ((flowable = BindListElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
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
				segmentAtom.setEnd(exp);
			}
			// Only reached with exp nil, which yields the empty stream.
			return BindListElement(exp, cframe, env, globals);
		}

		public Flowable BindListElement(Compound exp, Frame cframe, Environment env, Globals globals)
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
				// Steps past the matched one-element tail to nil, which ends the search.
				result = this.MatchListSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			}
			return result;
		}
	}
}
