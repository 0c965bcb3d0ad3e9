/*
 * Matches an expression that is a VbPropKeyword form and lazily enumerates every split of its
 * argument list around one qualifying element, returning a stream of binding frames. MatchSegments
 * walks the list, binding S1 to the skipped prefix. MatchElements tests each candidate, which must
 * be a NewKeyword form whose first argument is a TypeAmpersand form holding only
 * SystemDrawingFontName. A match binds S2 to the NewKeyword form's remaining arguments and
 * SymbolS3 to the outer list's tail. Continuations re-enter through call by label: 0 binds S2, 1
 * binds SymbolS3, and 2 resumes the scan one element later.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.Evaluation5
{
	using Env = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;
	[global::System.Serializable]
	public class SegmentListProperty : Property
	{
		public Flowable MatchIfFunctor(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			// A non-VbPropKeyword expression yields the empty stream, which means no match;
			// otherwise only the arguments after the functor are matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null)
			{
				return MatchFromList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFromList(Compound exp, Frame cframe, Env env, Globals globals)
		{
			return MatchSegments(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Env env, Globals globals)
		{
			// The caller's frame is kept so the deferred retry starts without this attempt's S1
			// binding and binds a fresh S1.
			Frame cframe_ = cframe;
			Flowable result0 = null;
			// S1 spans from iseg up to exp, so it is empty at first. For (a h d), where only h
			// qualifies, the miss on a extends S1 to (a), then h matches and SymbolS3 is bound to
			// (d).
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, seg));
			while (!(exp == Compound.nil))
			{
				if ((result0 = MatchElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Results from this position come first, interleaved with a promise that
					// resumes the scan at exp.cdr to find matches at later elements.
					return result0.interleave(new GenericPromise(this, 2, exp, iseg, cframe_, env, globals));
				}

				exp = exp.cdr;
				// The bound atom is extended in place rather than rebound, so S1 always covers
				// every element skipped so far.
				seg.setEnd(exp);
			}

			// This point is reached only with exp equal to nil, so the call returns the empty
			// stream.
			return MatchElements(exp, cframe, env, globals);
		}
		public Flowable MatchElements(Compound exp, Frame cframe, Env env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// Each frame from matching the head feeds label 1, which binds the elements after
				// it.
				return MatchHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRestSegment(Compound exp, Frame cframe, Env env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Env env, Globals globals)
		{
			// SymbolS3 takes the whole tail after the matched element, through the end of the
			// list.
			return cframe.addBinding(new Binding(MigrationSymbols.SymbolS3, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchHead(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.NewKeyword)) != null)
			{
				return MatchElementList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchElementList(Compound exp, Frame cframe, Env env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// Only the first argument of the NewKeyword form is tested. Label 0 then binds the
				// rest to S2, even when the rest is empty.
				return MatchElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSequence(Compound exp, Frame cframe, Env env, Globals globals)
		{
			return BindSegmentSpan(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentSpan(Compound exp, Compound iseg, Frame cframe, Env env, Globals globals)
		{
			return cframe.addBinding(new Binding(MigrationSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchElement(Sexp exp, Frame cframe, Env env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)
			{
				return MatchTerminal(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTerminal(Compound exp, Frame cframe, Env env, Globals globals)
		{
			// This succeeds only for exactly one argument that is equalp to SystemDrawingFontName.
			// Zero or extra arguments fail. On success the frame is returned unchanged as the
			// single result.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SExpressionAtoms.SystemDrawingFontName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Labels index the continuations built with GenericInternalFunction or GenericPromise, and
		/// state holds their saved arguments in construction order. Only labels 0 and 1 receive a
		/// frame through arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result0 = null;
			switch (label)
			{
				case 2:
					{
						Compound exp = (Compound) state[0];
						Compound iseg = (Compound) state[1];
						Frame cframe = (Frame) state[2];
						Env env = (Env) state[3];
						Globals globals = (Globals) state[4];
						result0 = MatchSegments(exp.cdr, iseg, cframe, env, globals);
						break;
					}

				case 1:
					{
						Compound exp = (Compound) state[0];
						Frame cframe = (Frame) arg;
						Env env = (Env) state[1];
						Globals globals = (Globals) state[2];
						result0 = MatchRestSegment(exp, cframe, env, globals);
						break;
					}

				case 0:
					{
						Compound exp = (Compound) state[0];
						Frame cframe = (Frame) arg;
						Env env = (Env) state[1];
						Globals globals = (Globals) state[2];
						result0 = BindSequence(exp, cframe, env, globals);
						break;
					}
			}

			return result0;
		}
		public SegmentListProperty(Env e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = MigrationSymbols.PFontProp;
			// The property registers itself in its environment under PFontProp, the same symbol
			// stored as its type.
			env.defineVariable(MigrationSymbols.PFontProp, this);
		}
		public override Flowable smatch(Sexp exp, Env env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = MatchIfFunctor(exp, cframe, env, globals);
			return result;
		}
	}
}
