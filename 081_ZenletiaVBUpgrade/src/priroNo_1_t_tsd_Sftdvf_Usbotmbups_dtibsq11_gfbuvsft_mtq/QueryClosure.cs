/*
 * Implements a closure whose apply picks one of four forms by closureid; each form matches the
 * argument list into a frame of bindings and then evaluates a body in the closure's environment
 * adjoined with that frame. The bodies build their result by applying functions looked up by
 * ParserSymbols names. Matching is split into chains of small methods that check a functor
 * keyword, bind a name and pass the rest of the list on through flatmap over streams of frames.
 * The empty stream means no match. Deferred steps are GenericInternalFunction or GenericPromise
 * objects that carry an integer label and a state array, and they come back through the call
 * method of the same object. Three nested matcher classes serve the nested patterns, and two of
 * the bodies first run a negation matcher over the head of the Code binding.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {
	
	/// <summary>
	/// This class represents a closure of source language.
	/// </summary>
	[System.Serializable]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		#region match
		/// <summary>
		/// Matches the arguments for closure id 3. The first argument is bound to VarName and
		/// exactly one more argument must follow. That second argument goes to MatchSchArgs with a
		/// ListPatternMatcher, starting from the frame that holds VarName. Each resulting frame is
		/// then flatmapped through a SchMatcherInternalFunction built from the same matcher setup
		/// and argument. Any other shape gives the empty stream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOneOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Bindings start from the empty frame; apply later adjoins the finished frame to the
			// closure's environment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty argument list fails at once, before any binding is made.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// After the first argument is consumed, exactly one element must remain. For (x y),
			// exp is (y) and the test passes; for (x y z), exp.cdr is (z) and the match fails.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The same ListPatternMatcher setup and the same second argument go both to
				// MatchSchArgs and to the SchMatcherInternalFunction that flatmaps its frames.
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(
					new ListPatternMatcher(env),null),exp.car,iframe,env,globals)
					.flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction( ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(
					new ListPatternMatcher(env),null),exp.car,env));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region assumez
		/// <summary>
		/// Body for closure id 3, run in an environment where the match has bound VarName and Expr.
		/// The result is built by nested applications: IdKeyword is applied to the cached
		/// one-element list, EqualsKeyword to that result followed by Expr, CaretKeyword to Sch
		/// followed by the EqualsKeyword result, and DiscardAssigns to VarName followed by the
		/// CaretKeyword result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument list for IdKeyword is kept in a static slot of UsingDefaultsTable, so
			// after the first call every call reuses the same Compound instance.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iusings = UsingDefaultsTable.UsingsCompoundSlot3;
			if(iusings == null)
			{
				// A one-element list holding UnderscoreSeparator, built only while the slot is
				// still null.
				iusings = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UsingDefaultsTable.UnderscoreSeparator, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UsingDefaultsTable.UsingsCompoundSlot3 = iusings;
			}
			// Each crossCons(Compound.nil) closes a one-element or two-element argument list, and
			// every apply here passes null as its exp argument.
			return env.lookupVariable(ParserSymbols.DiscardAssigns).apply(env.lookupVariable(ParserSymbols.VarName)
				.crossCons(env.lookupVariable(ParserSymbols.CaretKeyword)		.apply(env.lookupVariable(ParserSymbols.Sch)			.crossCons(env.lookupVariable(ParserSymbols.EqualsKeyword)				.apply(env.lookupVariable(ParserSymbols.IdKeyword)					.apply(iusings,null,globals)
					.crossCons(env.lookupVariable(ParserSymbols.Expr)			.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)
					.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)
				.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		#endregion
		#region cframep
		#region match
		/// <summary>
		/// Matches closure id 2, which takes exactly two arguments: the first is bound to VarName
		/// and the second to Code, so (a b) gives VarName = a and Code = b. On success the frame
		/// itself is returned as the match result, and apply reads it back with getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Length() must be exactly 2, so both (a) and (a b c) yield the empty stream.
			if(exp.Length() == 2)
			{
				iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, exp.car));
				exp = exp.cdr;
				iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Code, exp.car));
				exp = exp.cdr;
				return iframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#endregion
		#region formsgot
		/// <summary>
		/// Body for closure id 2. The result is the value looked up for Code, so for (a b) the
		/// closure returns what b is bound to in the adjoined environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSegmentValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Code);
		}
		#endregion
		#region top
		#region match
		/// <summary>
		/// Matches closure id 1. The outer shape is the same as for closure id 3: the first
		/// argument becomes VarName and exactly one more argument must follow. Here that argument
		/// is parsed by ProcessMatchOperand instead of a matcher object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Exactly one argument must remain; a trailing extra argument makes the whole match
			// empty.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ProcessMatchOperand(exp.car,iframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the operand to be a TryKeyword form according to
		/// WfeHelper.wfeFunctorCheckExpression. A null from that check means no match. Otherwise
		/// the form's arguments (its cdr) go to ProcessOperandList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to what the helper returned, so the cast below works on the
			// checked form.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TryKeyword)) != null)
			{
				return ProcessOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the first argument of the TryKeyword form to EvaluateOperandSequence. For each
		/// frame that yields, the deferred label 5 step gets the remaining arguments and binds them
		/// to Rest. An empty argument list fails, so a TryKeyword form with no arguments never
		/// matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// State for label 5 is {exp.cdr, env, globals}, and call unpacks it in that order
				// together with the frame in arg.
				return EvaluateOperandSequence(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,exp.cdr,env,globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through call label 5 with the operands that follow the first one inside the
		/// TryKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBodyExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentFrame(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom that runs from exp to the end of the list. For TryKeyword
		/// arguments (s a b), Rest covers (a b); for (s), it covers the empty list. This step
		/// always succeeds and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matches a SeqKeyword form through EvaluateFunctorOperand, which binds Code. For each
		/// resulting frame, label 4 then binds InternalBody to the whole operand as it was passed
		/// in here, because the reassignment inside EvaluateFunctorOperand does not touch this exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iresult = null;
			iresult = EvaluateFunctorOperand(exp,cframe,env,globals);
			return iresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,exp,env,globals));
		}
		/// <summary>
		/// Reached through call label 4. Records the SeqKeyword operand as InternalBody, which the
		/// body methods later place as the last element of the list given to DiscardVariables.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.InternalBody,exp));
			return cframe;
		}
		/// <summary>
		/// Requires a SeqKeyword form and passes its arguments on. Any other operand yields the
		/// empty stream, which fails the whole closure id 1 match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.SeqKeyword)) != null)
			{
				return ProcessOperandArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOperandArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentArguments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Code to a SegmentAtom over every argument of the SeqKeyword form, so a form with
		/// arguments a and b gives a Code segment over (a b). TestRuleHead later takes the head of
		/// this binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Code,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		#endregion
		#endregion
		#region qshift
		/// <summary>
		/// Body for closure id 1, run with VarName, Code, InternalBody and Rest bound. It first
		/// defines VarSegment. When TestRuleHead returns FALSE, meaning NotMatcher matched the head
		/// of Code, VarSegment is Segment applied to the one-element list of VarName; otherwise it
		/// is Segment applied to the empty list. It then returns TryKeyword applied to a list. The
		/// first element is DiscardVariables applied to VarSegment followed by InternalBody, and
		/// the remainder is the result of DiscardTry applied to VarName and Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertionRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( ParserSymbols.VarSegment,TestRuleHead(env,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(ParserSymbols.Segment)					.apply(env.lookupVariable(ParserSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals):env.lookupVariable(ParserSymbols.Segment)					.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals))).forceAllSolutions();
			// The statement above calls forceAllSolutions on the defined value before this chain
			// looks VarSegment up.
			return env.lookupVariable(ParserSymbols.TryKeyword).apply(env.lookupVariable(ParserSymbols.DiscardVariables)						.apply(env.lookupVariable(ParserSymbols.VarSegment)							.crossAppend(env.lookupVariable(ParserSymbols.InternalBody)								.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
							null,globals)			.crossCons(env.lookupVariable(ParserSymbols.DiscardTry)				.apply(env.lookupVariable(ParserSymbols.VarName)					.crossCons(env.lookupVariable(ParserSymbols.Rest)						.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
				null,globals)			.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,globals);
		}
		#endregion
		#region qquote?
		#region match
		/// <summary>
		/// Takes the head of the Code binding and matches it with NotMatcher from an empty frame.
		/// The answer is inverted: TRUE means the match produced the empty stream, and FALSE means
		/// it produced anything else. The test compares by reference with KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestRuleHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Code holds the SegmentAtom bound by BindSegmentArguments or BindExpressionTail;
			// getHead takes the first value of the lookup.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iexp = env.lookupVariable(ParserSymbols.Code).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchSchArgs and the flatmapped SchMatcherInternalFunction each get their own
			// NotMatcher over the same head expression and empty frame.
			if((iresult = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new NotMatcher(env),null),iexp,iframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction( ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new NotMatcher(env),null),iexp,env))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		#endregion
		#endregion
		#region match-and
		#region match
		/// <summary>
		/// Matches closure id 0. The first argument is bound to VarName and exactly one further
		/// argument must follow. EvaluateSegmentOperand then requires that argument to be a
		/// SegmentAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairedOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A missing second argument, or any argument after it, makes the match empty.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return EvaluateSegmentOperand(exp.car,iframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a SegmentAtom is accepted. Its segmentValue list is passed on, and any other kind
		/// of operand fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return ProcessSegmentOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The segment must be non-empty. Its first element must be a CatchKeyword form, which
		/// EvaluateSegmentHead handles. For each frame from that, label 2 binds Rest to the segment
		/// elements after the form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// State for label 2 is {exp.cdr, env, globals}.
				return EvaluateSegmentHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,exp.cdr,env,globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through call label 2 with the segment elements that follow the CatchKeyword
		/// form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentBody(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom over those trailing elements, which may be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Requires a CatchKeyword form and passes its arguments to ProcessSegmentTail. They are
		/// then split into leading Exceptions and a final SeqKeyword operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.CatchKeyword)) != null)
			{
				return ProcessSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentOperands(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Splits the CatchKeyword arguments so that every element except the last is bound to
		/// Exceptions, and the last must be a SeqKeyword form. Trace for arguments (a b s): the try
		/// on (a b s) fails because more than one element remains, and Exceptions grows to (a). The
		/// try on (b s) fails and Exceptions grows to (a b). Then EvaluateLastOperand on (s)
		/// succeeds. iseg stays at the start while exp walks forward, and label 1 re-enters here
		/// with a later exp and the same iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame from before Exceptions is added, so a retry through the promise
			// starts without this binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iresult = null;
			// The segment runs from iseg to exp and starts empty. It is bound before the loop, and
			// its end is then moved in place with setEnd, so the frame passed to
			// EvaluateLastOperand sees the grown segment without a new binding.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Exceptions,iatom));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// EvaluateLastOperand fails unless exactly one element remains, so this test can
				// pass only when exp is the last element and that element is a SeqKeyword form.
				if((iresult = EvaluateLastOperand(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The success is interleaved with a label 1 promise holding {exp, iseg,
					// origframe, env, globals}, so a split further along is tried lazily after
					// this one.
					return iresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,exp,iseg,origframe,env,globals));
				}
				else
				{
					// Moving to the next element also extends Exceptions by one, because the
					// atom's end follows exp.
					exp = exp.cdr;
					iatom.setEnd(exp);
				}
			}
			// Reached when exp is nil, where EvaluateLastOperand returns the empty stream. This
			// covers an empty CatchKeyword argument list and one whose last element is not a
			// SeqKeyword form.
			return EvaluateLastOperand(exp,cframe,env,globals);
		}
		/// <summary>
		/// Succeeds only on a one-element list, whose element goes to EvaluateOperandChain; nil or
		/// a longer list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLastOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return EvaluateOperandChain(exp.car,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the element as a SeqKeyword form, which binds Code, and then uses label 0 to
		/// bind InternalBody to the element as passed in. The closure id 1 path does the same in
		/// EvaluateOperandSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// State for label 0 is {exp, env, globals}.
			return EvaluateExpressionOperand(exp,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,exp,env,globals));
		}
		/// <summary>
		/// Reached through call label 0; binds InternalBody to the whole SeqKeyword element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.InternalBody,exp));
			return cframe;
		}
		/// <summary>
		/// Same SeqKeyword check as EvaluateFunctorOperand; a null from WfeHelper means the element
		/// is not that form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.SeqKeyword)) != null)
			{
				return ProcessExpressionTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessExpressionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindExpressionTail(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Code to a SegmentAtom over the SeqKeyword arguments; TestQueryHead later matches
		/// the head of this binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Code,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		#endregion
		#endregion
		#region cshift
		/// <summary>
		/// Body for closure id 0, run with VarName, Exceptions, Code, InternalBody and Rest bound.
		/// VarSegment is defined as in EvaluateAssertionRule, but TestQueryHead decides it. The
		/// result is Segment applied to a list. Its first element is CatchKeyword applied to
		/// Exceptions followed by the DiscardVariables result. Its remainder is the result of
		/// DiscardTry applied to VarName and Rest. DiscardVariables again gets VarSegment followed
		/// by InternalBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( ParserSymbols.VarSegment,TestQueryHead(env,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(ParserSymbols.Segment)					.apply(env.lookupVariable(ParserSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals):env.lookupVariable(ParserSymbols.Segment)					.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals))).forceAllSolutions();
			// Exceptions is joined with crossAppend, while the DiscardVariables result is added
			// with crossCons and nil, the same pairing used for VarSegment and InternalBody.
			return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.CatchKeyword).apply(env.lookupVariable(ParserSymbols.Exceptions)		.crossAppend(env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.VarSegment).crossAppend(env.lookupVariable(ParserSymbols.InternalBody).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)		.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)		.crossCons(env.lookupVariable(ParserSymbols.DiscardTry).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		#endregion
		#region xsquotep
		#region match
		/// <summary>
		/// Same test as TestRuleHead but with NotNotMatcher. It returns TRUE when matching the head
		/// of Code yields the empty stream and FALSE otherwise. EvaluateQueryRule gives VarSegment
		/// the VarName list only in the FALSE case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestQueryHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iexp = env.lookupVariable(ParserSymbols.Code).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((iresult = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new NotNotMatcher(env),null),iexp,iframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction( ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new NotNotMatcher(env),null),iexp,env))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		#endregion
		#endregion
		#region swapenv
		
		/// <summary>
		/// Resumes a deferred step. Each GenericInternalFunction or GenericPromise built in
		/// QueryClosure carries one of these labels, and its state array is unpacked here in the
		/// order it was stored. Labels 3, 6 and 7 come from apply's CallXOperator branches and hold
		/// only globals. They adjoin the frame in arg to the closure's environment and run the body
		/// for closure id 0, 1 or 3. The other labels continue a match by extending the frame in
		/// arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state,
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				case 7:
					// The adjoined environment is stored in the shared static
					// InternalFunction.addjoinresult and read straight back as the body's
					// argument, before the body itself runs.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult
						= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
						arg.getHead());
					// state[0] is the globals object that apply stored when it created the label 7
					// function.
					result = BuildAssertion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 6:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult
						= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
						arg.getHead());
					result = EvaluateAssertionRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 5:
					// Label 5 state is {TryKeyword operands after the first, env, globals}; arg is
					// the frame produced by matching the first operand.
					result = ProcessBodyExpressions((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame)
						arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 4:
					// Label 4 state holds the SeqKeyword operand itself, which is bound to
					// InternalBody.
					result = BindSingleExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame)
						arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 3:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult
						= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
						arg.getHead());
					result = EvaluateQueryRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 2:
					// Label 2 binds Rest to the segment elements after the CatchKeyword form.
					result = EvaluateSegmentBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame)
						arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 1:
					// Label 1 comes from the promise in BindSegmentOperands, with state {exp,
					// iseg, origframe, env, globals}. The retry moves one element past the stored
					// exp and starts again from origframe, not from arg.
					result = BindSegmentOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,
						(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],
						(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 0:
					// Label 0 binds InternalBody on the closure id 0 path; arg is the frame that
					// already holds Code.
					result = BindExpressionOperand((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame)
						arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Selects which of the four forms apply runs (3, 2, 1 or 0). The constructor sets it and
		/// getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// env goes to the ClosureAtom base constructor; the env used later by apply and call is
		/// that inherited member.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		#endregion
		/// <summary>
		/// Runs the match for closureid and, when it succeeds, the matching body in env adjoined
		/// with the frame. When exp is CallXOperator, the body is deferred through flatmap with
		/// label 3, 6 or 7, so it runs for every frame in the match stream. Otherwise only the
		/// first frame, taken with getHead, is used. Closure id 2 has no deferred branch and always
		/// uses the first frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iresult = null;
			switch(closureid)
			{
				case 3:
					// The assignment inside the condition keeps iresult for the fallback check
					// after the switch.
					if((iresult=EvaluateOneOperand(args,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp!=ParserSymbols.CallXOperator)
						{
							result = BuildAssertion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iresult.getHead()),globals);
						}
						else
						{
							// Only globals is stored; the frame arrives later as arg of call label
							// 7.
							result = iresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,globals));
						}
					}
					break;
				case 2:
					// Closure id 2 ignores exp here and uses only the first frame.
					if((iresult=BindTwoArguments(args,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ReturnSegmentValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iresult.getHead()),globals);
					}
					break;	
				case 1:
					if((iresult=EvaluateSingleMatch(args,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp!=ParserSymbols.CallXOperator)
						{
							result = EvaluateAssertionRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iresult.getHead()),globals);
						}
						else
						{
							// Label 6 resumes in call with EvaluateAssertionRule for each frame.
							result = iresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,globals));
						}
					}
					break;	
				case 0:
					if((iresult=EvaluatePairedOperands(args,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp!=ParserSymbols.CallXOperator)
						{
							result = EvaluateQueryRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iresult.getHead()),globals);
						}
						else
						{
							// Label 3 resumes in call with EvaluateQueryRule for each frame.
							result = iresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,globals));
						}
					}
					break;	
			}
			// In every case, result is set only after a non-empty iresult, so a failed match
			// reaches this fallback with result unset. What comes back then depends on exp: the
			// empty stream for CallXOperator, exp itself when it is a SymbolAtom, and an
			// OutOfTheLanguageException for anything else, including a null exp.
			if(iresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp==ParserSymbols.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
					result = exp;
				}
				else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Builds a new closure with the same closureid over the given environment, passing null
		/// for globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid,env,null);
		}
		#region match
		/// <summary>
		/// Matcher that closure id 3 uses on its second argument. It accepts an EqualsKeyword form
		/// whose first argument is an IdKeyword form holding exactly one value, equalp to the
		/// VarName already in the frame, and whose remaining arguments are exactly one expression,
		/// bound to Expr. For example, with VarName = x, an EqualsKeyword form over an IdKeyword
		/// form of x and a value e binds Expr = e. An IdKeyword form of another value, or two
		/// trailing expressions, gives the empty stream.
		/// </summary>
		[System.Serializable]
		public class ListPatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
			
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			public ListPatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e){
				env = e;
			}
			
			/// <summary>
			/// Entry from match. A null from the EqualsKeyword check means no match; otherwise the
			/// form's arguments go to MatchListOperands.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.EqualsKeyword)) != null)
				{
					return MatchListOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument must pass MatchFunctorPattern. For each frame, label 0 then
			/// checks that exactly one argument follows and binds it to Expr. An empty argument
			/// list fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// State for label 0 is {exp.cdr, env, globals}.
					return MatchFunctorPattern(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,exp.cdr,env,globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Reached through call label 0; only a one-element list is accepted, so a missing or
			/// extra trailing argument ends the match.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Expr,exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires an IdKeyword form and passes its arguments to MatchEqualityPattern.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdKeyword)) != null)
				{
					return MatchEqualityPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Needs exactly one argument, and it must be equalp to the first value of the VarName
			/// binding in cframe. On success the frame is returned unchanged, because this step
			/// only checks and binds nothing.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualityPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
					&& cframe.getBinding(ParserSymbols.VarName).firstValue().equalp(exp.car))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Resumes label 0 from MatchListOperands with state {trailing arguments, env,
			/// globals}.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state,
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch(label)
				{
					case 0:
						result = MatchSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)
							arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
							(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
				}
				return result;
			}
			/// <summary>
			/// Override of SchMatcherFunc.match; the chain starts at MatchListExpression.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchListExpression(exp,cframe,env,globals);
			}
		}
		#endregion
		#region match
		/// <summary>
		/// Matcher that TestRuleHead runs over the head of Code. It accepts a VariableKeyword form
		/// whose first argument is a VarKeyword form. The first argument of that inner form is
		/// bound to VarName1 and kept only if IsEqual, applied to VarName and VarName1, does not
		/// answer with the FALSE object. Later inner arguments are bound to VarRest, and the
		/// arguments after the VarKeyword form are bound to Rest.
		/// </summary>
		[System.Serializable]
		public class NotMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
			
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			public NotMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e){
				env = e;
			}
			
			/// <summary>
			/// Requires a VariableKeyword form; any other expression gives the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VariableKeyword)) != null)
				{
					return MatchNotOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument goes to MatchNotFunctor, and label 2 then binds the remaining
			/// arguments to Rest. An empty argument list fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// State for label 2 is {exp.cdr, env, globals}.
					return MatchNotFunctor(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,exp.cdr,env,globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Reached through call label 2 with the VariableKeyword arguments after the VarKeyword
			/// form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return BindNotSegment(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// Binds Rest to a SegmentAtom over those arguments, which may be empty.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// Requires a VarKeyword form and passes its arguments to MatchNotArguments.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VarKeyword)) != null)
				{
					return MatchNotArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Binds the first argument to VarName1 and filters the frame through ResolveNotResult.
			/// For each surviving frame, label 1 binds the remaining arguments to VarRest. An empty
			/// VarKeyword form fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return ResolveNotResult(BindNotOperand(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,exp.cdr,env,globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return BindNotSegmentBody(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// Binds VarRest to a SegmentAtom over the VarKeyword arguments after the first.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.VarRest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// Keeps matchresult, the frame holding VarName1, only when the equality probe allows
			/// it. An empty probe result rejects the frame. A singleton result rejects it when the
			/// returned stream is the FALSE object itself, and otherwise returns the frame as is. A
			/// longer stream is flatmapped with label 0, which yields the frame once for each value
			/// that is not FALSE.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNotResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable iresult = null;
					// matchresult is cast to Frame, so the incoming stream must be a frame, as
					// BindNotOperand returns. The probe runs in env adjoined with that frame,
					// where VarName1 is visible.
					return (iresult = (iresult = ProbeNotEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream?Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream:iresult.isSingletonStream()?iresult == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream:matchresult:(iresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,matchresult))));
				}
			}
			/// <summary>
			/// Applies the function bound to IsEqual to the two-element list of VarName and
			/// VarName1, both looked up in the adjoined environment.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProbeNotEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.VarName1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			/// <summary>
			/// Adds VarName1 for the operand under test and always returns the frame; the test
			/// happens afterwards in ResolveNotResult.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.VarName1,exp));
				return cframe;
			}
			/// <summary>
			/// Labels 2 and 1 continue the match by binding Rest and VarRest. Label 0 is the
			/// per-value filter from ResolveNotResult, whose state[0] is the frame to return.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state,
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch(label)
				{
					case 2:
						result = MatchNotSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)
							arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
							(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 1:
						result = MatchNotSegmentBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)
							arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
							(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 0:
						// FALSE is compared by reference, so only that exact object rejects the
						// frame.
						if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
						}
						else
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
				}
				return result;
			}
			/// <summary>
			/// Override of SchMatcherFunc.match; the chain starts at MatchNotExpression.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchNotExpression(exp,cframe,env,globals);
			}
		}
		#endregion
		#region match
		/// <summary>
		/// Matcher that TestQueryHead runs over the head of Code. Its steps, keywords and bindings
		/// are the same as NotMatcher's. It accepts a VariableKeyword form whose first argument is
		/// a VarKeyword form. VarName1 holds the first inner argument and is kept only when IsEqual
		/// with VarName does not answer FALSE. VarRest holds the other inner arguments, and Rest
		/// holds the arguments after the VarKeyword form.
		/// </summary>
		[System.Serializable]
		public class NotNotMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
			
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			public NotNotMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e){
				env = e;
			}
			
			/// <summary>
			/// Requires a VariableKeyword form; anything else gives the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleNegationExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VariableKeyword)) != null)
				{
					return MatchDoubleNegationOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument goes to MatchDoubleNegationFunctor, and label 2 then binds the
			/// rest to Rest. An empty argument list fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleNegationOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// State for label 2 is {exp.cdr, env, globals}.
					return MatchDoubleNegationFunctor(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,exp.cdr,env,globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleNegationSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return BindDoubleNegationSegment(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// Binds Rest to a SegmentAtom over the VariableKeyword arguments after the VarKeyword
			/// form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDoubleNegationSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// Requires a VarKeyword form and passes its arguments on.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleNegationFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VarKeyword)) != null)
				{
					return MatchDoubleNegationArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Binds VarName1, filters through ResolveDoubleNegation, and then uses label 1 to bind
			/// the other inner arguments to VarRest.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleNegationArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return ResolveDoubleNegation(BindDoubleNegationOperand(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,exp.cdr,env,globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleNegationBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return BindDoubleNegationBody(exp,exp,cframe,env,globals);
			}
			/// <summary>
			/// Binds VarRest to a SegmentAtom over the VarKeyword arguments after the first,
			/// possibly empty.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDoubleNegationBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.VarRest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// Same filter as NotMatcher.ResolveNotResult. An empty probe rejects the frame, a
			/// singleton that is the FALSE object rejects it, any other singleton keeps it, and a
			/// longer stream is filtered value by value through label 0.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDoubleNegation(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable iresult = null;
					return (iresult = (iresult = ProbeDoubleNegationEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream?Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream:iresult.isSingletonStream()?iresult == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream:matchresult:(iresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,matchresult))));
				}
			}
			/// <summary>
			/// Applies IsEqual to VarName and VarName1 in the environment adjoined with the new
			/// frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProbeDoubleNegationEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.VarName1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			/// <summary>
			/// Always returns the frame with VarName1 added; the equality check comes afterwards.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDoubleNegationOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( ParserSymbols.VarName1,exp));
				return cframe;
			}
			/// <summary>
			/// Label 0 returns state[0], the frame, for every probe value other than the FALSE
			/// object; labels 1 and 2 bind VarRest and Rest.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state,
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch(label)
				{
					case 2:
						result = MatchDoubleNegationSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)
							arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
							(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 1:
						result = MatchDoubleNegationBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)
							arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
							(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
					case 0:
						if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
						}
						else
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
				}
				return result;
			}
			/// <summary>
			/// Override of SchMatcherFunc.match; the chain starts at MatchDoubleNegationExpression.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchDoubleNegationExpression(exp,cframe,env,globals);
			}
		}
		#endregion
	}
}
