using Zenletia.VBUpgrade.Maps;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	public partial class ADODB_Command_Execute : ClosureAtom
	{
		/// <summary>
		/// Folds AcceptFrame over the list while each step yields exactly one frame; as soon as a
		/// step yields several frames the rest of the list is handed to a continuation over every
		/// frame, so backtracking stays lazy.
		/// </summary>
		public Flowable MatchElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame result = cframe;
			while (exp != Compound.nil)
			{
				Flowable t = this.AcceptFrame(exp.car, result, env, globals);
				// An empty stream from any element ends the loop, and the list is then checked for
				// end with the original frame, which only succeeds if the list is already
				// exhausted.
				if (!(t == KStream.theEmptyStream))  
				{
					exp = exp.cdr;
					if (t.isSingletonStream())  
					{
						result = (Frame) t.getHead();
					}
					else  
					{
						var stream = t;
						var owner = this;
						int labelId = 29;
						return stream.flatmap(new GenericInternalFunction(owner, labelId, exp, iseg, env, globals));
					}
				}
				else  
				return this.MatchEndOfList(exp, cframe, env, globals);
			}
			// Reached when every element gave a single frame; exp is nil here, so the final frame
			// is the original cframe, not the accumulated result.
			return this.MatchEndOfList(exp, cframe, env, globals);
		}

		public Flowable AcceptFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Every element is accepted without adding bindings, so this loop never produces more
			// than one frame per element.
			return cframe;
		}

#if false // second copy of MatchEndOfList: the one built stands in ADODB_Command.maps.cs, with the same body
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the whole list was consumed; leftover items mean the pattern was
			// too short.
			if (exp == Compound.nil)  
			return cframe;
			else  
			return KStream.theEmptyStream;
		}
#endif

		public Flowable MatchTaggedList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The expression must be a compound headed by the AmpDot functor; its arguments are
			// matched as a sequence, the first through MatchPairedTail and the rest by
			// continuation.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpDot)) != null)  
				return this.MatchItemSequence(((Compound) exp).cdr, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchItemSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable ret = this.MatchPairedTail(exp.car, cframe, env, globals);
				var owner = this;
				int labelId = 28;
				// The continuation receives the remaining arguments so each frame from the first
				// item is tried against the rest.
				return ret.flatmap(new GenericInternalFunction(owner, labelId, exp.cdr, env, globals));
			}
			else  
			return KStream.theEmptyStream;
		}

		public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds Y only for a list of exactly one item; an empty list or one with extra items
			// fails.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.Y, exp.car));
				return cframe;
			}
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchPairedTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpWithJoker)) != null)  
				return this.MatchSingleEnd(((Compound) exp).cdr, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchSingleEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts a list of exactly one item without binding it.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))  
			return cframe;
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchTailAfterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.EPair)) != null)  
				return this.MatchSequenceRest(((Compound) exp).cdr, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The first argument must be an AmpCall; frames it yields go on to the
				// continuation with the remaining arguments.
				Flowable ret = this.MatchSegmentCall(exp.car, cframe, env, globals);
				var owner = this;
				int labelId = 27;
				return ret.flatmap(new GenericInternalFunction(owner, labelId, exp.cdr, env, globals));
			}
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand is required, and it must itself be an explicit call.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))  
			return this.MatchOperandExpression(exp.car, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchOperandExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCallExplicit)) != null)  
				return this.MatchSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))  
			return this.MatchArgumentExpression(exp.car, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchArgumentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCall)) != null)  
				return this.MatchArgumentList(((Compound) exp).cdr, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The first argument must be an AmpDotWith whose single item equals the current Y
				// binding.
				Flowable ret = this.MatchSegmentFunctor2(exp.car, cframe, env, globals);
				var owner = this;
				int labelId = 26;
				return ret.flatmap(new GenericInternalFunction(owner, labelId, exp.cdr, env, globals));
			}
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentDelegate3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegmentBinding2(exp, cframe, env, globals);
		}

		public Flowable MatchSegmentBinding2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;
			Compound iter = null;
			// The Rest binding must already hold a segment made by BindSegment2; any other value
			// is treated as a matcher fault and throws rather than failing the match.
			Sexp restBinding = (Sexp) cframe.getBinding(ReservedSymbols.Rest).firstValue();
			if (restBinding is SegmentAtom)
			{
				SegmentAtom restSegment = (SegmentAtom) restBinding;
				end = restSegment.getEnd();
				iter = restSegment.getStart();
			}
			else  
			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// Compares exp element by element against the stored segment; the segment's length
			// fixes how many items exp must supply. A stored segment of two items matches only if
			// exp's first two items are equalp to them, and then exp must be exhausted.
			while (iter != end)
			{
				if (exp != Compound.nil)
				{
					if (!exp.car.equalp(iter.car))  
					{
						return KStream.theEmptyStream;
					}
				}
				else  
				return KStream.theEmptyStream;
				iter = iter.cdr;
				exp = exp.cdr;
			}
			return this.MatchSegmentRemainder(exp, cframe, env, globals);
		}

		public Flowable MatchSegmentRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)  
			return cframe;
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentFunctor2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpDotWith);
			if  (exp != null)  
			return this.MatchSegmentSingleton(((Compound) exp).cdr, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentSingleton(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a one-item list whose item equals the value already bound to Y, so
			// Y must have been bound earlier in the same frame or this throws or fails.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)) && cframe.getBinding(ReservedSymbols.Y).firstValue().equalp(exp.car))  
			return cframe;
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCall)) != null)  
				return this.MatchSegmentArguments(((Compound) exp).cdr, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable ret = this.MatchSegmentOperand(exp.car, cframe, env, globals);
				var owner = this;
				int labelId = 25;
				return ret.flatmap(new GenericInternalFunction(owner, labelId, exp.cdr, env, globals));
			}
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchWithSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment starts at exp both as the iteration point and as its own start, so the
			// whole remaining list is captured.
			return this.BindSegment2(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp to the list end, so Rest holds every remaining item and
			// later checks in MatchSegmentBinding2 must match all of them.
			cframe = cframe.addBinding(new Binding(ReservedSymbols.Rest, new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}

		public Flowable MatchSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpDot)) != null)  
				return this.MatchSegmentOperands(((Compound) exp).cdr, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable ret = this.MatchVariableExpression(exp.car, cframe, env, globals);
				var owner = this;
				int labelId = 24;
				return ret.flatmap(new GenericInternalFunction(owner, labelId, exp.cdr, env, globals));
			}
			else  
			return KStream.theEmptyStream;
		}

		public Flowable BindSingleVariable2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				// Same single-item rule as BindSingleItem; Y is overwritten for this branch so
				// later comparisons with Y use this value.
				cframe = cframe.addBinding(new Binding(ReservedSymbols.Y, exp.car));
				return cframe;
			}
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchVariableExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpWithJoker)) != null)  
				return this.MatchVariableEnd(((Compound) exp).cdr, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchVariableEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one item without binding it.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))  
			return cframe;
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchVariableSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.EPair)) != null)  
				return this.MatchVariableArguments(((Compound) exp).cdr, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchVariableArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The first argument goes to MatchHeadedRest and each frame it yields is continued
				// with the remaining arguments.
				Flowable ret = this.MatchHeadedRest(exp.car, cframe, env, globals);
				var owner = this;
				int labelId = 23;
				return ret.flatmap(new GenericInternalFunction(owner, labelId, exp.cdr, env, globals));
			}
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchSingleElement2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A single element is required; it must be an AmpCall, matched further by
			// MatchFirstThenRest.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))  
			return this.MatchElementExpression(exp.car, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}

		public Flowable MatchElementExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCall)) != null)  
				return this.MatchFirstThenRest(((Compound) exp).cdr, cframe, env, globals);
			else  
			return KStream.theEmptyStream;
		}
	}
}
