/*
 * Matches an argument list against one of four fixed patterns, chosen by closureid, and evaluates
 * a derived-form body in the closure's environment extended with the bindings from the match.
 * Matching works on streams of frames: each Scan, Match and Bind helper returns either a frame or
 * KStream.theEmptyStream. Multi-step patterns chain those helpers with flatmap and interleave, and
 * their continuations come back into this object through call(label, state, arg). EvaluateClauses
 * recognises three families of quoted-keyword shapes, tried in a fixed order, and otherwise falls
 * back to check, collect and fail functions looked up in the environment. Several one-element
 * argument lists are built on first use and cached in static fields of Keywords, so every instance
 * shares them.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq{
[Serializable()]
public class DerivedFormClosure:ClosureAtom
{
	/// <summary>
	/// Selects the pattern and body that apply uses: 3 takes exactly one operand, 2 takes two
	/// non-empty segments and a name, 1 takes two empty segments and a name, and 0 takes two pair
	/// forms and a target. Any other value matches no case, so parssx and result stay null and
	/// apply returns null.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The globals argument is not stored; only env goes to the base class, and apply later reads
	/// it back as env when it adjoins match frames.
	/// </summary>
	public DerivedFormClosure(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// parssx is compared by reference with KStream.theEmptyStream to tell "no match" from "match".
	/// On a match, getHead yields the first frame, which is cast to Frame and adjoined to env
	/// before the body runs. The exp argument steers what happens both on success (cases 0 and 2)
	/// and on failure (the block after the switch).
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals){
		Flowable result = null;
		Flowable parssx = null;
		switch (closureid){
			case 3:
				parssx = BindFirstOperand(args,env,globals);
				// For case 3, only the first frame of the match stream is used. Because
				// BindFirstOperand yields at most one frame, nothing is lost here.
				if (parssx != KStream.theEmptyStream){
				result = EvaluateWithGlobals(env.adjoin((Frame)parssx.getHead()),globals);
				}
				break;
			case 2:
				parssx = ScanFortySixthList(args,env,globals);
				if (parssx != KStream.theEmptyStream){
				// When exp is SymbolCatalog.EndMarker, every frame the match produces is evaluated
				// through flatmap. Otherwise only the first frame is used, and its result is
				// returned directly.
				if (exp != SymbolCatalog.EndMarker){
				result = EvaluateSegmentSplit(env.adjoin((Frame)parssx.getHead()),globals);
				}
				else{
				// Each frame of parssx is passed to call with label 7, with globals carried in the
				// state array as state[0]. That label adjoins the frame's head to env and runs
				// EvaluateSegmentSplit, so the result is the concatenated stream of per-frame
				// results.
				Flowable ParsFlow8 = parssx;
				DerivedFormClosure _objRef9 = this;
				int labelRef10 = 7;
				Object[] paramsArray11 = new Object[]{globals};
				result = ParsFlow8.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(_objRef9, labelRef10, paramsArray11));
				}
				}
				break;
			case 1:
				// MatchThreePartForm yields at most one frame. Its body only looks up the bound
				// name, so no all-solutions branch is needed here.
				parssx = MatchThreePartForm(args,env,globals);
				if (parssx != KStream.theEmptyStream){
				result = EvaluateLookupMacro(env.adjoin((Frame)parssx.getHead()),globals);
				}
				break;
			case 0:
				// Same protocol as case 2, but the continuation is label 4, which runs
				// EvaluateFiftyNinth for each frame. The two pair forms can each match once, so in
				// practice the stream holds at most one frame.
				parssx = ScanFiftyFirstForm(args,env,globals);
				if (parssx != KStream.theEmptyStream){
				if (exp != SymbolCatalog.EndMarker){
				result = EvaluateFiftyNinth(env.adjoin((Frame)parssx.getHead()),globals);
				}
				else{
				Flowable ParsFlow4 = parssx;
				DerivedFormClosure _objRef5 = this;
				int labelRef6 = 4;
				Object[] paramsArray7 = new Object[]{globals};
				result = ParsFlow4.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(_objRef5, labelRef6, paramsArray7));
				}
				}
				break;
		}
		// Failure handling: with EndMarker as exp, the result is the empty stream. A SymbolAtom
		// exp is returned unchanged. Any other exp, including null, raises
		// OutOfTheLanguageException. For example, apply(args, EndMarker, g) with non-matching args
		// gives theEmptyStream, while apply(args, someSymbol, g) gives someSymbol.
		if (parssx == KStream.theEmptyStream){
		if (exp == SymbolCatalog.EndMarker){
		result = KStream.theEmptyStream;
		}
		else{
		if (exp is SymbolAtom){
		result = exp;
		}
		else{
		throw new OutOfTheLanguageException(exp);
		}
		}
		}
		return result;
	}
	/// <summary>
	/// The copy keeps the same closureid but binds to the supplied environment. Null is passed for
	/// globals because the constructor ignores it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env){
		return new DerivedFormClosure(closureid, env, null);
	}
	/// <summary>
	/// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects created
	/// in this class. Promise labels (31 to 28, 23 to 20, 15 to 12) receive state {exp, cframe,
	/// env, globals} and ignore arg. Function labels receive the frame produced by the previous
	/// step in arg, and state {remaining operands or element, env, globals}. Label numbers must
	/// stay in step with the numbers passed at each construction site.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg){
		Flowable result = null;
		switch (label){
			// Labels 31, 30, 29 and 28 form the alternative chain started by
			// EvaluateDeferredCheck. Each label tries one shape, interleaves it with a promise for
			// the next label, and label 28 ends the chain. The shapes are 'End, ('Open 'End),
			// ('Close 'End) and (('Open 'Close) 'End).
			case 31:
				Flowable ParsFlow12 = EvaluateStageFour((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				DerivedFormClosure _objRef13 = this;
				int labelRef14 = 30;
				Object[] paramsArray15 = new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]};
				// The same exp and cframe are passed unchanged to the next alternative, so every
				// alternative tests the whole expression independently, and the results are merged
				// by interleave rather than tried strictly one after another.
				result = ParsFlow12.interleave(new Kablok.Runtime.utils.GenericPromise(_objRef13, labelRef14, paramsArray15));
				break;
			case 30:
				Flowable ParsFlow16 = EvaluateStageThree((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				DerivedFormClosure _objRef17 = this;
				int labelRef18 = 29;
				Object[] paramsArray19 = new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]};
				result = ParsFlow16.interleave(new Kablok.Runtime.utils.GenericPromise(_objRef17, labelRef18, paramsArray19));
				break;
			case 29:
				Flowable ParsFlow20 = EvaluateStageTwo((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				DerivedFormClosure _objRef21 = this;
				int labelRef22 = 28;
				Object[] paramsArray23 = new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]};
				result = ParsFlow20.interleave(new Kablok.Runtime.utils.GenericPromise(_objRef21, labelRef22, paramsArray23));
				break;
			case 28:
				result = EvaluateStageOne((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 27:
				// Labels 27 to 24 continue a list scan after its first element has matched. arg is
				// the frame built so far, and state[0] is the rest of the operand list, which must
				// then hold exactly one quoted keyword.
				result = ScanHeadForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 26:
				result = ScanThirdHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 25:
				result = ScanSixthHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 24:
				result = ScanNinthHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 23:
				// Labels 23, 22, 21 and 20 chain the alternatives begun by ScanTwelfthForm. They
				// match the shapes 'Loop, ('Open 'Loop), ('Close 'Loop) and (('Open 'Close)
				// 'Loop), in that order of chaining.
				Flowable ParsFlow24 = DispatchFifteenth((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				DerivedFormClosure _objRef25 = this;
				int labelRef26 = 22;
				Object[] paramsArray27 = new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]};
				result = ParsFlow24.interleave(new Kablok.Runtime.utils.GenericPromise(_objRef25, labelRef26, paramsArray27));
				break;
			case 22:
				Flowable ParsFlow28 = DispatchFourteenth((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				DerivedFormClosure _objRef29 = this;
				int labelRef30 = 21;
				Object[] paramsArray31 = new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]};
				result = ParsFlow28.interleave(new Kablok.Runtime.utils.GenericPromise(_objRef29, labelRef30, paramsArray31));
				break;
			case 21:
				Flowable ParsFlow32 = DispatchThirteenth((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				DerivedFormClosure _objRef33 = this;
				int labelRef34 = 20;
				Object[] paramsArray35 = new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]};
				result = ParsFlow32.interleave(new Kablok.Runtime.utils.GenericPromise(_objRef33, labelRef34, paramsArray35));
				break;
			case 20:
				result = DispatchTwelfth((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 19:
				// Labels 19 to 16 finish the Loop-family list scans. Label 19 checks the trailing
				// 'Loop after a nested ('Open 'Close) list, label 18 checks the 'Close inside that
				// nested list, and labels 17 and 16 check the 'Loop after a single quoted keyword.
				result = ScanNineteenthList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 18:
				result = ScanTwentiethForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 17:
				result = ScanTwentyFourthForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 16:
				result = ScanTwentySeventhForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 15:
				// Labels 15, 14, 13 and 12 chain the alternatives begun by ScanThirtiethForm. They
				// match 'Select, ('Open 'Select), ('Close 'Select) and (('Open 'Close) 'Select).
				Flowable ParsFlow36 = DispatchThirtyFourth((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				DerivedFormClosure _objRef37 = this;
				int labelRef38 = 14;
				Object[] paramsArray39 = new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]};
				result = ParsFlow36.interleave(new Kablok.Runtime.utils.GenericPromise(_objRef37, labelRef38, paramsArray39));
				break;
			case 14:
				Flowable ParsFlow40 = DispatchThirtyThird((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				DerivedFormClosure _objRef41 = this;
				int labelRef42 = 13;
				Object[] paramsArray43 = new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]};
				result = ParsFlow40.interleave(new Kablok.Runtime.utils.GenericPromise(_objRef41, labelRef42, paramsArray43));
				break;
			case 13:
				Flowable ParsFlow44 = DispatchThirtySecond((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				DerivedFormClosure _objRef45 = this;
				int labelRef46 = 12;
				Object[] paramsArray47 = new Object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]};
				result = ParsFlow44.interleave(new Kablok.Runtime.utils.GenericPromise(_objRef45, labelRef46, paramsArray47));
				break;
			case 12:
				result = DispatchThirtyFirst((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 11:
				// Labels 11 to 8 finish the Select-family list scans, in the same arrangement as
				// labels 19 to 16 for the Loop family.
				result = ScanThirtyFifthHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 10:
				result = ScanThirtySeventhForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 9:
				result = ScanFortiethForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 8:
				result = ScanFortyThirdForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 7:
				// The frame is adjoined to the closure's own env, not to an environment carried in
				// state. The result goes through the static InternalFunction.addjoinresult and is
				// read back immediately for the body call.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = EvaluateSegmentSplit(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 6:
				// Labels 6 and 5 continue case 2. Label 6 matches the second argument as a segment
				// once the first has bound Head and SegmentKey, and label 5 then requires exactly
				// one argument left, which it binds as Name.
				result = ScanFortySeventhList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 5:
				result = BindFortyEighthSymbol((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 4:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = EvaluateFiftyNinth(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 3:
				// Labels 3 to 0 continue case 0. Labels 3 and 2 receive the remaining argument
				// list in state[0]. Labels 1 and 0 instead receive the pair element itself, which
				// they bind whole, as Form or Source, after its operands matched.
				result = ScanFiftySecondForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 2:
				result = BindFiftyThirdSymbol((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 1:
				result = BindFiftyFourthSymbol((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 0:
				result = BindFiftySeventhSymbol((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
		}
		return result;
	}
	/// <summary>
	/// Case 3 pattern: the argument list must hold exactly one element, which is bound to
	/// ArgumentSymbol in a new frame. For example, (x) gives a frame Argument=x, while () or (x y)
	/// give the empty stream. The frame itself is returned as the match, and apply takes it back
	/// out with getHead.
	/// </summary>
	public Flowable BindFirstOperand(Compound exp,Environment env,Globals globals){
		Frame cframe = PairFrame.nil;
		if (exp == Compound.nil || exp.cdr != Compound.nil){
		return KStream.theEmptyStream;
		}
		else{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgumentSymbol, (Flowable)exp.car));
		return cframe;
		}
	}
	/// <summary>
	/// Passes straight through to EvaluateClauses. It exists so the case 3 body has its own entry
	/// point, alongside the other Evaluate methods.
	/// </summary>
	public Flowable EvaluateWithGlobals(Environment env,Globals globals){
		return EvaluateClauses(env,globals);
	}
	/// <summary>
	/// Takes the first value of Argument and tests it against three keyword families in a fixed
	/// order: the Primary/Select shapes, then the Alternative/Loop shapes, then the Else/End
	/// shapes. The first family that matches decides which message is sent to EmitFunction. If none
	/// matches, the check/collect/fail fallback runs. Every alternative in these families returns
	/// cframe unchanged, so the frame adjoined on success carries no bindings.
	/// </summary>
	public Flowable EvaluateClauses(Environment env,Globals globals){
		Sexp nrssx = env.lookupVariable(SymbolCatalog.ArgumentSymbol).getHead();
		Flowable parssx = null;
		Frame cframe = PairFrame.nil;
		// Only whether the stream is empty matters here. The first frame is adjoined so the body
		// runs in the same kind of extended environment as the other cases.
		if ((parssx = ScanThirtiethForm(nrssx,cframe,env,globals)) != KStream.theEmptyStream){
		env = env.adjoin((Frame)parssx.getHead());
		Flowable nrssx1 = env.lookupVariable(SymbolCatalog.EmitFunction);
		// The one-element list (FirstMessage) is built on first use and stored in a static field,
		// so later calls, from any instance, reuse the same Compound.
		Compound nrssx2 = Keywords.FirstMessageArgs;
		if (nrssx2 == null){
		nrssx2 = new Compound(Keywords.FirstMessage, Compound.nil);
		Keywords.FirstMessageArgs = nrssx2;
		}
		// EmitFunction is applied with a null expression argument, and its result stream is
		// returned as this closure's result.
		return nrssx1.apply(nrssx2, null, globals);
		}
		else{
		if ((parssx = ScanTwelfthForm(nrssx,cframe,env,globals)) != KStream.theEmptyStream){
		env = env.adjoin((Frame)parssx.getHead());
		Flowable nrssx3 = env.lookupVariable(SymbolCatalog.EmitFunction);
		Compound nrssx4 = Keywords.SecondMessageArgs;
		if (nrssx4 == null){
		nrssx4 = new Compound(Keywords.SecondMessage, Compound.nil);
		Keywords.SecondMessageArgs = nrssx4;
		}
		return nrssx3.apply(nrssx4, null, globals);
		}
		else{
		// EvaluateDeferredCheck is tried last. If it matched before ScanTwelfthForm or
		// ScanThirtiethForm, those families' ThirdMessage and FirstMessage outcomes would change
		// only if a value matched several families, and the quoted keywords differ per family.
		if ((parssx = EvaluateDeferredCheck(nrssx,cframe,env,globals)) != KStream.theEmptyStream){
		env = env.adjoin((Frame)parssx.getHead());
		Flowable nrssx5 = env.lookupVariable(SymbolCatalog.EmitFunction);
		Compound nrssx6 = Keywords.ThirdMessageArgs;
		if (nrssx6 == null){
		nrssx6 = new Compound(Keywords.ThirdMessage, Compound.nil);
		Keywords.ThirdMessageArgs = nrssx6;
		}
		return nrssx5.apply(nrssx6, null, globals);
		}
		else{
		// No pattern matched, so an empty frame is adjoined, which keeps the environment shape the
		// same as in the matched branches.
		parssx = PairFrame.nil;
		env = env.adjoin((Frame)parssx.getHead());
		// CheckFunction is called with a one-argument list holding Argument's value. Any head
		// other than Globals.FALSE counts as true and sends control to EvaluateCollected.
		if (env.lookupVariable(SymbolCatalog.CheckFunction).apply(env.lookupVariable(SymbolCatalog.ArgumentSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE){
		return EvaluateCollected(env,globals);
		}
		Compound nrssx7 = Keywords.OpenKeywordArgs;
		if (nrssx7 == null){
		nrssx7 = new Compound(Keywords.OpenKeyword, Compound.nil);
		Keywords.OpenKeywordArgs = nrssx7;
		}
		Compound nrssx8 = Keywords.CloseKeywordArgs;
		if (nrssx8 == null){
		nrssx8 = new Compound(Keywords.CloseKeyword, Compound.nil);
		Keywords.CloseKeywordArgs = nrssx8;
		}
		// Calls FailFunction with two arguments: first, ConcatFunction applied to the quoted
		// OpenKeyword and CloseKeyword lists; second, Argument's value. EvaluateCollected builds
		// the identical call when ValidFunction rejects the collected result.
		return env.lookupVariable(SymbolCatalog.FailFunction).apply(env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.QuoteFunctor).apply(nrssx7,null,globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteFunctor).apply(nrssx8,null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ArgumentSymbol).crossCons(Compound.nil)),null,globals);
		}
		}
		}
	}
	/// <summary>
	/// Defines ResultSymbol as CollectFunction applied to Argument, then asks ValidFunction about
	/// that result. If it is accepted, FinishFunction is applied to it; otherwise the same
	/// FailFunction call as in EvaluateClauses is made.
	/// </summary>
	public Flowable EvaluateCollected(Environment env,Globals globals){
		((Sexp)env.defineVariable(SymbolCatalog.ResultSymbol,env.lookupVariable(SymbolCatalog.CollectFunction).apply(env.lookupVariable(SymbolCatalog.ArgumentSymbol).crossCons(Compound.nil),null,globals))).forceAllSolutions();
		if (env.lookupVariable(SymbolCatalog.ValidFunction).apply(env.lookupVariable(SymbolCatalog.ResultSymbol).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE){
		return env.lookupVariable(SymbolCatalog.FinishFunction).apply(env.lookupVariable(SymbolCatalog.ResultSymbol).crossCons(Compound.nil),null,globals);
		}
		else{
		Compound nrssx1 = Keywords.OpenKeywordArgs;
		if (nrssx1 == null){
		nrssx1 = new Compound(Keywords.OpenKeyword, Compound.nil);
		Keywords.OpenKeywordArgs = nrssx1;
		}
		Compound nrssx2 = Keywords.CloseKeywordArgs;
		if (nrssx2 == null){
		nrssx2 = new Compound(Keywords.CloseKeyword, Compound.nil);
		Keywords.CloseKeywordArgs = nrssx2;
		}
		return env.lookupVariable(SymbolCatalog.FailFunction).apply(env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.QuoteFunctor).apply(nrssx1,null,globals).crossCons(env.lookupVariable(SymbolCatalog.QuoteFunctor).apply(nrssx2,null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ArgumentSymbol).crossCons(Compound.nil)),null,globals);
		}
	}
	/// <summary>
	/// Matches five shapes: the bare ElseKeyword, then through labels 31 to 28 'End, ('Open 'End),
	/// ('Close 'End) and (('Open 'Close) 'End). cframe is saved in cf0 and packed into the promise
	/// state, so each later alternative starts from the same frame.
	/// </summary>
	public Flowable EvaluateDeferredCheck(Sexp exp,Frame cframe,Environment env,Globals globals){
		Frame cf0 = cframe;
		Flowable parssx0 = null;
		parssx0 = MatchElseKeyword(exp,cframe,env,globals);
		return parssx0.interleave(new Kablok.Runtime.utils.GenericPromise(this, 31, new Object[]{exp,cf0,env,globals}));
	}
	/// <summary>
	/// Last alternative of the Else/End chain. It matches (('Open 'Close) 'End), with the list form
	/// tested through the ListFunctor check.
	/// </summary>
	public Flowable EvaluateStageOne(Sexp exp,Frame cframe,Environment env,Globals globals){
		return ScanNestedBody(exp,cframe,env,globals);
	}
	public Flowable EvaluateStageTwo(Sexp exp,Frame cframe,Environment env,Globals globals){
		return ScanFifthForm(exp,cframe,env,globals);
	}
	public Flowable EvaluateStageThree(Sexp exp,Frame cframe,Environment env,Globals globals){
		return ScanEighthForm(exp,cframe,env,globals);
	}
	public Flowable EvaluateStageFour(Sexp exp,Frame cframe,Environment env,Globals globals){
		return ScanEleventhForm(exp,cframe,env,globals);
	}
	/// <summary>
	/// Compares the whole expression with ElseKeyword using equalp. On success the incoming frame
	/// is returned without adding bindings.
	/// </summary>
	public Flowable MatchElseKeyword(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (!exp.equalp(Keywords.ElseKeyword)){
		return KStream.theEmptyStream;
		}
		else
		return cframe;
	}
	public Flowable ScanNestedBody(Sexp exp,Frame cframe,Environment env,Globals globals){
		// wfeFunctorCheckExpression returns null when exp is not a form headed by the given
		// functor. Otherwise its result is cast to Compound, and the cdr holds the operands.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor)) != null){
		return ScanBodyList(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// An empty operand list cannot match, because at least the nested ('Open 'Close) list and the
	/// trailing 'End are required. Each frame from the first element is passed to label 27 together
	/// with the remaining operands.
	/// </summary>
	public Flowable ScanBodyList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanSecondClause(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 27, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanHeadForm(Compound exp,Frame cframe,Environment env,Globals globals){
		// Requires exactly one element left. For example, a remainder of ('End) matches, while ()
		// or ('End x) give the empty stream.
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		return ScanSymbolForm(exp.car,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanSymbolForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchSingleKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSingleKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		// The quote form must have exactly one operand equal, by equalp, to EndKeyword. Quote
		// forms with no operand or with extra operands are rejected.
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.EndKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanSecondClause(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor)) != null){
		return ScanSecondClauseList(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Scans the inner list of (('Open 'Close) 'End): the first element must be 'Open, and label 26
	/// then requires exactly one more, 'Close.
	/// </summary>
	public Flowable ScanSecondClauseList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanFourthSymbol(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 26, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanThirdHead(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		return ScanThirdSymbol(exp.car,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanThirdSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchThirdKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchThirdKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.CloseKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanFourthSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchFourthKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFourthKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.OpenKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches the list ('Close 'End): ScanSeventhSymbol checks the first element, and label 25
	/// checks that a single 'End follows.
	/// </summary>
	public Flowable ScanFifthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor)) != null){
		return ScanFifthList(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanFifthList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanSeventhSymbol(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 25, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanSixthHead(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		return ScanSixthSymbol(exp.car,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanSixthSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchSixthKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSixthKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.EndKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanSeventhSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchSeventhKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSeventhKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.CloseKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches the list ('Open 'End): ScanTenthForm checks the first element, and label 24 checks
	/// that a single 'End follows.
	/// </summary>
	public Flowable ScanEighthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor)) != null){
		return ScanEighthList(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanEighthList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanTenthForm(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 24, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanNinthHead(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		return ScanNinthSymbol(exp.car,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanNinthSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchNinthKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchNinthKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.EndKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTenthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return ScanTenthList(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTenthList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.OpenKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches a bare quote form holding only EndKeyword, which is the shape tried first after
	/// ElseKeyword.
	/// </summary>
	public Flowable ScanEleventhForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchEleventhKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchEleventhKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.EndKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Builds the Alternative/Loop family: the bare AlternativeKeyword, then 'Loop, ('Open 'Loop),
	/// ('Close 'Loop) and (('Open 'Close) 'Loop), chained through labels 23 to 20. As in
	/// EvaluateDeferredCheck, every alternative starts from the saved frame cf0.
	/// </summary>
	public Flowable ScanTwelfthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		Frame cf0 = cframe;
		Flowable parssx0 = null;
		parssx0 = MatchFifteenthKeyword(exp,cframe,env,globals);
		return parssx0.interleave(new Kablok.Runtime.utils.GenericPromise(this, 23, new Object[]{exp,cf0,env,globals}));
	}
	/// <summary>
	/// The four Dispatch methods each forward to one shape matcher so that call's labels can reach
	/// them with a uniform signature.
	/// </summary>
	public Flowable DispatchTwelfth(Sexp exp,Frame cframe,Environment env,Globals globals){
		return ScanSixteenthForm(exp,cframe,env,globals);
	}
	public Flowable DispatchThirteenth(Sexp exp,Frame cframe,Environment env,Globals globals){
		return ScanTwentyThirdForm(exp,cframe,env,globals);
	}
	public Flowable DispatchFourteenth(Sexp exp,Frame cframe,Environment env,Globals globals){
		return ScanTwentySixthForm(exp,cframe,env,globals);
	}
	public Flowable DispatchFifteenth(Sexp exp,Frame cframe,Environment env,Globals globals){
		return ScanTwentyNinthForm(exp,cframe,env,globals);
	}
	public Flowable MatchFifteenthKeyword(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (!exp.equalp(Keywords.AlternativeKeyword)){
		return KStream.theEmptyStream;
		}
		else
		return cframe;
	}
	/// <summary>
	/// Matches (('Open 'Close) 'Loop). The outer list's first element must itself be a list, whose
	/// scan finishes in label 18, and label 19 then checks the trailing 'Loop.
	/// </summary>
	public Flowable ScanSixteenthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor)) != null){
		return ScanSeventeenthList(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanSeventeenthList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanEighteenthForm(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 19, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanNineteenthList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		return ScanNineteenthForm(exp.car,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanNineteenthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchNineteenthKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchNineteenthKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.LoopKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanEighteenthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor)) != null){
		return ScanEighteenthList(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanEighteenthList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanTwentySecondForm(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 18, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentiethForm(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		return ScanTwentyFirstSymbol(exp.car,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentyFirstSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchTwentyFirstKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchTwentyFirstKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.CloseKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentySecondForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchTwentySecondKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchTwentySecondKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.OpenKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentyThirdForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor)) != null){
		return ScanTwentyThirdList(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentyThirdList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanTwentyFifthSymbol(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 17, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentyFourthForm(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		return ScanTwentyFourthSymbol(exp.car,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentyFourthSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchTwentyFourthKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchTwentyFourthKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.LoopKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentyFifthSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchTwentyFifthKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchTwentyFifthKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.CloseKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentySixthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor)) != null){
		return ScanTwentySixthList(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentySixthList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanTwentyEighthSymbol(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 16, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentySeventhForm(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		return ScanTwentySeventhSymbol(exp.car,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentySeventhSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchTwentySeventhKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchTwentySeventhKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.LoopKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentyEighthSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchTwentyEighthKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchTwentyEighthKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.OpenKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanTwentyNinthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchTwentyNinthKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchTwentyNinthKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.LoopKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Builds the Primary/Select family: the bare PrimaryKeyword, then 'Select, ('Open 'Select),
	/// ('Close 'Select) and (('Open 'Close) 'Select), chained through labels 15 to 12.
	/// EvaluateClauses tries this family first.
	/// </summary>
	public Flowable ScanThirtiethForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		Frame cf0 = cframe;
		Flowable parssx0 = null;
		parssx0 = MatchThirtyFourthKeyword(exp,cframe,env,globals);
		return parssx0.interleave(new Kablok.Runtime.utils.GenericPromise(this, 15, new Object[]{exp,cf0,env,globals}));
	}
	public Flowable DispatchThirtyFirst(Sexp exp,Frame cframe,Environment env,Globals globals){
		return ScanThirtyFifthForm(exp,cframe,env,globals);
	}
	public Flowable DispatchThirtySecond(Sexp exp,Frame cframe,Environment env,Globals globals){
		return ScanThirtyNinthForm(exp,cframe,env,globals);
	}
	public Flowable DispatchThirtyThird(Sexp exp,Frame cframe,Environment env,Globals globals){
		return ScanFortySecondForm(exp,cframe,env,globals);
	}
	public Flowable DispatchThirtyFourth(Sexp exp,Frame cframe,Environment env,Globals globals){
		return ScanFortyFifthForm(exp,cframe,env,globals);
	}
	public Flowable MatchThirtyFourthKeyword(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (!exp.equalp(Keywords.PrimaryKeyword)){
		return KStream.theEmptyStream;
		}
		else
		return cframe;
	}
	/// <summary>
	/// Matches (('Open 'Close) 'Select): label 10 finishes the inner list after 'Open, and label 11
	/// requires exactly one trailing 'Select.
	/// </summary>
	public Flowable ScanThirtyFifthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor)) != null){
		return ScanThirtyFifthList(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanThirtyFifthList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanThirtySixthSymbol(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 11, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanThirtyFifthHead(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		return ScanThirtyFifthSymbol(exp.car,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanThirtyFifthSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchThirtyFifthKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchThirtyFifthKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.SelectKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanThirtySixthSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor)) != null){
		return ScanThirtySixthList(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanThirtySixthList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanThirtyEighthSymbol(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 10, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanThirtySeventhForm(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		return ScanThirtySeventhSymbol(exp.car,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanThirtySeventhSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchThirtySeventhKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchThirtySeventhKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.CloseKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanThirtyEighthSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchThirtyEighthKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchThirtyEighthKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.OpenKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanThirtyNinthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor)) != null){
		return ScanThirtyNinthList(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanThirtyNinthList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanFortyFirstSymbol(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanFortiethForm(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		return ScanFortiethSymbol(exp.car,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanFortiethSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchFortiethKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFortiethKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.SelectKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanFortyFirstSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchFortyFirstKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFortyFirstKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.CloseKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanFortySecondForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ListFunctor)) != null){
		return ScanFortySecondList(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanFortySecondList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanFortyFourthSymbol(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 8, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanFortyThirdForm(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		return ScanFortyThirdSymbol(exp.car,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanFortyThirdSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchFortyThirdKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFortyThirdKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.SelectKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanFortyFourthSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchFortyFourthKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFortyFourthKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.OpenKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanFortyFifthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.QuoteFunctor)) != null){
		return MatchFortyFifthKeyword(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFortyFifthKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.SelectKeyword)){
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Case 2 pattern, for argument lists of the form (segment, segment, name). The first argument
	/// must be a non-empty SegmentAtom. Label 6 matches the second the same way, and label 5 binds
	/// the third as Name. An empty argument list gives the empty stream at once.
	/// </summary>
	public Flowable ScanFortySixthList(Compound exp,Environment env,Globals globals){
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil){
		return ScanFortyNinthSegment(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 6, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanFortySeventhList(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanFortyEighthSegment(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds Name only when exactly one argument remains. For example, a remainder of (n) binds
	/// Name=n, and (n m) fails.
	/// </summary>
	public Flowable BindFortyEighthSymbol(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		cframe = cframe.addBinding(new Binding(SymbolCatalog.NameSymbol, (Flowable)exp.car));
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Non-segment arguments fail here. A segment argument is opened with segmentValue, and its
	/// element list is split into a head and a rest.
	/// </summary>
	public Flowable ScanFortyEighthSegment(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (exp is SegmentAtom){
		return BindSegmentHead(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds AlternateHeadSymbol to the first element and passes the remainder on. For example,
	/// segment elements (a b c) give AlternateHead=a and rest (b c). An empty segment gives the
	/// empty stream, so the second argument must hold at least one element.
	/// </summary>
	public Flowable BindSegmentHead(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		cframe = cframe.addBinding(new Binding(SymbolCatalog.AlternateHeadSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		}
		else{
		return KStream.theEmptyStream;
		}
		return BindSegmentTail(exp,exp,cframe,env,globals);
	}
	public Flowable BindSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
		// Wraps the remainder in a new SegmentAtom with Compound.nil as its second part and binds
		// it to RestSymbol. For example, a remainder of () yields an empty segment, not a failure.
		return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, (Flowable)new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable ScanFortyNinthSegment(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (exp is SegmentAtom){
		return BindSegmentHeadTwo(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same split as BindSegmentHead, but for the first argument: Head gets the first element and
	/// SegmentKey gets the remainder as a segment. For example, (x) gives Head=x and
	/// SegmentKey=empty segment.
	/// </summary>
	public Flowable BindSegmentHeadTwo(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		cframe = cframe.addBinding(new Binding(SymbolCatalog.HeadSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		}
		else{
		return KStream.theEmptyStream;
		}
		return BindSegmentTailTwo(exp,exp,cframe,env,globals);
	}
	public Flowable BindSegmentTailTwo(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
		return cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentKey, (Flowable)new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Calls ApplySymbol's value with Head and the result of DefaultFunction. If the head of that
	/// result is Globals.FALSE, JoinFunction gets Name cross-appended with a one-element list of
	/// Head; otherwise it gets Name cross-appended with AlternateHead. In both branches,
	/// BuildFunction then receives SegmentKey, Rest and the joined value.
	/// </summary>
	public Flowable EvaluateSegmentSplit(Environment env,Globals globals){
		return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.HeadSymbol).crossCons(env.lookupVariable(SymbolCatalog.DefaultFunction).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.BuildFunction).apply(env.lookupVariable(SymbolCatalog.SegmentKey).crossCons(env.lookupVariable(SymbolCatalog.RestSymbol).crossCons(env.lookupVariable(SymbolCatalog.JoinFunction).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossAppend(env.lookupVariable(SymbolCatalog.HeadSymbol).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals) : env.lookupVariable(SymbolCatalog.BuildFunction).apply(env.lookupVariable(SymbolCatalog.SegmentKey).crossCons(env.lookupVariable(SymbolCatalog.RestSymbol).crossCons(env.lookupVariable(SymbolCatalog.JoinFunction).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossAppend(env.lookupVariable(SymbolCatalog.AlternateHeadSymbol).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
	}
	/// <summary>
	/// Case 1 pattern: exactly three arguments, of which the first two must be empty SegmentAtoms,
	/// and the third is bound as Name. For example, (seg(), seg(), x) binds Name=x, while (seg(a),
	/// seg(), x) or a two-element list give the empty stream.
	/// </summary>
	public Flowable MatchThreePartForm(Compound exp,Environment env,Globals globals){
		Frame cframe = PairFrame.nil;
		if (exp.Length() == 3){
		if (!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty())){
		return KStream.theEmptyStream;
		}
		else{
		exp = exp.cdr;
		if (!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty())){
		return KStream.theEmptyStream;
		}
		else{
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolCatalog.NameSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		return cframe;
		}
		}
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The case 1 body returns Name's value as found in the adjoined environment, without
	/// evaluating anything further.
	/// </summary>
	public Flowable EvaluateLookupMacro(Environment env,Globals globals){
		return env.lookupVariable(SymbolCatalog.NameSymbol);
	}
	/// <summary>
	/// Case 0 pattern, for (pair(n,k), pair(n,v), target). The first pair binds Name=n, Kind=k and
	/// Source set to the whole first element. Through label 3, the second pair must repeat n and
	/// binds Value=v and Form set to the whole second element, and label 2 binds the third argument
	/// as Target.
	/// </summary>
	public Flowable ScanFiftyFirstForm(Compound exp,Environment env,Globals globals){
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil){
		return ScanFiftySixthForm(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	public Flowable ScanFiftySecondForm(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil){
		return ScanFiftyFourthForm(exp.car,cframe,env,globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{exp.cdr,env,globals}));
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds Target only when exactly one argument remains after the two pair forms. A call with
	/// four or more arguments therefore fails to match.
	/// </summary>
	public Flowable BindFiftyThirdSymbol(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil){
		cframe = cframe.addBinding(new Binding(SymbolCatalog.TargetSymbol, (Flowable)exp.car));
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// First matches the operands of the second pair, then label 1 binds the whole element as Form
	/// on each resulting frame. exp is carried in state before wfeFunctorCheckExpression narrows
	/// it, so Form gets the full pair form.
	/// </summary>
	public Flowable ScanFiftyFourthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		Flowable parssx = null;
		parssx = ScanFiftyFifthForm(exp,cframe,env,globals);
		return parssx.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{exp,env,globals}));
	}
	public Flowable BindFiftyFourthSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		// Adds the binding to the frame received from the preceding match and returns that frame
		// as a one-frame match.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.FormSymbol, (Flowable)exp));
		return cframe;
	}
	public Flowable ScanFiftyFifthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		// The second argument must be a PairFunctor form. Anything else ends case 0 matching with
		// the empty stream.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PairFunctor)) != null){
		return MatchFiftyFifthForm(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires exactly two operands, of which the first must be equalp to the Name already bound
	/// in cframe. This works because the flatmap chain threads the frame from the first pair into
	/// this check. For example, after pair(n,k), pair(n,v) binds Value=v, while pair(m,v) with m
	/// not equalp n fails.
	/// </summary>
	public Flowable MatchFiftyFifthForm(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp.Length() == 2){
		if (cframe.getBinding(SymbolCatalog.NameSymbol).firstValue().equalp(exp.car)){
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolCatalog.ValueSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches the operands of the first pair, then label 0 binds the whole original element as
	/// Source on each frame produced.
	/// </summary>
	public Flowable ScanFiftySixthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		Flowable parssx = null;
		parssx = ScanFiftyEighthForm(exp,cframe,env,globals);
		return parssx.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp,env,globals}));
	}
	public Flowable BindFiftySeventhSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SourceSymbol, (Flowable)exp));
		return cframe;
	}
	public Flowable ScanFiftyEighthForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PairFunctor)) != null){
		return MatchFiftyEighthForm(((Compound)exp).cdr,cframe,env,globals);
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first pair's two operands in order, Name and then Kind, without further checks.
	/// Any operand count other than two gives the empty stream.
	/// </summary>
	public Flowable MatchFiftyEighthForm(Compound exp,Frame cframe,Environment env,Globals globals){
		if (exp.Length() == 2){
		cframe = cframe.addBinding(new Binding(SymbolCatalog.NameSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolCatalog.KindSymbol, (Flowable)exp.car));
		exp = exp.cdr;
		return cframe;
		}
		else{
		return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The case 0 body calls DeriveFunction with four arguments in this order: Source, Form, the
	/// result of ConvertFunction applied to Value, and Target.
	/// </summary>
	public Flowable EvaluateFiftyNinth(Environment env,Globals globals){
		return env.lookupVariable(SymbolCatalog.DeriveFunction).apply(env.lookupVariable(SymbolCatalog.SourceSymbol).crossCons(env.lookupVariable(SymbolCatalog.FormSymbol).crossCons(env.lookupVariable(SymbolCatalog.ConvertFunction).apply(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.TargetSymbol).crossCons(Compound.nil)))),null,globals);
	}
}
}
