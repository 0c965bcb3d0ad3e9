/*
 * Implements a family of closures, chosen by closureid, that test or rewrite member-access
 * expressions. They pattern-match their arguments and run helper functions looked up in the
 * environment. apply matches the arguments against a fixed pattern for the chosen id, adjoins the
 * resulting binding frame to the captured env, and runs that id's body. When the arguments do not
 * match, apply falls back on its exp argument. Matchers return either a Frame or
 * KStream.theEmptyStream, and later match steps and lazy alternatives continue through call, which
 * receives numbered labels and state arrays captured by GenericInternalFunction and
 * GenericPromise. Id 1 rewrites a property access into an access by bracketed name, and id 0
 * answers TRUE or FALSE about the complete name computed for an AmpersandDot form.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
	
	
	/// <summary>
	/// A ClosureAtom whose behaviour depends only on closureid. Its bodies read variables such as
	/// SymbolTable, TypeDefinition, PropertiesTable, LibraryGlobals and the helper functions from
	/// the environment chain they extend, so those names must resolve there.
	/// </summary>
	[Serializable()]
	public class ControlFlowClosure : ClosureAtom {
		
		/// <summary>
		/// Argument matcher for closureid 3: accepts exactly three arguments and binds them in
		/// order to X, Y and Z in a fresh frame. Any other count yields theEmptyStream, which apply
		/// treats as a failed match and handles through its fallback on exp.
		/// </summary>
		public Flowable BindThreeParams(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp.Length() == 3) {
				frame = frame.addBinding(new Binding(SymbolAtoms.X , ((Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolAtoms.Y , ((Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolAtoms.Z , ((Flowable)(exp.car))));
				exp = exp.cdr;
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closureid 3: with the frame from BindThreeParams adjoined, returns the value
		/// bound to X, so the closure yields its first argument and ignores the other two; for
		/// arguments (a b c) the result is a.
		/// </summary>
		public Flowable LookupFirstVariable(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.X);
		}
		
		/// <summary>
		/// Argument matcher for closureid 2: the same three-argument shape as BindThreeParams, but
		/// the values are bound to Exp, ElemOrig and ElemDest so ApplyWithThreeArguments can
		/// forward them.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp.Length() == 3) {
				frame = frame.addBinding(new Binding(SymbolAtoms.Exp , ((Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolAtoms.ElemOrig , ((Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolAtoms.ElemDest , ((Flowable)(exp.car))));
				exp = exp.cdr;
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closureid 2: rebuilds the list (Exp ElemOrig ElemDest) with crossCons,
		/// innermost first onto Compound.nil, and applies the function bound to ChangeElementBusca
		/// to it with a null exp, returning whatever that call yields.
		/// </summary>
		public Flowable ApplyWithThreeArguments(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.ChangeElementBusca).apply(((Flowable)(env.lookupVariable(SymbolAtoms.Exp).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.ElemOrig).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.ElemDest).crossCons(((Flowable)(Compound.nil))))))))))), ((Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Argument matcher for closureid 1: the test accepts a list that is non-empty and whose
		/// cdr is nil, that is exactly one argument, and binds it as Expression. Both () and (a b)
		/// give theEmptyStream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolAtoms.Expression , ((Flowable)(exp.car))));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closureid 1. It only delegates to EvaluateSequence, which starts a chain of
		/// five steps, each running one match or lookup and passing the widened environment to the
		/// next.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals) {
			return EvaluateSequence(env, globals);
		}
		
		/// <summary>
		/// Step one: the Expression must match (AmpersandDot L (AmpersandId P));
		/// MatchHeadExpression binds LeftSide to L and PropName to P. Every step of this chain ends
		/// the same way on failure: it adjoins an empty frame and returns the original Expression,
		/// so a failed check anywhere gives back the input unchanged.
		/// </summary>
		public Flowable EvaluateSequence(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(SymbolAtoms.Expression).getHead();
			Flowable value = null;
			Frame cframe = PairFrame.nil;
			if ((value = MatchHeadExpression(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame)(value.getHead())));
				return EvaluateNextStep(env, globals);
				}
			else {
				value = PairFrame.nil;
				env = env.adjoin(((Frame)(value.getHead())));
				return env.lookupVariable(SymbolAtoms.Expression);
			}
		}
		
		/// <summary>
		/// Step two: asks the SymbolTable, through MUtils.the_sexecuting with GetType, for the type
		/// of LeftSide. MatchTypeCheck accepts the result only if AMHelper.isType reports it as
		/// VbUserType, and binds it as AType.
		/// </summary>
		public Flowable EvaluateNextStep(Environment env, Globals globals) {
			Sexp expr = MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(((Flowable)(env.lookupVariable(SymbolAtoms.LeftSide).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).getHead();
			Flowable value = null;
			Frame cframe = PairFrame.nil;
			if ((value = MatchTypeCheck(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame)(value.getHead())));
				return EvaluateRemaining(env, globals);
				}
			else {
				value = PairFrame.nil;
				env = env.adjoin(((Frame)(value.getHead())));
				return env.lookupVariable(SymbolAtoms.Expression);
			}
		}
		
		/// <summary>
		/// Step three: asks the SymbolTable for the type of AType itself. ProcessMatchedPattern
		/// accepts only a MultipleHashtableArrow form with exactly one argument and binds the whole
		/// form as TypeDefinition, which the next two steps query.
		/// </summary>
		public Flowable EvaluateRemaining(Environment env, Globals globals) {
			Sexp expr = MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(((Flowable)(env.lookupVariable(SymbolAtoms.AType).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).getHead();
			Flowable value = null;
			Frame cframe = PairFrame.nil;
			if ((value = ProcessMatchedPattern(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame)(value.getHead())));
				return EvaluateSubsequent(env, globals);
				}
			else {
				value = PairFrame.nil;
				env = env.adjoin(((Frame)(value.getHead())));
				return env.lookupVariable(SymbolAtoms.Expression);
			}
		}
		
		/// <summary>
		/// Step four: queries TypeDefinition through its Get operation with the plain PropName. The
		/// chain continues only when that result is Compound.nil.
		/// </summary>
		public Flowable EvaluateSubsequent(Environment env, Globals globals) {
			Sexp expr = MUtils.the_sexecuting(SymbolAtoms.Get, env.lookupVariable(SymbolAtoms.TypeDefinition)).apply(((Flowable)(env.lookupVariable(SymbolAtoms.PropName).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).getHead();
			Flowable value = null;
			Frame cframe = PairFrame.nil;
			if ((value = CheckExprIsNil(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame)(value.getHead())));
				return EvaluateApplication(env, globals);
				}
			else {
				value = PairFrame.nil;
				env = env.adjoin(((Frame)(value.getHead())));
				return env.lookupVariable(SymbolAtoms.Expression);
			}
		}
		
		/// <summary>
		/// Step five: applies StringAppend to (OpeningBracket PropName ClosingBracket) and queries
		/// TypeDefinition with the resulting name. CollectEmptyFrame succeeds only when this result
		/// is not Compound.nil, the reverse of step four. So the rewrite happens only when the
		/// plain name gives nil and the bracketed name gives a value.
		/// </summary>
		public Flowable EvaluateApplication(Environment env, Globals globals) {
			Sexp expr = MUtils.the_sexecuting(SymbolAtoms.Get, env.lookupVariable(SymbolAtoms.TypeDefinition)).apply(((Flowable)(env.lookupVariable(SymbolAtoms.StringAppend).apply(((Flowable)(((Sexp)KnownNameAtoms.OpeningBracket).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.PropName).crossCons(((Flowable)(((Sexp)KnownNameAtoms.ClosingBracket).crossCons(((Flowable)(Compound.nil))))))))))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).getHead();
			Flowable value = null;
			Frame cframe = PairFrame.nil;
			if ((value = CollectEmptyFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame)(value.getHead())));
				// The result applies AmpersandDot to LeftSide and to AmpersandId applied to the
				// bracketed name. So (AmpersandDot L (AmpersandId P)) becomes an access on L whose
				// property is the StringAppend of OpeningBracket, P and ClosingBracket. The
				// bracketed name is computed again here, not reused from the lookup above.
				return env.lookupVariable(SymbolAtoms.AmpersandDot).apply(((Flowable)(env.lookupVariable(SymbolAtoms.LeftSide).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.AmpersandId).apply(((Flowable)(env.lookupVariable(SymbolAtoms.StringAppend).apply(((Flowable)(((Sexp)KnownNameAtoms.OpeningBracket).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.PropName).crossCons(((Flowable)(((Sexp)KnownNameAtoms.ClosingBracket).crossCons(((Flowable)(Compound.nil))))))))))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))))))), ((Flowable)(null)), globals);
				}
			else {
				value = PairFrame.nil;
				env = env.adjoin(((Frame)(value.getHead())));
				return env.lookupVariable(SymbolAtoms.Expression);
			}
		}
		
		/// <summary>
		/// Inverse of CheckSexpIsNil: returns cframe when expr is not Compound.nil and
		/// theEmptyStream when it is, so step five needs a non-nil lookup result.
		/// </summary>
		public Flowable CollectEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (CheckSexpIsNil(expr, cframe, env, globals) != KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Returns cframe unchanged when exp is Compound.nil and theEmptyStream otherwise; no
		/// binding is added.
		/// </summary>
		public Flowable CheckSexpIsNil(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable CheckExprIsNil(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (expr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Matches exp as a MultipleHashtableArrow form with one argument. Label 10 of call then
		/// adds a binding of TypeDefinition to the whole exp for each frame that match produces.
		/// </summary>
		public Flowable ProcessMatchedPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable value = null;
			value = MatchFunctorHead(exp, cframe, env, globals)   ;
			return value.flatmap(new GenericInternalFunction(this, ((int)(10)), new Object[] { exp, env, globals }))   ;
		}
		
		/// <summary>
		/// Continuation for label 10: binds TypeDefinition to the entire matched form, not to its
		/// argument, because EvaluateSubsequent and EvaluateApplication send Get to that form.
		/// </summary>
		public Flowable AddPatternBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeDefinition , ((Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Requires exp to be headed by MultipleHashtableArrow; the code treats the non-null result
		/// of wfeFunctorCheckExpression as a Compound whose cdr is the argument list.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolAtoms.MultipleHashtableArrow)))) != null) {
				return MatchFunctorTail(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an argument list of exactly one element without binding it; the form as a whole
		/// is bound afterwards by AddPatternBinding.
		/// </summary>
		public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts expr only if AMHelper.isType says it is of VbUserType, then returns a frame
		/// binding it as AType; the caller passes PairFrame.nil as the starting frame.
		/// </summary>
		public Flowable MatchTypeCheck(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(SymbolAtoms.VbUserType, expr, env, globals)) {
				return KStream.theEmptyStream;
			}
			else {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.AType , ((Flowable)(expr))));
				return cframe;
			}
		}
		
		public Flowable MatchHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolAtoms.AmpersandDot)))) != null) {
				return MatchFirstTwoElements(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first argument to LeftSide, then requires exactly one further argument for
		/// MatchThirdElement. An empty list, or two or more arguments after the first, gives
		/// theEmptyStream.
		/// </summary>
		public Flowable MatchFirstTwoElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool value = exp == Compound.nil 	;
			if (!value) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.LeftSide , ((Flowable)(exp.car))));
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || exp.cdr != Compound.nil 	;
			if (!value) {
				return MatchThirdElement(exp.car, cframe, env, globals);
				}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The second AmpersandDot argument must itself be headed by AmpersandId.
		/// </summary>
		public Flowable MatchThirdElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolAtoms.AmpersandId)))) != null) {
				return BindThirdElement(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rejects an empty list or one with more than one element; otherwise binds the only
		/// element to PropName, completing the frame for (AmpersandDot L (AmpersandId P)).
		/// </summary>
		public Flowable BindThirdElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
				}
			else {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.PropName , ((Flowable)(exp.car))));
				return cframe;
			}
		}
		
		/// <summary>
		/// Argument matcher for closureid 0: needs exactly one argument and matches it through
		/// DispatchPatternHead; a successful frame holds LeftSide, Id and Dot.
		/// </summary>
		public Flowable DispatchFirstElement(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return DispatchPatternHead(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches exp as an AmpersandDot form with two arguments. Label 8 then binds the whole
		/// form as Dot in each frame, so DefineAndEvaluate can pass the complete access to
		/// GetCompleteNameSafe.
		/// </summary>
		public Flowable DispatchPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable value = null;
			value = MatchCallForm(exp, cframe, env, globals)   ;
			return value.flatmap(new GenericInternalFunction(this, ((int)(8)), new Object[] { exp, env, globals }))   ;
		}
		
		public Flowable BindCapturedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Dot , ((Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Requires an AmpersandDot head. Unlike MatchHeadExpression, it does not check the shape
		/// of the second argument; it is bound as Id as it stands.
		/// </summary>
		public Flowable MatchCallForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolAtoms.AmpersandDot)))) != null) {
				return BindTwoElements(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly two arguments and binds them to LeftSide and Id; any other count gives
		/// theEmptyStream.
		/// </summary>
		public Flowable BindTwoElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.LeftSide , ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Id , ((Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
				}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closureid 0. It defines CompleteName as the SymbolTable's GetCompleteNameSafe
		/// result for Dot, and CompleteNameLeftSide as GetLeftSide of CompleteName, calling
		/// forceAllSolutions on each definition. The result is FALSE unless the NullQuery test on
		/// the PropertiesTable lookup of CompleteName is not FALSE and CheckSolutionExists
		/// succeeds; in that case the answer comes from four prefix tests on CompleteName, chained
		/// through labels 3, 2, 1 and 0.
		/// </summary>
		public Flowable DefineAndEvaluate(Environment env, Globals globals) {
			((Sexp)(env.defineVariable(SymbolAtoms.CompleteName, ((Flowable)(MUtils.the_sexecuting(SymbolAtoms.GetCompleteNameSafe, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(((Flowable)(env.lookupVariable(SymbolAtoms.Dot).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals)))))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolAtoms.CompleteNameLeftSide, ((Flowable)(env.lookupVariable(SymbolAtoms.GetLeftSide).apply(((Flowable)(env.lookupVariable(SymbolAtoms.CompleteName).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals)))))).forceAllSolutions();
			// The two definitions above must come first and in this order: GetLeftSide reads
			// CompleteName, and this test, CheckSolutionExists, InvokeSolutionSearch and the
			// prefix tests all read the two names back from env.
			if (env.lookupVariable(SymbolAtoms.NullQuery).apply(((Flowable)(env.lookupVariable(SymbolAtoms.Gethash).apply(((Flowable)(env.lookupVariable(SymbolAtoms.CompleteName).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.PropertiesTable).crossCons(((Flowable)(Compound.nil)))))))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).getHead() != Globals.FALSE) {
				if (CheckSolutionExists(env, globals).getHead() != Globals.FALSE) {
					// CheckStringTrue runs first, and its TRUE or FALSE goes into label 3. If
					// CompleteName's characters begin LetterV, LetterB, LetterA, DotChar, that
					// TRUE is returned and the other three tests are skipped. If none of the four
					// prefixes matches, the chain ends in ResolveConditionFalse with FALSE.
					return CheckStringTrue(env, globals).flatmap(new GenericInternalFunction(this, ((int)(3)), new Object[] { env, globals }))   ;
				}
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Looks up GetRightSide of CompleteName in LibraryGlobals with Gethash. The result must be
		/// a SegmentAtom. Each element that is an Epair form with two arguments yields a frame
		/// binding Module and Type, and label 7 keeps only frames whose Module EqualQuery accepts
		/// against CompleteNameLeftSide. Returns TRUE if the filtered stream is not theEmptyStream.
		/// </summary>
		public Flowable CheckSolutionExists(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(SymbolAtoms.Gethash).apply(((Flowable)(env.lookupVariable(SymbolAtoms.GetRightSide).apply(((Flowable)(env.lookupVariable(SymbolAtoms.CompleteName).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.LibraryGlobals).crossCons(((Flowable)(Compound.nil)))))))), ((Flowable)(null)), globals).getHead();
			Flowable value = null;
			Frame cframe = PairFrame.nil;
			if ((value = DispatchSegment(expr, cframe, env, globals).flatmap(new GenericInternalFunction(this, ((int)(7)), new Object[] { env, globals }))) != KStream.theEmptyStream) {
				return Globals.TRUE;
				}
			else {
				value = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Used by label 7: applies EqualQuery to Module, from the Epair just matched, and
		/// CompleteNameLeftSide, from DefineAndEvaluate, in the environment extended by that frame.
		/// </summary>
		public Flowable InvokeSolutionSearch(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.EqualQuery).apply(((Flowable)(env.lookupVariable(SymbolAtoms.Module).crossCons(((Flowable)(env.lookupVariable(SymbolAtoms.CompleteNameLeftSide).crossCons(((Flowable)(Compound.nil)))))))), ((Flowable)(null)), globals);
		}
		
		public Flowable DispatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchSegmentAtom(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only a SegmentAtom and expands its segmentValue list. Any other lookup result
		/// gives theEmptyStream, so CheckSolutionExists returns FALSE.
		/// </summary>
		public Flowable DispatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom) {
				return ExpandSegment(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return CollectSegmentItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches the list for elements matching (Epair Module Type). S1 is bound to a
		/// SegmentAtom from iseg to the current position, which holds the elements skipped so far.
		/// On a match, the frames are interleaved with a promise, label 5, that resumes at exp.cdr
		/// from the unextended cframeTmp, so later matches come lazily. Example: for (a (Epair m t)
		/// b), a is skipped, S1 covers (a), Module is m, Type is t, and S2 covers (b).
		/// </summary>
		public Flowable CollectSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframeTmp = cframe;
			Flowable value = null;
			SegmentAtom reflist = new SegmentAtom(iseg, exp);
			// reflist is already bound in cframe when setEnd moves its end below, so the S1
			// binding follows the current position until a match returns.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.S1 , ((Flowable)(reflist))));
			while (exp != Compound.nil) {
				if ((value = MatchSegmentElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return value.interleave(new GenericPromise( this, 5, new Object[] { exp, iseg, cframeTmp, env, globals }));
					}
				else {
					exp = exp.cdr;
					reflist.setEnd(exp);
				}
			}
			// After the loop exp is Compound.nil, so this returns theEmptyStream: a list with no
			// matching element yields no frames.
			return MatchSegmentElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the current element against the Epair pattern and, through label 4, binds the
		/// remainder exp.cdr as S2 in each resulting frame; an empty list gives theEmptyStream.
		/// </summary>
		public Flowable MatchSegmentElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return MatchHeadOfPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, ((int)(4)), new Object[] { exp.cdr, env, globals }))   ;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the segment running from exp to the end of the list, with Compound.nil as
		/// its end.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.S2 , ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
		}
		
		public Flowable MatchHeadOfPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolAtoms.Epair)))) != null) {
				return BindTwoPatternElements(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly two arguments, bound as Module and Type; InvokeSolutionSearch later compares
		/// Module.
		/// </summary>
		public Flowable BindTwoPatternElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Module , ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Type , ((Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
				}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First prefix test: TRUE when CompleteName is a StringAtom whose characters begin
		/// LetterV, LetterB, LetterA, DotChar in that order, and FALSE otherwise. The frame binding
		/// S to the remaining characters only separates success from failure.
		/// </summary>
		public Flowable CheckStringTrue(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(SymbolAtoms.CompleteName).getHead();
			Flowable value = null;
			Frame cframe = PairFrame.nil;
			if ((value = CheckStringAtom(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				return Globals.TRUE;
				}
			else {
				value = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		public Flowable CheckStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) {
				// toCharList gives a list of character atoms, so the prefix can be matched one
				// element at a time.
				return MatchStringPrefix(((StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Each step fails on an exhausted list or a mismatched character, so a string shorter than
		/// the prefix fails instead of running off the end. A string that is exactly the prefix
		/// still succeeds, with S bound to an empty segment.
		/// </summary>
		public Flowable MatchStringPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterV) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterB) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterA) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.DotChar) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			return BindStringRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindStringRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.S , ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
		}
		
		/// <summary>
		/// Continuation for label 3. A symbolic value cannot be decided here, so
		/// UnknownErrorException is thrown. A non-FALSE value is the answer and is returned
		/// unchanged. FALSE moves on to the second prefix test, whose result goes to label 2.
		/// </summary>
		public Flowable ResolveConditionTrue(Sexp arg, Environment env, Globals globals) {
			bool value = !arg.symbolicP() 	;
			if (!value) {
				throw new UnknownErrorException("Condition not reducible to constant"); 
			}
			else {
			}
			value = !(arg == Globals.FALSE) 	;
			if (!value) {
				return EvaluateConditionFalse(env, globals).flatmap(new GenericInternalFunction(this, ((int)(2)), new Object[] { env, globals }))   ;
				}
			else {
				return arg;
			}
		}
		
		/// <summary>
		/// Second prefix test, LetterV, LetterB, DotChar: same shape as CheckStringTrue, and
		/// likewise FALSE when CompleteName is not a StringAtom.
		/// </summary>
		public Flowable EvaluateConditionFalse(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(SymbolAtoms.CompleteName).getHead();
			Flowable value = null;
			Frame cframe = PairFrame.nil;
			if ((value = CheckStringAtomAlt(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				return Globals.TRUE;
				}
			else {
				value = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		public Flowable CheckStringAtomAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) {
				return MatchStringPrefixAlt(((StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchStringPrefixAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterV) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterB) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.DotChar) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			return BindStringRemainderAlt(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindStringRemainderAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.S , ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
		}
		
		/// <summary>
		/// Continuation for label 2: the same rules as ResolveConditionTrue; on FALSE it runs the
		/// third prefix test and passes its result to label 1.
		/// </summary>
		public Flowable ResolveConditionOne(Sexp arg, Environment env, Globals globals) {
			bool value = !arg.symbolicP() 	;
			if (!value) {
				throw new UnknownErrorException("Condition not reducible to constant"); 
			}
			else {
			}
			value = !(arg == Globals.FALSE) 	;
			if (!value) {
				return EvaluateConditionOne(env, globals).flatmap(new GenericInternalFunction(this, ((int)(1)), new Object[] { env, globals }))   ;
				}
			else {
				return arg;
			}
		}
		
		/// <summary>
		/// Third prefix test: LetterV, LetterB, LetterR, LetterU, LetterN, DotChar.
		/// </summary>
		public Flowable EvaluateConditionOne(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(SymbolAtoms.CompleteName).getHead();
			Flowable value = null;
			Frame cframe = PairFrame.nil;
			if ((value = CheckStringAtomTwo(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				return Globals.TRUE;
				}
			else {
				value = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		public Flowable CheckStringAtomTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) {
				return MatchStringPrefixTwo(((StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchStringPrefixTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterV) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterB) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterR) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterU) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterN) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.DotChar) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			return BindStringRemainderTwo(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindStringRemainderTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.S , ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
		}
		
		/// <summary>
		/// Continuation for label 1: on FALSE it runs the fourth prefix test and passes its result
		/// to label 0.
		/// </summary>
		public Flowable ResolveConditionZero(Sexp arg, Environment env, Globals globals) {
			bool value = !arg.symbolicP() 	;
			if (!value) {
				throw new UnknownErrorException("Condition not reducible to constant"); 
			}
			else {
			}
			value = !(arg == Globals.FALSE) 	;
			if (!value) {
				return EvaluateConditionZero(env, globals).flatmap(new GenericInternalFunction(this, ((int)(0)), new Object[] { env, globals }))   ;
				}
			else {
				return arg;
			}
		}
		
		/// <summary>
		/// Fourth prefix test: LetterS, LetterT, LetterD, LetterO, LetterL, LetterE, DotChar.
		/// </summary>
		public Flowable EvaluateConditionZero(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(SymbolAtoms.CompleteName).getHead();
			Flowable value = null;
			Frame cframe = PairFrame.nil;
			if ((value = CheckStringAtomThree(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				return Globals.TRUE;
				}
			else {
				value = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		public Flowable CheckStringAtomThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) {
				return MatchStringPrefixThree(((StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchStringPrefixThree(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterS) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterT) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterD) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterO) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterL) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.LetterE) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			value = exp == Compound.nil || !exp.car.equalp((Sexp)KnownNameAtoms.DotChar) 	;
			if (!value) {
				exp = exp.cdr;
				}
			else {
				return KStream.theEmptyStream;
			}
			return BindStringRemainderThree(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindStringRemainderThree(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.S , ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
		}
		
		/// <summary>
		/// Continuation for label 0, the end of the chain: it still throws on a symbolic value and
		/// otherwise returns the fourth test's result, FALSE included, with no further test.
		/// </summary>
		public Flowable ResolveConditionFalse(Sexp arg, Environment env, Globals globals) {
			bool value = !arg.symbolicP() 	;
			if (!value) {
				throw new UnknownErrorException("Condition not reducible to constant"); 
			}
			else {
			}
			value = !(arg == Globals.FALSE) 	;
			if (!value) {
				return Globals.FALSE;
				}
			else {
				return arg;
			}
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction and GenericPromise objects built
		/// with this closure. label picks the step, and arg is the frame or value from the previous
		/// stream step. state is the array captured when the continuation was built, and its layout
		/// differs per label: label 10 expects { exp, env, globals } while label 9 expects {
		/// globals }. Changing a captured array means changing the matching case here.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable value = null;
			switch (label) {
				case 10 : 
					value = AddPatternBinding(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])))   ;
					break; 
				case 9 : 
					// Label 9 adjoins the frame to the closure's own env field, not to a captured
					// environment. It passes the result through the static
					// InternalFunction.addjoinresult field before calling DefineAndEvaluate.
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					value = DefineAndEvaluate(InternalFunction.addjoinresult, ((Globals)(state[0])))   ;
					break; 
				case 8 : 
					value = BindCapturedExpression(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])))   ;
					break; 
				case 7 : 
					Flowable value5 = null;
					// Label 7 filters frames from the Epair search. An empty EqualQuery result
					// drops the frame, and a single non-FALSE result keeps it. A result with
					// several values is filtered per solution through label 6, which yields the
					// frame once for each non-FALSE value.
					value5 = InvokeSolutionSearch(((Environment)(state[0])).adjoin(((Frame)(arg))), ((Globals)(state[1])))   ;
					if (value5 == KStream.theEmptyStream) {
						value = KStream.theEmptyStream;
						}
					else if (value5.isSingletonStream()) {
						if (value5 != Globals.FALSE) {
							return arg;
							}
						else {
							value = KStream.theEmptyStream;
						}
					}
					else {
						return value5.flatmap(new GenericInternalFunction(this, ((int)(6)), new Object[] { arg }))   ;
					}
					break; 
				// Label 6 passes the stored frame through for each non-FALSE solution
				// and drops FALSE ones.
				case 6 : 
					if (arg != Globals.FALSE) {
						value = ((Flowable)(state[0]));
						}
					else {
						return KStream.theEmptyStream;
					}
					break; 
				case 5 : 
					// Label 5 is the lazy retry from CollectSegmentItems: it resumes one element
					// past the saved position, with the saved start iseg and the frame from before
					// S1 was bound.
					value = CollectSegmentItems(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])))   ;
					break; 
				case 4 : 
					// Label 4 runs after an Epair match; state[0] is the list tail after the
					// matched element, which becomes S2.
					value = ExpandSegmentList(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])))   ;
					break; 
				case 3 : 
					// Labels 3 down to 0 form the prefix-test chain started in DefineAndEvaluate;
					// each receives the previous test's TRUE or FALSE as arg.
					value = ResolveConditionTrue(arg, ((Environment)(state[0])), ((Globals)(state[1])))   ;
					break; 
				case 2 : 
					value = ResolveConditionOne(arg, ((Environment)(state[0])), ((Globals)(state[1])))   ;
					break; 
				case 1 : 
					value = ResolveConditionZero(arg, ((Environment)(state[0])), ((Globals)(state[1])))   ;
					break; 
				case 0 : 
					value = ResolveConditionFalse(arg, ((Environment)(state[0])), ((Globals)(state[1])))   ;
					break; 
			}
			return value;
		}
		
		/// <summary>
		/// Selects which argument pattern and body apply runs, from 0 to 3; getcopy carries it over
		/// to the copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env goes to the ClosureAtom base; apply and label 9 read it back as the env field.
		/// </summary>
		public ControlFlowClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the body chosen by closureid. Each case first matches args, and only a non-empty
		/// match adjoins its first frame (getHead) to env and runs the body. For closureid 0 under
		/// Callxoperator, every match frame is processed lazily through label 9 instead of only the
		/// first.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable value = null;
			Flowable value3 = null;
			switch (closureid) {
				case 3 : 
					value3 = BindThreeParams(args, env, globals)   ;
					if (value3 != KStream.theEmptyStream) {
						value = LookupFirstVariable(env.adjoin(((Frame)(value3.getHead()))), globals)   ;
					}
					break; 
				case 2 : 
					value3 = BindThreeArguments(args, env, globals)   ;
					if (value3 != KStream.theEmptyStream) {
						value = ApplyWithThreeArguments(env.adjoin(((Frame)(value3.getHead()))), globals)   ;
					}
					break; 
				case 1 : 
					value3 = BindSingleArgument(args, env, globals)   ;
					if (value3 != KStream.theEmptyStream) {
						value = EvaluateBody(env.adjoin(((Frame)(value3.getHead()))), globals)   ;
					}
					break; 
				case 0 : 
					value3 = DispatchFirstElement(args, env, globals)   ;
					if (value3 != KStream.theEmptyStream) {
						if (exp != SymbolAtoms.Callxoperator) {
							value = DefineAndEvaluate(env.adjoin(((Frame)(value3.getHead()))), globals)   ;
							}
						else {
							value = value3.flatmap(new GenericInternalFunction(this, ((int)(9)), new Object[] { globals }))   ;
						}
					}
					break; 
			}
			// Fallback when args did not match. Under Callxoperator the result is theEmptyStream,
			// so the caller sees no solutions. A SymbolAtom exp is returned as is, and any other
			// exp raises OutOfTheLanguageException.
			if (value3 == KStream.theEmptyStream) {
				if (exp == SymbolAtoms.Callxoperator) {
					value = KStream.theEmptyStream;
					}
				else if (exp is SymbolAtom) {
					value = exp;
					}
				else {
					throw new OutOfTheLanguageException(exp); 
				}
			}
			return value;
		}
		
		/// <summary>
		/// Returns a closure with the same closureid over a new environment; the constructor does
		/// not keep the null globals passed here.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new ControlFlowClosure(closureid, env, null);
		}
	}
}
