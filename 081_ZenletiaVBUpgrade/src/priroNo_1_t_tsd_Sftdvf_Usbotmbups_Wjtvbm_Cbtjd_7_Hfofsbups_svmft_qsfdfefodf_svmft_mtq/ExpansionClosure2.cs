/*
 * Rewrites an argument list in which one element is a compound headed by one of ten
 * assignment-style operators. apply searches the list for such an element and binds S1 to the
 * elements before it, S2 to those after it, Func2 to its head and S3 to the rest of it. It then
 * calls one of four operators, chosen by closureid, on S1, a ParenOperator-wrapped application of
 * Func2 to S3, and S2. Each of the four method families (First to Fourth) runs the same chain.
 * SegmentsFrom walks the positions, Elements and Item check one element, Expression and
 * Alternatives try the operator literals, and the Bind methods add bindings to a Frame. Choices
 * not yet taken are carried as GenericPromise or GenericInternalFunction objects holding an
 * integer label and a state array, and call's switch turns each label back into the matching
 * method call.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// A closure atom whose closureid selects the rewrite: 3 uses XorOperator (First methods,
	/// labels 42 to 55), 2 uses BitXorOperator (Second, 28 to 41), 1 uses BitOrOperator (Third, 14
	/// to 27) and 0 uses AndAlsoOperator (Fourth, 0 to 13). The env it inherits from ClosureAtom is
	/// extended with a match frame before the result is built.
	/// </summary>
	[Serializable]
	public class ExpansionClosure2:ClosureAtom
	{
		/// <summary>
		/// Read by apply's switch and carried over by getcopy; only the values 0 to 3 have cases in
		/// apply.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not read here; only the id and the environment handed to the
		/// base constructor are kept.
		/// </summary>
		public ExpansionClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// args is the list to search. exp decides two things: whether one result or a stream of
		/// all results is returned, and what happens when nothing matches.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			// Holds the stream of match frames from the chosen family; it stays null if closureid
			// has no case.
			Flowable tin__ = null;
			switch (this.closureid)
			{
				// closureid 3 runs the First family and builds an XorOperator call.
				case 3: 
					tin__ = ExpandFirstSegments(args, env, globals);
					// The empty stream means no element of args matched; that case is handled
					// after the switch.
					if (tin__ != KStream.theEmptyStream)
					{
						// For any exp other than CallXOperator, only the first match is used.
						if (exp != Symbols.CallXOperator)
						{
							// env.adjoin layers the head frame over the closure environment, so
							// S1, S2, S3 and Func2 resolve inside BuildFirstApplication.
							result = BuildFirstApplication(env.adjoin((Frame) (tin__.getHead())), globals);
						}
						else
						{
							// With CallXOperator, each frame in the stream is turned into a
							// rewrite through label 55 in call, giving a stream of every possible
							// rewrite rather than only the first.
							result = tin__.flatmap(new GenericInternalFunction(this, 55, new Object[] {globals}));
						}
					}
					break;
				
				// closureid 2 runs the Second family and builds a BitXorOperator call; the
				// all-matches path uses label 41.
				case 2: 
					tin__ = ExpandSecondSegments(args, env, globals);
					if (tin__ != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							result = BuildSecondApplication(env.adjoin((Frame) (tin__.getHead())), globals);
						}
						else
						{
							result = tin__.flatmap(new GenericInternalFunction(this, 41, new Object[] {globals}));
						}
					}
					break;
				
				// closureid 1 runs the Third family and builds a BitOrOperator call; the
				// all-matches path uses label 27.
				case 1: 
					tin__ = ExpandThirdSegments(args, env, globals);
					if (tin__ != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							result = BuildThirdApplication(env.adjoin((Frame) (tin__.getHead())), globals);
						}
						else
						{
							result = tin__.flatmap(new GenericInternalFunction(this, 27, new Object[] {globals}));
						}
					}
					break;
				
				// closureid 0 runs the Fourth family and builds an AndAlsoOperator call; the
				// all-matches path uses label 13.
				case 0: 
					tin__ = ExpandFourthSegments(args, env, globals);
					if (tin__ != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							result = BuildFourthApplication(env.adjoin((Frame) (tin__.getHead())), globals);
						}
						else
						{
							result = tin__.flatmap(new GenericInternalFunction(this, 13, new Object[] {globals}));
						}
					}
					break;
				}
			// Reached only when a family ran and found no match. For an unknown closureid, tin__
			// is null, this test fails, and the null result is returned.
			if (tin__ == KStream.theEmptyStream)
			{
				if (exp != Symbols.CallXOperator)
				{
					// A bare symbol with no match is returned unchanged, so this closure then
					// leaves it as it is.
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// Any other non-CallX exp with no match is outside what this rule accepts
						// and raises OutOfTheLanguageException carrying exp.
						throw new OutOfTheLanguageException(exp);
					}
				}
				else
				{
					// Under CallXOperator, no match is not an error; the caller gets a stream with
					// no results.
					result = KStream.theEmptyStream;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Keeps the same closureid but binds the given environment; null is passed for globals
		/// because the constructor does not read it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ExpansionClosure2(closureid, env, null);
		}
		/// <summary>
		/// Reads the match bindings from env, which is the closure environment adjoined with a
		/// match frame. It calls the AndAlsoOperator value on S1, then ParenOperator applied to a
		/// one-element list holding Func2 applied to S3, then S2. crossAppend with Compound.nil
		/// turns each segment into a list. Example: for args (p q (op r s) t), where op is an
		/// accepted operator, S1 = (p q), Func2 = op, S3 = (r s) and S2 = (t), so the call receives
		/// p, q, the parenthesized op applied to r and s, and t.
		/// </summary>
		public Flowable BuildFourthApplication(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.AndAlsoOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable) Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry point of the Fourth search. It starts from the empty PairFrame, and the scan
		/// position and the start of S1 both begin at the head of args.
		/// </summary>
		public Flowable ExpandFourthSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ExpandFourthSegmentsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans positions from left to right starting at exp, with iseg marking where S1 begins.
		/// The first position that yields frames is returned, merged with a promise (label 12) that
		/// resumes the scan one element later, so the other positions are tried only when the
		/// stream is read further.
		/// </summary>
		public Flowable ExpandFourthSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame from before S1 was bound is saved, so the resumed scan binds a fresh S1
			// instead of stacking a second binding.
			Frame _cframe = cframe;
			Flowable residue = null;
			// One SegmentAtom is shared by the binding and the loop. It starts empty (iseg to
			// exp), and setEnd stretches it so S1 covers the elements before the current position.
			// Example: in (a b c) with a match at c, two steps set its end to (b c) and then (c),
			// so S1 = (a b).
			SegmentAtom formalargs = (new SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Binding(Symbols.S1, formalargs));
			while (exp != Compound.nil)
			{
				// Tries the element at the current position as the rewritten item; an empty result
				// moves on to the next position.
				if ((residue = ExpandFourthElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The promise records exp, and label 12 continues from exp.cdr with the same
					// iseg, so positions up to and including this one are not tried again.
					return residue.interleave(new GenericPromise(this, 12, new Object[] {exp, iseg, _cframe, env, globals}));
				}
				exp = exp.cdr;
				// Because the segment object is the one already bound, this widens S1 in cframe
				// without adding another binding.
				formalargs.setEnd(exp);
			}
			// Reached only when exp is nil, where ExpandFourthElements returns the empty stream,
			// so a list with no match gives no frames.
			return ExpandFourthElements(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the single element exp.car as the item. For each frame it yields, label 11 binds
		/// S2 to everything after that element (exp.cdr). A nil list yields nothing.
		/// </summary>
		public Flowable ExpandFourthElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandFourthItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 11 with the frame produced by the item match; exp is passed as
		/// both the tail and iseg.
		/// </summary>
		public Flowable ExpandFourthWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFourthSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to the whole tail, from exp to the end of the list, and returns the frame
		/// itself as the Flowable result. iseg is not read. A nil tail gives an empty S2.
		/// </summary>
		public Flowable BindFourthSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, (new SegmentAtom(exp, (Compound) (Compound.nil)))));
		}
		/// <summary>
		/// The element qualifies only if WfeHelper.wfeCheckExpression returns non-null. That
		/// returned value, cast to Compound, is what gets taken apart, not the original exp. A null
		/// return gives no frames.
		/// </summary>
		public Flowable ExpandFourthItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ExpandFourthItemElements((Compound) (exp), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the item's head (exp.car) against the operator literals. For each frame that
		/// matches, label 10 binds S3 to the item's remaining elements. An empty compound yields
		/// nothing.
		/// </summary>
		public Flowable ExpandFourthItemElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandFourthExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 10; exp is the item's elements after its head and is passed as
		/// both start and iseg.
		/// </summary>
		public Flowable ExpandFourthBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFourthEmpty(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S3 to the item's elements after its head, from exp to the end; iseg is not read.
		/// For an item (op r s), S3 = (r s).
		/// </summary>
		public Flowable BindFourthEmpty(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3, (new SegmentAtom(exp, (Compound) (Compound.nil)))));
		}
		/// <summary>
		/// Gathers the frames in which the head is an accepted operator, then label 9 records the
		/// head as Func2 in each of them.
		/// </summary>
		public Flowable ExpandFourthExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable lhsstream = null;
			lhsstream = ExpandFourthAlternatives(exp, cframe, env, globals);
			return lhsstream.flatmap(new GenericInternalFunction(this, 9, new Object[] {exp, env, globals}));
		}
		/// <summary>
		/// Func2 is bound to exp exactly as given, so a typed expression keeps its type wrapper;
		/// BuildFourthApplication later applies this value to S3.
		/// </summary>
		public Flowable BindFourthExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Tries AssignOperator (Literal10) first and defers the other nine literals to label 8.
		/// From there, labels 8 down to 0 test Literal9 down to Literal1.
		/// </summary>
		public Flowable ExpandFourthAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Every literal in the chain is tested against this same incoming frame, so a failed
			// literal does not change what the next one sees.
			Frame _cframe = cframe;
			Flowable residue = null;
			residue = MatchFourthLiteral10(exp, cframe, env, globals);
			return residue.interleave(new GenericPromise(this, 8, new Object[] {exp, _cframe, env, globals}));
		}
		/// <summary>
		/// Each MatchFourthLiteral method accepts exp if it equals its operator symbol, or if it is
		/// a typed expression whose inner expression equals that symbol. On success it returns the
		/// unchanged frame; otherwise it returns the empty stream. This one tests
		/// BitOrAssignOperator and is last in the chain (label 0).
		/// </summary>
		public Flowable MatchFourthLiteral1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The && means getExpression is called only on a typed expression.
			if (!(exp.equalp((Sexp) Symbols.BitOrAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.BitOrAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// Tests BitXorAssignOperator; reached through label 1.
		/// </summary>
		public Flowable MatchFourthLiteral2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.BitXorAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.BitXorAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// Tests BitAndAssignOperator; reached through label 2.
		/// </summary>
		public Flowable MatchFourthLiteral3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.BitAndAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.BitAndAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// Tests ShiftRightAssignOperator; reached through label 3.
		/// </summary>
		public Flowable MatchFourthLiteral4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.ShiftRightAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.ShiftRightAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// Tests ShiftLeftAssignOperator; reached through label 4.
		/// </summary>
		public Flowable MatchFourthLiteral5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.ShiftLeftAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.ShiftLeftAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// Tests SubtractAssignOperator; reached through label 5.
		/// </summary>
		public Flowable MatchFourthLiteral6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.SubtractAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.SubtractAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// Tests AddAssignOperator; reached through label 6.
		/// </summary>
		public Flowable MatchFourthLiteral7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.AddAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.AddAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// Tests DivideAssignOperator; reached through label 7.
		/// </summary>
		public Flowable MatchFourthLiteral8(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.DivideAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.DivideAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// Tests MultiplyAssignOperator; reached through label 8, the first deferred step.
		/// </summary>
		public Flowable MatchFourthLiteral9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.MultiplyAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.MultiplyAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// Tests AssignOperator; called directly by ExpandFourthAlternatives, so it is the first
		/// literal tried.
		/// </summary>
		public Flowable MatchFourthLiteral10(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.AssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.AssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// Builds the same argument shape as BuildFourthApplication, but the outer call goes to
		/// BitOrOperator; used when closureid is 1.
		/// </summary>
		public Flowable BuildThirdApplication(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.BitOrOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable) Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry point of the Third search, starting from the empty PairFrame with the scan at the
		/// head of args.
		/// </summary>
		public Flowable ExpandThirdSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ExpandThirdSegmentsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Left-to-right position scan for the Third family. The shared SegmentAtom keeps S1 equal
		/// to the prefix before the current position, and label 26 resumes from the next element.
		/// </summary>
		public Flowable ExpandThirdSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Saved so label 26 can rebind S1 on the frame from before the scan started.
			Frame _cframe = cframe;
			Flowable residue = null;
			SegmentAtom formalargs = (new SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Binding(Symbols.S1, formalargs));
			while (exp != Compound.nil)
			{
				if ((residue = ExpandThirdElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The rest of the scan is deferred; label 26 restarts at exp.cdr with the
					// original iseg.
					return residue.interleave(new GenericPromise(this, 26, new Object[] {exp, iseg, _cframe, env, globals}));
				}
				exp = exp.cdr;
				// Widens the S1 segment already bound in cframe.
				formalargs.setEnd(exp);
			}
			return ExpandThirdElements(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests exp.car as the item; label 25 binds S2 to exp.cdr for each frame it yields. A nil
		/// list yields nothing.
		/// </summary>
		public Flowable ExpandThirdElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandThirdItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandThirdWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindThirdSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to the tail from exp to the end; iseg is not read.
		/// </summary>
		public Flowable BindThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, (new SegmentAtom(exp, (Compound) (Compound.nil)))));
		}
		/// <summary>
		/// Only a non-null result of WfeHelper.wfeCheckExpression is taken apart, and that result
		/// is cast to Compound.
		/// </summary>
		public Flowable ExpandThirdItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ExpandThirdItemElements((Compound) (exp), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the item's head; label 24 binds S3 to the rest of the item.
		/// </summary>
		public Flowable ExpandThirdItemElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandThirdExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandThirdBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindThirdEmpty(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S3 to the item's elements after its head; iseg is not read.
		/// </summary>
		public Flowable BindThirdEmpty(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3, (new SegmentAtom(exp, (Compound) (Compound.nil)))));
		}
		/// <summary>
		/// Label 23 binds Func2 to the head for each frame in which it matched a literal.
		/// </summary>
		public Flowable ExpandThirdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable lhsstream = null;
			lhsstream = ExpandThirdAlternatives(exp, cframe, env, globals);
			return lhsstream.flatmap(new GenericInternalFunction(this, 23, new Object[] {exp, env, globals}));
		}
		public Flowable BindThirdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// AssignOperator is tested first; label 22 starts the deferred chain, which runs through
		/// labels 22 to 14 for Literal9 to Literal1.
		/// </summary>
		public Flowable ExpandThirdAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			Flowable residue = null;
			residue = MatchThirdLiteral10(exp, cframe, env, globals);
			return residue.interleave(new GenericPromise(this, 22, new Object[] {exp, _cframe, env, globals}));
		}
		/// <summary>
		/// Same test as in the Fourth family for BitOrAssignOperator, direct or inside a typed
		/// expression; last in this chain (label 14).
		/// </summary>
		public Flowable MatchThirdLiteral1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.BitOrAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.BitOrAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchThirdLiteral2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.BitXorAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.BitXorAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchThirdLiteral3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.BitAndAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.BitAndAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchThirdLiteral4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.ShiftRightAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.ShiftRightAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchThirdLiteral5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.ShiftLeftAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.ShiftLeftAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchThirdLiteral6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.SubtractAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.SubtractAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchThirdLiteral7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.AddAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.AddAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchThirdLiteral8(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.DivideAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.DivideAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchThirdLiteral9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.MultiplyAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.MultiplyAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// First literal tried for the Third family.
		/// </summary>
		public Flowable MatchThirdLiteral10(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.AssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.AssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// Builds the same argument shape as BuildFourthApplication, but the outer call goes to
		/// BitXorOperator; used when closureid is 2.
		/// </summary>
		public Flowable BuildSecondApplication(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.BitXorOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable) Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry point of the Second search, starting from the empty PairFrame.
		/// </summary>
		public Flowable ExpandSecondSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ExpandSecondSegmentsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Position scan for the Second family; label 40 resumes the scan one element later with a
		/// fresh S1 built on the saved frame.
		/// </summary>
		public Flowable ExpandSecondSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			Flowable residue = null;
			SegmentAtom formalargs = (new SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Binding(Symbols.S1, formalargs));
			while (exp != Compound.nil)
			{
				if ((residue = ExpandSecondElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Only the remaining positions are deferred; label 40 continues from exp.cdr.
					return residue.interleave(new GenericPromise(this, 40, new Object[] {exp, iseg, _cframe, env, globals}));
				}
				exp = exp.cdr;
				// Widens the S1 segment so it ends at the new position.
				formalargs.setEnd(exp);
			}
			return ExpandSecondElements(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests exp.car as the item; label 39 binds S2 to exp.cdr.
		/// </summary>
		public Flowable ExpandSecondElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandSecondItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 39, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSecondWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSecondSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to the tail from exp to the end of the list.
		/// </summary>
		public Flowable BindSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, (new SegmentAtom(exp, (Compound) (Compound.nil)))));
		}
		/// <summary>
		/// Only a non-null result of WfeHelper.wfeCheckExpression is taken apart.
		/// </summary>
		public Flowable ExpandSecondItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ExpandSecondItemElements((Compound) (exp), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the item's head; label 38 binds S3 to its remaining elements.
		/// </summary>
		public Flowable ExpandSecondItemElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandSecondExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 38, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSecondBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSecondEmpty(exp, exp, cframe, env, globals);
		}
		public Flowable BindSecondEmpty(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3, (new SegmentAtom(exp, (Compound) (Compound.nil)))));
		}
		/// <summary>
		/// Label 37 binds Func2 to the head as given, keeping any type wrapper.
		/// </summary>
		public Flowable ExpandSecondExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable lhsstream = null;
			lhsstream = ExpandSecondAlternatives(exp, cframe, env, globals);
			return lhsstream.flatmap(new GenericInternalFunction(this, 37, new Object[] {exp, env, globals}));
		}
		public Flowable BindSecondExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// AssignOperator first; labels 36 to 28 test Literal9 to Literal1 only when the stream is
		/// read further.
		/// </summary>
		public Flowable ExpandSecondAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			Flowable residue = null;
			residue = MatchSecondLiteral10(exp, cframe, env, globals);
			return residue.interleave(new GenericPromise(this, 36, new Object[] {exp, _cframe, env, globals}));
		}
		/// <summary>
		/// Tests BitOrAssignOperator; last in the Second chain (label 28).
		/// </summary>
		public Flowable MatchSecondLiteral1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.BitOrAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.BitOrAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchSecondLiteral2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.BitXorAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.BitXorAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchSecondLiteral3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.BitAndAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.BitAndAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchSecondLiteral4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.ShiftRightAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.ShiftRightAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchSecondLiteral5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.ShiftLeftAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.ShiftLeftAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchSecondLiteral6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.SubtractAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.SubtractAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchSecondLiteral7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.AddAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.AddAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchSecondLiteral8(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.DivideAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.DivideAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchSecondLiteral9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.MultiplyAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.MultiplyAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// First literal tried for the Second family.
		/// </summary>
		public Flowable MatchSecondLiteral10(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.AssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.AssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// Builds the same argument shape as BuildFourthApplication, but the outer call goes to
		/// XorOperator; used when closureid is 3.
		/// </summary>
		public Flowable BuildFirstApplication(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.XorOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable) Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry point of the First search, starting from the empty PairFrame.
		/// </summary>
		public Flowable ExpandFirstSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ExpandFirstSegmentsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Position scan for the First family; label 54 resumes the scan from the next element with
		/// the original iseg and the saved frame.
		/// </summary>
		public Flowable ExpandFirstSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			Flowable residue = null;
			SegmentAtom formalargs = (new SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Binding(Symbols.S1, formalargs));
			while (exp != Compound.nil)
			{
				if ((residue = ExpandFirstElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Only the remaining positions are deferred; label 54 continues from exp.cdr.
					return residue.interleave(new GenericPromise(this, 54, new Object[] {exp, iseg, _cframe, env, globals}));
				}
				exp = exp.cdr;
				// Widens the S1 segment bound in cframe.
				formalargs.setEnd(exp);
			}
			return ExpandFirstElements(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests exp.car as the item; label 53 binds S2 to exp.cdr.
		/// </summary>
		public Flowable ExpandFirstElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandFirstItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 53, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandFirstWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFirstSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to the tail from exp to the end of the list.
		/// </summary>
		public Flowable BindFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, (new SegmentAtom(exp, (Compound) (Compound.nil)))));
		}
		/// <summary>
		/// Only a non-null result of WfeHelper.wfeCheckExpression is taken apart.
		/// </summary>
		public Flowable ExpandFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ExpandFirstItemElements((Compound) (exp), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the item's head; label 52 binds S3 to its remaining elements.
		/// </summary>
		public Flowable ExpandFirstItemElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandFirstExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 52, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandFirstBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFirstEmpty(exp, exp, cframe, env, globals);
		}
		public Flowable BindFirstEmpty(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3, (new SegmentAtom(exp, (Compound) (Compound.nil)))));
		}
		/// <summary>
		/// Label 51 binds Func2 to the head for each frame that matched.
		/// </summary>
		public Flowable ExpandFirstExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable lhsstream = null;
			lhsstream = ExpandFirstAlternatives(exp, cframe, env, globals);
			return lhsstream.flatmap(new GenericInternalFunction(this, 51, new Object[] {exp, env, globals}));
		}
		public Flowable BindFirstExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Func2, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// AssignOperator first; labels 50 to 42 test Literal9 to Literal1 when the stream is read
		/// further.
		/// </summary>
		public Flowable ExpandFirstAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			Flowable residue = null;
			residue = MatchFirstLiteral10(exp, cframe, env, globals);
			return residue.interleave(new GenericPromise(this, 50, new Object[] {exp, _cframe, env, globals}));
		}
		/// <summary>
		/// Tests BitOrAssignOperator; last in the First chain (label 42).
		/// </summary>
		public Flowable MatchFirstLiteral1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.BitOrAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.BitOrAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchFirstLiteral2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.BitXorAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.BitXorAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchFirstLiteral3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.BitAndAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.BitAndAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchFirstLiteral4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.ShiftRightAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.ShiftRightAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchFirstLiteral5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.ShiftLeftAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.ShiftLeftAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchFirstLiteral6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.SubtractAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.SubtractAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchFirstLiteral7(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.AddAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.AddAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchFirstLiteral8(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.DivideAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.DivideAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		public Flowable MatchFirstLiteral9(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.MultiplyAssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.MultiplyAssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		/// <summary>
		/// First literal tried for the First family.
		/// </summary>
		public Flowable MatchFirstLiteral10(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) Symbols.AssignOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp) Symbols.AssignOperator))))
			{
				return KStream.theEmptyStream;
			}
			else 
				return cframe;
		}
		#region Delayed Calls Support
		/// <summary>
		/// Resumes deferred work. label selects the continuation, and state holds the values
		/// captured when the promise or function was created, in the same order. arg is the element
		/// being mapped; for the flatmap labels it is a frame. The promise labels never read arg.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable residue = null;
			switch (label)
			{
				case 55: 
					// Unlike the other flatmap labels, this one adjoins arg.getHead() rather than
					// arg itself. The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before BuildFirstApplication reads it.
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
					residue = BuildFirstApplication(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 54: 
					// Resumes the First scan one element after the position recorded in state[0],
					// with the original iseg and the frame saved before S1 was bound.
					residue = ExpandFirstSegmentsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 53: 
					// arg is a frame from the item match; this binds S2 to the tail stored in
					// state[0].
					residue = ExpandFirstWithFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 52: 
					// arg is a frame from the head match; this binds S3 to the item's rest stored
					// in state[0].
					residue = ExpandFirstBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 51: 
					// Binds Func2 to the head stored in state[0] on the matched frame.
					residue = BindFirstExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 50: 
					// Labels 50 down to 43 each test one literal and chain a promise to the next
					// lower label, so the First literals after AssignOperator are tried from
					// MultiplyAssign down to BitOrAssign.
					residue = MatchFirstLiteral9((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 49, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 49: 
					residue = MatchFirstLiteral8((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 48, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 48: 
					residue = MatchFirstLiteral7((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 47, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 47: 
					residue = MatchFirstLiteral6((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 46, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 46: 
					residue = MatchFirstLiteral5((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 45, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 45: 
					residue = MatchFirstLiteral4((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 44, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 44: 
					residue = MatchFirstLiteral3((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 43, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 43: 
					residue = MatchFirstLiteral2((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 42, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 42: 
					// Label 42 ends the First chain without a further promise.
					residue = MatchFirstLiteral1((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 41: 
					// Same as label 55, but builds a BitXorOperator call for the Second family.
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
					residue = BuildSecondApplication(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 40: 
					// Resumes the Second scan at the element after state[0].
					residue = ExpandSecondSegmentsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 39: 
					// Binds S2 for the Second family from the tail in state[0].
					residue = ExpandSecondWithFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 38: 
					// Binds S3 for the Second family from the item's rest in state[0].
					residue = ExpandSecondBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 37: 
					// Binds Func2 for the Second family.
					residue = BindSecondExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 36: 
					// Labels 36 down to 29 step through the Second literals, each deferring the
					// next.
					residue = MatchSecondLiteral9((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 35, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 35: 
					residue = MatchSecondLiteral8((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 34, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 34: 
					residue = MatchSecondLiteral7((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 33, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 33: 
					residue = MatchSecondLiteral6((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 32, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 32: 
					residue = MatchSecondLiteral5((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 31, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 31: 
					residue = MatchSecondLiteral4((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 30, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 30: 
					residue = MatchSecondLiteral3((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 29, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 29: 
					residue = MatchSecondLiteral2((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 28, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 28: 
					// Label 28 ends the Second chain.
					residue = MatchSecondLiteral1((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 27: 
					// Same as label 55, but builds a BitOrOperator call for the Third family.
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
					residue = BuildThirdApplication(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 26: 
					// Resumes the Third scan at the element after state[0].
					residue = ExpandThirdSegmentsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 25: 
					// Binds S2 for the Third family.
					residue = ExpandThirdWithFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 24: 
					// Binds S3 for the Third family.
					residue = ExpandThirdBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 23: 
					// Binds Func2 for the Third family.
					residue = BindThirdExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 22: 
					// Labels 22 down to 15 step through the Third literals, each deferring the
					// next.
					residue = MatchThirdLiteral9((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 21, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 21: 
					residue = MatchThirdLiteral8((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 20, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 20: 
					residue = MatchThirdLiteral7((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 19, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 19: 
					residue = MatchThirdLiteral6((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 18, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 18: 
					residue = MatchThirdLiteral5((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 17, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 17: 
					residue = MatchThirdLiteral4((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 16, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 16: 
					residue = MatchThirdLiteral3((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 15, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 15: 
					residue = MatchThirdLiteral2((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 14, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 14: 
					// Label 14 ends the Third chain.
					residue = MatchThirdLiteral1((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 13: 
					// Same as label 55, but builds an AndAlsoOperator call for the Fourth family.
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
					residue = BuildFourthApplication(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 12: 
					// Resumes the Fourth scan at the element after state[0].
					residue = ExpandFourthSegmentsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 11: 
					// Binds S2 for the Fourth family.
					residue = ExpandFourthWithFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 10: 
					// Binds S3 for the Fourth family.
					residue = ExpandFourthBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 9: 
					// Binds Func2 for the Fourth family.
					residue = BindFourthExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 8: 
					// Labels 8 down to 1 step through the Fourth literals, each deferring the
					// next.
					residue = MatchFourthLiteral9((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 7, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 7: 
					residue = MatchFourthLiteral8((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 6, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 6: 
					residue = MatchFourthLiteral7((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 5, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 5: 
					residue = MatchFourthLiteral6((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 4, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 4: 
					residue = MatchFourthLiteral5((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 3, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 3: 
					residue = MatchFourthLiteral4((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 2, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 2: 
					residue = MatchFourthLiteral3((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 1, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 1: 
					residue = MatchFourthLiteral2((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 0, new Object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 0: 
					// Label 0 ends the Fourth chain; no further promise is created.
					residue = MatchFourthLiteral1((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				}
			// A label with no case leaves residue null.
			return residue;
		}
		#endregion
	}
}
