/*
 * Implements four pattern-matched rules in one closure, and closureid decides in apply which rule
 * runs. Each rule matches a single argument against a pattern, binds names into a Frame, filters
 * the frames through a guard, and then evaluates a body in the closure's environment extended with
 * that frame. Matching and guards return Flowable streams, where the empty stream means no match.
 * Streams of several frames are continued through flatmap or interleave with
 * GenericInternalFunction or GenericPromise objects that carry a numeric label, and call
 * dispatches each label back to the method that continues the work. Rules reach the symbol table,
 * hash tables and helper functions by looking names up in the environment.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
/// <summary>
/// Each instance holds one rule, chosen by closureid. Rule 3 looks up a default for a
/// ConstructorKeyword form, rule 2 a default for a VbUserType, rule 1 defines and marks a Result,
/// and rule 0 builds an ArrowRes of AmpersandNew. Continuations created here come back through call
/// with their label and the state array they were built with.
/// </summary>
[System.Serializable()]
public class SpecialFormClosure7:ClosureAtom {
	/// <summary>
	/// Entry pattern for closureid 3. The argument list must hold exactly one item, matched
	/// starting from the empty frame PairFrame.nil. Zero items, or two or more, give the empty
	/// stream.
	/// </summary>
	public Flowable ExpandFirstOperand(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			return EvaluateHead(exp.car, cframe, env, globals);
		} else {
			return (KStream.theEmptyStream);
		}
	}
	/// <summary>
	/// Matches the item as a ConstructorKeyword form that binds TypeName, then sends each resulting
	/// frame to label 26 for the table lookup and guard.
	/// </summary>
	public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable s = MatchFunctorExpression(exp, cframe, env, globals);
		return s.flatmap(new GenericInternalFunction(this, 26, exp, env, globals));
	}
	/// <summary>
	/// Gets frames that now also bind DefaultValue, then filters each one at label 25. A frame is
	/// kept only while TestResultNotFalse yields a non-FALSE value.
	/// </summary>
	public Flowable ContinueWithBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable s = ForwardFrame(exp, cframe, env, globals);
		return s.flatmap(new GenericInternalFunction(this, 25, env, globals));
	}
	/// <summary>
	/// Guard for closureid 3. It applies NullQuery to the bound DefaultValue and inverts the first
	/// result, comparing it by reference with Globals.FALSE. For example, a first result of FALSE
	/// gives TRUE and keeps the frame, while a first result of TRUE gives FALSE and drops it.
	/// </summary>
	public Flowable TestResultNotFalse(Environment env, Globals globals) {
		return (((env.lookupVariable(SymbolAtoms.NullQuery)).apply((env.lookupVariable(SymbolAtoms.DefaultValue)).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE);
	}
	/// <summary>
	/// exp is ignored here because the lookup depends only on names already bound in the frame.
	/// </summary>
	public Flowable ForwardFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return ApplyWithFrame(cframe, env, globals);
	}
	/// <summary>
	/// Extends env with the frame so TypeName is visible, then calls Gethash with TypeName and
	/// SpecialTypeDefaultValuesRescue, both looked up as variables. Each value in the resulting
	/// stream goes to label 23, which binds it as DefaultValue.
	/// </summary>
	public Flowable ApplyWithFrame(Frame cframe, Environment env, Globals globals) {
		env = env.adjoin(cframe);
		Flowable s = (env.lookupVariable(SymbolAtoms.Gethash)).apply((env.lookupVariable(SymbolAtoms.TypeName)).crossCons((env.lookupVariable(SymbolAtoms.SpecialTypeDefaultValuesRescue)).crossCons(Compound.nil)), null, globals);
		return s.flatmap(new GenericInternalFunction(this, 23, cframe, env, globals));
	}
	/// <summary>
	/// The starting frame is kept in the continuation's state, so every lookup value gets its own
	/// DefaultValue binding added to that same frame. The new frame is returned as a one-frame
	/// result.
	/// </summary>
	public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(SymbolAtoms.DefaultValue, exp));
		return cframe;
	}
	/// <summary>
	/// Accepts exp only when WfeHelper.wfeFunctorCheckExpression returns a form headed by
	/// ConstructorKeyword. The cdr of the returned compound holds the operands.
	/// </summary>
	public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ConstructorKeyword)) != null) {
			return BindFirstArgument(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return (KStream.theEmptyStream);
		}
	}
	/// <summary>
	/// The form must have exactly one operand, which is bound as TypeName. For example,
	/// (ConstructorKeyword X) binds TypeName to X, while a form with no operand or with two
	/// operands fails.
	/// </summary>
	public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeName, exp.car));
			return cframe;
		} else {
			return (KStream.theEmptyStream);
		}
	}
	/// <summary>
	/// Body of closureid 3: the result is the DefaultValue that passed the guard.
	/// </summary>
	public Flowable LookupResultVariable(Environment env, Globals globals) {
		return env.lookupVariable(SymbolAtoms.DefaultValue);
	}
	/// <summary>
	/// Entry pattern for closureid 2: the list must hold exactly one argument, matched from an
	/// empty frame.
	/// </summary>
	public Flowable ProcessFirstOperand(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			return BindIfTyped(exp.car, cframe, env, globals);
		} else {
			return (KStream.theEmptyStream);
		}
	}
	/// <summary>
	/// Binds the argument as Type only when AMHelper.isType accepts it for VbUserType; otherwise
	/// the rule does not match. The one-frame stream then continues at label 21 for the lookup and
	/// guard.
	/// </summary>
	public Flowable BindIfTyped(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable s = null;
		if (AMHelper.isType(SymbolAtoms.VbUserType, exp, env, globals)) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Type, exp));
		} else {
			return (KStream.theEmptyStream);
		}
		s = cframe;
		return s.flatmap(new GenericInternalFunction(this, 21, exp, env, globals));
	}
	/// <summary>
	/// Same two steps as ContinueWithBinding, but using the VB6 table and the guard at label 20.
	/// </summary>
	public Flowable ApplyWithSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable s = ForwardSecondFrame(exp, cframe, env, globals);
		return s.flatmap(new GenericInternalFunction(this, 20, env, globals));
	}
	/// <summary>
	/// Same inverted NullQuery test as TestResultNotFalse, used here as the guard for closureid 2.
	/// </summary>
	public Flowable CheckResultNotFalse(Environment env, Globals globals) {
		return (((env.lookupVariable(SymbolAtoms.NullQuery)).apply((env.lookupVariable(SymbolAtoms.DefaultValue)).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE);
	}
	public Flowable ForwardSecondFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return BuildSexecutingCall(cframe, env, globals);
	}
	/// <summary>
	/// Gets the complete name of Type by calling GetCompleteName on the SymbolTable object through
	/// MUtils.the_sexecuting. It then calls Gethash with that name and SpecialTypeDefaultValuesVb6.
	/// Each value reaches label 18, which binds it as DefaultValue.
	/// </summary>
	public Flowable BuildSexecutingCall(Frame cframe, Environment env, Globals globals) {
		env = env.adjoin(cframe);
		Flowable s = (env.lookupVariable(SymbolAtoms.Gethash)).apply(((MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable))).apply((env.lookupVariable(SymbolAtoms.Type)).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(SymbolAtoms.SpecialTypeDefaultValuesVb6)).crossCons(Compound.nil)), null, globals);
		return s.flatmap(new GenericInternalFunction(this, 18, cframe, env, globals));
	}
	public Flowable BindSelfExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(SymbolAtoms.DefaultValue, exp));
		return cframe;
	}
	/// <summary>
	/// Body of closureid 2: returns the DefaultValue bound in the surviving frame.
	/// </summary>
	public Flowable LookupSelfVariable(Environment env, Globals globals) {
		return env.lookupVariable(SymbolAtoms.DefaultValue);
	}
	/// <summary>
	/// Entry pattern for closureid 1. It needs exactly one argument, a list whose first item is
	/// AmpersandType or AmpersandTypeDot. Matching frames then pass through the guard at label 16,
	/// which is TestMatchesAny.
	/// </summary>
	public Flowable ProcessBodyList(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			Flowable s = EvaluateHeadForm(exp.car, cframe, env, globals);
			return s.flatmap(new GenericInternalFunction(this, 16, env, globals));
		} else {
			return (KStream.theEmptyStream);
		}
	}
	public Flowable EvaluateTailCheck(Environment env, Globals globals) {
		return TestMatchesAny(env, globals);
	}
	public Flowable EvaluateHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return EvaluateWithCheck(exp, cframe, env, globals);
	}
	/// <summary>
	/// Guard for closureid 1. It takes the head of GetType applied to Type through the symbol
	/// table. It yields TRUE only when that head is a TypeDefinitionArrow form whose first operand
	/// equals EnumKeyword. The bindings made while matching are not kept.
	/// </summary>
	public Flowable TestMatchesAny(Environment env, Globals globals) {
		Sexp args = (Sexp) (MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply((env.lookupVariable(SymbolAtoms.Type)).crossCons(Compound.nil), null, globals)).getHead();
		Flowable matchresult = null;
		Frame cframe = PairFrame.nil;
		if (!((matchresult = MatchArgumentList(args, cframe, env, globals)) == KStream.theEmptyStream)) {
			return Globals.TRUE;
		} else {
			matchresult = PairFrame.nil;
			return Globals.FALSE;
		}
	}
	/// <summary>
	/// Accepts only a TypeDefinitionArrow functor form and passes its operands on to be matched.
	/// </summary>
	public Flowable MatchArgumentList(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeDefinitionArrow)) != null) {
			return SkipHeadSymbol(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return (KStream.theEmptyStream);
		}
	}
	/// <summary>
	/// Requires a non-empty operand list that starts with EnumKeyword. The remainder, which may be
	/// empty, is then bound as a segment.
	/// </summary>
	public Flowable SkipHeadSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil && exp.car.equalp(KnownNameAtoms.EnumKeyword)) {
			exp = exp.cdr;
		} else {
			return (KStream.theEmptyStream);
		}
		return BindSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds Rest to a SegmentAtom over the remaining list up to Compound.nil. This always yields a
	/// frame, so any remainder matches.
	/// </summary>
	public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Passes exp through WfeHelper.wfeCheckExpression and matches the returned compound's items.
	/// For each resulting frame, label 14 binds the whole original argument as Type.
	/// </summary>
	public Flowable EvaluateWithCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable s = null;
		s = CheckExpressionThen(exp, cframe, env, globals);
		return s.flatmap(new GenericInternalFunction(this, 14, exp, env, globals));
	}
	/// <summary>
	/// Type is bound to the whole argument list, not to its first item. For example, the argument
	/// (AmpersandType a b) binds Type to that whole list.
	/// </summary>
	public Flowable BindFrameSelf(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(SymbolAtoms.Type, exp));
		return cframe;
	}
	public Flowable CheckExpressionThen(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null) {
			return EvaluateListItems((Compound) exp, cframe, env, globals);
		} else {
			return (KStream.theEmptyStream);
		}
	}
	/// <summary>
	/// The list must not be empty. Its first item is matched by InterleaveFirst, and for each frame
	/// the remaining items go to label 13.
	/// </summary>
	public Flowable EvaluateListItems(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			Flowable s = InterleaveFirst(exp.car, cframe, env, globals);
			return s.flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
		} else {
			return (KStream.theEmptyStream);
		}
	}
	public Flowable ProcessSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ScanSegments(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Walks the remaining items. ReturnFrame accepts any item unchanged, so while each result is a
	/// single frame the loop simply advances. A result with several frames continues the walk for
	/// each frame at label 12, using the rest of the list. When the list runs out, the method
	/// returns the frame it was called with.
	/// </summary>
	public Flowable ScanSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable ret = null;
		Frame resultframe = cframe;
		while (exp != Compound.nil) {
			if (!((ret = ReturnFrame(exp.car, resultframe, env, globals)) == KStream.theEmptyStream)) {
				exp = exp.cdr;
				if (ret.isSingletonStream()) {
					resultframe = (Frame) ret.getHead();
					continue;
				} else {
					return ret.flatmap(new GenericInternalFunction(this, 12, exp, iseg, env, globals));
				}
			} else {
				return ReturnFrameIfNil(exp, cframe, env, globals);
			}
		}
		return ReturnFrameIfNil(exp, cframe, env, globals);
	}
	public Flowable ReturnFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}
	/// <summary>
	/// Ends the scan: returns a frame only when every item was consumed, otherwise the empty
	/// stream.
	/// </summary>
	public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil) {
			return cframe;
		} else {
			return (KStream.theEmptyStream);
		}
	}
	/// <summary>
	/// Offers two alternatives for the first item and merges them with interleave. AmpersandType is
	/// matched now, and AmpersandTypeDot is matched lazily by the promise at label 11, which uses
	/// the saved frame jframe.
	/// </summary>
	public Flowable InterleaveFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame jframe = cframe;
		Flowable matchresult = null;
		matchresult = MatchArrowKeyword(exp, cframe, env, globals);
		return matchresult.interleave(new GenericPromise(this, 11, exp, jframe, env, globals));
	}
	/// <summary>
	/// Matches AmpersandTypeDot itself, or a typed expression whose expression is AmpersandTypeDot,
	/// and adds no bindings.
	/// </summary>
	public Flowable MatchElseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(SymbolAtoms.AmpersandTypeDot) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandTypeDot)))) {
			return (KStream.theEmptyStream);
		}
		return cframe;
	}
	/// <summary>
	/// The AmpersandType counterpart of MatchElseKeyword, with the same typed-expression allowance.
	/// </summary>
	public Flowable MatchArrowKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(SymbolAtoms.AmpersandType) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandType)))) {
			return (KStream.theEmptyStream);
		}
		return cframe;
	}
	/// <summary>
	/// Body of closureid 1, and the order matters because each step reads what the step before
	/// defined. First CompleteName is defined from GetCompleteName of Type, then Result from
	/// ComputeDefinition, then MarkConstant is applied to Result. Each step is run with
	/// forceAllSolutions before the next line reads its variable.
	/// </summary>
	public Flowable DefineAndForce(Environment env, Globals globals) {
		((Sexp) env.defineVariable(SymbolAtoms.CompleteName, (MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable))).apply((env.lookupVariable(SymbolAtoms.Type)).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(SymbolAtoms.Result, ComputeDefinition(env, globals))).forceAllSolutions();
		(env.lookupVariable(SymbolAtoms.MarkConstant)).apply((env.lookupVariable(SymbolAtoms.Result)).crossCons(Compound.nil), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolAtoms.Result);
	}
	public Flowable ComputeDefinition(Environment env, Globals globals) {
		// MapEnumelem is called with ZeroValue, the CompleteNameToTypeDot of CompleteName, and
		// nil, and its first result becomes tree.
		Sexp tree = (env.lookupVariable(SymbolAtoms.MapEnumelem)).apply((KnownNameAtoms.ZeroValue).crossCons((MUtils.the_sexecuting(SymbolAtoms.CompleteNameToTypeDot, env.lookupVariable(SymbolAtoms.SymbolTable))).apply((env.lookupVariable(SymbolAtoms.CompleteName)).crossCons(Compound.nil), null, globals).crossCons((Compound.nil).crossCons(Compound.nil))), null, globals).getHead();
		Flowable matchresult = null;
		Frame cframe = PairFrame.nil;
		// Takes the cast branch when tree is nil or IsNotSupportedType accepts CompleteName. It
		// returns CastKeyword applied to ZeroValue and to ArrowRes of Type.
		if (!((matchresult = InterleaveSecond(tree, cframe, env, globals)) == KStream.theEmptyStream)) {
			env = env.adjoin((Frame) matchresult.getHead());
			return (env.lookupVariable(SymbolAtoms.CastKeyword)).apply((KnownNameAtoms.ZeroValue).crossCons(env.lookupVariable(SymbolAtoms.ArrowRes).apply((env.lookupVariable(SymbolAtoms.Type)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		} else {
			// Otherwise tree is bound as Value, and the result is ForceType applied to Type and
			// Value.
			if (!((matchresult = BindSecondName(tree, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
				env = env.adjoin((Frame) matchresult.getHead());
				return (env.lookupVariable(SymbolAtoms.ForceType)).apply((env.lookupVariable(SymbolAtoms.Type)).crossCons((env.lookupVariable(SymbolAtoms.Value)).crossCons(Compound.nil)), null, globals);
			} else {
				// Raised with MatchCaseMarker when neither alternative yields a frame.
				throw new OutOfTheLanguageException(KnownNameAtoms.MatchCaseMarker);
			}
		}
	}
	public Flowable BindSecondName(Sexp expr, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(SymbolAtoms.Value, expr));
		return cframe;
	}
	/// <summary>
	/// Joins two alternatives with interleave. The first is tree equal to Compound.nil; the second,
	/// run lazily at label 10, is the IsNotSupportedType test on CompleteName. The first frame from
	/// either alternative selects the cast branch.
	/// </summary>
	public Flowable InterleaveSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame jframe = cframe;
		Flowable matchresult = null;
		matchresult = EmptyFrameOrStream(exp, cframe, env, globals);
		return matchresult.interleave(new GenericPromise(this, 10, exp, jframe, env, globals));
	}
	public Flowable ProcessExpressionResult(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return ResolveMatchResult(PassThroughFrame(exp, cframe, env, globals), env, globals);
	}
	/// <summary>
	/// Matches only the empty list, and adds no bindings.
	/// </summary>
	public Flowable EmptyFrameOrStream(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp == Compound.nil)) {
			return (KStream.theEmptyStream);
		}
		return cframe;
	}
	/// <summary>
	/// Filters one frame with InvokeCaseTable. An empty result drops the frame, a single non-FALSE
	/// value keeps it, and a single FALSE drops it. A longer stream keeps the frame once for each
	/// non-FALSE value, through label 9.
	/// </summary>
	public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals) {
		if (matchresult == KStream.theEmptyStream) {
			return (KStream.theEmptyStream);
		}
		Flowable result = null;
		result = InvokeCaseTable(env.adjoin((Frame) matchresult), globals);
		if (result == KStream.theEmptyStream) {
			result = KStream.theEmptyStream;
		} else if (result.isSingletonStream()) {
			if (result != Globals.FALSE) {
				result = matchresult;
			} else {
				result = KStream.theEmptyStream;
			}
		} else {
			result = result.flatmap(new GenericInternalFunction(this, 9, matchresult));
		}
		return result;
	}
	/// <summary>
	/// Applies IsNotSupportedType to CompleteName, both looked up in env.
	/// </summary>
	public Flowable InvokeCaseTable(Environment env, Globals globals) {
		return (env.lookupVariable(SymbolAtoms.IsNotSupportedType)).apply((env.lookupVariable(SymbolAtoms.CompleteName)).crossCons(Compound.nil), null, globals);
	}
	public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}
	/// <summary>
	/// Entry pattern for closureid 0. The argument has the same shape as for closureid 1: one list
	/// starting with AmpersandType or AmpersandTypeDot, with Type bound to the whole list. Frames
	/// are then filtered at label 7 through EvaluateRest.
	/// </summary>
	public Flowable ExpandFirstClause(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			Flowable s = ForwardExpression(exp.car, cframe, env, globals);
			return s.flatmap(new GenericInternalFunction(this, 7, env, globals));
		} else {
			return (KStream.theEmptyStream);
		}
	}
	/// <summary>
	/// Guard for closureid 0: runs the TypeDefinitionArrow test, and label 5 adds a fallback
	/// IsRefTo check when that test gives FALSE.
	/// </summary>
	public Flowable EvaluateRest(Environment env, Globals globals) {
		Flowable s = TestFunctorResult(env, globals);
		return s.flatmap(new GenericInternalFunction(this, 5, env, globals));
	}
	public Flowable ForwardExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return EvaluateGuard(exp, cframe, env, globals);
	}
	/// <summary>
	/// Yields TRUE when GetType of Type, taken through the symbol table, is a TypeDefinitionArrow
	/// form with any operands. Unlike TestMatchesAny, no EnumKeyword is required.
	/// </summary>
	public Flowable TestFunctorResult(Environment env, Globals globals) {
		Sexp tree = (MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply((env.lookupVariable(SymbolAtoms.Type)).crossCons(Compound.nil), null, globals)).getHead();
		Flowable matchresult = null;
		Frame cframe = PairFrame.nil;
		if (!((matchresult = MatchFunctorForm(tree, cframe, env, globals)) == KStream.theEmptyStream)) {
			return Globals.TRUE;
		} else {
			matchresult = PairFrame.nil;
			return Globals.FALSE;
		}
	}
	public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeDefinitionArrow)) != null) {
			return ProcessFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return (KStream.theEmptyStream);
		}
	}
	public Flowable ProcessFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentArguments(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// A non-FALSE arg is returned as it is. FALSE triggers IsRefTo applied to Type and
	/// OleColorTypeName, whose values go through label 4. So the guard passes when the type
	/// definition is a TypeDefinitionArrow form or when Type refers to OleColorTypeName. A symbolic
	/// arg cannot be decided and raises UnknownErrorException.
	/// </summary>
	public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			Flowable s = env.lookupVariable(SymbolAtoms.IsRefTo).apply((env.lookupVariable(SymbolAtoms.Type)).crossCons((KnownNameAtoms.OleColorTypeName).crossCons(Compound.nil)), null, globals);
			return s.flatmap(new GenericInternalFunction(this, 4, env, globals));
		} else {
			return arg;
		}
	}
	/// <summary>
	/// Last step of the IsRefTo fallback: passes the value through, and rejects symbolic values the
	/// same way.
	/// </summary>
	public Flowable ReduceConditionDirect(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return Globals.FALSE;
		} else {
			return arg;
		}
	}
	/// <summary>
	/// Same steps as EvaluateWithCheck, with label 3 binding Type to the whole argument and label 2
	/// scanning the rest of the list.
	/// </summary>
	public Flowable EvaluateGuard(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable s = null;
		s = CheckGuardExpression(exp, cframe, env, globals);
		return s.flatmap(new GenericInternalFunction(this, 3, exp, env, globals));
	}
	public Flowable BindExpressionValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(SymbolAtoms.Type, exp));
		return cframe;
	}
	public Flowable CheckGuardExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null) {
			return EvaluateClauses((Compound) exp, cframe, env, globals);
		} else {
			return (KStream.theEmptyStream);
		}
	}
	public Flowable EvaluateClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			Flowable s = EvaluateClauseTest(exp.car, cframe, env, globals);
			return s.flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
		} else {
			return (KStream.theEmptyStream);
		}
	}
	public Flowable ScanClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ScanClauseList(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same scan as ScanSegments, resuming at label 1 when a result has several frames.
	/// </summary>
	public Flowable ScanClauseList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable ret = null;
		Frame resultframe = cframe;
		while (exp != Compound.nil) {
			if (!((ret = PassThroughClause(exp.car, resultframe, env, globals)) == KStream.theEmptyStream)) {
				exp = exp.cdr;
				if (ret.isSingletonStream()) {
					resultframe = (Frame) ret.getHead();
					continue;
				} else {
					return ret.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals));
				}
			} else {
				return ReturnClauseFrame(exp, cframe, env, globals);
			}
		}
		return ReturnClauseFrame(exp, cframe, env, globals);
	}
	public Flowable PassThroughClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}
	public Flowable ReturnClauseFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil) {
			return cframe;
		} else {
			return (KStream.theEmptyStream);
		}
	}
	/// <summary>
	/// Same alternatives as InterleaveFirst, with the AmpersandTypeDot case deferred to label 0.
	/// </summary>
	public Flowable EvaluateClauseTest(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame jframe = cframe;
		Flowable matchresult = null;
		matchresult = MatchArrowClause(exp, cframe, env, globals);
		return matchresult.interleave(new GenericPromise(this, 0, exp, jframe, env, globals));
	}
	public Flowable MatchElseClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(SymbolAtoms.AmpersandTypeDot) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandTypeDot)))) {
			return (KStream.theEmptyStream);
		}
		return cframe;
	}
	public Flowable MatchArrowClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(SymbolAtoms.AmpersandType) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.AmpersandType)))) {
			return (KStream.theEmptyStream);
		}
		return cframe;
	}
	/// <summary>
	/// Body of closureid 0: applies AmpersandNew to Type, then applies ArrowRes to that result.
	/// </summary>
	public Flowable EvaluateListResult(Environment env, Globals globals) {
		return (env.lookupVariable(SymbolAtoms.ArrowRes)).apply((env.lookupVariable(SymbolAtoms.AmpersandNew)).apply((env.lookupVariable(SymbolAtoms.Type)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// Dispatches continuations. label is the number given to GenericInternalFunction or
	/// GenericPromise, and state holds the values passed after that number, in the same order. arg
	/// is the stream element being processed, either a frame or a guard value. Labels 27, 22, 17
	/// and 8 run a rule body for each frame when apply was given Callxoperator, using this
	/// closure's env. An unknown label returns null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable joinresult = null;
		switch(label) {
case 27:
			// The extended environment is written to the static field
			// InternalFunction.addjoinresult and read back straight away, so every closure writes
			// the same slot.
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			return LookupResultVariable(InternalFunction.addjoinresult, (Globals) state[0]);
case 26:
			return ContinueWithBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
case 25:
			// Guard join for closureid 3; labels 20, 16 and 7 have the same shape. An empty guard
			// result drops the frame, a single non-FALSE value keeps it, and a single FALSE drops
			// it. A longer stream is checked value by value at label 24.
			joinresult = null;
			joinresult = TestResultNotFalse(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
			if (joinresult == KStream.theEmptyStream) {
				return (KStream.theEmptyStream);
			} else if (joinresult.isSingletonStream()) {
				if (joinresult != Globals.FALSE) {
					return arg;
				}
				return (KStream.theEmptyStream);
			} else {
				// The frame handed to label 24 is arg itself, not joinresult, so for a
				// multi-valued guard the matched frame is returned instead of the guard stream.
				return joinresult.flatmap(new GenericInternalFunction(this, 24, arg));
			}
// Returns the saved frame for each non-FALSE guard value. A guard that yields two non-FALSE values
// therefore passes the frame twice.
case 24:
			if (arg != Globals.FALSE) {
				return (Flowable) state[0];
			} else {
				return (KStream.theEmptyStream);
			}
case 23:
			return BindExpression(arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]);
case 22:
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			return LookupSelfVariable(InternalFunction.addjoinresult, (Globals) state[0]);
case 21:
			return ApplyWithSecondOperand((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
case 20:
			joinresult = null;
			joinresult = CheckResultNotFalse(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
			if (joinresult == KStream.theEmptyStream) {
				return (KStream.theEmptyStream);
			} else if (joinresult.isSingletonStream()) {
				if (joinresult != Globals.FALSE) {
					return arg;
				}
				return (KStream.theEmptyStream);
			} else {
				return joinresult.flatmap(new GenericInternalFunction(this, 19, arg));
			}
case 19:
			if (arg != Globals.FALSE) {
				return (Flowable) state[0];
			} else {
				return (KStream.theEmptyStream);
			}
case 18:
			return BindSelfExpression(arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]);
case 17:
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			return DefineAndForce(InternalFunction.addjoinresult, (Globals) state[0]);
case 16:
			joinresult = null;
			joinresult = EvaluateTailCheck(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
			if (joinresult == KStream.theEmptyStream) {
				return (KStream.theEmptyStream);
			} else if (joinresult.isSingletonStream()) {
				if (joinresult != Globals.FALSE) {
					return arg;
				}
				return (KStream.theEmptyStream);
			} else {
				return joinresult.flatmap(new GenericInternalFunction(this, 15, arg));
			}
case 15:
			if (arg != Globals.FALSE) {
				return (Flowable) state[0];
			} else {
				return (KStream.theEmptyStream);
			}
case 14:
			return BindFrameSelf((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
case 13:
			return ProcessSegmentList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
case 12:
			return ScanSegments((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
case 11:
			return MatchElseKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
case 10:
			return ProcessExpressionResult((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
case 9:
			if (arg != Globals.FALSE) {
				return (Flowable) state[0];
			} else {
				return (KStream.theEmptyStream);
			}
case 8:
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			return EvaluateListResult(InternalFunction.addjoinresult, (Globals) state[0]);
case 7:
			joinresult = null;
			joinresult = EvaluateRest(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
			if (joinresult == KStream.theEmptyStream) {
				return (KStream.theEmptyStream);
			} else if (joinresult.isSingletonStream()) {
				if (joinresult != Globals.FALSE) {
					return arg;
				}
				return (KStream.theEmptyStream);
			} else {
				return joinresult.flatmap(new GenericInternalFunction(this, 6, arg));
			}
case 6:
			if (arg != Globals.FALSE) {
				return (Flowable) state[0];
			} else {
				return (KStream.theEmptyStream);
			}
case 5:
			return ReduceCondition(arg, (Environment) state[0], (Globals) state[1]);
case 4:
			return ReduceConditionDirect(arg, (Environment) state[0], (Globals) state[1]);
case 3:
			return BindExpressionValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
case 2:
			return ScanClauses((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
case 1:
			return ScanClauseList((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
case 0:
			return MatchElseClause((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
default:
			break;
		}
		return null;
	}
/// <summary>
/// Selects which of the four rules apply runs. It is set once by the constructor and carried over
/// by getcopy.
/// </summary>
public int closureid = 0;
	/// <summary>
	/// Only env goes to the base class, and the env field read by call and apply comes from there.
	/// </summary>
	public SpecialFormClosure7(int cid, Environment env, Globals globals):base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Runs the rule chosen by closureid on args. When exp equals Callxoperator, it returns a
	/// stream with one body result per matching frame. With any other exp, it runs the body once,
	/// on the first frame only.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable args_ = null;
		switch (closureid) {
		case 3: {
			args_ = ExpandFirstOperand(args, env, globals);
			if (args_ != KStream.theEmptyStream) {
				if (exp != SymbolAtoms.Callxoperator) {
					result = LookupResultVariable(env.adjoin((Frame) args_.getHead()), globals);
				} else {
					return (args_).flatmap(new GenericInternalFunction(this, 27, globals));
				}
			}
			} break;
		case 2: {
			args_ = ProcessFirstOperand(args, env, globals);
			if (args_ != KStream.theEmptyStream) {
				if (exp != SymbolAtoms.Callxoperator) {
					result = LookupSelfVariable(env.adjoin((Frame) args_.getHead()), globals);
				} else {
					return (args_).flatmap(new GenericInternalFunction(this, 22, globals));
				}
			}
			} break;
		case 1: {
			args_ = ProcessBodyList(args, env, globals);
			if (args_ != KStream.theEmptyStream) {
				if (exp != SymbolAtoms.Callxoperator) {
					result = DefineAndForce(env.adjoin((Frame) args_.getHead()), globals);
				} else {
					return (args_).flatmap(new GenericInternalFunction(this, 17, globals));
				}
			}
			} break;
		case 0: {
			args_ = ExpandFirstClause(args, env, globals);
			if (args_ != KStream.theEmptyStream) {
				if (exp != SymbolAtoms.Callxoperator) {
					result = EvaluateListResult(env.adjoin((Frame) args_.getHead()), globals);
				} else {
					return (args_).flatmap(new GenericInternalFunction(this, 8, globals));
				}
			}
			} break;
		default:
			break;
		}
		// When nothing matches, Callxoperator gives the empty stream, a SymbolAtom exp is returned
		// as the result, and any other exp raises OutOfTheLanguageException. For a closureid
		// outside 0 to 3, args_ stays null, this block is skipped, and null is returned.
		if (args_ == KStream.theEmptyStream) {
			if (exp == SymbolAtoms.Callxoperator) {
				result = KStream.theEmptyStream;
			} else if (exp is SymbolAtom) {
				result = exp;
			} else {
				throw new OutOfTheLanguageException(exp);
			}
		}
		return result;
		
	}
	/// <summary>
	/// Binds the same rule to another environment, passing null for globals.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new SpecialFormClosure7(closureid, env, null);
	}
}
}
