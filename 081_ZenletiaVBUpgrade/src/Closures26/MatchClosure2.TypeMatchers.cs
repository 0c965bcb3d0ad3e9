/*
 * Pattern-matching steps for rewrite rules over parsed s-expressions, in which success is a Frame
 * of bindings and failure is KStream.theEmptyStream. One matcher checks a fixed run of character
 * atoms at the head of a list and binds the remainder to Ss1. Another matches an AttributeList
 * expression whose arguments must form segment X, or equal it if X is already bound. A filter
 * keeps a match only when an equality predicate on OldTypeCompleteName does not yield
 * Globals.FALSE, and a chain of Check steps applies the same predicate to several type-name atoms.
 * Further alternatives and multi-valued results go through numbered GenericInternalFunction and
 * GenericPromise objects on this closure.
 */
using Microsoft.VisualBasic.CompilerServices;
#region Using directives
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using System.Linq.Expressions;
using Microsoft.VisualBasic;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
#endregion

namespace Zenletia.VBUpgrade.Closures26
{
	public partial class MatchClosure2 : ClosureAtom
	{
		/// <summary>
		/// Matches exp as a list whose first 28 elements equal, in order, the VbUpgradeNameAtoms
		/// character atoms tested below, three of them DotChar. Each step either drops one matched
		/// element or fails with the empty stream, so the first mismatch, or a list shorter than
		/// 28, ends the match.
		/// </summary>
		public Flowable MatchTabPageTypeName(
		Compound exp,
		Frame cframe,
		Environment env,
		Globals globals)
		{
			// test is true on failure, either because the list has run out or because its head
			// differs under equalp; the nil check comes first, so car is never read on an empty
			// list.
			bool test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharS)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharY)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerS)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerT)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerE)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerM)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.DotChar)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharW)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerI)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerN)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerD)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerO)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerW)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerS)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.DotChar)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharF)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerO)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerR)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerM)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerS)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.DotChar)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharT)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerA)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerB)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharP)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerA)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerG)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = (exp == Compound.nil || !(exp.car.equalp((Sexp)VbUpgradeNameAtoms.CharLowerE)));
			if (!test)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Only a full 28-element prefix reaches this point, and exp now holds what follows it.
			// For example, a 30-element list leaves two elements for Ss1, and an exactly
			// 28-element list leaves nil.
			return BindSs1Segment(exp, exp, cframe, env, globals);
		}
		

		
		/// <summary>
		/// Binds Ss1 to a segment that starts at exp and ends at Compound.nil, so it covers the
		/// whole rest of the list. It is empty when exp is nil, and the frame from addBinding is
		/// the match result.
		/// </summary>
		public Flowable BindSs1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.Ss1Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		

		
		/// <summary>
		/// Keeps a successful match only if the TabDlgSsTab type test, run in env extended by the
		/// matched frame, gives a value other than Globals.FALSE. An incoming empty stream is
		/// passed on as a failure without running the test.
		/// </summary>
		public Flowable FilterTabDlgSsTabMatch(Flowable matchresult, Environment env, Globals globals)
		{
			bool test;
			if (matchresult != KStream.theEmptyStream)
			{
				Flowable result;
				// The matched frame is adjoined to env so the test sees the bindings made by the
				// match.
				result = IsTabDlgSsTabType(env.adjoin((Frame)matchresult), globals);
				test = (result == KStream.theEmptyStream);
				if (test)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// If the test yields several values, each one is handled by internal function
					// 91, which also receives the original match result.
					test = result.isSingletonStream();
					if (!test)
					{
						result = (Flowable)result.flatmap(new GenericInternalFunction(this, 91, matchresult));
					}
					else
					{
						// A single result is compared by reference with Globals.FALSE. Any other
						// value keeps the original frame, not the test value.
						test = (result != Globals.FALSE);
						if (test)
						{
							result = matchresult;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
				}
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Looks up the equality predicate bound to EqualPredicateSymbol and applies it to the
		/// two-element list of OldTypeCompleteName's value and TabDlgSsTabTypeName. crossCons
		/// builds that list onto Compound.nil.
		/// </summary>
		public Flowable IsTabDlgSsTabType(Environment env, Globals globals)
		{
			return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Sexp)VbUpgradeNameAtoms.TabDlgSsTabTypeName).crossCons((Flowable)Compound.nil)), null, globals);
		}
		

		
		/// <summary>
		/// Adds an ActiveXFlag binding holding exp and returns the frame that addBinding produced,
		/// which always counts as a success.
		/// </summary>
		public Flowable BindActiveXFlag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.ActiveXFlagSymbol, exp));
			return cframe;
		}
		

		/// <summary>
		/// A non-null result from the functor check means exp is headed by AttributeList. Only its
		/// argument list, the cdr, is matched further, and any other expression fails.
		/// </summary>
		public Flowable MatchAttributeList23(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol)) != null)
			{
				return MatchAttributeListArgs2(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		

		
		/// <summary>
		/// X may already be bound by an earlier part of the same pattern. In that case the
		/// arguments must repeat the bound segment, and otherwise a new X segment is built.
		/// </summary>
		public Flowable MatchAttributeListArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from getValue is taken to mean X is not yet bound.
			if (cframe.getValue(WellKnownSymbols.XSymbol) != null)
			{
				return MatchBoundXSegment22(exp, cframe, env, globals);
			}
			else
			{
				return MatchNewXSegment2(exp, exp, cframe, env, globals);
			}
		}
		

		
		/// <summary>
		/// Binds X to a segment beginning at iseg and grows its end one element at a time. A match
		/// is accepted only where the rest of the list is nil.
		/// </summary>
		public Flowable MatchNewXSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe0 = cframe;
			Flowable result = null;
			// The segment starts empty, with its start and end both at the current position.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = (Frame)cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, seg));
			// Trace for arguments (a b): the end moves to (b) and then to nil, the loop stops, and
			// the final end check succeeds with seg spanning (a b).
			while (exp != Compound.nil)
			{
				if ((result = (Flowable)MatchEndAfterNewSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// If an end test succeeds inside the loop, promise 90 holds the original frame
					// cframe0 and the current position. The remaining alternatives are interleaved
					// lazily after this result.
					return result.interleave(new GenericPromise(this, 90, exp, iseg, cframe0, env, globals));
				}
				exp = exp.cdr;
				// seg's end advances to the new exp, so the segment always covers everything from
				// iseg up to the element about to be tested.
				seg.setEnd(exp);
			}
			// Reached once exp is nil, so this final check yields the frame in which X spans the
			// whole remaining list.
			return MatchEndAfterNewSegment(exp, cframe, env, globals);
		}
		

		
		/// <summary>
		/// Checks that exp starts with the same elements, by equalp, as the segment already bound
		/// to X, then requires the list to end there.
		/// </summary>
		public Flowable MatchBoundXSegment22(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test;
			Compound sref;
			Compound tmp1;
			Sexp value;
			// Only the first value of the X binding is used, and it must be a SegmentAtom or
			// matching stops with error #3055.
			value = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
			test = (!(value is SegmentAtom));
			if (!test)
			{
				sref = (Compound)((SegmentAtom)value).getEnd();
				tmp1 = (Compound)((SegmentAtom)value).getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}

			// The walk stops when tmp1 reaches the segment's end by reference. With X bound to (a
			// b), the argument list (a b) matches, (a) fails because it runs out, and (a c) fails
			// on the second element.
			while (tmp1 != sref)
			{
				test = (exp != Compound.nil);
				if (test)
				{
					test = exp.car.equalp((Sexp)tmp1.car);
					if (!test)
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				tmp1 = tmp1.cdr;
				exp = exp.cdr;
			}
			// Extra trailing elements make the match fail. For example, (a b c) against X = (a b)
			// leaves (c), which is not nil.
			return MatchEndAfterBoundSegment2(exp, cframe, env, globals);
		}
		

		/// <summary>
		/// Succeeds with the frame only when the bound segment used up the whole argument list.
		/// </summary>
		public Flowable MatchEndAfterBoundSegment2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		

		
		/// <summary>
		/// End test for a new segment, giving success with the frame only at the end of the list.
		/// </summary>
		public Flowable MatchEndAfterNewSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// One step of an or-chain over type names. A symbolic argument is rejected, an argument
		/// that is not FALSE is returned unchanged, and only FALSE leads to testing
		/// OldTypeCompleteName against ComCtlButtonTypeName.
		/// </summary>
		public Flowable CheckComCtlButtonType(Sexp arg, Environment env, Globals globals)
		{
			// A condition that is still symbolic cannot be decided at this point, so an exception
			// is thrown instead of a value being guessed.
			bool test = !arg.symbolicP();
			if (!test)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			test = (arg != Globals.FALSE);
			if (!test)
			{
				Flowable cond = env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Sexp)VbUpgradeNameAtoms.ComCtlButtonTypeName).crossCons((Flowable)Compound.nil)), null, globals);
				// Each value of the equality test goes to internal function 88 with env and
				// globals, which carries the chain on.
				return (Flowable)cond.flatmap(new GenericInternalFunction(this, 88, env, globals));
			}
			else
			{
				// An earlier step already gave a result other than FALSE, so later type tests are
				// skipped.
				return arg;
			}
		}
		

		/// <summary>
		/// The same or-step as CheckComCtlButtonType, testing M4ButtonTypeName and continuing
		/// through internal function 87.
		/// </summary>
		public Flowable CheckM4ButtonType(Sexp arg, Environment env, Globals globals)
		{
			bool test = !arg.symbolicP();
			if (!test)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			test = (arg != Globals.FALSE);
			if (!test)
			{
				Flowable cond = env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Sexp)VbUpgradeNameAtoms.M4ButtonTypeName).crossCons((Flowable)Compound.nil)), null, globals);
				return (Flowable)cond.flatmap(new GenericInternalFunction(this, 87, env, globals));
			}
			else
			{
				return arg;
			}
		}
		

		/// <summary>
		/// The same or-step, testing MsComctlListViewTypeName and continuing through internal
		/// function 86.
		/// </summary>
		public Flowable CheckMsComctlListViewType(Sexp arg, Environment env, Globals globals)
		{
			bool test = !arg.symbolicP();
			if (!test)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			test = (arg != Globals.FALSE);
			if (!test)
			{
				Flowable cond = env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Sexp)VbUpgradeNameAtoms.MsComctlListViewTypeName).crossCons((Flowable)Compound.nil)), null, globals);
				return (Flowable)cond.flatmap(new GenericInternalFunction(this, 86, env, globals));
			}
			else
			{
				return arg;
			}
		}
		

		/// <summary>
		/// The same or-step, testing ComctlListViewTypeName and continuing through internal
		/// function 85.
		/// </summary>
		public Flowable CheckComctlListViewType(Sexp arg, Environment env, Globals globals)
		{
			bool test = !arg.symbolicP();
			if (!test)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			test = (arg != Globals.FALSE);
			if (!test)
			{
				Flowable cond = env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Sexp)VbUpgradeNameAtoms.ComctlListViewTypeName).crossCons((Flowable)Compound.nil)), null, globals);
				return (Flowable)cond.flatmap(new GenericInternalFunction(this, 85, env, globals));
			}
			else
			{
				return arg;
			}
		}
		

		/// <summary>
		/// The same or-step, testing MsComctlToolBarTypeName and continuing through internal
		/// function 84.
		/// </summary>
		public Flowable CheckMsComctlToolBarType(Sexp arg, Environment env, Globals globals)
		{
			bool test = !arg.symbolicP();
			if (!test)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			test = (arg != Globals.FALSE);
			if (!test)
			{
				Flowable cond = env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Sexp)VbUpgradeNameAtoms.MsComctlToolBarTypeName).crossCons((Flowable)Compound.nil)), null, globals);
				return (Flowable)cond.flatmap(new GenericInternalFunction(this, 84, env, globals));
			}
			else
			{
				return arg;
			}
		}
		
	}
}
