/*
 * Implements five rewrite rules as one closure class whose closureid selects the rule. Its apply
 * method matches the argument list against the rule's pattern and collects pattern variables into
 * a frame. On success it evaluates the rule body in the closure's environment with that frame
 * adjoined; on failure it returns the empty stream, returns a symbol mode argument unchanged, or
 * throws. Pattern steps are lazy streams, so a search that can match in several places returns its
 * first result plus a continuation. The continuations call back into call with a label and a state
 * array that the creating method filled, so each label's state layout must match the code that
 * creates it.
 */
using System;
using System.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
	/// <summary>
	/// The same class both defines the rules and receives their deferred continuations:
	/// GenericInternalFunction and GenericPromise are given this with a label, and call dispatches
	/// on that label.
	/// </summary>
	[Serializable]
   public class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
   {
	   override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object [] state, Sexp arg)
	   {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		
switch(label)
{
// Per-frame step for rule 3 when the mode is CallXOperator. It adjoins each head frame to the
// closure's own env and builds the result. The adjoined environment passes through the static
// InternalFunction.addjoinresult field.
case 6 : 
InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
result = BuildResult(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
break;

// Created by EvaluateBodyCore with state {env, globals}. arg is a frame produced by MatchPattern.
// EvaluateNegation runs with that frame adjoined, and the frame is kept only when the predicate
// result is not FALSE.
case 5 : 
Zenletia.Kablok.Runtime.evaluator.streams.Flowable iteresult = null;
iteresult = EvaluateNegation(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
if((object)iteresult == (object)KStream.theEmptyStream)
{
	result = KStream.theEmptyStream;
}
else if(iteresult.isSingletonStream())
{
	if((object) iteresult != (object) Globals.FALSE){
		
		// The frame itself is the result, so EvaluateBodyCore can adjoin it and read Name and
		// Init.
		return arg;
	}
	else
	{
		result = KStream.theEmptyStream;
	}
}
else
{
	// iteresult is flatmapped here when EvaluateNegation returns a
	// non-singleton, non-empty stream.
	return iteresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 4, new object[]{ arg}));
}
break;

// Filter step for a stream of predicate values: passes on the saved frame for any non-FALSE value
// and drops the rest.
case 4 : 
if((object) arg != (object) Globals.FALSE)
{
	result = (Flowable) state[0];
}
else
{
	return KStream.theEmptyStream;
}
break;

// Promise created by MatchSegmentLoop with state {exp, iseg, savedcframe, env, globals}. It
// restarts the scan one element past the last match start, using the frame saved before S1 was
// bound. Example: scanning (a b c d) and matching at b resumes at (c d).
case 3 : 
result = MatchSegmentLoop(((Compound) state[0]).cdr,((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
break;

// Same as label 6, but for rule 1, and the result is always TRUE.
case 2 : 
InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
result = ReturnTrue(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
break;

// Promise created by MatchSegmentValuesLoop with the same state layout as label 3.
case 1 : 
result = MatchSegmentValuesLoop(((Compound) state[0]).cdr,((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
break;

// Created by MatchRemainingArguments with state {elements after the matched one, env, globals}. It
// binds S2 to that tail in the frame produced by SingleValueMatcher.
case 0 : 
result = MatchWholeSegment(((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;

}
		
		return result;
	}
	
	/// <summary>
	/// Selects which rule apply runs. getcopy preserves it, and BuildResult creates closures with
	/// id 4.
	/// </summary>
	public int closureid=0;
        public  MatchClosure (int cid, Environment env, Globals globals) : base(env)
		{
			closureid=cid;
		}

		/// <summary>
		/// args is the actual argument list. exp is the mode: CallXOperator asks for every match as
		/// a stream, while other values decide what happens when matching fails.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchresult = null;

			switch(closureid)
			{
			// Rule 4 binds D to its single argument and evaluates the declaration body with only
			// the first frame.
			case 4 :
				matchresult = BindSingleArgument(args, env, globals);
				if((object) matchresult != (object) KStream.theEmptyStream)
				{
					result = EvaluateBody(env.adjoin((Frame) matchresult.getHead()), globals);
				}
			break;

			case 3 :
				matchresult = MatchHead(args, env, globals);
				if((object) matchresult != (object) KStream.theEmptyStream)
				{
					// In CallXOperator mode every frame yields a result through label 6; otherwise
					// only the head frame is used.
					if((object) exp != (object) RuleSymbols.CallXOperator)
					{
						result = BuildResult(env.adjoin((Frame) matchresult.getHead()), globals);
					}
					else
					{
						result = matchresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 6, new object[]{ globals}));
					}
				}
			break;

			case 2 :
				// Rule 2 binds X to its single argument and returns it unchanged.
				matchresult = BindSingleVariable(args, env, globals);
				if((object) matchresult != (object) KStream.theEmptyStream)
				{
					result = LookupSingleVariable(env.adjoin((Frame) matchresult.getHead()), globals);
				}
			break;

			case 1 :
				// Rule 1 returns TRUE when the second argument is a segment containing a Resume
				// form whose value equals the first argument.
				matchresult = MatchTwoArguments(args, env, globals);
				if((object) matchresult != (object) KStream.theEmptyStream)
				{
					if((object) exp != (object) RuleSymbols.CallXOperator)
					{
						result = ReturnTrue(env.adjoin((Frame) matchresult.getHead()), globals);
					}
					else
					{
						result = matchresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new object[]{ globals}));
					}
				}
			break;

			case 0 :
				// Rule 0 accepts any two-element list, binding Label and Code, and always answers
				// FALSE.
				matchresult = MatchTwoElementList(args, env, globals);
				if((object) matchresult != (object) KStream.theEmptyStream)
				{
					result = ReturnFalse(env.adjoin((Frame) matchresult.getHead()), globals);
				}
			break;
			}

			// An empty match means the rule does not apply. CallXOperator callers get the empty
			// stream so other rules can be tried, a symbol mode is handed back as is, and any
			// other mode is an error.
			if((object) matchresult == (object) KStream.theEmptyStream)
			{
				if((object) exp == (object) RuleSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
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
		/// The copy keeps the rule id but binds to the given environment; globals is passed as
		/// null.
		/// </summary>
		override public ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure(closureid, env, null);
		}
   

		/// <summary>
		/// Recognizes a DefList form with exactly two arguments and binds Modifiers and Defs.
		/// MatchHead uses it as the matcher.
		/// </summary>
		[Serializable]
		public class PairPatternMatcher: SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			  public PairPatternMatcher(Environment e)
			{
			    env = e;
			}
			
			public Flowable MatchPairExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A non-null check result means exp has the DefList functor, and its cdr is the
				// argument list.
				if((object) (exp =WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DefList)) != (object) null ) return BindPairArguments(((Compound) exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
			}

			public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Example: for arguments (m d), Modifiers = m and Defs = d; one or three arguments
				// fail.
				if(exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(RuleSymbols.Modifiers, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(RuleSymbols.Defs, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			  override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchPairExpression(exp, cframe, env, globals);
			}
				}

		
		/// <summary>
		/// Recognizes a Resume form with one argument, binds it to Label2, and keeps the frame only
		/// when EqualPredicate holds between Label2 and the Label already visible in the
		/// environment.
		/// </summary>
		[Serializable]
		public class SingleValueMatcher: SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			  public SingleValueMatcher(Environment e)
			{
			    env = e;
			}
			
			public Flowable MatchSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((object) (exp =WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.Resume)) != (object) null ) return MatchSingleArguments(((Compound) exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
			}

			public Flowable MatchSingleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// The test means exactly one element: nil fails, (a) passes, (a b) fails.
				if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					return ApplySingleResult(BindMatchValue(exp.car, cframe, env, globals), env, globals);
				}
				
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// The empty stream passes straight through. A single predicate value keeps or drops
			/// the frame, and a multi-valued predicate is filtered value by value through label 0.
			/// </summary>
			public Flowable ApplySingleResult(Flowable matchresult, Environment env, Globals globals)
			{
				if((object) matchresult == (object) KStream.theEmptyStream)
				{
				    return KStream.theEmptyStream;
				}
				
				Flowable result = null;
				result = ApplyMatchFunction(env.adjoin((Frame) matchresult), globals);
				if((object) result == (object) KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if(result.isSingletonStream())
				{
					if((object) result != (object) Globals.FALSE){
						
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else{
					result =((Flowable) result).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[]{ matchresult}));
				}
				return result;
			}
			
			public Flowable ApplyMatchFunction(Environment env, Globals globals)
			{
				// Arguments go in the order (Label2 Label).
				return env.lookupVariable(RuleSymbols.EqualPredicate).apply(env.lookupVariable(RuleSymbols.Label2).crossCons(env.lookupVariable(RuleSymbols.Label).crossCons(Compound.nil)),null,globals);
			}

			public Flowable BindMatchValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// value expression
				cframe = cframe.addBinding(new Binding(RuleSymbols.Label2, exp));
				return cframe;
			}
			  /// <summary>
			  /// Label 0 returns the saved frame in state[0] for each non-FALSE predicate value and
			  /// drops FALSE values.
			  /// </summary>
			  override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object [] state, Sexp arg)
			{
				Flowable result = null;
				switch(label)
				{
				case 0 : 
					if(!((object) arg == (object) Globals.FALSE))
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;								
					}
				break;
				}
				return result;
			}
			  override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSingleExpression(exp, cframe, env, globals);
			}
				}

		
		/// <summary>
		/// Rule 3's matcher accepts a single argument and hands it to MatchSchArgs with
		/// PairPatternMatcher. The resulting stream is then passed through
		/// SchMatcherInternalFunction, which is built with the same matcher list, the Sch symbol
		/// and that argument.
		/// </summary>
		public Flowable MatchHead (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if(!(exp == Compound.nil || exp.cdr != Compound.nil)){

				return new MatchSchArgs().apply(new SchMatcherFuncList(
					new PairPatternMatcher(env),
					null),
					exp.car,
					cframe,
					env,
					globals).flatmap(new SchMatcherInternalFunction(
						RuleSymbols.Sch,
						new SchMatcherFuncList(new PairPatternMatcher(env), null),
						exp.car,
						env
						)
					);
			}

	        return KStream.theEmptyStream;
	    }
		
		/// <summary>
		/// Builds a nested call: MapSegment applies a new rule-4 closure to Defs, Seq wraps that
		/// list, and Caret is applied to (Sch, that result). The outcome goes to
		/// RemoveVariableDeclarationsFromInitCode. The rule-4 closure captures env, so it sees
		/// Modifiers from this match.
		/// </summary>
		public Flowable BuildResult (Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.RemoveVariableDeclarationsFromInitCode).apply(env.lookupVariable(RuleSymbols.Caret).apply(env.lookupVariable(RuleSymbols.Sch).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.MapSegment).apply(new MatchClosure(4, env, globals).crossCons(env.lookupVariable(RuleSymbols.Defs).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
		}

		/// <summary>
		/// Binds D to the only argument, using the same one-element test as MatchSingleArguments.
		/// </summary>
		public Flowable BindSingleArgument (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.D, exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		
		public Flowable MatchWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindWholeSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// S2 receives the whole of exp as a segment running to nil.
		/// </summary>
		public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.S2, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Searches the argument list of a Def form for a Name, type and init triple starting at
		/// any position.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// At each position it tries MatchThreeArguments; the first success returns with a promise
		/// covering later positions.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedcframe = cframe;
			Flowable match = null;
			// This one SegmentAtom is bound as S1 before the loop and widened by setEnd, so S1
			// always covers the elements skipped before the current position.
			SegmentAtom matchedstatements = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.S1, matchedstatements));
			while(exp != Compound.nil)
			{
				match = MatchThreeArguments(exp,cframe,env,globals);
				if((object) match != (object) KStream.theEmptyStream)
				{
					// Interleaving merges this match with the matches found later from the
					// promise, without computing those ahead of time.
					return match.interleave(new GenericPromise((DelayedCallInterface) this, 3, new object[]{ exp, iseg, savedcframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					matchedstatements.setEnd(exp);
				}
			}
			// After the loop exp is nil, so this call returns the empty stream.
			return MatchThreeArguments(exp,cframe,env,globals);
		}

		/// <summary>
		/// Example: (n t e rest...) binds Name = n, TypeName = t when t is an RType, Init = e when
		/// e is an RExpression, and S2 = (rest...). Fewer than three elements, or a failed type
		/// test, gives the empty stream.
		/// </summary>
		public Flowable MatchThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (exp != Compound.nil)
			{
				if (AMHelper.isType(RuleSymbols.RType, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(RuleSymbols.TypeName, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (exp != Compound.nil)
			{
				if (AMHelper.isType(RuleSymbols.RExpression, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(RuleSymbols.Init, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return BindRestSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// S2 receives the remaining elements after Init.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.S2, new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Binds X to the only argument, using the same one-element test as BindSingleArgument.
		/// </summary>
		public Flowable BindSingleVariable (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.X, exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		public Flowable LookupSingleVariable (Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.X);
		}

		/// <summary>
		/// Binds Label to the first argument; the second argument must exist and be the last one.
		/// </summary>
		public Flowable MatchTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = null;
			frame = PairFrame.nil;

			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(RuleSymbols.Label, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchSegmentAtom(exp.car, frame, env, globals);
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Any second argument that is not a SegmentAtom fails; otherwise its element list is
		/// scanned.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return MatchSegmentValues(((SegmentAtom) exp).segmentValue(),cframe,env,globals);
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentValues(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentValuesLoop(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same scan as MatchSegmentLoop, using MatchRemainingArguments at each position and label
		/// 1 for the promise.
		/// </summary>
		public Flowable MatchSegmentValuesLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedcframe = cframe;
			Flowable match = null;
			SegmentAtom matchedstatements = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.S1, matchedstatements));
			while(exp != Compound.nil)
			{
				match = MatchRemainingArguments(exp,cframe,env,globals);
				if((object) match != (object) KStream.theEmptyStream)
				{
					return match.interleave(new GenericPromise((DelayedCallInterface) this, 1, new object[]{ exp, iseg, savedcframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					matchedstatements.setEnd(exp);
				}
			}
			return MatchRemainingArguments(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Matches the current element with SingleValueMatcher and then, through label 0, binds S2
		/// to the elements after it.
		/// </summary>
		public Flowable MatchRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(
					new MatchClosure.SingleValueMatcher(env),
					null),
					exp.car,
					cframe,
					env,
					globals).flatmap(new SchMatcherInternalFunction(
						RuleSymbols.Sch,
						new SchMatcherFuncList(new MatchClosure.SingleValueMatcher(env), null),
						exp.car,
						env
						)
					).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[]{ exp.cdr, env, globals}));
			}
	        return KStream.theEmptyStream;
	    }

		
		/// <summary>
		/// Rule 1's body ignores the bindings.
		/// </summary>
		public Flowable ReturnTrue (Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Exactly two arguments are required; each is bound in turn.
		/// </summary>
		public Flowable MatchTwoElementList (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.Label, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Code, exp.car));
				exp = exp.cdr;

				return cframe;
			}

            return KStream.theEmptyStream;
        }

		public Flowable ReturnFalse (Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPatternCore(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Only a Def form proceeds, and its arguments are searched by MatchSegment.
		/// </summary>
		public Flowable MatchPatternCore(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object) (exp =WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.Def)) != (object) null ) return MatchSegment(((Compound) exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns TRUE only when SegmentPredicate holds for Modifiers and Modifiers does not
		/// include the value of FinalModifier(); otherwise it returns FALSE.
		/// </summary>
		public Flowable EvaluateNegation(Environment env, Globals globals)
		{
			if((object) env.lookupVariable(RuleSymbols.SegmentPredicate).apply(env.lookupVariable(RuleSymbols.Modifiers).crossCons(Compound.nil),null,globals).getHead() !=(object) Globals.FALSE)
			{
				
				if((object) env.lookupVariable(RuleSymbols.SegmentIncludes).apply(env.lookupVariable(RuleSymbols.FinalModifier).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(RuleSymbols.Modifiers).crossCons(Compound.nil)),null,globals).getHead() !=(object) Globals.FALSE)
				{
					Flowable res = Globals.FALSE;
					return res;
				}
				else
				{
					return Globals.TRUE;
				}
			}

			return Globals.FALSE;
		}

		public Flowable EvaluateBody (Environment env, Globals globals)
		{
			return EvaluateBodyCore(env,globals);
		}
		
		/// <summary>
		/// D holds one declaration from Defs.
		/// </summary>
		public Flowable EvaluateBodyCore(Environment env, Globals globals)
		{
			Sexp caseexps = env.lookupVariable(RuleSymbols.D).getHead();
			Flowable condresult = null;
			
			Frame frame = PairFrame.nil;
			Flowable result = MatchPattern(caseexps,frame,env,globals);
			// Each frame from MatchPattern passes through label 5, which keeps frames whose
			// modifiers pass EvaluateNegation; the head of what remains is used.
			if((object)(condresult = result.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 5, new object[]{ env, globals}))) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) condresult.getHead());
				// Produces Assign applied to (Id(Name), Init).
				return env.lookupVariable(RuleSymbols.Assign).apply(env.lookupVariable(RuleSymbols.Id).apply(env.lookupVariable(RuleSymbols.Name).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(RuleSymbols.Init).crossCons(Compound.nil)),null,globals);
			}
			else
			{
				condresult = PairFrame.nil;
				env = env.adjoin((Frame) condresult.getHead());

				// With no accepted declaration the body yields Nop().
				return env.lookupVariable(RuleSymbols.Nop).apply(Compound.nil, null, globals);
			}
		}
				} 
}
