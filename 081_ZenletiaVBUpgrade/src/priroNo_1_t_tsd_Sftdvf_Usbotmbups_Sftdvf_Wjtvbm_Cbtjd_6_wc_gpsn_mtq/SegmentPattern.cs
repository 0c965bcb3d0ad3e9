/*
 * Matches a four-element user-control form and binds its parts into a frame, returning that frame
 * as a one-result stream or the empty stream on any failure. match binds the head and then checks
 * the second element through MatchSecondFunctor, MatchSingleElement and MatchThirdFunctor.
 * MatchRest and MatchLast are chained through flatmap, and their callbacks come back through call
 * by label. The names bound are ControlName, FieldsName, EventsName and ClassKeyword, the same
 * ones ConsClosure, installed as the ResultTo method, reads back.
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
	public class SegmentPattern : TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			// The constructor also registers the instance under UserControlDeclaration, so the
			// same pattern ends up defined under both functor and that name.
			return env.defineVariable(functor, new SegmentPattern(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// The ResultTo method is installed only while the environment is not yet initialized,
			// so later executions do not redefine it.
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolNames.ResultTo, new ConsClosure(0, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame results = PairFrame.nil;
			// An empty form fails at once; otherwise its head is bound as ControlName whatever its
			// shape. Example: (btn (Components (Fields a b)) (Events click) C), with those words
			// standing for the keyword symbols, binds btn, then segments of (a b) and (click),
			// then C.
			bool unify = object.ReferenceEquals(exp, Compound.nil);
			if (!unify)
			{
				results = results.addBinding(new Binding(SymbolNames.ControlName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			unify = object.ReferenceEquals(exp, Compound.nil);
			if (!unify)
			{
				// Each frame from the second element goes through label 1 in call to MatchRest
				// with the remaining elements. The state array holds {rest, env, globals} in the
				// order the casts in call expect.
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
				return MatchFunctor(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchLast(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one element remains. For (X), the frame gains
			// ClassKeyword = X. For () or (X Y), the result is the empty stream, so any extra
			// trailing element makes the whole match fail.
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
		
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				Sexp checkedExp = exp;
				// A non-null result means exp is a form headed by EventsKeyword; its cdr, the
				// arguments after the head, is passed on whole.
				if ((checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EventsKeyword)) != null)
				{
					{
						Sexp exp2 = checkedExp;
						return MatchSegmentBody((Compound)((Compound)exp2).cdr, cframe, env, globals);
					}
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The argument list is not matched element by element: the entire list, even when
			// empty, is wrapped in one SegmentAtom bound to EventsName.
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
			// The Components form must hold exactly one argument, so both an empty form and
			// (Components a b) fail here.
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
			// As with the events segment, every argument of the Fields form goes into a single
			// SegmentAtom under FieldsName.
			return cframe = cframe.addBinding(new Binding(SymbolNames.FieldsName, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Continuation dispatch for flatmap: arg is the frame built so far and state carries the
		/// remaining list, environment and globals. Label 1 continues after the second element,
		/// label 0 finishes with the class element, and any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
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
		
		public SegmentPattern(Environment e, Globals g) : base(SymbolNames.UserControlKeyword)
		{
			{
				// The instance keeps the defining environment and globals and registers itself
				// under UserControlDeclaration during construction.
				env = e;
				globals = g;
				type = SymbolNames.UserControlDeclaration;
				e.defineVariable(SymbolNames.UserControlDeclaration, this);
			}
		}
	}
}
