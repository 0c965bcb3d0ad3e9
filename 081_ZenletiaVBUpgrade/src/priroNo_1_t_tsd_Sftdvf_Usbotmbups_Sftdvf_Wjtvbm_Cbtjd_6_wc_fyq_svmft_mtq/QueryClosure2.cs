/*
 * Matches a list argument against one of four fixed shapes and, on a match, calls functions looked
 * up in the environment to rebuild a result. The closure id chosen at construction picks the
 * shape. Each shape is matched by a group of Run, Eval, Bind and Check methods that pass a Frame
 * of bindings down a lazy stream; the Frame itself serves as a one-result stream and
 * KStream.theEmptyStream means failure. Deferred steps are GenericPromise and
 * GenericInternalFunction objects that hold a numeric label and captured state, and the runtime
 * sends them back through call, which dispatches on that label. Once a frame survives, apply
 * adjoins it to the closure's environment and runs the matching body method.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_fyq_svmft_mtq {
/// <summary>
/// Serializable closure whose behaviour is fixed by closureid. Matching methods are public because
/// the deferred objects re-enter them through call with label numbers 0 to 13, so each label must
/// keep its current argument layout.
/// </summary>
[Serializable]
public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Entry point for closure id 3. It starts from an empty PairFrame, and the whole list serves
	/// as both the current position and the start of the prefix segment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		return RunSequenceFrom(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Tries every split of the list into a prefix, a matching item and a remainder, from left to
	/// right. With (a b c) where only b matches, it fails at a, advances so the prefix covers a,
	/// succeeds at b, and binds the remainder (c) through label 11. The first success is returned
	/// at once, interleaved with a promise that resumes the scan later.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequenceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
											Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
											Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		// The frame from before the prefix binding is saved so that a resumed scan builds a fresh
		// segment instead of stacking a second binding on this frame.
		Frame icframe = cframe;
		Flowable nstream = null;
		// The segment runs from iseg, the start of the whole list, up to the current position exp.
		// At the first call both are the same cons, so the prefix is empty.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.m33820, segment));
		
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			// Label 12 resumes at exp.cdr with the same iseg and the saved frame, so later splits
			// are produced lazily and interleaved with the matches found here.
			if ((nstream = RunSequenceRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return nstream.interleave(new GenericPromise(this, 12, exp, iseg, icframe, env, globals));
			
			// Moves one element right and stretches the prefix segment to end at the new position
			// before the next attempt.
			exp = exp.cdr;
			segment.setEnd(exp);
		}		
		// When this line is reached, exp is nil, and RunSequenceRest returns the empty stream for
		// nil, so this call reports that no split matched.
		return RunSequenceRest(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the element at the current position and, for each frame that results, binds the
	/// elements after it through label 11. For an empty list it returns the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
										   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
										   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return EvalSequenceItem(exp.car, cframe, env, globals).
				flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Continuation for label 11. It receives the list after the matched item together with the
	/// frame produced by the item match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                                        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
    	{
		
		return BindSegmentRest(exp, exp, cframe, env, globals); 
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
							  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
											  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
								          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		// Binds m33822 to a segment running from exp to nil, which is the whole remainder after
		// the matched element. The returned frame is the single result.
		return cframe = cframe.addBinding(
			new Binding(Symbols.m33822, new SegmentAtom(exp, 
                                                             (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
	}
	/// <summary>
	/// The element must be a form headed by z133931. Only its argument list is passed on, and a
	/// non-matching element yields the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSequenceItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
										  Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
        	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                                                       Symbols.z133931)) != null)
			return CheckSequenceEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals); 
        	else 
              		return KStream.theEmptyStream;            
	}
	/// <summary>
	/// Accepts the form only when it has no arguments. In that case the unchanged frame is the one
	/// result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
									       		   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
									                   Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
									    		   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return cframe;
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Body for closure id 3. It applies the value of z133921 to a list built with crossAppend from
	/// the prefix segment m33820 and then the remainder m33822, so the matched item itself is not
	/// passed. The null argument is the apply parameter that the caller checks against m33700.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
										   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		return env.lookupVariable(Symbols.z133921).apply(
                env.lookupVariable(Symbols.m33820).crossAppend(
                env.lookupVariable(Symbols.m33822).crossAppend(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Entry point for closure id 2. It has the same prefix scan as RunSequence but uses a
	/// different item test and a different continuation label.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSelect(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		return RunSelectFrom(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Has the same split search as RunSequenceFrom. Label 9 resumes the scan one element further
	/// on, and label 8 binds the remainder.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSelectFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
											Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
											Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		Frame icframe = cframe;
		Flowable nstream = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.m33820, segment));
		
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			if ((nstream = RunSelectRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return nstream.interleave(new GenericPromise(this, 9, exp, iseg, icframe, env, globals));
			
			exp = exp.cdr;
			segment.setEnd(exp);
		}		
		return RunSelectRest(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the current element with EvalSelectItem and then binds the elements after it through
	/// label 8. A nil position yields the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSelectRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
										   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
										   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return EvalSelectItem(exp.car, cframe, env, globals).
				flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Continuation for label 8. The list after the selected item becomes the remainder segment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
											Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{	
		
		return BindSelectRemainder(exp, exp, cframe, env, globals); 
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
							  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
											  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
								          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		// Binds m33822 to the segment from exp to nil. This is the same binding that
		// BindSegmentRest makes for the sequence shape.
		return cframe = cframe.addBinding(
			new Binding(Symbols.m33822, new SegmentAtom(exp, 
                                                             (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
	}
	/// <summary>
	/// The element must be a form headed by z133725. Its arguments go to BindSingleItem, and any
	/// other element fails the split.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSelectItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
										  Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
        	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                                                       Symbols.z133725)) != null)
			return BindSingleItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals); 
        	else 
              		return KStream.theEmptyStream;            
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
									       		   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
									                   Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
									    		   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		// Requires exactly one argument. A form with zero arguments or with two or more arguments
		// gives the empty stream.
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			return KStream.theEmptyStream;
		}
			
		// Records the single argument under m33678 so that RunPairing can pass it on.
		cframe = cframe.addBinding(
					  new Binding(Symbols.m33678, exp.car));
		return cframe;
	}
	/// <summary>
	/// Body for closure id 2. It applies m33904 to a one-element list holding the bound argument,
	/// then applies z133887 to the prefix, followed by that call's result consed onto the
	/// remainder. The effect is to replace the matched element with a computed value.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPairing(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
										   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		return env.lookupVariable(Symbols.z133887).apply(
				env.lookupVariable(Symbols.m33820).crossAppend(
										     env.lookupVariable(Symbols.m33904).apply(
										env.lookupVariable(Symbols.m33678).crossCons(
										    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
                env.lookupVariable(Symbols.m33822).crossAppend(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
	}
	/// <summary>
	/// Entry point for closure id 1. Here the prefix segment is bound under m33842 rather than
	/// m33820.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFilter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		return RunFilterFrom(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Scans the positions like the other From methods, but RunFilterRest accepts only the last
	/// element. For a list of n elements, at most the final position can succeed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFilterFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
											Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
											Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		Frame icframe = cframe;
		Flowable nstream = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		// The prefix segment for this shape is named m33842, and RunNegation reads it back under
		// that symbol.
		cframe = cframe.addBinding(new Binding(Symbols.m33842, segment));
		
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			if ((nstream = RunFilterRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return nstream.interleave(new GenericPromise(this, 6, exp, iseg, icframe, env, globals));
			
			exp = exp.cdr;
			segment.setEnd(exp);
		}		
		return RunFilterRest(exp, cframe, env, globals);
	}
	/// <summary>
	/// Checks the position and the element directly, with no flatmap, because nothing follows the
	/// element to bind.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFilterRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
										   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
										   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		// Fails unless exp holds exactly one element. With (a b c), the positions (a b c) and (b
		// c) are rejected here, and only (c) reaches EvalFilterItem.
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return KStream.theEmptyStream;
		else
			return EvalFilterItem(exp.car, cframe, env, globals);
	}
	/// <summary>
	/// The last element must be a form headed by z133893.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFilterItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
										  Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
        	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                                                       Symbols.z133893)) != null)
			return CheckFilterEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals); 
        	else 
              		return KStream.theEmptyStream;            
	}
	/// <summary>
	/// That form must have no arguments. When it has none, the frame with the prefix binding is the
	/// result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFilterEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
									       		   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
									                   Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
									    		   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return cframe;
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Body for closure id 1. It calls z133887 with no arguments and applies z133885 to the prefix
	/// followed by that call's result, which takes the place of the matched last element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
										   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		return env.lookupVariable(Symbols.z133885).apply(
                env.lookupVariable(Symbols.m33842).crossAppend(
                env.lookupVariable(Symbols.z133887).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
				    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Entry point for closure id 0. Its shape has a prefix bound under z133841, a subject element
	/// that must pass a predicate, and then a nested branch search over the rest of the list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		return RunAssertionFrom(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Has the same split search. Label 4 resumes the scan at exp.cdr, and label 3 starts the inner
	/// branch search on the elements after the subject.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertionFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
											Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
											Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		Frame icframe = cframe;
		Flowable nstream = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		// This outer prefix is bound under z133841, which RunUnion reads first.
		cframe = cframe.addBinding(new Binding(Symbols.z133841, segment));
		
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			if ((nstream = RunAssertionRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return nstream.interleave(new GenericPromise(this, 4, exp, iseg, icframe, env, globals));
			
			exp = exp.cdr;
			segment.setEnd(exp);
		}		
		return RunAssertionRest(exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds the current element as the subject, filters it through FinishMatch, and then runs the
	/// branch search over the following elements for each surviving frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertionRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
										   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
										   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return FinishMatch(AddSubject(exp.car, cframe, env, globals), env, globals).
				flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Continuation for label 3. It receives the elements after the subject and the frame that
	/// carries the subject binding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
											Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
		return RunBranchFrom(exp, exp, cframe, env, globals); 
	}
	/// <summary>
	/// This inner prefix scan is bound under m33820 and covers the elements between the subject and
	/// the branch item. Label 2 resumes it one element further, and label 1 binds what follows.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBranchFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
							  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
											  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
								          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		Frame icframe = cframe;
		Flowable nstream = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.m33820, segment));
		
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			if ((nstream = RunBranchRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return nstream.interleave(new GenericPromise(this, 2, exp, iseg, icframe, env, globals));
			
			exp = exp.cdr;
			segment.setEnd(exp);
		}		
		return RunBranchRest(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches a branch item at the current position and binds the elements after it through label
	/// 1.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBranchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
										   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
										   Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return EvalBranchItem(exp.car, cframe, env, globals).
				flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Continuation for label 1. The list after the branch item becomes the remainder segment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
											Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{	
		
		return BindBranchRemainder(exp, exp, cframe, env, globals); 
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
							  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
											  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
								          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		// Binds m33822 to everything after the branch item, up to nil.
		return cframe = cframe.addBinding(
			new Binding(Symbols.m33822, new SegmentAtom(exp, 
                                                             (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
	}
	/// <summary>
	/// The branch item must be a form headed by m33736. Its arguments are checked by MatchPattern.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalBranchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
										  Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
        	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                                                       Symbols.m33736)) != null)
			return MatchPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals); 
        	else 
              		return KStream.theEmptyStream;            
	}
	/// <summary>
	/// Requires exactly three arguments. The first must not be the form that MatchHead recognises
	/// and is bound under z133821. The second is bound under z133863. The third must be a form
	/// headed by m33862 with no arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
									       		   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
									                   Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
									    		   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		// The test is inverted: a successful MatchHead means the first argument is the excluded
		// form, so the branch fails.
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || MatchHead(exp.car, cframe, env, globals) != KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}
			
		// The frame is extended step by step. Every later failure returns the empty stream, so a
		// partly extended frame never escapes.
		cframe = cframe.addBinding(
						 			 new Binding(Symbols.z133821, exp.car));
		exp = exp.cdr;
		
		// A branch item with only one argument fails here.
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			return KStream.theEmptyStream;
		}
		else {
			cframe = cframe.addBinding(
						 			 new Binding(Symbols.z133863, exp.car));
			exp = exp.cdr;
		}
			
		// The third argument must also be the last. A fourth argument or a missing third one gives
		// the empty stream.
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return KStream.theEmptyStream;
		else
			return CheckPatternEnd(exp.car, cframe, env, globals);
	}
	/// <summary>
	/// Checks the functor of the third argument.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternEnd(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
									       		   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
									                   Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
									    		   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
        	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                                                       Symbols.m33862)) != null)
			return ReturnFrameIfEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals); 
        	else 
              		return KStream.theEmptyStream;            
	}
	/// <summary>
	/// Succeeds only when the third argument's form has no arguments of its own, and returns the
	/// frame with both bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
									       		   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
									                   Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
									    		   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return cframe;
		else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Recognises a form headed by z133725 and passes its arguments to CheckSingleSymbol.
	/// MatchPattern uses this only as an exclusion test.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
										  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
										  Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
        	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                                                       Symbols.z133725)) != null)
			return CheckSingleSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals); 
        	else 
              		return KStream.theEmptyStream;            
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
									       		   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
									                   Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
									    		   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		// Matches only when there is exactly one argument and it is equalp to the keyword z133855.
		// For any other case this returns the empty stream, which MatchPattern treats as
		// acceptable.
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(Keywords.z133855)))
			return KStream.theEmptyStream;
		else
			return cframe;
	}
	/// <summary>
	/// Applies a predicate to the subject. If the predicate yields a single non-FALSE value, the
	/// original frame is kept. If it yields FALSE or nothing, the position is dropped. If it yields
	/// several values, each non-FALSE value keeps a copy of the frame through label 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,
										   Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
										   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			return KStream.theEmptyStream;
		else {
			Flowable result = null;
			// The predicate must see the subject binding, so the frame is adjoined to the
			// environment before the lookup.
			result = CollectResults(env.adjoin((Frame)(matchresult)), globals);
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result.isSingletonStream()) {
				// This is a reference comparison with the FALSE object, for the case where the
				// singleton stream is that value itself.
				if (result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					result = matchresult;
			} else
				result = result.flatmap(new GenericInternalFunction(this, 0, matchresult));
			return result;
		}
	}
	/// <summary>
	/// Applies the value of m33726 to a one-element list holding the subject bound under m33842.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
										   Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		return env.lookupVariable(Symbols.m33726).apply(env.lookupVariable(Symbols.m33842).crossCons(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);            
	}
	

	/// <summary>
	/// Binds m33842 to the element itself. The extended frame is returned as the single result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSubject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
				                               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
				                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
				                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Binding(Symbols.m33842, exp));
		return cframe;
	}
	
	/// <summary>
	/// Body for closure id 0. It applies m33816 to a list made of the outer prefix z133841, the
	/// subject m33842, the inner prefix m33820, and the first branch argument z133821. The bindings
	/// m33822 and z133863 from the same frame are not included in this list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunUnion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		                                   Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(Symbols.m33816).apply(
				env.lookupVariable(Symbols.z133841).crossAppend(
				env.lookupVariable(Symbols.m33842).crossCons(
				env.lookupVariable(Symbols.m33820).crossAppend(
				env.lookupVariable(Symbols.z133821).crossCons(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
	}
	/// <summary>
	/// Runs the continuation for a deferred step. The state layout depends on the label. Promises
	/// (12, 9, 6, 4, 2) carry the position, the segment start, the saved frame, the environment and
	/// the globals. Bind continuations (11, 8, 3, 1) carry the remaining list, the environment and
	/// the globals, and receive the frame in arg. Body labels (13, 10, 7, 5) carry only the
	/// globals.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state,  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
    	Flowable result = null;
    	switch(label) {
          	     	case 13: {
				// Uses the closure's own env, not one taken from state. The adjoined environment
				// is stored in the shared static InternalFunction.addjoinresult before the body
				// runs.
				InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
				result = FinishJoin(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
		        	break;
          			}
          	     	case 12: {
				// Resumes the scan one element past the position saved in state[0], keeping the
				// original segment start and the frame that came before the segment binding.
				result = RunSequenceFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
		        	break;
          			}
          	     	case 11: {
				// Here arg is a frame produced by the item match, and it is cast directly to
				// Frame.
				result = BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		        	break;
          			}
          	     	case 10: {
				InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
				result = RunPairing(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
		        	break;
          			}
          	     	case 9: {
				result = RunSelectFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
		        	break;
          			}
          	     	case 8: {
				result = BindSelectSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		        	break;
          			}
          	     	case 7: {
				InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
				result = RunNegation(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
		        	break;
          			}
          	     	case 6: {
				result = RunFilterFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
		        	break;
          			}
          	     	case 5: {
				InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
				result = RunUnion(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
		        	break;
          			}
          	     	case 4: {
				result = RunAssertionFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
		        	break;
          			}
          	     	case 3: {
				result = RunBranch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		        	break;
          			}
          	     	case 2: {
				result = RunBranchFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
		        	break;
          			}
          	     	case 1: {
				result = BindBranch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		        	break;
          			}
          	     	case 0: {				
				// Continuation of FinishMatch's multi-valued case. state[0] is the frame stream
				// that survives each non-FALSE value.
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					result = (Flowable)(state[0]);
				else
					return KStream.theEmptyStream;
		        	break;
          			}
      
		}
    		return result;		
	}
	

	/// <summary>
	/// Selects the shape and body in apply. Values 0 to 3 are handled.
	/// </summary>
	public	int closureid = 0;

	/// <summary>
	/// The globals argument is not stored. Every method receives globals per call instead.
	/// </summary>
	public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		this.closureid = cid;
	}
	
	/// <summary>
	/// For each id, the matcher runs on args. If exp is the object m33700, the body runs for every
	/// matching frame through flatmap. Otherwise only the head frame is used and its body result is
	/// returned. For an id outside 0 to 3 no case runs, matchresult stays null, and null is
	/// returned.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
										  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		
	 	Flowable result = null;
	        Flowable matchresult = null;
		switch (closureid) {
			case 3:
				matchresult = RunSequence(args, env, globals);
				if (matchresult != KStream.theEmptyStream) {
					// This is a reference comparison with the symbol object, so only that exact
					// instance selects the all-matches mode.
					if (exp != Symbols.m33700)
						result = FinishJoin(env.adjoin((Frame)(matchresult.getHead())), globals);
					else
						result = matchresult.flatmap(new GenericInternalFunction(this, 13, globals));
				}
			break;
			case 2:
				matchresult = RunSelect(args, env, globals);
				if (matchresult != KStream.theEmptyStream) {
					if (exp != Symbols.m33700)
						result = RunPairing(env.adjoin((Frame)(matchresult.getHead())), globals);
					else
						result = matchresult.flatmap(new GenericInternalFunction(this, 10, globals));
				}
			break;
			case 1:
				matchresult = RunFilter(args, env, globals);
				if (matchresult != KStream.theEmptyStream) {
					if (exp != Symbols.m33700)
						result = RunNegation(env.adjoin((Frame)(matchresult.getHead())), globals);
					else
						result = matchresult.flatmap(new GenericInternalFunction(this, 7, globals));
				}
			break;
			case 0:
				matchresult = RunAssertion(args, env, globals);
				if (matchresult != KStream.theEmptyStream) {
					if (exp != Symbols.m33700)
						result = RunUnion(env.adjoin((Frame)(matchresult.getHead())), globals);
					else
						result = matchresult.flatmap(new GenericInternalFunction(this, 5, globals));
				}
			break;
		}
		// No match. With m33700 the result is the empty stream. A SymbolAtom passed as exp is
		// returned unchanged, and any other value raises OutOfTheLanguageException.
		if ((matchresult == KStream.theEmptyStream)) {
			if (exp == Symbols.m33700)
				result = KStream.theEmptyStream;
			else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				result = exp;
		    	else
				throw new OutOfTheLanguageException(exp);	
		}
		return result;
	}
	/// <summary>
	/// Copies only the closure id into a closure bound to the given environment, and passes null
	/// for globals because the constructor does not use them.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new QueryClosure2(this.closureid, env, null);
	}
}
}
