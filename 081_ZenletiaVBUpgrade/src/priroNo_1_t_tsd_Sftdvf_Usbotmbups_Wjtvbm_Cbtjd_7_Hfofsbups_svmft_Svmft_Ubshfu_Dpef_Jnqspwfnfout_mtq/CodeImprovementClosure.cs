/*
 * Implements four rewrite rules as one closure, and the integer closureid picks which rule apply
 * runs. Each rule matches the argument list into binding frames, adjoins the first frame to the
 * closure's environment, and passes that to a builder that reads the bound names back with
 * lookupVariable. Rules 1 to 3 reduce two-element lists holding a true or false marker. Rule 0
 * searches a list for two %Case entries whose last elements are equal and merges them. The search
 * grows segment variables one element at a time, and call resumes each pending alternative by an
 * integer label stored in GenericPromise and GenericInternalFunction objects.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
	
	/// <summary>
	/// Closure whose behaviour is set entirely by closureid. Rule 0 merges two %Case entries, rule
	/// 1 rewrites (x, True) to x, rule 2 rewrites (True, x) to x, and rule 3 rewrites (x, False) to
	/// %Not(x).
	/// </summary>
	[Serializable()]
	public class CodeImprovementClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects the case in apply's switch and is carried over unchanged by getcopy.
		/// </summary>
		public int closureid;
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public CodeImprovementClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Returns the rewritten form when the rule matches. On no match it returns the empty
		/// stream in CallXOperator mode, returns exp when exp is a symbol, and otherwise throws.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result__ = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_bindings__ = null;
			
			switch (closureid)
			{
				// For example, args (c, False) binds Condition to c and builds %Not(c).
				case (int) (3): 
					
					if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream !=
						(aux_bindings__ = MatchConditionFalse(args, env, globals)))
					{
						result__ = this.BuildNotCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_bindings__.getHead()), globals);
					}
					
					break;
				// (True, c) yields c itself.
				case (int) (2): 
					
					if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream !=
						(aux_bindings__ = this.MatchTrueCondition(args, env, globals)))
					{
						result__ = this.BuildConditionAfterTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_bindings__.getHead()), globals);
					}
					
					break;
				// (c, True) yields c itself.
				case (int) (1): 
					
					if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream !=
						(aux_bindings__ = this.MatchConditionTrue(args, env, globals)))
					{
						result__ = this.BuildConditionBeforeTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_bindings__.getHead()), globals);
					}
					
					break;
				// Rule 0 can produce several frames, one for each way of splitting the list into
				// segments.
				case (int) (0): 
					
					if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream !=
						(aux_bindings__ = this.MatchSelectCase(args, env, globals)))
					{
						// Outside CallXOperator mode, only the first frame of the stream is
						// rebuilt.
						if (exp != ParserSymbols.CallXOperator)
						{
							result__ = this.BuildSelectCase(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_bindings__.getHead()), globals);
						}
						else
						{
							// In CallXOperator mode, every matching frame is rebuilt lazily
							// through label 6 of call, giving one result per match.
							result__ =
								aux_bindings__.flatmap(
								new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) (6), new Object[]{globals}));
						}
					}
					
					break;

			}
			
			
			// A matcher signals failure by returning the theEmptyStream singleton, so reference
			// comparison is enough here.
			if (aux_bindings__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					result__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result__ = exp;
					}
					else
					{
						// The input is neither matched by the rule nor a plain symbol.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			
			return result__;
		}
		
		/// <summary>
		/// Continuation dispatcher for the labels used by apply and the matchers. Labels 0, 1, 3
		/// and 5 resume a segment search with state {position, segment start, frame without the
		/// segment, env, globals}. Labels 2 and 4 receive a frame as arg. Label 6 builds from a
		/// frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result__ = null;
			
			switch (label)
			{
				case (int) (6): 
					// The adjoined environment is stored in this static field and then read
					// straight back for BuildSelectCase.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =
						env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result__ =
						this.BuildSelectCase(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
						(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Taking cdr of the stored position makes S1 one element longer than in the match
				// that is already returned.
				case (int) (5): 
					result__ =
						this.MatchSelectCasePrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,
						(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],
						(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],
						(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// arg is a frame produced by MatchFirstCaseFunctor, and state[0] is the list after
				// the first %Case.
				case (int) (4): 
					result__ =
						this.MatchCasesAfterFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
						(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
						(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Extends S2 past the position where the previous match was found.
				case (int) (3): 
					result__ =
						this.MatchCasesBetween(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,
						(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],
						(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],
						(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// arg is a frame that matched the second %Case, and state[0] is whatever follows
				// it.
				case (int) (2): 
					result__ =
						this.MatchRemainingCases((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
						(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],
						(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Extends C2 by one element.
				case (int) (1): 
					result__ =
						this.MatchSecondCaseBodySegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,
						(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],
						(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],
						(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// Extends C1 by one element.
				case (int) (0): 
					result__ =
						this.MatchFirstCaseBodySegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,
						(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],
						(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],
						(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
			}
			
			return result__;
		}
		
		/// <summary>
		/// Rebinds the same rule to a new environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new CodeImprovementClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Matches exactly two elements: the first, whatever it is, becomes Condition, and the
		/// second must pass the FalseForReplacement type test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionFalse(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Any other length fails at once with the empty stream.
			if (exp.Length() == 2)
			{
				bindings =
					bindings.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Condition, exp.car));
				
				
				
				exp = exp.cdr;
				// The binding is already added, but a failed test discards it by returning the
				// empty stream.
				if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.FalseForReplacement, exp.car, env, globals)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return bindings;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the %Not closure to a one-element list holding Condition; crossCons onto nil
		/// builds that list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNotCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.PercentNot).apply(env.lookupVariable(ParserSymbols.Condition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Mirror of MatchConditionTrue: here the marker must come first and the second element
		/// becomes Condition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueCondition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.TrueForReplacement, exp.car, env, globals)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				
				bindings =
					bindings.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Condition, exp.car));
				
				
				
				exp = exp.cdr;
				
				return bindings;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The marker is dropped and only the other operand is kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConditionAfterTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Condition);
		}
		
		/// <summary>
		/// Two elements, where the second must pass the TrueForReplacement test and the first
		/// becomes Condition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionTrue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				bindings =
					bindings.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Condition, exp.car));
				
				
				
				exp = exp.cdr;
				if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.TrueForReplacement, exp.car, env, globals)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return bindings;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same result as BuildConditionAfterTrue; only the marker's position differs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConditionBeforeTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Condition);
		}
		
		/// <summary>
		/// Entry point of the pattern S1, %Case(C1.., LastStat), S2, %Case(C2.., LastStat), S3 over
		/// the whole argument list, starting from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectCase(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			return MatchSelectCasePrefix(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries every length of S1 from zero upward, where S1 runs from iseg up to exp. At the
		/// first length that yields a match, it returns that match interleaved with a promise that
		/// tries the longer lengths.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectCasePrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame without S1. The promise must start from it because the resumed call adds its
			// own S1 binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			// The segment starts empty, with start and end both at exp.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segVar = new
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			
			
			
			
			// The frame holds segVar itself, so the setEnd calls below change what S1 denotes in
			// this frame.
			cframe =
				cframe.addBinding(
				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, segVar));
			
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream !=
					(matched = this.MatchFirstCase(exp, cframe, env, globals)))
				{
					// Returning here stops any further setEnd on segVar, so the segment in the
					// returned frames stays fixed.
					return
						matched.interleave(
						new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (5), new Object[]{exp, iseg, cframe0, env, globals}));
				}
				exp = exp.cdr;
				// For example, with iseg (A, B, C) and exp advanced to (B, C), S1 now covers just
				// A.
				segVar.setEnd(exp);
			}
			
			// At the end of the list exp is nil, and MatchFirstCase returns the empty stream for
			// nil.
			return this.MatchFirstCase(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The current element must be a %Case. Each frame matched from its body then carries on to
		/// the S2 search over the elements after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstCase(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return
					MatchFirstCaseFunctor(exp.car, cframe, env, globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) (4), new Object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts S2 empty at the element right after the first %Case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCasesAfterFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchCasesBetween(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same growing-segment search as MatchSelectCasePrefix, applied to S2, with label 3
		/// resuming at longer lengths.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCasesBetween(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segVar = new
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			
			
			
			cframe =
				cframe.addBinding(
				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, segVar));
			
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream !=
					(matched = this.MatchSecondCase(exp, cframe, env, globals)))
				{
					return
						matched.interleave(
						new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (3), new Object[]{exp, iseg, cframe0, env, globals}));
				}
				exp = exp.cdr;
				segVar.setEnd(exp);
			}
			
			// Reached with exp nil, where MatchSecondCase yields the empty stream.
			return this.MatchSecondCase(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The second %Case must also match, now checked against the LastStat already bound. Label
		/// 2 then binds the remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondCase(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return
					MatchSecondCaseFunctor(exp.car, cframe, env, globals).flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) (2), new Object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The remainder is not searched; S3 always takes every element left.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingCases(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRemainingCases(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S3 to the segment from exp to nil and returns the frame itself as a one-frame
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingCases(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return
				cframe =
				cframe.addBinding(
				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S3, new
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// A null from wfeFunctorCheckExpression means the element fails the %Case check. Otherwise
		/// the result is cast to a compound and its cdr, the case's arguments, is matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondCaseFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (null !=
				(exp =
				Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCase)))
			{
				
				
				return
					MatchSecondCaseBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env,
					globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The segment search for C2 starts at the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondCaseBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSecondCaseBodySegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Grows C2 from empty; the rest after C2 must be a single element equal to LastStat.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondCaseBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segVar = new
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			
			
			
			
			// Binding C2 before the tail check keeps it visible in every frame returned.
			cframe =
				cframe.addBinding(
				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.C2, segVar));
			
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream !=
					(matched = this.MatchSecondCaseLastStatement(exp, cframe, env, globals)))
				{
					return
						matched.interleave(
						new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (1), new Object[]{exp, iseg, cframe0, env, globals}));
				}
				exp = exp.cdr;
				segVar.setEnd(exp);
			}
			
			return this.MatchSecondCaseLastStatement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exp has exactly one element and it is equalp to the LastStat bound
		/// from the first %Case. The frame is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondCaseLastStatement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The condition rejects a nil exp, more than one element left, or a mismatch. The nil
			// test comes first, so cdr is never read on nil.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr !=
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
				!cframe.getBinding(ParserSymbols.LastStat).firstValue().equalp(exp.car)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same %Case check as MatchSecondCaseFunctor, but the body is matched with C1 and binds
		/// LastStat rather than comparing it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstCaseFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (null !=
				(exp =
				Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCase)))
			{
				return
					MatchFirstCaseBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env,
					globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The segment search for C1 starts at the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstCaseBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFirstCaseBodySegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Grows C1 from empty, so C1 takes all of the case's arguments except the last, and only
		/// that one split succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstCaseBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segVar = new
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			
			
			
			
			
			cframe =
				cframe.addBinding(
				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.C1, segVar));
			
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream !=
					(matched = this.MatchFirstCaseLastStatement(exp, cframe, env, globals)))
				{
					return
						matched.interleave(
						new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int) (0), new Object[]{exp, iseg, cframe0, env, globals}));
				}
				exp = exp.cdr;
				segVar.setEnd(exp);
			}
			
			return this.MatchFirstCaseLastStatement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The last argument of the first %Case becomes LastStat, which the second case must then
		/// repeat.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstCaseLastStatement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly one element left. For example, arguments (x, s) give C1 = (x) and
			// LastStat = s.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr ==
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				cframe =
					cframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LastStat, exp.car));
				
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rebuilds %SelectCase(S1.., %Case(C1.., C2.., LastStat), S2.., S3..), dropping the second
		/// %Case. For example, (A, %Case(x, s), B, %Case(y, s), D) becomes %SelectCase(A, %Case(x,
		/// y, s), B, D).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSelectCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.PercentSelectCase).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.PercentCase).apply(env.lookupVariable(ParserSymbols.C1).crossAppend(env.lookupVariable(ParserSymbols.C2).crossAppend(env.lookupVariable(ParserSymbols.LastStat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
	}
	
}
