/*
 * Implements three pattern-matching rewrite rules, picked by closureid, that match an argument
 * list shaped from IdAmp, DotAmp, CallAmp and Me forms and then build a replacement expression.
 * Matching works in continuation style: each step returns a stream of Frames, and later steps are
 * chained with flatmap or interleave through GenericInternalFunction or GenericPromise objects.
 * Each of these carries a numeric label and a state array, and call uses the label to resume the
 * right method. Guards look up functions in the environment and keep a frame only when the result
 * is not FALSE. Rules 0 and 1 produce a cast or CType call to a constructor over
 * ToolStripMenuItemTypeName, while rule 2 runs a logging check and then fails.
 */
using System;
namespace Zenletia.VBUpgrade.Closures26
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// The base ClosureAtom holds the environment that bodies and guards are evaluated in. apply is
	/// the entry point, and call resumes the labelled continuations that the matching methods
	/// create.
	/// </summary>
	[Serializable]
	public class PatternMatchClosure3 : ClosureAtom
	{
		/// <summary>
		/// Rule 2 matcher. Args must be a DotAmp form followed by exactly one value. The first
		/// element goes through EvaluateFunctorHead, and label 23 then binds ValueSymbol to the
		/// remaining single element. An empty argument list yields the empty stream.
		/// </summary>
		public Flowable EvaluateArgsSequence (Compound exp ,
			                   Environment env ,
			                   Globals globals)
		{
			// Matching starts from the empty frame, so the only bindings are the ones added during
			// this match.
			Frame nframe =  PairFrame.nil;
			return ((exp !=  Compound.nil) ? (EvaluateFunctorHead(exp.car ,
				                                          nframe ,
				                                          env ,
				                                          globals))
			    .flatmap( (InternalFunction)new GenericInternalFunction( this , 23 ,
				                      new object[] { exp.cdr, env, globals } ) ) :
				KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Succeeds only when exactly one element is left, for example (v) binds ValueSymbol to v.
		/// Both () and (v w) give the empty stream.
		/// </summary>
		public Flowable BindFirstArgument (Compound exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			if (exp ==  Compound.nil || exp.cdr !=  Compound.nil) {
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(WellKnownSymbols.ValueSymbol ,
			                                    (Flowable) exp.car));
		}
		
		/// <summary>
		/// Accepts a DotAmp functor form and passes its argument list on to EvaluateTail. Any other
		/// shape yields no frames.
		/// </summary>
		public Flowable EvaluateFunctorHead (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ( (exp = WfeHelper.wfeFunctorCheckExpression(  exp ,
			                                                     WellKnownSymbols.
			                                                     DotAmpSymbol))
			    !=  null) ? (EvaluateTail(((Compound)exp).cdr ,cframe ,
			                             env ,
			                             globals)) :
			    KStream.theEmptyStream;
		}
		
		/// <summary>
		/// For the DotAmp arguments, the first one is matched by EvaluateWithSpread (design-mode
		/// guard plus the three control shapes). Label 22 then requires the rest to be a single
		/// IdAmp property form.
		/// </summary>
		public Flowable EvaluateTail (Compound exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ((exp !=  Compound.nil) ? (EvaluateWithSpread(exp.car ,
				                                          cframe ,
				                                          env ,
				                                          globals))
			    .flatmap( (InternalFunction)new GenericInternalFunction( this , 22 ,
				                      new object[] { exp.cdr, env, globals } ) ) :
				KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Requires exactly one remaining DotAmp argument. It matches that argument as (IdAmp
		/// prop), and label 21 then filters each frame through the TestMatchCondition guard.
		/// </summary>
		public Flowable EvaluateSingleArg (Compound exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ((exp ==  Compound.nil || exp.cdr !=  Compound.nil) ?
			     KStream.theEmptyStream :
			     EvaluateExpression(exp.car ,cframe ,env ,globals)
			     .flatmap( (InternalFunction)new GenericInternalFunction( this , 21 ,
			                      new object[] { env, globals } ) ) );
		}
		
		/// <summary>
		/// Runs the rule 2 guard in the environment extended with the current frame.
		/// </summary>
		public Flowable RunMatchBody (Environment env ,
			                   Globals globals)
		{
			return TestMatchCondition(env ,globals);
		}
		
		public Flowable EvaluateExpression (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return EvaluateFunctorCall(exp ,cframe ,env ,globals);
		}
		
		/// <summary>
		/// Computes assigned as follows. The control's complete name from the symbol table must
		/// equal CurrentModuleName + DotString + ControlName. ControlName must also be listed in
		/// DataBoundControlNames, and PropName must equal the default property of the control's
		/// type. If all of this holds, the log call below records LogBoundPropertyAssigned with
		/// PropName and ControlName.
		/// </summary>
		public Flowable TestMatchCondition (Environment env ,
			                   Globals globals)
		{
			Flowable assigned;
			// Each nested apply receives an argument list built with crossCons ending in
			// Compound.nil, and getHead takes the first solution as its truth value. If the name
			// equality fails, the SegmentIncludes and default-property checks are never evaluated.
			assigned = (env.lookupVariable(
			                 WellKnownSymbols.EqualPredicateSymbol).apply(
			                 MUtils.the_sexecuting(
			                                 WellKnownSymbols.GetCompleteNameSymbol ,
			                                 env.lookupVariable(
			                                                  WellKnownSymbols.SymbolTableSymbol)).apply(
			                  env.lookupVariable(
			                                   WellKnownSymbols.ControlSymbol).crossCons(
			                  Compound.nil) ,
			                  null ,
			                  globals).crossCons(
			                  env.lookupVariable(
			                                   WellKnownSymbols.StringAppendSymbol).apply(
			                   env.lookupVariable(
			                                    WellKnownSymbols.CurrentModuleNameSymbol).crossCons(
			                    ((Sexp) VbUpgradeNameAtoms.DotString).crossCons(
			                     env.lookupVariable(
			                                      WellKnownSymbols.ControlNameSymbol).crossCons(
			                     Compound.nil))) ,
			                   null ,
			                   globals).crossCons(
			                   Compound.nil)) ,
			                 null ,
			                 globals).getHead() !=  Globals.FALSE) ?
			    ((env.lookupVariable(
			              WellKnownSymbols.SegmentIncludesSymbol).apply(
			              env.lookupVariable(
			                               WellKnownSymbols.ControlNameSymbol).crossCons(
			               env.lookupVariable(
			                                WellKnownSymbols.DataBoundControlNamesSymbol).crossCons(
			               Compound.nil)) ,
			              null ,
			              globals).getHead() ==  Globals.FALSE) ?
			     Globals.FALSE :
			     env.lookupVariable(
			                      WellKnownSymbols.EqualPredicateSymbol).apply(
			      env.lookupVariable(
			                       WellKnownSymbols.PropNameSymbol).crossCons(
			       env.lookupVariable(
			                        WellKnownSymbols.GetDefaultPropAllSourcesSymbol).apply(
			        MUtils.the_sexecuting(
			                        WellKnownSymbols.GetCompleteNameSymbol ,
			                        env.lookupVariable(
			                                         WellKnownSymbols.SymbolTableSymbol)).apply(
			         MUtils.the_sexecuting(
			                         WellKnownSymbols.GetTypeSymbol ,
			                         env.lookupVariable(
			                                          WellKnownSymbols.SymbolTableSymbol)).apply(
			          env.lookupVariable(
			                           WellKnownSymbols.ControlSymbol).crossCons(
			          Compound.nil) ,
			          null ,
			          globals).crossCons(
			          Compound.nil) ,
			         null ,
			         globals).crossCons(
			         Compound.nil) ,
			        null ,
			        globals).crossCons(
			        Compound.nil)) ,
			      null ,
			      globals)) :
			    Globals.FALSE;
			((assigned.getHead() ==  Globals.FALSE) ? Globals.TRUE :
			 env.lookupVariable(
			                  WellKnownSymbols.LogEwiSymbol).apply(
			  env.lookupVariable(
			                   WellKnownSymbols.LogBoundPropertyAssignedSymbol).crossCons(
			   env.lookupVariable(
			                    WellKnownSymbols.PropNameSymbol).crossCons(
			    env.lookupVariable(
			                     WellKnownSymbols.ControlNameSymbol).crossCons(
			    Compound.nil))) ,
			  null ,
			  globals)).forceAllSolutions();
			// The logging expression above is forced for its effect, and FALSE is always returned
			// here. Label 21 therefore drops every frame, and rule 2 produces no match, so apply
			// falls through to its no-match handling.
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts (IdAmp x) and passes the argument list to BindSingleValue. Any other form yields
		/// the empty stream.
		/// </summary>
		public Flowable EvaluateFunctorCall (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ( (exp = WfeHelper.wfeFunctorCheckExpression(  exp ,
			                                                     WellKnownSymbols.
			                                                     IdAmpSymbol))
			    !=  null) ? (BindSingleValue(((Compound)exp).cdr ,cframe ,
			                             env ,
			                             globals)) :
			    KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds PropNameSymbol to the single IdAmp argument. Zero arguments, or more than one,
		/// fail.
		/// </summary>
		public Flowable BindSingleValue (Compound exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			if (exp ==  Compound.nil || exp.cdr !=  Compound.nil) {
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(WellKnownSymbols.PropNameSymbol ,
			                                    (Flowable) exp.car));
		}
		
		/// <summary>
		/// Matches one control expression. PassThroughFrame accepts any exp, and ResolveMatchResult
		/// keeps the frame only when IsNotFalse is not FALSE. Label 19 then tries the three control
		/// shapes through EvaluateBranch, and label 18 binds ControlSymbol to the whole expression.
		/// </summary>
		public Flowable EvaluateWithSpread (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ResolveMatchResult(PassThroughFrame(exp ,cframe ,env ,globals) ,
			                          env ,
			                          globals )
			    .flatmap( (InternalFunction)new GenericInternalFunction( this , 19 ,
			                      new object[] { exp , env , globals } ) );
		}
		
		/// <summary>
		/// Records the whole matched control expression under ControlSymbol, so TestMatchCondition
		/// can pass it to GetCompleteName and GetType.
		/// </summary>
		public Flowable BindPattern (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return cframe.addBinding(new Binding(WellKnownSymbols.ControlSymbol ,
			                                    (Flowable) exp));
		}
		
		/// <summary>
		/// Delegates to ChainMatches, which yields the solutions from all three alternative shapes
		/// of a control expression.
		/// </summary>
		public Flowable EvaluateBranch (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ChainMatches(exp ,cframe ,env ,globals);
		}
		
		/// <summary>
		/// First alternative: (IdAmp name) binds ControlNameSymbol. The promise for label 17 defers
		/// the other two alternatives until the interleaved stream needs them, so their solutions
		/// alternate with this one rather than following it.
		/// </summary>
		public Flowable ChainMatches (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return EvaluateFunctorTerm(exp ,cframe ,env ,globals)
			    .interleave( (Forzable) new GenericPromise( this , 17 ,
			                      new object[] { exp , cframe , env , globals } ) );
		}
		
		/// <summary>
		/// Third alternative: an indexed control-array access. The frame must pass the
		/// IsControlArray guard in InvokeSolver, resumed at label 15 and filtered by label 14.
		/// </summary>
		public Flowable ApplyMatchesStep (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return EvaluateGoal(exp ,cframe ,env ,globals)
			    .flatmap( (InternalFunction)new GenericInternalFunction( this , 15 ,
			                      new object[] { env , globals } ) );
		}
		
		/// <summary>
		/// Second alternative: (DotAmp (Me) (IdAmp name)), matched through EvaluateOperand.
		/// </summary>
		public Flowable EvaluateTerm (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return EvaluateOperand(exp ,cframe ,env ,globals);
		}
		
		/// <summary>
		/// Guard for the third alternative: IsControlArray applied to the ControlArrayRef bound by
		/// BindKeyword.
		/// </summary>
		public Flowable InvokeSolver (Environment env ,
			                   Globals globals)
		{
			return env.lookupVariable(WellKnownSymbols.IsControlArraySymbol).apply(
			                env.lookupVariable(
			                                 WellKnownSymbols.ControlArrayRefSymbol).crossCons(
			                Compound.nil) ,null ,globals);
		}
		
		public Flowable EvaluateGoal (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return CheckAndEvaluateGoal(exp ,cframe ,env ,globals);
		}
		
		/// <summary>
		/// wfeCheckExpression returns the expression as a Compound, or null when it does not have
		/// the expected form. A null result gives no frames.
		/// </summary>
		public Flowable CheckAndEvaluateGoal (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ( (exp = WfeHelper.wfeCheckExpression(exp))
			    !=  null) ? (EvaluateGoalList((Compound)exp ,cframe ,
			                             env ,
			                             globals)) :
			    KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The head of the goal must be ValInArraySymbol or CallAmpSymbol, possibly wrapped as a
		/// typed expression; the two are tried interleaved. Label 13 then matches the rest of the
		/// list.
		/// </summary>
		public Flowable EvaluateGoalList (Compound exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ((exp !=  Compound.nil) ? (EvaluateSecondTerm(exp.car ,
				                                          cframe ,
				                                          env ,
				                                          globals))
			    .flatmap( (InternalFunction)new GenericInternalFunction( this , 13 ,
				                      new object[] { exp.cdr, env, globals } ) ) :
				KStream.theEmptyStream);
		}
		
		/// <summary>
		/// The first remaining element must be (IdAmp name). Label 12 then binds everything after
		/// it as one segment.
		/// </summary>
		public Flowable EvaluateRestGoals (Compound exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ((exp !=  Compound.nil) ? (EvaluateHeadTerm(exp.car ,
				                                          cframe ,
				                                          env ,
				                                          globals))
			    .flatmap( (InternalFunction)new GenericInternalFunction( this , 12 ,
				                      new object[] { exp.cdr, env, globals } ) ) :
				KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Binds the whole remainder, which may be empty, as RestSymbol. For example, the rest of
		/// (ValInArray (IdAmp a) i j) binds RestSymbol to a segment of (i j).
		/// </summary>
		public Flowable EvaluateSegment (Compound exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return BindSegment(exp , exp , cframe , env , globals);
		}
		
		/// <summary>
		/// The iseg parameter is not read. The segment runs from exp to Compound.nil, so it covers
		/// every remaining element.
		/// </summary>
		public Flowable BindSegment (Compound exp ,
			                   Compound iseg ,Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return cframe.addBinding(new Binding(
			                 WellKnownSymbols.RestSymbol ,(Flowable)new SegmentAtom(exp , 
			                                        Compound.nil)));
		}
		
		/// <summary>
		/// Binds ControlNameSymbol from (IdAmp name). Label 11 then stores the same IdAmp form as
		/// ControlArrayRefSymbol for the IsControlArray guard.
		/// </summary>
		public Flowable EvaluateHeadTerm (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return EvaluateFunctorArg(exp ,cframe ,env ,globals)
			    .flatmap( (InternalFunction)new GenericInternalFunction( this , 11 ,
			                      new object[] { exp , env , globals } ) );
		}
		
		/// <summary>
		/// Keeps the whole IdAmp element, not just its name, as ControlArrayRefSymbol.
		/// </summary>
		public Flowable BindKeyword (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return cframe.addBinding(new Binding(WellKnownSymbols.ControlArrayRefSymbol ,
			                                    (Flowable) exp));
		}
		
		/// <summary>
		/// Accepts an (IdAmp x) form and passes its argument list to BindFirstVariable. Anything
		/// else yields the empty stream.
		/// </summary>
		public Flowable EvaluateFunctorArg (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ( (exp = WfeHelper.wfeFunctorCheckExpression(  exp ,
			                                                     WellKnownSymbols.
			                                                     IdAmpSymbol))
			    !=  null) ? (BindFirstVariable(((Compound)exp).cdr ,cframe ,
			                             env ,
			                             globals)) :
			    KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds ControlNameSymbol to the only argument. An empty list or a second argument fails.
		/// </summary>
		public Flowable BindFirstVariable (Compound exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			if (exp ==  Compound.nil || exp.cdr !=  Compound.nil) {
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(WellKnownSymbols.ControlNameSymbol ,
			                                    (Flowable) exp.car));
		}
		
		/// <summary>
		/// Tries ValInArraySymbol first and then, lazily through label 10, CallAmpSymbol. An
		/// expression equal to neither produces no frames.
		/// </summary>
		public Flowable EvaluateSecondTerm (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return CheckTypedCompare(exp ,cframe ,env ,globals)
			    .interleave( (Forzable) new GenericPromise( this , 10 ,
			                      new object[] { exp , cframe , env , globals } ) );
		}
		
		/// <summary>
		/// Matches the bare CallAmpSymbol or a typed expression whose inner expression is
		/// CallAmpSymbol. On success the frame is returned unchanged.
		/// </summary>
		public Flowable CheckTypedNil (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			if (exp.equalp(WellKnownSymbols.CallAmpSymbol) ||
			    (exp.typedExpressionp() &&
			     exp.getExpression().equalp(WellKnownSymbols.CallAmpSymbol))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same test as CheckTypedNil but for ValInArraySymbol. The frame itself acts as the
		/// one-element stream of solutions.
		/// </summary>
		public Flowable CheckTypedCompare (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			if (exp.equalp(WellKnownSymbols.ValInArraySymbol) ||
			    (exp.typedExpressionp() &&
			     exp.getExpression().equalp(WellKnownSymbols.ValInArraySymbol))) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a DotAmp form for the (DotAmp (Me) (IdAmp name)) alternative.
		/// </summary>
		public Flowable EvaluateOperand (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ( (exp = WfeHelper.wfeFunctorCheckExpression(  exp ,
			                                                     WellKnownSymbols.
			                                                     DotAmpSymbol))
			    !=  null) ? (EvaluateOperandList(((Compound)exp).cdr ,cframe ,
			                             env ,
			                             globals)) :
			    KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first DotAmp argument must be (Me) with no arguments. Label 9 then requires exactly
		/// one more argument.
		/// </summary>
		public Flowable EvaluateOperandList (Compound exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ((exp !=  Compound.nil) ? (EvaluateFunctorCheck(exp.car ,
				                                          cframe ,
				                                          env ,
				                                          globals))
			    .flatmap( (InternalFunction)new GenericInternalFunction( this , 9 ,
				                      new object[] { exp.cdr, env, globals } ) ) :
				KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Requires exactly one remaining element and matches it as (IdAmp name).
		/// </summary>
		public Flowable EvaluateSingleOperand (Compound exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ((exp ==  Compound.nil || exp.cdr !=  Compound.nil) ?
			     KStream.theEmptyStream :
			     EvaluateFunctorOperand(exp.car ,cframe ,env ,globals) );
		}
		
		/// <summary>
		/// Accepts an (IdAmp x) form and passes its argument list on to BindOperandVar.
		/// </summary>
		public Flowable EvaluateFunctorOperand (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ( (exp = WfeHelper.wfeFunctorCheckExpression(  exp ,
			                                                     WellKnownSymbols.
			                                                     IdAmpSymbol))
			    !=  null) ? (BindOperandVar(((Compound)exp).cdr ,cframe ,
			                             env ,
			                             globals)) :
			    KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds ControlNameSymbol to the single name, the same binding that the other two
		/// alternatives produce.
		/// </summary>
		public Flowable BindOperandVar (Compound exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			if (exp ==  Compound.nil || exp.cdr !=  Compound.nil) {
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(WellKnownSymbols.ControlNameSymbol ,
			                                    (Flowable) exp.car));
		}
		
		/// <summary>
		/// Accepts only a Me functor form, and CheckNilTail then insists that it has no arguments.
		/// </summary>
		public Flowable EvaluateFunctorCheck (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ( (exp = WfeHelper.wfeFunctorCheckExpression(  exp ,
			                                                     WellKnownSymbols.
			                                                     MeSymbol))
			    !=  null) ? (CheckNilTail(((Compound)exp).cdr ,cframe ,
			                             env ,
			                             globals)) :
			    KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only on an empty argument list: (Me) matches, while (Me x) does not.
		/// </summary>
		public Flowable CheckNilTail (Compound exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			if (exp ==  Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts an (IdAmp x) form for the first control-expression alternative.
		/// </summary>
		public Flowable EvaluateFunctorTerm (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ( (exp = WfeHelper.wfeFunctorCheckExpression(  exp ,
			                                                     WellKnownSymbols.
			                                                     IdAmpSymbol))
			    !=  null) ? (BindTermVar(((Compound)exp).cdr ,cframe ,
			                             env ,
			                             globals)) :
			    KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds ControlNameSymbol to the single name. Zero arguments, or more than one, fail.
		/// </summary>
		public Flowable BindTermVar (Compound exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			if (exp ==  Compound.nil || exp.cdr !=  Compound.nil) {
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(WellKnownSymbols.ControlNameSymbol ,
			                                    (Flowable) exp.car));
		}
		
		/// <summary>
		/// Guard filter. It returns the empty stream for an empty frame or an empty guard result,
		/// and drops the frame for a singleton FALSE. For a multi-valued result, label 8 keeps the
		/// frame once for each non-FALSE value.
		/// </summary>
		public Flowable ResolveMatchResult (Flowable matchresult ,
			                   Environment env ,
			                   Globals globals)
		{
			Flowable result;
			// Frames are adjoined to the closure's environment so the guard can look up the
			// bindings made so far.
			return ((matchresult ==  KStream.theEmptyStream) ?
			     KStream.theEmptyStream :
			     ((result = IsNotFalse(
			                         env.adjoin(
			                         (Frame) matchresult) ,
			                         globals)) ==  KStream.theEmptyStream) ?
			                     KStream.theEmptyStream :
			    ((result.isSingletonStream() ? ((result == 
			                                        Globals.FALSE) ?
			     KStream.theEmptyStream :
			     matchresult) :
			     result.flatmap( (InternalFunction)new GenericInternalFunction( this , 8 ,
			                      new object[] { matchresult } )))));
		}
		
		/// <summary>
		/// Returns FALSE when IsDesignModeSymbol is bound to anything other than FALSE, and TRUE
		/// otherwise. The surrounding match therefore succeeds only when the flag is FALSE.
		/// </summary>
		public Flowable IsNotFalse (Environment env ,Globals globals)
		{
			return (env.lookupVariable(
			         WellKnownSymbols.IsDesignModeSymbol).getHead() !=  Globals.FALSE) ?
			                              Globals.FALSE :
			                              Globals.TRUE;
		}
		
		/// <summary>
		/// Accepts any expression and leaves the frame unchanged, so that ResolveMatchResult has a
		/// frame to guard.
		/// </summary>
		public Flowable PassThroughFrame (Sexp exp ,
			                   Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 2: it returns an empty list as the replacement.
		/// </summary>
		public Flowable EmptyCompound (Environment env ,Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Rule 1 matcher. Args must hold exactly one element, matched as (IdAmp x). Label 6 keeps
		/// the frame only when BuildCallGoal is not FALSE.
		/// </summary>
		public Flowable EvaluatePairGoal (Compound exp ,Environment env ,
			                   Globals globals)
		{
			Frame nframe =  PairFrame.nil;
			return ((exp ==  Compound.nil || exp.cdr !=  Compound.nil) ?
			     KStream.theEmptyStream :
			     EvaluateFirstPair(exp.car ,nframe ,env ,globals)
			     .flatmap( (InternalFunction)new GenericInternalFunction( this , 6 ,
			                      new object[] { env, globals } ) ) );
		}
		
		/// <summary>
		/// Guard for rule 1. It applies StringContains to ControlArrayIteratorName and to the
		/// GetCompleteNameSafe result for RefExpression, taken through the symbol table.
		/// </summary>
		public Flowable BuildCallGoal (Environment env ,Globals globals)
		{
			return env.lookupVariable(WellKnownSymbols.StringContainsSymbol).apply(
			                ((Sexp) VbUpgradeNameAtoms.ControlArrayIteratorName).crossCons(
			                 MUtils.the_sexecuting(
			                                 WellKnownSymbols.GetCompleteNameSafeSymbol ,
			                                 env.lookupVariable(
			                                                  WellKnownSymbols.SymbolTableSymbol)).apply(
			                  env.lookupVariable(
			                                   WellKnownSymbols.RefExpressionSymbol).crossCons(
			                  Compound.nil) ,
			                  null ,
			                  globals).crossCons(
			                  Compound.nil)) ,null ,globals);
		}
		
		/// <summary>
		/// Delegates to EvaluateHeadCompound for the single argument of rule 1.
		/// </summary>
		public Flowable EvaluateFirstPair (Sexp exp ,Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return EvaluateHeadCompound(exp ,cframe ,env ,globals);
		}
		
		/// <summary>
		/// Binds RefSymbol from the IdAmp argument. Label 4 then binds RefExpressionSymbol to the
		/// whole IdAmp form.
		/// </summary>
		public Flowable EvaluateHeadCompound (Sexp exp ,Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return EvaluateHeadFunctor(exp ,cframe ,env ,globals)
			    .flatmap( (InternalFunction)new GenericInternalFunction( this , 4 ,
			                      new object[] { exp , env , globals } ) );
		}
		
		/// <summary>
		/// Stores the entire matched IdAmp expression, which is the form the rule 1 guard and body
		/// use.
		/// </summary>
		public Flowable BindHeadVar (Sexp exp ,Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return cframe.addBinding(new Binding(WellKnownSymbols.RefExpressionSymbol ,
			                                    (Flowable) exp));
		}
		
		/// <summary>
		/// Accepts an (IdAmp x) form and passes its argument list on to BindSecondVar.
		/// </summary>
		public Flowable EvaluateHeadFunctor (Sexp exp ,Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ( (exp = WfeHelper.wfeFunctorCheckExpression(  exp ,
			                                                     WellKnownSymbols.
			                                                     IdAmpSymbol))
			    !=  null) ? (BindSecondVar(((Compound)exp).cdr ,cframe ,
			                             env ,
			                             globals)) :
			    KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds RefSymbol to the single name. An empty list or extra arguments fail.
		/// </summary>
		public Flowable BindSecondVar (Compound exp ,Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			if (exp ==  Compound.nil || exp.cdr !=  Compound.nil) {
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(WellKnownSymbols.RefSymbol ,
			                                    (Flowable) exp.car));
		}
		
		/// <summary>
		/// Body of rule 1, which builds the replacement from RefExpression converted with ToRes and
		/// a Constructor call over ToolStripMenuItemTypeName.
		/// </summary>
		public Flowable BuildAppendGoal (Environment env ,Globals globals)
		{
			// When GenerateCSharp is set, the result is a Cast of the converted expression to the
			// constructed type.
			if (env.lookupVariable(WellKnownSymbols.GenerateCSharpSymbol).getHead() != 
			    Globals.FALSE) {
				return env.lookupVariable(WellKnownSymbols.CastSymbol).apply(
				                env.lookupVariable(
				                                 WellKnownSymbols.ToResSymbol).apply(
				                 env.lookupVariable(
				                                  WellKnownSymbols.RefExpressionSymbol).crossCons(
				                 Compound.nil) ,
				                 null ,
				                 globals).crossCons(
				                 env.lookupVariable(
				                                  WellKnownSymbols.ConstructorSymbol).apply(
				                  VbUpgradeNameAtoms.CachedCompound01 ?? (VbUpgradeNameAtoms.CachedCompound01 =
				                   new Compound(
				                    (Sexp) VbUpgradeNameAtoms.ToolStripMenuItemTypeName ,
				                    Compound.nil)) ,
				                  null ,
				                  globals).crossCons(
				                  Compound.nil)) ,null ,globals);
			}
			// Otherwise it builds a Funcall of the IdKeyword CTypeName with the same two
			// arguments. The two compounds are created on first use and then reused from
			// VbUpgradeNameAtoms.
			return env.lookupVariable(WellKnownSymbols.FuncallSymbol).apply(
			                env.lookupVariable(
			                                 WellKnownSymbols.IdKeywordSymbol).apply(
			                 VbUpgradeNameAtoms.CachedCompound02 ?? (VbUpgradeNameAtoms.CachedCompound02 =
			                  new Compound(
			                   (Sexp) VbUpgradeNameAtoms.CTypeName ,
			                   Compound.nil)) ,
			                 null ,
			                 globals).crossCons(
			                 env.lookupVariable(
			                                  WellKnownSymbols.ToResSymbol).apply(
			                  env.lookupVariable(
			                                   WellKnownSymbols.RefExpressionSymbol).crossCons(
			                  Compound.nil) ,
			                  null ,
			                  globals).crossCons(
			                  env.lookupVariable(
			                                   WellKnownSymbols.ConstructorSymbol).apply(
			                   VbUpgradeNameAtoms.CachedCompound01 ?? (VbUpgradeNameAtoms.CachedCompound01 =
			                    new Compound(
			                     (Sexp) VbUpgradeNameAtoms.ToolStripMenuItemTypeName ,
			                     Compound.nil)) ,
			                   null ,
			                   globals).crossCons(
			                   Compound.nil))) ,null ,globals);
		}
		
		/// <summary>
		/// Rule 0 matcher. Args must hold exactly one (CallAmp ref index...) form. Unlike rule 1,
		/// no guard runs after the frame is built.
		/// </summary>
		public Flowable EvaluateHeadPair (Compound exp ,Environment env ,
			                   Globals globals)
		{
			Frame nframe =  PairFrame.nil;
			return ((exp ==  Compound.nil || exp.cdr !=  Compound.nil) ?
			     KStream.theEmptyStream :
			     EvaluateListHead(exp.car ,nframe ,env ,globals) );
		}
		
		/// <summary>
		/// Matches the CallAmp form. Label 2 then binds ControlArrayAccessExpSymbol to the whole
		/// form.
		/// </summary>
		public Flowable EvaluateListHead (Sexp exp ,Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return EvaluateListFunctor(exp ,cframe ,env ,globals)
			    .flatmap( (InternalFunction)new GenericInternalFunction( this , 2 ,
			                      new object[] { exp , env , globals } ) );
		}
		
		/// <summary>
		/// Keeps the whole CallAmp expression, so BuildAssocGoal can rewrite it.
		/// </summary>
		public Flowable BindListVar (Sexp exp ,Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return cframe.addBinding(new Binding(WellKnownSymbols.ControlArrayAccessExpSymbol ,
			                                    (Flowable) exp));
		}
		
		/// <summary>
		/// Accepts a CallAmp functor form, and EvaluateListTail matches its arguments.
		/// </summary>
		public Flowable EvaluateListFunctor (Sexp exp ,Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ( (exp = WfeHelper.wfeFunctorCheckExpression(  exp ,
			                                                     WellKnownSymbols.
			                                                     CallAmpSymbol))
			    !=  null) ? (EvaluateListTail(((Compound)exp).cdr ,cframe ,
			                             env ,
			                             globals)) :
			    KStream.theEmptyStream;
		}
		
		/// <summary>
		/// At least one argument is required. The first argument is bound as RefSymbol and must
		/// pass IsControlArray, and label 1 binds the rest as IndexSymbol. For example, (CallAmp
		/// arr 3) binds RefSymbol to arr and IndexSymbol to a segment of (3).
		/// </summary>
		public Flowable EvaluateListTail (Compound exp ,Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return ((exp !=  Compound.nil) ? (ResolveListResult(
			                                      BindMemberVar(exp.car ,
				                                          cframe ,
				                                          env ,
				                                          globals) ,env ,globals))
			    .flatmap( (InternalFunction)new GenericInternalFunction( this , 1 ,
				                      new object[] { exp.cdr, env, globals } ) ) :
				KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Binds every remaining CallAmp argument, including none, as the index segment.
		/// </summary>
		public Flowable EvaluateSegmentPair (Compound exp ,Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return BindListSegment(exp , exp , cframe , env , globals);
		}
		
		/// <summary>
		/// The iseg parameter is not read. The segment covers the list from exp to its end.
		/// </summary>
		public Flowable BindListSegment (Compound exp ,
			                   Compound iseg ,Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return cframe.addBinding(new Binding(
			                 WellKnownSymbols.IndexSymbol ,(Flowable)new SegmentAtom(exp , 
			                                        Compound.nil)));
		}
		
		/// <summary>
		/// Same guard filter as ResolveMatchResult, using BuildMemberGoal and the frame-keeping
		/// step at label 0.
		/// </summary>
		public Flowable ResolveListResult (Flowable matchresult ,
			                   Environment env ,
			                   Globals globals)
		{
			Flowable result;
			return ((matchresult ==  KStream.theEmptyStream) ?
			     KStream.theEmptyStream :
			     ((result = BuildMemberGoal(
			                         env.adjoin(
			                         (Frame) matchresult) ,
			                         globals)) ==  KStream.theEmptyStream) ?
			                     KStream.theEmptyStream :
			    ((result.isSingletonStream() ? ((result == 
			                                        Globals.FALSE) ?
			     KStream.theEmptyStream :
			     matchresult) :
			     result.flatmap( (InternalFunction)new GenericInternalFunction( this , 0 ,
			                      new object[] { matchresult } )))));
		}
		
		/// <summary>
		/// Applies IsControlArray to the value bound as RefSymbol.
		/// </summary>
		public Flowable BuildMemberGoal (Environment env ,Globals globals)
		{
			return env.lookupVariable(WellKnownSymbols.IsControlArraySymbol).apply(
			                env.lookupVariable(
			                                 WellKnownSymbols.RefSymbol).crossCons(
			                Compound.nil) ,null ,globals);
		}
		
		/// <summary>
		/// Binds RefSymbol to the first CallAmp argument before the IsControlArray guard runs.
		/// </summary>
		public Flowable BindMemberVar (Sexp exp ,Frame cframe ,
			                   Environment env ,
			                   Globals globals)
		{
			return cframe.addBinding(new Binding(WellKnownSymbols.RefSymbol ,
			                                    (Flowable) exp));
		}
		
		/// <summary>
		/// Body of rule 0. It matches BuildAppendGoal, except that the converted expression is the
		/// whole CallAmp access rather than the IdAmp reference.
		/// </summary>
		public Flowable BuildAssocGoal (Environment env ,Globals globals)
		{
			if (env.lookupVariable(WellKnownSymbols.GenerateCSharpSymbol).getHead() != 
			    Globals.FALSE) {
				return env.lookupVariable(WellKnownSymbols.CastSymbol).apply(
				                env.lookupVariable(
				                                 WellKnownSymbols.ToResSymbol).apply(
				                 env.lookupVariable(
				                                  WellKnownSymbols.ControlArrayAccessExpSymbol).crossCons(
				                 Compound.nil) ,
				                 null ,
				                 globals).crossCons(
				                 env.lookupVariable(
				                                  WellKnownSymbols.ConstructorSymbol).apply(
				                  VbUpgradeNameAtoms.CachedCompound01 ?? (VbUpgradeNameAtoms.CachedCompound01 =
				                   new Compound(
				                    (Sexp) VbUpgradeNameAtoms.ToolStripMenuItemTypeName ,
				                    Compound.nil)) ,
				                  null ,
				                  globals).crossCons(
				                  Compound.nil)) ,null ,globals);
			}
			// CType branch, used when GenerateCSharp is FALSE; it shares the cached constructor
			// compound with BuildAppendGoal.
			return env.lookupVariable(WellKnownSymbols.FuncallSymbol).apply(
			                env.lookupVariable(
			                                 WellKnownSymbols.IdKeywordSymbol).apply(
			                 VbUpgradeNameAtoms.CachedCompound02 ?? (VbUpgradeNameAtoms.CachedCompound02 =
			                  new Compound(
			                   (Sexp) VbUpgradeNameAtoms.CTypeName ,
			                   Compound.nil)) ,
			                 null ,
			                 globals).crossCons(
			                 env.lookupVariable(
			                                  WellKnownSymbols.ToResSymbol).apply(
			                  env.lookupVariable(
			                                   WellKnownSymbols.ControlArrayAccessExpSymbol).crossCons(
			                  Compound.nil) ,
			                  null ,
			                  globals).crossCons(
			                  env.lookupVariable(
			                                   WellKnownSymbols.ConstructorSymbol).apply(
			                   VbUpgradeNameAtoms.CachedCompound01 ?? (VbUpgradeNameAtoms.CachedCompound01 =
			                    new Compound(
			                     (Sexp) VbUpgradeNameAtoms.ToolStripMenuItemTypeName ,
			                     Compound.nil)) ,
			                   null ,
			                   globals).crossCons(
			                   Compound.nil))) ,null ,globals);
		}
		
		/// <summary>
		/// Resumes a continuation. The label selects the step, state holds the values captured when
		/// the continuation was created, and arg is the frame or guard value being passed along.
		/// Each label is used by exactly one creation site above.
		/// </summary>
		public override Flowable call (int label ,object[] state ,Sexp arg)
		{
			Flowable result = null;
			Flowable test;
			switch (label) {
			// Label 24 runs the rule 2 body for each frame when every solution is requested. The
			// adjoined environment is stored in InternalFunction.addjoinresult before the body
			// uses it.
			case 24:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = EmptyCompound(InternalFunction.addjoinresult ,(Globals) state[0]);
				break;
			case 23:
				result = BindFirstArgument((Compound) state[0] ,(Frame) arg ,
				                           (Environment) state[1] ,(Globals) state[2]);
				break;
			case 22:
				result = EvaluateSingleArg((Compound) state[0] ,(Frame) arg ,
				                           (Environment) state[1] ,(Globals) state[2]);
				break;
			// Labels 21, 15 and 6 share the same guard pattern. An empty result fails, and a
			// multi-valued result is flattened by the next lower label. A singleton FALSE fails,
			// and anything else passes the frame through unchanged.
			case 21:
				test = RunMatchBody(((Environment) state[0]).adjoin((Frame) arg) ,
				                    (Globals) state[1]);
				if (test ==  KStream.theEmptyStream) {
					result = KStream.theEmptyStream;
				} else if (!test.isSingletonStream()) {
					result = test.flatmap( (InternalFunction)new GenericInternalFunction( this , 20 ,
					                      new object[] { arg } ) );
				} else if (test ==  Globals.FALSE) {
					result = KStream.theEmptyStream;
				} else {
					result = arg;
				}
				break;
			// Labels 20, 14, 8, 5 and 0 each keep the captured frame for one guard value, unless
			// that value is FALSE.
			case 20:
				result = ((object) arg ==  Globals.FALSE) ? KStream.theEmptyStream :
				    (Flowable) state[0];
				break;
			// Label 19 runs after the design-mode guard. It tries the three control shapes, and
			// then label 18 binds ControlSymbol.
			case 19:
				result = EvaluateBranch((Sexp) state[0] ,(Frame) arg ,
				                        (Environment) state[1] ,(Globals) state[2])
				    .flatmap( (InternalFunction)new GenericInternalFunction( this , 18 ,
				                      new object[] { state[0] , env , state[2] } ) );
				break;
			case 18:
				result = BindPattern((Sexp) state[0] ,(Frame) arg ,
				                     (Environment) state[1] ,(Globals) state[2]);
				break;
			// Label 17 is the deferred second alternative of ChainMatches. It interleaves the
			// DotAmp/Me shape with the array-access shape, which is deferred in turn through label
			// 16.
			case 17:
				result = EvaluateTerm((Sexp) state[0] ,(Frame) state[1] ,
				                      (Environment) state[2] ,(Globals) state[3])
				    .interleave( (Forzable) new GenericPromise( this , 16 ,
				                      new object[] { state[0] , state[1] , state[2] , state[3] } ) );
				break;
			case 16:
				result = ApplyMatchesStep((Sexp) state[0] ,(Frame) state[1] ,
				                          (Environment) state[2] ,(Globals) state[3]);
				break;
			case 15:
				test = InvokeSolver(((Environment) state[0]).adjoin((Frame) arg) ,
				                    (Globals) state[1]);
				if (test ==  KStream.theEmptyStream) {
					result = KStream.theEmptyStream;
				} else if (!test.isSingletonStream()) {
					result = test.flatmap( (InternalFunction)new GenericInternalFunction( this , 14 ,
					                      new object[] { arg } ) );
				} else if (test ==  Globals.FALSE) {
					result = KStream.theEmptyStream;
				} else {
					result = arg;
				}
				break;
			case 14:
				result = ((object) arg ==  Globals.FALSE) ? KStream.theEmptyStream :
				    (Flowable) state[0];
				break;
			case 13:
				result = EvaluateRestGoals((Compound) state[0] ,(Frame) arg ,
				                           (Environment) state[1] ,(Globals) state[2]);
				break;
			case 12:
				result = EvaluateSegment((Compound) state[0] ,(Frame) arg ,
				                         (Environment) state[1] ,(Globals) state[2]);
				break;
			case 11:
				result = BindKeyword((Sexp) state[0] ,(Frame) arg ,
				                     (Environment) state[1] ,(Globals) state[2]);
				break;
			case 10:
				result = CheckTypedNil((Sexp) state[0] ,(Frame) state[1] ,
				                       (Environment) state[2] ,(Globals) state[3]);
				break;
			case 9:
				result = EvaluateSingleOperand((Compound) state[0] ,(Frame) arg ,
				                               (Environment) state[1] ,(Globals) state[2]);
				break;
			case 8:
				result = ((object) arg ==  Globals.FALSE) ? KStream.theEmptyStream :
				    (Flowable) state[0];
				break;
			// Labels 7 and 3 are the all-solutions bodies for rules 1 and 0, and they work in the
			// same way as label 24.
			case 7:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = BuildAppendGoal(InternalFunction.addjoinresult ,(Globals) state[0]);
				break;
			case 6:
				test = BuildCallGoal(((Environment) state[0]).adjoin((Frame) arg) ,
				                     (Globals) state[1]);
				if (test ==  KStream.theEmptyStream) {
					result = KStream.theEmptyStream;
				} else if (!test.isSingletonStream()) {
					result = test.flatmap( (InternalFunction)new GenericInternalFunction( this , 5 ,
					                      new object[] { arg } ) );
				} else if (test ==  Globals.FALSE) {
					result = KStream.theEmptyStream;
				} else {
					result = arg;
				}
				break;
			case 5:
				result = ((object) arg ==  Globals.FALSE) ? KStream.theEmptyStream :
				    (Flowable) state[0];
				break;
			case 4:
				result = BindHeadVar((Sexp) state[0] ,(Frame) arg ,
				                     (Environment) state[1] ,(Globals) state[2]);
				break;
			case 3:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = BuildAssocGoal(InternalFunction.addjoinresult ,(Globals) state[0]);
				break;
			case 2:
				result = BindListVar((Sexp) state[0] ,(Frame) arg ,
				                     (Environment) state[1] ,(Globals) state[2]);
				break;
			case 1:
				result = EvaluateSegmentPair((Compound) state[0] ,(Frame) arg ,
				                             (Environment) state[1] ,(Globals) state[2]);
				break;
			case 0:
				result = ((object) arg ==  Globals.FALSE) ? KStream.theEmptyStream :
				    (Flowable) state[0];
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects the rule that apply runs: 2, 1 or 0.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only the rule id and the environment are kept.
		/// </summary>
		public PatternMatchClosure3 (int cid ,Environment env ,Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args with the chosen rule. If exp is CallXOperatorSymbol, the body runs for
		/// every matching frame as a stream. Otherwise it runs only for the first frame.
		/// </summary>
		public override Flowable apply (Compound args ,Flowable exp ,Globals globals)
		{
			Flowable result = null;
			Flowable matched = null;
			switch (closureid) {
			case 2:
				matched = EvaluateArgsSequence(args ,env ,globals);
				if (matched !=  KStream.theEmptyStream) {
					result = (exp !=  WellKnownSymbols.CallXOperatorSymbol) ?
					    EmptyCompound(env.adjoin((Frame) matched.getHead()) ,globals) :
					    matched.flatmap( (InternalFunction)new GenericInternalFunction( this , 24 ,
					                      new object[] { globals } ) );
				}
				break;
			case 1:
				matched = EvaluatePairGoal(args ,env ,globals);
				if (matched !=  KStream.theEmptyStream) {
					result = (exp !=  WellKnownSymbols.CallXOperatorSymbol) ?
					    BuildAppendGoal(env.adjoin((Frame) matched.getHead()) ,globals) :
					    matched.flatmap( (InternalFunction)new GenericInternalFunction( this , 7 ,
					                      new object[] { globals } ) );
				}
				break;
			case 0:
				matched = EvaluateHeadPair(args ,env ,globals);
				if (matched !=  KStream.theEmptyStream) {
					result = (exp !=  WellKnownSymbols.CallXOperatorSymbol) ?
					    BuildAssocGoal(env.adjoin((Frame) matched.getHead()) ,globals) :
					    matched.flatmap( (InternalFunction)new GenericInternalFunction( this , 3 ,
					                      new object[] { globals } ) );
				}
				break;
			}
			// When there is no match, the result depends on exp as described below.
			if (matched ==  KStream.theEmptyStream) {
				// A CallX request gets no solutions.
				if (exp ==  WellKnownSymbols.CallXOperatorSymbol) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					// Any other exp is reported as outside the language.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Copies keep the same rule id but use the given environment. Globals are passed as null,
		/// which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new PatternMatchClosure3(closureid ,env ,null);
		}
	}
}
