/*
 * Matches s-expression query patterns against a frame of bindings: each method returns a frame as
 * a single success, a stream of frames, or KStream.theEmptyStream for no match. Leaf tests check a
 * functor with WfeHelper.wfeFunctorCheckExpression, then require the argument list to be exactly
 * one item equal to a VbNameTable event, or empty for the AmpInteger form. Conjunctions (tand,
 * qevl, tq) match the first element and flatmap each result frame through a numbered
 * GenericInternalFunction over the rest, while GenericPromise defers further alternatives for
 * interleave. primAnd and lprtqevl keep a frame only if a test run in the environment adjoined
 * with that frame does not give Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures20
{
	public partial class ClosureQueryAtom:ClosureAtom
	{
		
		/// <summary>
		/// Tries the mouse-down pattern through Queryor, then interleaves those frames with a
		/// deferred promise (index 24) built from the same expression and the incoming frame, so
		/// the alternatives are produced lazily rather than all at once.
		/// </summary>
		public Flowable QueryMouseEvent(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame newframe = cframe;
			Flowable matchres = null;
			matchres = Queryor(exp, cframe, env, globals);
			matchres = matchres.interleave((GenericPromise) (new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (24), new object[]{exp, newframe, env, globals})));
			return matchres;
		}
		
		public Flowable QueryMouseUp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return Queryds(exp, cframe, env, globals);
		}
		
		public Flowable QueryMouseMove(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return Querdo(exp, cframe, env, globals);
		}
		
		public Flowable Queryds(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields the expression when its functor is AmpId and null
			// otherwise, so the cast to Compound below only runs after a successful check.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId)) != null)
			{
				return tpred(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable tpred(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the argument list has exactly one element and that element is
			// equalp to MouseUpEvent; for example (MouseUpEvent) returns the frame unchanged,
			// while () or (MouseUpEvent x) fail.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car.equalp(VbNameTable.MouseUpEvent)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable Querdo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId)) != null)
			{
				return tdo(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable tdo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same single-argument test as tpred, but against MouseMoveEvent.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car.equalp(VbNameTable.MouseMoveEvent)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable Queryor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId)) != null)
			{
				return tor(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable tor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same single-argument test, against MouseDownEvent; Queryor therefore matches only
			// the mouse-down form despite its name.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car.equalp(VbNameTable.MouseDownEvent)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable Queryand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null)
			{
				return tand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first conjunct with prlu, then flatmaps every resulting frame through
		/// function 22 with the remaining conjuncts; an empty conjunct list fails rather than
		/// succeeding.
		/// </summary>
		public Flowable tand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchrs = prlu(exp.car, cframe, env, globals);
				return matchrs.flatmap((GenericInternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) (22), new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable LprimQueryand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one element, which partialqevl must accept as a one-item segment
			// before primAnd filters the resulting frame.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return primAnd(partialqevl(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Filters a candidate frame: an empty input fails immediately; otherwise the frame is
		/// adjoined to env and tested by myEnvironment.
		/// </summary>
		public Flowable primAnd(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable nframe = null;
			// The cast assumes any non-empty matchresult is a Frame, which holds for partialqevl's
			// output.
			nframe = myEnvironment(env.adjoin(((Frame) matchresult)), globals);
			if (nframe == KStream.theEmptyStream)
			{
				nframe = KStream.theEmptyStream;
			}
			else if (nframe.isSingletonStream())
			{
				if (nframe != Globals.FALSE)
				{
					nframe = matchresult;
				}
				else
				{
					nframe = KStream.theEmptyStream;
				}
			}
			else
			{
				nframe = nframe.flatmap((GenericInternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) (21), new object[]{matchresult})));
			}
			return nframe;
		}
		
		public Flowable myEnvironment(Environment env, Globals globals)
		{
			// Short-circuits: when the head of IsMigratingUserControl is Globals.FALSE, ArgDecls
			// is never looked up.
			return (env.lookupVariable(UpgradeSymbols.IsMigratingUserControl).getHead() == Globals.FALSE)?Globals.FALSE:shallowBindingOrDeepBindingEnvironment(env, globals);
		}
		
		public Flowable partialqevl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom can match; its segment value must hold exactly one element, which
			// lprqevl binds to P1 in the returned frame.
			if (exp is SegmentAtom)
			{
				Flowable matchres = lprqevl(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
				if (matchres == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame) matchres;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable shallowBindingOrDeepBindingEnvironment(Environment env, Globals globals)
		{
			// Runs the ArgDecls value as a lookup pattern from an empty PairFrame; only whether
			// any frame results matters, and the frames themselves are discarded in favour of TRUE
			// or FALSE.
			Sexp globalIndex = env.lookupVariable(UpgradeSymbols.ArgDecls).getHead();
			Frame initialframe = PairFrame.nil;
			Flowable result = null;
			if ((result = PrimLookup(globalIndex, initialframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		public Flowable PrimLookup(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return primLookup(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a one-element list whose element must be an AmpArg form, whose arguments are
		/// then scanned by matchSegments.
		/// </summary>
		public Flowable primLookup(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return lprimLookup(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable lprimLookup(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArg)) != null)
			{
				return getValues(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable getValues(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return matchSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans for the first split point at which qevl matches, binding S1 to the prefix skipped
		/// so far.
		/// </summary>
		public Flowable matchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame newframe = cframe; // to escape param reassignment encapsulate the parameter
			Flowable matchres = null;
			// The SegmentAtom spans iseg up to exp, so it starts empty; because setEnd later
			// mutates this same object, the S1 binding already in cframe grows as the scan
			// advances. For (a (AmpInteger) b), the first try on a fails, the end moves past a so
			// S1 covers (a), and the second try matches.
			SegmentAtom segmentResult = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, segmentResult));
			while (exp != Compound.nil)
			{
				matchres = qevl(exp, cframe, env, globals);
				if (matchres != KStream.theEmptyStream)
				{
					// On the first match, later split points are left to promise 20, which
					// receives the current position and the frame without the S1 binding.
					return matchres.interleave((GenericPromise) (new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (20), new object[]{exp, iseg, newframe, env, globals})));
				}
				exp = exp.cdr;
				segmentResult.setEnd(exp);
			}
			// Here exp is nil, so qevl returns the empty stream: a scan that finds no split point
			// fails.
			return qevl(exp, cframe, env, globals);
		}
		
		public Flowable qevl(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each element must be an AmpInteger form; the remaining elements go to function
				// 19 for every frame prle produces.
				Flowable matchrs = prle(exp.car, cframe, env, globals);
				return matchrs.flatmap((GenericInternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) (19), new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable tqevl(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds with the unchanged frame when the list has exactly one element, whatever it
			// is.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable prle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				return ntqevl(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ntqevl(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The AmpInteger form matches only with no arguments, e.g. (AmpInteger) but not
			// (AmpInteger 5).
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable lprqevl(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// Binds P1 to the sole element; lists of zero or several elements fail.
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.P1, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable prlu(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId)) != null)
			{
				return ntqevu(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ntqevu(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same single-argument test as tpred, but against KeyPressEvent.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car.equalp(VbNameTable.KeyPressEvent)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable Queryq(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null)
			{
				return tq(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable tq(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Like tand, but the first element goes through MatchInterleaved and the rest through
			// function 18.
			if (exp != Compound.nil)
			{
				Flowable matchrs = MatchInterleaved(exp.car, cframe, env, globals);
				return matchrs.flatmap((GenericInternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) (18), new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable tqprq(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// Requires a one-element list; its element is resolved into a frame by
				// ResolveSegmentFrame, which lprtqevl then filters.
				return lprtqevl(ResolveSegmentFrame(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same filtering as primAnd, with EvaluateWhenTrue as the test and function 17 handling
		/// multiple results; the Frame cast requires ResolveSegmentFrame to return either a Frame
		/// or the empty stream.
		/// </summary>
		public Flowable lprtqevl(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable nframe = null;
			nframe = EvaluateWhenTrue(env.adjoin(((Frame) matchresult)), globals);
			if (nframe == KStream.theEmptyStream)
			{
				nframe = KStream.theEmptyStream;
			}
			else if (nframe.isSingletonStream())
			{
				if (nframe != Globals.FALSE)
				{
					nframe = matchresult;
				}
				else
				{
					nframe = KStream.theEmptyStream;
				}
			}
			else
			{
				nframe = nframe.flatmap((GenericInternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) (17), new object[]{matchresult})));
			}
			return nframe;
		}
	}
}
