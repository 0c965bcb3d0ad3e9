/*
 * Registers a type constructor that recognises a two-element form, (PropertiesKey (FormName name)
 * prop...) followed by (EventsKey event...). It yields a stream of frames binding Name, Props and
 * Events. match drives a chain of small matchers. Where a step can yield several frames, the rest
 * of the match resumes per frame through GenericInternalFunction continuations, whose numeric
 * label is dispatched back into call. Props and Events are bound to SegmentAtom objects whose end
 * advances as elements pass their type check.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;
using ResToClosure = Zenletia.VBUpgrade.WebClasses.ResToClosure;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{
	[Serializable()]
	public class PatternMatchConstructor : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			// Returns whatever defineVariable returns for binding the functor to a new instance.
			return env.defineVariable(functor, new PatternMatchConstructor(env, globals));
		}

		public PatternMatchConstructor(Environment e, Globals g)
			: base(FormSymbols.FormFldTextBox)
		{
			env = e;
			globals = g;
			type = FormSymbols.RFieldDeclaration;
			// The instance is also bound under RFieldDeclaration, the same symbol stored as its
			// type.
			e.defineVariable(FormSymbols.RFieldDeclaration, this);
		}

		public override void
		execbody(Environment env, Globals globals)
		{
			// ResTo is defined only while the environment reports itself uninitialised, so
			// repeated runs do not redefine it.
			if (!env.IsInitialized())
			{

				env.defineMethod(FormSymbols.ResTo, new ResToClosure(0, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (exp != Compound.nil)
			{
				// Label 3 resumes with MatchRemainder on the second element for every frame the
				// first element produces.
				return MatchFirstFunctor(exp.car, frame, env, globals).
					flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		#region Stream Executors

		public Flowable
		MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only for a list of exactly one element: (x) passes, while () and (x y) give an
			// empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return
					MatchFunctorHead(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable
		MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The helper returns null when exp is not a form headed by this functor; otherwise the
			// result's cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, FormSymbols.EventsKey)) != null)
			{
				return
					MatchArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable
		MatchArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return
					MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		public Flowable
		MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable out_f = null;
			Frame old_cframe = cframe;
			// The segment starts at iseg and initially ends at exp. The binding below holds this
			// same object, so later setEnd calls change what Events covers in the returned frame.
			SegmentAtom query_seg = new SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(
				new Binding(FormSymbols.Events, query_seg));

			while (exp != Compound.nil)
			{
				// Checks run against old_cframe, but the frame returned at the end is cframe,
				// which carries the segment binding.
				if ((out_f = CheckElementType(exp.car, old_cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;

					if (out_f.isSingletonStream())
					{
						old_cframe = (Frame)out_f.getHead();
					}
					else
					{
						// When several frames come back, each resumes through label 2 on the
						// remaining elements, keeping iseg as the segment start.
						return out_f.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
					}
				}
				else
				{
					// A failing element leaves exp non-nil, so the whole sequence fails with an
					// empty stream.
					return CheckAtEnd(exp, cframe, env, globals);
				}

				query_seg.setEnd(exp);
			}

			return CheckAtEnd(exp, cframe, env, globals);
		}

		public Flowable
		CheckElementType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// On success the input frame is returned unchanged as a one-frame result.
			if (!AMHelper.isType(FormSymbols.REventDeclaration, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		public Flowable
		CheckAtEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable
		MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, FormSymbols.PropertiesKey)) != null)
			{
				return
					MatchFunctorRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable
		MatchFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 1 continues with MatchSegmentBody on the items after the FormName form.
				return
					MatchQuotedFunctor(exp.car, cframe, env, globals).
					flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable
		MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return
					MatchSegmentHead(exp, exp, cframe, env, globals);
		}

		public Flowable
		MatchSegmentHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable out_f = null;
			Frame old_cframe = cframe;
			SegmentAtom query_seg = new SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(
				new Binding(FormSymbols.Props, query_seg));

			// Example with props (p1 p2): the end moves from (p1 p2) to (p2) to nil, and Props
			// covers both. An empty list skips the loop and binds Props to an empty segment.
			while (exp != Compound.nil)
			{
				if ((out_f = CheckSegmentType(exp.car, old_cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;

					if (out_f.isSingletonStream())
					{
						old_cframe = (Frame)out_f.getHead();
					}
					else
					{
						return out_f.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
					}
				}
				else
				{
					// Any element that is not an RPropDeclaration makes the whole properties form
					// fail.
					return CheckAtNil(exp, cframe, env, globals);
				}

				query_seg.setEnd(exp);
			}

			return CheckAtNil(exp, cframe, env, globals);
		}

		public Flowable
		CheckSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(FormSymbols.RPropDeclaration, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		public Flowable
		CheckAtNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable
		MatchQuotedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, FormSymbols.FormName)) != null)
			{
				return
					BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable
		BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// FormName must carry exactly one argument, which becomes the Name binding.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(FormSymbols.Name, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		#endregion

		#region Primitive Executor

		public override Flowable
		call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;

			// The labels match those given to GenericInternalFunction above. Labels 0 and 2 carry
			// four state items (list, segment start, env, globals); labels 1 and 3 carry three.
			switch (label)
			{
				case 3:
					result = MatchRemainder((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				case 2:
					result = MatchSegmentSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;

				case 1:
					result = MatchSegmentBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				case 0:
					result = MatchSegmentHead((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;

				default:
					break;
			}

			return result;
		}

		#endregion

	}
}
