/*
 * Implements a closure with four variants, chosen by closureid, that each search an argument list
 * for a pair of elements, cut the list into segments around them and rebuild a new list by
 * applying the function bound to GetLowerModifiers. Matching runs through a chain of methods: an
 * outer loop grows the S1 prefix, a head check binds or tests the first element, an inner loop
 * grows S2, a second check tests the later element, and a last step binds the remainder as S3.
 * Each match is a Frame. Further matches are held behind GenericPromise or GenericInternalFunction
 * objects that re-enter this class through call with an integer label. apply runs the chosen
 * search and rebuilds either from the first match only or from every match.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

using SymbolRegistry=Zenletia.VBUpgrade.Closures25.SymbolRegistry;

namespace Zenletia.VBUpgrade.Closures25
{
	/// <summary>
	/// Serves both as the callable closure and as the handler for its own deferred steps: every
	/// promise and internal function created here passes this instance and a label, and call maps
	/// that label back to a method.
	/// </summary>
	[Serializable()]
	public class DisjunctionClosure : ClosureAtom
	{
		/// <summary>
		/// Entry for variant 3. It starts from an empty frame, with the whole list as both the
		/// segment start and the scan position, so S1 begins empty.
		/// </summary>
		public Flowable EvaluateSegments(Compound exp, Environment env, Globals globals)
		{
			Frame emptyFrame = PairFrame.nil;
			return EvaluateSegmentsLoop(exp, exp, emptyFrame, env, globals);
		}
		/// <summary>
		/// Tries each split point for S1 in order. The segment atom is bound before scanning and
		/// widened in place as exp advances, so the frame passed down sees S1 as the elements from
		/// iseg up to exp. On the first split that matches, it returns that stream merged with a
		/// promise (label 16) that resumes from exp.cdr. The promise uses initialFrame, the frame
		/// before S1 was bound, so the resumed call binds a fresh S1 rather than stacking a second
		/// one.
		/// </summary>
		public Flowable EvaluateSegmentsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable incstream = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, seg));
			// The scan ends on reference equality with Compound.nil. The call after the loop sees
			// nil, and its head check gives the empty stream.
			while (!(exp == Compound.nil))
			{
				if ((incstream = EvaluateFirstSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return incstream.interleave(
						new GenericPromise(this, 16, new Object[]{
							exp,iseg,initialFrame,env,globals}));
				}
				else
				{
					// Advancing moves one element into S1; setEnd mutates the atom already bound
					// in cframe, so no rebinding is needed.
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}

			return EvaluateFirstSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds XSymbol to the element right after S1, then searches the rest for an equal
		/// element. An exhausted list yields no match.
		/// </summary>
		public Flowable EvaluateFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return EvaluateSegmentsTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scanning scheme as EvaluateSegmentsLoop, applied to S2, the gap between X and its
		/// repeat; label 15 resumes it one element further on.
		/// </summary>
		public Flowable EvaluateSegmentsTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable incstream = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, seg));
			while (!(exp == Compound.nil))
			{
				if ((incstream = EvaluateMatchedTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return incstream.interleave(
						new GenericPromise(this, 15, new Object[]{
							exp,iseg,initialFrame,env,globals}));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}

			return EvaluateMatchedTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when the current element is equalp to the value bound to XSymbol, and then
		/// binds everything after it as S3. Example: for (a b c b d), the split S1=(a), X=b, S2=(c)
		/// reaches the second b and leaves S3=(d). With S1=() and X=a, no later element equals a,
		/// so that split yields nothing.
		/// </summary>
		public Flowable EvaluateMatchedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !cframe.getBinding(SymbolRegistry.XSymbol).firstValue().equalp(exp.car)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S3 to the segment from exp to the end of the list and returns the frame itself as
		/// the single result; iseg is not read.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (cframe = cframe.addBinding(new Binding(SymbolRegistry.S3, new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Rebuilds from the bound pieces as S1, then X, then S2 and S3, which leaves out the
		/// second occurrence of X, and applies GetLowerModifiers to that list. For (a b c b d) with
		/// the split above, this gives (a b c d). The env passed in must already contain the match
		/// frame, because all four names are looked up in it.
		/// </summary>
		public Flowable ApplyJoinQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.GetLowerModifiers).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(env.lookupVariable(SymbolRegistry.S3).crossAppend(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Entry for variant 2. The first matched element must pass the FriendMarker check, and the
		/// later one the PublicMarker check.
		/// </summary>
		public Flowable EvaluateAlternatives(Compound exp, Environment env, Globals globals)
		{
			Frame emptyFrame = PairFrame.nil;
			return EvaluateAlternativesLoop(exp, exp, emptyFrame, env, globals);
		}
		/// <summary>
		/// Grows S1 as EvaluateSegmentsLoop does; label 13 resumes the scan one element further on.
		/// </summary>
		public Flowable EvaluateAlternativesLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable incstream = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, seg));
			while (!(exp == Compound.nil))
			{
				if ((incstream = EvaluateAlternativeHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return incstream.interleave(
						new GenericPromise(this, 13, new Object[]{
							exp,iseg,initialFrame,env,globals}));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}

			return EvaluateAlternativeHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the element after S1. For each frame that produces, label 12 continues with the
		/// elements after it, which is where the S2 search begins.
		/// </summary>
		public Flowable EvaluateAlternativeHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable resstream = EvaluateSequenceFunctor(exp.car, cframe, env, globals);
				return resstream.flatmap(
					new GenericInternalFunction(this, 12, new Object[]{
						exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateAlternativesFrom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateAlternativesFromLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Grows S2 over the list after the first marker element; label 11 resumes it.
		/// </summary>
		public Flowable EvaluateAlternativesFromLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable incstream = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, seg));
			while (!(exp == Compound.nil))
			{
				if ((incstream = EvaluateNextAlternative(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return incstream.interleave(
						new GenericPromise(this, 11, new Object[]{
							exp,iseg,initialFrame,env,globals}));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}

			return EvaluateNextAlternative(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the element after S2 against PublicMarker. On success, label 10 binds the
		/// remainder as S3.
		/// </summary>
		public Flowable EvaluateNextAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable resstream = EvaluateAlternativeFunctor(exp.car, cframe, env, globals);
				return resstream.flatmap(
					new GenericInternalFunction(this, 10, new Object[]{
						exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindNextAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAlternativesRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindAlternativesRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (cframe = cframe.addBinding(new Binding(SymbolRegistry.S3, new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Accepts an element only if WfeHelper.wfeFunctorCheckExpression returns non-null for it
		/// and the marker, and only when the returned compound has nothing after its head. The cast
		/// assumes the helper returns a Compound.
		/// </summary>
		public Flowable EvaluateAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PublicMarker)) != null)
			{
				return CheckAlternativeEnd(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the unchanged frame as the one match when nothing follows the marker; any
		/// trailing argument gives the empty stream.
		/// </summary>
		public Flowable CheckAlternativeEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return (cframe);
			}

			return KStream.theEmptyStream;
		}
		public Flowable EvaluateSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FriendMarker)) != null)
			{
				return CheckSequenceEnd(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return (cframe);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rebuilds as S1, S2, then the result of applying PublicMarker to an empty list, then S3.
		/// The FriendMarker element is dropped, and the PublicMarker element is replaced by a newly
		/// built value. Example: S1=(p), S2=(q), S3=(r) give (p q M r), where M is that built
		/// value.
		/// </summary>
		public Flowable ApplyAlternativeJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.GetLowerModifiers).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.S2).crossAppend(env.lookupVariable(SymbolRegistry.PublicMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.S3).crossAppend(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Entry for variant 1. The first element must pass the PublicMarker check in
		/// EvaluateCombinedSequence, and the later one the FriendMarker check in
		/// EvaluateCombinedFunctor.
		/// </summary>
		public Flowable EvaluateCombined(Compound exp, Environment env, Globals globals)
		{
			Frame emptyFrame = PairFrame.nil;
			return EvaluateCombinedLoop(exp, exp, emptyFrame, env, globals);
		}
		/// <summary>
		/// Grows S1 for variant 1; label 8 resumes at the next split.
		/// </summary>
		public Flowable EvaluateCombinedLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable incstream = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, seg));
			while (!(exp == Compound.nil))
			{
				if ((incstream = EvaluateCombinedHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return incstream.interleave(
						new GenericPromise(this, 8, new Object[]{
							exp,iseg,initialFrame,env,globals}));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}

			return EvaluateCombinedHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// For each frame from the PublicMarker check, label 7 starts the S2 search on the elements
		/// after it.
		/// </summary>
		public Flowable EvaluateCombinedHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable resstream = EvaluateCombinedSequence(exp.car, cframe, env, globals);
				return resstream.flatmap(
					new GenericInternalFunction(this, 7, new Object[]{
						exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCombinedFrom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateCombinedFromLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Grows S2 for variant 1; label 6 resumes it.
		/// </summary>
		public Flowable EvaluateCombinedFromLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable incstream = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, seg));
			while (!(exp == Compound.nil))
			{
				if ((incstream = EvaluateCombinedNext(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return incstream.interleave(
						new GenericPromise(this, 6, new Object[]{
							exp,iseg,initialFrame,env,globals}));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}

			return EvaluateCombinedNext(exp, cframe, env, globals);
		}
		/// <summary>
		/// On a FriendMarker match, label 5 binds the remainder as S3.
		/// </summary>
		public Flowable EvaluateCombinedNext(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable resstream = EvaluateCombinedFunctor(exp.car, cframe, env, globals);
				return resstream.flatmap(
					new GenericInternalFunction(this, 5, new Object[]{
						exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindCombinedRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCombinedTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindCombinedTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (cframe = cframe.addBinding(new Binding(SymbolRegistry.S3, new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable EvaluateCombinedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FriendMarker)) != null)
			{
				return CheckCombinedEnd(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckCombinedEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return (cframe);
			}

			return KStream.theEmptyStream;
		}
		public Flowable EvaluateCombinedSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PublicMarker)) != null)
			{
				return CheckCombinedSequenceEnd(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckCombinedSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return (cframe);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rebuilds as S1, a newly built PublicMarker value, then S2 and S3. The PublicMarker
		/// element keeps its place, and the later FriendMarker element is dropped.
		/// </summary>
		public Flowable ApplyCombinedJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.GetLowerModifiers).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.PublicMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(env.lookupVariable(SymbolRegistry.S3).crossAppend(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Entry for variant 0. The first element must pass the PrivateMarker check, and the later
		/// one the FriendMarker check.
		/// </summary>
		public Flowable EvaluateChoice(Compound exp, Environment env, Globals globals)
		{
			Frame emptyFrame = PairFrame.nil;
			return EvaluateChoiceLoop(exp, exp, emptyFrame, env, globals);
		}
		/// <summary>
		/// Grows S1 for variant 0; label 3 resumes it.
		/// </summary>
		public Flowable EvaluateChoiceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable incstream = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, seg));
			while (!(exp == Compound.nil))
			{
				if ((incstream = EvaluateChoiceHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return incstream.interleave(
						new GenericPromise(this, 3, new Object[]{
							exp,iseg,initialFrame,env,globals}));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}

			return EvaluateChoiceHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// For each frame from the PrivateMarker check, label 2 starts the S2 search after that
		/// element.
		/// </summary>
		public Flowable EvaluateChoiceHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable resstream = EvaluateChoiceSequence(exp.car, cframe, env, globals);
				return resstream.flatmap(
					new GenericInternalFunction(this, 2, new Object[]{
						exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateChoiceFrom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateChoiceFromLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Grows S2 for variant 0; label 1 resumes it, and label 0 later binds S3.
		/// </summary>
		public Flowable EvaluateChoiceFromLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable incstream = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, seg));
			while (!(exp == Compound.nil))
			{
				if ((incstream = EvaluateChoiceNext(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return incstream.interleave(
						new GenericPromise(this, 1, new Object[]{
							exp,iseg,initialFrame,env,globals}));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}

			return EvaluateChoiceNext(exp, cframe, env, globals);
		}
		public Flowable EvaluateChoiceNext(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable resstream = EvaluateChoiceFunctor(exp.car, cframe, env, globals);
				return resstream.flatmap(
					new GenericInternalFunction(this, 0, new Object[]{
						exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindChoiceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindChoiceTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindChoiceTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (cframe = cframe.addBinding(new Binding(SymbolRegistry.S3, new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable EvaluateChoiceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FriendMarker)) != null)
			{
				return CheckChoiceEnd(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckChoiceEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return (cframe);
			}

			return KStream.theEmptyStream;
		}
		public Flowable EvaluateChoiceSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PrivateMarker)) != null)
			{
				return CheckChoiceSequenceEnd(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckChoiceSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return (cframe);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rebuilds as S1, S2, a newly built FriendMarker value, then S3, dropping the
		/// PrivateMarker element.
		/// </summary>
		public Flowable ApplyChoiceJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.GetLowerModifiers).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.S2).crossAppend(env.lookupVariable(SymbolRegistry.FriendMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.S3).crossAppend(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Dispatches deferred steps by label. Promise labels 16, 15, 13, 11, 8, 6, 3 and 1 carry
		/// {exp, iseg, initialFrame, env, globals} and resume a scan at exp.cdr. Flatmap labels 12,
		/// 7 and 2 receive a match frame as arg and start the S2 search, while 10, 5 and 0 bind S3.
		/// Join labels 17, 14, 9 and 4 carry only globals: they adjoin the frame at arg's head to
		/// this closure's env and rebuild. An unlisted label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 17:
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult, which every caller shares, before it reaches
					// the join.
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					result = ApplyJoinQuery(InternalFunction.addjoinresult, (Globals)(state[0]));
					break;
				case 16:
					result = EvaluateSegmentsLoop(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
					break;
				case 15:
					result = EvaluateSegmentsTail(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
					break;
				case 14:
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					result = ApplyAlternativeJoin(InternalFunction.addjoinresult, (Globals)(state[0]));
					break;
				case 13:
					result = EvaluateAlternativesLoop(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
					break;
				case 12:
					result = EvaluateAlternativesFrom((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
					break;
				case 11:
					result = EvaluateAlternativesFromLoop(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
					break;
				case 10:
					result = BindNextAlternatives((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
					break;
				case 9:
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					result = ApplyCombinedJoin(InternalFunction.addjoinresult, (Globals)(state[0]));
					break;
				case 8:
					result = EvaluateCombinedLoop(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
					break;
				case 7:
					result = EvaluateCombinedFrom((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
					break;
				case 6:
					result = EvaluateCombinedFromLoop(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
					break;
				case 5:
					result = BindCombinedRest((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					result = ApplyChoiceJoin(InternalFunction.addjoinresult, (Globals)(state[0]));
					break;
				case 3:
					result = EvaluateChoiceLoop(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
					break;
				case 2:
					result = EvaluateChoiceFrom((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
					break;
				case 1:
					result = EvaluateChoiceFromLoop(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
					break;
				case 0:
					result = BindChoiceRest((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
					break;
			}

			return result;
		}
		/// <summary>
		/// Selects the variant apply runs: 3 for a repeated element, 2 for FriendMarker then
		/// PublicMarker, 1 for PublicMarker then FriendMarker, and 0 for PrivateMarker then
		/// FriendMarker.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are kept; the globals argument is not stored.
		/// </summary>
		public DisjunctionClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// When exp is not the CallXOperator object, only the first match is rebuilt, by adjoining
		/// the head frame of the match stream to env. When exp is CallXOperator, every match is
		/// rebuilt lazily through flatmap with the variant's join label. With no match, a
		/// CallXOperator call gets the empty stream, a SymbolAtom exp is returned unchanged, and
		/// any other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable outstream = null;
			switch(closureid)
			{
				case 3:
					outstream = EvaluateSegments(args, env, globals);
					if (outstream != KStream.theEmptyStream)
					{
						// This is a reference comparison, so only the SymbolRegistry.CallXOperator
						// object itself selects the all-matches path.
						if (exp != SymbolRegistry.CallXOperator)
						{
							result = ApplyJoinQuery(env.adjoin((Frame)(outstream.getHead())), globals);
						}
						else
						{
							result = outstream.flatmap(
								new GenericInternalFunction(this, 17, new Object[]{
									globals}));
						}
					}
					break;
				case 2:
					outstream = EvaluateAlternatives(args, env, globals);
					if (outstream != KStream.theEmptyStream)
					{
						if (exp != SymbolRegistry.CallXOperator)
						{
							result = ApplyAlternativeJoin(env.adjoin((Frame)(outstream.getHead())), globals);
						}
						else
						{
							result = outstream.flatmap(
								new GenericInternalFunction(this, 14, new Object[]{
									globals}));
						}
					}
					break;
				case 1:
					outstream = EvaluateCombined(args, env, globals);
					if (outstream != KStream.theEmptyStream)
					{
						if (exp != SymbolRegistry.CallXOperator)
						{
							result = ApplyCombinedJoin(env.adjoin((Frame)(outstream.getHead())), globals);
						}
						else
						{
							result = outstream.flatmap(
								new GenericInternalFunction(this, 9, new Object[]{
									globals}));
						}
					}
					break;
				case 0:
					outstream = EvaluateChoice(args, env, globals);
					if (outstream != KStream.theEmptyStream)
					{
						if (exp != SymbolRegistry.CallXOperator)
						{
							result = ApplyChoiceJoin(env.adjoin((Frame)(outstream.getHead())), globals);
						}
						else
						{
							result = outstream.flatmap(
								new GenericInternalFunction(this, 4, new Object[]{
									globals}));
						}
					}
					break;
			}

			// Runs after the variant switch, so result is still null here whenever the search
			// found nothing.
			if (outstream == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperator)
				{
					result = (KStream.theEmptyStream);
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = (exp);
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
		/// Carries the variant number over to a new closure on the given environment. Globals is
		/// passed as null because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new DisjunctionClosure(this.closureid, env, null);
		}
	}
}
