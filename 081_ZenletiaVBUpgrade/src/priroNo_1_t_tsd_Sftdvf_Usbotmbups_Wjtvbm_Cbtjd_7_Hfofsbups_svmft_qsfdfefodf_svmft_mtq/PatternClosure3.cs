using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// The closureid field, not the type, decides which of the four pattern variants apply runs,
	/// and getcopy keeps that id when rebinding to another environment.
	/// </summary>
	[System.Serializable()]
	public class PatternClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
			/// <summary>
			/// Starts the Alpha search at the head of exp. exp is also passed as iseg, the fixed
			/// start of the S1 segment, and the starting frame is the empty PairFrame.nil, so the
			/// first candidate prefix is empty.
			/// </summary>
			public Flowable ExpandAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return ExpandSegmentsAlpha(exp, exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
			}	
			/// <summary>
			/// Tries each position of the list, left to right, as the element that must match, with
			/// S1 bound to a SegmentAtom from iseg up to the current position. The binding holds
			/// the same seg object that setEnd later moves. The loop therefore returns at the first
			/// position whose sequence match is non-empty and hands every later position to a new
			/// call through promise label 22, which builds its own SegmentAtom. Example: for args
			/// (a b E c) where only E qualifies, positions a and b give theEmptyStream, seg ends at
			/// E, and S1 covers (a b).
			/// </summary>
			public Flowable ExpandSegmentsAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				// init_frame keeps the frame from before the S1 binding, so a deferred call adds
				// its own S1 binding instead of stacking a second one on top of this one.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame init_frame = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable cres = null;
				// The segment starts empty (start and end both at exp). In a resumed call iseg is
				// still the list head while exp is further along, so the prefix is already
				// non-empty.
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				// The extended frame is what gets passed down, so every frame the sequence match
				// yields carries this S1 binding.
				cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
				while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// On a non-empty result, the frames found here are combined by interleave with
					// a promise whose state is exp, iseg, init_frame, env and globals. Label 22 in
					// call resumes the search at exp.cdr, so matches at later positions are still
					// produced, but only when the stream is forced that far.
					if((cres = ExpandSequenceAlpha(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return cres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this
						  , 22, exp, iseg, init_frame, env
						  , globals));
					}
					// No match at this position: step to the next element and move the end of the
					// bound S1 segment with it. For example, stepping from b to E in (a b E c)
					// grows S1 from (a) to (a b).
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				// Reached only after the loop has run off the end, so exp is nil here and the call
				// yields theEmptyStream. An empty args list also lands here without entering the
				// loop.
				return ExpandSequenceAlpha(exp, cframe, env, globals);
			}	
			/// <summary>
			/// Matches exp.car as the chosen element, then, for each frame that yields, binds the
			/// rest of the list as S2 through label 21. An empty list yields theEmptyStream.
			/// </summary>
			public Flowable ExpandSequenceAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// The function's state is exp.cdr, env and globals as state[0..2]. call
					// receives each frame from the element match as arg.
					return ExpandElementAlpha(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this
					  , 21, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}	
			/// <summary>
			/// Reached through label 21. exp is the part of the list after the matched element and
			/// cframe is the frame from that element's match. exp is passed twice, as both segment
			/// start and iseg.
			/// </summary>
			public Flowable BindTailAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return BindTailSegmentAlpha(exp, exp, cframe, env, globals);
			}	
			/// <summary>
			/// Binds S2 to a SegmentAtom from exp to Compound.nil, the rest of the list. For args
			/// (a b E c) S2 covers (c); it is empty when the matched element was last. The extended
			/// frame is returned as a one-frame Flowable.
			/// </summary>
			public Flowable BindTailSegmentAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return cframe = cframe.addBinding(new Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}	
			/// <summary>
			/// Only an element for which WfeHelper.wfeCheckExpression returns non-null can match;
			/// null yields theEmptyStream. The cast requires any non-null result to be a Compound,
			/// whose items are then matched, and exp is replaced by that result rather than the
			/// original element.
			/// </summary>
			public Flowable ExpandElementAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return ExpandCompoundAlpha((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}	
			/// <summary>
			/// Matches the element's first item as the operand, then, per frame, binds its
			/// remaining items as S3 through label 20. An empty compound yields theEmptyStream, so
			/// an element needs at least the operator item.
			/// </summary>
			public Flowable ExpandCompoundAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return ExpandOperandAlpha(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this
					  , 20, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}	
			/// <summary>
			/// Reached through label 20. exp holds the element's items after its operand, and
			/// cframe already passed the operand test.
			/// </summary>
			public Flowable BindOperandTailAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return BindOperandSegmentAlpha(exp, exp, cframe, env, globals);
			}	
			/// <summary>
			/// Binds S3 to the segment from exp to the end of the element. For an element whose
			/// items are the operator followed by x and y, S3 covers (x y); an element holding only
			/// the operator gives an empty S3.
			/// </summary>
			public Flowable BindOperandSegmentAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return cframe = cframe.addBinding(new Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}	
			/// <summary>
			/// Runs the operator test first, and only for frames that pass records the operand as
			/// Func2 through label 19. Func2 is therefore never bound for an operand that matches
			/// neither symbol.
			/// </summary>
			public Flowable ExpandOperandAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable markedRes = null;
				markedRes = ExpandMarkedAlpha(exp, cframe, env, globals);
				return markedRes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this
				  , 19, exp, env, globals));
			}	
			/// <summary>
			/// Reached through label 19. Binds Func2 to the operand exactly as it appeared, so a
			/// typed expression wrapping the operator is bound with its wrapper rather than the
			/// bare symbol.
			/// </summary>
			public Flowable BindSingleValueAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));return cframe;
			}	
			/// <summary>
			/// The operand passes if it is the EqualsOperator symbol, tested at once, or the
			/// NotEqualsOperator symbol, tested through promise label 18 with init_frame. Each test
			/// yields either the unchanged frame or theEmptyStream, and interleave combines the two
			/// results.
			/// </summary>
			public Flowable ExpandMarkedAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				Zenletia.Kablok.Runtime.evaluator.environments.Frame init_frame = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable cres = null;
				cres = MatchCloseMarkerAlpha(exp, cframe, env, globals);
				return cres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this
				  , 18, exp, init_frame, env, globals));
			}	
			/// <summary>
			/// Accepts exp when it is equalp to NotEqualsOperator, or when it is a typed expression
			/// whose inner expression is. The || short-circuits, so getExpression is only called
			/// after typedExpressionp has returned true.
			/// </summary>
			public Flowable MatchOpenMarkerAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(!(exp.equalp(Symbols.NotEqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// Success adds no binding; the incoming frame itself is the one-frame result.
				return cframe;
			}	
			/// <summary>
			/// Same test as MatchOpenMarkerAlpha against EqualsOperator; on success the frame comes
			/// back unchanged.
			/// </summary>
			public Flowable MatchCloseMarkerAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(!(exp.equalp(Symbols.EqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}	
			/// <summary>
			/// Builds the rewrite from the bindings visible in env, so env must include a frame
			/// produced by ExpandAlpha (apply and label 23 adjoin one). Func2 is applied to the S3
			/// items; that result is wrapped as the only argument of ParenOperator;
			/// SubtractOperator is then applied to the S1 items, the ParenOperator result and the
			/// S2 items, in that order. Example: with S1 = (a b), S3 = (x y) and S2 = (c),
			/// SubtractOperator receives a, b, ParenOperator's result for Func2 applied to (x y),
			/// and c. Every apply here gets null as its second argument.
			/// </summary>
			public Flowable BuildRuleFlowAlpha(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return env.lookupVariable(Symbols.SubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable) null, globals);
			}	
			/// <summary>
			/// Starts the Beta search. It is the same search as ExpandAlpha, with its continuations
			/// on labels 12 to 17 instead of 18 to 23.
			/// </summary>
			public Flowable ExpandBeta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return ExpandSegmentsBeta(exp, exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
			}	
			/// <summary>
			/// Same split-point walk as ExpandSegmentsAlpha. Later positions resume through label
			/// 16, which gets a fresh SegmentAtom and the S1-free init_frame, because seg is shared
			/// with the bound frame.
			/// </summary>
			public Flowable ExpandSegmentsBeta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				Zenletia.Kablok.Runtime.evaluator.environments.Frame init_frame = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable cres = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
				while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// The first non-empty position ends the loop. Its frames are interleaved with
					// a promise holding exp, iseg, init_frame, env and globals, so the remaining
					// positions are searched only on demand.
					if((cres = ExpandSequenceBeta(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return cres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this
						  , 16, exp, iseg, init_frame, env
						  , globals));
					}
					// Advancing moves the end of the S1 segment already bound in cframe, so the
					// prefix always stops just before the position under test.
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				// Here exp is nil, so this yields theEmptyStream; this is also the result for an
				// empty args list.
				return ExpandSequenceBeta(exp, cframe, env, globals);
			}	
			/// <summary>
			/// Matches exp.car as the chosen element, then binds the rest of the list as S2 through
			/// label 15; an empty list yields theEmptyStream.
			/// </summary>
			public Flowable ExpandSequenceBeta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return ExpandElementBeta(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this
					  , 15, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}	
			/// <summary>
			/// Reached through label 15 with the list after the matched element and the frame from
			/// that match.
			/// </summary>
			public Flowable BindTailBeta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return BindTailSegmentBeta(exp, exp, cframe, env, globals);
			}	
			/// <summary>
			/// S2 becomes the segment from exp to the end of the list, empty when the match was the
			/// last element.
			/// </summary>
			public Flowable BindTailSegmentBeta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return cframe = cframe.addBinding(new Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}	
			/// <summary>
			/// A null result from wfeCheckExpression rejects the element; any other result is cast
			/// to Compound and its items are matched.
			/// </summary>
			public Flowable ExpandElementBeta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return ExpandCompoundBeta((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}	
			/// <summary>
			/// Operand first, then label 14 binds the element's remaining items as S3; an empty
			/// compound fails.
			/// </summary>
			public Flowable ExpandCompoundBeta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return ExpandOperandBeta(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this
					  , 14, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}	
			/// <summary>
			/// Reached through label 14 with the element's items after the operand.
			/// </summary>
			public Flowable BindOperandTailBeta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return BindOperandSegmentBeta(exp, exp, cframe, env, globals);
			}	
			/// <summary>
			/// S3 becomes the segment from exp to the end of the element.
			/// </summary>
			public Flowable BindOperandSegmentBeta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return cframe = cframe.addBinding(new Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}	
			/// <summary>
			/// Only frames that pass the operator test reach label 13, which records the operand as
			/// Func2.
			/// </summary>
			public Flowable ExpandOperandBeta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable markedRes = null;
				markedRes = ExpandMarkedBeta(exp, cframe, env, globals);
				return markedRes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this
				  , 13, exp, env, globals));
			}	
			/// <summary>
			/// Reached through label 13. Func2 is bound to the operand as written, typed wrapper
			/// included.
			/// </summary>
			public Flowable BindSingleValueBeta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));return cframe;
			}	
			/// <summary>
			/// EqualsOperator is tested at once, and NotEqualsOperator through promise label 12
			/// with init_frame; each yields the unchanged frame or theEmptyStream.
			/// </summary>
			public Flowable ExpandMarkedBeta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				Zenletia.Kablok.Runtime.evaluator.environments.Frame init_frame = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable cres = null;
				cres = MatchCloseMarkerBeta(exp, cframe, env, globals);
				return cres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this
				  , 12, exp, init_frame, env, globals));
			}	
			/// <summary>
			/// Passes on NotEqualsOperator, bare or as the inner expression of a typed expression.
			/// </summary>
			public Flowable MatchOpenMarkerBeta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(!(exp.equalp(Symbols.NotEqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}	
			/// <summary>
			/// Passes on EqualsOperator, bare or typed, returning the frame without adding a
			/// binding.
			/// </summary>
			public Flowable MatchCloseMarkerBeta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(!(exp.equalp(Symbols.EqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}	
			/// <summary>
			/// Same construction as BuildRuleFlowAlpha, but with AddOperator as the outer operator
			/// applied to S1 items, the ParenOperator result and S2 items.
			/// </summary>
			public Flowable BuildRuleFlowBeta(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return env.lookupVariable(Symbols.AddOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable) null, globals);
			}	
			/// <summary>
			/// Starts the Gamma search, the same search as ExpandAlpha with its continuations on
			/// labels 6 to 11.
			/// </summary>
			public Flowable ExpandGamma(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return ExpandSegmentsGamma(exp, exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
			}	
			/// <summary>
			/// Same split-point walk as ExpandSegmentsAlpha. The first matching position returns,
			/// and later ones resume through label 10 with a fresh SegmentAtom and init_frame.
			/// </summary>
			public Flowable ExpandSegmentsGamma(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				Zenletia.Kablok.Runtime.evaluator.environments.Frame init_frame = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable cres = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
				while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// A non-empty result is interleaved with the promise holding exp, iseg,
					// init_frame, env and globals.
					if((cres = ExpandSequenceGamma(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return cres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this
						  , 10, exp, iseg, init_frame, env
						  , globals));
					}
					// Moves to the next element and stretches the bound S1 segment to end there.
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				// Here exp is nil, so this yields theEmptyStream.
				return ExpandSequenceGamma(exp, cframe, env, globals);
			}	
			/// <summary>
			/// Matches exp.car, then binds the rest of the list as S2 through label 9; an empty
			/// list yields theEmptyStream.
			/// </summary>
			public Flowable ExpandSequenceGamma(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return ExpandElementGamma(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this
					  , 9, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}	
			/// <summary>
			/// Reached through label 9 with the list after the matched element.
			/// </summary>
			public Flowable BindTailGamma(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return BindTailSegmentGamma(exp, exp, cframe, env, globals);
			}	
			/// <summary>
			/// S2 becomes the segment from exp to the end of the list.
			/// </summary>
			public Flowable BindTailSegmentGamma(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return cframe = cframe.addBinding(new Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}	
			/// <summary>
			/// A null from wfeCheckExpression rejects the element; otherwise its items are matched
			/// as a Compound.
			/// </summary>
			public Flowable ExpandElementGamma(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return ExpandCompoundGamma((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}	
			/// <summary>
			/// Operand first, then label 8 binds the remaining items as S3; an empty compound
			/// fails.
			/// </summary>
			public Flowable ExpandCompoundGamma(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return ExpandOperandGamma(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this
					  , 8, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}	
			/// <summary>
			/// Reached through label 8 with the element's items after its operand.
			/// </summary>
			public Flowable BindOperandTailGamma(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return BindOperandSegmentGamma(exp, exp, cframe, env, globals);
			}	
			/// <summary>
			/// S3 becomes the segment from exp to the end of the element.
			/// </summary>
			public Flowable BindOperandSegmentGamma(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return cframe = cframe.addBinding(new Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}	
			/// <summary>
			/// Frames that pass the operator test go to label 7, which binds the operand as Func2.
			/// </summary>
			public Flowable ExpandOperandGamma(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable markedRes = null;
				markedRes = ExpandMarkedGamma(exp, cframe, env, globals);
				return markedRes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this
				  , 7, exp, env, globals));
			}	
			/// <summary>
			/// Reached through label 7. Func2 is bound to the operand as written.
			/// </summary>
			public Flowable BindSingleValueGamma(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));return cframe;
			}	
			/// <summary>
			/// EqualsOperator is tested now, and NotEqualsOperator through promise label 6 against
			/// init_frame.
			/// </summary>
			public Flowable ExpandMarkedGamma(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				Zenletia.Kablok.Runtime.evaluator.environments.Frame init_frame = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable cres = null;
				cres = MatchCloseMarkerGamma(exp, cframe, env, globals);
				return cres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this
				  , 6, exp, init_frame, env, globals));
			}	
			/// <summary>
			/// Passes on NotEqualsOperator, bare or typed; otherwise yields theEmptyStream.
			/// </summary>
			public Flowable MatchOpenMarkerGamma(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(!(exp.equalp(Symbols.NotEqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}	
			/// <summary>
			/// Passes on EqualsOperator, bare or typed; the frame is returned unchanged.
			/// </summary>
			public Flowable MatchCloseMarkerGamma(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(!(exp.equalp(Symbols.EqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}	
			/// <summary>
			/// Same construction as BuildRuleFlowAlpha, with ConcatOperator as the outer operator.
			/// </summary>
			public Flowable BuildRuleFlowGamma(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return env.lookupVariable(Symbols.ConcatOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable) null, globals);
			}	
			/// <summary>
			/// Starts the Delta search, the same search as ExpandAlpha with its continuations on
			/// labels 0 to 5.
			/// </summary>
			public Flowable ExpandDelta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return ExpandSegmentsDelta(exp, exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
			}	
			/// <summary>
			/// Same split-point walk as ExpandSegmentsAlpha. Later positions resume through label 4
			/// with a fresh SegmentAtom and the S1-free init_frame.
			/// </summary>
			public Flowable ExpandSegmentsDelta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				Zenletia.Kablok.Runtime.evaluator.environments.Frame init_frame = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable cres = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
				while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// The first non-empty position returns its frames interleaved with the promise
					// for the positions after it.
					if((cres = ExpandSequenceDelta(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						return cres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this
						  , 4, exp, iseg, init_frame, env
						  , globals));
					}
					// Moves to the next element and stretches the bound S1 segment to end there.
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				// Here exp is nil, so this yields theEmptyStream.
				return ExpandSequenceDelta(exp, cframe, env, globals);
			}	
			/// <summary>
			/// Matches exp.car, then binds the rest of the list as S2 through label 3; an empty
			/// list yields theEmptyStream.
			/// </summary>
			public Flowable ExpandSequenceDelta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return ExpandElementDelta(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this
					  , 3, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}	
			/// <summary>
			/// Reached through label 3 with the list after the matched element.
			/// </summary>
			public Flowable BindTailDelta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return BindTailSegmentDelta(exp, exp, cframe, env, globals);
			}	
			/// <summary>
			/// S2 becomes the segment from exp to the end of the list.
			/// </summary>
			public Flowable BindTailSegmentDelta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return cframe = cframe.addBinding(new Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}	
			/// <summary>
			/// A null from wfeCheckExpression rejects the element; otherwise its items are matched
			/// as a Compound.
			/// </summary>
			public Flowable ExpandElementDelta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return ExpandCompoundDelta((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}	
			/// <summary>
			/// Operand first, then label 2 binds the remaining items as S3; an empty compound
			/// fails.
			/// </summary>
			public Flowable ExpandCompoundDelta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return ExpandOperandDelta(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this
					  , 2, exp.cdr, env, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}	
			/// <summary>
			/// Reached through label 2 with the element's items after its operand.
			/// </summary>
			public Flowable BindOperandTailDelta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return BindOperandSegmentDelta(exp, exp, cframe, env, globals);
			}	
			/// <summary>
			/// S3 becomes the segment from exp to the end of the element.
			/// </summary>
			public Flowable BindOperandSegmentDelta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return cframe = cframe.addBinding(new Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}	
			/// <summary>
			/// Frames that pass the operator test go to label 1, which binds the operand as Func2.
			/// </summary>
			public Flowable ExpandOperandDelta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable markedRes = null;
				markedRes = ExpandMarkedDelta(exp, cframe, env, globals);
				return markedRes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this
				  , 1, exp, env, globals));
			}	
			/// <summary>
			/// Reached through label 1. Func2 is bound to the operand as written.
			/// </summary>
			public Flowable BindSingleValueDelta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));return cframe;
			}	
			/// <summary>
			/// EqualsOperator is tested now, and NotEqualsOperator through promise label 0 against
			/// init_frame.
			/// </summary>
			public Flowable ExpandMarkedDelta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				Zenletia.Kablok.Runtime.evaluator.environments.Frame init_frame = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable cres = null;
				cres = MatchCloseMarkerDelta(exp, cframe, env, globals);
				return cres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this
				  , 0, exp, init_frame, env, globals));
			}	
			/// <summary>
			/// Passes on NotEqualsOperator, bare or typed; otherwise yields theEmptyStream.
			/// </summary>
			public Flowable MatchOpenMarkerDelta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(!(exp.equalp(Symbols.NotEqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}	
			/// <summary>
			/// Passes on EqualsOperator, bare or typed; the frame is returned unchanged.
			/// </summary>
			public Flowable MatchCloseMarkerDelta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				if(!(exp.equalp(Symbols.EqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}	
			/// <summary>
			/// Same construction as BuildRuleFlowAlpha, with ShiftRightOperator as the outer
			/// operator.
			/// </summary>
			public Flowable BuildRuleFlowDelta(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{	
				return env.lookupVariable(Symbols.ShiftRightOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable) null, globals);
			}	
	/**Continuation of a closure<br>
	*/
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
			{
				// res stays null for any label outside 0 to 23, so call then returns null.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				// Labels come in blocks of six per variant: 18-23 Alpha, 12-17 Beta, 6-11 Gamma,
				// 0-5 Delta. Within a block, offsets 0 to 5 mean: open-marker test, Func2 binding,
				// S3 binding, S2 binding, resumed split-point search and rule build. state holds,
				// in order, the values given after the label when the promise or function was
				// created.
				switch(label)
				{
				case 23: 
					// Build step from apply's CallXOperator path, where state[0] is globals. The
					// frame is taken from arg.getHead() rather than from arg itself, adjoined to
					// the closure's own env, and passed through the static
					// InternalFunction.addjoinresult field into BuildRuleFlowAlpha.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					res = BuildRuleFlowAlpha(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 22: 
					// Resumes the split-point search one position past where the earlier match
					// began. state[0] is that position, state[1] the list head used as segment
					// start, state[2] the frame without S1, then env and globals.
					res = ExpandSegmentsAlpha(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 21: 
					// arg is a frame yielded by the element match; state[0] is the list after that
					// element.
					res = BindTailAlpha((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 20: 
					// arg is a frame that passed the operand test; state[0] is the element's items
					// after its operand.
					res = BindOperandTailAlpha((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 19: 
					// state[0] is the operand, which is bound as Func2 onto the frame in arg.
					res = BindSingleValueAlpha((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 18: 
					// Deferred NotEqualsOperator test. The frame comes from state[1], the
					// init_frame captured by ExpandMarkedAlpha, and arg is not read.
					res = MatchOpenMarkerAlpha((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 17: 
					// Beta build step: adjoins the frame from arg.getHead() to env and rebuilds
					// with AddOperator.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					res = BuildRuleFlowBeta(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 16: 
					// Beta resume at the position after state[0], keeping the original segment
					// start and the S1-free frame.
					res = ExpandSegmentsBeta(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 15: 
					// Beta S2 binding over the list after the matched element.
					res = BindTailBeta((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 14: 
					// Beta S3 binding over the element's items after its operand.
					res = BindOperandTailBeta((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 13: 
					// Beta Func2 binding of the operand held in state[0].
					res = BindSingleValueBeta((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 12: 
					// Beta deferred NotEqualsOperator test against the captured frame in state[1].
					res = MatchOpenMarkerBeta((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 11: 
					// Gamma build step: adjoins the frame from arg.getHead() to env and rebuilds
					// with ConcatOperator.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					res = BuildRuleFlowGamma(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 10: 
					// Gamma resume at the position after state[0].
					res = ExpandSegmentsGamma(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 9: 
					// Gamma S2 binding over the list after the matched element.
					res = BindTailGamma((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 8: 
					// Gamma S3 binding over the element's items after its operand.
					res = BindOperandTailGamma((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 7: 
					// Gamma Func2 binding of the operand held in state[0].
					res = BindSingleValueGamma((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 6: 
					// Gamma deferred NotEqualsOperator test against the frame in state[1].
					res = MatchOpenMarkerGamma((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 5: 
					// Delta build step: adjoins the frame from arg.getHead() to env and rebuilds
					// with ShiftRightOperator.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					res = BuildRuleFlowDelta(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 4: 
					// Delta resume at the position after state[0].
					res = ExpandSegmentsDelta(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 3: 
					// Delta S2 binding over the list after the matched element.
					res = BindTailDelta((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 2: 
					// Delta S3 binding over the element's items after its operand.
					res = BindOperandTailDelta((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 1: 
					// Delta Func2 binding of the operand held in state[0].
					res = BindSingleValueDelta((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 0: 
					// Delta deferred NotEqualsOperator test against the frame in state[1].
					res = MatchOpenMarkerDelta((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				}
				return res;
			}	
		/// <summary>
		/// Selects the variant in apply: 3 Alpha, 2 Beta, 1 Gamma, 0 Delta. Any other value leaves
		/// r and res null, so apply returns null without throwing.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// env goes to the ClosureAtom base, where apply and call read it as env; globals is not
		/// stored.
		/// </summary>
		public PatternClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
			closureid = cid;
		}
		/// <summary>
		/// Matches args with the variant's Expand method against this.env. On a match, an exp other
		/// than CallXOperator rebuilds from the first frame only, while CallXOperator maps every
		/// frame lazily through the variant's build label. With no match, CallXOperator gives
		/// theEmptyStream, a SymbolAtom exp is returned unchanged, and anything else, null
		/// included, throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			switch(closureid)
			{
			case 3:
				r = ExpandAlpha(args, this.env, globals);
				// Compared against the shared theEmptyStream instance: only that object means no
				// split point matched.
				if(r != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if(exp != Symbols.CallXOperator)
					{
						// r.getHead() takes the first frame, so any further alternatives held in
						// promises are never computed on this path.
						res = BuildRuleFlowAlpha(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r.getHead()), globals);
					}
					else
					{
						// Label 23 carries only globals; call adjoins each frame to env itself
						// before building.
						res = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this , 23, globals));
					}
				}
				break;
			case 2:
				// Beta variant: same flow as case 3, with build label 17 on the CallXOperator
				// path.
				r = ExpandBeta(args, this.env, globals);
				if(r != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if(exp != Symbols.CallXOperator)
					{
						// First Beta frame only, rebuilt with AddOperator.
						res = BuildRuleFlowBeta(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r.getHead()), globals);
					}
					else
					{
						res = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this , 17, globals));
					}
				}
				break;
			case 1:
				// Gamma variant: same flow as case 3, with build label 11.
				r = ExpandGamma(args, this.env, globals);
				if(r != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if(exp != Symbols.CallXOperator)
					{
						// First Gamma frame only, rebuilt with ConcatOperator.
						res = BuildRuleFlowGamma(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r.getHead()), globals);
					}
					else
					{
						res = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this , 11, globals));
					}
				}
				break;
			case 0:
				// Delta variant: same flow as case 3, with build label 5.
				r = ExpandDelta(args, this.env, globals);
				if(r != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if(exp != Symbols.CallXOperator)
					{
						// First Delta frame only, rebuilt with ShiftRightOperator.
						res = BuildRuleFlowDelta(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) r.getHead()), globals);
					}
					else
					{
						res = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this , 5, globals));
					}
				}
				break;
			}
			// Runs only when the chosen variant found no match. A closureid outside 0 to 3 leaves
			// r null, so this block is skipped too.
			if(r == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == Symbols.CallXOperator)
				{
					// Under CallXOperator a failed match is not an error; the caller just gets no
					// results.
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol passed as exp is returned unchanged as the result.
					res = exp;
				}
				else
				{
					// Any other exp, including null, is rejected with the exception carrying exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		/// <summary>
		/// Rebinds to another environment with the same closureid, so the copy runs the same
		/// variant; globals is passed as null, which the constructor does not store.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return (new PatternClosure3(closureid, env, null));
		}
	}
}
