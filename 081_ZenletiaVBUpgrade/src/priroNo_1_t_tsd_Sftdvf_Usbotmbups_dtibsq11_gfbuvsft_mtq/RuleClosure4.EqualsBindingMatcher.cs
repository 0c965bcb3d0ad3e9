/*
 * Pattern matchers for a rule closure that test an s-expression against a fixed keyword shape and
 * return either an extended Frame, standing as a one-result stream, or KStream.theEmptyStream for
 * no match. Each match entry checks the head keyword with WfeHelper.wfeFunctorCheckExpression,
 * walks the arguments and adds bindings with Frame.addBinding. When a step can yield several
 * frames, matching continues through flatmap with a GenericInternalFunction whose label and state
 * array are sent back into the same object's call switch. SequenceSegmentMatcher scans a Seq list
 * for an element accepted by EqualsBindingMatcher and binds the elements before and after it.
 * ClosureEnvMatcher matches the same Equals/Id shape but keeps the Id step only when a predicate
 * looked up in the environment accepts it.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class RuleClosure4 : ClosureAtom
	{
		public partial class SegmentPatternMatcher2 : SchMatcherFunc
		{
			/// <summary>
			/// Binds Some2 to a SegmentAtom running from exp to the end of the list; iseg plays no
			/// part in the result.
			/// </summary>
			public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(ParserSymbols.Some2, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// Dispatches continuations by label: label 1 unpacks a five-slot state and resumes
			/// MatchSegmentBody one element further on (state[0].cdr), with the frame saved in
			/// state[2]; label 0 unpacks a three-slot state and takes the frame produced upstream
			/// from arg.
			/// </summary>
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable flowRes = null;
				switch (label)
				{
					
					case 1: 
						flowRes = MatchSegmentBody(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					
					case 0: 
						flowRes = MatchSegmentTailBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
				}
				return flowRes;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSegmentPattern(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches the shape (Equals (Id name) value), binding InternalVarName to name and Value to
		/// value.
		/// </summary>
		[Serializable]
		public class EqualsBindingMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public EqualsBindingMatcher(Environment e)
			{
				env = e;
			}
			/// <summary>
			/// A null from the keyword check means the head is not the Equals keyword, so the match
			/// fails as an empty stream.
			/// </summary>
			public Flowable MatchEqualsPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword);
				if (((object) exp) != null)
				{
					return MatchEqualsArguments(((Compound) (((object) exp))).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument must be an Id form; each frame it yields is passed through call
			/// label 0 to BindValue together with the remaining arguments.
			/// </summary>
			public Flowable MatchEqualsArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((((object) exp) != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return MatchIdPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts exactly one remaining argument. For (v), exp is not nil and exp.cdr is nil,
			/// so Value is bound to v; for () or (v w) the result is the empty stream.
			/// </summary>
			public Flowable BindValue(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.Value, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts only an Id form; its argument list goes to BindInternalName.
			/// </summary>
			public Flowable MatchIdPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword);
				if (((object) exp) != null)
				{
					return BindInternalName(((Compound) (((object) exp))).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Uses the same one-element test as BindValue: (n) binds InternalVarName to n, and any
			/// other length fails.
			/// </summary>
			public Flowable BindInternalName(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.InternalVarName, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Label 0 is the only continuation; arg carries the frame produced by MatchIdPattern.
			/// </summary>
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable flowRes = null;
				switch (label)
				{
					
					case 0: 
						flowRes = BindValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
				}
				return flowRes;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchEqualsPattern(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches (Seq e1 e2 ...), finding an element that matches as an Equals form and binding
		/// Some1 to the elements before it and Some2 to the elements after it.
		/// </summary>
		[Serializable]
		public class SequenceSegmentMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public SequenceSegmentMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchSequencePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword);
				if (((object) exp) != null)
				{
					return MatchSequenceBody(((Compound) (((object) exp))).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchSequenceBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSequenceSegment(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// exp is the current candidate position and iseg is the start of the whole list; the
			/// segment [iseg, exp) forms the prefix.
			/// </summary>
			public Flowable MatchSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// The frame is saved before Some1 is added, so a later retry binds a fresh prefix
				// instead of stacking a second Some1 onto this frame.
				Frame cframeZ = cframe;
				Flowable matches = null;
				// The segment starts empty (start and end both iseg) and is widened by setEnd as
				// candidates are skipped.
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(ParserSymbols.Some1, seg));
				
				while (((object) exp) != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					// Example with (a b c) where only b matches: a fails, the end moves to (b c)
					// so the prefix is (a); b then yields frames with Some1=(a) and Some2=(c).
					if (!(((object) (matches = MatchSequenceElement(exp, cframe, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						// The first matches are returned at once and interleaved with a lazy
						// promise (label 1) that restarts the scan after this element from
						// cframeZ. In the example it rescans from (c) with prefix (a b).
						return matches.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, cframeZ, env, globals }));
					}
					// Moves past a failed candidate and extends the same SegmentAtom instance that
					// was already passed into the Some1 binding.
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				// exp is nil once the loop ends, so this returns the empty stream; a list with no
				// matching element yields no frames.
				return MatchSequenceElement(exp, cframe, env, globals);
			}
			/// <summary>
			/// The element itself goes through MatchSchArgs with an EqualsBindingMatcher list and
			/// then through the Sch3 internal function; each resulting frame goes through call
			/// label 0 to bind the elements that follow.
			/// </summary>
			public Flowable MatchSequenceElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((((object) exp) != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure4.EqualsBindingMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch3, new SchMatcherFuncList(new RuleClosure4.EqualsBindingMatcher(env), null), exp.car, env)).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSegmentTail(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Binds Some2 to everything from exp to the list's end; iseg is passed but not read.
			/// </summary>
			public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(ParserSymbols.Some2, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable flowRes = null;
				switch (label)
				{
					
					case 1: 
						// Label 1 is the retry promise: state[0] is the element that matched, so
						// the scan resumes at its cdr with the saved pre-Some1 frame in state[2].
						flowRes = MatchSequenceSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					
					case 0: 
						// Label 0 takes the matched frame from arg and binds the remaining
						// elements, state[0] being exp.cdr of the matched element.
						flowRes = BindRestSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
				}
				return flowRes;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSequencePattern(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches (Equals (Id name) expr), binding VarName3 to name and Expr3 to expr, but keeps
		/// the Id binding only when the EqualVariableNames predicate accepts it.
		/// </summary>
		[Serializable]
		public class ClosureEnvMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public ClosureEnvMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchEqualsPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword);
				if (((object) exp) != null)
				{
					return MatchEqualsArguments(((Compound) (((object) exp))).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchEqualsArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((((object) exp) != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					// The continuation uses label 1, since label 0 is taken by the filter's
					// per-value check in call.
					return MatchIdPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindExpression(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.Expr3, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchIdPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword);
				if (((object) exp) != null)
				{
					return MatchIdArguments(((Compound) (((object) exp))).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Exactly one Id argument is accepted; the frame with VarName3 bound is then filtered
			/// before Expr3 is bound.
			/// </summary>
			public Flowable MatchIdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					return ApplyFilter(BindVariableName(exp.car, cframe, env, globals), env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Runs the filter with the candidate frame adjoined to env, so VarName3 is visible to
			/// the lookups. Any value other than Globals.FALSE keeps the frame, Scheme-style.
			/// </summary>
			public Flowable ApplyFilter(Flowable matchresult, Environment env, Globals globals)
			{
				if ((((object) matchresult) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					Flowable wfeMatch = null;
					// The cast holds because BindVariableName returns a Frame.
					wfeMatch = EvaluateFilter(env.adjoin(((Frame) (((object) matchresult)))), globals);
					if (((object) wfeMatch) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						wfeMatch = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// A single result is compared directly with Globals.FALSE; a result with
						// several values is checked value by value through call label 0, which
						// yields the saved frame for each non-false value.
						if (wfeMatch.isSingletonStream())
						{
							if (((object) wfeMatch) != ((object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
							{
								wfeMatch = matchresult;
							}
							else
							{
								wfeMatch = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						else
						{
							wfeMatch = wfeMatch.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
						}
					}
					return wfeMatch;
				}
			}
			/// <summary>
			/// Applies the procedure bound to EqualVariableNames to a three-element argument list:
			/// the values of VarName, ScopedName and VarName3, in that order.
			/// </summary>
			public Flowable EvaluateFilter(Environment env, Globals globals)
			{
				return env.lookupVariable(ParserSymbols.EqualVariableNames).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.ScopedName).crossCons(env.lookupVariable(ParserSymbols.VarName3).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			public Flowable BindVariableName(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VarName3, exp));
				return cframe;
			}
			/// <summary>
			/// Label 1 binds Expr3 from the remaining arguments using the frame in arg. Label 0
			/// receives one filter value in arg and returns the candidate frame saved in state[0],
			/// or the empty stream when the value is FALSE.
			/// </summary>
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable flowRes = null;
				switch (label)
				{
					
					case 1: 
						flowRes = BindExpression((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
					case 0: 
						if (!(((object) arg) == ((object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
						{
							flowRes = (Flowable) state[0];
							
						}
						else
						{
							return KStream.theEmptyStream;
						}
						break;
				}
				return flowRes;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchEqualsPattern(exp, cframe, env, globals);
			}
		}
		[Serializable]
		public partial class ClosureEnvMatcherAlt : SchMatcherFunc
		{
			private Environment env = null;
			public ClosureEnvMatcherAlt(Environment e)
			{
				env = e;
			}
			public Flowable MatchEqualsPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword);
				if (((object) exp) != null)
				{
					return MatchEqualsArguments(((Compound) (((object) exp))).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Unlike ClosureEnvMatcher, the first argument is passed straight to MatchRest with no
			/// Id keyword check, and the rest continues through call label 1.
			/// </summary>
			public Flowable MatchEqualsArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return MatchRest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts exactly one element, binds it with BindExpression and filters the resulting
			/// frame with ApplyFilter.
			/// </summary>
			public Flowable MatchFilteredExpression(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object) exp.cdr != ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					return ApplyFilter(BindExpression(exp.car, cframe, env, globals), env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
	}
}
