/*
 * Implements a rule with three clause sets, chosen by closureid, that each test the call's
 * arguments against a pattern, bind pattern variables into a Frame and evaluate a body yielding
 * TRUE or FALSE. apply runs the chosen MatchArgs method and evaluates the body either for the
 * first match frame only or, when exp is z191375, for every frame through flatmap. Matching is
 * continuation-passing: steps hand a label and a state array to GenericInternalFunction or
 * GenericPromise, which call back into call, where the label picks the next step. When nothing
 * matches, apply returns the empty stream, returns exp, or throws, depending on exp.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq
{
	[System.Serializable]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Needs exactly two arguments: the first is bound to z191353, and the second is matched by
		/// MatchSchArgs with a matcher list holding one ArgumentMatcher, each result then
		/// flat-mapped through SchMatcherInternalFunction with m91768. E.g. (a b) binds a and
		/// matches b, while (a) or (a b c) give the empty stream.
		/// </summary>
		public Flowable MatchArgs2(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			bool flag = exp == Compound.nil;
			if (!flag)
			{
				frame = frame.addBinding(new Binding(Symbols.z191353, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// True when no argument or more than one argument remains after the first.
			flag = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!flag)
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure.ArgumentMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(Symbols.m91768, new SchMatcherFuncList(new RuleClosure.ArgumentMatcher(env), null), exp.car, env));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Ignores env, so any successful match of clause 2 answers TRUE.
		/// </summary>
		public Flowable Body2(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Matches the first argument through MatchFunctor from an empty frame; for each resulting
		/// frame, label 2 in call runs MatchLastArg on the remaining arguments using the state
		/// {rest, env, globals}.
		/// </summary>
		public Flowable MatchArgs1(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable flow = MatchFunctor(exp.car, frame, env, globals);
				RuleClosure e = this;
				int lb = 2;
				object[] cache = {exp.cdr, env, globals};
				return flow.flatmap(new GenericInternalFunction(e, lb, cache));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exactly one argument is left, binding it to z191733 and returning the
		/// extended frame itself as the single result.
		/// </summary>
		public Flowable MatchLastArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool flag = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!flag)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z191733, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression yields null when exp fails the check for functor m91758;
		/// otherwise the compound's arguments (its cdr) are searched as a list of segments.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m91758)) != null)
			{
				return MatchSegments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans exp left to right for the first position where MatchElements succeeds. iseg marks
		/// the start of the list, and the SegmentAtom bound to z191431 spans from iseg to the
		/// current position; setEnd moves its end as the scan advances, so the binding holds the
		/// prefix before the tried element. E.g. for (p q r) where only q matches, z191431 covers
		/// (p).
		/// </summary>
		public Flowable MatchSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame without the z191431 binding is kept so a resumed scan binds its own prefix
			// atom.
			Frame aux_cframe = cframe;
			Flowable s1 = null;
			SegmentAtom atom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.z191431, (Flowable) atom));
			while (exp != Compound.nil)
			{
				if ((s1 = MatchElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable s2 = s1;
					RuleClosure e = this;
					int lb = 1;
					object[] cache = {exp, iseg, aux_cframe, env, globals};
					// Further positions come lazily: the label 1 promise resumes the scan one
					// element later, and interleave mixes those results with the ones found here,
					// so every matching position is eventually yielded.
					return s2.interleave(new GenericPromise(e, lb, cache));
				}
				exp = exp.cdr;
				atom.setEnd(exp);
			}
			// exp is nil here, so this gives the empty stream.
			return MatchElements(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the element at the head of exp; for each frame, label 0 in call binds the
		/// elements after it through MatchTail.
		/// </summary>
		public Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable flow = MatchElement(exp.car, cframe, env, globals);
				RuleClosure e = this;
				int lb = 0;
				object[] cache = {exp.cdr, env, globals};
				return flow.flatmap(new GenericInternalFunction(e, lb, cache));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds m91746 to the segment from exp to the end of the list, i.e. everything after the
		/// matched element.
		/// </summary>
		public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m91746, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// An element must pass the check for functor m91744 before its arguments are bound.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m91744)) != null)
			{
				return MatchElementArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An element with no arguments fails; otherwise its first argument goes to z191353 and the
		/// rest, possibly none, to z191741.
		/// </summary>
		public Flowable MatchElementArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z191353, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindElementRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindElementRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.z191741, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}
		
		public Flowable Body1(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Accepts exactly two arguments, bound to z191353 and z191733; any other count, e.g. (a b
		/// c), yields the empty stream.
		/// </summary>
		public Flowable MatchArgs0(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(Symbols.z191353, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.z191733, (Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Clause 0 answers FALSE whenever its pattern matches.
		/// </summary>
		public Flowable Body0(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Chooses the clause set in apply and is carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		
		public RuleClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Labels 0 to 2 resume matching with the state arrays built in MatchElements,
		/// MatchSegmentsFrom and MatchArgs1; labels 3 and 4 run Body1 or Body2 in env extended with
		/// the head of arg as a Frame, and the extended environment is also stored in the static
		/// InternalFunction.addjoinresult.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable r = null;
			switch (label)
			{
				case 4:  {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					r = Body2(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				case 3:  {
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					r = Body1(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				case 2:  {
					r = MatchLastArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 1:  {
					// state[0] is the position of the last match, so the scan resumes one element
					// later with the original frame state[2].
					r = MatchSegmentsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				}
				
				case 0:  {
					r = MatchTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				}
			return r;
		}
		
		/// <summary>
		/// Unless exp is z191375, only the first match frame is used and the body runs once; with
		/// z191375, clauses 1 and 2 run the body for every frame lazily via labels 3 and 4, while
		/// clause 0 always uses the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable aux_comp = null;
			bool flag;
			object[] cache;
			switch (closureid)
			{
				case 2:  {
					aux_comp = MatchArgs2(args, env, globals);
					flag = aux_comp == KStream.theEmptyStream;
					if (!flag)
					{
						flag = exp == Symbols.z191375;
						if (!flag)
						{
							result = Body2(env.adjoin((Frame) aux_comp.getHead()), globals);
						}
						else
						{
							Flowable flow = aux_comp;
							RuleClosure e = this;
							int lb = 4;
							cache = new object[]{globals};
							result = flow.flatmap(new GenericInternalFunction(e, lb, cache));
						}
					}
					break;
				}
				
				case 1:  {
					aux_comp = MatchArgs1(args, env, globals);
					flag = aux_comp == KStream.theEmptyStream;
					if (!flag)
					{
						flag = exp == Symbols.z191375;
						if (!flag)
						{
							result = Body1(env.adjoin((Frame) aux_comp.getHead()), globals);
						}
						else
						{
							Flowable flow = aux_comp;
							RuleClosure e = this;
							int lb = 3;
							cache = new object[]{globals};
							result = flow.flatmap(new GenericInternalFunction(e, lb, cache));
						}
					}
					break;
				}
				
				case 0:  {
					aux_comp = MatchArgs0(args, env, globals);
					flag = aux_comp == KStream.theEmptyStream;
					if (!flag)
					{
						result = Body0(env.adjoin((Frame) aux_comp.getHead()), globals);
					}
					break;
				}
				}
			// No match: exp equal to z191375 gives the empty stream, a non-symbol exp is returned
			// as is, and any other symbol raises OutOfTheLanguageException.
			flag = aux_comp != KStream.theEmptyStream;
			if (!flag)
			{
				flag = exp != Symbols.z191375;
				if (!flag)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					flag = !(exp is SymbolAtom);
					if (!flag)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Same closureid over a new environment; globals is passed as null, which the constructor
		/// does not read.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
		[System.Serializable]
		public class ArgumentMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public ArgumentMatcher(Environment e)
			{
				env = e;
			}
			
			public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z191767)) != null)
				{
					return MatchFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(Symbols.z191563, (Flowable) exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(Symbols.m91764, (Flowable) exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Uses the env parameter, not the stored env field.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchFunctor(exp, cframe, env, globals);
			}
		}
	}
}
