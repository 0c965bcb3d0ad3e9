/*
 * Matches parsed expressions against fixed shapes and yields a stream of binding frames: the
 * incoming frame, unchanged, when the shape matches, or the shared empty stream when it does not.
 * Each shape is checked as a chain of methods, one per level. A functor check strips the head
 * symbol, and a tail check then requires either nothing after it or exactly one element equal to a
 * given constant. Lists of sub-patterns are walked by matching the head and flat-mapping every
 * frame it yields into a numbered internal function, which carries the remaining tail, the
 * environment and the globals. Segment atoms unwrap to a one-element list whose element is tested
 * against a constant, and the result is interleaved with a deferred promise that supplies more
 * results. Three parallel families do this, keyed on Thirteen, Twelve and Eleven constants, with
 * the same functor symbols in each.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	using Zenletia.VBUpgrade;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	
	public partial class ClosureFormEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Walks a list of sub-patterns: the head is matched by ProcessFunctorArgs, and every frame
		/// it yields is fed to internal function 65, which captures the tail, env and globals. An
		/// empty list yields no frames. For example, (A B) tests A first, and only frames that
		/// survive A go on with the captured tail (B).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ProcessFunctorArgs(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 65, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element that equalp ThirteenText. Given
		/// (ThirteenText) it returns cframe; () fails at the nil test, and (ThirteenText X) fails
		/// because the tail is not nil. The negated disjunction is what lets all three conditions
		/// be required together.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbNameMappings.ThirteenText)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an expression only if the helper recognises it as headed by the AmpInteger
		/// functor, and then requires that nothing follows the functor. The parameter is
		/// overwritten by the helper's result and cast to Compound, so a non-null result must be a
		/// Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null)
			{
				return ReturnFrameIfEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final step of the AmpInteger check: the remaining arguments must be exactly nil, so any
		/// extra argument makes the match fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks for an AmpDblValue-headed form whose single argument is ThirteenHashText, by
		/// handing the part after the functor to MatchSecondKeywordFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDblValue)) != null)
			{
				return MatchSecondKeywordFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same one-element-list test as MatchKeywordFrame, but the element must equalp
		/// ThirteenHashText rather than ThirteenText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeywordFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbNameMappings.ThirteenHashText)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks for an AmpSngValue-headed form whose single argument is ThirteenText. It shares
		/// the tail test with the first functor chain, but uses its own method.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSngValue)) != null)
			{
				return MatchThirdKeywordFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Identical in logic and constant to MatchKeywordFrame: a single element that equalp
		/// ThirteenText. This one is reached from the AmpSngValue path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeywordFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbNameMappings.ThirteenText)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs two environment procedures in a fixed order and returns only the second one's
		/// stream. The first is applied and forced to completion, so its effects are done before
		/// the second one starts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAndApplyVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Looks up LogDifferentBehaviorEwi and applies it to the two-element list
			// (QBColorTwelveText ColorRedText), passing a null frame. The list is built on the
			// first call, stored in PendingCompound96, and reused after that. forceAllSolutions
			// drains the result stream, and those solutions are discarded.
			env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply((VbNameMappings.PendingCompound96 != null)?VbNameMappings.PendingCompound96:(VbNameMappings.PendingCompound96 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.QBColorTwelveText, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.ColorRedText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// Applies the ColonId procedure to the one-element list (ColorRedText), which is
			// cached in PendingCompound104 the same way. Its stream is returned to the caller
			// without being forced.
			return env.lookupVariable(SymbolCatalog.ColonId).apply((VbNameMappings.PendingCompound104 != null)?VbNameMappings.PendingCompound104:(VbNameMappings.PendingCompound104 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.ColorRedText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Only a SegmentAtom can match here; any other expression yields the empty stream. The
		/// segment's value, a Compound, goes on to the one-element test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return ProcessSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the segment to hold exactly one element. Both an empty segment and one with two
		/// or more elements yield nothing; a single element goes on to InterleaveWithPromise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return InterleaveWithPromise(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Combines the direct match of the element against TwelveInt with further results from
		/// promise 64. That promise captures the same element, frame, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// localCframe holds the same frame reference that is passed to the direct match, and
			// that reference is stored in the promise's argument array.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame localCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pairs = null;
			pairs = MatchMarkerFrame(exp, cframe, env, globals);
			// Interleaving means the results from the promise are mixed with the direct match, not
			// appended after it. When the element is not TwelveInt, the output comes from the
			// promise alone.
			return pairs.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 64, new object[]{exp, localCframe, env, globals}));
		}
		
		/// <summary>
		/// Forwards to ProcessSequenceFunctor with the same arguments, so the AmpCoerce sequence
		/// check can be reached under this name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return ProcessSequenceFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Forwards to ProcessAltFunctor, which checks for the AmpDblValue form whose argument is
		/// TwelveHashText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAlternateBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return ProcessAltFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Forwards to ProcessAltSecondFunctor, which checks for the AmpSngValue form whose
		/// argument is TwelveText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSecondBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return ProcessAltSecondFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches a bare expression, not a list, that equalp TwelveText; any other value yields
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTokenFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.TwelveText))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Bare-value test against TwelveInt, used as the direct half of InterleaveWithPromise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.TwelveInt))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Accepts an AmpCoerce-headed form and hands the list after the functor to
		/// FlatMapSequenceTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCoerce)) != null)
			{
				return FlatMapSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches each element of the list after AmpCoerce in turn. The first element must pass
		/// ProcessSequenceHead, and each frame it yields is passed with the rest of the list to
		/// internal function 60.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The flatmap means that zero frames from the head stop the walk, while several
				// frames each continue it separately.
				return ProcessSequenceHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 60, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// One-element-list test in the Twelve family: the single element must equalp TwelveText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceKeywordFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbNameMappings.TwelveText)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first element after AmpCoerce must itself be an AmpInteger form with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null)
			{
				return ReturnFrameIfSequenceEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when nothing follows the AmpInteger functor; it mirrors ReturnFrameIfEnd
		/// for the sequence path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks for an AmpDblValue form in the Twelve family, whose single argument must be
		/// TwelveHashText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAltFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDblValue)) != null)
			{
				return MatchAltKeywordFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one element equal to TwelveHashText; a nil list or a longer list yields
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltKeywordFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbNameMappings.TwelveHashText)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks for an AmpSngValue form in the Twelve family, whose single argument must be
		/// TwelveText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAltSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSngValue)) != null)
			{
				return MatchAltTokenFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same test as MatchSequenceKeywordFrame, a single TwelveText element, reached from the
		/// AmpSngValue path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltTokenFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbNameMappings.TwelveText)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Segment entry for the Eleven family: only a SegmentAtom proceeds, and its value is
		/// unwrapped for the one-element test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAltSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return ProcessAltSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one element inside the segment is required before interleaving; zero or several
		/// elements yield nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAltSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return InterleaveAltWithPromise(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Combines a direct test of the element against ElevenInt with results from promise 59,
		/// which captures the element, frame, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAltWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame localCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pairs = null;
			pairs = MatchOptionTokenFrame(exp, cframe, env, globals);
			// Interleaving keeps the results from the promise available even when the direct
			// ElevenInt test gives the empty stream.
			return pairs.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 59, new object[]{exp, localCframe, env, globals}));
		}
		
		/// <summary>
		/// Forwards to ProcessOptionFunctor, the AmpCoerce check of the Eleven family.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAltBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return ProcessOptionFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Forwards unchanged to EvaluateSingleArgForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAltPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return EvaluateSingleArgForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Forwards unchanged to EvaluateQuotedForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAltOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return EvaluateQuotedForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Bare-value test against ElevenText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.ElevenText))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Bare-value test against ElevenInt, used as the direct half of InterleaveAltWithPromise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionTokenFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.ElevenInt))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Accepts an AmpCoerce-headed form and walks its arguments with FlatMapOptionTail. A form
		/// with no arguments reaches the nil branch there and fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOptionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCoerce)) != null)
			{
				return FlatMapOptionTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument with EvaluateEmptyListForm, then passes every resulting frame
		/// and the remaining arguments to internal function 55.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapOptionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// A frame continues only if it survives the head match, so a failing head ends the
				// stream for this branch.
				return EvaluateEmptyListForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 55, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// One-element-list test in the Eleven family: the single element must equalp ElevenText,
		/// and nil or longer lists fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionKeywordFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbNameMappings.ElevenText)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	
}
