/*
 * Matches an s-expression tree against a fixed nested pattern and yields a lazy stream of frames,
 * one for each way the pattern fits, with the matched pieces bound to ParserSymbols. Each Evaluate
 * method checks one level's functor or list shape, returns KStream.theEmptyStream on a mismatch,
 * and otherwise descends a level. Lists are walked by flatmapping the frames produced for the
 * first element into a GenericInternalFunction that holds the remaining elements. Three segment
 * searches try each split point of a list and interleave the first non-empty result with a
 * GenericPromise, so later splits are explored only when the stream is consumed. The Bind methods
 * add a single binding for a list tail or a lone element and return the extended frame.
 */
using System;
using System.Data.SqlClient;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class RuleClosure4 : ClosureAtom
	{ 
		/// <summary>
		/// Binds S3 to a segment from exp to the end of the list, which captures whatever follows
		/// the matched prefix.
		/// </summary>
		public Flowable BindRemainingSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.S3, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Any expression that fails the WfeHelper check gives the empty stream rather than an
		/// exception, so the caller sees no matches.
		/// </summary>
		public Flowable EvaluateExpression2(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) 
			{
				return EvaluateHead((Compound) exp, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one element: the head is bound to Stat and only the elements after it are
		/// searched.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp != Compound.nil) 
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Stat, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			// Passes the same list as both cursor and segment start, so the search begins at the
			// first element after the head.
			return EvaluateSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split of the list. The prefix from iseg up to exp is bound to InnerStat1, and
		/// the rest, starting at exp, is matched element by element.
		/// </summary>
		public Flowable EvaluateSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Frame cframeIn12 = cframe;
			Flowable fl = null;
			// The segment starts and ends at the same cell. It is one mutable object that is also
			// held by the frame, and the loop widens it with setEnd.
			SegmentAtom sgmnt = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.InnerStat1, (Flowable) sgmnt));
			while (exp != Compound.nil) 
			{
				// A split counts as soon as any match is found for the rest of the list. Earlier
				// splits that gave the empty stream are skipped for good.
				if ((fl = EvaluateThenFlatMap(exp, cframe, env, globals)) != KStream.theEmptyStream) 
				{
					// The promise keeps the current position and the frame as it was before
					// InnerStat1 was bound, so that later splits can be searched lazily from
					// there, interleaved with the matches already found.
					return fl.interleave(new GenericPromise(this, 19, new object [] {exp, iseg, cframeIn12, env, globals}));
				}
				exp = exp.cdr;
				// For example, with list (a b c) the first try binds an empty prefix and matches
				// (a b c); if that fails, the prefix becomes (a) and the rest (b c) is tried, and
				// so on.
				sgmnt.setEnd(exp);
			}
			// The loop only exits once exp is nil, so this call always returns the empty stream.
			return EvaluateThenFlatMap(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the first element through EvaluateOperands, then threads every resulting frame
		/// into a continuation that carries the remaining elements. An empty list gives no matches.
		/// </summary>
		public Flowable EvaluateThenFlatMap(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp != Compound.nil) 
			{
				return EvaluateOperands(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object [] {exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindEntireSegment(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Only exp is used here. The tail from exp to the end of the list is bound to InnerStat2.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.InnerStat2, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Accepts only a SeqKeyword form and matches its arguments as a list with a split search.
		/// </summary>
		public Flowable EvaluateOperands(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.SeqKeyword)) != null) 
			{
				return EvaluateOperandList(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateOperandList(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return EvaluateOperandSequence(exp, exp, cframe, env, globals);
		}
		
		public Flowable EvaluateOperandSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Frame cframeIn12 = cframe;
			Flowable fl = null;
			SegmentAtom sgmnt = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.InnerSeq1, (Flowable) sgmnt));
			while (exp != Compound.nil) 
			{
				if ((fl = EvaluateOperandFlatMap(exp, cframe, env, globals)) != KStream.theEmptyStream) 
				{
					// This is the same lazy split search as EvaluateSegmentSequence, but the
					// prefix is bound to InnerSeq1 and the promise carries its own index.
					return fl.interleave(new GenericPromise(this, 17, new object [] {exp, iseg, cframeIn12, env, globals}));
				}
				exp = exp.cdr;
				sgmnt.setEnd(exp);
			}
			return EvaluateOperandFlatMap(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateOperandFlatMap(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp != Compound.nil) 
			{
				// Each element is first checked by EvaluateFunctorOperands. The continuation then
				// gets both the frame and the element itself.
				return EvaluateHeadFlatMap(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object [] {exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindOperandSegment(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return BindOperandTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindOperandTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.InnerSeq2, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// The element is passed on to the continuation, so a later step can bind it whole, as
		/// BindSelf does with Assign.
		/// </summary>
		public Flowable EvaluateHeadFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			Flowable fl = null;
			fl = EvaluateFunctorOperands(exp, cframe, env, globals);
			return fl.flatmap(new GenericInternalFunction(this, 15, new object [] {exp, env, globals}));
		}
		
		public Flowable BindSelf(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Assign, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only an EqualsKeyword form. Its first argument must match an IdKeyword form, and
		/// the rest go to the continuation.
		/// </summary>
		public Flowable EvaluateFunctorOperands(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.EqualsKeyword)) != null) 
			{
				return EvaluateFunctorFlatMap(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateFunctorFlatMap(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp != Compound.nil) 
			{
				return EvaluateSingleOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object [] {exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only on a list of exactly one element, which is bound to Value. Both an empty
		/// list and a longer one give the empty stream.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp == Compound.nil ? true : exp.cdr != Compound.nil) 
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Value, (Flowable) exp.car));
				return cframe;
			}
		}
		
		public Flowable EvaluateSingleOperand(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// An IdKeyword form matches only when it has a single argument that is equalp to the
			// value already bound to VarName. VarName must therefore be bound in the frame before
			// this runs.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.IdKeyword)) != null) 
			{
				return MatchSingleLiteral(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSingleLiteral(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// The conditions short-circuit in order: empty list, then more than one element, then
			// comparison with VarName. getBinding is reached only for a list of exactly one
			// element.
			if (exp == Compound.nil ? true : exp.cdr != Compound.nil ? true : !(cframe.getBinding(ParserSymbols.VarName).firstValue().equalp(exp.car))) 
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Accepts only a VariableList form and searches its arguments for splits, binding the
		/// prefix to V1.
		/// </summary>
		public Flowable EvaluateWithMatch(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.VariableList)) != null) 
			{
				return EvaluateMatchArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateMatchArguments(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return EvaluateMatchSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// This is the third copy of the lazy split search. The prefix is bound to V1, and each
		/// remaining element must be a VariableKeyword form.
		/// </summary>
		public Flowable EvaluateMatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Frame cframeIn12 = cframe;
			Flowable fl = null;
			SegmentAtom sgmnt = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.V1, (Flowable) sgmnt));
			while (exp != Compound.nil) 
			{
				if ((fl = EvaluateMatchFlatMap(exp, cframe, env, globals)) != KStream.theEmptyStream) 
				{
					return fl.interleave(new GenericPromise(this, 13, new object [] {exp, iseg, cframeIn12, env, globals}));
				}
				exp = exp.cdr;
				sgmnt.setEnd(exp);
			}
			return EvaluateMatchFlatMap(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateMatchFlatMap(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp != Compound.nil) 
			{
				// Each element of the list is matched through EvaluateMatchHead, and its frames
				// flow into the continuation with the elements that follow.
				return EvaluateMatchHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object [] {exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindMatchSegment(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return BindMatchTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindMatchTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.V2, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		public Flowable EvaluateMatchHead(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.VariableKeyword)) != null) 
			{
				return EvaluateMatchArgumentsFlatMap(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateMatchArgumentsFlatMap(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp != Compound.nil) 
			{
				return EvaluateMatchOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object [] {exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only on a list of exactly one element, which is bound to VarType. The same
		/// empty-or-longer check as BindSingleValue applies.
		/// </summary>
		public Flowable BindMatchSingle(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp == Compound.nil ? true : exp.cdr != Compound.nil) 
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VarType, (Flowable) exp.car));
				return cframe;
			}
		}
		
		/// <summary>
		/// Accepts only a VarKeyword form, whose arguments must have the shape checked by
		/// EvaluateMatchPair.
		/// </summary>
		public Flowable EvaluateMatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.VarKeyword)) != null) 
			{
				return EvaluateMatchPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two elements. For example, (x T) binds VarName to x and passes T on,
		/// while (x) or (x T U) give the empty stream.
		/// </summary>
		public Flowable EvaluateMatchPair(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp != Compound.nil) 
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VarName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			// This runs after VarName is bound, so the binding is discarded if the length check
			// fails here.
			if (exp == Compound.nil ? true : exp.cdr != Compound.nil) 
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				// The second element is matched in a frame that already holds VarName.
				return m267818(exp.car, cframe, env, globals);
			}
		}
	}
}
