/*
 * Pattern-matching steps for MatchClosure. Each step takes an expression and a frame of bindings
 * and returns a Flowable: KStream.theEmptyStream means no match, a single Frame serves as a
 * one-match result, and several matches are continued through flatmap with a
 * GenericInternalFunction chosen by a numeric index and the values it carries. A typical chain
 * checks the functor, then checks how many arguments there are, then binds or compares a value in
 * the frame, and finally filters the frame with a test function looked up in the environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq
{
	public partial class MatchClosure : ClosureAtom
	{
		public Flowable MatchCheckedFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the functor check fails. Otherwise its
			// result is cast to Compound, and its cdr is the argument list.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.m181804)) != null)
			{
				return MatchCheckedFirstArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCheckedFirstArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Passes only when there is exactly one argument: a non-nil list whose cdr is nil.
			// Zero arguments or two or more give the empty stream.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return FilterByFirstTest(BindFirstValue(exp.car,cframe,env,globals),env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Keeps the frame matchresult when the test accepts it. Because matchresult is cast to
		/// Frame, it must be a single frame or the empty stream.
		/// </summary>
		public Flowable FilterByFirstTest(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			result = null;
			// The frame is adjoined to env, so the test's variable lookups see the bindings this
			// match just made.
			result = ApplyFirstTest((env.adjoin((Frame) matchresult)), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				// A singleton is compared by reference with Globals.FALSE, so only that exact
				// object rejects the frame. Any other single value keeps it.
				if (result != Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
				// When the test yields several values, each one is handled by
				// GenericInternalFunction index 13, which carries the frame being tested.
				result = result.flatmap(new GenericInternalFunction(this, 13, matchresult) );
			}
			return result;
		}
		public Flowable ApplyFirstTest(Environment env, Globals globals)
		{
			// Calls the function bound to z1181715 with two arguments, the values of z1181797 and
			// z1181789. The crossCons chain ends in Compound.nil, and null is passed as the second
			// parameter of apply.
			return env.lookupVariable(SymbolTable2.z1181715).apply(env.lookupVariable(SymbolTable2.z1181797).crossCons(env.lookupVariable(SymbolTable2.z1181789).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		public Flowable BindFirstValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// addBinding's result is reassigned to cframe, and that frame is returned directly as
			// the one-match result.
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1181797, exp));
			return cframe;
		}
		/// <summary>
		/// Same accept-or-reject rule as FilterByFirstTest, but it runs ApplySecondTest and
		/// continues multiple results through index 12.
		/// </summary>
		public Flowable FilterBySecondTest(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			result = null;
			result = ApplySecondTest((env.adjoin((Frame) matchresult)), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				if (result != Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
				result = result.flatmap(new GenericInternalFunction(this, 12, matchresult) );
			}
			return result;
		}
		public Flowable ApplySecondTest(Environment env, Globals globals)
		{
			// Calls the same function as ApplyFirstTest, but with the values of m181822 and
			// z1181787 as its two arguments.
			return env.lookupVariable(SymbolTable2.z1181715).apply(env.lookupVariable(SymbolTable2.m181822).crossCons(env.lookupVariable(SymbolTable2.z1181787).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		public Flowable BindSecondValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.m181822, exp));
			return cframe;
		}
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom matches here. Its segmentValue list is matched element by
			// element.
			if ((object) exp is SegmentAtom)
			{
				return MatchSegment((((SegmentAtom) exp).segmentValue()),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The list is passed twice: exp is consumed as the loop advances, while iseg keeps the
			// whole segment for the continuation.
			return MatchSegmentElements(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable reslt = null;
			Frame nframe = cframe;
			for (; ! (exp == Compound.nil); )
			{
				// Every element must match MatchOuterNode against the frame built so far. For
				// example, with three elements that each give a single frame, the bindings thread
				// through nframe and the last frame is returned.
				if ((reslt = MatchSegmentElement(exp.car, nframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (reslt.isSingletonStream())
					{
						nframe = (Frame) reslt.getHead();
					}
					else
					{
						// exp has already advanced, so the continuation at index 11 receives only
						// the elements still unmatched.
						return reslt.flatmap(new GenericInternalFunction(this, 11, exp, iseg, env, globals) );
					}
				}
				else
				{
					// Here exp still holds the failing element, so EndSegment returns the empty
					// stream. One failed element rejects the whole segment.
					return EndSegment(exp, cframe, env, globals);
				}
			}
			// The loop has exhausted exp here, so EndSegment returns the threaded nframe.
			return EndSegment(exp, nframe, env, globals);
		}
		public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOuterNode(exp, cframe, env, globals);
		}
		public Flowable EndSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the whole list was consumed.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOuterNode(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.m181668)) != null)
			{
				return MatchOuterNodeArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOuterNodeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument is skipped without being examined. The rest must then be exactly
			// one expression, so an outer node needs exactly two arguments.
			if (exp != Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchInnerNode(exp.car,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchInnerNode(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.m181668)) != null)
			{
				return MatchInnerNodeArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchInnerNodeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument must pass MatchCheckedNode. Each frame it yields is continued
				// with the remaining arguments through index 10.
				return MatchCheckedNode(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAnySegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAnySegmentElements(exp, exp, cframe, env, globals);
		}
		public Flowable MatchAnySegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable reslt = null;
			for (Frame nframe = cframe; ! (exp == Compound.nil); )
			{
				// MatchAnyElement accepts every element without adding bindings.
				if ((reslt = MatchAnyElement(exp.car, nframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (reslt.isSingletonStream())
					{
						nframe = (Frame) reslt.getHead();
					}
					else
					{
						return reslt.flatmap(new GenericInternalFunction(this, 9, exp, iseg, env, globals) );
					}
				}
				else
				{
					return EndAnySegment(exp, cframe, env, globals);
				}
			}
			return EndAnySegment(exp, cframe, env, globals);
		}
		public Flowable MatchAnyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Any expression matches, and the frame comes back unchanged.
			return cframe;
		}
		public Flowable EndAnySegment(Compound exp, Frame cframe, Environment env, Globals globals)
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
		public Flowable MatchCheckedNode(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.m181804)) != null)
			{
				return MatchCheckedNodeArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCheckedNodeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Like MatchCheckedFirstArguments, this requires exactly one argument.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return FilterByThirdTest(BindOrCompareValue(exp.car,cframe,env,globals),env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable FilterByThirdTest(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			result = null;
			// Same accept-or-reject rule as the other filters. ApplyThirdTest pairs the values of
			// z1181797 and z1181787.
			result = ApplyThirdTest((env.adjoin((Frame) matchresult)), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				if (result != Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			else
			{
				result = result.flatmap(new GenericInternalFunction(this, 8, matchresult) );
			}
			return result;
		}
		public Flowable ApplyThirdTest(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.z1181715).apply(env.lookupVariable(SymbolTable2.z1181797).crossCons(env.lookupVariable(SymbolTable2.z1181787).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		public Flowable BindOrCompareValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null value means z1181797 is already bound. The new expression must then be
			// equalp to the bound value, or there is no match. Otherwise the variable is bound
			// now, so repeated occurrences of it must all match the same value.
			if ((cframe.getValue(SymbolTable2.z1181797)) != null)
			{
				if (! (cframe.getBinding(SymbolTable2.z1181797).firstValue().equalp(exp)))
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1181797, exp));
			}
			return cframe;
		}
		public Flowable MatchHeaderPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable headerFrames = null;
			headerFrames = MatchHeader(exp, cframe, env, globals);
			// Each header frame is continued through index 7, which also carries the original
			// expression.
			return headerFrames.flatmap(new GenericInternalFunction(this, 7, exp, env, globals) );
		}
		public Flowable BindHeader(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1181489, exp));
			return cframe;
		}
		public Flowable MatchHeader(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.z1181781)) != null)
			{
				return MatchHeaderArguments(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchHeaderArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument must be equalp to ConstantTable.m181778. It is then dropped, and
			// the remaining arguments are bound as a group.
			if (! (exp == Compound.nil || ! exp.car.equalp(ConstantTable.m181778)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindHeaderRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindHeaderRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The remaining list, which may be nil, is wrapped in a SegmentAtom and bound to
			// m181498.
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m181498, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchStrings(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty frame PairFrame.nil. A nil input list gives the empty
			// stream, not an empty match.
			Frame emptyFrame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// The first element is matched by MatchString. Each resulting frame is continued
				// with the rest of the list through index 5.
				return MatchString(exp.car,emptyFrame,env,globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
