/*
 * Implements four closure bodies, selected by closureid, and each one checks a two-element
 * argument list against fixed zero-argument forms before applying a procedure looked up in the
 * closure's environment. Argument checking produces streams of frames. The first argument is
 * tested, then a continuation flatmapped over its frames checks that exactly one argument remains
 * and tests that one. Where an argument may take several forms, each form is tried on the same
 * expression and the results are interleaved, with the later alternatives wrapped in
 * GenericPromise objects. The numeric labels handed to GenericInternalFunction and GenericPromise
 * match the cases of call, which resumes the step from the saved state array.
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
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures20
{
    /// <summary>
    /// closureid picks which argument pattern and which target symbol apply uses. Each of ids 3, 2,
    /// 1 and 0 has its own chain of check methods below, in that order.
    /// </summary>
    [Serializable]
    public class StreamClosure: ClosureAtom
	{
		/// <summary>
		/// Entry for closureid 3. The first argument must be a zero-argument PercentInt,
		/// PercentShort or PercentByte form, and label 12 then requires exactly one remaining
		/// PercentLong form. An empty argument list returns KStream.theEmptyStream at once, which
		/// apply treats as no match.
		/// </summary>
		public  Flowable EvaluateArguments(Compound exp, Environment env, Globals globals)
		{
			// Checking starts from PairFrame.nil. None of the check steps in this class add
			// bindings, because each returns the frame it received.
			Frame add = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// The rest of the list and the context go into the state array, so call case 12
				// can test the second argument against each frame the first one yields.
				return this.EvaluateThenInterleave(exp.car, add, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only for a one-element list: nil fails the first test and a longer list fails
			// the second. For example, a call with three arguments leaves two here, so the result
			// is empty.
			if (exp != Compound.nil && !(exp.cdr != Compound.nil))
			{
				return this.EvaluateCheckedForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public  Flowable EvaluateCheckedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the form lacks the required functor.
			// Otherwise its result is cast to Compound, and the cdr of that Compound is the form's
			// own argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentLong)) != null)
			{
				return this.FrameIfNoArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a form with no arguments matches, and a form with any arguments yields the
			// empty stream. The frame itself is returned as the Flowable result.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public  Flowable EvaluateThenInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The expression and frame are saved in the promise state so label 11 can retry this
			// same expression against the PercentShort and then PercentByte checks.
			Frame fframe = cframe;
			Flowable e1 = null;
			e1 = this.EvaluateThirdBranch(exp, cframe, env, globals);
			// Trace: for a zero-argument PercentShort form, the PercentInt check here is empty,
			// label 11 yields the frame from EvaluateTailForms, and label 10 then tries
			// PercentByte, which is empty.
			return e1.interleave(new GenericPromise(this, 11, new object[] { exp, fframe, env, globals }));
		}
		/// <summary>
		/// Target of call label 10 and the last alternative for closureid 3's first argument.
		/// </summary>
		public Flowable RunBodyForms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateBranchWithFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Target of call label 11, which interleaves this PercentShort check with a further
		/// promise for label 10.
		/// </summary>
		public Flowable EvaluateTailForms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateSecondBranch(exp, cframe, env, globals);
		}
		public Flowable EvaluateBranchWithFunctor(Sexp exp, Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentByte)) != null)
			{
				return this.FrameIfNoBranchArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoBranchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateSecondBranch(Sexp exp, Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentShort)) != null)
			{
				return this.FrameIfNoSecondArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoSecondArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateThirdBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentInt)) != null)
			{
				return this.FrameIfNoThirdArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoThirdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Looks up PercentLong in env, which already has the matched frame adjoined, and applies
		/// it to an empty argument list with a null expression. That stream is closureid 3's
		/// result.
		/// </summary>
		public Flowable ApplyEnvironmentSymbolA(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.PercentLong).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Entry for closureid 2. The first argument must be a zero-argument AmpInteger or AmpByte
		/// form, then label 8 requires exactly one remaining AmpLong form. ApplyEnvironmentSymbolB
		/// finally applies AmpLong.
		/// </summary>
		public Flowable EvaluateArgumentList(Compound exp, Environment env, Globals globals)
		{
			Frame add = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return this.EvaluateAndInterleaveB(exp.car, add, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public  Flowable EvaluateSingleListItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-element test as in EvaluateSingleArgument, written as a negated
			// disjunction.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.EvaluateFormCheckedB(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateFormCheckedB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null)
			{
				return this.FrameIfNoListItems(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoListItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateAndInterleaveB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame fframe = cframe;
			Flowable e1 = null;
			e1 = this.EvaluateFormCheckedD(exp, cframe, env, globals);
			// AmpInteger is tried first, and label 7 retries the same expression and frame against
			// AmpByte.
			return e1.interleave(new GenericPromise(this, 7, new object[] { exp, fframe, env, globals }));
		}
		public Flowable RunSecondaryBodyB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateFormCheckedC(exp, cframe, env, globals);
		}
		public Flowable EvaluateFormCheckedC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)
			{
				return this.FrameIfNoBodyItems(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoBodyItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public  Flowable EvaluateFormCheckedD(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				return this.FrameIfNoTailItems(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoTailItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the procedure bound to AmpLong with no arguments, in the environment extended by
		/// the matched frame.
		/// </summary>
		public Flowable ApplyEnvironmentSymbolB(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.AmpLong).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Entry for closureid 1. Here the first argument accepts only PercentInt, and the
		/// alternatives PercentInt, PercentShort and PercentByte move to the second argument,
		/// checked through label 5. PercentInt is applied at the end.
		/// </summary>
		public  Flowable EvaluateArgumentsAlt(Compound exp, Environment env, Globals globals)
		{
			Frame add = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return this.EvaluateAltFourthForm(exp.car, add, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateSingleAltItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.EvaluateAndInterleaveC(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateAndInterleaveC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame fframe = cframe;
			Flowable e1 = null;
			e1 = this.EvaluateAltThirdForm(exp, cframe, env, globals);
			// Alternatives for the second argument: PercentInt here, then label 4 for
			// PercentShort, then label 3 for PercentByte.
			return e1.interleave(new GenericPromise(this, 4, new object[] { exp, fframe, env, globals }));
		}
		public Flowable RunAltBodyForms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateAltFormChecked(exp, cframe, env, globals);
		}
		public Flowable RunAltTailForms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateAltSecondForm(exp, cframe, env, globals);
		}
		public Flowable EvaluateAltFormChecked(Sexp exp, Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentByte)) != null)
			{
				return this.FrameIfNoAltArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoAltArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateAltSecondForm(Sexp exp, Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentShort)) != null)
			{
				return this.FrameIfNoAltSecondArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoAltSecondArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateAltThirdForm(Sexp exp, Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentInt)) != null)
			{
				return this.FrameIfNoAltThirdArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoAltThirdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Tests the same functor as EvaluateAltThirdForm, but it is used only for the first
		/// argument of closureid 1, with no alternatives after it.
		/// </summary>
		public Flowable EvaluateAltFourthForm(Sexp exp, Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentInt)) != null)
			{
				return this.FrameIfNoAltFourthArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoAltFourthArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the procedure bound to PercentInt with no arguments, in the environment extended
		/// by the matched frame.
		/// </summary>
		public Flowable ApplyEnvironmentSymbolC(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.PercentInt).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Entry for closureid 0. The first argument must be a zero-argument AmpInteger form, and
		/// label 1 checks that the single second argument is AmpInteger or AmpByte. AmpInteger is
		/// applied at the end.
		/// </summary>
		public Flowable EvaluateLeadingArguments(Compound exp, Environment env, Globals globals)
		{
			Frame add = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return this.EvaluateLeadingThirdForm(exp.car, add, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateLeadingListItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return this.EvaluateLeadingInterleave(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateLeadingInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame fframe = cframe;
			Flowable e1 = null;
			e1 = this.EvaluateLeadingSecondForm(exp, cframe, env, globals);
			// AmpInteger is tried first for the second argument, and label 0 retries the same
			// expression against AmpByte.
			return e1.interleave(new GenericPromise(this, 0, new object[] { exp, fframe, env, globals }));
		}
		public Flowable RunLeadingBodyForms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateLeadingFormChecked(exp, cframe, env, globals);
		}
		public Flowable EvaluateLeadingFormChecked(Sexp exp, Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)
			{
				return this.FrameIfNoLeadingArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoLeadingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateLeadingSecondForm(Sexp exp, Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				return this.FrameIfNoLeadingSecondArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoLeadingSecondArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateLeadingThirdForm(Sexp exp, Frame cframe,  Environment env,  Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				return this.FrameIfNoLeadingThirdArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoLeadingThirdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the procedure bound to AmpInteger with no arguments, in the environment extended
		/// by the matched frame.
		/// </summary>
		public Flowable ApplyEnvironmentSymbolD(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Continuation dispatcher for the labels used above. Labels 13, 9, 6 and 2 adjoin a frame
		/// and apply the target for ids 3, 2, 1 and 0. Labels 12, 8, 5 and 1 check the last
		/// argument. The remaining labels run alternative form checks. An unknown label returns
		/// null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				case 13:
				{
					// arg is an element of the matched-frame stream. Its head is taken as the
					// frame and adjoined to the closure's env, and the result is first stored in
					// the static InternalFunction.addjoinresult, a field shared by every closure.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = this.ApplyEnvironmentSymbolA(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 12:
				{
					// arg is the frame produced by the first argument and becomes the starting
					// frame for the second. state holds the remaining list, env and globals in
					// that order.
					ret = this.EvaluateSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 11:
				{
					// Runs the PercentShort check on the saved expression and chains another
					// promise for label 10. Closureid 3's first argument is therefore tried as
					// Int, then Short, then Byte.
					ret = this.EvaluateTailForms((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 10, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
					break;
				}
				case 10:
				{
					ret = this.RunBodyForms((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 9:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = this.ApplyEnvironmentSymbolB(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 8:
				{
					// Checks that exactly one argument remains for closureid 2 and that it is a
					// zero-argument AmpLong form.
					ret = this.EvaluateSingleListItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 7:
				{
					ret = this.RunSecondaryBodyB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 6:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = this.ApplyEnvironmentSymbolC(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 5:
				{
					ret = this.EvaluateSingleAltItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 4:
				{
					// Same chaining as label 11, for closureid 1's second argument: PercentShort
					// now, then PercentByte through label 3.
					ret = this.RunAltTailForms((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 3, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
					break;
				}
				case 3:
				{
					ret = this.RunAltBodyForms((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 2:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = this.ApplyEnvironmentSymbolD(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 1:
				{
					// Checks that exactly one argument remains for closureid 0, then tries
					// AmpInteger and AmpByte on it.
					ret = this.EvaluateLeadingListItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 0:
				{
					ret = this.RunLeadingBodyForms((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
			}
			return ret;
		}
		/// <summary>
		/// Selects the case in apply. It is set by the constructor and carried over by getcopy.
		/// </summary>
		public Int32 closureid = 0;
		/// <summary>
		/// globals is not stored. env goes to the ClosureAtom base and is the env used by apply and
		/// call.
		/// </summary>
		public StreamClosure(Int32 cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp acts as a mode flag. When it is UpgradeSymbols.Callxoperator every matched frame is
		/// used; otherwise only the first frame is used, and exp also decides the fallback when
		/// nothing matches.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable ig = null;
			switch (closureid)
			{
				case 3:
				{
					ig = this.EvaluateArguments(args, env, globals);
					if (ig != KStream.theEmptyStream)
					{
						// Outside Callxoperator mode, only the head frame of ig is adjoined and
						// the target applied once. In Callxoperator mode, each frame goes through
						// call label 13 and the resulting streams are flatmapped together.
						if (exp != UpgradeSymbols.Callxoperator)
						{
							ret = this.ApplyEnvironmentSymbolA(env.adjoin((Frame)ig.getHead()), globals);
						}
						else
						{
							ret = ig.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
						}
					}
					break;
				}
				case 2:
				{
					ig = this.EvaluateArgumentList(args, env, globals);
					if (ig != KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							ret = this.ApplyEnvironmentSymbolB(env.adjoin((Frame)ig.getHead()), globals);
						}
						else
						{
							ret = ig.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
						}
					}
					break;
				}
				case 1:
				{
					ig = this.EvaluateArgumentsAlt(args, env, globals);
					if (ig != KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							ret = this.ApplyEnvironmentSymbolC(env.adjoin((Frame)ig.getHead()), globals);
						}
						else
						{
							ret = ig.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
						}
					}
					break;
				}
				case 0:
				{
					ig = this.EvaluateLeadingArguments(args, env, globals);
					if (ig != KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							ret = this.ApplyEnvironmentSymbolD(env.adjoin((Frame)ig.getHead()), globals);
						}
						else
						{
							ret = ig.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
					break;
				}
			}
			// Reached when argument checking returned the shared empty-stream instance. For
			// example, apply with an empty args list gets it directly from the entry method. Then
			// Callxoperator gives an empty stream, a SymbolAtom exp is returned as it is, and any
			// other exp raises OutOfTheLanguageException.
			if (ig == KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.Callxoperator)
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Rebinds the same closureid to a new environment. Passing null globals has no effect,
		/// because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamClosure(this.closureid, env, null);
		}
	}
}
