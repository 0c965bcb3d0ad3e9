/*
 * Sorts the items of a bound list into result updates and a running code buffer by matching each
 * item against pattern matchers over s-expressions. One class serves six closures chosen by
 * closureid. Ids 4, 2 and 0 take one list argument, define Result, and pass a new closure with id
 * 5, 3 or 1 to MapSegment along with that list. Those inner closures test their one argument
 * against an ordered rule set. A match either passes the argument with Result to
 * CreateNewResultStructure or appends it to the PerformPostColonUpgradeAnalysisCurrentObjectCode
 * buffer; no match resets the buffer. Matchers return a Frame of bindings or
 * KStream.theEmptyStream, and searches with several readings are built lazily with flatmap,
 * interleave and promises that re-enter call with an integer label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq {
/// <summary>
/// closureid picks which binder and body apply runs. The pairs are 4 with 5, 2 with 3, and 0 with
/// 1, and the first closure of each pair creates the second. Several method groups below are near
/// copies that differ only in the symbols they test and the labels they pass to call, so a change
/// to one rule set may need the same change in its twins.
/// </summary>
[Serializable]
public class SpecialFormClosure : ClosureAtom {
	/// <summary>
	/// Binder for closure 4. When args holds exactly one item, it returns a one-binding frame that
	/// maps ClassElementsResults to that item. For () or for two or more items it returns
	/// KStream.theEmptyStream, which sends apply to its arity fallback.
	/// </summary>
	public Flowable BindPrimaryArgument(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			frame = frame.addBinding(new Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Flowable)exp.car));
			return frame;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Body of closure 4. It defines Result as whatever Segment returns for an empty argument list.
	/// It then calls MapSegment and forces all of its solutions, so the work done through closure 5
	/// is driven before Result is read back on the last line.
	/// </summary>
	public Flowable CollectAllSolutions(Environment env, Globals globals) {
		((Sexp)env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
		// The new closure 5 is built over this env, which now holds Result, so its setVariable
		// calls on Result assign this definition. The nested crossCons calls build the two-item
		// argument list (closure ClassElementsResults).
		env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new SpecialFormClosure(5, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
		return env.lookupVariable(UpgradeSymbols.ResultSymbol);
	}
	/// <summary>
	/// Binder for closure 5. It makes the same one-item check as BindPrimaryArgument but binds the
	/// item as Element, the value that TryRulesInOrder classifies.
	/// </summary>
	public Flowable BindSecondaryArgument(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			frame = frame.addBinding(new Binding(UpgradeSymbols.ElementSymbol, (Flowable)exp.car));
			return frame;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Body of closure 5. All of the matching work is done in TryRulesInOrder.
	/// </summary>
	public Flowable RunSequence(Environment env, Globals globals) {
		return TryRulesInOrder(env, globals);
	}
	/// <summary>
	/// Tries six patterns on Element in a fixed order and runs the action of the first one that
	/// yields a frame; later patterns are skipped. Structure and Enum forms feed
	/// CreateNewResultStructure. UpgradeTodo, blank-line, block-comment and line-comment forms are
	/// appended to the code buffer. Anything else resets the buffer through FinishEmptySequence.
	/// </summary>
	public Flowable TryRulesInOrder(Environment env, Globals globals) {
		// getHead takes the first value of the Element stream, so only that one value is
		// classified.
		Sexp element = env.lookupVariable(UpgradeSymbols.ElementSymbol).getHead();
		Flowable match = null;
		Frame emptyFrame = PairFrame.nil;
		if ((match = MatchAlternativeEight(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			// Only the first frame of the match stream is used. Its bindings are adjoined so that
			// the action runs in a scope that sees them.
			env = env.adjoin((Frame)match.getHead());
			// Builds the list (Result Element), passes it to CreateNewResultStructure and stores
			// what comes back into Result. Result is defined in the environment that closure 5 was
			// built over, so this assignment is what the outer body returns.
			return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		// Enum forms get the same Result update as Structure forms.
		if ((match = MatchAlternativeFive(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		// UpgradeTodo forms are not result items. They are added to the code buffer.
		if ((match = MatchAlternativeFour(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			// Appends Element to the end of the buffer. crossAppend joins the buffer's value with
			// the one-item list (Element), and Segment is applied to the joined list. Example:
			// with a buffer holding (a b) and Element c, Segment receives (a b c), and its result
			// becomes the new buffer value.
			return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		// Blank-line forms take the same append action as UpgradeTodo forms.
		if ((match = MatchAlternativeThree(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		// Block-comment forms take the same append action.
		if ((match = MatchAlternativeTwo(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		// Line-comment forms are the last pattern tried before the reset.
		if ((match = MatchAlternativeOne(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		// No rule matched. The environment is extended from PairFrame.nil so the fallback goes
		// through the same adjoin step as the matched branches.
		match = PairFrame.nil;
		env = env.adjoin((Frame)match.getHead());
		return FinishEmptySequence(env, globals);
	}
	/// <summary>
	/// Fallback action. It replaces the buffer with whatever Segment returns for no arguments, so
	/// an unmatched element discards the code collected so far. The assignment's stream is forced
	/// here because it is not returned; the method returns Compound.nil.
	/// </summary>
	public Flowable FinishEmptySequence(Environment env, Globals globals) {
		env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
		return Compound.nil;
	}
	/// <summary>
	/// Accepts a LineComment form with any operands and binds those operands as Rest.
	/// </summary>
	public Flowable MatchAlternativeOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// wfeFunctorCheckExpression gives null when exp is not a form headed by the given symbol.
		// Otherwise its result is cast to Compound, and the cdr of that result is the operand
		// list.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.LineCommentSymbol)) != null)
			return BindRestOfOperands(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindRestOfOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindRestSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds Rest to a SegmentAtom that runs from exp to the end of the list, and returns the
	/// extended cframe as a one-frame result. With operands (x y), Rest covers (x y). With no
	/// operands, Rest covers an empty segment and the match still succeeds.
	/// </summary>
	public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Block-comment version of MatchAlternativeOne, with the same Rest binding through its two
	/// helpers.
	/// </summary>
	public Flowable MatchAlternativeTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlockCommentSymbol)) != null)
			return BindOperandTail(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindOperandTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindOperandSegment(exp, exp, cframe, env, globals);
	}
	public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Blank-line version with the same Rest binding.
	/// </summary>
	public Flowable MatchAlternativeThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlankLineSymbol)) != null)
			return BindTailThree(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailThree(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentThree(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentThree(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// UpgradeTodo version with the same Rest binding.
	/// </summary>
	public Flowable MatchAlternativeFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.UpgradeTodoSymbol)) != null)
			return BindTailFour(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailFour(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentFour(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentFour(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Enum rule. The operands must be an optional AttributeListMarker form, then a name, then a
	/// Private form with no operands, then any items, which become Rest.
	/// </summary>
	public Flowable MatchAlternativeFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.EnumSymbol)) != null)
			return BindTailFive(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailFive(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ProcessExpressionList(exp, cframe, env, globals);
	}
	/// <summary>
	/// Produces every way the Enum operands can match, with and without a leading marker. Example
	/// with operands ((M a) Color (Private) x y), where (M a) is a marker form. The head matches
	/// and binds AttrList=(a). Label 13 then runs BindFormOperands on (TRUE Color (Private) x y),
	/// which gives AttributeList=TRUE, EnumName=Color and Rest=(x y). The other branch runs on
	/// (FALSE (M a) Color (Private) x y): it takes (M a) as EnumName and then fails, because Color
	/// is not a Private form.
	/// </summary>
	public Flowable ProcessExpressionList(Compound exp, Frame cframe, Environment env, Globals globals) {
		// With no operands only the FALSE branch is built. BindFormOperands runs out of items
		// after binding AttributeList and returns the empty stream, so an Enum form with no
		// operands never matches.
		if (exp == Compound.nil)
			return BindFormOperands(new Compound(Globals.FALSE, exp), cframe, env, globals);
		// The test against theEmptyStream is a reference comparison. The matchers below return
		// that exact object when they fail.
		Flowable headMatches = EvaluateHead(exp.car, cframe, env, globals);
		if (headMatches != KStream.theEmptyStream)
			return headMatches.flatmap(new GenericInternalFunction(this, 13, new object[] { exp, env, globals })).interleave((Forzable)BindFormOperands(new Compound(Globals.FALSE, exp), cframe, env, globals));
		return BindFormOperands(new Compound(Globals.FALSE, exp), cframe, env, globals);
	}
	public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchAlternativeSeven(exp, cframe, env, globals);
	}
	/// <summary>
	/// Walks a list whose first item is the TRUE or FALSE flag. It binds the flag as AttributeList
	/// and the next item as EnumName, then requires the third item to be a Private form with no
	/// operands. Running out of items at any step gives the empty stream.
	/// </summary>
	public Flowable BindFormOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return KStream.theEmptyStream;
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		if (exp == Compound.nil)
			return KStream.theEmptyStream;
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.EnumNameSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		if (exp == Compound.nil)
			return KStream.theEmptyStream;
		// Label 12 receives each frame that passes the Private check and binds the items after the
		// Private form as Rest.
		return MatchAlternativeSix(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
	}
	public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindWholeSegmentSegment(exp, exp, cframe, env, globals);
	}
	public Flowable BindWholeSegmentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Accepts only a Private form with no operands. A form such as (Private x) fails in
	/// CheckEmptyTail.
	/// </summary>
	public Flowable MatchAlternativeSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PrivateSymbol)) != null)
			return CheckEmptyTail(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Returns cframe unchanged as a one-frame result when the operand list is empty, and the empty
	/// stream otherwise. Keyword forms that must carry no operands are checked with it.
	/// </summary>
	public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return cframe;
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts an AttributeListMarker form and binds all of its operands, however many, as
	/// AttrList.
	/// </summary>
	public Flowable MatchAlternativeSeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
			return BindTailSeven(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailSeven(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentSeven(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentSeven(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Structure rule. It is shaped like the Enum rule but has no name, so the operands must be an
	/// optional marker form, then a Private form with no operands, then Rest.
	/// </summary>
	public Flowable MatchAlternativeEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.StructureSymbol)) != null)
			return BindTailEight(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailEight(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ProcessExpressionListAlt(exp, cframe, env, globals);
	}
	/// <summary>
	/// Same two-branch search as ProcessExpressionList, with label 11 resuming the marker branch.
	/// Operands ((M a) (Private) f g) give AttributeList=TRUE, AttrList=(a) and Rest=(f g).
	/// Operands ((Private) f) give AttributeList=FALSE and Rest=(f). Empty operands fail, because
	/// no Private form follows the flag.
	/// </summary>
	public Flowable ProcessExpressionListAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return BindFormOperandsAlt(new Compound(Globals.FALSE, exp), cframe, env, globals);
		Flowable headMatches = EvaluateHeadAlt(exp.car, cframe, env, globals);
		if (headMatches != KStream.theEmptyStream)
			return headMatches.flatmap(new GenericInternalFunction(this, 11, new object[] { exp, env, globals })).interleave((Forzable)BindFormOperandsAlt(new Compound(Globals.FALSE, exp), cframe, env, globals));
		return BindFormOperandsAlt(new Compound(Globals.FALSE, exp), cframe, env, globals);
	}
	public Flowable EvaluateHeadAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchAlternativeTen(exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds the flag as AttributeList, then requires the next item to be a Private form with no
	/// operands. Label 10 then binds the remaining items as Rest.
	/// </summary>
	public Flowable BindFormOperandsAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return KStream.theEmptyStream;
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		if (exp == Compound.nil)
			return KStream.theEmptyStream;
		return MatchAlternativeNine(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
	}
	public Flowable BindWholeSegmentAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentEight(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentEight(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	public Flowable MatchAlternativeNine(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PrivateSymbol)) != null)
			return CheckEmptyTailAlt(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable CheckEmptyTailAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return cframe;
		return KStream.theEmptyStream;
	}
	public Flowable MatchAlternativeTen(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
			return BindTailTen(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailTen(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentTen(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentTen(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Binder for closure 2; it works the same way as BindPrimaryArgument.
	/// </summary>
	public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			frame = frame.addBinding(new Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Flowable)exp.car));
			return frame;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Body of closure 2. It takes the same steps as CollectAllSolutions, but passes closure 3,
	/// whose rules handle Method and Property forms.
	/// </summary>
	public Flowable RunCollectedSequence(Environment env, Globals globals) {
		((Sexp)env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
		// Closure 3 is built over this env so that its assignments to Result reach the definition
		// made on the line above.
		env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new SpecialFormClosure(3, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
		return env.lookupVariable(UpgradeSymbols.ResultSymbol);
	}
	/// <summary>
	/// Binder for closure 3. It binds its one argument as Element.
	/// </summary>
	public Flowable BindSymbolArgument(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			frame = frame.addBinding(new Binding(UpgradeSymbols.ElementSymbol, (Flowable)exp.car));
			return frame;
		}
		return KStream.theEmptyStream;
	}
	public Flowable RunRulesAlt(Environment env, Globals globals) {
		return TryRuleSetTwo(env, globals);
	}
	/// <summary>
	/// Rule set for closure 3, checked in order. Method and Property forms update Result.
	/// UpgradeTodo, blank-line, block-comment and line-comment forms are appended to the buffer.
	/// Anything else, including Structure and Enum forms, resets the buffer.
	/// </summary>
	public Flowable TryRuleSetTwo(Environment env, Globals globals) {
		Sexp element = env.lookupVariable(UpgradeSymbols.ElementSymbol).getHead();
		Flowable match = null;
		Frame emptyFrame = PairFrame.nil;
		// Method forms are tried before Property forms. Both patterns need an Implements form
		// somewhere among their operands in order to match.
		if ((match = MatchAlternativeSeventeen(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		// Property forms get the same Result update as Method forms.
		if ((match = MatchAlternativeFifteen(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		if ((match = MatchAlternativeFourteen(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		if ((match = MatchAlternativeThirteen(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		if ((match = MatchAlternativeTwelve(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		if ((match = MatchAlternativeEleven(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		// No rule matched. The environment is extended from PairFrame.nil before the reset.
		match = PairFrame.nil;
		env = env.adjoin((Frame)match.getHead());
		return FinishEmptySequenceTwo(env, globals);
	}
	/// <summary>
	/// Same buffer reset as FinishEmptySequence. The method returns Compound.nil instead of the
	/// assignment's stream.
	/// </summary>
	public Flowable FinishEmptySequenceTwo(Environment env, Globals globals) {
		env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
		return Compound.nil;
	}
	/// <summary>
	/// Line-comment rule for closure 3. It and the next three matchers bind Rest in the same way as
	/// MatchAlternativeOne.
	/// </summary>
	public Flowable MatchAlternativeEleven(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.LineCommentSymbol)) != null)
			return BindTailEleven(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailEleven(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentEleven(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentEleven(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	public Flowable MatchAlternativeTwelve(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlockCommentSymbol)) != null)
			return BindTailTwelve(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailTwelve(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentTwelve(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentTwelve(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	public Flowable MatchAlternativeThirteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlankLineSymbol)) != null)
			return BindTailThirteen(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailThirteen(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentThirteen(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentThirteen(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	public Flowable MatchAlternativeFourteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.UpgradeTodoSymbol)) != null)
			return BindTailFourteen(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailFourteen(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentFourteen(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentFourteen(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Property rule. The operands must be an optional marker form, then any run of items bound as
	/// Rest1, then an Implements form whose operands become ImplementRest, then the remaining items
	/// as Rest2.
	/// </summary>
	public Flowable MatchAlternativeFifteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PropertySymbol)) != null)
			return BindTailFifteen(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailFifteen(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ProcessExpressionListThree(exp, cframe, env, globals);
	}
	/// <summary>
	/// Same two-branch search as ProcessExpressionList, with label 9 resuming the marker branch.
	/// Empty operands fail, because ProcessSegmentList finds no Implements form in ().
	/// </summary>
	public Flowable ProcessExpressionListThree(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return BindFormOperandsThree(new Compound(Globals.FALSE, exp), cframe, env, globals);
		Flowable headMatches = EvaluateHeadThree(exp.car, cframe, env, globals);
		if (headMatches != KStream.theEmptyStream)
			return headMatches.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, env, globals })).interleave((Forzable)BindFormOperandsThree(new Compound(Globals.FALSE, exp), cframe, env, globals));
		return BindFormOperandsThree(new Compound(Globals.FALSE, exp), cframe, env, globals);
	}
	public Flowable EvaluateHeadThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return EvaluateHeadFour(exp, cframe, env, globals);
	}
	/// <summary>
	/// After binding the flag, it passes the remaining items to ProcessSegmentList with both the
	/// cursor and the segment start at the first item.
	/// </summary>
	public Flowable BindFormOperandsThree(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return KStream.theEmptyStream;
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		return ProcessSegmentList(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Searches for the first Implements form, and later ones lazily. Rest1 is one SegmentAtom from
	/// iseg to the cursor, stretched with setEnd as the cursor moves, so it covers the items
	/// skipped so far. Example with items (a b (Implements x) c): a and b fail and Rest1 grows to
	/// (a b). The third item matches, giving ImplementRest=(x) and Rest2=(c).
	/// </summary>
	public Flowable ProcessSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// startFrame keeps the frame from before Rest1 was added, so a resumed search binds a new
		// Rest1 instead of adding a second one.
		Frame startFrame = cframe;
		Flowable found = null;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest1Symbol, (Flowable)segment));
		while (exp != Compound.nil) {
			if ((found = ProcessRemaining(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return found.interleave((Forzable)new GenericPromise(this, 8, new object[] { exp, iseg, startFrame, env, globals }));
			exp = exp.cdr;
			// Moving the segment end together with the cursor keeps Rest1 equal to exactly the
			// items before the candidate being tested.
			segment.setEnd(exp);
		}
		// Reached only when the cursor has passed the last item. ProcessRemaining on () returns
		// the empty stream, so a list without an Implements form fails.
		return ProcessRemaining(exp, cframe, env, globals);
	}
	public Flowable ProcessRemaining(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return KStream.theEmptyStream;
		// Label 7 takes each frame from the Implements match and binds the items after that form
		// as Rest2.
		return MatchAlternativeSixteen(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
	}
	public Flowable BindSegmentSixteen(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentSeventeen(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentSeventeen(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.Rest2Symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Accepts an Implements form with any operands and binds those operands as ImplementRest.
	/// </summary>
	public Flowable MatchAlternativeSixteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ImplementsSymbol)) != null)
			return BindTailSixteen(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailSixteen(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentEighteen(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentEighteen(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.ImplementRestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Marker check for the head of a Property form. It binds the marker's operands as AttrList.
	/// </summary>
	public Flowable EvaluateHeadFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
			return BindTailSeventeen(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailSeventeen(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentNineteen(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentNineteen(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Method rule for closure 3. It has the same shape as the Property rule: an optional marker,
	/// Rest1, an Implements form, then Rest2.
	/// </summary>
	public Flowable MatchAlternativeSeventeen(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.MethodSymbol)) != null)
			return BindTailEighteen(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailEighteen(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ProcessExpressionListFour(exp, cframe, env, globals);
	}
	/// <summary>
	/// Two-branch search with label 6 resuming the marker branch. As with Property forms, empty
	/// operands fail.
	/// </summary>
	public Flowable ProcessExpressionListFour(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return BindFormOperandsFour(new Compound(Globals.FALSE, exp), cframe, env, globals);
		Flowable headMatches = EvaluateHeadFive(exp.car, cframe, env, globals);
		if (headMatches != KStream.theEmptyStream)
			return headMatches.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals })).interleave((Forzable)BindFormOperandsFour(new Compound(Globals.FALSE, exp), cframe, env, globals));
		return BindFormOperandsFour(new Compound(Globals.FALSE, exp), cframe, env, globals);
	}
	public Flowable EvaluateHeadFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchAlternativeNineteen(exp, cframe, env, globals);
	}
	public Flowable BindFormOperandsFour(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return KStream.theEmptyStream;
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		return ProcessSegmentListTwo(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same Implements search as ProcessSegmentList. It resumes through label 5 and matches with
	/// MatchAlternativeEighteen.
	/// </summary>
	public Flowable ProcessSegmentListTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame startFrame = cframe;
		Flowable found = null;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest1Symbol, (Flowable)segment));
		while (exp != Compound.nil) {
			if ((found = ProcessRemainingTwo(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return found.interleave((Forzable)new GenericPromise(this, 5, new object[] { exp, iseg, startFrame, env, globals }));
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		return ProcessRemainingTwo(exp, cframe, env, globals);
	}
	/// <summary>
	/// Label 4 binds the items after the Implements form as Rest2.
	/// </summary>
	public Flowable ProcessRemainingTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return KStream.theEmptyStream;
		return MatchAlternativeEighteen(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
	}
	public Flowable BindSegmentTwenty(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentTwentyOne(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentTwentyOne(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.Rest2Symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Accepts an Implements form with any operands and binds them as ImplementRest.
	/// </summary>
	public Flowable MatchAlternativeEighteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ImplementsSymbol)) != null)
			return BindTailNineteen(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailNineteen(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentTwentyTwo(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentTwentyTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.ImplementRestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Marker check for the head of a Method form in closure 3.
	/// </summary>
	public Flowable MatchAlternativeNineteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
			return BindTailTwenty(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailTwenty(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentTwentyThree(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentTwentyThree(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Binder for closure 0. It binds ClassElementsResults to a single argument.
	/// </summary>
	public Flowable BindFirstPairFrame(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			frame = frame.addBinding(new Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Flowable)exp.car));
			return frame;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Body of closure 0. It takes the same steps as CollectAllSolutions, but passes closure 1.
	/// </summary>
	public Flowable RunSequenceThree(Environment env, Globals globals) {
		((Sexp)env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
		env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new SpecialFormClosure(1, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
		return env.lookupVariable(UpgradeSymbols.ResultSymbol);
	}
	/// <summary>
	/// Binder for closure 1. It binds its one argument as Element.
	/// </summary>
	public Flowable BindFirstArgumentTwo(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			frame = frame.addBinding(new Binding(UpgradeSymbols.ElementSymbol, (Flowable)exp.car));
			return frame;
		}
		return KStream.theEmptyStream;
	}
	public Flowable EvaluateCollectedTwo(Environment env, Globals globals) {
		return TryRuleSetThree(env, globals);
	}
	/// <summary>
	/// Rule set for closure 1, with five rules. Only Method forms update Result, and they must
	/// match a stricter pattern than in closure 3. UpgradeTodo, blank-line, block-comment and
	/// line-comment forms are appended to the buffer, and every other form resets it.
	/// </summary>
	public Flowable TryRuleSetThree(Environment env, Globals globals) {
		Sexp element = env.lookupVariable(UpgradeSymbols.ElementSymbol).getHead();
		Flowable match = null;
		Frame emptyFrame = PairFrame.nil;
		// Method forms that do not end in the required Public or Friend form followed by Shared
		// fall through to the later rules, and then to the reset.
		if ((match = MatchAlternativeTwentyFour(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		if ((match = MatchAlternativeTwentyThree(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		if ((match = MatchAlternativeTwentyTwo(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		if ((match = MatchAlternativeTwentyOne(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		if ((match = MatchAlternativeTwenty(element, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)match.getHead());
			return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		// No rule matched. The environment is extended from PairFrame.nil before the reset.
		match = PairFrame.nil;
		env = env.adjoin((Frame)match.getHead());
		return FinishSequenceFour(env, globals);
	}
	/// <summary>
	/// Same buffer reset as the other two fallback methods.
	/// </summary>
	public Flowable FinishSequenceFour(Environment env, Globals globals) {
		env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
		return Compound.nil;
	}
	/// <summary>
	/// Line-comment rule for closure 1. It binds Rest as MatchAlternativeOne does.
	/// </summary>
	public Flowable MatchAlternativeTwenty(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.LineCommentSymbol)) != null)
			return BindTailTwentyOne(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailTwentyOne(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentTwentyFour(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentTwentyFour(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	public Flowable MatchAlternativeTwentyOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlockCommentSymbol)) != null)
			return BindTailTwentyTwo(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailTwentyTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentTwentyFive(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentTwentyFive(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	public Flowable MatchAlternativeTwentyTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlankLineSymbol)) != null)
			return BindTailTwentyThree(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailTwentyThree(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentTwentySix(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentTwentySix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	public Flowable MatchAlternativeTwentyThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.UpgradeTodoSymbol)) != null)
			return BindTailTwentyFour(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailTwentyFour(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentTwentySeven(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentTwentySeven(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	/// <summary>
	/// Method rule for closure 1. The operands must be an optional marker form, then any run of
	/// items as Rest, then a Public or Friend form with no operands, followed by a Shared form with
	/// no operands as the very last item. Operands ((M a) f (Public) (Shared)) match with
	/// AttributeList=TRUE and Rest=(f). Operands (f (Public) (Shared) g) fail, because Shared must
	/// come last.
	/// </summary>
	public Flowable MatchAlternativeTwentyFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.MethodSymbol)) != null)
			return ForwardTailTwentyFive(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable ForwardTailTwentyFive(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ProcessExpressionListFive(exp, cframe, env, globals);
	}
	/// <summary>
	/// Two-branch search with label 3 resuming the marker branch.
	/// </summary>
	public Flowable ProcessExpressionListFive(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return BindFormOperandsFive(new Compound(Globals.FALSE, exp), cframe, env, globals);
		Flowable headMatches = EvaluateHeadSeven(exp.car, cframe, env, globals);
		if (headMatches != KStream.theEmptyStream)
			return headMatches.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals })).interleave((Forzable)BindFormOperandsFive(new Compound(Globals.FALSE, exp), cframe, env, globals));
		return BindFormOperandsFive(new Compound(Globals.FALSE, exp), cframe, env, globals);
	}
	public Flowable EvaluateHeadSeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchAlternativeTwentyEight(exp, cframe, env, globals);
	}
	/// <summary>
	/// After binding the flag, it passes the remaining items to ProcessSegmentListThree.
	/// </summary>
	public Flowable BindFormOperandsFive(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return KStream.theEmptyStream;
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		return ProcessSegmentListThree(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same segment search as ProcessSegmentList, except that it binds the skipped items as Rest
	/// instead of Rest1 and resumes through label 2.
	/// </summary>
	public Flowable ProcessSegmentListThree(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame startFrame = cframe;
		Flowable found = null;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)segment));
		while (exp != Compound.nil) {
			if ((found = ProcessRemainingThree(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return found.interleave((Forzable)new GenericPromise(this, 2, new object[] { exp, iseg, startFrame, env, globals }));
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		return ProcessRemainingThree(exp, cframe, env, globals);
	}
	/// <summary>
	/// Tries Public or Friend at the cursor. Label 1 then checks the items that follow it.
	/// </summary>
	public Flowable ProcessRemainingThree(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return KStream.theEmptyStream;
		return ProcessHeadSix(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
	}
	/// <summary>
	/// Succeeds only when exactly one item remains and that item is a Shared form with no operands.
	/// One extra trailing item makes the match fail at this position.
	/// </summary>
	public Flowable MatchSingleShared(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil)
			return MatchAlternativeTwentyFive(exp.car, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts only a Shared form with no operands.
	/// </summary>
	public Flowable MatchAlternativeTwentyFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.SharedSymbol)) != null)
			return CheckEmptyTailTwo(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable CheckEmptyTailTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return cframe;
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Offers two readings of one item. A Public form with no operands is tried now, and a Friend
	/// form with no operands is tried through the label 0 promise when more results are needed.
	/// </summary>
	public Flowable ProcessHeadSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame startFrame = cframe;
		Flowable matches = MatchAlternativeTwentySeven(exp, cframe, env, globals);
		return matches.interleave((Forzable)new GenericPromise(this, 0, new object[] { exp, startFrame, env, globals }));
	}
	/// <summary>
	/// Target of label 0. It runs the Friend check against the frame saved before the Public check.
	/// </summary>
	public Flowable ForwardHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchAlternativeTwentySix(exp, cframe, env, globals);
	}
	/// <summary>
	/// Accepts only a Friend form with no operands.
	/// </summary>
	public Flowable MatchAlternativeTwentySix(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.FriendSymbol)) != null)
			return CheckEmptyTailThree(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable CheckEmptyTailThree(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return cframe;
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts only a Public form with no operands.
	/// </summary>
	public Flowable MatchAlternativeTwentySeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PublicSymbol)) != null)
			return CheckEmptyTailFour(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable CheckEmptyTailFour(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil)
			return cframe;
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Marker check for the head of a Method form in closure 1. It binds the marker's operands as
	/// AttrList.
	/// </summary>
	public Flowable MatchAlternativeTwentyEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
			return BindTailTwentyEight(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindTailTwentyEight(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentTwentyEight(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentTwentyEight(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
/// <summary>
/// Continuation dispatcher for the labels given to GenericInternalFunction and GenericPromise
/// above. For the flatmap labels, arg is the frame from the previous match step, and state holds
/// the saved list, environment and globals. The promise labels 0, 2, 5 and 8 ignore arg and take
/// their frame from state.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg) {
		 Flowable results_ = null;
		switch (label)
		{
// Label 13 rebuilds the operand list after the marker form with TRUE in front, so BindFormOperands
// records that an attribute list was present. Labels 11, 9, 6 and 3 do the same for the other
// rules.
case 13:
		{
		 results_ = BindFormOperands((new Compound(Globals.TRUE ,((Compound)state[0]).cdr)),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
}
;
break;
// Label 12, like label 10, binds the items after the Private form as Rest.
case 12:
		{
		 results_ = BindWholeSegment((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
}
;
break;
case 11:
		{
		 results_ = BindFormOperandsAlt((new Compound(Globals.TRUE ,((Compound)state[0]).cdr)),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
}
;
break;
case 10:
		{
		 results_ = BindWholeSegmentAlt((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
}
;
break;
case 9:
		{
		 results_ = BindFormOperandsThree((new Compound(Globals.TRUE ,((Compound)state[0]).cdr)),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
}
;
break;
// Label 8, like labels 5 and 2, restarts the segment search one item past the last hit and keeps
// the original start. Example with items (a (Implements x) (Implements y) b): the first hit gives
// Rest1=(a). The resumed search gives Rest1=(a (Implements x)), ImplementRest=(y) and Rest2=(b).
case 8:
		{
		 results_ = ProcessSegmentList(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
}
;
break;
// Label 7, like label 4, binds the items after the Implements form as Rest2.
case 7:
		{
		 results_ = BindSegmentSixteen((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
}
;
break;
case 6:
		{
		 results_ = BindFormOperandsFour((new Compound(Globals.TRUE ,((Compound)state[0]).cdr)),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
}
;
break;
case 5:
		{
		 results_ = ProcessSegmentListTwo(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
}
;
break;
case 4:
		{
		 results_ = BindSegmentTwenty((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
}
;
break;
case 3:
		{
		 results_ = BindFormOperandsFive((new Compound(Globals.TRUE ,((Compound)state[0]).cdr)),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
}
;
break;
case 2:
		{
		 results_ = ProcessSegmentListThree(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
}
;
break;
// Label 1 requires the Public or Friend form to be followed by exactly one Shared form with no
// operands.
case 1:
		{
		 results_ = MatchSingleShared((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
}
;
break;
// Label 0 tries the Friend reading of the same item that the Public check saw.
case 0:
		{
		 results_ = ForwardHead((Sexp)state[0],((Frame)state[1]),((Environment)state[2]),((Globals)state[3]));
}
;
break;
// An unknown label leaves results_ null, and null is returned.
default:;
break;
}
return results_;
}
/// <summary>
/// Selects the binder and body that apply runs. It is set by the constructor and copied by getcopy.
/// </summary>
public int closureid =  0;
/// <summary>
/// globals is accepted but not stored; the closure keeps env through the base constructor.
/// </summary>
public SpecialFormClosure(int cid,Environment env,Globals globals) : base(env)  {
closureid=cid;
}
/// <summary>
/// Runs when the closure is applied. The binder for closureid checks that args holds exactly one
/// item; on success, the body runs in this.env extended with the binder's frame.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
 Flowable results_ = null;
 Flowable maybe_ = null;
switch (this.closureid)
	{
	// Closure 5 runs the rules for a single item, in which Structure and Enum forms update Result.
	case 5:
		{
		maybe_ = BindSecondaryArgument(args, this.env, globals);
		 if (maybe_ != KStream.theEmptyStream) 
		results_ = RunSequence((this.env.adjoin(((Frame)(maybe_.getHead())))), globals);
}
;
break;
// Closure 3 runs the rules for a single item, in which Method and Property forms update Result.
case 3:
		{
		maybe_ = BindSymbolArgument(args, this.env, globals);
		 if (maybe_ != KStream.theEmptyStream) 
		results_ = RunRulesAlt((this.env.adjoin(((Frame)(maybe_.getHead())))), globals);
}
;
break;
// Closure 1 runs the rules for a single item, in which only the stricter Method pattern updates
// Result.
case 1:
		{
		maybe_ = BindFirstArgumentTwo(args, this.env, globals);
		 if (maybe_ != KStream.theEmptyStream) 
		results_ = EvaluateCollectedTwo((this.env.adjoin(((Frame)(maybe_.getHead())))), globals);
}
;
break;
// Closure 4 passes its one argument, with a new closure 5, to MapSegment.
case 4:
		{
		maybe_ = BindPrimaryArgument(args, this.env, globals);
		 if (maybe_ != KStream.theEmptyStream) 
		results_ = CollectAllSolutions((this.env.adjoin(((Frame)(maybe_.getHead())))), globals);
}
;
break;
// Closure 2 passes its one argument, with a new closure 3, to MapSegment.
case 2:
		{
		maybe_ = BindFirstArgument(args, this.env, globals);
		 if (maybe_ != KStream.theEmptyStream) 
		results_ = RunCollectedSequence((this.env.adjoin(((Frame)(maybe_.getHead())))), globals);
}
;
break;
// Closure 0 passes its one argument, with a new closure 1, to MapSegment.
case 0:
		{
		maybe_ = BindFirstPairFrame(args, this.env, globals);
		 if (maybe_ != KStream.theEmptyStream) 
		results_ = RunSequenceThree((this.env.adjoin(((Frame)(maybe_.getHead())))), globals);
}
;
break;
// For an id outside 0 to 5, no binder runs, so maybe_ stays null. The check below is skipped and
// null is returned.
default:;
	break;
	}
// Arity fallback: args did not hold exactly one item. What happens next depends on exp, not on
// args.
if (maybe_ == KStream.theEmptyStream){
// When exp is CallXOperatorSymbol, the call fails quietly with the empty stream.
if (exp == UpgradeSymbols.CallXOperatorSymbol){
results_ = KStream.theEmptyStream;
}else{
// When exp is a symbol, that symbol itself is returned as the result.
if (exp is SymbolAtom){
results_ = exp;
}else{
// Any other exp raises OutOfTheLanguageException carrying exp.
throw new OutOfTheLanguageException(exp);
}
}
}
return results_;
}
/// <summary>
/// Makes a closure with the same closureid over another environment. globals is passed as null,
/// which the constructor does not use.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return (new SpecialFormClosure(closureid, env, null));}

}
}
