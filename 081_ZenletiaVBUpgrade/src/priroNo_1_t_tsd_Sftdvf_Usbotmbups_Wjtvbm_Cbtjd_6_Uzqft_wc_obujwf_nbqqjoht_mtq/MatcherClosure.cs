/*
 * Pattern matching for a closure whose apply picks one of five matchers by closureid. Each matcher
 * turns an argument list into a stream of binding frames. Matchers walk s-expressions with chains
 * of small methods: fixed-form checks through WfeHelper.wfeFunctorCheckExpression, open segments
 * that try every length and resume lazily through GenericPromise, greedy runs filtered by
 * AMHelper.isType, and tail segments that capture whatever remains. Each deferred step is an
 * object carrying a label and a state array, and call maps that label back to the next method, so
 * every label must stay paired with its state layout. A solution frame is adjoined to the
 * closure's environment and a body computes the result; when nothing matches, apply returns the
 * symbol or an empty stream, or throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using System;

	/// <summary>
	/// Closure whose behaviour is fixed by closureid at construction. getcopy keeps that id and
	/// swaps the environment, and AssertSolutionsExist builds id 4 itself for its per-pair checks.
	/// </summary>
	[Serializable]
	public class MatcherClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry for closureid 3. The first argument is matched as an AmpSubDeclAtom form, binding
		/// S1, NameAtom, Args1 and S2, and every frame produced continues through label 28 with the
		/// remaining arguments. An empty argument list yields the empty stream, which sends apply
		/// to its no-match branch.
		/// </summary>
		public Flowable MatchSequenceStart(Compound exp, Environment env, Globals globals)
		{
			// Solutions grow from this empty frame; every addBinding result is reassigned to a
			// variable rather than relied on to change a frame in place.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable arg = MatchFunctorOperand(exp.car, cframe, env, globals);
				return arg.flatmap(new GenericInternalFunction(this, 28, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 28 continuation: exactly one argument must remain, so (x) proceeds while () or (x
		/// y) give the empty stream. That argument is checked with the frame built from the first
		/// argument, which already holds NameAtom.
		/// </summary>
		public Flowable MatchSequenceStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp == Compound.nil || (exp).cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return MatchSequenceItem((Sexp)(exp).car, cframe, env, globals);
		}
		/// <summary>
		/// Only a SegmentAtom is accepted here; its segmentValue list is what gets searched, and
		/// any other kind of argument fails with the empty stream.
		/// </summary>
		public Flowable MatchSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp is SegmentAtom)
			{
			    SegmentAtom segatom = (SegmentAtom)exp;
			    Compound exp_lst = segatom.segmentValue();
			    
				return MatchSegmentItem(exp_lst, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passing the same list as both segment start and current position starts D1 empty.
		/// </summary>
		public Flowable MatchSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    return MatchSegmentRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Open-segment search. D1 is bound to a SegmentAtom running from iseg up to exp, first
		/// empty, and MatchSequenceRest is tried on what follows. At the first length that yields
		/// solutions, those are returned interleaved with a deferred retry (label 27) that
		/// re-enters here from exp.cdr, so longer D1 values are only explored as the stream is
		/// consumed. On failure the end moves one element on and the loop tries again. Example: for
		/// (a b), D1 is tried as (), then (a), then (a b).
		/// </summary>
		public Flowable MatchSegmentRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    // oldcframe lacks this call's D1 binding; the deferred retry binds D1 again itself, so
		    // it must start from this frame and not from cframe.
		    Frame oldcframe = cframe;
		    Flowable gotonext = null;
		    // The loop moves this SegmentAtom's end with setEnd after cframe already holds the D1
		    // binding made from it, without rebinding.
		    SegmentAtom segatom = new SegmentAtom(iseg, exp);
		    
		    cframe = cframe.addBinding(new Binding(Symbols.D1Atom, segatom));

			while (exp != Compound.nil)
			{
		
				// Failure is detected by identity with KStream.theEmptyStream, so every failing
				// path in this class returns that instance.
				if ((gotonext = MatchSequenceRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return gotonext.interleave(new GenericPromise(this, 27, new object[] { exp, iseg, oldcframe, env, globals }));
				}
				
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			
			// Final length: D1 covers the whole list and the remainder is nil, which
			// MatchSequenceRest rejects. A search that reaches this point therefore ends with the
			// empty stream.
			return MatchSequenceRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// At least one more element must follow D1, and it must be an AmpSubDeclAtom form. Each
		/// frame from matching it continues through label 26, which binds everything after that
		/// form to D2.
		/// </summary>
		public Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp != Compound.nil)
			{
				Flowable arg = MatchOperandSequence(exp.car, cframe, env, globals);
				return arg.flatmap(new GenericInternalFunction(this, 26, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 26 continuation: binds D2 to the rest of the list as a SegmentAtom ending at
		/// Compound.nil. It always succeeds, also for an empty rest.
		/// </summary>
		public Flowable MatchSequenceWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// A Frame is itself a Flowable, so the extended frame is returned as the single
			// solution.
			return cframe = cframe.addBinding(new Binding(Symbols.D2Atom, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// An element of the second argument's segment qualifies only as an AmpSubDeclAtom form;
		/// its operands, the cdr after the head, are searched with the D11 segment.
		/// </summary>
		public Flowable MatchOperandSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpSubDeclAtom)) != null)
				return MatchOperandStart(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchOperandStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOperandRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same open-segment search as MatchSegmentRun, run over the inner form's operands. D11
		/// grows from empty, and label 25 resumes with longer prefixes.
		/// </summary>
		public Flowable MatchOperandRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    Frame oldcframe = cframe;
		    Flowable gotonext = null;
		    SegmentAtom segatom = new SegmentAtom(iseg, exp);
		    
		    cframe = cframe.addBinding(new Binding(Symbols.D11Atom, segatom));

			while (exp != Compound.nil)
			{
		
				if ((gotonext = MatchOperandRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return gotonext.interleave(new GenericPromise(this, 25, new object[] { exp, iseg, oldcframe, env, globals }));
				}
				
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			
			return MatchOperandRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// After the D11 prefix, the next operand must be equalp to the NameAtom value bound from
		/// the first argument, so an inner form is only accepted where it repeats that name. For
		/// operands (x n (AmpArgList p)) with NameAtom n, the search gives D11 = (x). The operand
		/// after the name must then be an AmpArgListAtom form.
		/// </summary>
		public Flowable MatchOperandRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // getBinding(NameAtom) is taken to exist because every frame reaching this point
		    // descends from one where MatchFunctorHead bound it.
		    if (exp != Compound.nil && cframe.getBinding(Symbols.NameAtom).firstValue().equalp(exp.car) == true)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp != Compound.nil)
			{
				Flowable arg = MatchNestedOperand(exp.car, cframe, env, globals);
				return arg.flatmap(new GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 24 continuation: binds the operands that follow the inner argument list to D12,
		/// possibly none.
		/// </summary>
		public Flowable MatchOperandWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    return BindOperandSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.D12Atom, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The inner argument list must be an AmpArgListAtom form, and its operands become Args2 in
		/// full with no check on their contents.
		/// </summary>
		public Flowable MatchNestedOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpArgListAtom)) != null)
				return MatchNestedOperandStart(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchNestedOperandStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNestedOperandRun(exp, exp, cframe, env, globals);
		}
		public Flowable BindNestedOperandRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.Args2Atom, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The first argument for closureid 3 must be an AmpSubDeclAtom form; its operands go to
		/// the S1 search.
		/// </summary>
		public Flowable MatchFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpSubDeclAtom)) != null)
				return MatchFunctorOperandStart(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorOperandStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorOperandRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Open-segment search over the first argument's operands. S1 grows from empty,
		/// MatchFunctorHead is tried at each position, and label 23 resumes with a longer S1 when
		/// more solutions are pulled.
		/// </summary>
		public Flowable MatchFunctorOperandRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    Frame oldcframe = cframe;
		    Flowable gotonext = null;
		    SegmentAtom segatom = new SegmentAtom(iseg, exp);
		    
		    cframe = cframe.addBinding(new Binding(Symbols.S1Atom, segatom));

			while (exp != Compound.nil)
			{
		
				if ((gotonext = MatchFunctorHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return gotonext.interleave(new GenericPromise(this, 23, new object[] { exp, iseg, oldcframe, env, globals }));
				}
				
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			
			return MatchFunctorHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds NameAtom to the element right after S1 and requires the next element to be an
		/// AmpArgListAtom form whose operands become Args1. With operands (m n (AmpArgList p q) r):
		/// S1 = () fails because n is no such form, and S1 = (m) succeeds with NameAtom n and Args1
		/// (p q). Label 22 then binds S2 to (r). Fewer than two elements after S1 give the empty
		/// stream.
		/// </summary>
		public Flowable MatchFunctorHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.NameAtom, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp != Compound.nil)
			{
				Flowable arg = MatchFunctorTailItem(exp.car, cframe, env, globals);
				return arg.flatmap(new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 22 continuation: S2 takes the rest of the first argument's operands, possibly
		/// empty.
		/// </summary>
		public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFunctorTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindFunctorTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2Atom, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchFunctorTailItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpArgListAtom)) != null)
				return MatchFunctorTailStart(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorTailStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFunctorTailRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Args1 captures every operand of the argument list as one segment ending at Compound.nil,
		/// which includes the empty case.
		/// </summary>
		public Flowable BindFunctorTailRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.Args1Atom, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Body for closureid 3, run in an environment extended by one solution frame. It applies
		/// EqualAtom's value to the SegmentLength results of Args1 and Args2 and returns FALSE when
		/// the counts differ, so (p q) against (r) fails before any pair is inspected. Otherwise
		/// AssertSolutionsExist decides. Only the head of the EqualAtom result is tested, and only
		/// by identity with Globals.FALSE.
		/// </summary>
		public Flowable EvaluateSolutionCheck(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.EqualAtom).apply(env.lookupVariable(Symbols.SegmentLengthAtom).apply(env.lookupVariable(Symbols.Args1Atom).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.SegmentLengthAtom).apply(env.lookupVariable(Symbols.Args2Atom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : AssertSolutionsExist(env, globals);
		}
		/// <summary>
		/// Defines ResultAtom as TRUE in this environment, then applies MapSegmentAtom's value to a
		/// new closure 4 built over this env, together with Args1 and Args2. All solutions are
		/// forced so every pair check runs for its side effect. The value returned is whatever
		/// ResultAtom holds afterwards. The definition must come first, because SolveFirstPair sets
		/// ResultAtom to FALSE on a mismatch through an environment extending this one.
		/// </summary>
		public Flowable AssertSolutionsExist(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ResultAtom, Globals.TRUE)).forceAllSolutions();
			env.lookupVariable(Symbols.MapSegmentAtom).apply(new MatcherClosure(4, env, globals).crossCons(env.lookupVariable(Symbols.Args1Atom).crossCons(env.lookupVariable(Symbols.Args2Atom).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.ResultAtom);
		}
		/// <summary>
		/// Argument parser for closureid 4: accepts exactly two arguments and binds them to Arg1
		/// and Arg2 in a fresh frame. Any other count returns the empty stream and apply takes its
		/// no-match branch.
		/// </summary>
		public Flowable ParseTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame newframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				newframe = newframe.addBinding(new Binding(Symbols.Arg1Atom, exp.car));
				exp = exp.cdr;
				newframe = newframe.addBinding(new Binding(Symbols.Arg2Atom, exp.car));
				exp = exp.cdr;
				return newframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 4, run in the environment holding Arg1 and Arg2.
		/// </summary>
		public Flowable RunConstraintSolve(Environment env, Globals globals)
		{
			return SolveFirstPair(env, globals);
		}
		/// <summary>
		/// Applies EpairAtom's value to Arg1 and Arg2 and matches the head of the result as an
		/// EpairAtom form of two AmpArgAtom forms. The first form binds ByvalByrefOne, Type1 and
		/// S12; the second binds ByvalByrefTwo, Type2 and S22. Only the first solution frame is
		/// used. A result that does not match returns Compound.nil and leaves ResultAtom untouched.
		/// </summary>
		public Flowable SolveFirstPair(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(Symbols.EpairAtom).apply(env.lookupVariable(Symbols.Arg1Atom).crossCons(env.lookupVariable(Symbols.Arg2Atom).crossCons(Compound.nil)), null, globals).getHead();
			
			Flowable env_extenders = null;
			Frame cframe = PairFrame.nil;

			if ((env_extenders = MatchConditionPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) env_extenders.getHead());
				Flowable left;
				Flowable neg;
				// neg becomes the negation of EqualQuery on the ArrowRes values of Type1 and
				// Type2: FALSE when they agree, TRUE when they differ.
				if (env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.ArrowResAtom).apply(env.lookupVariable(Symbols.Type1Atom).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ArrowResAtom).apply(env.lookupVariable(Symbols.Type2Atom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					left = Globals.FALSE;
					neg = left;
				}
				else
				{
					neg = Globals.TRUE;
				}
				// Label 21 evaluates the second test only when neg is FALSE, which yields (types
				// differ) or (ByvalByrefOne differs from ByvalByrefTwo). If that is FALSE the pair
				// passes and TRUE is returned; otherwise ResultAtom is set to FALSE. Example:
				// equal types but unequal ByvalByref segments give FALSE, then TRUE, so ResultAtom
				// becomes FALSE.
				return neg.flatmap(new GenericInternalFunction(this, 21, new object[] { env, globals })).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(Symbols.ResultAtom, Globals.FALSE);
			}
			else
			{
				env_extenders = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Label 21 continuation, the middle step of the or. A symbolic value throws
		/// UnknownErrorException, and a value other than FALSE is returned unchanged. FALSE leads
		/// to the negated EqualQuery of ByvalByrefOne and ByvalByrefTwo, which passes through label
		/// 20.
		/// </summary>
		public Flowable CheckSymbolicCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP() == true)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else
			{
				if (arg == Globals.FALSE)
				{
					Flowable left;
					Flowable neg;
					if (env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.ByvalByrefOneAtom).crossCons(env.lookupVariable(Symbols.ByvalByrefTwoAtom).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
					{
						left = Globals.FALSE;
						neg = left;
					}
					else
					{
						neg = Globals.TRUE;
					}
					return neg.flatmap(new GenericInternalFunction(this, 20, new object[] { env, globals }));
				}
				else
				{
					return arg;
				}
			}
		}
		/// <summary>
		/// Label 20 continuation, the last step of the or: it rejects symbolic values with the same
		/// exception and otherwise returns the value as it is, FALSE included.
		/// </summary>
		public Flowable ReduceSymbolicCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP() == true)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			else
			{
				if (arg == Globals.FALSE)
				{
					return Globals.FALSE;
				}
				else
				{
					return arg;
				}
			}
		}
		/// <summary>
		/// The Epair result must be an EpairAtom form. Its first operand goes to
		/// MatchConditionArgs, and label 19 then looks at the operands after it.
		/// </summary>
		public Flowable MatchConditionPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
				return MatchConditionStart(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchConditionStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable arg = MatchConditionArgs(exp.car, cframe, env, globals);
				return arg.flatmap(new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 19 continuation: exactly one operand may follow the first, so an Epair form with
		/// one or three operands leaves the pair unmatched.
		/// </summary>
		public Flowable MatchConditionItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return MatchConditionItemValue((Sexp)(exp).car, cframe, env, globals);
		}
		/// <summary>
		/// The second operand must be an AmpArgAtom form; its contents are searched for a
		/// ByvalByrefTwo prefix followed by an element of VbTypeAtom type.
		/// </summary>
		public Flowable MatchConditionItemValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpArgAtom)) != null)
				return MatchConditionRest(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchConditionRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchConditionRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Open-segment search in which ByvalByrefTwo grows from empty until the next element
		/// passes AMHelper.isType for VbTypeAtom; label 18 resumes with longer prefixes. With
		/// contents (m t u), where only t and u pass, the first solution is ByvalByrefTwo (m),
		/// Type2 t and S22 (u). The deferred one is (m t), u and ().
		/// </summary>
		public Flowable MatchConditionRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    Frame oldcframe = cframe;
		    Flowable gotonext = null;
		    SegmentAtom segatom = new SegmentAtom(iseg, exp);
		    
		    cframe = cframe.addBinding(new Binding(Symbols.ByvalByrefTwoAtom, segatom));

			while (exp != Compound.nil)
			{
		
				if ((gotonext = MatchConditionTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return gotonext.interleave(new GenericPromise(this, 18, new object[] { exp, iseg, oldcframe, env, globals }));
				}
				
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			
			return MatchConditionTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Type2 is bound only to an element of VbTypeAtom type; S22 then takes everything after
		/// it.
		/// </summary>
		public Flowable MatchConditionTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp != Compound.nil && AMHelper.isType(Symbols.VbTypeAtom, exp.car, env, globals) == true)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Type2Atom, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindConditionTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindConditionTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S22Atom, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The first operand must be an AmpArgAtom form; its contents go to the ByvalByrefOne
		/// search.
		/// </summary>
		public Flowable MatchConditionArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpArgAtom)) != null)
				return MatchConditionArgsRest(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchConditionArgsRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchBranchRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Mirror of MatchConditionRun for the first operand: a ByvalByrefOne prefix, then a
		/// VbTypeAtom element as Type1 and the rest as S12, with label 17 for longer prefixes.
		/// </summary>
		public Flowable MatchBranchRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    Frame oldcframe = cframe;
		    Flowable gotonext = null;
		    SegmentAtom segatom = new SegmentAtom(iseg, exp);
		    
		    cframe = cframe.addBinding(new Binding(Symbols.ByvalByrefOneAtom, segatom));

			while (exp != Compound.nil)
			{
		
				if ((gotonext = MatchBranchTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return gotonext.interleave(new GenericPromise(this, 17, new object[] { exp, iseg, oldcframe, env, globals }));
				}
				
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			
			return MatchBranchTail(exp, cframe, env, globals);
		}
		public Flowable MatchBranchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp != Compound.nil && AMHelper.isType(Symbols.VbTypeAtom, exp.car, env, globals) == true)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Type1Atom, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindBranchTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindBranchTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S12Atom, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Entry for closureid 2. The first argument must be a TypeDeclAtom form and is matched
		/// into Mods1, Atts1, Attrs1, TypeNameAtom and Elements1. Label 15 then requires a single
		/// SegmentAtom argument that holds a TypeDeclAtom form whose TNameAtom is EqualQuery-equal
		/// to that TypeNameAtom.
		/// </summary>
		public Flowable MatchRuleSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable arg = MatchRuleOperand(exp.car, cframe, env, globals);
				return arg.flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 15 continuation: exactly one argument must remain, and it must be a SegmentAtom.
		/// </summary>
		public Flowable MatchRuleStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return MatchRuleOperandValue((Sexp)(exp).car, cframe, env, globals);
		}
		public Flowable MatchRuleOperandValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp is SegmentAtom)
			{
			    SegmentAtom segatom = (SegmentAtom)exp;
			    Compound exp_lst = segatom.segmentValue();
			    
				return MatchRuleOperandStart(exp_lst, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRuleOperandStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleOperandRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Open-segment search for the D1 prefix in front of a matching TypeDeclAtom form, resuming
		/// with longer prefixes through label 14. Label 13 binds D2 to the elements after the
		/// matched form.
		/// </summary>
		public Flowable MatchRuleOperandRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    Frame oldcframe = cframe;
		    Flowable gotonext = null;
		    SegmentAtom segatom = new SegmentAtom(iseg, exp);
		    
		    cframe = cframe.addBinding(new Binding(Symbols.D1Atom, segatom));

			while (exp != Compound.nil)
			{
		
				if ((gotonext = MatchRuleOperandRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return gotonext.interleave(new GenericPromise(this, 14, new object[] { exp, iseg, oldcframe, env, globals }));
				}
				
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			
			return MatchRuleOperandRest(exp, cframe, env, globals);
		}
		public Flowable MatchRuleOperandRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable arg = MatchRuleFunctor(exp.car, cframe, env, globals);
				return arg.flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRuleOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleOperandSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRuleOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.D2Atom, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// An element of the segment qualifies only as a TypeDeclAtom form; its operands go to the
		/// Mods2 run.
		/// </summary>
		public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDeclAtom)) != null)
				return MatchRuleFunctorStart(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRuleFunctorStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleFunctorRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedy run with no backtracking. Mods2 takes the longest prefix whose elements pass
		/// AMHelper.isType for RModifierAtom and stops at the first one that fails, which starts
		/// MatchRuleFunctorTail. Each check receives lastframe, which lacks the Mods2 binding,
		/// while the tail receives cframe, which has it. If a check gives more than one frame, each
		/// resumes this method from the following element through label 12. With operands (r1 r2 x)
		/// where only r1 and r2 pass, Mods2 is (r1 r2) and the tail starts at x.
		/// </summary>
		public Flowable MatchRuleFunctorRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable thisframe = null;
			Frame lastframe = cframe;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(Symbols.Mods2Atom, segatom));

			while (exp != Compound.nil)
			{
				if ((thisframe = CheckRuleType(exp.car, lastframe, env, globals)) == KStream.theEmptyStream)
				{
					return MatchRuleFunctorTail(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (thisframe.isSingletonStream() == true)
				{
					lastframe = (Frame)thisframe.getHead();
				}
				else
				{
					return thisframe.flatmap(new GenericInternalFunction(this, 12, new object[] { exp, iseg, env, globals }));
				}
				segatom.setEnd(exp);
			}
			
			return MatchRuleFunctorTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Filter for the Mods2 run: returns the frame unchanged when exp is of RModifierAtom type,
		/// otherwise the empty stream.
		/// </summary>
		public Flowable CheckRuleType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (AMHelper.isType(Symbols.RModifierAtom, exp, env, globals) == false)
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable MatchRuleFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleTailRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedy run for Atts2 over consecutive AttributeListAtom forms. Each check receives
		/// lastframe, which carries the Attrs2 binding made by the first list, so every later list
		/// must repeat its contents. The first element that fails, and everything after it, goes to
		/// MatchRuleTailEnd. Label 11 handles a check that yields several frames.
		/// </summary>
		public Flowable MatchRuleTailRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable thisframe = null;
			Frame lastframe = cframe;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(Symbols.Atts2Atom, segatom));

			while (exp != Compound.nil)
			{
				if ((thisframe = MatchRuleTailItem(exp.car, lastframe, env, globals)) == KStream.theEmptyStream)
				{
					return MatchRuleTailEnd(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (thisframe.isSingletonStream() == true)
				{
					lastframe = (Frame)thisframe.getHead();
				}
				else
				{
					return thisframe.flatmap(new GenericInternalFunction(this, 11, new object[] { exp, iseg, env, globals }));
				}
				segatom.setEnd(exp);
			}
			
			return MatchRuleTailEnd(exp, cframe, env, globals);
		}
		public Flowable MatchRuleTailItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleSingle(exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds TNameAtom to the element after Atts2 and keeps the frame only if ApplyRuleMatch
		/// finds TypeNameAtom and TNameAtom EqualQuery-equal. Label 10 then binds Elements2 to the
		/// rest. A missing element gives the empty stream.
		/// </summary>
		public Flowable MatchRuleTailEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable condeval = ApplyRuleMatch(AddRuleMatchBinding(exp.car, cframe, env, globals), env, globals);
				return condeval.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRuleMatchStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleMatchSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRuleMatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.Elements2Atom, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Filter step that evaluates ProcessRuleMatch in the environment extended by the candidate
		/// frame. A single value other than FALSE keeps the frame, while a single FALSE or an empty
		/// result drops it. A multi-valued result is filtered through label 9, which yields the
		/// frame once for each value other than FALSE.
		/// </summary>
		public Flowable ApplyRuleMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable reducedcond = null;
			reducedcond = ProcessRuleMatch(env.adjoin((Frame)matchresult), globals);
			if (reducedcond == KStream.theEmptyStream)
			{
				reducedcond = KStream.theEmptyStream;
			}
			else
			{
				if (reducedcond.isSingletonStream() == true)
				{
					if (reducedcond != Globals.FALSE)
					{
						reducedcond = matchresult;
					}
					else
					{
						reducedcond = KStream.theEmptyStream;
					}
				}
				else
				{
					reducedcond = reducedcond.flatmap(new GenericInternalFunction(this, 9, new object[] { matchresult }));
				}
			}
			
			return reducedcond;
		}
		/// <summary>
		/// Applies EqualQueryAtom's value to TypeNameAtom, bound from the first argument, and
		/// TNameAtom, bound from the candidate form.
		/// </summary>
		public Flowable ProcessRuleMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.TypeNameAtom).crossCons(env.lookupVariable(Symbols.TNameAtom).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Extends the frame with TNameAtom and returns it as a one-frame match result for
		/// ApplyRuleMatch.
		/// </summary>
		public Flowable AddRuleMatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.TNameAtom, exp));
			return cframe;
		}
		/// <summary>
		/// Only an AttributeListAtom form counts as an item of the Atts2 run.
		/// </summary>
		public Flowable MatchRuleSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AttributeListAtom)) != null)
				return MatchRuleSingleStart(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first attribute list in a run binds Attrs2 to its whole contents. A later one finds
		/// Attrs2 already set, which is detected by getValue not returning null, and must match it
		/// exactly through MatchRuleSegmentCheck.
		/// </summary>
		public Flowable MatchRuleSingleStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(Symbols.Attrs2Atom) != null)
			{
				return MatchRuleSegmentCheck(exp, cframe, env, globals);
			}
			else
			{
				return MatchRuleSegmentRun(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Open-segment search whose end check only accepts an exhausted list, so the loop never
		/// returns early and Attrs2 ends up covering the whole list. For (a b), lengths 0 and 1
		/// fail and the final call with length 2 succeeds; for () it succeeds at once with an empty
		/// segment.
		/// </summary>
		public Flowable MatchRuleSegmentRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    Frame oldcframe = cframe;
		    Flowable gotonext = null;
		    SegmentAtom segatom = new SegmentAtom(iseg, exp);
		    
		    cframe = cframe.addBinding(new Binding(Symbols.Attrs2Atom, segatom));

			while (exp != Compound.nil)
			{
		
				if ((gotonext = MatchRuleSegmentEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return gotonext.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, oldcframe, env, globals }));
				}
				
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			
			return MatchRuleSegmentEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares a later attribute list with the stored Attrs2 segment element by element using
		/// equalp, walking from the segment's start to its end. A mismatch, or a list that runs out
		/// first, fails; a list with extra elements is rejected by MatchRuleSegmentDone. A binding
		/// that is not a SegmentAtom throws. Example: stored (a b) accepts (a b) and rejects (a),
		/// (a c) and (a b c).
		/// </summary>
		public Flowable MatchRuleSegmentCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    SegmentAtom segatom;
		    Compound segend, segfwd;
		    
		    // firstValue is read without a null check because this path runs only after getValue
		    // found Attrs2.
		    Sexp morefreeseg = cframe.getBinding(Symbols.Attrs2Atom).firstValue();
		    
		    if (morefreeseg is SegmentAtom)
		    {
		        segatom = (SegmentAtom) morefreeseg;
		        segend = segatom.getEnd();
		        segfwd = segatom.getStart();
		    } else
		    	throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");

			// The end is found by reference equality with the stored end cell, not by counting
			// elements.
			while (segfwd != segend)
			{
				if (exp == Compound.nil || !exp.car.equalp(segfwd.car))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					segfwd = segfwd.cdr;
					exp = exp.cdr;	
				}
			}
			
			return MatchRuleSegmentDone(exp, cframe, env, globals);			
		}
		/// <summary>
		/// Succeeds only on an exhausted list and returns the frame as the single solution;
		/// MatchRuleSegmentEnd below behaves the same.
		/// </summary>
		public Flowable MatchRuleSegmentDone(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return exp == Compound.nil ? cframe : KStream.theEmptyStream;
		}
		public Flowable MatchRuleSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return exp == Compound.nil ? cframe : KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument for closureid 2 must be a TypeDeclAtom form; its operands go to the
		/// Mods1 run.
		/// </summary>
		public Flowable MatchRuleOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDeclAtom)) != null)
				return MatchRuleWrapper(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRuleWrapper(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleWrapperRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedy Mods1 run, the first-argument counterpart of MatchRuleFunctorRun. It resumes
		/// through label 7 and passes the rest to the Atts1 run.
		/// </summary>
		public Flowable MatchRuleWrapperRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable thisframe = null;
			Frame lastframe = cframe;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(Symbols.Mods1Atom, segatom));

			while (exp != Compound.nil)
			{
				if ((thisframe = CheckRuleItemType(exp.car, lastframe, env, globals)) == KStream.theEmptyStream)
				{
					return MatchRuleSegmentTail(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (thisframe.isSingletonStream() == true)
				{
					lastframe = (Frame)thisframe.getHead();
				}
				else
				{
					return thisframe.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, iseg, env, globals }));
				}
				segatom.setEnd(exp);
			}
			
			return MatchRuleSegmentTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Filter for the Mods1 run: the frame when exp is of RModifierAtom type, the empty stream
		/// otherwise.
		/// </summary>
		public Flowable CheckRuleItemType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (AMHelper.isType(Symbols.RModifierAtom, exp, env, globals) == false)
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		public Flowable MatchRuleSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleSecondRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedy Atts1 run over AttributeListAtom forms, whose contents must all equal the first
		/// list's through the Attrs1 binding carried on lastframe. BindRuleFirst then needs one
		/// more element, and label 6 handles checks that yield several frames.
		/// </summary>
		public Flowable MatchRuleSecondRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable thisframe = null;
			Frame lastframe = cframe;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(Symbols.Atts1Atom, segatom));

			while (exp != Compound.nil)
			{
				if ((thisframe = MatchRuleFirstItem(exp.car, lastframe, env, globals)) == KStream.theEmptyStream)
				{
					return BindRuleFirst(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (thisframe.isSingletonStream() == true)
				{
					lastframe = (Frame)thisframe.getHead();
				}
				else
				{
					return thisframe.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals }));
				}
				segatom.setEnd(exp);
			}
			
			return BindRuleFirst(exp, cframe, env, globals);
		}
		public Flowable MatchRuleFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleFirstFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element after the attribute lists becomes TypeNameAtom, which ProcessRuleMatch later
		/// compares with each candidate TNameAtom; everything after it becomes Elements1. If
		/// nothing follows the attribute lists, the first argument does not match.
		/// </summary>
		public Flowable BindRuleFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.TypeNameAtom, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindRuleSecondSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRuleSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.Elements1Atom, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchRuleFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AttributeListAtom)) != null)
				return MatchRuleFirstStart(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Attrs1 counterpart of MatchRuleSingleStart: the first list binds Attrs1 in full, and
		/// later lists are compared against it.
		/// </summary>
		public Flowable MatchRuleFirstStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(Symbols.Attrs1Atom) != null)
			{
				return MatchRuleFirstCheck(exp, cframe, env, globals);
			}
			else
			{
				return MatchRuleFirstRun(exp, exp, cframe, env, globals);
			}
		}
		public Flowable MatchRuleFirstRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    Frame oldcframe = cframe;
		    Flowable gotonext = null;
		    SegmentAtom segatom = new SegmentAtom(iseg, exp);
		    
		    cframe = cframe.addBinding(new Binding(Symbols.Attrs1Atom, segatom));

			while (exp != Compound.nil)
			{
		
				if ((gotonext = MatchRuleFirstDone(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return gotonext.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, oldcframe, env, globals }));
				}
				
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			
			return MatchRuleFirstDone(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same element-by-element equalp comparison as MatchRuleSegmentCheck, against the stored
		/// Attrs1 segment.
		/// </summary>
		public Flowable MatchRuleFirstCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    SegmentAtom segatom;
		    Compound segend, segfwd;
		    
		    Sexp morefreeseg = cframe.getBinding(Symbols.Attrs1Atom).firstValue();
		    
		    if (morefreeseg is SegmentAtom)
		    {
		        segatom = (SegmentAtom) morefreeseg;
		        segend = segatom.getEnd();
		        segfwd = segatom.getStart();
		    } else
		    	throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");

			while (segfwd != segend)
			{
				if (exp == Compound.nil || !exp.car.equalp(segfwd.car))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					segfwd = segfwd.cdr;
					exp = exp.cdr;	
				}
			}
			
			return MatchRuleFirstEnd(exp, cframe, env, globals);			
		}
		public Flowable MatchRuleFirstEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return exp == Compound.nil ? cframe : KStream.theEmptyStream;
		}
		public Flowable MatchRuleFirstDone(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return exp == Compound.nil ? cframe : KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for closureid 2: any successful match yields TRUE, and the bindings in env are not
		/// read.
		/// </summary>
		public Flowable ReturnTrueRule(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		/// <summary>
		/// Entry for closureid 1. The first argument must be a DefListAtom form whose second
		/// operand is a SegmentAtom holding exactly one DefAtom form, from which NameAtom and
		/// RestAtom are bound. Label 3 then requires one more argument, a SegmentAtom searched for
		/// a DefListAtom form whose single DefAtom form has one operand EqualQuery-equal to that
		/// name.
		/// </summary>
		public Flowable MatchTemplateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable arg = MatchTemplateFirst(exp.car, cframe, env, globals);
				return arg.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 3 continuation: exactly one argument must follow, and it must be a SegmentAtom.
		/// </summary>
		public Flowable MatchTemplateStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return MatchTemplateItem((Sexp)(exp).car, cframe, env, globals);
		}
		public Flowable MatchTemplateItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp is SegmentAtom)
			{
			    SegmentAtom segatom = (SegmentAtom)exp;
			    Compound exp_lst = segatom.segmentValue();
			    
				return MatchTemplateValue(exp_lst, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchTemplateValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTemplateRun(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Open-segment search for the D1 prefix ahead of a matching DefListAtom form. Label 2
		/// tries longer prefixes, and label 1 binds D2 to the elements after the form.
		/// </summary>
		public Flowable MatchTemplateRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		    Frame oldcframe = cframe;
		    Flowable gotonext = null;
		    SegmentAtom segatom = new SegmentAtom(iseg, exp);
		    
		    cframe = cframe.addBinding(new Binding(Symbols.D1Atom, segatom));

			while (exp != Compound.nil)
			{
		
				if ((gotonext = MatchTemplateRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return gotonext.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, oldcframe, env, globals }));
				}
				
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			
			return MatchTemplateRest(exp, cframe, env, globals);
		}
		public Flowable MatchTemplateRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable arg = MatchTemplateOperand(exp.car, cframe, env, globals);
				return arg.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTemplateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTemplateFrameSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindTemplateFrameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.D2Atom, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchTemplateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefListAtom)) != null)
				return MatchTemplateOperandRun(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Skips the first operand of the DefListAtom form without examining it, and exactly one
		/// operand must remain. So (DefList k s) passes with s as the candidate, while (DefList k)
		/// and (DefList k s t) fail.
		/// </summary>
		public Flowable MatchTemplateOperandRun(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return MatchTemplateOperandItem(exp.car, cframe, env, globals);
		}
		public Flowable MatchTemplateOperandItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp is SegmentAtom)
			{
			    SegmentAtom segatom = (SegmentAtom)exp;
			    Compound exp_lst = segatom.segmentValue();
			    
				return MatchTemplateOperandValue(exp_lst, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The candidate's segment must hold exactly one element.
		/// </summary>
		public Flowable MatchTemplateOperandValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return MatchTemplateOperandInner(exp.car, cframe, env, globals);
		}
		public Flowable MatchTemplateOperandInner(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefAtom)) != null)
				return MatchTemplateArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The candidate DefAtom form must have exactly one operand. That operand is bound to
		/// ConstNameAtom, and the frame is kept only when MatchTemplateResult finds it
		/// EqualQuery-equal to NameAtom.
		/// </summary>
		public Flowable MatchTemplateArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return MatchTemplateResult(BindTemplateArg(exp.car, cframe, env, globals), env, globals);
		}
		/// <summary>
		/// Same filter as ApplyRuleMatch, using MatchTemplateCheck for the test and label 0 for
		/// multi-valued results.
		/// </summary>
		public Flowable MatchTemplateResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable reducedcond = null;
			reducedcond = MatchTemplateCheck(env.adjoin((Frame)matchresult), globals);
			if (reducedcond == KStream.theEmptyStream)
			{
				reducedcond = KStream.theEmptyStream;
			}
			else
			{
				if (reducedcond.isSingletonStream() == true)
				{
					if (reducedcond != Globals.FALSE)
					{
						reducedcond = matchresult;
					}
					else
					{
						reducedcond = KStream.theEmptyStream;
					}
				}
				else
				{
					reducedcond = reducedcond.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				}
			}
			
			return reducedcond;
		}
		/// <summary>
		/// Compares NameAtom, bound from the first argument's DefAtom form, with ConstNameAtom from
		/// the candidate.
		/// </summary>
		public Flowable MatchTemplateCheck(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.NameAtom).crossCons(env.lookupVariable(Symbols.ConstNameAtom).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Extends the frame with ConstNameAtom and returns it as the candidate match for
		/// MatchTemplateResult.
		/// </summary>
		public Flowable BindTemplateArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.ConstNameAtom, exp));
			return cframe;
		}
		public Flowable MatchTemplateFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefListAtom)) != null)
				return MatchTemplateFirstRun(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// First-argument counterpart of MatchTemplateOperandRun: the first operand is skipped, and
		/// the single remaining one must be a SegmentAtom holding one element.
		/// </summary>
		public Flowable MatchTemplateFirstRun(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return MatchTemplateFirstItem(exp.car, cframe, env, globals);
		}
		public Flowable MatchTemplateFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    if (exp is SegmentAtom)
			{
			    SegmentAtom segatom = (SegmentAtom)exp;
			    Compound exp_lst = segatom.segmentValue();
			    
				return MatchTemplateFirstValue(exp_lst, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchTemplateFirstValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return MatchTemplateFirstInner(exp.car, cframe, env, globals);
		}
		public Flowable MatchTemplateFirstInner(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefAtom)) != null)
				return MatchTemplateSecond(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Unlike the candidate side, the first argument's DefAtom form may carry any number of
		/// operands. The first becomes NameAtom and the rest, possibly empty, becomes RestAtom; an
		/// empty DefAtom form fails.
		/// </summary>
		public Flowable MatchTemplateSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.NameAtom, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindTemplateSecond(exp, exp, cframe, env, globals);
		}
		public Flowable BindTemplateSecond(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.RestAtom, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Body for closureid 1: TRUE for any match.
		/// </summary>
		public Flowable ReturnTrueTemplate(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		/// <summary>
		/// Argument parser for closureid 0: exactly two arguments, bound to DeclAtom and
		/// NativeDeclsAtom. Any other count gives the empty stream.
		/// </summary>
		public Flowable MatchTemplateBindings(Compound exp, Environment env, Globals globals)
		{
			Frame newframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				newframe = newframe.addBinding(new Binding(Symbols.DeclAtom, exp.car));
				exp = exp.cdr;
				newframe = newframe.addBinding(new Binding(Symbols.NativeDeclsAtom, exp.car));
				exp = exp.cdr;
				return newframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 0: returns whatever SegmentIncludesAtom's value yields when applied
		/// to DeclAtom and NativeDeclsAtom.
		/// </summary>
		public Flowable ApplyTemplateBindings(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.SegmentIncludesAtom).apply(env.lookupVariable(Symbols.DeclAtom).crossCons(env.lookupVariable(Symbols.NativeDeclsAtom).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher: the label picks the method, and the state array supplies the
		/// values saved when the step was created. For frame-extending labels, arg is the frame
		/// produced by the previous step. The promise labels 27, 25, 23, 18, 17, 14, 8, 5 and 2
		/// ignore arg and restart their segment search one element later, from the frame saved
		/// before the segment was bound. Labels 12, 11, 7 and 6 continue a greedy run with arg as
		/// the new frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Labels 29, 16 and 4 run a closure body once per solution frame when apply was
				// reached with CallXOperatorAtom. Each adjoins the frame to this closure's env
				// through the static InternalFunction.addjoinresult field and reads it straight
				// back.
				case 29:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = EvaluateSolutionCheck(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 28:
					result = MatchSequenceStep((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// state[0] is the position where the previous length succeeded, so its cdr
				// restarts the search one element further on; state[2] is the frame saved before
				// the segment was bound.
				case 27:
					result = MatchSegmentRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 26:
					result = MatchSequenceWithFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 25:
					result = MatchOperandRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 24:
					result = MatchOperandWithFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 23:
					result = MatchFunctorOperandRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 22:
					result = MatchFunctorTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 21:
					result = CheckSymbolicCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 20:
					result = ReduceSymbolicCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 19:
					result = MatchConditionItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 18:
					result = MatchConditionRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 17:
					result = MatchBranchRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 16:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ReturnTrueRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 15:
					result = MatchRuleStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14:
					result = MatchRuleOperandRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 13:
					result = MatchRuleOperandSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 12:
					result = MatchRuleFunctorRun((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 11:
					result = MatchRuleTailRun((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 10:
					result = BindRuleMatchStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Filter for ApplyRuleMatch: a FALSE value drops the candidate, and any other
				// value yields the saved match frame from state[0]. The early return skips the
				// shared return below.
				case 9:
					if (arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					result = (Flowable)state[0];
					break;
				case 8:
					result = MatchRuleSegmentRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 7:
					result = MatchRuleWrapperRun((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 6:
					result = MatchRuleSecondRun((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 5:
					result = MatchRuleFirstRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ReturnTrueTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					result = MatchTemplateStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					result = MatchTemplateRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 1:
					result = BindTemplateSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Same filter for MatchTemplateResult.
				case 0:
					if (arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					result = (Flowable)state[0];
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the matcher in apply: 0 is MatchTemplateBindings, 1 the DefListAtom forms, 2 the
		/// TypeDeclAtom forms, 3 the AmpSubDeclAtom forms, and 4 the per-pair check built by
		/// AssertSolutionsExist.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base class, and it is the environment that solution frames are
		/// later adjoined to; globals arrives again with every apply.
		/// </summary>
		public MatcherClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args with the matcher chosen by closureid. For ids 1 to 3, a normal call
		/// evaluates the body on the first solution only, while exp equal to CallXOperatorAtom maps
		/// the body over every solution through label 29, 16 or 4. Ids 0 and 4 always use the first
		/// frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matched = null;
			switch (closureid)
			{
				case 4:
					matched = ParseTwoArguments(args, env, globals);
					if (matched != KStream.theEmptyStream)
					{
						result = RunConstraintSolve(env.adjoin((Frame)matched.getHead()), globals);
					}
					break;
				case 3:
					matched = MatchSequenceStart(args, env, globals);
					if (matched != KStream.theEmptyStream)
					{
						// exp serves as a marker here: only the CallXOperatorAtom instance selects
						// the all-solutions path.
						if (exp != Symbols.CallXOperatorAtom)
						{
							result = EvaluateSolutionCheck(env.adjoin((Frame)matched.getHead()), globals);
						}
						else
						{
							result = matched.flatmap(new GenericInternalFunction(this, 29, new object[] { globals }));
						}
					}
					break;
				case 2:
					matched = MatchRuleSequence(args, env, globals);
					if (matched != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperatorAtom)
						{
							result = ReturnTrueRule(env.adjoin((Frame)matched.getHead()), globals);
						}
						else
						{
							result = matched.flatmap(new GenericInternalFunction(this, 16, new object[] { globals }));
						}
					}
					break;
				case 1:
					matched = MatchTemplateSequence(args, env, globals);
					if (matched != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperatorAtom)
						{
							result = ReturnTrueTemplate(env.adjoin((Frame)matched.getHead()), globals);
						}
						else
						{
							result = matched.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
				case 0:
					matched = MatchTemplateBindings(args, env, globals);
					if (matched != KStream.theEmptyStream)
					{
						result = ApplyTemplateBindings(env.adjoin((Frame)matched.getHead()), globals);
					}
					break;
			}
			
			// No match: under CallXOperatorAtom the empty stream is returned, a SymbolAtom exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if (matched == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperatorAtom)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// A copy keeps closureid but takes the given environment; null is passed for globals,
		/// which the constructor does not store.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatcherClosure(closureid, env, null);
		}
	}
}
