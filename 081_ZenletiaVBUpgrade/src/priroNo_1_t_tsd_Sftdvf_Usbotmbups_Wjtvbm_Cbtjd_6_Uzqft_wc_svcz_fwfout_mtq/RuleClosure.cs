/*
 * Implements four pattern-matching rewrite rules in one closure type, with closureid choosing the
 * rule inside apply. Rule 3 matches a string that starts with a fixed run of character atoms,
 * followed by one more argument. Rule 2 matches a two-element list headed by nil, and rule 1
 * resolves an event through a mapping table and walks up to parent types. Rule 0 lifts a
 * PlusEquals item out of a Seq inside a segment and moves it to the end. Matchers return
 * KStream.theEmptyStream on failure or a frame of bindings on success, and multi-solution matchers
 * resume through call using integer labels.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// Each instance runs one rule, chosen by closureid. The labels passed to
	/// GenericInternalFunction and GenericPromise in the matchers below must stay in step with the
	/// cases in call, because call uses the label alone to pick the resume method and to decode the
	/// state array.
	/// </summary>
	[Serializable]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Entry matcher for rule 3. It takes the argument list, matches its first element as the
		/// literal-prefixed string, then hands every resulting frame on (label 10) so the remaining
		/// arguments can be bound.
		/// </summary>
		public Flowable EvaluateAndFlatten(Compound exp, Environment env, Globals globals)
		{
			// An empty argument list has no string to match, so the rule fails at once.
			if (exp != Compound.nil)
			{
				// flatmap runs label 10 once per frame that the string match produced, and carries
				// exp.cdr, env and globals as state for BindFirstArgument.
				return (Flowable) this.MatchStringPattern(exp.car, PairFrame.nil, env, globals).flatmap(
					new GenericInternalFunction(this, 10, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exp holds exactly one element, and binds EventKeyword to it on top of
		/// the frame from the string match. The extended frame is returned directly as a
		/// one-solution result, and callers read it back with getHead.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The condition rejects both an empty list and a list with two or more elements. For
			// example, (x) passes, while () and (x y) return the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe =
					cframe.addBinding(
						new Binding(ParserSymbols.EventKeyword,
						  (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only a StringAtom can match. Its characters are turned into a list so that they can be
		/// compared one atom at a time.
		/// </summary>
		public Flowable MatchStringPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return this.MatchLiteralSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Walks the character list in step with 23 fixed CachedAtoms literals and consumes one
		/// element per check. A string shorter than 23 characters, or one that differs at any
		/// position, yields the empty stream. Whatever follows the prefix is bound as a segment.
		/// For example, the prefix followed by three more characters leaves ObjectType bound to a
		/// three-element segment.
		/// </summary>
		public Flowable MatchLiteralSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The nil test comes first so that exp.car is never read once the list has run out.
			bool test = exp == Compound.nil
						|| !exp.car.equalp(CachedAtoms.LiteralChar01);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar02);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar03);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar04);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar05);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar06);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar07);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar08);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar09);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar10);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar11);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar12);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar13);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// From here the expected literals reuse earlier atoms, so the match is checked by
			// position, and each step still consumes exactly one character.
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar05);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar04);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar12);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar08);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar14);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar04);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar04);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar07);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar15);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp == Compound.nil
				   || !exp.car.equalp(CachedAtoms.LiteralChar09);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// At this point exp is the tail after the prefix. It may be nil, which gives an empty
			// segment.
			return this.BindSegmentArgument(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The iseg argument is not read. The segment runs from exp to the end of the list, because
		/// its end is Compound.nil.
		/// </summary>
		public Flowable BindSegmentArgument(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe =
					cframe.addBinding(
						new Binding(ParserSymbols.ObjectType,
							(Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Builds rule 3's output in the adjoined environment. StringType is applied to the
		/// characters bound in ObjectType. Its result and the EventKeyword value then become the
		/// two arguments to SearchEventMigrationFun.
		/// </summary>
		public Flowable ComposeOutput(Environment env, Globals globals)
		{
			return
				env.lookupVariable(ParserSymbols.SearchEventMigrationFun).
					apply(
						env.lookupVariable(ParserSymbols.StringType).apply(
							env.lookupVariable(ParserSymbols.ObjectType).crossAppend(
								(Flowable) Compound.nil), null, globals).crossCons(
							env.lookupVariable(ParserSymbols.EventKeyword).crossCons(
								(Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Rule 2's matcher. It succeeds with an empty frame only when the list has exactly two
		/// elements and the first is Compound.nil.
		/// </summary>
		public Flowable CheckPairShape(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			bool test;
			test = exp.Length() == 2;
			if (test)
			{
				test = (object) exp.car == Compound.nil;
				if (!test)
				{
					return KStream.theEmptyStream;
				}
				exp = (Compound) exp.cdr;
				exp = (Compound) exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 2 produces Compound.nil whenever its pattern matched.
		/// </summary>
		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Rule 1's matcher. It needs exactly two arguments and binds the first to ObjectType and
		/// the second to EventKeyword. Any other length yields the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame =
					frame.addBinding(
						new Binding(ParserSymbols.ObjectType,
							(Flowable) exp.car));
				exp = (Compound) exp.cdr;
				frame =
					frame.addBinding(
						new Binding(ParserSymbols.EventKeyword,
							(Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Defines Mapping in the adjoined environment as GetHash applied to the object and
		/// VbEventsMappingTable. The defined value is forced with forceAllSolutions and then
		/// discarded. Mapping must exist before RunProcedure runs, because RunProcedure looks it
		/// up.
		/// </summary>
		public Flowable DefineAndForceCombined(Environment env, Globals globals)
		{
			/* expression value not important for define */
			((Sexp) env.defineVariable(ParserSymbols.Mapping,
				env.lookupVariable(ParserSymbols.GetHash).apply(
					env.lookupVariable(ParserSymbols.ObjectType).crossCons(
						env.lookupVariable(ParserSymbols.VbEventsMappingTable).crossCons(
							(Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			return
				this.RunProcedure(env, globals);
		}
		
		/// <summary>
		/// Evaluates Bag over the object, event and mapping, and takes only the first solution. It
		/// then tries four shapes in a fixed order and answers with the first shape that matches.
		/// </summary>
		public Flowable RunProcedure(Environment env, Globals globals)
		{
			// getHead keeps just the first Bag result, so any further solutions are never
			// examined.
			Sexp bagResult =
				env.lookupVariable(ParserSymbols.Bag).apply(
					env.lookupVariable(ParserSymbols.ObjectType).crossCons(
						env.lookupVariable(ParserSymbols.EventKeyword).crossCons(
							env.lookupVariable(ParserSymbols.Mapping).crossCons(
								(Flowable) Compound.nil))), null, globals).getHead();
			Flowable match = null;
			Frame cframe_A = PairFrame.nil;
			// The order of the tests matters. An item of the form EPair(Evt, EPair(f1, f2)) would
			// also satisfy MatchBodyTriple with Fun bound to the inner pair, so MatchFirstClause
			// must run first to return Fun1 instead. A Bag whose first argument is the separator
			// keyword returns nil before any lookup.
			if ((match = this.MatchHeadFunctor(bagResult, cframe_A, env, globals)) != KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			else if ((match = this.MatchFirstClause(bagResult, cframe_A, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame from the match is adjoined. If several inner pairs match,
				// the leftmost one wins.
				env = env.adjoin((Frame) match.getHead());
				return env.lookupVariable(ParserSymbols.Fun1);
			}
			else if ((match = this.MatchBodyTriple(bagResult, cframe_A, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return env.lookupVariable(ParserSymbols.Fun);
			}
			else if ((match = this.MatchKeywordOne(bagResult, cframe_A, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				// Nothing in the inner Bag matched the event, so the search repeats on the parent
				// type. SearchEventMigrationFun is applied to GetParentType of the bound type,
				// together with the same event.
				return
					env.lookupVariable(ParserSymbols.SearchEventMigrationFun).
						apply(
							env.lookupVariable(ParserSymbols.GetParentType).apply(
								env.lookupVariable(ParserSymbols.TypeKeyword).crossCons(
									(Flowable) Compound.nil), null, globals).crossCons(
								env.lookupVariable(ParserSymbols.Evt).
									crossCons((Flowable) Compound.nil)), null, globals);
			}
			else
			{
				// None of the four shapes matched, and the procedure answers with nil.
				match = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Matches Bag(type, evt, third), where third must not be a direct pair for the same event.
		/// </summary>
		public Flowable MatchKeywordOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =
				WfeHelper.wfeFunctorCheckExpression(exp,
					ParserSymbols.Bag)) != null)
			{
				return this.MatchTripleArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTripleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The Bag must have exactly three arguments. The type and event are bound before the
			// third argument is tested, because that test compares against Evt in the frame.
			bool test = exp.Length() == 3;
			if (test)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.TypeKeyword, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(
						new Binding(ParserSymbols.Evt, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				// This is a negative test. If the third argument is EPair(Evt, _), the whole match
				// fails; otherwise the frame is returned. For example, a third argument that is a
				// nested Bag passes this test.
				test = this.MatchFunctorSecond(exp.car, cframe, env, globals) != KStream.theEmptyStream;
				if (test)
				{
					return KStream.theEmptyStream;
				}
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Recognizes an EPair form and checks its two arguments against the frame.
		/// </summary>
		public Flowable MatchFunctorSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =
					WfeHelper.wfeFunctorCheckExpression(exp,
							ParserSymbols.EPair)) !=
				null)
			{
				return this.MatchPairSecondBinding(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchPairSecondBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test = exp.Length() == 2;
			if (test)
			{
				// Compares the pair's first argument with the Evt value already bound in cframe,
				// using equalp.
				test = !cframe.getBinding(ParserSymbols.Evt).firstValue().
					equalp(exp.car);
				if (test)
				{
					return KStream.theEmptyStream;
				}
				exp = (Compound) exp.cdr;
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches Bag(type, evt, Bag(...)) and searches the inner list for an EPair whose first
		/// argument equals evt.
		/// </summary>
		public Flowable MatchBodyTriple(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =
					WfeHelper.wfeFunctorCheckExpression(exp,
							ParserSymbols.Bag)) !=
				null)
			{
				return this.BindBodyItems(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly three arguments. The checks bind the first and second and then insist
		/// that the third is the last element.
		/// </summary>
		public Flowable BindBodyItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test = exp != Compound.nil;
			if (test)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.TypeKeyword, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp != Compound.nil;
			if (test)
			{
				cframe = cframe.addBinding(
					new Binding(ParserSymbols.Evt, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The third argument must exist and must be the final one. For example, (t e) and (t e
			// x y) both fail here.
			test = exp != Compound.nil
				   && (exp.cdr == Compound.nil);
			if (test)
			{
				return this.MatchBodyTail(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchBodyTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =
				WfeHelper.wfeFunctorCheckExpression(exp,
					ParserSymbols.Bag)) != null)
			{
				return this.MatchTailSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the scan of the inner Bag's arguments, with the prefix segment beginning at the
		/// list head.
		/// </summary>
		public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.InterleaveSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Enumerates split points lazily. Before is bound to the prefix from iseg up to exp, and
		/// each element at exp is tried in turn. On the first success, the solutions are returned
		/// interleaved with a promise (label 9) that resumes at exp.cdr. For example, with [a, b,
		/// c] and only b matching, Before is [] while a is tried, then [a] when b succeeds.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame as it was before Before was added. The promise resumes from it so that the
			// next split point binds a fresh Before.
			Frame cframe_A = cframe;
			Flowable produced = null;
			// This SegmentAtom object is already inside cframe, so each setEnd below widens the
			// Before binding seen by the next attempt.
			SegmentAtom value =
				new SegmentAtom(iseg, (Compound) exp);
			cframe =
				cframe.addBinding(
					new Binding(ParserSymbols.Before, (Flowable) value));
			
			while (exp != Compound.nil)
			{
				if ((produced =
					this.FlatMapBodyItems(exp, cframe, env, globals)) !=
					KStream.theEmptyStream)
				{
					// Returning straight away stops setEnd from mutating a segment that successful
					// frames still hold. The promise builds its own SegmentAtom for later split
					// points.
					return
						produced.interleave(
							new GenericPromise(this, 9, exp, iseg, cframe_A, env, globals));
				}
				exp = (Compound) exp.cdr;
				// Advances the prefix end to follow exp, so that Before covers every element that
				// has already been tried.
				value.setEnd(exp);
			}
			return this.FlatMapBodyItems(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries one list element as EPair(Evt, fun). For each success, label 8 binds After to the
		/// elements that follow it.
		/// </summary>
		public Flowable FlatMapBodyItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return
					this.MatchBodyFunctor(exp.car, cframe, env, globals).flatmap(
						new GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentValue(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds After to the rest of the list, running from exp to the end.
		/// </summary>
		public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe =
					cframe.addBinding(
						new Binding(ParserSymbols.After,
							(Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Recognizes an EPair form inside the inner Bag.
		/// </summary>
		public Flowable MatchBodyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =
					WfeHelper.wfeFunctorCheckExpression(exp,
							ParserSymbols.EPair)) !=
				null)
			{
				return this.MatchLabelBinding(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The pair must have exactly two arguments, and the first must equalp the bound Evt. The
		/// second argument becomes Fun, which rule 1 returns.
		/// </summary>
		public Flowable MatchLabelBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test = exp.Length() == 2;
			if (test)
			{
				test =
					!cframe.getBinding(ParserSymbols.Evt).firstValue().
						equalp(exp.car);
				if (test)
				{
					return KStream.theEmptyStream;
				}
				exp = (Compound) exp.cdr;
				cframe =
					cframe.addBinding(
						new Binding(ParserSymbols.Fun,
							(Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches Bag(type, evt, Bag(...)) and searches the inner list for EPair(evt, EPair(f1,
		/// f2)).
		/// </summary>
		public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =
					WfeHelper.wfeFunctorCheckExpression(exp,
							ParserSymbols.Bag)) !=
				null)
			{
				return this.BindFirstTwo(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly three arguments, in the same way as BindBodyItems, and passes the third
		/// one on to be matched as the inner Bag.
		/// </summary>
		public Flowable BindFirstTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test = exp != Compound.nil;
			if (test)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.TypeKeyword, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp != Compound.nil;
			if (test)
			{
				cframe = cframe.addBinding(
					new Binding(ParserSymbols.Evt, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp != Compound.nil
				   && (exp.cdr == Compound.nil);
			if (test)
			{
				return this.MatchSecondClause(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =
				WfeHelper.wfeFunctorCheckExpression(exp,
					ParserSymbols.Bag)) != null)
			{
				return this.MatchRestClause(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchRestClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.InterleaveRestClauses(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Works like InterleaveSegments. It scans split points with Before as the prefix and uses
		/// label 7 to resume after each successful element.
		/// </summary>
		public Flowable InterleaveRestClauses(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_A = cframe;
			Flowable produced = null;
			SegmentAtom value =
				new SegmentAtom(iseg, (Compound) exp);
			cframe =
				cframe.addBinding(
					new Binding(ParserSymbols.Before, (Flowable) value));
			
			while (exp != Compound.nil)
			{
				if ((produced =
					this.FlatMapClauses(exp, cframe, env, globals)) !=
					KStream.theEmptyStream)
				{
					return
						produced.interleave(
							new GenericPromise(this, 7, exp, iseg, cframe_A, env, globals));
				}
				exp = (Compound) exp.cdr;
				value.setEnd(exp);
			}
			return this.FlatMapClauses(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries one element as a guarded clause. For each success, label 6 binds After to the
		/// elements that follow.
		/// </summary>
		public Flowable FlatMapClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return
					this.MatchClauseFunctor(exp.car, cframe, env, globals).flatmap(
						new GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchPlainEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindPlainSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds After to the remainder of the list, from exp to the end. The iseg argument is not
		/// read.
		/// </summary>
		public Flowable BindPlainSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe =
					cframe.addBinding(
						new Binding(ParserSymbols.After,
							(Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =
					WfeHelper.wfeFunctorCheckExpression(exp,
							ParserSymbols.EPair)) !=
				null)
			{
				return this.MatchGuardedClause(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The clause needs at least one argument equal to the bound Evt, then exactly one more
		/// argument that must itself be an EPair.
		/// </summary>
		public Flowable MatchGuardedClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test = exp == Compound.nil
						|| (cframe.getBinding(
								ParserSymbols.Evt).firstValue().equalp(exp.car)) ==
						false;
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp != Compound.nil
				   && (exp.cdr == Compound.nil);
			if (test)
			{
				return this.MatchGuardExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchGuardExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =
					WfeHelper.wfeFunctorCheckExpression(exp,
							ParserSymbols.EPair)) !=
				null)
			{
				return this.BindLabelPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The nested pair must have exactly two arguments, which are bound to Fun1 and Fun2.
		/// RunProcedure returns Fun1.
		/// </summary>
		public Flowable BindLabelPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe =
					cframe.addBinding(
						new Binding(ParserSymbols.Fun1,
							(Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe =
					cframe.addBinding(
						new Binding(ParserSymbols.Fun2,
							(Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a Bag whose first argument equals the separator keyword. RunProcedure tests this
		/// case first and answers it with nil.
		/// </summary>
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =
					WfeHelper.wfeFunctorCheckExpression(exp,
							ParserSymbols.Bag)) !=
				null)
			{
				return this.MatchLabelledClause(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// After the separator, one more argument is required and bound to Evt. Everything after
		/// that becomes the Rest segment, which may be empty.
		/// </summary>
		public Flowable MatchLabelledClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test = exp == Compound.nil
						|| !exp.car.equalp(CachedAtoms.SeparatorKeyword);
			if (!test)
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp != Compound.nil;
			if (test)
			{
				cframe = cframe.addBinding(
						new Binding(ParserSymbols.Evt, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindLabelSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to the elements from exp to the end of the list.
		/// </summary>
		public Flowable BindLabelSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe =
					cframe.addBinding(
						new Binding(ParserSymbols.Rest,
							(Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Rule 0's matcher. It needs exactly one argument and starts from an empty frame.
		/// </summary>
		public Flowable MatchRootEntry(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				return this.MatchSegmentAtom(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The single argument must be a SegmentAtom. Its element list is then scanned for a Seq
		/// item.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return
					this.MatchSegmentBody(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.InterleaveSegmentBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the segment's elements for one of the form Seq(...), binding S1 to the prefix
		/// before it. Further split points come lazily through label 4, following the same pattern
		/// as InterleaveSegments.
		/// </summary>
		public Flowable InterleaveSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_A = cframe;
			Flowable produced = null;
			SegmentAtom value =
				new SegmentAtom(iseg, (Compound) exp);
			cframe =
				cframe.addBinding(
					new Binding(ParserSymbols.S1, (Flowable) value));
			
			while (exp != Compound.nil)
			{
				if ((produced =
					this.FlatMapSegmentItems(exp, cframe, env, globals)) !=
					KStream.theEmptyStream)
				{
					return
						produced.interleave(
							new GenericPromise(this, 4, exp, iseg, cframe_A, env, globals));
				}
				exp = (Compound) exp.cdr;
				value.setEnd(exp);
			}
			return this.FlatMapSegmentItems(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// For each Seq match at exp, label 3 binds S2 to the elements after it.
		/// </summary>
		public Flowable FlatMapSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return
					this.MatchSegmentItem(exp.car, cframe, env, globals).flatmap(
						new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the outer elements that follow the Seq item.
		/// </summary>
		public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe =
					cframe.addBinding(
						new Binding(ParserSymbols.S2,
							(Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Recognizes a Seq form and scans its arguments for a PlusEquals item.
		/// </summary>
		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =
					WfeHelper.wfeFunctorCheckExpression(exp,
							ParserSymbols.Seq)) !=
				null)
			{
				return this.MatchSegmentTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.InterleaveTailItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the Seq arguments, binding S11 to the prefix before a PlusEquals item. It resumes
		/// through label 2 in the same way as the other interleaving scans.
		/// </summary>
		public Flowable InterleaveTailItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_A = cframe;
			Flowable produced = null;
			SegmentAtom value =
				new SegmentAtom(iseg, (Compound) exp);
			cframe =
				cframe.addBinding(
					new Binding(ParserSymbols.S11, (Flowable) value));
			
			while (exp != Compound.nil)
			{
				if ((produced =
					this.FlatMapTailItems(exp, cframe, env, globals)) !=
					KStream.theEmptyStream)
				{
					return
						produced.interleave(
							new GenericPromise(this, 2, exp, iseg, cframe_A, env, globals));
				}
				exp = (Compound) exp.cdr;
				value.setEnd(exp);
			}
			return this.FlatMapTailItems(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// For each PlusEquals match, label 1 binds S12 to the Seq arguments that follow it.
		/// </summary>
		public Flowable FlatMapTailItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return
					this.MatchHeadItem(exp.car, cframe, env, globals).flatmap(
						new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindTailRemainder(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S12 to the Seq arguments after the PlusEquals item, up to the end of the Seq.
		/// </summary>
		public Flowable BindTailRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe =
					cframe.addBinding(
						new Binding(ParserSymbols.S12,
							(Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Matches the item as PlusEquals(...) first. Label 0 then binds EventDecl to the whole
		/// item, because the operator match alone binds only its arguments.
		/// </summary>
		public Flowable MatchHeadItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable producedgenerator = null;
			producedgenerator = this.MatchHeadOperator(exp, cframe, env, globals);
			return
				producedgenerator.flatmap(
					new GenericInternalFunction(this, 0, exp, env, globals));
		}
		
		/// <summary>
		/// Binds the whole PlusEquals item, which BuildFinalPattern later places after S2.
		/// </summary>
		public Flowable BindSingleBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe =
				cframe.addBinding(
					new Binding(ParserSymbols.EventDecl, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Recognizes a PlusEquals form and binds its arguments as the E segment.
		/// </summary>
		public Flowable MatchHeadOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =
					WfeHelper.wfeFunctorCheckExpression(exp,
							ParserSymbols.PlusEquals)) !=
				null)
			{
				return this.MatchHeadBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchHeadBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindHeadSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds E to all arguments of the PlusEquals form.
		/// </summary>
		public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe =
					cframe.addBinding(
						new Binding(ParserSymbols.E,
							(Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Rebuilds the segment with the event declaration moved out of the Seq. For example, [a,
		/// Seq(b, PlusEquals(x), c), d] gives S1=[a], S11=[b], S12=[c], S2=[d]. The rebuilt list is
		/// [a, Seq(b, c), d, PlusEquals(x)], which goes to Segment, and that result is passed as
		/// the single argument to MoveEventDeclToEnd.
		/// </summary>
		public Flowable BuildFinalPattern(Environment env, Globals globals)
		{
			return
				env.lookupVariable(ParserSymbols.MoveEventDeclToEnd).apply(
					env.lookupVariable(ParserSymbols.Segment).apply(
						env.lookupVariable(ParserSymbols.S1).crossAppend(
							env.lookupVariable(ParserSymbols.Seq).
								apply(
									env.lookupVariable(ParserSymbols.S11).
										crossAppend(
											env.lookupVariable(
												ParserSymbols.S12).
												crossAppend((Flowable) Compound.nil)), null, globals).
								crossCons(
									env.lookupVariable(ParserSymbols.S2).
										crossAppend(
											env.lookupVariable(
												ParserSymbols.EventDecl).
												crossCons((Flowable) Compound.nil)))), null, globals).
					crossCons((Flowable) Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Chooses which of the rules in apply this instance runs. getcopy preserves it.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored. The environment goes to the base class, and call and
		/// apply read it as env.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Resumes a suspended step. The label identifies the step, state holds the values captured
		/// when the function or promise was created, and arg is the frame produced upstream.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 11:
					// Labels 11 and 5 take the head frame of arg and adjoin it onto the closure's
					// environment. The result goes into a static field shared through
					// InternalFunction before the output is built.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = this.ComposeOutput(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 10:
					// For the "bind" labels (10, 8, 6, 3, 1 and 0), arg is the frame from the
					// previous match, and state holds the list or item still to be bound, then env
					// and globals.
					result = this.BindFirstArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					// For the "resume" labels (9, 7, 4 and 2), state[0] is the split point that
					// already succeeded, so scanning continues from its cdr. The original iseg and
					// pre-prefix frame are kept so that the prefix is rebuilt correctly.
					result = this.InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 8:
					result = this.MatchSegmentEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					result = this.InterleaveRestClauses(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 6:
					result = this.MatchPlainEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = this.BuildFinalPattern(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 4:
					result = this.InterleaveSegmentBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 3:
					result = this.BindSegmentEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					result = this.InterleaveTailItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 1:
					result = this.BindTailSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					result = this.BindSingleBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid against args. The exp argument doubles as a mode
		/// marker. When it is CallXOperator, every solution is streamed; otherwise only the first
		/// matching frame is used. Each value other than CallXOperator acts as the fallback when
		/// nothing matches.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable prod = null;
			bool test;
			switch (this.closureid)
			{
				case 3:
					prod = this.EvaluateAndFlatten(args, env, globals);
					test = prod != KStream.theEmptyStream;
					if (test)
					{
						// Direct mode builds the output from the first solution only.
						test = exp != ParserSymbols.CallXOperator;
						if (test)
						{
							result = this.ComposeOutput(env.adjoin((Frame)prod.getHead()), globals);
						}
						else
						{
							// Stream mode builds an output for every frame by way of label 11,
							// which adjoins each frame before ComposeOutput runs.
							result = prod.flatmap(new GenericInternalFunction(this, 11, globals));
						}
					}
					break;
				case 2:
					prod = this.CheckPairShape(args, env, globals);
					test = prod != KStream.theEmptyStream;
					if (test)
					{
						result = this.EmptyResult(env.adjoin((Frame)prod.getHead()), globals);
					}
					break;
				case 1:
					prod = this.BindPairArguments(args, env, globals);
					test = prod != KStream.theEmptyStream;
					if (test)
					{
						result = this.DefineAndForceCombined(env.adjoin((Frame)prod.getHead()), globals);
					}
					break;
				case 0:
					prod = this.MatchRootEntry(args, env, globals);
					test = prod != KStream.theEmptyStream;
					if (test)
					{
						test = exp != ParserSymbols.CallXOperator;
						if (test)
						{
							result = this.BuildFinalPattern(env.adjoin((Frame)prod.getHead()), globals);
						}
						else
						{
							result = prod.flatmap(new GenericInternalFunction(this, 5, globals));
						}
					}
					break;
			}
			// Handles the case where no rule matched, which applies to every closureid.
			test = prod != KStream.theEmptyStream;
			if (!test)
			{
				test = exp != ParserSymbols.CallXOperator;
				if (!test)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// A symbol passed as the fallback is rejected with OutOfTheLanguageException.
					// Any other value is returned unchanged. In stream mode, a failed match yields
					// the empty stream instead.
					test = exp is SymbolAtom;
					if (!test)
					{
						result = exp;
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
		/// Rebinds the same rule to a new environment. Passing null for globals is harmless here,
		/// because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(this.closureid, env, null);
		}
	}
}
