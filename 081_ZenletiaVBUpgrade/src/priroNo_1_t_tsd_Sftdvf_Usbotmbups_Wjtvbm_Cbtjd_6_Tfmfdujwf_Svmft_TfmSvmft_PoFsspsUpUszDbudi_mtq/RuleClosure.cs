/*
 * Implements a set of rewrite rules as one closure whose closureid picks the argument pattern
 * apply tries and the body it then runs. Id 3 accepts a DefList of modifiers and definitions. Id 4
 * rewrites one Def inside it. Id 1 accepts a flag, a label and a Resume form naming that label; id
 * 2 turns any single argument into an empty Segment, and id 0 returns the third of three
 * arguments. Each matcher builds a Frame from PairFrame.nil, apply adjoins the first matching
 * frame to the environment, and each body reads those bindings back with lookupVariable and builds
 * its output by applying other looked-up closures. When exp is RuleSymbols.CallXOperator, ids 3
 * and 1 run their body on every matching frame through call continuations, and the nested matcher
 * classes recognise the DefList and Resume forms those two ids take.
 */
using System;
using Object=System.Object;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
	/// <summary>
	/// The constructor fixes closureid, and apply switches on it to choose a matcher and a body.
	/// call switches on a separate label to resume work deferred through GenericInternalFunction
	/// and GenericPromise objects that point back at this instance.
	/// </summary>
	[System.Serializable]
	public class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Pattern for id 3: succeeds only when exp holds exactly one argument, which TwoArgMatcher
		/// must accept as a DefList with two operands. The same matcher list goes both to
		/// MatchSchArgs and to the SchMatcherInternalFunction that flatmaps its results, so every
		/// alternative frame is matched the same way.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The test reads as "exp is non-empty and exp.cdr is nil", that is, exactly one
			// argument: (a) passes, while () and (a b) give the empty stream.
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.TwoArgMatcher(env),null),exp.car,frame,env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.TwoArgMatcher(env),null),exp.car, env));
			
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}


		/// <summary>
		/// Body for id 3, run where Modifiers and Defs are bound. It maps a new id 4 closure over
		/// Defs, and that closure captures this same env so each rewrite can read Modifiers. The
		/// mapped list is defined as NewDefs, and forceAllSolutions is applied to that definition
		/// before NewDefs is read back below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(RuleSymbols.NewDefs, env.lookupVariable(RuleSymbols.MapSegment).apply(new RuleClosure(4 , env, globals).crossCons(env.lookupVariable(RuleSymbols.Defs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals))).forceAllSolutions();



			// The result is Segment applied to a rebuilt DefList(Modifiers, NewDefs), added with
			// crossCons, with the output of ExtractVariableDeclarationsFromInitCode on Caret(Sch,
			// Nop()) joined after it by crossAppend. NewDefs must be defined by the previous
			// statement before this lookup.
			return env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.DefList).apply(env.lookupVariable(RuleSymbols.Modifiers).crossCons(env.lookupVariable(RuleSymbols.NewDefs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.ExtractVariableDeclarationsFromInitCode).apply(env.lookupVariable(RuleSymbols.Caret).apply(env.lookupVariable(RuleSymbols.Sch).crossCons(env.lookupVariable(RuleSymbols.Nop).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}


		/// <summary>
		/// Pattern for id 4: exactly one argument, bound to D; any other count gives the empty
		/// stream. The frame is returned directly as the match result for apply to adjoin.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.D,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				
				return frame;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body for id 4; all the work on the value bound to D happens in ExpandHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return this.ExpandHead(env, globals);
		}


		/// <summary>
		/// Rewrites one definition. If D's head is a Def holding a type followed by an initialiser,
		/// and Modifiers pass IsNotMatch, it returns a new Def built from the same leading items
		/// S1, the same TypeName, GetDefaultValue(TypeName) where the initialiser was, and the same
		/// trailing items S2. Otherwise the head comes back unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// head is the first element of D's value. frame starts empty and collects S1,
			// TypeName, Init and S2 during matching.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head;Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;;head = env.lookupVariable(RuleSymbols.D).getHead();;

			; result  = null;
			// MatchFunctor yields one frame per way of splitting the Def operands, and flatmap
			// with label 3 keeps only frames whose IsNotMatch value is not FALSE. Example: for
			// operands (a T e b), where a fails the RType check and T and e pass the RType and
			// RExpression checks, the frame binds S1=(a), TypeName=T, Init=e and S2=(b).
			if ((result  = (this.MatchFunctor(head, frame, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object [] {env, globals}))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				// Only the first surviving frame is used; any later split in the stream is not
				// looked at.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)result.getHead());

				// S1 and S2 are joined around the new type and default pair with crossAppend, so
				// the items before and after keep their order.
				return env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.S1).crossAppend(env.lookupVariable(RuleSymbols.TypeName).crossCons(env.lookupVariable(RuleSymbols.GetDefaultValue).apply(env.lookupVariable(RuleSymbols.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			}
			
			else if ((result  = this.AddResultBinding(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				// This fallback binds X to the unchanged head. Definitions with no type and
				// initialiser pair, or whose Modifiers make IsNotMatch FALSE, pass through as they
				// were.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)result.getHead());

				return env.lookupVariable(RuleSymbols.X);
			}
			
			else
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ErrorToTryCatchAtoms.MatchCaseOption);
		}


		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddResultBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.X,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) expr));

			return cframe;
		}


		/// <summary>
		/// Filter reached through call label 3. It returns TRUE only when SegmentPredicate accepts
		/// Modifiers and SegmentIncludes finds that FinalModifier()'s value is not among them;
		/// every other outcome is FALSE. So, once the predicate passes, a modifier list that
		/// contains the final modifier blocks the rewrite.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsNotMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each test is judged by the first element of its result. Anything other than
			// Globals.FALSE, TRUE included, counts as a pass.
			if (env.lookupVariable(RuleSymbols.SegmentPredicate).apply(env.lookupVariable(RuleSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				if (env.lookupVariable(RuleSymbols.SegmentIncludes).apply(env.lookupVariable(RuleSymbols.FinalModifier).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				else
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}


		/// <summary>
		/// Entry to the Def matcher used by ExpandHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return this.MatchFunctorExpression(exp, cframe, env, globals);
		}


		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// wfeFunctorCheckExpression gives null when exp is not a form headed by Def. On
			// success, the cdr of the returned form is the operand list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Def)) != null) 
			{
				
				return this.MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}


		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The operand list is passed both as the start of S1 and as the current position, so
			// S1 starts out empty.
			return this.MatchSegmentsLoop(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Searches for the split point. S1 covers iseg up to exp, and at each position MatchPair
		/// tries to read a type and an initialiser. The first success is returned interleaved with
		/// a promise (call label 1) that resumes one position later, so all splits come out lazily
		/// as alternatives. If no position matches, the result is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// startFrame keeps the frame as it was before S1 was bound, so a resumed search binds
			// a fresh S1 on top of it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;startFrame = cframe;;;

			// S1 is bound to a SegmentAtom that setEnd later changes in place. The binding in
			// cframe holds that same object, so it follows each change.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S1,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp))));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Returning here leaves the segment's end at the current exp, which is the span
				// the returned frame's S1 must have.
				if ((result  = this.MatchPair(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object [] {exp, iseg, startFrame, env, globals}));
				
				exp = exp.cdr;
				// Moving exp and then calling setEnd keeps S1 ending exactly where the next
				// MatchPair attempt starts. Example: from (a T e), after a fails, S1 becomes (a)
				// and the next attempt is at (T e).
				segment.setEnd(exp);
			}
			
			// exp is nil here, and MatchPair returns the empty stream for nil, so an exhausted
			// search fails.
			return this.MatchPair(exp, cframe, env, globals);
		}


		/// <summary>
		/// Needs at least two items. The first must pass AMHelper.isType with RType and becomes
		/// TypeName; the second must pass with RExpression and becomes Init. Whatever follows
		/// becomes S2. Example: (T e) gives an empty S2, while (T) fails because the second item is
		/// missing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RType, exp.car, env, globals))
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				exp = exp.cdr;
			}
			
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RExpression, exp.car, env, globals))
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Init,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				exp = exp.cdr;
			}
			
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return this.BindSegmentRest(exp, exp, cframe, env, globals);
		}


		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// S2 runs from exp to the end of the list, with Compound.nil marking the end.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S2,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}


		/// <summary>
		/// Pattern for id 2: accepts exactly one argument of any shape and binds it to Code.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Code,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				
				return frame;
			}
			
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}


		/// <summary>
		/// Body for id 2: applies Segment to an empty argument list, so the result is the same
		/// whatever argument matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(RuleSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}


		/// <summary>
		/// Pattern for id 1: binds the first argument to Flag and the second to Label, then needs
		/// exactly one more, which SingleArgMatcher must accept as a Resume form. Example: (f L
		/// (Resume L)) binds Flag=f, Label=L, LabelName=L. (f L (Resume M)) fails if EqualPredicate
		/// finds L and M different, and two or four arguments always fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Flag,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				
				exp = exp.cdr;
			}
			
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Label,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				
				exp = exp.cdr;
			}
			
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			// After two cdrs, this is the exactly-one-left test, so the full argument list must
			// have three items.
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// frame already holds Flag and Label and is passed in as the starting frame. That
				// is how Label reaches SingleArgMatcher's equality test.
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.SingleArgMatcher(env),null),exp.car,frame,env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure.SingleArgMatcher(env),null),exp.car, env));
			}
			
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}


		/// <summary>
		/// Body for id 1. It passes Flag, Label and one built statement to
		/// ReplaceResumeWithRetryFlag. The statement is Caret(Sch, Seq(Assign(Id(Flag), TRUE),
		/// ContinueWhile())): an assignment of TRUE to the flag, followed by ContinueWhile().
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTwoArgExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(RuleSymbols.ReplaceResumeWithRetryFlag).apply(env.lookupVariable(RuleSymbols.Flag).crossCons(env.lookupVariable(RuleSymbols.Label).crossCons(env.lookupVariable(RuleSymbols.Caret).apply(env.lookupVariable(RuleSymbols.Sch).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.Assign).apply(env.lookupVariable(RuleSymbols.Id).apply(env.lookupVariable(RuleSymbols.Flag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.ContinueWhile).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}


		/// <summary>
		/// Pattern for id 0: exactly three arguments, bound in order to F, L and X. Length() is
		/// checked first, so the car and cdr steps below always have items to read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.L,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.X,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
				
				exp = exp.cdr;
				
				return frame;
			}
			
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}


		/// <summary>
		/// Body for id 0: the result is the third argument; F and L are bound but not part of the
		/// output.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(RuleSymbols.X);
		}

		/// <summary>
		/// Set once by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env is passed on to the base class.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{

			closureid = cid;
		}

		/// <summary>
		/// Continuation entry for deferred work built with this instance. label picks the step, and
		/// state holds the values captured when the continuation was built. Labels 4 and 0 finish
		/// ids 3 and 1 for each frame, labels 3 and 2 filter ExpandHead's candidate frames, and
		/// label 1 resumes MatchSegmentsLoop.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{ 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{

				case 4 : 
					// addjoinresult is a static field of InternalFunction, so it is shared by all
					// callers; it is written here and read on the next line. env is the member
					// inherited from ClosureAtom, not a value from state.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg.getHead());
					return this.RunRuleBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
 
				// state holds {env, globals} from ExpandHead, and arg is one candidate frame.
				// IsNotMatch runs in env extended with that frame, so it sees Modifiers together
				// with the candidate's bindings.
				case 3 : 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable test; 
					if ((test = 
						this.IsNotMatch(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1])
					) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					 
					else{if (test.isSingletonStream()) { 
						// A single non-FALSE value keeps the candidate by returning the frame
						// itself. A test with several values is handed to label 2, with the frame
						// saved in state.
						if (test != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
							return arg;
						 
						else
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
					}
					else 
						return test.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object [] {arg}));}
					// Reached when the test is empty or FALSE; result is then the empty stream.
					break; 
 
				// Filter continuation: it passes the saved frame in state[0] through only for a
				// non-FALSE test value.
				case 2 : 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
						return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					 
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
 
				// Resumes the segment search one item after the position saved in state[0], using
				// the original iseg and startFrame, so the next S1 is one item longer. Example:
				// after a match found at (T e b), the search resumes at (e b).
				case 1 : 
					return this.MatchSegmentsLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

				// Same as label 4, but for id 1: each frame from MatchTwoArgs is adjoined, and
				// BuildTwoArgExpansion runs on it.
				case 0 : 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg.getHead());
					return this.BuildTwoArgExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
 
			}// switch 
 
 
			return result; 
 
		}
 
		/// <summary>
		/// Runs the pattern chosen by closureid on args, then runs the body on the matching frame.
		/// exp acts as a mode marker. When it is RuleSymbols.CallXOperator, ids 3 and 1 run their
		/// body on every frame through call, and a failed match gives the empty stream. Otherwise a
		/// failed match returns exp if it is a SymbolAtom and throws OutOfTheLanguageException for
		/// anything else.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = null;
			switch (closureid) 
                  	{
				
				case 4 : 
				// test.getHead() is the first frame of the match stream, and only that frame
				// reaches ExpandRule.
				if((test = BindSingleArg(args,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){ result = ExpandRule(
						env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)test.getHead()), globals);
				}

				break; 
				case 3 : 
				// Outside CallXOperator mode, only the first frame is used. In that mode, label 4
				// runs RunRuleBody once for each frame.
				if((test = MatchBindingForm(args,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){ {if(exp!=RuleSymbols.CallXOperator) result = 
						this.RunRuleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)test.getHead()), globals);
			else result =test.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object [] {globals}));}
				}

				break; 
				case 2 : 
				if((test = BindSingleValue(args,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){ result = EvaluateNil(
						env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)test.getHead()), globals);
				}

				break; 
				case 1 : 
				// Same split as id 3: the first frame only, or every frame through label 0.
				if((test = MatchTwoArgs(args,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){ {if(exp!=RuleSymbols.CallXOperator) result = 
						BuildTwoArgExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)test.getHead()), globals);
			else result =test.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object [] {globals}));}
				}

				break; 
				case 0 : 
				if((test = MatchThreeArgs(args,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){ result = ReturnResult(
						env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)test.getHead()), globals);
				}

				break; 
			}
			// Failure handling is shared by all ids and depends on test, not on result.
			if (test == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { if (exp == RuleSymbols.CallXOperator) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else 
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) return exp;
			else
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp);
                   }
			return result;

		}
		
      		/// <summary>
      		/// Builds a closure with the same closureid over a new environment. globals is passed
      		/// as null, and the constructor does not store it.
      		/// </summary>
      		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
      		{
      			return new RuleClosure(closureid, env, null);
      		}
      		
		/// <summary>
		/// Accepts a DefList form with exactly two operands, binding them to Modifiers and Defs; id
		/// 3 uses it through MatchSchArgs.
		/// </summary>
		[System.Serializable]
		public class TwoArgMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public TwoArgMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}

			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsInner(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				// A null result means exp is not headed by DefList.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DefList)) != null) 
				{
					
					return this.BindPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				// Length() == 2 rejects both shorter and longer operand lists before the two car
				// reads.
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Modifiers,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
					
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Defs,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car));
					
					exp = exp.cdr;
					
					return cframe;
				}
				
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Called by the runtime matcher; it forwards to MatchArgsInner with the same frame and
			/// environment.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchArgsInner(exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Accepts a Resume form with exactly one operand, but only when that operand equals the
		/// Label already in the frame. id 1 uses it.
		/// </summary>
		[System.Serializable]
		public class SingleArgMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public SingleArgMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}

			
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Resume)) != null) 
				{
					
					return this.MatchSingleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				// Exactly one operand, using the same non-empty, nil-cdr test as the enclosing
				// class.
				if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					
					// BindMatchValue adds LabelName first, so ResolveMatch can compare it with
					// Label.
					return this.ResolveMatch(this.BindMatchValue(exp.car, cframe, env, globals), env, globals);
				}
				
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


			/// <summary>
			/// Keeps matchresult only when the Label and LabelName equality test is not FALSE. An
			/// empty or FALSE test drops it, and a test with several values is resolved value by
			/// value through call label 0.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				
				if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					
					; result  = null;
					// The test runs in env extended with matchresult, so both Label and LabelName
					// are visible to it.
					if ((result  = this.ContinueMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)matchresult), globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						
						if (result.isSingletonStream()) { 
						if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							return matchresult;
						
						else
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
						
						else
							return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object [] {matchresult}));
					}
					
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				// EqualPredicate gets Label first and LabelName second, as a two-item list.
				return env.lookupVariable(RuleSymbols.EqualPredicate).apply(env.lookupVariable(RuleSymbols.Label).crossCons(env.lookupVariable(RuleSymbols.LabelName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}


			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.LabelName,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp));
				
				return cframe;
			}

			/// <summary>
			/// Continuation for ResolveMatch: label 0 returns the matchresult saved in state[0] for
			/// a non-FALSE value, and the empty stream for FALSE.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{ 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{

				case 0 : 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
						return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					 
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
 
			}// switch 
 
 
			return result; 
 
		}
 
			/// <summary>
			/// Called by the runtime matcher; it forwards to MatchSingle with the same arguments.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchSingle(exp, cframe, env, globals);
			}
		}
	}
}
