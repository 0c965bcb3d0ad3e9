/*
 * Implements four pattern-matching closures over argument lists, chosen by closureid. apply runs
 * the chosen matcher on the arguments, which returns a stream of binding frames, and then
 * evaluates a body in the environment extended with a frame. Matching is written in continuation
 * style. Helpers return streams and chain later steps with flatmap or interleave over
 * GenericInternalFunction and GenericPromise objects that carry a numeric label and a state array,
 * and call dispatches each label to its next step. Segment scans try each split point in turn, and
 * the nested matcher classes check single elements and add bindings to the same frame. Each body
 * is a chain of PercentVarUsedInCode tests that stops at the first result that is not FALSE.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
	
	/// <summary>
	/// A closure whose matcher and body are chosen by closureid, 0 to 3. Its defining environment
	/// lives in the inherited env field, which is also the env read by call cases 43, 29, 18 and 3.
	/// </summary>
	[Serializable]
	public class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Matcher for closure 3. It needs at least two arguments: the first becomes VarName, and
		/// the second must be a PercentTry form. That form's arguments split into a Code1 prefix,
		/// one element accepted by SequenceMatcher, and a Code2 rest. Any arguments after the
		/// second go to ContinueSequence once per frame through label 42. With zero or one argument
		/// the result is the empty stream.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			// Starts from PairFrame.nil. Each addBinding result is reassigned, so later steps see
			// the returned frame.
			Frame binds = PairFrame.nil;
			
			if ((object)exp != Compound.nil) {
				// VarName is what the nested matchers later compare with the identifier inside the
				// PercentId form.
				binds = binds.addBinding(new Binding(SymbolCatalog.VarName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			if ((object)exp != Compound.nil) {
				// Yields one frame for each way the PercentTry arguments can be split, or the
				// empty stream if the second argument is not a PercentTry form.
				Flowable retExp = this.CheckFunctorExpression(exp.car, binds, env, globals);
				// Label 42 checks the optional third argument separately for every frame produced
				// by the scan.
				return retExp.flatmap(new GenericInternalFunction(this, 42, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through call label 42. cframe already holds VarName, Code1 and Code2, plus
		/// whatever the element matcher added.
		/// </summary>
		public Flowable ContinueSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchWithFallback(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Handles one optional trailing argument. With nothing left, IsVariable is bound to FALSE.
		/// Otherwise the argument is bound to InitialVariableExpresion and must test equal to
		/// Assign through EqualPredicate. Each surviving frame then passes through label 41, which
		/// gives IsVariable TRUE only when no argument follows. The absent-argument branch is
		/// interleaved in as well, but its list is (FALSE . exp) with exp non-nil, so
		/// BindSingleMatch returns the empty stream there. An argument that is present but unequal
		/// therefore makes the whole match fail.
		/// </summary>
		public Flowable MatchWithFallback(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Compound(FALSE, nil) is a one-element list, the only shape BindSingleMatch accepts,
			// so this case always yields one frame with IsVariable = FALSE.
			if ((object)exp == Compound.nil)
				return this.BindSingleMatch(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
			
			// Empty when the equality test rejects the argument, which sends control to the
			// absent-argument branch alone.
			Flowable retBack = this.MatchAtom(exp.car, cframe, env, globals);
			
			if ((object)retBack != KStream.theEmptyStream)
				return retBack.flatmap(new GenericInternalFunction(this, 41, new object[] { exp, env, globals })).interleave((Forzable) (object) this.BindSingleMatch(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals));
			
			else
				return this.BindSingleMatch(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the candidate to InitialVariableExpresion, then lets ExtendAndCheck keep or drop
		/// the frame by the equality test.
		/// </summary>
		public Flowable MatchAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExtendAndCheck(this.BindExpression(exp, cframe, env, globals), env, globals);
		}
		
		/// <summary>
		/// Accepts only a one-element list holding a flag and binds IsVariable to it. A longer list
		/// means arguments are left over, so it yields the empty stream. Example: (TRUE) binds
		/// IsVariable = TRUE, while (TRUE x) fails.
		/// </summary>
		public Flowable BindSingleMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IsVariable, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filters one candidate frame by a test evaluated in env extended with that frame. An
		/// empty candidate stays empty. A single-value result keeps the frame unless the value is
		/// Globals.FALSE. A multi-value result is flatmapped with label 40, which returns the frame
		/// once for each non-FALSE value and nothing for each FALSE value.
		/// </summary>
		public Flowable ExtendAndCheck(Flowable matchresult, Environment env, Globals globals)
		{
			
			if ((object)matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable resultmphells = null;
			// The frame must be adjoined so BuildMatchCall can look up Assign and
			// InitialVariableExpresion from it.
			resultmphells = this.BuildMatchCall(env.adjoin((Frame) (object) matchresult), globals);
			
			if ((object)resultmphells == KStream.theEmptyStream)
				resultmphells = KStream.theEmptyStream;
			
			else if(resultmphells.isSingletonStream()) {
				// The comparison is by reference, so only the Globals.FALSE object itself rejects
				// the frame.
				if ((object)resultmphells != Globals.FALSE)
					resultmphells = matchresult;
				else
					resultmphells = KStream.theEmptyStream;
			}
			
			else
				resultmphells = resultmphells.flatmap(new GenericInternalFunction(this, 40, new object[] { matchresult }));
			return resultmphells;
		}
		
		/// <summary>
		/// Applies the EqualPredicate binding to the list (Assign, InitialVariableExpresion), all
		/// looked up in env. env must therefore already include the frame with both bindings.
		/// </summary>
		public Flowable BuildMatchCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.Assign).crossCons(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Only records the optional argument; the equality check happens afterwards in
		/// ExtendAndCheck.
		/// </summary>
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.InitialVariableExpresion, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression returns null unless exp is a PercentTry form, and
		/// the empty stream follows. Otherwise the form's arguments, its cdr, are scanned by
		/// MatchSegment.
		/// </summary>
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.PercentTry))) {
				return this.MatchSegment(((Compound) (object) exp).cdr, cframe, env, globals);
			}
			
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passing the same list as start and position makes Code1 begin empty.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split of the list into a Code1 prefix, one element, and a rest. Code1 is a
		/// SegmentAtom from iseg up to exp. After a failure exp advances and setEnd moves the end
		/// of that same SegmentAtom, so the frame already holding it stays current. On the first
		/// success the frames are interleaved with a GenericPromise (label 39) that resumes from
		/// framedump at exp.cdr with a new SegmentAtom, so a segment already handed out is not
		/// changed again. Example: for (a b c) where only b matches, a fails, Code1 grows to (a), b
		/// succeeds, and the promise later tries c with Code1 = (a b).
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame before Code1 is bound; the retry promise starts from it so it can bind its
			// own Code1.
			Frame framedump = cframe;
			Flowable retVal = null;
			SegmentAtom segsch = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Code1, (Flowable) segsch));
			
			while ((object)exp != Compound.nil) {
				if ((object)(retVal = this.MatchArguments(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return retVal.interleave((Forzable) new GenericPromise(this, 39, new object[] { exp, iseg, framedump, env, globals }));
				}
				exp = exp.cdr;
				// cframe already refers to segsch, so moving its end is what widens Code1 for the
				// next attempt.
				segsch.setEnd(exp);
			}
			// exp is nil here and MatchArguments returns the empty stream, so at least one element
			// must follow Code1.
			return this.MatchArguments(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Runs the current element through MatchSchArgs with a SequenceMatcher and passes the
		/// results through SchMatcherInternalFunction keyed on Sch. Label 38 then binds the tail
		/// after the element as Code2 in each surviving frame. An empty list gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((object)exp != Compound.nil) {
				Flowable retMatch = new MatchSchArgs().apply(new SchMatcherFuncList(new MatchClosure.SequenceMatcher(env), (SchMatcherFuncList) null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new MatchClosure.SequenceMatcher(env), (SchMatcherFuncList) null), exp.car, env));
				return retMatch.flatmap(new GenericInternalFunction(this, 38, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation for label 38. exp is the tail after the matched element.
		/// </summary>
		public Flowable MatchEmptySegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Code2 to a SegmentAtom running from exp to the end of the list. This always
		/// succeeds, with Code2 empty when exp is nil.
		/// </summary>
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Code2, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Body of closure 3, run in env extended with one match frame. The condition is FALSE when
		/// IsVariable is FALSE; otherwise it is EqualPredicate of InitialVariableExpresion and
		/// Assign. If the condition holds, the chain tests (VarName, Caret of Sch,
		/// InitialVariableExpresion), then VarName with DiscardAssigns of Stat2, then of Code2
		/// (labels 37, 36 and 35). If it does not, the chain tests DiscardAssigns of Code1, Stat1,
		/// Caret of Sch, Stat2 and Code2 in turn (labels 34 to 30).
		/// </summary>
		public Flowable ReduceConditional(Environment env, Globals globals)
		{
			Flowable _returnMphells;
			// The equality call is skipped when IsVariable is FALSE, because no third argument was
			// bound to InitialVariableExpresion by this match.
			Flowable condition = (object)env.lookupVariable(SymbolCatalog.IsVariable).getHead() == Globals.FALSE ? (Flowable) Globals.FALSE : env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons(env.lookupVariable(SymbolCatalog.Assign).crossCons((Flowable) Compound.nil)), null, globals);
			
			// getHead is compared by reference with Globals.FALSE; any other value takes the first
			// branch.
			if ((object)condition.getHead() != Globals.FALSE) {
				// The list given to PercentVarUsedInCode has three items: VarName, the result of
				// Caret applied to Sch, and InitialVariableExpresion.
				Flowable b_returnMphells = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons((Flowable) Compound.nil))), null, globals);
				_returnMphells = b_returnMphells.flatmap(new GenericInternalFunction(this, 37, new object[] { env, globals }));
			}
			else {
				// Here the list has two items: VarName and the result of DiscardAssigns applied to
				// VarName and Code1.
				Flowable b_returnMphells = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Code1).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				_returnMphells = b_returnMphells.flatmap(new GenericInternalFunction(this, 34, new object[] { env, globals }));
			}
			return _returnMphells;
		}
		
		/// <summary>
		/// One step of an or-chain, reached through label 37. A value for which symbolicP is true
		/// throws UnknownErrorException, and any other non-FALSE value is the final answer. FALSE
		/// runs the next test, VarName with DiscardAssigns of Stat2, and continues with label 36.
		/// </summary>
		public Flowable ReduceTruthValue(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Stat2).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 36, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Label 36 step of closure 3's true branch. On FALSE it tests VarName with DiscardAssigns
		/// of Code2 and ends with label 35.
		/// </summary>
		public Flowable ReduceAlternative(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Code2).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 35, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Last step of closure 3's true branch. After the symbolicP check it returns Globals.FALSE
		/// for FALSE and arg otherwise, so the value is arg in either case.
		/// </summary>
		public Flowable SimplifyTruth(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Label 34, the first fallback of closure 3's false branch. On FALSE it tests
		/// DiscardAssigns of Stat1 and continues with label 33.
		/// </summary>
		public Flowable ReduceConsequent(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Stat1).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 33, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Label 33. On FALSE it tests DiscardAssigns applied to VarName and the result of Caret on
		/// Sch, then continues with label 32.
		/// </summary>
		public Flowable ReduceLiteralTest(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 32, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Label 32. On FALSE it tests DiscardAssigns of Stat2 and continues with label 31.
		/// </summary>
		public Flowable ReduceLiteralAlternative(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Stat2).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 31, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Label 31. On FALSE it tests DiscardAssigns of Code2 and continues with label 30, the
		/// last step.
		/// </summary>
		public Flowable SimplifyIfFalse(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Code2).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 30, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Label 30 ends closure 3's false branch. It returns the last test's value after the
		/// symbolicP check.
		/// </summary>
		public Flowable SimplifyIfTrue(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Matcher for closure 2. VarName comes from the first argument. The second must pass
		/// wfeCheckExpression and is split into its head, bound as Structure, and its arguments,
		/// scanned as Code1, one ElementMatcher element, and Code2. Label 25 keeps a frame only if
		/// CheckNotMember holds in env extended with it. Label 28 then requires exactly one more
		/// argument, a PercentLooped form whose single argument equals Assign. Fewer than two
		/// arguments give the empty stream.
		/// </summary>
		public Flowable ApplyPairedForms(Compound exp, Environment env, Globals globals)
		{
			Frame binds = PairFrame.nil;
			
			if ((object)exp != Compound.nil) {
				binds = binds.addBinding(new Binding(SymbolCatalog.VarName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			if ((object)exp != Compound.nil) {
				Flowable retExp = this.MatchExpressionEntry(exp.car, binds, env, globals);
				// The flatmaps run in this order, so the CheckNotMember filter (label 25) prunes
				// frames before the third argument is examined (label 28).
				return retExp.flatmap(new GenericInternalFunction(this, 25, new object[] { env, globals })).flatmap(new GenericInternalFunction(this, 28, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one remaining argument; none or several give the empty stream. The
		/// argument is matched as a PercentLooped form. Label 27 then keeps each frame whose
		/// EqualPredicate of Assign and InitialVariableExpresion is not FALSE.
		/// </summary>
		public Flowable ApplyHeadForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) {
				Flowable tempRet = this.MatchFunctorArgument(exp.car, cframe, env, globals);
				return tempRet.flatmap(new GenericInternalFunction(this, 27, new object[] { env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The same equality test as BuildMatchCall. It is evaluated by label 27 in env extended
		/// with the frame.
		/// </summary>
		public Flowable BuildCompoundCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.Assign).crossCons(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		public Flowable MatchFunctorArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchFunctorExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only a PercentLooped form, then passes its arguments to BindFunctorSegment.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.PercentLooped))) {
				return this.BindFunctorSegment(((Compound) (object) exp).cdr, cframe, env, globals);
			}
			
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The PercentLooped form must have exactly one argument, which becomes
		/// InitialVariableExpresion. With zero or several arguments the result is the empty stream.
		/// </summary>
		public Flowable BindFunctorSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.InitialVariableExpresion, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns TRUE only when SegmentPredicate applied to Caret of Sch is FALSE and the head of
		/// Structure is not of type DiscardLoops; otherwise it returns FALSE. Example: a non-FALSE
		/// SegmentPredicate result gives FALSE without ever calling CheckAnyMember.
		/// </summary>
		public Flowable CheckNotMember(Environment env, Globals globals)
		{
			Flowable b_returnMphells;
			Flowable _returnMphells;
			
			// Stores the negated SegmentPredicate result in b_returnMphells.
			if ((object)env.lookupVariable(SymbolCatalog.SegmentPredicate).apply(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).getHead() != Globals.FALSE)
				b_returnMphells = Globals.FALSE;
			else
				b_returnMphells = Globals.TRUE;
			
			if ((object)b_returnMphells.getHead() != Globals.FALSE) {
				// Reached only when the first test passed, and its result is negated in turn.
				if ((object)this.CheckAnyMember(env, globals).getHead() != Globals.FALSE)
					_returnMphells = Globals.FALSE;
				else
					_returnMphells = Globals.TRUE;
			}
			else
				_returnMphells = Globals.FALSE;
			return _returnMphells;
		}
		
		public Flowable MatchExpressionEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.CheckWellFormedExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Reads the head of the Structure binding and reports TRUE when TestAtomType accepts it.
		/// </summary>
		public Flowable CheckAnyMember(Environment env, Globals globals)
		{
			Sexp fr_head = env.lookupVariable(SymbolCatalog.Structure).getHead();
			
			if ((object)this.TestAtomType(fr_head, PairFrame.nil, env, globals) != KStream.theEmptyStream)
				return Globals.TRUE;
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns cframe when AMHelper.isType finds that expr has type DiscardLoops, and the empty
		/// stream otherwise. Callers only check for emptiness, so the frame's contents do not
		/// matter.
		/// </summary>
		public Flowable TestAtomType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			if (!AMHelper.isType(SymbolCatalog.DiscardLoops, expr, env, globals))
				return KStream.theEmptyStream;
			
			else
				return cframe;
		}
		
		/// <summary>
		/// wfeCheckExpression returns null for input it rejects; a non-null result is used as a
		/// Compound list.
		/// </summary>
		public Flowable CheckWellFormedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (null != (exp = WfeHelper.wfeCheckExpression(exp))) {
				return this.BindPatternHead((Compound) (object) exp, cframe, env, globals);
			}
			
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the list head to Structure and scans the arguments after it; an empty list fails.
		/// Example: for (f a b), Structure = f and the scan covers (a b).
		/// </summary>
		public Flowable BindPatternHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((object)exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Structure, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return this.MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split-point scan as MatchSegmentLoop, but each element is tested by
		/// MatchArgumentsChain with ElementMatcher, and retries run through label 23.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame framedump = cframe;
			Flowable retVal = null;
			SegmentAtom segsch = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Code1, (Flowable) segsch));
			
			while ((object)exp != Compound.nil) {
				if ((object)(retVal = this.MatchArgumentsChain(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return retVal.interleave((Forzable) new GenericPromise(this, 23, new object[] { exp, iseg, framedump, env, globals }));
				}
				exp = exp.cdr;
				segsch.setEnd(exp);
			}
			return this.MatchArgumentsChain(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Like MatchArguments, but uses ElementMatcher, which takes a bare PercentEquals form
		/// instead of one wrapped in PercentSeq. Label 22 binds the tail as Code2.
		/// </summary>
		public Flowable MatchArgumentsChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((object)exp != Compound.nil) {
				Flowable retMatch = new MatchSchArgs().apply(new SchMatcherFuncList(new MatchClosure.ElementMatcher(env), (SchMatcherFuncList) null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new MatchClosure.ElementMatcher(env), (SchMatcherFuncList) null), exp.car, env));
				return retMatch.flatmap(new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentSpan(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Code2 to the rest of the list after the matched element. This always succeeds.
		/// </summary>
		public Flowable BindSegmentSpan(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Code2, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Body of closure 2. It tests VarName with DiscardAssigns of Code1; then, through label
		/// 21, with Caret of Sch and PercentLooped applied to InitialVariableExpresion; then,
		/// through label 20, with DiscardAssigns of Code2. It stops at the first result that is not
		/// FALSE.
		/// </summary>
		public Flowable ApplyFirstCondition(Environment env, Globals globals)
		{
			Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Code1).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			return retCall.flatmap(new GenericInternalFunction(this, 21, new object[] { env, globals }));
		}
		
		/// <summary>
		/// Label 21. On FALSE it runs a three-item test: VarName, Caret applied to Sch, and the
		/// value of PercentLooped applied to InitialVariableExpresion.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PercentLooped).apply(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 20, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Label 20. On FALSE it tests DiscardAssigns of Code2 and ends with label 19.
		/// </summary>
		public Flowable ReduceLeftCondition(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Code2).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 19, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Last step of closure 2's body. It returns arg after the symbolicP check.
		/// </summary>
		public Flowable SimplifyFalseBranch(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Matcher for closure 1. The second argument is handled as in closure 2, as a Structure
		/// head plus Code1, one ArgumentMatcher element and Code2, and then filtered by
		/// CheckLiteralPair (label 14). The remaining arguments go to MatchPatternSequence (label
		/// 17). There an optional third argument must equal Assign, and IsVariable records whether
		/// it was present.
		/// </summary>
		public Flowable ApplyPatternPair(Compound exp, Environment env, Globals globals)
		{
			Frame binds = PairFrame.nil;
			
			if ((object)exp != Compound.nil) {
				binds = binds.addBinding(new Binding(SymbolCatalog.VarName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			if ((object)exp != Compound.nil) {
				Flowable retExp = this.MatchCondition(exp.car, binds, env, globals);
				return retExp.flatmap(new GenericInternalFunction(this, 14, new object[] { env, globals })).flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPatternSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchPatternChain(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The same optional-argument logic as MatchWithFallback, with label 16 for the present
		/// case. Example: no remaining argument gives IsVariable = FALSE, and one equal argument
		/// gives IsVariable = TRUE. An unequal argument, or an equal one followed by another,
		/// yields no frame.
		/// </summary>
		public Flowable MatchPatternChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((object)exp == Compound.nil)
				return this.BindRestCompound(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
			
			Flowable retBack = this.MatchPatternElement(exp.car, cframe, env, globals);
			
			if ((object)retBack != KStream.theEmptyStream)
				return retBack.flatmap(new GenericInternalFunction(this, 16, new object[] { exp, env, globals })).interleave((Forzable) (object) this.BindRestCompound(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals));
			
			else
				return this.BindRestCompound(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the candidate, then lets ApplyMatchResult keep or drop the frame by the equality
		/// test.
		/// </summary>
		public Flowable MatchPatternElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ApplyMatchResult(this.BindPatternExpression(exp, cframe, env, globals), env, globals);
		}
		
		/// <summary>
		/// Accepts only a one-element flag list and binds it to IsVariable. Leftover arguments make
		/// the list longer and give the empty stream.
		/// </summary>
		public Flowable BindRestCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IsVariable, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The same filter as ExtendAndCheck. Label 15 returns the frame once for each non-FALSE
		/// value of a multi-value test.
		/// </summary>
		public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			
			if ((object)matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable resultmphells = null;
			resultmphells = this.BuildRestMatch(env.adjoin((Frame) (object) matchresult), globals);
			
			if ((object)resultmphells == KStream.theEmptyStream)
				resultmphells = KStream.theEmptyStream;
			
			else if(resultmphells.isSingletonStream()) {
				if ((object)resultmphells != Globals.FALSE)
					resultmphells = matchresult;
				else
					resultmphells = KStream.theEmptyStream;
			}
			
			else
				resultmphells = resultmphells.flatmap(new GenericInternalFunction(this, 15, new object[] { matchresult }));
			return resultmphells;
		}
		
		/// <summary>
		/// EqualPredicate on Assign and InitialVariableExpresion, read from env extended with the
		/// candidate frame.
		/// </summary>
		public Flowable BuildRestMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.Assign).crossCons(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		public Flowable BindPatternExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.InitialVariableExpresion, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// The same two-part test as CheckNotMember, with CheckHeadBinding doing the DiscardLoops
		/// type check.
		/// </summary>
		public Flowable CheckLiteralPair(Environment env, Globals globals)
		{
			Flowable b_returnMphells;
			Flowable _returnMphells;
			
			if ((object)env.lookupVariable(SymbolCatalog.SegmentPredicate).apply(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).getHead() != Globals.FALSE)
				b_returnMphells = Globals.FALSE;
			else
				b_returnMphells = Globals.TRUE;
			
			if ((object)b_returnMphells.getHead() != Globals.FALSE) {
				if ((object)this.CheckHeadBinding(env, globals).getHead() != Globals.FALSE)
					_returnMphells = Globals.FALSE;
				else
					_returnMphells = Globals.TRUE;
			}
			else
				_returnMphells = Globals.FALSE;
			return _returnMphells;
		}
		
		public Flowable MatchCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.CheckWellFormedPattern(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Reports TRUE when the head of the Structure binding has type DiscardLoops.
		/// </summary>
		public Flowable CheckHeadBinding(Environment env, Globals globals)
		{
			Sexp fr_head = env.lookupVariable(SymbolCatalog.Structure).getHead();
			
			if ((object)this.TestAtomTypeFrame(fr_head, PairFrame.nil, env, globals) != KStream.theEmptyStream)
				return Globals.TRUE;
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// The same type test as TestAtomType; only emptiness of the result is read.
		/// </summary>
		public Flowable TestAtomTypeFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			if (!AMHelper.isType(SymbolCatalog.DiscardLoops, expr, env, globals))
				return KStream.theEmptyStream;
			
			else
				return cframe;
		}
		
		public Flowable CheckWellFormedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (null != (exp = WfeHelper.wfeCheckExpression(exp))) {
				return this.MatchPatternBody((Compound) (object) exp, cframe, env, globals);
			}
			
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the head to Structure and scans the rest; an empty list gives the empty stream.
		/// </summary>
		public Flowable MatchPatternBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((object)exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Structure, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return this.MatchRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split-point scan for closure 1. It binds the prefix as Code1, tests elements with
		/// ArgumentMatcher, and resumes through label 12.
		/// </summary>
		public Flowable MatchRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame framedump = cframe;
			Flowable retVal = null;
			SegmentAtom segsch = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Code1, (Flowable) segsch));
			
			while ((object)exp != Compound.nil) {
				if ((object)(retVal = this.MatchArgumentSequence(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return retVal.interleave((Forzable) new GenericPromise(this, 12, new object[] { exp, iseg, framedump, env, globals }));
				}
				exp = exp.cdr;
				segsch.setEnd(exp);
			}
			return this.MatchArgumentSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// ArgumentMatcher version of MatchArguments. Label 11 binds the tail as Code2.
		/// </summary>
		public Flowable MatchArgumentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((object)exp != Compound.nil) {
				Flowable retMatch = new MatchSchArgs().apply(new SchMatcherFuncList(new MatchClosure.ArgumentMatcher(env), (SchMatcherFuncList) null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new MatchClosure.ArgumentMatcher(env), (SchMatcherFuncList) null), exp.car, env));
				return retMatch.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Code2 to everything after the matched element. This always succeeds.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Code2, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Body of closure 1. When IsVariable is set and InitialVariableExpresion equals Assign,
		/// and the head of Structure is PercentSeq, the three-item test runs only if
		/// CheckFirstArgument is FALSE; label 10 then falls back to DiscardAssigns of Code2. If the
		/// head is not PercentSeq, that three-item test alone is the result. Otherwise the chain
		/// tests DiscardAssigns of Code1, Stat1, Caret of Sch, Stat2 and Code2 in turn, through
		/// labels 8 to 4.
		/// </summary>
		public Flowable SelectPatternBranch(Environment env, Globals globals)
		{
			Flowable _returnMphells;
			Flowable condition = (object)env.lookupVariable(SymbolCatalog.IsVariable).getHead() == Globals.FALSE ? (Flowable) Globals.FALSE : env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons(env.lookupVariable(SymbolCatalog.Assign).crossCons((Flowable) Compound.nil)), null, globals);
			
			if ((object)condition.getHead() != Globals.FALSE) {
				if ((object)this.CheckRestEmpty(env, globals).getHead() != Globals.FALSE) {
					// When CheckFirstArgument is TRUE, the test is skipped and FALSE goes to label
					// 10, so the Code2 fallback decides the result.
					Flowable b_returnMphells = (object)this.CheckFirstArgument(env, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons((Flowable) Compound.nil))), null, globals) : (Flowable) Globals.FALSE;
					_returnMphells = b_returnMphells.flatmap(new GenericInternalFunction(this, 10, new object[] { env, globals }));
				}
				else
					_returnMphells = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.InitialVariableExpresion).crossCons((Flowable) Compound.nil))), null, globals);
			}
			else {
				// The false-condition branch starts here with DiscardAssigns of Code1 and
				// continues with label 8.
				Flowable b_returnMphells = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Code1).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				_returnMphells = b_returnMphells.flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals }));
			}
			return _returnMphells;
		}
		
		/// <summary>
		/// Reports TRUE when the head of Structure is PercentSeq, either directly or as the
		/// expression inside a typed expression.
		/// </summary>
		public Flowable CheckRestEmpty(Environment env, Globals globals)
		{
			Sexp fr_head = env.lookupVariable(SymbolCatalog.Structure).getHead();
			
			if ((object)this.MatchEqualSymbol(fr_head, PairFrame.nil, env, globals) != KStream.theEmptyStream)
				return Globals.TRUE;
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns cframe when expr is PercentSeq, or a typed expression around it, and the empty
		/// stream otherwise.
		/// </summary>
		public Flowable MatchEqualSymbol(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			if (!expr.equalp((Sexp) SymbolCatalog.PercentSeq) && (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) SymbolCatalog.PercentSeq)))
				return KStream.theEmptyStream;
			
			else
				return cframe;
		}
		
		/// <summary>
		/// Evaluates Caret applied to Sch and reports TRUE when the head of the result is a
		/// PercentEquals form. The match uses a fresh PairFrame.nil, and its Rest binding is
		/// dropped after the emptiness check.
		/// </summary>
		public Flowable CheckFirstArgument(Environment env, Globals globals)
		{
			Sexp fr_head = env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons((Flowable) Compound.nil), null, globals).getHead();
			Frame inenv = PairFrame.nil;
			
			if ((object)this.MatchFunctorCandidate(fr_head, inenv, env, globals) != KStream.theEmptyStream)
				return Globals.TRUE;
			else
				return Globals.FALSE;
		}
		
		public Flowable MatchFunctorCandidate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Only PercentEquals forms reach BindCandidateSegment; anything else gives the empty
			// stream.
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.PercentEquals))) {
				return this.BindCandidateSegment(((Compound) (object) exp).cdr, cframe, env, globals);
			}
			
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindCandidateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindFunctorArgument(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to all arguments of the PercentEquals form. This always succeeds.
		/// </summary>
		public Flowable BindFunctorArgument(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Label 10. On FALSE it tests VarName with DiscardAssigns of Code2 and ends with label 9.
		/// </summary>
		public Flowable ReduceGuardedArgument(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Code2).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 9, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Last step of the PercentSeq path in closure 1. It returns arg after the symbolicP check.
		/// </summary>
		public Flowable SimplifyGuard(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Label 8, the first fallback of closure 1's false branch. On FALSE it tests
		/// DiscardAssigns of Stat1 and continues with label 7.
		/// </summary>
		public Flowable ReduceSecondGuard(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Stat1).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 7, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Label 7. On FALSE it tests DiscardAssigns of Caret applied to Sch and continues with
		/// label 6.
		/// </summary>
		public Flowable ReduceThirdGuard(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Label 6. On FALSE it tests DiscardAssigns of Stat2 and continues with label 5.
		/// </summary>
		public Flowable ReduceFourthGuard(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Stat2).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Label 5. On FALSE it tests DiscardAssigns of Code2 and continues with label 4.
		/// </summary>
		public Flowable ReduceFifthGuard(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DiscardAssigns).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Code2).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Label 4 ends closure 1's false branch. It returns the last test's value.
		/// </summary>
		public Flowable SimplifySixthGuard(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Matcher for closure 0. VarName comes from the first argument. The second goes through
		/// MatchSchArgs with a RestMatcher, which accepts only a one-argument PercentFixBreak form
		/// and binds that argument to I. The results then pass through SchMatcherInternalFunction
		/// keyed on Sch. Label 2 hands the remaining arguments to MatchCompoundEntry.
		/// </summary>
		public Flowable MatchSchemaArguments(Compound exp, Environment env, Globals globals)
		{
			Frame binds = PairFrame.nil;
			
			if ((object)exp != Compound.nil) {
				binds = binds.addBinding(new Binding(SymbolCatalog.VarName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			if ((object)exp != Compound.nil) {
				Flowable retExp = new MatchSchArgs().apply(new SchMatcherFuncList(new MatchClosure.RestMatcher(env), (SchMatcherFuncList) null), exp.car, binds, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new MatchClosure.RestMatcher(env), (SchMatcherFuncList) null), exp.car, env));
				return retExp.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchCompoundEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchCompoundChain(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// An optional third argument with no equality test. If present, it is bound to
		/// InitialVariableExpresion and must be the last argument, with IsVariable = TRUE. If
		/// absent, IsVariable = FALSE. As in MatchWithFallback, the interleaved absent branch is
		/// empty whenever an argument is present.
		/// </summary>
		public Flowable MatchCompoundChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((object)exp == Compound.nil)
				return this.BindCompoundRest(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
			
			Flowable retBack = this.BindCompoundHead(exp.car, cframe, env, globals);
			
			// BindCompoundHead always returns a frame, so retBack is cast and extended directly
			// rather than through a continuation.
			if ((object)retBack != KStream.theEmptyStream)
				return this.BindCompoundRest(new Compound((Sexp) Globals.TRUE, exp.cdr), (Frame) (object) retBack, env, globals).interleave((Forzable) (object) this.BindCompoundRest(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals));
			
			else
				return this.BindCompoundRest(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
		}
		
		public Flowable BindCompoundHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.InitialVariableExpresion, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Binds the flag to IsVariable only when the list holds just that flag; otherwise it gives
		/// the empty stream.
		/// </summary>
		public Flowable BindCompoundRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IsVariable, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ApplyFirstMatch(Environment env, Globals globals)
		{
			Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(env.lookupVariable(SymbolCatalog.PercentNop).apply((Compound) Compound.nil, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			return retCall.flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
		}
		
		public Flowable ReduceFirstArgument(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				Flowable retCall = env.lookupVariable(SymbolCatalog.PercentVarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.I).crossCons(env.lookupVariable(SymbolCatalog.BreakHash).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return retCall.flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Label 0 ends closure 0's body. It returns arg after the symbolicP check.
		/// </summary>
		public Flowable SimplifyFirstArgument(Sexp arg, Environment env, Globals globals)
		{
			
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if ((object)arg == Globals.FALSE) {
				return Globals.FALSE;
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Continuation dispatcher. The label given to each GenericInternalFunction or
		/// GenericPromise created in this class selects a case. state holds the values captured
		/// when that object was built, and arg is the value handed to the continuation, usually a
		/// frame. Labels 43, 29, 18 and 3 run a closure body for one frame in CallxOperator mode.
		/// Labels 40, 26, 24, 15 and 13 return the saved frame for each non-FALSE test value. An
		/// unlisted label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable _returnMphells = null;
			Flowable retTest;
			switch (label)
			{
				case 43:
					// For labels 43, 29, 18 and 3, state holds only globals. The environment is
					// this closure's env extended with the frame, stored first in the static
					// InternalFunction.addjoinresult.
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					_returnMphells = this.ReduceConditional(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 42:
					_returnMphells = this.ContinueSequence((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 41:
					// The third argument is present. Compound(TRUE, rest) succeeds only when rest
					// is nil, that is, when nothing follows it.
					_returnMphells = this.BindSingleMatch(new Compound((Sexp) Globals.TRUE, ((Compound) state[0]).cdr), (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 40:
					// Continuation of the ExtendAndCheck filter. state[0] is the candidate frame,
					// returned once for this non-FALSE value.
					if ((object)arg != Globals.FALSE)
						_returnMphells = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 39:
					// Resumes the segment scan one element further from the saved frame; see
					// MatchSegmentLoop.
					_returnMphells = this.MatchSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 38:
					// Binds the tail saved in state[0] as Code2 in the frame produced for the
					// matched element.
					_returnMphells = this.MatchEmptySegment((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 37:
					_returnMphells = this.ReduceTruthValue(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 36:
					_returnMphells = this.ReduceAlternative(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 35:
					_returnMphells = this.SimplifyTruth(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 34:
					_returnMphells = this.ReduceConsequent(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 33:
					_returnMphells = this.ReduceLiteralTest(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 32:
					_returnMphells = this.ReduceLiteralAlternative(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 31:
					_returnMphells = this.SimplifyIfFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 30:
					_returnMphells = this.SimplifyIfTrue(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 29:
					// Same pattern as label 43, but starts closure 2's body.
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					_returnMphells = this.ApplyFirstCondition(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 28:
					_returnMphells = this.ApplyHeadForm((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 27:
					// Evaluates the PercentLooped argument test in env extended with the frame. A
					// single non-FALSE value returns the frame at once, FALSE drops it, and a
					// multi-value result is filtered by label 26.
					retTest = this.BuildCompoundCall(((Environment) state[0]).adjoin((Frame) (object) arg), (Globals) state[1]);
					if ((object)retTest == KStream.theEmptyStream)
						_returnMphells = KStream.theEmptyStream;
					else if (retTest.isSingletonStream()) {
						if ((object)retTest != Globals.FALSE)
							return arg;
						_returnMphells = KStream.theEmptyStream;
					}
					else
						return retTest.flatmap(new GenericInternalFunction(this, 26, new object[] { arg }));
					break;
				
				case 26:
					if ((object)arg != Globals.FALSE)
						_returnMphells = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 25:
					// Runs CheckNotMember in env extended with the frame. The single-value and
					// multi-value cases behave as in label 27, with label 24 as the filter.
					retTest = this.CheckNotMember(((Environment) state[0]).adjoin((Frame) (object) arg), (Globals) state[1]);
					if ((object)retTest == KStream.theEmptyStream)
						_returnMphells = KStream.theEmptyStream;
					else if (retTest.isSingletonStream()) {
						if ((object)retTest != Globals.FALSE)
							return arg;
						_returnMphells = KStream.theEmptyStream;
					}
					else
						return retTest.flatmap(new GenericInternalFunction(this, 24, new object[] { arg }));
					break;
				
				case 24:
					if ((object)arg != Globals.FALSE)
						_returnMphells = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 23:
					// Retry continuation for MatchSegmentTail, moving one element past the last
					// success.
					_returnMphells = this.MatchSegmentTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 22:
					_returnMphells = this.MatchSegmentStart((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 21:
					_returnMphells = this.ReduceCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 20:
					_returnMphells = this.ReduceLeftCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 19:
					_returnMphells = this.SimplifyFalseBranch(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 18:
					// Same pattern as label 43, but starts closure 1's body.
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					_returnMphells = this.SelectPatternBranch(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 17:
					_returnMphells = this.MatchPatternSequence((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 16:
					// The third argument is present for closure 1; this succeeds only when no
					// argument follows it.
					_returnMphells = this.BindRestCompound(new Compound((Sexp) Globals.TRUE, ((Compound) state[0]).cdr), (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 15:
					if ((object)arg != Globals.FALSE)
						_returnMphells = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 14:
					// Runs CheckLiteralPair in env extended with the frame, with label 13
					// filtering a multi-value result.
					retTest = this.CheckLiteralPair(((Environment) state[0]).adjoin((Frame) (object) arg), (Globals) state[1]);
					if ((object)retTest == KStream.theEmptyStream)
						_returnMphells = KStream.theEmptyStream;
					else if (retTest.isSingletonStream()) {
						if ((object)retTest != Globals.FALSE)
							return arg;
						_returnMphells = KStream.theEmptyStream;
					}
					else
						return retTest.flatmap(new GenericInternalFunction(this, 13, new object[] { arg }));
					break;
				
				case 13:
					if ((object)arg != Globals.FALSE)
						_returnMphells = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 12:
					// Retry continuation for MatchRestSegment.
					_returnMphells = this.MatchRestSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 11:
					_returnMphells = this.BindWholeSegment((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 10:
					_returnMphells = this.ReduceGuardedArgument(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 9:
					_returnMphells = this.SimplifyGuard(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 8:
					_returnMphells = this.ReduceSecondGuard(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 7:
					_returnMphells = this.ReduceThirdGuard(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 6:
					_returnMphells = this.ReduceFourthGuard(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 5:
					_returnMphells = this.ReduceFifthGuard(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 4:
					_returnMphells = this.SimplifySixthGuard(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 3:
					// Same pattern as label 43, but starts closure 0's body.
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					_returnMphells = this.ApplyFirstMatch(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 2:
					// Passes the arguments after the PercentFixBreak form to the optional-argument
					// step of closure 0.
					_returnMphells = this.MatchCompoundEntry((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1:
					_returnMphells = this.ReduceFirstArgument(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 0:
					_returnMphells = this.SimplifyFirstArgument(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
			}
			return _returnMphells;
		}
		
		/// <summary>
		/// Selects which matcher and body pair apply runs: 3, 2, 1 or 0.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Keeps only closureid and env, and env is handed to the ClosureAtom base.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the selected matcher on args. If there are matches and exp is not CallxOperator,
		/// only the first frame from getHead is used to evaluate the body. With CallxOperator,
		/// every frame is flatmapped through the body via labels 43, 29, 18 or 3. With no match,
		/// CallxOperator gives the empty stream, a SymbolAtom exp is returned unchanged, and any
		/// other exp throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retVal = null;
			Flowable matchingVars = null;
			switch (closureid)
			{
				case 3:
					matchingVars = this.EvaluateSequence(args, env, globals);
					
					if ((object)matchingVars != KStream.theEmptyStream) {
						
						if ((object)exp != SymbolCatalog.CallxOperator) {
							// This mode commits to the first frame; the other alternatives in the
							// stream are not used.
							retVal = this.ReduceConditional(env.adjoin((Frame) (object) matchingVars.getHead()), globals);
						}
						else {
							retVal = matchingVars.flatmap(new GenericInternalFunction(this, 43, new object[] { globals }));
						}
					}
					break;
				
				case 2:
					matchingVars = this.ApplyPairedForms(args, env, globals);
					
					if ((object)matchingVars != KStream.theEmptyStream) {
						
						if ((object)exp != SymbolCatalog.CallxOperator) {
							retVal = this.ApplyFirstCondition(env.adjoin((Frame) (object) matchingVars.getHead()), globals);
						}
						else {
							retVal = matchingVars.flatmap(new GenericInternalFunction(this, 29, new object[] { globals }));
						}
					}
					break;
				
				case 1:
					matchingVars = this.ApplyPatternPair(args, env, globals);
					
					if ((object)matchingVars != KStream.theEmptyStream) {
						
						if ((object)exp != SymbolCatalog.CallxOperator) {
							retVal = this.SelectPatternBranch(env.adjoin((Frame) (object) matchingVars.getHead()), globals);
						}
						else {
							retVal = matchingVars.flatmap(new GenericInternalFunction(this, 18, new object[] { globals }));
						}
					}
					break;
				
				case 0:
					matchingVars = this.MatchSchemaArguments(args, env, globals);
					
					if ((object)matchingVars != KStream.theEmptyStream) {
						
						if ((object)exp != SymbolCatalog.CallxOperator) {
							retVal = this.ApplyFirstMatch(env.adjoin((Frame) (object) matchingVars.getHead()), globals);
						}
						else {
							retVal = matchingVars.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
				
			}
			// Reached after the switch. The outcome depends only on exp, so all four closures
			// share one no-match rule.
			if ((object)matchingVars == KStream.theEmptyStream) {
				if ((object)exp == SymbolCatalog.CallxOperator) {
					retVal = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					retVal = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Builds a closure with the same closureid bound to another environment; closureid is the
		/// only field this class declares.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Element matcher for closure 3's scan. It accepts a PercentSeq form whose arguments hold,
		/// after a Stat1 prefix, an element (PercentEquals (PercentId X) E), where X equals the
		/// VarName binding and VarName is not the underscore atom. It binds Stat1, Expr to E,
		/// Assign to the whole PercentEquals form, and Stat2 to the rest. Its own call method
		/// resolves labels 0 to 4.
		/// </summary>
		[Serializable]
		public class SequenceMatcher : SchMatcherFunc
		{
			Environment env = null;
			public SequenceMatcher(Environment e)
			{
				env = e;
			}
			
			/// <summary>
			/// Non-PercentSeq input gives the empty stream; otherwise the form's arguments are
			/// scanned.
			/// </summary>
			public Flowable MatchSequenceEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.PercentSeq))) {
					return this.MatchSequenceSpan(((Compound) (object) exp).cdr, cframe, env, globals);
				}
				
				else {
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchSequenceSpan(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchSequenceLoop(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// The same split-point scan as MatchSegmentLoop. It binds the prefix as Stat1 and
			/// retries through label 4 from the saved frame, so a Stat1 segment already returned is
			/// not changed again.
			/// </summary>
			public Flowable MatchSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame framedump = cframe;
				Flowable retVal = null;
				SegmentAtom segsch = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Stat1, (Flowable) segsch));
				
				while ((object)exp != Compound.nil) {
					if ((object)(retVal = this.MatchSequenceRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
						return retVal.interleave((Forzable) new GenericPromise(this, 4, new object[] { exp, iseg, framedump, env, globals }));
					}
					exp = exp.cdr;
					segsch.setEnd(exp);
				}
				// exp is nil here, so this yields the empty stream: a matching element is
				// required.
				return this.MatchSequenceRest(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Matches the current element, then label 3 binds the tail after it as Stat2 in each
			/// frame.
			/// </summary>
			public Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if ((object)exp != Compound.nil) {
					Flowable retProc = this.MatchSequenceElement(exp.car, cframe, env, globals);
					return retProc.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
				}
				else
					return KStream.theEmptyStream;
			}
			
			public Flowable BindSequenceSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return this.BindSequenceRange(exp, exp, cframe, env, globals);
			}
			
			public Flowable BindSequenceRange(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// Stat2 runs from exp to the end of the list and may be empty. This always
				// succeeds.
				return cframe.addBinding(new Binding(SymbolCatalog.Stat2, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
			}
			
			/// <summary>
			/// Checks the element's shape first; label 2 then binds the whole element, not its
			/// parts, to Assign.
			/// </summary>
			public Flowable MatchSequenceElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable t_rets = null;
				t_rets = this.MatchSequenceFunctor(exp, cframe, env, globals);
				return t_rets.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
			}
			
			public Flowable BindSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Assign, (Flowable) exp));
				return cframe;
			}
			
			public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				// Only a PercentEquals form reaches MatchSequenceBody.
				if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.PercentEquals))) {
					return this.MatchSequenceBody(((Compound) (object) exp).cdr, cframe, env, globals);
				}
				
				else {
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The first argument of the PercentEquals form must be a PercentId form naming
			/// VarName. Label 1 then needs exactly one further argument and binds it to Expr.
			/// Example: (PercentEquals (PercentId v) e) binds Expr = e, while two expressions after
			/// the PercentId form fail.
			/// </summary>
			public Flowable MatchSequenceBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if ((object)exp != Compound.nil) {
					Flowable retProc = this.CheckSequenceExpression(exp.car, cframe, env, globals);
					return retProc.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
				}
				else
					return KStream.theEmptyStream;
			}
			
			public Flowable BindSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Flowable) exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable CheckSequenceExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if (null != (exp = WfeHelper.wfeCheckExpression(exp))) {
					return this.MatchSequenceTerms((Compound) (object) exp, cframe, env, globals);
				}
				
				else {
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The list must start with PercentId, either plain or as a typed expression's
			/// expression, and have exactly one more item. That item is compared with VarName, and
			/// the frame is then filtered by ApplySequenceMatch.
			/// </summary>
			public Flowable MatchSequenceTerms(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if ((object)exp == Compound.nil)
					return KStream.theEmptyStream;
				
				if (!exp.car.equalp((Sexp) SymbolCatalog.PercentId) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Sexp) SymbolCatalog.PercentId)))
					return KStream.theEmptyStream;
				
				else
					exp = exp.cdr;
				
				if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) {
					return this.ApplySequenceMatch(this.CheckSequenceBinding(exp.car, cframe, env, globals), env, globals);
				}
				else
					return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// The same keep-or-drop filter as ExtendAndCheck, driven by TestSequenceFlag; label 0
			/// handles a multi-value result.
			/// </summary>
			public Flowable ApplySequenceMatch(Flowable matchresult, Environment env, Globals globals)
			{
				
				if ((object)matchresult == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				Flowable t_reb = null;
				t_reb = this.TestSequenceFlag(env.adjoin((Frame) (object) matchresult), globals);
				
				if ((object)t_reb == KStream.theEmptyStream)
					t_reb = KStream.theEmptyStream;
				
				else if(t_reb.isSingletonStream()) {
					if ((object)t_reb != Globals.FALSE)
						t_reb = matchresult;
					else
						t_reb = KStream.theEmptyStream;
				}
				
				else
					t_reb = t_reb.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				return t_reb;
			}
			
			/// <summary>
			/// Returns FALSE when VarName equals the underscore keyword atom and TRUE otherwise, so
			/// an underscore VarName never matches an element.
			/// </summary>
			public Flowable TestSequenceFlag(Environment env, Globals globals)
			{
				Flowable b_returnMphells;
				
				if ((object)env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(((Sexp) KeywordAtoms.UnderscoreAtom).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
					b_returnMphells = Globals.FALSE;
				else
					b_returnMphells = Globals.TRUE;
				return b_returnMphells;
			}
			
			/// <summary>
			/// Compares the first value of the VarName binding in cframe with exp using equalp.
			/// cframe must already hold VarName, which every closure binds before its scan starts.
			/// </summary>
			public Flowable CheckSequenceBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if (!cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			/// <summary>
			/// Dispatcher for this matcher's continuations. Label 4 retries the Stat1 scan, labels
			/// 3, 2 and 1 bind Stat2, Assign and Expr, and label 0 keeps the saved frame for a
			/// non-FALSE value.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable retVal = null;
				
				switch (label)
				{
					case 4:
						retVal = this.MatchSequenceLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					
					case 3:
						retVal = this.BindSequenceSegment((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
					case 2:
						retVal = this.BindSequenceHead((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
					case 1:
						retVal = this.BindSequenceTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
					case 0:
						if ((object)arg != Globals.FALSE) {
							retVal = (Flowable) state[0];
						}
						else
							return KStream.theEmptyStream;
						
						break;
					
				}
				return retVal;
			}
			
			/// <summary>
			/// SchMatcherFunc entry point; matching begins at MatchSequenceEntry.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchSequenceEntry(exp, cframe, env, globals);
			}
			
			
		}
		
		
		/// <summary>
		/// Element matcher for closure 2's scan. It makes the same PercentEquals and PercentId
		/// checks as SequenceMatcher, but with no PercentSeq wrapper and no Stat1 or Stat2
		/// segments, and binds Expr and then Assign.
		/// </summary>
		[Serializable]
		public class ElementMatcher : SchMatcherFunc
		{
			Environment env = null;
			public ElementMatcher(Environment e)
			{
				env = e;
			}
			
			/// <summary>
			/// Checks the shape first; label 2 binds the whole element to Assign in each resulting
			/// frame.
			/// </summary>
			public Flowable MatchElementEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable t_rets = null;
				t_rets = this.MatchElementFunctor(exp, cframe, env, globals);
				return t_rets.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
			}
			
			public Flowable BindElementHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Assign, (Flowable) exp));
				return cframe;
			}
			
			public Flowable MatchElementFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.PercentEquals))) {
					return this.MatchElementBody(((Compound) (object) exp).cdr, cframe, env, globals);
				}
				
				else {
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Checks the PercentId part; label 1 then requires exactly one more argument and binds
			/// it to Expr.
			/// </summary>
			public Flowable MatchElementBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if ((object)exp != Compound.nil) {
					Flowable retProc = this.CheckElementExpression(exp.car, cframe, env, globals);
					return retProc.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
				}
				else
					return KStream.theEmptyStream;
			}
			
			public Flowable BindElementTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Flowable) exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable CheckElementExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if (null != (exp = WfeHelper.wfeCheckExpression(exp))) {
					return this.MatchElementTerms((Compound) (object) exp, cframe, env, globals);
				}
				
				else {
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The list must be PercentId followed by exactly one item equal to VarName; any other
			/// shape gives the empty stream.
			/// </summary>
			public Flowable MatchElementTerms(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if ((object)exp == Compound.nil)
					return KStream.theEmptyStream;
				
				if (!exp.car.equalp((Sexp) SymbolCatalog.PercentId) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Sexp) SymbolCatalog.PercentId)))
					return KStream.theEmptyStream;
				
				else
					exp = exp.cdr;
				
				if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) {
					return this.ApplyElementMatch(this.CheckElementBinding(exp.car, cframe, env, globals), env, globals);
				}
				else
					return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Keeps the frame when TestElementFlag is not FALSE; label 0 filters a multi-value
			/// result.
			/// </summary>
			public Flowable ApplyElementMatch(Flowable matchresult, Environment env, Globals globals)
			{
				
				if ((object)matchresult == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				Flowable t_reb = null;
				t_reb = this.TestElementFlag(env.adjoin((Frame) (object) matchresult), globals);
				
				if ((object)t_reb == KStream.theEmptyStream)
					t_reb = KStream.theEmptyStream;
				
				else if(t_reb.isSingletonStream()) {
					if ((object)t_reb != Globals.FALSE)
						t_reb = matchresult;
					else
						t_reb = KStream.theEmptyStream;
				}
				
				else
					t_reb = t_reb.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				return t_reb;
			}
			
			/// <summary>
			/// FALSE when VarName is the underscore keyword atom, TRUE otherwise.
			/// </summary>
			public Flowable TestElementFlag(Environment env, Globals globals)
			{
				Flowable b_returnMphells;
				
				if ((object)env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(((Sexp) KeywordAtoms.UnderscoreAtom).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
					b_returnMphells = Globals.FALSE;
				else
					b_returnMphells = Globals.TRUE;
				return b_returnMphells;
			}
			
			/// <summary>
			/// cframe must hold VarName; the match fails unless its first value equals exp under
			/// equalp.
			/// </summary>
			public Flowable CheckElementBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if (!cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			/// <summary>
			/// Label 2 binds Assign, label 1 binds Expr, and label 0 keeps the saved frame for a
			/// non-FALSE value.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable retVal = null;
				
				switch (label)
				{
					case 2:
						retVal = this.BindElementHead((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
					case 1:
						retVal = this.BindElementTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
					case 0:
						if ((object)arg != Globals.FALSE) {
							retVal = (Flowable) state[0];
						}
						else
							return KStream.theEmptyStream;
						
						break;
					
				}
				return retVal;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchElementEntry(exp, cframe, env, globals);
			}
			
			
		}
		
		
		/// <summary>
		/// Element matcher for closure 1's scan, with the same checks and bindings as
		/// ElementMatcher.
		/// </summary>
		[Serializable]
		public class ArgumentMatcher : SchMatcherFunc
		{
			Environment env = null;
			public ArgumentMatcher(Environment e)
			{
				env = e;
			}
			
			/// <summary>
			/// Checks the shape first; label 2 binds the whole element to Assign in each resulting
			/// frame.
			/// </summary>
			public Flowable MatchArgumentEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable t_rets = null;
				t_rets = this.MatchArgumentFunctor(exp, cframe, env, globals);
				return t_rets.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
			}
			
			public Flowable BindArgumentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Assign, (Flowable) exp));
				return cframe;
			}
			
			public Flowable MatchArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.PercentEquals))) {
					return this.MatchArgumentBody(((Compound) (object) exp).cdr, cframe, env, globals);
				}
				
				else {
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Checks the PercentId part; label 1 then needs exactly one more argument, bound to
			/// Expr.
			/// </summary>
			public Flowable MatchArgumentBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if ((object)exp != Compound.nil) {
					Flowable retProc = this.CheckArgumentExpression(exp.car, cframe, env, globals);
					return retProc.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
				}
				else
					return KStream.theEmptyStream;
			}
			
			public Flowable BindArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Flowable) exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable CheckArgumentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if (null != (exp = WfeHelper.wfeCheckExpression(exp))) {
					return this.MatchArgumentTerms((Compound) (object) exp, cframe, env, globals);
				}
				
				else {
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Accepts PercentId followed by exactly one item equal to VarName; other shapes give
			/// the empty stream.
			/// </summary>
			public Flowable MatchArgumentTerms(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if ((object)exp == Compound.nil)
					return KStream.theEmptyStream;
				
				if (!exp.car.equalp((Sexp) SymbolCatalog.PercentId) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Sexp) SymbolCatalog.PercentId)))
					return KStream.theEmptyStream;
				
				else
					exp = exp.cdr;
				
				if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) {
					return this.ApplyArgumentMatch(this.CheckArgumentBinding(exp.car, cframe, env, globals), env, globals);
				}
				else
					return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Keeps the frame when TestArgumentFlag is not FALSE; label 0 filters a multi-value
			/// result.
			/// </summary>
			public Flowable ApplyArgumentMatch(Flowable matchresult, Environment env, Globals globals)
			{
				
				if ((object)matchresult == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				Flowable Flowable_rest = null;
				Flowable_rest = this.TestArgumentFlag(env.adjoin((Frame) (object) matchresult), globals);
				
				if ((object)Flowable_rest == KStream.theEmptyStream)
					Flowable_rest = KStream.theEmptyStream;
				
				else if(Flowable_rest.isSingletonStream()) {
					if ((object)Flowable_rest != Globals.FALSE)
						Flowable_rest = matchresult;
					else
						Flowable_rest = KStream.theEmptyStream;
				}
				
				else
					Flowable_rest = Flowable_rest.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				return Flowable_rest;
			}
			
			/// <summary>
			/// FALSE when VarName is the underscore keyword atom, TRUE otherwise.
			/// </summary>
			public Flowable TestArgumentFlag(Environment env, Globals globals)
			{
				Flowable b_returnMphells;
				
				if ((object)env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(((Sexp) KeywordAtoms.UnderscoreAtom).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE)
					b_returnMphells = Globals.FALSE;
				else
					b_returnMphells = Globals.TRUE;
				return b_returnMphells;
			}
			
			/// <summary>
			/// Fails unless the first value of the VarName binding in cframe equals exp.
			/// </summary>
			public Flowable CheckArgumentBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if (!cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp)) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			/// <summary>
			/// Label 2 binds Assign, label 1 binds Expr, and label 0 keeps the saved frame for a
			/// non-FALSE value.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable retVal = null;
				
				switch (label)
				{
					case 2:
						retVal = this.BindArgumentHead((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
					case 1:
						retVal = this.BindArgumentTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
					case 0:
						if ((object)arg != Globals.FALSE) {
							retVal = (Flowable) state[0];
						}
						else
							return KStream.theEmptyStream;
						
						break;
					
				}
				return retVal;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchArgumentEntry(exp, cframe, env, globals);
			}
			
			
		}
		
		
		/// <summary>
		/// Matcher used by closure 0. It accepts only a PercentFixBreak form with exactly one
		/// argument and binds that argument to I. It creates no continuations, so it has no call
		/// override.
		/// </summary>
		[Serializable]
		public class RestMatcher : SchMatcherFunc
		{
			Environment env = null;
			public RestMatcher(Environment e)
			{
				env = e;
			}
			
			public Flowable MatchRestEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				
				if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.PercentFixBreak))) {
					return this.BindRestHead(((Compound) (object) exp).cdr, cframe, env, globals);
				}
				
				else {
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Zero arguments or more than one give the empty stream.
			/// </summary>
			public Flowable BindRestHead(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				
				if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.I, (Flowable) exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchRestEntry(exp, cframe, env, globals);
			}
			
			
		}
		
	}
}
