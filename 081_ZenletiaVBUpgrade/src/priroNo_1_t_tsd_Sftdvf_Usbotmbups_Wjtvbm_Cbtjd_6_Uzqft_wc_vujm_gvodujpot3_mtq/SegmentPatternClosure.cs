/*
 * Implements four pattern-matching rules, chosen by closureid in apply. Each rule binds the call
 * arguments, builds an EPair query over a relation list held in the environment, and returns one
 * variable from the first match or a fallback value. Matching runs through chains of methods that
 * return Flowable streams of frames: an EPair functor check, then positional binding, then a
 * search that walks a SegmentAtom list element by element. The search uses flatmap continuations
 * to go on after a match and interleaved promises to produce later matches lazily. Continuations
 * are GenericInternalFunction and GenericPromise objects that carry this closure, a label and a
 * state array back into call, which picks the method to resume. Failure is KStream.theEmptyStream
 * everywhere, always tested by reference.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq
{

	/// <summary>
	/// Closure whose closureid picks which rule body apply runs. The env given to the base
	/// constructor is the environment the rules read through this.env.
	/// </summary>
	[Serializable()]
	public class SegmentPatternClosure : ClosureAtom
	{
	
		/// <summary>
		/// Rule selector read by apply: 3 is the ControlName/ContainerName lookup, 2 the
		/// ObjName/Prop lookup, and 1 and 0 the two ParentObj lookups. getcopy carries it over
		/// unchanged.
		/// </summary>
		public int closureid;
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public SegmentPatternClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Re-entry point for every continuation built in this class. For flatmap labels, arg is
		/// the frame produced by the previous step, and state holds the pattern items still to
		/// match plus env and globals. For promise labels (2, 5, 8, 11), state[0] is the list
		/// position that already matched, so its cdr resumes the segment search one element further
		/// on.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch ((label))
			{
				// Rule 3: resumes the S0 segment search just past the element that already
				// matched.
				case 11: 
				{
					result = MatchSegmentRepeat(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				}

				// Rule 3: after a list element matched, binds the rest of the list as S1.
				case 10: 
				{
					result = MatchSegmentTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				// Rule 2: after the inner pair bound ObjPropName, matches the single remaining
				// argument as a segment.
				case 9: 
				{
					result = MatchSingleItem((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				// Rule 2: resumes the S1 search past the matched entry.
				case 8: 
				{
					result = MatchSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				}

				// Rule 2: binds the list after the matched entry as S2.
				case 7: 
				{
					result = MatchSequenceTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				// Rule 1: after the inner pair bound ObjName, matches the remaining argument as a
				// segment.
				case 6: 
				{
					result = MatchLeadingItem((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				// Rule 1: resumes the S1 search past the matched entry.
				case 5: 
				{
					result = MatchLeadingSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				}

				// Rule 1: binds the list after the matched entry as S2.
				case 4: 
				{
					result = MatchLeadingTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				// Rule 0: after the inner pair bound ObjName, matches the remaining argument as a
				// segment.
				case 3: 
				{
					result = MatchTrailingItem((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				// Rule 0: resumes the S1 search past the matched entry.
				case 2: 
				{
					result = MatchTrailingSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				}

				// Rule 0: binds the list after the matched entry as S2.
				case 1: 
				{
					result = MatchTrailingTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}

				// Reached from MatchTrailingResult when CompareCtrlArray yields several values.
				// Each value other than FALSE yields the saved match frame in state[0]; FALSE
				// yields the empty stream, so that value adds nothing.
				case 0: 
				{
					if ((object) arg != (object) Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}

			}
			// A label outside 0 to 11 leaves result null.
			return result;
		}
		/// <summary>
		/// Binds the argument list into a fresh frame, then runs the rule body in this.env adjoined
		/// with that frame. getHead on the binder's result supplies the frame to adjoin.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchresult = null;
			// For a closureid outside 0 to 3 no case runs, matchresult stays null, and the method
			// returns null.
			switch ((closureid))
			{
				case 3: 
				{
					matchresult = BindSingleItem(args, this.env, globals);
					if ((object) matchresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = EvaluateRule(this.env.adjoin((Frame) matchresult.getHead()), globals);
					}
					break;
				}

				case 2: 
				{
					matchresult = BindPairPattern(args, this.env, globals);
					if ((object) matchresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ExpandPairTemplate(this.env.adjoin((Frame) matchresult.getHead()), globals);
					}
					break;
				}

				case 1: 
				{
					matchresult = BindSingleFirst(args, this.env, globals);
					if ((object) matchresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ExpandSingleTemplate(this.env.adjoin((Frame) matchresult.getHead()), globals);
					}
					break;
				}

				case 0: 
				{
					matchresult = BindLeadingFirst(args, this.env, globals);
					if ((object) matchresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ExpandLeadingTemplate(this.env.adjoin((Frame) matchresult.getHead()), globals);
					}
					break;
				}

			}
			// The argument list had the wrong shape for the rule, for example two arguments given
			// to rule 3. A CallXOperator exp turns this into an empty stream, a symbol exp is
			// returned as is, and any other exp raises OutOfTheLanguageException.
			if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object) exp == (object) SymbolNames.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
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
		/// Same rule selector, rebound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SegmentPatternClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Rule 3 binder: accepts exactly one argument and binds it to ControlName. An empty or
		/// longer list gives the empty stream.
		/// </summary>
		public Flowable BindSingleItem(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				result = result.addBinding(new Binding(SymbolNames.ControlName, exp.car));
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 3 body; it only forwards to EvaluateBody.
		/// </summary>
		public Flowable EvaluateRule(Environment env, Globals globals)
		{
			return EvaluateBody(env, globals);
		}
		/// <summary>
		/// Builds EPair(StringAppend(CurrentModuleName, DotAtom, ControlName), ContainmentRels) and
		/// matches it. From the first solution it returns ContainerName: the first member of the
		/// first ContainmentRels entry whose second member is equalp to the appended name. With no
		/// such entry it returns VbUpgradeAtoms.EmptyStringAtom.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// getHead takes the first value of the EPair application as the expression to match.
			Sexp causeexpression = env.lookupVariable(SymbolNames.EPair).apply(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(((Sexp) VbUpgradeAtoms.DotAtom).crossCons(env.lookupVariable(SymbolNames.ControlName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolNames.ContainmentRels).crossCons(Compound.nil)), null, globals).getHead();
			Flowable newansstream = null;
			Frame newenv = PairFrame.nil;
			// The query starts from PairFrame.nil, so its bindings do not mix with those already
			// in env.
			newansstream = MatchFunctorTail((Sexp) causeexpression, newenv, env, globals);
			if ((object) newansstream != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first solution is read; any later ones stay in the unforced promise.
				Environment newenv1 = env.adjoin((Frame) newansstream.getHead());
				return newenv1.lookupVariable(SymbolNames.ContainerName);
			}
			else
			{
				return VbUpgradeAtoms.EmptyStringAtom;
			}
		}
		/// <summary>
		/// The expression must be an EPair application; a null from wfeFunctorCheckExpression means
		/// it is not, and the match fails.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolNames.EPair);
			if ((object) exp != null)
			{
				return MatchPairTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds ControlName in the query frame to the first argument, the appended name, then
		/// requires exactly one more argument: the relation list.
		/// </summary>
		public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				// This ControlName binding in the query frame, not the one in env, is what
				// MatchEqualityPair compares each list entry against.
				cframe = cframe.addBinding(new Binding(SymbolNames.ControlName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				return MatchSegmentItem(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The relation list must be a SegmentAtom; any other value fails the match.
		/// </summary>
		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The search starts with the whole list as both segment start and current position, so S0
		/// begins empty.
		/// </summary>
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentRepeat(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S0 to the prefix from iseg up to exp and advances exp until the element there
		/// matches. Example, list (p1 p2 p3) where only p2 matches: p1 fails with S0 empty, setEnd
		/// widens S0 to (p1), p2 matches and S1 becomes (p3). The label 11 promise later resumes at
		/// (p3) with a new S0 of (p1 p2).
		/// </summary>
		public Flowable MatchSegmentRepeat(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Saves the frame from before S0 was added, so the resumed search binds its own S0
			// instead of stacking it on this one.
			Frame sauvcframe = cframe;
			Flowable newansstream = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// The binding holds seg itself, so later setEnd calls widen the S0 this frame sees.
			cframe = cframe.addBinding(new Binding(SymbolNames.S0, seg));
			while ((object) exp != (object) Compound.nil)
			{
				if ((object) (newansstream = MatchRemainderItems(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The first match is returned at once; further matches come lazily from the
					// promise interleaved after it.
					return newansstream.interleave(new GenericPromise(this, 11, new Object[]{exp, iseg, sauvcframe, env, globals}));
				}
				exp = exp.cdr;
				// Moving the end keeps S0 equal to the elements skipped so far.
				seg.setEnd(exp);
			}
			// exp is nil at this point, so this returns the empty stream: no element matched.
			return MatchRemainderItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp. For each resulting frame, label 10 then binds the list after
		/// that element.
		/// </summary>
		public Flowable MatchRemainderItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchFirstTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the unmatched tail; it starts and ends the segment walk at the same list.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S1 to everything after the matched element; iseg is not used. The assignment
		/// returns the extended frame as a one-frame result.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.S1, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Each list element must itself be an EPair application.
		/// </summary>
		public Flowable MatchFirstTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolNames.EPair);
			if ((object) exp != null)
			{
				return MatchEqualityPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The element needs exactly two arguments. The first is bound as ContainerName; the second
		/// must be equalp to ControlName's value, otherwise the result is the empty stream.
		/// </summary>
		public Flowable MatchEqualityPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.Length() != 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.ContainerName, exp.car));
				exp = exp.cdr;
				// Reads the ControlName that MatchPairTail set earlier in the same query frame.
				if (!cframe.getBinding(SymbolNames.ControlName).firstValue().equalp(exp.car))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 2 binder: needs exactly two arguments, bound in order to ObjName and Prop. Any
		/// other count gives the empty stream.
		/// </summary>
		public Flowable BindPairPattern(Compound exp, Environment env, Globals globals)
		{
			Frame initialframe = PairFrame.nil;
			if (!(exp.Length() != 2))
			{
				initialframe = initialframe.addBinding(new Binding(SymbolNames.ObjName, exp.car));
				exp = exp.cdr;
				initialframe = initialframe.addBinding(new Binding(SymbolNames.Prop, exp.car));
				return initialframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines ObjPropName as StringAppend(ObjName, DotAtom, Prop), then defines Result from
		/// BuildPairResult, and returns Result. forceAllSolutions is applied to each define's
		/// result before the next step reads that variable, so ObjPropName exists when
		/// BuildPairResult looks it up.
		/// </summary>
		public Flowable ExpandPairTemplate(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolNames.ObjPropName, env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.ObjName).crossCons(((Sexp) VbUpgradeAtoms.DotAtom).crossCons(env.lookupVariable(SymbolNames.Prop).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.Result, BuildPairResult(env, globals))).forceAllSolutions();
			// Reads back the Result just defined in env.
			return env.lookupVariable(SymbolNames.Result);
		}
		/// <summary>
		/// Builds EPair(EPair(ObjPropName, Val), ObjDesignProps) and matches it. Returns Value from
		/// the first solution, or Compound.nil when no entry matched.
		/// </summary>
		public Flowable BuildPairResult(Environment env, Globals globals)
		{
			Sexp causeexpression = env.lookupVariable(SymbolNames.EPair).apply(env.lookupVariable(SymbolNames.EPair).apply(env.lookupVariable(SymbolNames.ObjPropName).crossCons(env.lookupVariable(SymbolNames.Val).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.ObjDesignProps).crossCons(Compound.nil)), null, globals).getHead();
			Flowable newansstream = null;
			Frame newenv = PairFrame.nil;
			// A fresh empty frame keeps the query's bindings apart from env.
			newansstream = MatchPairItem((Sexp) causeexpression, newenv, env, globals);
			if ((object) newansstream != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				Environment newenv1 = env.adjoin((Frame) newansstream.getHead());
				return newenv1.lookupVariable(SymbolNames.Value);
			}
			else
			{
				return Compound.nil;
			}
		}
		/// <summary>
		/// The outer expression must be an EPair application.
		/// </summary>
		public Flowable MatchPairItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolNames.EPair);
			if ((object) exp != null)
			{
				return MatchPairRemainder(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument is the inner EPair. After it binds ObjPropName, label 9 matches the
		/// remaining argument, the ObjDesignProps list.
		/// </summary>
		public Flowable MatchPairRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchSequenceHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument may remain; none or two or more fail.
		/// </summary>
		public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				return MatchSingleAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The ObjDesignProps value must be a SegmentAtom.
		/// </summary>
		public Flowable MatchSingleAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSingleSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the search at the head of the list with an empty S1.
		/// </summary>
		public Flowable MatchSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same prefix search as MatchSegmentRepeat, with the prefix bound as S1 and resume label
		/// 8.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame sauvcframe = cframe;
			Flowable newansstream = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// seg is bound by reference, so setEnd below widens this S1.
			cframe = cframe.addBinding(new Binding(SymbolNames.S1, seg));
			while ((object) exp != (object) Compound.nil)
			{
				if ((object) (newansstream = MatchSequenceRest(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Returns the first match now and the rest lazily from the label 8 promise.
					return newansstream.interleave(new GenericPromise(this, 8, new Object[]{exp, iseg, sauvcframe, env, globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil here, so this yields the empty stream.
			return MatchSequenceRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches one entry; label 7 then binds the list after it.
		/// </summary>
		public Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchSequenceFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the tail after the matched entry.
		/// </summary>
		public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSequenceRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to the list after the matched entry; iseg is not used.
		/// </summary>
		public Flowable BindSequenceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.S2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Each ObjDesignProps entry must be an EPair application.
		/// </summary>
		public Flowable MatchSequenceFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolNames.EPair);
			if ((object) exp != null)
			{
				return MatchSequenceEquality(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Keeps an entry with exactly two arguments whose first is equalp to ObjPropName, and
		/// binds its second as Value. Example: with ObjPropName a.b, EPair(a.b, x) binds Value to
		/// x, while EPair(a.c, x) fails.
		/// </summary>
		public Flowable MatchSequenceEquality(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.Length() != 2))
			{
				if (!cframe.getBinding(SymbolNames.ObjPropName).firstValue().equalp(exp.car))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolNames.Value, exp.car));
					return cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The inner query pair must be an EPair application.
		/// </summary>
		public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolNames.EPair);
			if ((object) exp != null)
			{
				return BindSequenceHead(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The inner pair must have two arguments. Only the first is bound, as ObjPropName; the
		/// second is not compared.
		/// </summary>
		public Flowable BindSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.ObjPropName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 1 binder: exactly one argument, bound as ObjName.
		/// </summary>
		public Flowable BindSingleFirst(Compound exp, Environment env, Globals globals)
		{
			Frame initialframe = PairFrame.nil;
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				initialframe = initialframe.addBinding(new Binding(SymbolNames.ObjName, exp.car));
				return initialframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines Result from BuildSingleResult, forces it, and returns it.
		/// </summary>
		public Flowable ExpandSingleTemplate(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolNames.Result, BuildSingleResult(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.Result);
		}
		/// <summary>
		/// Builds EPair(EPair(Parent, ObjName), ContainmentRels) and matches it. Returns ParentObj,
		/// the first member of the first ContainmentRels entry whose second member is equalp to
		/// ObjName, or Compound.nil when there is none.
		/// </summary>
		public Flowable BuildSingleResult(Environment env, Globals globals)
		{
			Sexp causeexpression = env.lookupVariable(SymbolNames.EPair).apply(env.lookupVariable(SymbolNames.EPair).apply(env.lookupVariable(SymbolNames.Parent).crossCons(env.lookupVariable(SymbolNames.ObjName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.ContainmentRels).crossCons(Compound.nil)), null, globals).getHead();
			Flowable newansstream = null;
			Frame newenv = PairFrame.nil;
			newansstream = MatchSingleResult((Sexp) causeexpression, newenv, env, globals);
			if ((object) newansstream != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				Environment newenv1 = env.adjoin((Frame) newansstream.getHead());
				return newenv1.lookupVariable(SymbolNames.ParentObj);
			}
			else
			{
				return Compound.nil;
			}
		}
		/// <summary>
		/// The outer expression must be an EPair application.
		/// </summary>
		public Flowable MatchSingleResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolNames.EPair);
			if ((object) exp != null)
			{
				return MatchListElements(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The inner pair binds ObjName; label 6 then matches the ContainmentRels argument.
		/// </summary>
		public Flowable MatchListElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchLeadingPair(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument must follow the inner pair.
		/// </summary>
		public Flowable MatchLeadingItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				return MatchLeadingAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The ContainmentRels value must be a SegmentAtom.
		/// </summary>
		public Flowable MatchLeadingAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchLeadingSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the search with an empty S1 at the head of the list.
		/// </summary>
		public Flowable MatchLeadingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLeadingSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Prefix search like MatchSegmentRepeat, with S1 as the prefix and resume label 5.
		/// </summary>
		public Flowable MatchLeadingSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame sauvcframe = cframe;
			Flowable newansstream = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.S1, seg));
			while ((object) exp != (object) Compound.nil)
			{
				if ((object) (newansstream = MatchLeadingRest(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return newansstream.interleave(new GenericPromise(this, 5, new Object[]{exp, iseg, sauvcframe, env, globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchLeadingRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches one entry; label 4 then binds the rest as S2.
		/// </summary>
		public Flowable MatchLeadingRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchLeadingHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the tail after the matched entry.
		/// </summary>
		public Flowable MatchLeadingTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLeadingRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to the list after the matched entry; iseg is not used.
		/// </summary>
		public Flowable BindLeadingRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.S2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Each entry must be an EPair application.
		/// </summary>
		public Flowable MatchLeadingHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolNames.EPair);
			if ((object) exp != null)
			{
				return MatchLeadingEquality(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The entry needs two arguments. The first is bound as ParentObj, and the second must be
		/// equalp to the ObjName that BindLeadingPair took from the query. Example: with ObjName x,
		/// EPair(p, y) fails and EPair(q, x) gives ParentObj q.
		/// </summary>
		public Flowable MatchLeadingEquality(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.Length() != 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.ParentObj, exp.car));
				exp = exp.cdr;
				if (!cframe.getBinding(SymbolNames.ObjName).firstValue().equalp(exp.car))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The inner query pair must be an EPair application.
		/// </summary>
		public Flowable MatchLeadingPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolNames.EPair);
			if ((object) exp != null)
			{
				return BindLeadingPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The inner pair must have two arguments. The first (the Parent value) is skipped, and the
		/// second is bound as ObjName.
		/// </summary>
		public Flowable BindLeadingPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.ObjName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 0 binder: exactly one argument, bound as ObjName.
		/// </summary>
		public Flowable BindLeadingFirst(Compound exp, Environment env, Globals globals)
		{
			Frame initialframe = PairFrame.nil;
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				initialframe = initialframe.addBinding(new Binding(SymbolNames.ObjName, exp.car));
				return initialframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines Result from BuildLeadingResult, forces it, and returns it.
		/// </summary>
		public Flowable ExpandLeadingTemplate(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolNames.Result, BuildLeadingResult(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.Result);
		}
		/// <summary>
		/// Same query as BuildSingleResult, but entries are selected by a CompareCtrlArray check
		/// instead of equality with ObjName. Returns ParentObj from the first kept entry, or
		/// Compound.nil.
		/// </summary>
		public Flowable BuildLeadingResult(Environment env, Globals globals)
		{
			Sexp causeexpression = env.lookupVariable(SymbolNames.EPair).apply(env.lookupVariable(SymbolNames.EPair).apply(env.lookupVariable(SymbolNames.Parent).crossCons(env.lookupVariable(SymbolNames.ObjName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.ContainmentRels).crossCons(Compound.nil)), null, globals).getHead();
			Flowable newansstream = null;
			Frame newenv = PairFrame.nil;
			newansstream = MatchLeadingBuild((Sexp) causeexpression, newenv, env, globals);
			if ((object) newansstream != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				Environment newenv1 = env.adjoin((Frame) newansstream.getHead());
				return newenv1.lookupVariable(SymbolNames.ParentObj);
			}
			else
			{
				return Compound.nil;
			}
		}
		/// <summary>
		/// The outer expression must be an EPair application.
		/// </summary>
		public Flowable MatchLeadingBuild(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolNames.EPair);
			if ((object) exp != null)
			{
				return MatchLeadingList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// MatchTrailingPair binds ObjName from the inner pair; label 3 then matches the
		/// ContainmentRels argument.
		/// </summary>
		public Flowable MatchLeadingList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchTrailingPair(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument must follow the inner pair.
		/// </summary>
		public Flowable MatchTrailingItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				return MatchTrailingAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The ContainmentRels value must be a SegmentAtom.
		/// </summary>
		public Flowable MatchTrailingAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchTrailingSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the search with an empty S1 at the head of the list.
		/// </summary>
		public Flowable MatchTrailingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTrailingSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Prefix search like MatchSegmentRepeat, with S1 as the prefix and resume label 2.
		/// </summary>
		public Flowable MatchTrailingSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame sauvcframe = cframe;
			Flowable newansstream = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.S1, seg));
			while ((object) exp != (object) Compound.nil)
			{
				if ((object) (newansstream = MatchTrailingRest(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return newansstream.interleave(new GenericPromise(this, 2, new Object[]{exp, iseg, sauvcframe, env, globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchTrailingRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches one entry; label 1 then binds the rest as S2.
		/// </summary>
		public Flowable MatchTrailingRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				return MatchTrailingHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the tail after the matched entry.
		/// </summary>
		public Flowable MatchTrailingTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTrailingRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to the list after the matched entry; iseg is not used.
		/// </summary>
		public Flowable BindTrailingRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.S2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Each entry must be an EPair application.
		/// </summary>
		public Flowable MatchTrailingHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolNames.EPair);
			if ((object) exp != null)
			{
				return MatchTrailingEquality(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments: a first, then exactly one more. The first is bound as
		/// ParentObj and the second as CtrlArrayName. Unlike MatchLeadingEquality, the second is
		/// not compared with ObjName; the entry is kept or dropped by MatchTrailingResult.
		/// </summary>
		public Flowable MatchTrailingEquality(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.ParentObj, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				return MatchTrailingResult(BindTrailingMatch(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Filters one candidate frame by the CompareCtrlArray result. An empty result rejects the
		/// frame; a singleton keeps it unless it is Globals.FALSE; several values go through label
		/// 0, keeping the frame once per value that is not FALSE. Example: values FALSE and one
		/// other value give one copy of the frame.
		/// </summary>
		public Flowable MatchTrailingResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result = null;
			if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// The candidate's bindings, including ObjName, ParentObj and CtrlArrayName, are
				// adjoined to env so the check can read them.
				result = ExpandTrailingTemplate(env.adjoin((Frame) matchresult), globals);
				if ((object) result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream())
					{
						// The singleton stream itself is compared by reference with Globals.FALSE.
						if ((object) result != (object) Globals.FALSE)
						{
							result = matchresult;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						result = result.flatmap(new GenericInternalFunction(this, 0, new Object[]{matchresult}));
					}
				}
				return result;
			}
		}
		/// <summary>
		/// Calls the CompareCtrlArray function with the values of ObjName and CtrlArrayName.
		/// </summary>
		public Flowable ExpandTrailingTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.CompareCtrlArray).apply(env.lookupVariable(SymbolNames.ObjName).crossCons(env.lookupVariable(SymbolNames.CtrlArrayName).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds CtrlArrayName to the entry's second member without any check; the check happens
		/// later in MatchTrailingResult.
		/// </summary>
		public Flowable BindTrailingMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.CtrlArrayName, exp));
			return cframe;
		}
		/// <summary>
		/// The inner query pair must be an EPair application.
		/// </summary>
		public Flowable MatchTrailingPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolNames.EPair);
			if ((object) exp != null)
			{
				return BindTrailingPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The inner pair must have two arguments. The first is skipped, and the second is bound as
		/// ObjName.
		/// </summary>
		public Flowable BindTrailingPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.ObjName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
