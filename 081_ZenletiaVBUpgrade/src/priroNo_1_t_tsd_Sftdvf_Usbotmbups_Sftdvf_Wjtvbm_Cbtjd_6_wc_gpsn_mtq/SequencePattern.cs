/*
 * Matches a four-element property-page form into a frame, or gives the empty stream when any step
 * fails. The head is bound as PageName. The second element must be a ComponentsKeyword form
 * wrapping exactly one FieldsKeyword form, the third must be an EventsKeyword form, and exactly
 * one trailing element becomes ClassKeyword. The steps after the second element are chained with
 * flatmap, and call routes labels 1 and 0 to MatchRest and MatchLast. execbody installs a
 * ChainedGoalClosure as the ResultTo method.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gpsn_mtq;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gpsn_mtq
{
	[Serializable]
	public class SequencePattern : TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			// Construction also defines the instance under PropertyPageDeclaration, so functor and
			// that name refer to the same pattern object.
			return env.defineVariable(functor, new SequencePattern(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// The IsInitialized guard keeps ResultTo from being redefined when the body runs again
			// on an initialized environment.
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolNames.ResultTo, new ChainedGoalClosure(0, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame results = PairFrame.nil;
			// An empty form gives no match; otherwise the head is bound as PageName without any
			// check on its shape.
			bool unify = object.ReferenceEquals(exp, Compound.nil);
			if (!unify)
			{
				results = results.addBinding(new Binding(SymbolNames.PageName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			unify = object.ReferenceEquals(exp, Compound.nil);
			if (!unify)
			{
				// Label 1 and the state {rest, env, globals} must stay in step with call, which
				// casts state[0] to Compound, state[1] to Environment and state[2] to Globals.
				// Example: for (p (Components (Fields x)) (Events e) K), the rest passed on is
				// ((Events e) K).
				return MatchSecondFunctor(exp.car, results, env, globals).flatmap(
					new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil))
			{
				// The first remaining element must be the events form; each frame it yields
				// continues through label 0 with the elements after it.
				return MatchFirstFunctor(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchLast(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only for a one-element list, whose element is bound as ClassKeyword; zero or
			// two or more remaining elements fail the match.
			if ((!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.ClassKeyword, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				Sexp checkedExp = exp;
				if ((checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EventsKeyword)) != null)
				{
					{
						Sexp exp2 = checkedExp;
						// The cdr of the checked form, everything after its EventsKeyword head, is
						// what gets bound.
						return MatchTailSegment((Compound)((Compound)exp2).cdr, cframe, env, globals);
					}
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The whole argument list, including an empty one, becomes a single SegmentAtom under
			// EventsName.
			return cframe = cframe.addBinding(new Binding(SymbolNames.EventsName, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				Sexp checkedExp = exp;
				if ((checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ComponentsKeyword)) != null)
				{
					{
						Sexp exp2 = checkedExp;
						return MatchSingleElement((Compound)((Compound)exp2).cdr, cframe, env, globals);
					}
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required inside the Components form; that argument must then
			// pass the FieldsKeyword check.
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				return MatchThirdFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				Sexp checkedExp = exp;
				if ((checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.FieldsKeyword)) != null)
				{
					{
						Sexp exp2 = checkedExp;
						return MatchRestSegment((Compound)((Compound)exp2).cdr, cframe, env, globals);
					}
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The arguments of the Fields form are bound together as one SegmentAtom under
			// FieldsName.
			return cframe = cframe.addBinding(new Binding(SymbolNames.FieldsName, new SegmentAtom(exp, Compound.nil)));
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Labels not handled below return null instead of a stream.
			Flowable retval = null;
			switch (label)
			{
				case 1:
					retval = MatchRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					retval = MatchLast((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return retval;
		}
		
		public SequencePattern(Environment e, Globals g) : base(SymbolNames.PropertyPageKeyword)
		{
			{
				// The constructor stores the environment and globals, sets type to
				// PropertyPageDeclaration and registers the instance under that name in e.
				env = e;
				globals = g;
				type = SymbolNames.PropertyPageDeclaration;
				e.defineVariable(SymbolNames.PropertyPageDeclaration, this);
			}
		}
	}
}
