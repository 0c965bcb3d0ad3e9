/*
 * Pattern matchers over s-expression lists bind pattern variables into frames, plus two actions
 * that read and update environment variables. Each matcher returns one of three things: the empty
 * stream when there is no match, a single frame when there is one solution, or a stream of frames.
 * Steps that must all succeed are chained with flatmap and a numbered GenericInternalFunction
 * continuation that carries the rest of the list, env and globals. Other alternatives are combined
 * with interleave and a numbered GenericPromise, which is evaluated lazily. Frames are extended
 * with addBinding, and the callers keep the frames they passed in.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{

	public partial class ClosureEvaluator : ClosureAtom
	{
		/// <summary>
		/// Matches the head with EvaluateCheckedCall, then sends each resulting frame, together
		/// with the tail, to continuation 5. An empty list fails.
		/// </summary>
		public Flowable EvaluateExpressionList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! (exp == Compound.nil))
			{
				return EvaluateCheckedCall( exp.car, cframe, env, globals).flatmap( new GenericInternalFunction( this, 5, new object[]{exp.cdr, env, globals} ) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// The list must start with MemberFlagsAttributeName and have at least one more element.
		/// That element goes through EvaluateInterleaved, and the remainder goes to continuation 4.
		/// </summary>
		public Flowable EvaluateTail2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool noMatch = (exp == Compound.nil || !exp.car.equalp(VbUpgradeAtoms.MemberFlagsAttributeName));
			if (!noMatch)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			noMatch = (exp == Compound.nil);
			if (!noMatch)
			{
				return EvaluateInterleaved( exp.car, cframe, env, globals).flatmap( new GenericInternalFunction( this, 4, new object[]{exp.cdr, env, globals} ) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentVariable2(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds DefaultWord to the whole of exp as a segment ending at nil. The iseg argument is
		/// not read here.
		/// </summary>
		public Flowable BindSegmentVariable2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.DefaultWord, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// The promise holds the frame as it was on entry, so the alternative branch starts from
		/// the same bindings as the FlagsValue40 attempt.
		/// </summary>
		public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame originalFrame = cframe;
			Flowable matches = null;
			matches = MatchClauseKeyword( exp, cframe, env, globals);
			return matches.interleave(new GenericPromise( this, 3, new object[]{exp, originalFrame, env, globals} ) );
		}
		
		
		/// <summary>
		/// This is a pure equality test. On success it returns the frame unchanged and binds
		/// nothing.
		/// </summary>
		public Flowable MatchAlternateKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! exp.equalp(VbUpgradeAtoms.FlagsValue400))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		
		public Flowable MatchClauseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! exp.equalp(VbUpgradeAtoms.FlagsValue40))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		
		/// <summary>
		/// Succeeds only when exp is a compound whose functor is AmpId. The argument list after the
		/// functor is then handed to BindSingleArgument.
		/// </summary>
		public Flowable EvaluateCheckedCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpId)) != null)
			{
				return BindSingleArgument(((Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Requires exactly one argument. For example, (AmpId x) binds Prop to x, while (AmpId) and
		/// (AmpId x y) both fail.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
			}
			else
			{
				 cframe = cframe.addBinding(new Binding(MigrationSymbols.Prop, exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Symbolic input throws. Otherwise the result is Globals.FALSE when arg is that same
		/// object, and arg itself in every other case.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			bool notSymbolic = !arg.symbolicP();
			if (!notSymbolic)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			 notSymbolic = !(arg == Globals.FALSE);
			if (!notSymbolic)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		
		public Flowable ApplyPipelineAndStore(Environment env, Globals globals)
		{
			// Only the head of Attrs is matched, and only the first solution frame is used.
			Sexp box = env.lookupVariable(MigrationSymbols.Attrs).getHead();
			Flowable matches = null;
			Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object) (matches = EvaluateSegmentValue(box, emptyFrame, env, globals))) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes its bindings, including Desc, visible to the lookups
				// below.
				env = env.adjoin((Frame) matches.getHead());
				// The one-element list is built on first use and cached in CachedCompound9 for
				// later calls.
				Compound many = VbUpgradeAtoms.CachedCompound9 ?? (VbUpgradeAtoms.CachedCompound9 = new Compound(VbUpgradeAtoms.DescriptionAttributeName, Compound.nil));
				// IdKey is applied to the cached list, and its result is consed before Desc. That
				// list is passed to FuncallKey, whose result is wrapped and passed to
				// AttributeKey. The AttributeKey result is wrapped again, appended to Result,
				// passed through Segment, and stored back into Result.
				return env.setVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Result).crossAppend(env.lookupVariable(MigrationSymbols.AttributeKey).apply(env.lookupVariable(MigrationSymbols.FuncallKey).apply(env.lookupVariable(MigrationSymbols.IdKey).apply(many, (Flowable) null, globals).crossCons(env.lookupVariable(MigrationSymbols.Desc).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals));
			}
			else
			{
				// When there is no match, Result is left untouched and nil is returned.
				return Compound.nil;
			}
		}
		
		
		/// <summary>
		/// Only a SegmentAtom can match here. Its contents are scanned for an element that fits.
		/// </summary>
		public Flowable EvaluateSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return EvaluateSegmentBody2(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable EvaluateSegmentBody2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentList(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Scans for the first position where EvaluateHeadAndRest succeeds. S1 is bound to the
		/// prefix that comes before that position.
		/// </summary>
		public Flowable EvaluateSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalFrame = cframe;
			Flowable matches = null;
			// The same atom object stays bound in the frame. Each later setEnd call therefore
			// widens the S1 seen through the binding.
			SegmentAtom CurrentIsegAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, CurrentIsegAtom));
			while (exp != Compound.nil)
			{
				 matches = EvaluateHeadAndRest( exp, cframe, env, globals);
				if (! (matches == KStream.theEmptyStream))
				{
					// The promise carries the current position and the original frame, so later
					// positions are tried lazily. For example, in (a b c) with b matching, S1 is
					// (a) for this first solution.
					return matches.interleave(new GenericPromise( this, 2, new object[]{exp, iseg, originalFrame, env, globals} ) );
				}
				
				exp = exp.cdr;
				// Moves the end of the prefix past the element that did not match.
				CurrentIsegAtom.setEnd(exp);
			}
			
			// At this point exp is nil, so this always returns the empty stream.
			return EvaluateHeadAndRest(exp, cframe, env, globals);
		}
		
		
		public Flowable EvaluateHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Matches the head with EvaluateCheckedArguments, and continuation 1 receives the
				// tail.
				return EvaluateCheckedArguments( exp.car, cframe, env, globals).flatmap( new GenericInternalFunction( this, 1, new object[]{exp.cdr, env, globals} ) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S2 to everything from exp to the end of the list.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Accepts only compounds whose functor is AmpVbAttribute. Their arguments are matched by
		/// EvaluateArgumentList.
		/// </summary>
		public Flowable EvaluateCheckedArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpVbAttribute)) != null)
			{
				return EvaluateArgumentList(((Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first operand must be an AmpId form, and continuation 0 handles the
				// remaining operands.
				return EvaluateCheckedOperand( exp.car, cframe, env, globals).flatmap( new GenericInternalFunction( this, 0, new object[]{exp.cdr, env, globals} ) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// For example, (VbDescriptionAttributeName d a b) binds Desc to d and DefaultWord to (a
		/// b). A list with nothing after the keyword fails.
		/// </summary>
		public Flowable EvaluateKeywordBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool noMatch = (exp == Compound.nil || !exp.car.equalp(VbUpgradeAtoms.VbDescriptionAttributeName));
			if (!noMatch)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			noMatch = (exp == Compound.nil);
			if (!noMatch)
			{
				 cframe = cframe.addBinding(new Binding(MigrationSymbols.Desc, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindKeywordSegment(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindKeywordSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.DefaultWord, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		public Flowable EvaluateCheckedOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpId)) != null)
			{
				return BindSingleOperand(((Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Behaves like BindSingleArgument: exactly one operand binds Prop, and any other count
			// fails.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
			}
			else
			{
				 cframe = cframe.addBinding(new Binding(MigrationSymbols.Prop, exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		
		public Flowable SelectAndStoreResult(Environment env, Globals globals)
		{
			// When IsMigratingUsercontrol is FALSE, SubSignature is reset to nil. Otherwise, if
			// IsNull on SubSignature gives FALSE, the existing value is returned unchanged. If it
			// is null, SubSignature is set to GeneratePmeSignature applied to Self.
			return ((env.lookupVariable(MigrationSymbols.IsMigratingUsercontrol).getHead() == Globals.FALSE ? env.setVariable(MigrationSymbols.SubSignature, Compound.nil) : env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.SubSignature).crossCons(Compound.nil), (Flowable) null, globals).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.SubSignature) : env.setVariable(MigrationSymbols.SubSignature, env.lookupVariable(MigrationSymbols.GeneratePmeSignature).apply(env.lookupVariable(MigrationSymbols.Self).crossCons(Compound.nil), (Flowable) null, globals))));
		}

		
	}

}
