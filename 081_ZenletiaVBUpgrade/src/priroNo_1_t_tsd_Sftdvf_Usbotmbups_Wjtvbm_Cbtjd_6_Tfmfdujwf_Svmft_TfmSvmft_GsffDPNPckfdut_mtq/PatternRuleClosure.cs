/*
 * Implements four rewrite-rule closures, chosen by closureid, that match an argument list against
 * nested s-expression patterns and then answer TRUE, answer FALSE, or build a rewritten
 * sub-declaration. Matching is lazy: each matcher returns a Flowable stream of binding Frames, and
 * a frame is itself returned as a one-result match. flatmap and interleave carry the search
 * forward through numbered labels that the owning class's call method dispatches. The three nested
 * matcher classes check inner forms and return the same kind of streams. apply then adjoins a
 * match frame to the closure's environment, where the result builders look up the bound names.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
 

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq
{
	/// <summary>
	/// Each apply first binds the first argument as VarName and then runs the pattern selected by
	/// closureid against the rest of the argument list.
	/// </summary>
	[Serializable()]
	public class PatternRuleClosure : ClosureAtom
	{
		/// <summary>
		/// 0 selects the sub-declaration rewrite, 1 the two-argument FALSE rule, 2 the segment test
		/// and 3 the list test. Any other value leaves both rule and result null, so apply returns
		/// null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public PatternRuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// rule holds the match stream and is compared by reference with the shared
		/// KStream.theEmptyStream sentinel to mean "no match". Unless exp is CallXOperator, only
		/// the first frame is used and a single value is returned. With CallXOperator, every frame
		/// is mapped through call and the results come back as a stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable rule = null;
			switch(closureid)
			{
				case 3 :
					rule = MatchSingleArgument(args, env, globals);
					if ((Object) rule != (Object) KStream.theEmptyStream)
					{
						if ((Object) exp != (Object) RuleSymbols.CallXOperator)
						{
							// getHead takes the first match frame only; any later matches are
							// ignored on this path.
							result = ResultTrue(env.adjoin((Frame) rule.getHead()), globals);
						}
						 else
						{
							// The label here (4) must agree with the case in call that produces
							// ResultTrue, and state[0] must hold globals because call casts it
							// back.
							PatternRuleClosure closure = this;
							int label = 4;
							Object[] state = new Object[1];
							state[0] = globals;
							 
							result = rule.flatmap(new GenericInternalFunction(closure, label, state));
						}
						 
					}
					 
					break;
				case 2 :
					rule = MatchSegmentArgument(args, env, globals);
					if ((Object) rule != (Object) KStream.theEmptyStream)
					{
						if ((Object) exp != (Object) RuleSymbols.CallXOperator)
						{
							result = ResultTrueForSegment(env.adjoin((Frame) rule.getHead()), globals);
						}
						 else
						{
							PatternRuleClosure closure = this;
							int label = 3;
							Object[] state = new Object[1];
							state[0] = globals;
							 
							result = rule.flatmap(new GenericInternalFunction(closure, label, state));
						}
						 
					}
					 
					break;
				case 1 :
					// This rule has no CallXOperator branch, so it yields a single FALSE even when
					// exp is CallXOperator.
					rule = BindTwoArguments(args, env, globals);
					if ((Object) rule != (Object) KStream.theEmptyStream)
					{
						result = ResultFalse(env.adjoin((Frame) rule.getHead()), globals);
					}
					 
					break;
				case 0 :
					rule = MatchHeadPattern(args, env, globals);
					if ((Object) rule != (Object) KStream.theEmptyStream)
					{
						if ((Object) exp != (Object) RuleSymbols.CallXOperator)
						{
							result = BuildExpansion(env.adjoin((Frame) rule.getHead()), globals);
						}
						 else
						{
							PatternRuleClosure closure = this;
							int label = 2;
							Object[] state = new Object[1];
							state[0] = globals;
							 
							result = rule.flatmap(new GenericInternalFunction(closure, label, state));
						}
						 
					}
					 
					break;
			}
			 
			// Covers every rule that found no match. CallXOperator gets an empty stream, a symbol
			// is handed back unchanged, and any other exp is rejected with an exception.
			if ((Object) rule == (Object) KStream.theEmptyStream)
			{
				if ((Object) exp == (Object) RuleSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				 
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				 
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
				 
			}
			 
			return result;
		}
		/// <summary>
		/// Continuation entry for GenericInternalFunction and GenericPromise. Labels 4, 3 and 2
		/// finish the CallXOperator branches of apply for one frame each. Labels 1 and 0 continue
		/// the segment search of MatchSegmentSequence.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 4 :
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult, so every caller of this class shares it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ResultTrue(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ResultTrueForSegment(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildExpansion(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1 :
					// Resumes the scan one element further on. The saved frame does not yet hold
					// the S1 binding, so the rerun adds a fresh S1 segment instead of stacking a
					// second one.
					result = MatchSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 0 :
					// arg is the frame produced by the element match. state[0] is the list that
					// follows that element, and it becomes S2.
					result = MatchRestSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			 
			return result;
		}
		/// <summary>
		/// Creates a fresh closure with the same rule id over another environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternRuleClosure(closureid, env, null);
		}
		/// <summary>
		/// Accepts a form headed by AssignKeyword with exactly two arguments. The first must be an
		/// IdKeyword form whose single argument equals the VarName binding, and the second must be
		/// a NewKeyword form. The NewKeyword form's arguments are bound as New.
		/// </summary>
		[Serializable()]
		public class ListPatternMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public ListPatternMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A non-null result is used as a compound whose cdr holds the form's arguments. A
				// null result means no match.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignKeyword)) != null)
				{
					return MatchItems(((Compound) exp).cdr, cframe, env, globals);
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			/// <summary>
			/// The first item goes through MatchItemHead. Every frame it yields continues through
			/// call label 0, which checks the remaining items.
			/// </summary>
			public Flowable MatchItems(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((Object) exp != (Object) Compound.nil)
				{
					Flowable rule = MatchItemHead(exp.car, cframe, env, globals);
					ListPatternMatcher closure = this;
					int label = 0;
					Object[] state = new Object[3];
					state[0] = exp.cdr;
					state[1] = env;
					state[2] = globals;
					 
					return rule.flatmap(new GenericInternalFunction(closure, label, state));
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			/// <summary>
			/// Demands exactly one remaining item. An empty list or two or more items give no
			/// match.
			/// </summary>
			public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil)
				{
					return MatchItemExpression(exp.car, cframe, env, globals);
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			public Flowable MatchItemExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.NewKeyword)) != null)
				{
					return MatchItemsTail(((Compound) exp).cdr, cframe, env, globals);
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			public Flowable MatchItemsTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindItemSegment(exp, exp, cframe, env, globals);
			}
			public Flowable BindItemSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// SegmentAtom(exp, nil) spans the whole argument list. For example, (New a b)
				// binds New to the segment a b.
				return cframe = cframe.addBinding(new Binding(RuleSymbols.New, new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable MatchItemHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword)) != null)
				{
					return MatchEmptyOrEqual(((Compound) exp).cdr, cframe, env, globals);
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			public Flowable MatchEmptyOrEqual(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Compares the single argument with the first value bound to VarName, using equalp
				// rather than reference identity.
				if ((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil && cframe.getBinding(RuleSymbols.VarName).firstValue().equalp(exp.car))
				{
					return cframe;
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchExpression(exp, cframe, env, globals);
			}
			/// <summary>
			/// Label 0 is the only continuation used here. state carries the items after the first
			/// one, plus env and globals.
			/// </summary>
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable result = null;
				switch(label)
				{
					case 0 :
						result = MatchSingleItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
				}
				 
				return result;
			}
		}
		/// <summary>
		/// Accepts a DefKeyword form whose first argument equals VarName, and then searches the
		/// rest for a NewKeyword form at any position. DOne is bound to the elements before that
		/// form, New to its arguments, and DTwo to the elements after it.
		/// </summary>
		[Serializable()]
		public class SegmentPatternMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public SegmentPatternMatcher(Environment e)
			{
				env = e;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSegmentExpression(exp, cframe, env, globals);
			}
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable result = null;
				switch(label)
				{
					case 1 :
						result = MatchSegmentItems(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					case 0 :
						result = BindSegmentTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
				}
				 
				return result;
			}
			public Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DefKeyword)) != null)
				{
					return MatchSegmentHead(((Compound) exp).cdr, cframe, env, globals);
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// If the list is empty or its head differs from the VarName value, the match fails
				// before any segment is bound.
				if ((Object) exp != (Object) Compound.nil && cframe.getBinding(RuleSymbols.VarName).firstValue().equalp(exp.car))
				{
					exp = exp.cdr;
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
				return MatchSegmentItems(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Scans start positions from left to right. For (a (New x) b), the first attempt at a
			/// fails with DOne empty. The second attempt matches with DOne = a, New = x and DTwo =
			/// b. A promise then keeps scanning from b for further matches.
			/// </summary>
			public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame frame = cframe;
				Flowable rule = null;
				SegmentAtom _seg = new SegmentAtom(iseg, exp);
				// _seg is the same object that is bound in cframe. Moving its end with setEnd
				// therefore widens DOne in place, with no new binding needed for each step.
				cframe = cframe.addBinding(new Binding(RuleSymbols.DOne, _seg));
				while (exp != Compound.nil)
				{
					if ((Object) (rule = MatchSegmentElements(exp, cframe, env, globals)) != (Object) KStream.theEmptyStream)
					{
						SegmentPatternMatcher closure = this;
						int label = 1;
						Object[] state = new Object[5];
						state[0] = exp;
						state[1] = iseg;
						// The frame from before the DOne binding is saved so that the continuation
						// starts clean and builds its own SegmentAtom. The segment already
						// returned is never moved afterwards.
						state[2] = frame;
						state[3] = env;
						state[4] = globals;
						 
						// interleave yields the matches found here and pulls later positions from
						// the promise on demand.
						return rule.interleave(new GenericPromise(closure, label, state));
					}
					 
					exp = exp.cdr;
					_seg.setEnd(exp);
				}
				 
				// exp is nil here, so this returns the empty stream: no position matched.
				return MatchSegmentElements(exp, cframe, env, globals);
			}
			/// <summary>
			/// The element at exp must be a NewKeyword form. Each frame that matches then has the
			/// remainder exp.cdr bound as DTwo through label 0.
			/// </summary>
			public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((Object) exp != (Object) Compound.nil)
				{
					Flowable rule = MatchSegmentItem(exp.car, cframe, env, globals);
					SegmentPatternMatcher closure = this;
					int label = 0;
					Object[] state = new Object[3];
					state[0] = exp.cdr;
					state[1] = env;
					state[2] = globals;
					 
					return rule.flatmap(new GenericInternalFunction(closure, label, state));
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSegmentRest(exp, exp, cframe, env, globals);
			}
			public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// The remainder runs to the end of the list, so a match at the last element binds
				// DTwo to an empty segment.
				return cframe = cframe.addBinding(new Binding(RuleSymbols.DTwo, new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.NewKeyword)) != null)
				{
					return MatchSegmentBody(((Compound) exp).cdr, cframe, env, globals);
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSegmentLiteral(exp, exp, cframe, env, globals);
			}
			public Flowable BindSegmentLiteral(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(RuleSymbols.New, new SegmentAtom(exp, Compound.nil)));
			}
		}
		/// <summary>
		/// Accepts a form headed by AssignKeyword whose first argument is an IdKeyword form equal
		/// to VarName. Its only other argument must be a NothingKeyword form with no arguments.
		/// </summary>
		[Serializable()]
		public class LiteralPatternMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public LiteralPatternMatcher(Environment e)
			{
				env = e;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchLiteralExpression(exp, cframe, env, globals);
			}
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable result = null;
				switch(label)
				{
					case 0 :
						result = MatchLiteralSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
				}
				 
				return result;
			}
			public Flowable MatchLiteralExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignKeyword)) != null)
				{
					return MatchLiteralItems(((Compound) exp).cdr, cframe, env, globals);
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			public Flowable MatchLiteralItems(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((Object) exp != (Object) Compound.nil)
				{
					Flowable rule = MatchLiteralHead(exp.car, cframe, env, globals);
					LiteralPatternMatcher closure = this;
					int label = 0;
					Object[] state = new Object[3];
					state[0] = exp.cdr;
					state[1] = env;
					state[2] = globals;
					 
					return rule.flatmap(new GenericInternalFunction(closure, label, state));
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			public Flowable MatchLiteralSingle(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil)
				{
					return MatchLiteralItem(exp.car, cframe, env, globals);
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			public Flowable MatchLiteralItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// The NothingKeyword form is only accepted when it has no arguments;
				// MatchLiteralEnd rejects any argument list other than nil.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.NothingKeyword)) != null)
				{
					return MatchLiteralEnd(((Compound) exp).cdr, cframe, env, globals);
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			public Flowable MatchLiteralEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((Object) exp == (Object) Compound.nil)
				{
					return cframe;
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			public Flowable MatchLiteralHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword)) != null)
				{
					return CheckLiteralEquality(((Compound) exp).cdr, cframe, env, globals);
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
			public Flowable CheckLiteralEquality(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil && cframe.getBinding(RuleSymbols.VarName).firstValue().equalp(exp.car))
				{
					return cframe;
				}
				 
				else
				{
					return KStream.theEmptyStream;
				}
				 
			}
		}
		/// <summary>
		/// Needs exactly two arguments, bound in order as VarName and Code. Any other count yields
		/// the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(RuleSymbols.VarName, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(RuleSymbols.Code, (Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			 
			else
			{
				return KStream.theEmptyStream;
			}
			 
		}
		/// <summary>
		/// The environment and globals are not read; rule 1 always answers FALSE.
		/// </summary>
		public Flowable ResultFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Needs a first argument, bound as VarName, and exactly one more argument, which is
		/// matched by ListPatternMatcher. Zero, one or three or more arguments yield the empty
		/// stream.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((Object) exp != (Object) Compound.nil)
			{
				frame = frame.addBinding(new Binding(RuleSymbols.VarName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			 
			else
			{
				return KStream.theEmptyStream;
			}
			 
			if ((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil)
			{
				// MatchSchArgs applies the matcher list to the second argument starting from the
				// VarName frame. Each frame it yields is then passed through a
				// SchMatcherInternalFunction built with the same matcher, the same argument and
				// RuleSymbols.Sch.
				return new MatchSchArgs().apply(new SchMatcherFuncList(new ListPatternMatcher(env), (SchMatcherFuncList) null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList(new ListPatternMatcher(env), (SchMatcherFuncList) null), exp.car, env));
			}
			 
			else
			{
				return KStream.theEmptyStream;
			}
			 
		}
		public Flowable ResultTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		/// <summary>
		/// Same argument rules as MatchSingleArgument, except that the second argument is matched
		/// by SegmentPatternMatcher.
		/// </summary>
		public Flowable MatchSegmentArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((Object) exp != (Object) Compound.nil)
			{
				frame = frame.addBinding(new Binding(RuleSymbols.VarName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			 
			else
			{
				return KStream.theEmptyStream;
			}
			 
			if ((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil)
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(new SegmentPatternMatcher(env), (SchMatcherFuncList) null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList(new SegmentPatternMatcher(env), (SchMatcherFuncList) null), exp.car, env));
			}
			 
			else
			{
				return KStream.theEmptyStream;
			}
			 
		}
		/// <summary>
		/// Like ResultTrue, this ignores the environment that apply builds for it.
		/// </summary>
		public Flowable ResultTrueForSegment(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		public Flowable MatchTailSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Works the same way as SegmentPatternMatcher.MatchSegmentItems, but binds S1 and S2. Each
		/// element is checked with LiteralPatternMatcher through MatchSchArgs. For (p q r) where q
		/// matches, S1 = p and S2 = r.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable rule = null;
			SegmentAtom _seg = new SegmentAtom(iseg, exp);
			// S1 shares _seg with the later setEnd calls, so it always covers the elements skipped
			// so far.
			cframe = cframe.addBinding(new Binding(RuleSymbols.S1, _seg));
			while (exp != Compound.nil)
			{
				if ((Object) (rule = MatchElementSequence(exp, cframe, env, globals)) != (Object) KStream.theEmptyStream)
				{
					PatternRuleClosure closure = this;
					int label = 1;
					Object[] state = new Object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = frame;
					state[3] = env;
					state[4] = globals;
					 
					return rule.interleave(new GenericPromise(closure, label, state));
				}
				 
				exp = exp.cdr;
				_seg.setEnd(exp);
			}
			 
			// Reached only after every position has failed. exp is nil, so this yields the empty
			// stream.
			return MatchElementSequence(exp, cframe, env, globals);
		}
		public Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchElementSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object) exp != (Object) Compound.nil)
			{
				// Matches the element at exp.car through MatchSchArgs and
				// SchMatcherInternalFunction, as the argument matchers do. Each resulting frame
				// then has the rest of the list bound as S2 through label 0.
				Flowable rule = new MatchSchArgs().apply(new SchMatcherFuncList(new LiteralPatternMatcher(env), (SchMatcherFuncList) null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList(new LiteralPatternMatcher(env), (SchMatcherFuncList) null), exp.car, env));
				PatternRuleClosure closure = this;
				int label = 0;
				Object[] state = new Object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				 
				return rule.flatmap(new GenericInternalFunction(closure, label, state));
			}
			 
			else
			{
				return KStream.theEmptyStream;
			}
			 
		}
		/// <summary>
		/// The tail must be a VbSubDeclKeyword form, and its arguments are searched as a statement
		/// list.
		/// </summary>
		public Flowable MatchTailExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDeclKeyword)) != null)
			{
				return MatchTailSegments(((Compound) exp).cdr, cframe, env, globals);
			}
			 
			else
			{
				return KStream.theEmptyStream;
			}
			 
		}
		/// <summary>
		/// Needs exactly two arguments: the first is bound as VarName and the second must be a
		/// VbSubDeclKeyword form.
		/// </summary>
		public Flowable MatchHeadPattern(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((Object) exp != (Object) Compound.nil)
			{
				frame = frame.addBinding(new Binding(RuleSymbols.VarName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			 
			else
			{
				return KStream.theEmptyStream;
			}
			 
			if ((Object) exp != (Object) Compound.nil && (Object) exp.cdr == (Object) Compound.nil)
			{
				return MatchTailExpression(exp.car, frame, env, globals);
			}
			 
			else
			{
				return KStream.theEmptyStream;
			}
			 
		}
		/// <summary>
		/// Rebuilds the sub-declaration with the matched statement replaced: the S1 statements,
		/// then one new statement, then the S2 statements. The new statement has the shape (Caret
		/// Sch (Assign (Id v) (Funcall (Dot (Id helper) (GenericId ReleaseAndClean (Arrow type-of
		/// v))) (Id v) (Nothing)))), where v is the VarName value. Each builder is looked up in
		/// env, which holds the match frame.
		/// </summary>
		public Flowable BuildExpansion(Environment env, Globals globals)
		{
			Flowable subDecl = env.lookupVariable(RuleSymbols.VbSubDeclKeyword);
			Flowable leading = env.lookupVariable(RuleSymbols.S1);
			Flowable caret = env.lookupVariable(RuleSymbols.Caret);
			Flowable sch = env.lookupVariable(RuleSymbols.Sch);
			Flowable assign = env.lookupVariable(RuleSymbols.AssignKeyword);
			// This wraps the VarName value in an IdKeyword form; it becomes the left side of the
			// assignment.
			Flowable variable = env.lookupVariable(RuleSymbols.IdKeyword).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(Compound.nil), (Flowable) null, globals);
			Flowable funcall = env.lookupVariable(RuleSymbols.FuncallKeyword);
			Flowable dot = env.lookupVariable(RuleSymbols.DotKeyword);
			Flowable id = env.lookupVariable(RuleSymbols.IdKeyword);
			Compound helper;
			// The one-element helper compound is created on first use and kept in the static
			// CleanupAtoms.TertiaryCompound, so every expansion after the first reuses the same
			// object.
			if ((Object) CleanupAtoms.TertiaryCompound != null)
			{
				helper = CleanupAtoms.TertiaryCompound;
			}
			 
			else
			{
				helper = new Compound(CleanupAtoms.UpgradeHelpersMemoryHelperAtom, Compound.nil);
				CleanupAtoms.TertiaryCompound = helper;
			}
			 
			Flowable target = id.apply(helper, (Flowable) null, globals);
			Flowable reference = env.lookupVariable(RuleSymbols.IdRef).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(Compound.nil), (Flowable) null, globals);
			// Runs the GetTypeSymbol operation over the SymbolTable value on the IdRef form of the
			// variable. Its result is wrapped by ArrowResult and becomes a type argument of the
			// GenericId form.
			Flowable typed = MUtils.the_sexecuting(RuleSymbols.GetTypeSymbol, env.lookupVariable(RuleSymbols.SymbolTable)).apply(reference.crossCons(Compound.nil), (Flowable) null, globals);
			Flowable arrow = env.lookupVariable(RuleSymbols.ArrowResult).apply(typed.crossCons(Compound.nil), (Flowable) null, globals);
			Flowable release = env.lookupVariable(RuleSymbols.GenericIdKeyword).apply(CleanupAtoms.ReleaseAndCleanAtom.crossCons(arrow.crossCons(Compound.nil)), (Flowable) null, globals);
			Flowable member = dot.apply(target.crossCons(release.crossCons(Compound.nil)), (Flowable) null, globals);
			// The call arguments are the variable's IdKeyword form followed by an empty
			// NothingKeyword form.
			Flowable arguments = env.lookupVariable(RuleSymbols.IdKeyword).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(RuleSymbols.NothingKeyword).apply(Compound.nil, (Flowable) null, globals).crossCons(Compound.nil));
			Flowable invocation = funcall.apply(member.crossCons(arguments), (Flowable) null, globals);
			Flowable assignment = assign.apply(variable.crossCons(invocation.crossCons(Compound.nil)), (Flowable) null, globals);
			Flowable statement = caret.apply(sch.crossCons(assignment.crossCons(Compound.nil)), (Flowable) null, globals);
			// crossAppend splices the elements of S1 and S2 into the list rather than nesting them
			// as single items, so the statement order of the original declaration around the
			// replaced one is kept.
			return subDecl.apply(leading.crossAppend(statement.crossCons(env.lookupVariable(RuleSymbols.S2).crossAppend(Compound.nil))), (Flowable) null, globals);
		}
	}
}
