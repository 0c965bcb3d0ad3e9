/*
 * Rewrites an argument list by finding an element that is a compound whose first item is the
 * OrOperator or OrElseOperator symbol, then rebuilding the list around that element. The
 * constructor's id picks one of four parallel pipelines (3, 2, 1, 0). They differ only in the
 * operator looked up when the result is assembled: BitAndOperator, XorOperator, BitXorOperator or
 * BitOrOperator. Each pipeline scans the list cell by cell and yields a stream of frames binding
 * S1 to the cells before the match, S2 to the cells after it, Func2 to the marker and S3 to the
 * rest of the matched compound. Every step passes its continuation as a GenericPromise or
 * GenericInternalFunction carrying a numeric label and state values, and call(label, state, arg)
 * routes each label back to its method, so labels, state layouts and the switch in call must stay
 * in step. apply then builds one result from the first frame or, for CallXOperator, one result per
 * frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// A ClosureAtom whose behaviour is fixed by closureid; it keeps no per-call state, since
	/// everything a step needs travels in its arguments or in the state of the continuation objects
	/// it creates.
	/// </summary>
	[Serializable]
	public class StreamClosure : ClosureAtom
	{
		
		/// <summary>
		/// Entry point of the first pipeline: starts at the list head with an empty frame, so iseg
		/// and exp are the same cell and S1 begins as an empty prefix.
		/// </summary>
		public Flowable RunSequence(Compound
		                         exp, Environment env, Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			return RunSequenceFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each position from exp onward and returns as soon as one yields frames; the
		/// positions after it are not dropped but deferred into a label-22 promise that resumes the
		/// scan one cell further on.
		/// </summary>
		public Flowable RunSequenceFrom(Compound exp, Compound
		                        iseg, Frame cframe, Environment env, Globals
		                        globals)
		{
			// Kept so the deferred resumption starts from the frame without this call's S1
			// binding, because each call adds its own fresh S1.
			Frame addframe = cframe;
			
			Flowable tlb = null;
			
			// A new segment per call, from the list start to the current cell; setEnd moves its
			// end while scanning, and since the loop returns before any further setEnd once a
			// position matches, frames from that position keep the prefix current at the match.
			SegmentAtom sas1 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1,
			                                       sas1));
			do
			{
				// Comparison is by reference against the shared empty-stream instance, so every
				// failing step must return KStream.theEmptyStream itself for the loop to keep
				// scanning.
				if((tlb = RunSequenceStep(exp, cframe, env, globals)) !=
				  KStream.theEmptyStream)
				{
					// Interleaving lets frames from later positions alternate with this position's
					// frames. The promise stores exp itself, not exp.cdr; label 22 takes the cdr
					// when it runs.
					return tlb.interleave(new GenericPromise(this, 22, exp,
					                                         iseg, addframe, env,
					                                         globals));
				}
				// Advance the marker
				exp = exp.cdr;
				// Change the head of the current segment
				sas1.setEnd(exp);
			}
			while(exp != Compound.nil);
			// Reached only when no position matched; exp is nil here, so the step yields the empty
			// stream.
			return RunSequenceStep(exp, cframe, env, globals);
		}
		/// <summary>
		/// A position matches when its element yields marker frames; each such frame goes to label
		/// 21 together with the cells after the element, so S2 can be bound.
		/// </summary>
		public Flowable RunSequenceStep(Compound exp, Frame cframe,
		                         Environment env, Globals globals)
		{
			// Nil means the scan has moved past the last cell and there is no element left to
			// test.
			if(exp != Compound.nil)
			{
				return EvaluateSequenceItem(exp.car, cframe, env, globals).flatmap(new
				                                                       GenericInternalFunction(this, 21, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label-21 continuation: arg is one frame from the element match, and exp is already the
		/// cdr of the matched cell.
		/// </summary>
		public Flowable BindSequenceEnd(Compound exp, Frame cframe,
		                         Environment env, Globals globals)
		{
			
			return BindSequenceEndFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Extends the frame with S2 spanning exp through to nil; for (a b (Or x y) c) matched at
		/// the third cell, S2 spans (c).
		/// </summary>
		public Flowable BindSequenceEndFrom(Compound exp, Compound iseg,
		                        Frame cframe, Environment env, Globals
		                        globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2,
			                                              new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Only elements for which WfeHelper.wfeCheckExpression returns non-null are searched, and
		/// the value it returns, not the original element, is what gets examined.
		/// </summary>
		public Flowable EvaluateSequenceItem(Sexp exp, Frame cframe,
		                         Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression(exp))!=null)
			{
				// The checked value must be a Compound; any other non-null result makes this cast
				// throw InvalidCastException.
				return EvaluateSequenceItemFrom((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Looks only at the first item of the element: its car must be a marker, and each
		/// resulting frame goes to label 20 with the element's cdr so S3 can be bound to what
		/// follows the marker.
		/// </summary>
		public Flowable EvaluateSequenceItemFrom(Compound exp, Frame cframe,
		                        Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return EvaluateItemFlow(exp.car, cframe, env, globals).flatmap(new
				                                                       GenericInternalFunction(this, 20, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label-20 continuation: binds S3 to everything after the marker inside the matched
		/// element, e.g. (x y) for (Or x y).
		/// </summary>
		public Flowable BindItemsEnd(Compound exp, Frame cframe,
		                        Environment env, Globals globals)
		{
			
			return BindItemsEndFrom(exp, exp, cframe, env, globals);
		}
		public Flowable BindItemsEndFrom(Compound exp, Compound iseg,
		                         Frame cframe, Environment env, Globals
		                         globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3,
			                                              new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Runs the marker tests and then, through label 19, records the marker itself as Func2 in
		/// every frame they yield.
		/// </summary>
		public Flowable EvaluateItemFlow(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			
			Flowable ret = null;
			ret = EvaluateUnitFlow(exp, cframe, env, globals);
			return ret.flatmap(new GenericInternalFunction(this, 19, exp,
			                                               env, globals));
		}
		/// <summary>
		/// Label-19 continuation: Func2 holds the item as found, which may be the bare symbol or a
		/// typed expression around it, and the join later looks Func2 up and applies it.
		/// </summary>
		public Flowable BindCurrentFrame(Sexp exp, Frame cframe, Environment
		                        env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2,
			                                       exp));
			return cframe;
		}
		/// <summary>
		/// The item counts as a marker if either test succeeds: the OrOperator test gives the
		/// immediate result, and the OrElseOperator test is deferred in a label-18 promise and
		/// interleaved after it.
		/// </summary>
		public Flowable EvaluateUnitFlow(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			
			// Captures the incoming frame for the deferred test, which receives it through the
			// promise state rather than through arg.
			Frame envx = cframe;
			Flowable ret = null;
			ret = CheckOpenMarker(exp, cframe, env, globals);
			return ret.interleave(new GenericPromise(this, 18, exp, envx,
			                                         env, globals));
		}
		/// <summary>
		/// Label-18 continuation: accepts OrElseOperator either bare or as the expression of a
		/// typed expression; on success the frame passes through unchanged, adding no binding.
		/// </summary>
		public Flowable CheckCloseMarker(Sexp exp, Frame cframe, Environment
		                        env, Globals globals)
		{
			// typedExpressionp is tested first and && short-circuits, so getExpression is called
			// only on typed expressions.
			if(!(exp.equalp(Symbols.OrElseOperator) ||
			    exp.typedExpressionp() && exp.getExpression().equalp(
			                                                         Symbols.OrElseOperator)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same shape as CheckCloseMarker, but for OrOperator; this is the test that runs first in
		/// EvaluateUnitFlow.
		/// </summary>
		public Flowable CheckOpenMarker(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			if(!(exp.equalp(Symbols.OrOperator) ||
			    exp.typedExpressionp() && exp.getExpression().equalp(
			                                                         Symbols.OrOperator)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Expects env to be already adjoined with one match frame, so S1, S2, S3 and Func2 resolve
		/// to that match. Inside out: Func2's value is applied to S3 and the result crossConsed
		/// onto nil, ParenOperator's value is applied to that and the result crossConsed onto S2,
		/// S1 is crossAppended in front, and BitAndOperator's value is applied to the whole.
		/// </summary>
		public Flowable BuildFirstJoin(Environment env, Globals globals)
		{
			// For (a b (Or x y) c) the pieces are S1 = a b, Func2 = Or, S3 = x y and S2 = c; each
			// crossAppend(Compound.nil) turns a segment into a list to build on.
			return env.lookupVariable(Symbols.BitAndOperator).apply(env.
			                                                  lookupVariable(Symbols.S1).crossAppend(env.
			                                                                                               lookupVariable(Symbols.ParenOperator).apply(env.
			                                                                                                                                     lookupVariable(Symbols.Func2).apply(env.
			                                                                                                                                                                            lookupVariable(Symbols.S3).crossAppend(Compound.nil),
			                                                                                                                                                            null, globals).crossCons(Compound.nil),
			                                                                                                                     null, globals).crossCons(env.lookupVariable(Symbols.S2).
			                                                                                                                                              crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Second pipeline, chosen by closureid 2; it repeats the first step for step, uses labels
		/// 12 to 17 and ends in XorOperator.
		/// </summary>
		public Flowable RunSecondSequence(Compound exp, Environment env,
		                         Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			return RunSecondSequenceFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as RunSequenceFrom; the label-16 promise resumes here at the next cell with
		/// the original list start and the frame without S1.
		/// </summary>
		public Flowable RunSecondSequenceFrom(Compound exp, Compound iseg, Frame
		                        cframe, Environment env, Globals globals)
		{
			// The frame without S1, stored in the promise so each resumption adds its own segment
			// binding.
			Frame addframe = cframe;
			
			Flowable tlb = null;
			
			SegmentAtom sas1 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1,
			                                       sas1));
			do
			{
				if((tlb = RunSecondStep(exp, cframe, env, globals)) !=
				  KStream.theEmptyStream)
				{
					return tlb.interleave(new GenericPromise(this, 16, exp,
					                                         iseg, addframe, env,
					                                         globals));
				}
				// Advance the marker
				exp = exp.cdr;
				// Change the head of the current segment
				sas1.setEnd(exp);
			}
			while(exp != Compound.nil);
			return RunSecondStep(exp, cframe, env, globals);
		}
		/// <summary>
		/// Each frame from the element match is passed to label 15, which binds S2 to the cells
		/// after the element.
		/// </summary>
		public Flowable RunSecondStep(Compound exp, Frame cframe,
		                         Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return EvaluateSecondItem(exp.car, cframe, env, globals).flatmap(new
				                                                       GenericInternalFunction(this, 15, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label-15 continuation; S2 covers the cells after the matched element.
		/// </summary>
		public Flowable BindSecondEnd(Compound exp, Frame cframe,
		                         Environment env, Globals globals)
		{
			
			return BindSecondEndFrom(exp, exp, cframe, env, globals);
		}
		public Flowable BindSecondEndFrom(Compound exp, Compound iseg,
		                        Frame cframe, Environment env, Globals
		                        globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2,
			                                              new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The same WfeHelper check as the first pipeline; a non-null result must be a Compound for
		/// the cast.
		/// </summary>
		public Flowable EvaluateSecondItem(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression(exp))!=null)
			{
				return EvaluateSecondItemFrom((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests the car of the element and sends each frame to label 14 to bind S3.
		/// </summary>
		public Flowable EvaluateSecondItemFrom(Compound exp, Frame cframe,
		                        Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return EvaluateSecondFlow(exp.car, cframe, env, globals).flatmap(new
				                                                       GenericInternalFunction(this, 14, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label-14 continuation; S3 is the part of the element after its marker.
		/// </summary>
		public Flowable BindSecondItemsEnd(Compound exp, Frame cframe,
		                        Environment env, Globals globals)
		{
			
			return BindSecondItemsEndFrom(exp, exp, cframe, env, globals);
		}
		public Flowable BindSecondItemsEndFrom(Compound exp, Compound iseg,
		                         Frame cframe, Environment env, Globals
		                         globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3,
			                                              new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Marker tests followed by label 13, which records the marker as Func2.
		/// </summary>
		public Flowable EvaluateSecondFlow(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			
			Flowable ret = null;
			ret = EvaluateSecondUnitFlow(exp, cframe, env, globals);
			return ret.flatmap(new GenericInternalFunction(this, 13, exp,
			                                               env, globals));
		}
		public Flowable BindSecondFrame(Sexp exp, Frame cframe, Environment
		                        env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2,
			                                       exp));
			return cframe;
		}
		/// <summary>
		/// OrOperator test now, OrElseOperator test deferred through label 12.
		/// </summary>
		public Flowable EvaluateSecondUnitFlow(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			
			Frame envx = cframe;
			Flowable ret = null;
			ret = CheckSecondOpenMarker(exp, cframe, env, globals);
			return ret.interleave(new GenericPromise(this, 12, exp, envx,
			                                         env, globals));
		}
		/// <summary>
		/// Label-12 continuation with the frame taken from the promise state.
		/// </summary>
		public Flowable CheckSecondCloseMarker(Sexp exp, Frame cframe, Environment
		                        env, Globals globals)
		{
			if(!(exp.equalp(Symbols.OrElseOperator) ||
			    exp.typedExpressionp() && exp.getExpression().equalp(
			                                                         Symbols.OrElseOperator)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable CheckSecondOpenMarker(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			if(!(exp.equalp(Symbols.OrOperator) ||
			    exp.typedExpressionp() && exp.getExpression().equalp(
			                                                         Symbols.OrOperator)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same construction as BuildFirstJoin; only the outer operator differs, here XorOperator's
		/// value.
		/// </summary>
		public Flowable BuildSecondJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.XorOperator).apply(env.
			                                                  lookupVariable(Symbols.S1).crossAppend(env.
			                                                                                               lookupVariable(Symbols.ParenOperator).apply(env.
			                                                                                                                                     lookupVariable(Symbols.Func2).apply(env.
			                                                                                                                                                                            lookupVariable(Symbols.S3).crossAppend(Compound.nil),
			                                                                                                                                                            null, globals).crossCons(Compound.nil),
			                                                                                                                     null, globals).crossCons(env.lookupVariable(Symbols.S2).
			                                                                                                                                              crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Third pipeline, chosen by closureid 1; labels 6 to 11, ending in BitXorOperator.
		/// </summary>
		public Flowable RunThirdSequence(Compound exp, Environment env, Globals
		                         globals)
		{
			
			Frame cframe = PairFrame.nil;
			return RunThirdSequenceFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan; the label-10 promise resumes at the next cell.
		/// </summary>
		public Flowable RunThirdSequenceFrom(Compound exp, Compound iseg, Frame
		                        cframe, Environment env, Globals globals)
		{
			Frame addframe = cframe;
			
			Flowable tlb = null;
			
			SegmentAtom sas1 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1,
			                                       sas1));
			do
			{
				if((tlb = RunThirdStep(exp, cframe, env, globals)) !=
				  KStream.theEmptyStream)
				{
					return tlb.interleave(new GenericPromise(this, 10, exp,
					                                         iseg, addframe, env,
					                                         globals));
				}
				// Advance the marker
				exp = exp.cdr;
				// Change the head of the current segment
				sas1.setEnd(exp);
			}
			while(exp != Compound.nil);
			return RunThirdStep(exp, cframe, env, globals);
		}
		/// <summary>
		/// Frames from the element match go to label 9 to bind S2.
		/// </summary>
		public Flowable RunThirdStep(Compound exp, Frame cframe,
		                         Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return EvaluateThirdItem(exp.car, cframe, env, globals).flatmap(new
				                                                       GenericInternalFunction(this, 9, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindThirdEnd(Compound exp, Frame cframe,
		                         Environment env, Globals globals)
		{
			
			return BindThirdEndFrom(exp, exp, cframe, env, globals);
		}
		public Flowable BindThirdEndFrom(Compound exp, Compound iseg,
		                        Frame cframe, Environment env, Globals
		                        globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2,
			                                              new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same element check and Compound cast as the other pipelines.
		/// </summary>
		public Flowable EvaluateThirdItem(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression(exp))!=null)
			{
				return EvaluateThirdItemFrom((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests the element's car and sends each frame to label 8 to bind S3.
		/// </summary>
		public Flowable EvaluateThirdItemFrom(Compound exp, Frame cframe,
		                        Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return EvaluateThirdFlow(exp.car, cframe, env, globals).flatmap(new
				                                                       GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindThirdItemsEnd(Compound exp, Frame cframe,
		                        Environment env, Globals globals)
		{
			
			return BindThirdItemsEndFrom(exp, exp, cframe, env, globals);
		}
		public Flowable BindThirdItemsEndFrom(Compound exp, Compound iseg,
		                         Frame cframe, Environment env, Globals
		                         globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3,
			                                              new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Marker tests, then label 7 binds Func2.
		/// </summary>
		public Flowable EvaluateThirdFlow(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			
			Flowable ret = null;
			ret = EvaluateThirdUnitFlow(exp, cframe, env, globals);
			return ret.flatmap(new GenericInternalFunction(this, 7, exp,
			                                               env, globals));
		}
		public Flowable BindThirdFrame(Sexp exp, Frame cframe, Environment
		                        env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2,
			                                       exp));
			return cframe;
		}
		/// <summary>
		/// OrOperator now, OrElseOperator through label 6.
		/// </summary>
		public Flowable EvaluateThirdUnitFlow(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			
			Frame envx = cframe;
			Flowable ret = null;
			ret = CheckThirdOpenMarker(exp, cframe, env, globals);
			return ret.interleave(new GenericPromise(this, 6, exp, envx,
			                                         env, globals));
		}
		public Flowable CheckThirdCloseMarker(Sexp exp, Frame cframe, Environment
		                        env, Globals globals)
		{
			if(!(exp.equalp(Symbols.OrElseOperator) ||
			    exp.typedExpressionp() && exp.getExpression().equalp(
			                                                         Symbols.OrElseOperator)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable CheckThirdOpenMarker(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			if(!(exp.equalp(Symbols.OrOperator) ||
			    exp.typedExpressionp() && exp.getExpression().equalp(
			                                                         Symbols.OrOperator)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same construction as BuildFirstJoin, with BitXorOperator's value applied to the whole.
		/// </summary>
		public Flowable BuildThirdJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.BitXorOperator).apply(env.
			                                                 lookupVariable(Symbols.S1).crossAppend(env.
			                                                                                              lookupVariable(Symbols.ParenOperator).apply(env.
			                                                                                                                                    lookupVariable(Symbols.Func2).apply(env.
			                                                                                                                                                                           lookupVariable(Symbols.S3).crossAppend(Compound.nil),
			                                                                                                                                                                           null, globals).crossCons(Compound.nil),
			                                                                                                                    null, globals).crossCons(env.lookupVariable(Symbols.S2).
			                                                                                                                                             crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Fourth pipeline, chosen by closureid 0; labels 0 to 5, ending in BitOrOperator.
		/// </summary>
		public Flowable RunFourthSequence(Compound exp, Environment env, Globals
		                         globals)
		{
			
			Frame cframe = PairFrame.nil;
			return RunFourthSequenceFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan; the label-4 promise resumes at the next cell.
		/// </summary>
		public Flowable RunFourthSequenceFrom(Compound exp, Compound iseg, Frame
		                        cframe, Environment env, Globals globals)
		{
			Frame addframe = cframe;
			
			Flowable tlb = null;
			
			SegmentAtom sas1 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1,
			                                       sas1));
			do
			{
				if((tlb = RunFourthStep(exp, cframe, env, globals)) !=
				  KStream.theEmptyStream)
				{
					return tlb.interleave(new GenericPromise(this, 4, exp,
					                                         iseg, addframe, env,
					                                         globals));
				}
				// Advance the marker
				exp = exp.cdr;
				// Change the head of the current segment
				sas1.setEnd(exp);
			}
			while(exp != Compound.nil);
			return RunFourthStep(exp, cframe, env, globals);
		}
		/// <summary>
		/// Frames from the element match go to label 3 to bind S2.
		/// </summary>
		public Flowable RunFourthStep(Compound exp, Frame cframe,
		                         Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return EvaluateFourthItem(exp.car, cframe, env, globals).flatmap(new
				                                                       GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFourthEnd(Compound exp, Frame cframe,
		                         Environment env, Globals globals)
		{
			
			return BindFourthEndFrom(exp, exp, cframe, env, globals);
		}
		public Flowable BindFourthEndFrom(Compound exp, Compound iseg,
		                        Frame cframe, Environment env, Globals
		                        globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2,
			                                              new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same element check and Compound cast as the other pipelines.
		/// </summary>
		public Flowable EvaluateFourthItem(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression(exp))!=null)
			{
				return EvaluateFourthItemFrom((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests the element's car and sends each frame to label 2 to bind S3.
		/// </summary>
		public Flowable EvaluateFourthItemFrom(Compound exp, Frame cframe,
		                        Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return EvaluateFourthFlow(exp.car, cframe, env, globals).flatmap(new
				                                                       GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFourthItemsEnd(Compound exp, Frame cframe,
		                        Environment env, Globals globals)
		{
			
			return BindFourthItemsEndFrom(exp, exp, cframe, env, globals);
		}
		public Flowable BindFourthItemsEndFrom(Compound exp, Compound iseg,
		                         Frame cframe, Environment env, Globals
		                         globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3,
			                                              new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Marker tests, then label 1 binds Func2.
		/// </summary>
		public Flowable EvaluateFourthFlow(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			
			Flowable ret = null;
			ret = EvaluateFourthUnitFlow(exp, cframe, env, globals);
			return ret.flatmap(new GenericInternalFunction(this, 1, exp,
			                                               env, globals));
		}
		public Flowable BindFourthFrame(Sexp exp, Frame cframe, Environment
		                        env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2,
			                                       exp));
			return cframe;
		}
		/// <summary>
		/// OrOperator now, OrElseOperator through label 0.
		/// </summary>
		public Flowable EvaluateFourthUnitFlow(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			
			Frame envx = cframe;
			Flowable ret = null;
			ret = CheckFourthOpenMarker(exp, cframe, env, globals);
			return ret.interleave(new GenericPromise(this, 0, exp, envx,
			                                         env, globals));
		}
		public Flowable CheckFourthCloseMarker(Sexp exp, Frame cframe, Environment
		                        env, Globals globals)
		{
			if(!(exp.equalp(Symbols.OrElseOperator) ||
			    exp.typedExpressionp() && exp.getExpression().equalp(
			                                                         Symbols.OrElseOperator)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable CheckFourthOpenMarker(Sexp exp, Frame cframe, Environment
		                         env, Globals globals)
		{
			if(!(exp.equalp(Symbols.OrOperator) ||
			    exp.typedExpressionp() && exp.getExpression().equalp(
			                                                         Symbols.OrOperator)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same construction as BuildFirstJoin, with BitOrOperator's value applied to the whole.
		/// </summary>
		public Flowable BuildFourthJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.BitOrOperator).apply(env.
			                                                  lookupVariable(Symbols.S1).crossAppend(env.
			                                                                                               lookupVariable(Symbols.ParenOperator).apply(env.
			                                                                                                                                     lookupVariable(Symbols.Func2).apply(env.
			                                                                                                                                                                            lookupVariable(Symbols.S3).crossAppend(Compound.nil),
			                                                                                                                                                                            null, globals).crossCons(Compound.nil),
			                                                                                                                     null, globals).crossCons(env.lookupVariable(Symbols.S2).
			                                                                                                                                              crossAppend(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Selects the pipeline in apply and, through getcopy, is carried to copies: 3 is the
		/// first, 2 the second, 1 the third, 0 the fourth.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The env passed to the base constructor is the environment every pipeline scans with and
		/// every join is adjoined to.
		/// </summary>
		public StreamClosure(int cid, Environment env, Globals globals) :
			base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args is the list to scan. exp decides the result: CallXOperator asks for one join per
		/// match frame and an empty stream when nothing matches; any other exp gets one join from
		/// the first frame, or, with no match, is returned itself when it is a SymbolAtom and
		/// rejected otherwise.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp,
		                               Globals globals)
		{
			Flowable ret = null;
			Flowable tlb = null;
			
			switch(closureid)
			{
				case 3:
					tlb = RunSequence(args, env, globals);
					// Reference test against the shared empty stream, as in the scan loops.
					if(tlb != KStream.theEmptyStream)
					{
						// exp is compared by reference to the CallXOperator symbol, so only that
						// very instance selects the per-frame branch.
						if(exp != Symbols.CallXOperator)
						{
							// Only the stream's first frame is used: it is adjoined to env so the
							// join's lookups of S1, S2, S3 and Func2 see that match.
							ret = BuildFirstJoin(env.adjoin((Frame)tlb.getHead()),
							               globals);
						}
						else
						{
							// Each frame is routed through label 23, which adjoins it to env and
							// builds a join, so the caller gets one result per match.
							return tlb.flatmap(new GenericInternalFunction(this, 23,
							                                               globals));
						}
					}
					break;
				case 2:
					// Same handling as case 3, with label 17 for the per-frame joins.
					tlb = RunSecondSequence(args, env, globals);
					if(tlb != KStream.theEmptyStream)
					{
						if(exp != Symbols.CallXOperator)
						{
							ret = BuildSecondJoin(env.adjoin((Frame)tlb.getHead()), globals);
						}
						else
						{
							return tlb.flatmap(new GenericInternalFunction(this, 17,
							                                               globals));
						}
					}
					break;
				case 1:
					// Same handling as case 3, with label 11 for the per-frame joins.
					tlb = RunThirdSequence(args, env, globals);
					if(tlb != KStream.theEmptyStream)
					{
						if(exp != Symbols.CallXOperator)
						{
							ret = BuildThirdJoin(env.adjoin((Frame)tlb.getHead()), globals);
						}
						else
						{
							return tlb.flatmap(new GenericInternalFunction(this, 11,
							                                               globals));
						}
					}
					break;
				case 0:
					// Same handling as case 3, with label 5 for the per-frame joins.
					tlb = RunFourthSequence(args, env, globals);
					if(tlb != KStream.theEmptyStream)
					{
						if(exp != Symbols.CallXOperator)
						{
							ret = BuildFourthJoin(env.adjoin((Frame)tlb.getHead()), globals);
						}
						else
						{
							return tlb.flatmap(new GenericInternalFunction(this, 5,
							                                               globals));
						}
					}
					break;
			}
			if(tlb != KStream.theEmptyStream)
			{
				// Do nothing, if it got till here it had already been
				// initialized.
			}
			else if(exp == Symbols.CallXOperator)
			{
				// With CallXOperator and no match the result is an empty stream rather than an
				// error.
				ret = KStream.theEmptyStream;
			}
			else
			{
				if(exp is SymbolAtom)
				{
					// A symbol exp acts as the value when the list holds no marker element; e.g.
					// scanning (a b c) with a SymbolAtom exp returns that symbol unchanged.
					ret = exp;
				}
				else
				{
					// Any other exp with no match is reported as outside the language.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps the pipeline id but binds it to another environment; globals is passed as
			// null.
			return new StreamClosure(closureid, env, null);
		}
		/// <summary>
		/// Continuation dispatcher. label was fixed where each GenericPromise or
		/// GenericInternalFunction was created, and state holds the values given after the label
		/// there, in order. For function labels arg is the stream element being mapped; promise
		/// labels read the frame from state instead.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 23:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult as well as passed on; being static, the field
					// is shared by every closure and holds the most recent join environment.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.
					                                            getHead());
					result = BuildFirstJoin(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 22:
					// Resumes the scan at the cell after the stored position, keeping the original
					// list start and the frame without S1.
					result = RunSequenceFrom(((Compound)state[0]).cdr, (Compound)
					                 state[1], (Frame)state[2], (Environment)state[3],
					                 (Globals)state[4]);
					break;
				case 21:
					// state holds exp.cdr, env and globals from RunSequenceStep; the frame to
					// extend arrives as arg.
					result = BindSequenceEnd((Compound)state[0], (Frame)arg, (Environment)
					                  state[1], (Globals)state[2]);
					break;
				case 20:
					// state holds the element's cdr, env and globals from
					// EvaluateSequenceItemFrom.
					result = BindItemsEnd((Compound)state[0], (Frame)arg, (Environment)
					                 state[1], (Globals)state[2]);
					break;
				case 19:
					// state[0] is the marker item itself, later bound as Func2.
					result = BindCurrentFrame((Sexp)state[0], (Frame)arg, (Environment)state[
					                                              1], (Globals)state[2]);
					break;
				case 18:
					// A promise label: the frame was captured in EvaluateUnitFlow and sits in
					// state[1], with env and globals after it.
					result = CheckCloseMarker((Sexp)state[0], (Frame)state[1], (Environment)
					                 state[2], (Globals)state[3]);
					break;
				case 17:
					// Second-pipeline counterpart of label 23, applying XorOperator's join to one
					// frame.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.
					                                            getHead());
					result = BuildSecondJoin(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 16:
					// Second-pipeline counterpart of label 22.
					result = RunSecondSequenceFrom(((Compound)state[0]).cdr, (Compound)state[1], (
					                 Frame)state[2], (Environment)state[3], (Globals)state[
					                                                        4]);
					break;
				case 15:
					result = BindSecondEnd((Compound)state[0], (Frame)arg, (Environment)state[
					                                          1], (Globals)state[2]);
					break;
				case 14:
					result = BindSecondItemsEnd((Compound)state[0], (Frame)arg, (Environment)state[
					                                          1], (Globals)state[2]);
					break;
				case 13:
					result = BindSecondFrame((Sexp)state[0], (Frame)arg, (Environment)state[1],
					                 (Globals)state[2]);
					break;
				case 12:
					result = CheckSecondCloseMarker((Sexp)state[0], (Frame)state[1], (Environment)
					                 state[2], (Globals)state[3]);
					break;
				case 11:
					// Third-pipeline counterpart of label 23, using BitXorOperator.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.
					                                            getHead());
					result = BuildThirdJoin(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 10:
					// Third-pipeline counterpart of label 22.
					result = RunThirdSequenceFrom(((Compound)state[0]).cdr, (Compound)state[1], (
					                 Frame)state[2], (Environment)state[3], (Globals)state[
					                                                        4]);
					break;
				case 9:
					result = BindThirdEnd((Compound)state[0], (Frame)arg, (Environment)state[
					                                          1], (Globals)state[2]);
					break;
				case 8:
					result = BindThirdItemsEnd((Compound)state[0], (Frame)arg, (Environment)state[
					                                          1], (Globals)state[2]);
					break;
				case 7:
					result = BindThirdFrame((Sexp)state[0], (Frame)arg, (Environment)state[1],
					                 (Globals)state[2]);
					break;
				case 6:
					result = CheckThirdCloseMarker((Sexp)state[0], (Frame)state[1], (Environment)
					                 state[2], (Globals)state[3]);
					break;
				case 5:
					// Fourth-pipeline counterpart of label 23, using BitOrOperator.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.
					                                            getHead());
					result = BuildFourthJoin(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 4:
					// Fourth-pipeline counterpart of label 22.
					result = RunFourthSequenceFrom(((Compound)state[0]).cdr, (Compound)state[1], (
					                 Frame)state[2], (Environment)state[3], (Globals)state[
					                                                        4]);
					break;
				case 3:
					result = BindFourthEnd((Compound)state[0], (Frame)arg, (Environment)state[
					                                          1], (Globals)state[2]);
					break;
				case 2:
					result = BindFourthItemsEnd((Compound)state[0], (Frame)arg, (Environment)state[
					                                          1], (Globals)state[2]);
					break;
				case 1:
					result = BindFourthFrame((Sexp)state[0], (Frame)arg, (Environment)state[1],
					                 (Globals)state[2]);
					break;
				case 0:
					// Fourth-pipeline deferred OrElseOperator test, with the frame read from
					// state[1].
					result = CheckFourthCloseMarker((Sexp)state[0], (Frame)state[1], (Environment)
					                 state[2], (Globals)state[3]);
					break;
			}
			return result;
		}
	}
}
