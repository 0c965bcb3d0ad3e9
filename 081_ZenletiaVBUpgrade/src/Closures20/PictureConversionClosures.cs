/*
 * Implements four rewrite rules as one closure atom, and closureid chooses which rule apply runs.
 * Two rules reduce a type-dot expression through ForceTypeExpanded, one turns a variant value into
 * an ImageToIPictureDisp call, and one turns a COM picture reference into an icon conversion call.
 * Each rule first matches its argument list with chained matcher methods that thread a Frame of
 * bindings. Alternatives are tried lazily through interleave and GenericPromise, and sequential
 * steps run through flatmap and GenericInternalFunction. Those deferred steps come back in through
 * call, whose label selects the next matcher or body, and each body then reads symbols such as
 * Exp, Type, Type1, Type2 and Expression from the closure's environment adjoined with the matched
 * frame.
 */
using System;using System.Collections;namespace Zenletia.VBUpgrade.Closures20 {using Zenletia.Kablok.Runtime.evaluator.streams;using Flowable=Zenletia.Kablok.Runtime.evaluator.streams.Flowable;using Zenletia.Kablok.Runtime.evaluator.environments;using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Compound=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.matcher;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.utils;[Serializable()]public 
class PictureConversionClosures: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{public int closureid = 0;public PictureConversionClosures( int cid, Environment env,  Globals globals):base(env){
// Stores the rule selector that apply switches on, where ids 0 to 3 have rules, and that getcopy
// carries into copies; the globals argument is not kept.
closureid = cid;}public Flowable MatchImageConversionArgs(  Compound exp,  Environment env,  Globals globals){
// Rule 3's argument matcher starts from an empty frame. The first argument must be an &type form
// naming PictureWord, PictureIconName or StdPictureName, and an empty argument list yields no
// solutions.
Frame cframe = PairFrame.nil;	if(((object)(exp) != (object)Compound.nil)) {		Flowable matchresult =  MatchSourcePictureType(((Sexp)(exp.car)), cframe, env, globals);
		// For every frame the first argument produced, label 20 (MatchTargetTypeRest) matches the
		// cdr, and flatmap merges the resulting solution streams.
		return ((Flowable)(matchresult)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 20, new object[]{ ((Sexp)(exp.cdr)), env, globals}))));
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchTargetTypeRest(  Compound exp, Frame cframe,  Environment env,  Globals globals){
	// Rule 3's second argument must be an &type form naming IPictureDispName; label 19 then checks
	// what follows it.
	if(((object)(exp) != (object)Compound.nil)) {		Flowable matchresult =  MatchTargetPictureDispFunctor(((Sexp)(exp.car)), cframe, env, globals);
		return ((Flowable)(matchresult)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 19, new object[]{ ((Sexp)(exp.cdr)), env, globals}))));
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchComReferenceRest(  Compound exp, Frame cframe,  Environment env,  Globals globals){
	// Exactly one argument must remain. For (x) it binds Exp to x and then tests x; for nil or (x
	// y) it fails with the empty stream.
	if(((object)(exp) != (object)Compound.nil && ((object)(exp.cdr) == (object)Compound.nil))) {		Flowable matchresult =  BindComReferenceValue(((Sexp)(exp.car)), cframe, env, globals);
		return CheckComReferenceCondition(matchresult, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable CheckComReferenceCondition(  Flowable matchresult,  Environment env,  Globals globals){
	// matchresult is the frame built by BindComReferenceValue, so an empty stream here means
	// nothing was bound and the predicate is not evaluated.
	if(((object)(matchresult) == (object)KStream.theEmptyStream)) {		return KStream.theEmptyStream;
	}
	else {		Flowable newplussolutions = null;
		// Adjoining the frame onto env makes Exp visible while the COM-reference predicate runs.
		newplussolutions =  EvalIsComReference(env.adjoin(((Frame)(matchresult))), globals);
		// If there is no result, the match fails. If there are several results, each is filtered
		// through label 18, which keeps the frame for every non-FALSE result. A single non-FALSE
		// result keeps the frame, and a single FALSE fails.
		if(((object)(newplussolutions) == (object)KStream.theEmptyStream)) {			newplussolutions = KStream.theEmptyStream;
		}
		else if(!newplussolutions.isSingletonStream()) {			newplussolutions =  newplussolutions.flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 18, new object[]{ matchresult}))));
		}
		else if(((object)(newplussolutions) != (object)Globals.FALSE)) {			newplussolutions = matchresult;
		}
		else {			newplussolutions = KStream.theEmptyStream;
		}
		return newplussolutions;
	}
}public Flowable EvalIsComReference(  Environment env,  Globals globals){
	// Applies the function bound to IsComReferenceExp to a one-element list holding Exp's value,
	// passing null for the exp parameter.
	return ((Flowable)(env.lookupVariable(UpgradeSymbols.IsComReferenceExp))).apply(((Compound)(((Flowable)(env.lookupVariable(UpgradeSymbols.Exp))).crossCons(((Flowable)(Compound.nil))))), null, globals);
}public Flowable BindComReferenceValue(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	// Binds Exp to the whole remaining argument and returns the extended frame, which the caller
	// uses as the match result.
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.Exp, ((Flowable)(exp))));
	return cframe;
}public Flowable MatchTargetPictureDispFunctor(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	// wfeFunctorCheckExpression yields null unless exp has the &type functor. A non-null result is
	// treated as a compound whose cdr holds the functor's arguments.
	if(((object)(exp =  WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != (object)null)) {		return  MatchTargetPictureDispWord(((Compound)(exp)).cdr, cframe, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchTargetPictureDispWord(  Compound exp,  Frame cframe,  Environment env,  Globals globals){
	// Accepts only a single argument that is equalp to IPictureDispName. For example,
	// (IPictureDisp) passes, but () or (IPictureDisp x) fail. Success returns the input frame
	// unchanged, since nothing is bound.
	if((((object)(exp) == (object)Compound.nil || ((object)(exp.cdr) != (object)Compound.nil)) || !(((Sexp)(exp.car)).equalp(((Sexp)(VbNameTable.IPictureDispName)))))) {		return KStream.theEmptyStream;
	}
	else {		return cframe;
	}
}public Flowable MatchSourcePictureType(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	// Source-type alternatives: the Picture test runs now. The promise at label 17 later tries
	// Icon and then, through label 16, StdPicture, and every alternative starts from the same
	// input frame. interleave merges their solutions.
	Frame cframecopy = cframe;
	Flowable a = null;
	a = MatchSourcePictureFunctor(exp, cframe, env, globals);
	return ((Flowable)(a)).interleave(new GenericPromise(((DelayedCallInterface)(this)), 17, new object[]{ exp, cframecopy, env, globals}));
}public Flowable MatchSourceStdPictureAlternative(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	// Wrapper reached from label 16, so the StdPicture test runs only when the deferred
	// alternative is forced.
	return  MatchSourceStdPictureFunctor(exp, cframe, env, globals);
}public Flowable MatchSourceIconAlternative(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	// Wrapper reached from label 17, which runs the Icon test and defers StdPicture.
	return  MatchSourceIconFunctor(exp, cframe, env, globals);
}public Flowable MatchSourceStdPictureFunctor(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	// Same &type check as the target matcher, here followed by a test for StdPictureName.
	if(((object)(exp =  WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != (object)null)) {		return  MatchSourceStdPictureWord(((Compound)(exp)).cdr, cframe, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchSourceStdPictureWord(  Compound exp,  Frame cframe,  Environment env,  Globals globals){
	if((((object)(exp) == (object)Compound.nil || ((object)(exp.cdr) != (object)Compound.nil)) || !(((Sexp)(exp.car)).equalp(((Sexp)(VbNameTable.StdPictureName)))))) {		return KStream.theEmptyStream;
	}
	else {		return cframe;
	}
}public Flowable MatchSourceIconFunctor(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	// Same &type check, followed by a test for PictureIconName.
	if(((object)(exp =  WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != (object)null)) {		return  MatchSourceIconWord(((Compound)(exp)).cdr, cframe, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchSourceIconWord(  Compound exp,  Frame cframe,  Environment env,  Globals globals){
	if((((object)(exp) == (object)Compound.nil || ((object)(exp.cdr) != (object)Compound.nil)) || !(((Sexp)(exp.car)).equalp(((Sexp)(VbNameTable.PictureIconName)))))) {		return KStream.theEmptyStream;
	}
	else {		return cframe;
	}
}public Flowable MatchSourcePictureFunctor(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	// Same &type check, followed by a test for PictureWord; this is the alternative
	// MatchSourcePictureType runs first.
	if(((object)(exp =  WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != (object)null)) {		return  MatchSourcePictureWord(((Compound)(exp)).cdr, cframe, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchSourcePictureWord(  Compound exp,  Frame cframe,  Environment env,  Globals globals){
	if((((object)(exp) == (object)Compound.nil || ((object)(exp.cdr) != (object)Compound.nil)) || !(((Sexp)(exp.car)).equalp(((Sexp)(VbNameTable.PictureWord)))))) {		return KStream.theEmptyStream;
	}
	else {		return cframe;
	}
}public Flowable ConvertToIconBody(  Environment env,  Globals globals){
	// Rule 3's body. It calls the target that MUtils.the_sexecuting returns for ScFunCall on the
	// Helpers value, with three arguments: ImagesWord, IPictureDispToIconName, and the result of
	// applying ToRes to Exp's value.
	return MUtils.the_sexecuting(UpgradeSymbols.ScFunCall, env.lookupVariable(UpgradeSymbols.Helpers)).apply(((Compound)(((Sexp)(VbNameTable.ImagesWord)).crossCons(((Flowable)(((Sexp)(VbNameTable.IPictureDispToIconName)).crossCons(((Flowable)(((Flowable)(env.lookupVariable(UpgradeSymbols.ToRes))).apply(((Compound)(((Flowable)(env.lookupVariable(UpgradeSymbols.Exp))).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil))))))))))), null, globals);
}public Flowable MatchVariantPictureArgs(  Compound exp,  Environment env,  Globals globals){
	// Rule 2's argument matcher. The first argument must be an &variant form with no arguments
	// whose ActiveX-library check succeeds; label 14 then matches the picture type and the value.
	Frame cframe = PairFrame.nil;	if(((object)(exp) != (object)Compound.nil)) {		Flowable matchresult =  MatchActivexVariantArg(((Sexp)(exp.car)), cframe, env, globals);
		return ((Flowable)(matchresult)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 14, new object[]{ exp.cdr, env, globals}))));
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchPictureTypeRest(  Compound exp, Frame cframe,  Environment env,  Globals globals){
	// Matches the second argument as a picture type; label 13 then requires exactly one value
	// after it.
	if(((object)(exp) != (object)Compound.nil)) {		Flowable matchresult =  MatchPictureTypeArg(((Sexp)(exp.car)), cframe, env, globals);
		return ((Flowable)(matchresult)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 13, new object[]{ exp.cdr, env, globals}))));
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchSingleValueRest(  Compound exp, Frame cframe,  Environment env,  Globals globals){
	// When exactly one element remains, Exp is bound to it; any other length fails.
	if(((object)(exp) != (object)Compound.nil && ((object)(exp.cdr) == (object)Compound.nil))) {		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Exp, ((Flowable)(exp.car))));
		return cframe;
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchPictureTypeArg(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	Flowable matchresult = null;
	matchresult = MatchAnyPictureType(exp, cframe, env, globals);
	// After the type test passes, label 12 binds Type to the whole &type form rather than just its
	// word, and ConvertPictureValueBody later re-inspects that form.
	return ((Flowable)(matchresult)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 12, new object[]{ exp, env, globals}))));
}public Flowable BindPictureType(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, ((Flowable)(exp))));
	return cframe;
}public Flowable MatchAnyPictureType(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	Frame cframecopy = cframe;
	Flowable a = null;
	a = MatchPictureTypeFunctor(exp, cframe, env, globals);
	// Four alternatives are tried lazily in order: Picture here, then Icon (label 11), StdPicture
	// (label 10) and IPictureDisp (label 9). Each starts from the same input frame.
	return ((Flowable)(a)).interleave(new GenericPromise(((DelayedCallInterface)(this)), 11, new object[]{ exp, cframecopy, env, globals}));
}public Flowable MatchPictureDispAlternative(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	return  MatchPictureDispTypeFunctor(exp, cframe, env, globals);
}public Flowable MatchStdPictureAlternative(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	return  MatchStdPictureTypeFunctor(exp, cframe, env, globals);
}public Flowable MatchPictureIconAlternative(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	return  MatchPictureIconTypeFunctor(exp, cframe, env, globals);
}public Flowable MatchPictureDispTypeFunctor(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	if(((object)(exp =  WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != (object)null)) {		return  MatchPictureDispWord(((Compound)(exp)).cdr, cframe, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchPictureDispWord(  Compound exp,  Frame cframe,  Environment env,  Globals globals){
	// Like the rule 3 target test, this accepts exactly one argument that is equalp to
	// IPictureDispName.
	if((((object)(exp) == (object)Compound.nil || ((object)(exp.cdr) != (object)Compound.nil)) || !(((Sexp)(exp.car)).equalp(((Sexp)(VbNameTable.IPictureDispName)))))) {		return KStream.theEmptyStream;
	}
	else {		return cframe;
	}
}public Flowable MatchStdPictureTypeFunctor(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	if(((object)(exp =  WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != (object)null)) {		return  MatchStdPictureWord(((Compound)(exp)).cdr, cframe, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchStdPictureWord(  Compound exp,  Frame cframe,  Environment env,  Globals globals){
	if((((object)(exp) == (object)Compound.nil || ((object)(exp.cdr) != (object)Compound.nil)) || !(((Sexp)(exp.car)).equalp(((Sexp)(VbNameTable.StdPictureName)))))) {		return KStream.theEmptyStream;
	}
	else {		return cframe;
	}
}public Flowable MatchPictureIconTypeFunctor(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	if(((object)(exp =  WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != (object)null)) {		return  MatchPictureIconWord(((Compound)(exp)).cdr, cframe, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchPictureIconWord(  Compound exp,  Frame cframe,  Environment env,  Globals globals){
	if((((object)(exp) == (object)Compound.nil || ((object)(exp.cdr) != (object)Compound.nil)) || !(((Sexp)(exp.car)).equalp(((Sexp)(VbNameTable.PictureIconName)))))) {		return KStream.theEmptyStream;
	}
	else {		return cframe;
	}
}public Flowable MatchPictureTypeFunctor(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	if(((object)(exp =  WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != (object)null)) {		return  MatchPictureWord(((Compound)(exp)).cdr, cframe, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchPictureWord(  Compound exp,  Frame cframe,  Environment env,  Globals globals){
	if((((object)(exp) == (object)Compound.nil || ((object)(exp.cdr) != (object)Compound.nil)) || !(((Sexp)(exp.car)).equalp(((Sexp)(VbNameTable.PictureWord)))))) {		return KStream.theEmptyStream;
	}
	else {		return cframe;
	}
}public Flowable MatchActivexVariantArg(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	Flowable matchresult = null;
	matchresult = MatchVariantFunctor(exp, cframe, env, globals);
	// Matching an &variant form binds nothing. Label 8 then binds X to the whole form and runs the
	// library check.
	return ((Flowable)(matchresult)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 8, new object[]{ exp, env, globals}))));
}public Flowable BindAndCheckActivexVariant(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	// The binding has to come first, because EvalInActivexLib reads X from the adjoined frame.
	return  CheckActivexVariantCondition(BindVariantValue(exp, cframe, env, globals), env, globals);
}public Flowable CheckActivexVariantCondition(  Flowable matchresult,  Environment env,  Globals globals){
	if(((object)(matchresult) == (object)KStream.theEmptyStream)) {		return KStream.theEmptyStream;
	}
	else {		Flowable newplussolutions = null;
		newplussolutions =  EvalInActivexLib(env.adjoin(((Frame)(matchresult))), globals);
		// Uses the same result handling as the COM-reference check, but with label 7 keeping the
		// frame for each non-FALSE result.
		if(((object)(newplussolutions) == (object)KStream.theEmptyStream)) {			newplussolutions = KStream.theEmptyStream;
		}
		else if(!newplussolutions.isSingletonStream()) {			newplussolutions =  newplussolutions.flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 7, new object[]{ matchresult}))));
		}
		else if(((object)(newplussolutions) != (object)Globals.FALSE)) {			newplussolutions = matchresult;
		}
		else {			newplussolutions = KStream.theEmptyStream;
		}
		return newplussolutions;
	}
}public Flowable EvalInActivexLib(  Environment env,  Globals globals){
	// Executes GetInActivexLib through MUtils.the_sexecuting on X's value, with an empty argument
	// list.
	return MUtils.the_sexecuting(UpgradeSymbols.GetInActivexLib, env.lookupVariable(UpgradeSymbols.X)).apply(((Compound)(Compound.nil)), null, globals);
}public Flowable BindVariantValue(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, ((Flowable)(exp))));
	return cframe;
}public Flowable MatchVariantFunctor(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	if(((object)(exp =  WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != (object)null)) {		return  MatchEmptyVariantArgs(((Compound)(exp)).cdr, cframe, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchEmptyVariantArgs(  Compound exp,  Frame cframe,  Environment env,  Globals globals){
	// The &variant form must have no arguments: (&variant) matches, and (&variant a) fails.
	if(((object)(exp) == (object)Compound.nil)) {		return cframe;
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable ConvertPictureValueBody(  Environment env,  Globals globals){
	((Sexp)(env.defineVariable(UpgradeSymbols.ExpToRes, ((Flowable)(Compound.nil))))).forceAllSolutions();
	// ExpToRes was just defined as nil in env, so both branches below can set it with setVariable.
	Flowable newenv = null;
	// Short-circuit "and": IsFormIconReference is applied to Exp only when Type is a Picture or
	// Icon form. When both tests are non-FALSE, the value is converted to a bitmap first;
	// otherwise the else branch stores ToRes(Exp) as is.
	if(((object)((((object)(IsPictureOrIconType(env, globals).getHead()) == (object)Globals.FALSE) ? ((Flowable)(Globals.FALSE)) : ((Flowable)(env.lookupVariable(UpgradeSymbols.IsFormIconReference))).apply(((Compound)(((Flowable)(env.lookupVariable(UpgradeSymbols.Exp))).crossCons(((Flowable)(Compound.nil))))), null, globals)).getHead()) != (object)Globals.FALSE)) {		Compound bitmapcall = null;
		// The (ToBitmapName) compound is built once and cached in the static
		// VbNameTable.CompoundSlot52, so later calls reuse it.
		if(((object)(VbNameTable.CompoundSlot52) != (object)null)) {			bitmapcall = VbNameTable.CompoundSlot52;
		}
		else {			bitmapcall = new Compound(((Sexp)(VbNameTable.ToBitmapName)), ((Compound)(Compound.nil)));
			VbNameTable.CompoundSlot52 = bitmapcall;
		}
		// Sets ExpToRes to KeywordFuncall applied to a single argument: KeywordDot of ToRes(Exp)
		// and KeywordId of the cached (ToBitmapName) call.
		newenv = env.setVariable(UpgradeSymbols.ExpToRes, ((Flowable)(env.lookupVariable(UpgradeSymbols.KeywordFuncall))).apply(((Compound)(((Flowable)(env.lookupVariable(UpgradeSymbols.KeywordDot))).apply(((Compound)(((Flowable)(env.lookupVariable(UpgradeSymbols.ToRes))).apply(((Compound)(((Flowable)(env.lookupVariable(UpgradeSymbols.Exp))).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(((Flowable)(env.lookupVariable(UpgradeSymbols.KeywordId))).apply(bitmapcall, null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals).crossCons(((Flowable)(Compound.nil))))), null, globals));
	}
	else {		newenv = env.setVariable(UpgradeSymbols.ExpToRes, ((Flowable)(((Flowable)(((Flowable)(env.lookupVariable(UpgradeSymbols.ToRes))).apply(((Compound)(((Flowable)(env.lookupVariable(UpgradeSymbols.Exp))).crossCons(((Flowable)(Compound.nil))))), null, globals))))));
	}
	// Forces newenv, the stream returned by whichever setVariable ran, before ExpToRes is read at
	// the return.
	newenv.forceAllSolutions();
	Compound dispcall = null;
	// The (ImageToIPictureDispName) compound is cached in CompoundSlot51 in the same way.
	if(((object)(VbNameTable.CompoundSlot51) != (object)null)) {		dispcall = VbNameTable.CompoundSlot51;
	}
	else {		dispcall = new Compound(((Sexp)(VbNameTable.ImageToIPictureDispName)), ((Compound)(Compound.nil)));
		VbNameTable.CompoundSlot51 = dispcall;
	}
	// The result is KeywordFuncall applied to KeywordId of the cached call and to ExpToRes, which
	// holds either the bitmap-converted value or plain ToRes(Exp).
	return ((Flowable)(env.lookupVariable(UpgradeSymbols.KeywordFuncall))).apply(((Compound)(((Flowable)(env.lookupVariable(UpgradeSymbols.KeywordId))).apply(dispcall, null, globals).crossCons(((Flowable)(((Flowable)(env.lookupVariable(UpgradeSymbols.ExpToRes))).crossCons(((Flowable)(Compound.nil)))))))), null, globals);
}public Flowable IsPictureOrIconType(  Environment env,  Globals globals){
	Sexp value = null;
	// Only the head of the Type binding is tested; in rule 2 this is the &type form that
	// BindPictureType stored.
	value = (env.lookupVariable(UpgradeSymbols.Type)).getHead();
	Flowable correctbindings = null;
	// Returns Globals.TRUE if the Picture or Icon alternative yields any frame; the frame's
	// contents are discarded.
	Frame cframe = PairFrame.nil;	if((((object)(correctbindings =  MatchPictureOrIconType(value, cframe, env, globals))) != (object)KStream.theEmptyStream)) {		return Globals.TRUE;
	}
	else {		correctbindings = PairFrame.nil;
		return Globals.FALSE;
	}
}public Flowable MatchPictureOrIconType(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	Frame cframecopy = cframe;
	Flowable a = null;
	a = MatchIsPictureFunctor(exp, cframe, env, globals);
	// The Picture test runs first, and the Icon test is deferred through label 6.
	return ((Flowable)(a)).interleave(new GenericPromise(((DelayedCallInterface)(this)), 6, new object[]{ exp, cframecopy, env, globals}));
}public Flowable MatchIsIconAlternative(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	return  MatchIsIconFunctor(exp, cframe, env, globals);
}public Flowable MatchIsIconFunctor(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	if(((object)(exp =  WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != (object)null)) {		return  MatchIsIconWord(((Compound)(exp)).cdr, cframe, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchIsIconWord(  Compound exp,  Frame cframe,  Environment env,  Globals globals){
	if((((object)(exp) == (object)Compound.nil || ((object)(exp.cdr) != (object)Compound.nil)) || !(((Sexp)(exp.car)).equalp(((Sexp)(VbNameTable.PictureIconName)))))) {		return KStream.theEmptyStream;
	}
	else {		return cframe;
	}
}public Flowable MatchIsPictureFunctor(  Sexp exp,  Frame cframe,  Environment env,  Globals globals){
	if(((object)(exp =  WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != (object)null)) {		return  MatchIsPictureWord(((Compound)(exp)).cdr, cframe, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchIsPictureWord(  Compound exp,  Frame cframe,  Environment env,  Globals globals){
	if((((object)(exp) == (object)Compound.nil || ((object)(exp.cdr) != (object)Compound.nil)) || !(((Sexp)(exp.car)).equalp(((Sexp)(VbNameTable.PictureWord)))))) {		return KStream.theEmptyStream;
	}
	else {		return cframe;
	}
}public Flowable MatchReduceSecondTypeArgs(  Compound exp,  Environment env,  Globals globals){
	// Rule 1's matcher binds Type1 to the first argument without checking it. It then requires an
	// &type-dot second argument and exactly one argument after that; fewer than two arguments
	// fail.
	Frame cframe = PairFrame.nil;	if(((object)(exp) != (object)Compound.nil)) {		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1, ((Flowable)(exp.car))));
		exp = exp.cdr;
	}
	else {		return KStream.theEmptyStream;
	}
	if(((object)(exp) != (object)Compound.nil)) {		Flowable matchresult =  MatchTypeDotSecondArg(((Sexp)(exp.car)), cframe, env, globals);
		// Label 4 binds the single trailing argument as Expression.
		return ((Flowable)(matchresult)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 4, new object[]{ exp.cdr, env, globals}))));
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchSingleExpressionRest(  Compound exp, Frame cframe,  Environment env,  Globals globals){
	// Binds Expression to the single remaining argument; nil, or two or more arguments, fail.
	if(((object)(exp) != (object)Compound.nil && ((object)(exp.cdr) == (object)Compound.nil))) {		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, ((Flowable)(exp.car))));
		return cframe;
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchTypeDotSecondArg(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	Flowable matchresult = null;
	matchresult = MatchSecondTypeDotFunctor(exp, cframe, env, globals);
	// Once the form's shape has matched, label 3 binds Type2 to the whole &type-dot form.
	return ((Flowable)(matchresult)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 3, new object[]{ exp, env, globals}))));
}public Flowable BindSecondType(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, ((Flowable)(exp))));
	return cframe;
}public Flowable MatchSecondTypeDotFunctor(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	if(((object)(exp =  WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpTypeDot)) != (object)null)) {		return  MatchSecondTypeDotPair(((Compound)(exp)).cdr, cframe, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchSecondTypeDotPair(  Compound exp, Frame cframe,  Environment env,  Globals globals){
	// The &type-dot functor must carry exactly two arguments. They are only counted and nothing is
	// bound from them, so the unchanged frame is returned.
	if(((exp).Length() == 2)) {		exp = exp.cdr;
		exp = exp.cdr;
		return cframe;
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable ReduceSecondTypeBody(  Environment env,  Globals globals){
	// Rule 1's body applies ForceTypeExpanded to three values: Type1, the result of executing
	// Reduce on Type2 with no arguments, and Expression.
	return ((Flowable)(env.lookupVariable(UpgradeSymbols.ForceTypeExpanded))).apply(((Compound)(((Flowable)(env.lookupVariable(UpgradeSymbols.Type1))).crossCons(((Flowable)(MUtils.the_sexecuting(UpgradeSymbols.Reduce, env.lookupVariable(UpgradeSymbols.Type2)).apply(((Compound)(Compound.nil)), null, globals).crossCons(((Flowable)(((Flowable)(env.lookupVariable(UpgradeSymbols.Expression))).crossCons(((Flowable)(Compound.nil))))))))))), null, globals);
}public Flowable MatchTypeDotReduceArgs(  Compound exp, Environment env,  Globals globals){
	// Rule 0's matcher. The first argument must be an &type-dot form with exactly two arguments,
	// which label 0 binds whole as Type1; label 1 then needs exactly two more arguments.
	Frame cframe = PairFrame.nil;	if(((object)(exp) != (object)Compound.nil)) {		Flowable matchresult =  MatchTypeDotFirstArg(((Sexp)(exp.car)), cframe, env, globals);
		return ((Flowable)(matchresult)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 1, new object[]{ exp.cdr, env, globals}))));
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchTypeAndExpressionRest(  Compound exp, Frame cframe,  Environment env,  Globals globals){
	// For example, the rest (t e) binds Type2 to t and Expression to e, while (t) or (t e f) fail.
	if(((exp).Length() == 2)) {		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, ((Flowable)(exp.car))));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, ((Flowable)(exp.car))));
		exp = exp.cdr;
		return cframe;
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchTypeDotFirstArg(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	Flowable matchresult = null;
	matchresult = MatchTypeDotFunctor(exp, cframe, env, globals);
	return ((Flowable)(matchresult)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 0, new object[]{ exp, env, globals}))));
}public Flowable BindFirstType(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1, ((Flowable)(exp))));
	return cframe;
}public Flowable MatchTypeDotFunctor(  Sexp exp, Frame cframe,  Environment env,  Globals globals){
	if(((object)(exp =  WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpTypeDot)) != (object)null)) {		return  MatchTypeDotPair(((Compound)(exp)).cdr, cframe, env, globals);
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable MatchTypeDotPair(  Compound exp, Frame cframe,  Environment env,  Globals globals){
	if(((exp).Length() == 2)) {		exp = exp.cdr;
		exp = exp.cdr;
		return cframe;
	}
	else {		return KStream.theEmptyStream;
	}
}public Flowable ReduceFirstTypeBody(  Environment env,  Globals globals){
	// Rule 0's body works like rule 1's, but Reduce runs on Type1 and Type2 is passed unchanged.
	return ((Flowable)(env.lookupVariable(UpgradeSymbols.ForceTypeExpanded))).apply(((Compound)(MUtils.the_sexecuting(UpgradeSymbols.Reduce, env.lookupVariable(UpgradeSymbols.Type1)).apply(((Compound)(Compound.nil)), null, globals).crossCons(((Flowable)(((Flowable)(env.lookupVariable(UpgradeSymbols.Type2))).crossCons(((Flowable)(((Flowable)(env.lookupVariable(UpgradeSymbols.Expression))).crossCons(((Flowable)(Compound.nil))))))))))), null, globals);
}public override Flowable call(int label,  object[] state,  Sexp arg){
// Every deferred step re-enters here. state holds the arguments captured when the
// GenericInternalFunction or GenericPromise was created, and arg is the current frame or condition
// result. Each label pairs with the site above that created it.
Flowable br = null;
switch(label){
case 21: 
	// Labels 21, 15, 5 and 2 run a rule body for one matched frame. The frame's head is adjoined
	// onto this closure's env, stored in the static InternalFunction.addjoinresult, and used as
	// the body's environment; state[0] holds globals.
	InternalFunction.addjoinresult = env.adjoin(((Frame)(((Sexp)(arg)).getHead())));
	br = ConvertToIconBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
	break;case 20: 
	br = MatchTargetTypeRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
	break;case 19: 
	br = MatchComReferenceRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
	// Labels 18 and 7 filter one condition result: a non-FALSE result yields the frame captured in
	// state[0], and FALSE yields no solution.
	break;case 18: 
	if(((object)(arg) != (object)Globals.FALSE)) {		br = ((Flowable)(state[0]));
	}
	else {		return KStream.theEmptyStream;
	}
	// Label 17 continues the source-type alternatives, running the Icon test now and deferring
	// StdPicture to label 16.
	break;case 17: 
	br = ((Flowable)(MatchSourceIconAlternative(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))))).interleave(new GenericPromise(((DelayedCallInterface)(this)), 16, new object[]{ ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))}));
	break;case 16: 
	br = MatchSourceStdPictureAlternative(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
	break;case 15: 
	InternalFunction.addjoinresult = env.adjoin(((Frame)(((Sexp)(arg)).getHead())));
	br = ConvertPictureValueBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
	break;case 14: 
	br = MatchPictureTypeRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
	break;case 13: 
	br = MatchSingleValueRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
	break;case 12: 
	br = BindPictureType(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
	// Labels 11, 10 and 9 chain the remaining picture-type alternatives: Icon, then StdPicture,
	// then IPictureDisp.
	break;case 11: 
	br = ((Flowable)(MatchPictureIconAlternative(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))))).interleave(new GenericPromise(((DelayedCallInterface)(this)), 10, new object[]{ ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))}));
	break;case 10: 
	br = MatchStdPictureAlternative(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(((DelayedCallInterface)(this)), 9, new object[]{ ((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))}));
	break;case 9: 
	br = MatchPictureDispAlternative(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
	break;case 8: 
	br = BindAndCheckActivexVariant(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
	break;case 7: 
	if(((object)(arg) != (object)Globals.FALSE)) {		br = ((Flowable)(state[0]));
	}
	else {		return KStream.theEmptyStream;
	}
	break;case 6: 
	br = MatchIsIconAlternative(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
	break;case 5: 
	InternalFunction.addjoinresult = env.adjoin(((Frame)(((Sexp)(arg)).getHead())));
	br = ReduceSecondTypeBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
	break;case 4: 
	br = MatchSingleExpressionRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
	break;case 3: 
	br = BindSecondType(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
	break;case 2: 
	InternalFunction.addjoinresult = env.adjoin(((Frame)(((Sexp)(arg)).getHead())));
	br = ReduceFirstTypeBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
	break;case 1: 
	br = MatchTypeAndExpressionRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
	break;case 0: 
	br = BindFirstType(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
	break;
}
return br;
}
/// <summary>
/// apply matches args with the selected rule's matcher. When exp is not Callxoperator, the body
/// runs once on the first matching frame only. When exp is Callxoperator, flatmap lazily runs the
/// body for every matching frame through label 21, 15, 5 or 2.
/// </summary>
public override Flowable apply( Compound args, Flowable exp,  Globals globals){
Flowable solutions = null;
Flowable body = null;
switch(closureid){
case 3: 
	body = MatchImageConversionArgs(args, env, globals);
	if(((object)(body) != (object)KStream.theEmptyStream)) {		if(((object)(exp) != (object)UpgradeSymbols.Callxoperator) ){			solutions = ConvertToIconBody(env.adjoin(((Frame)(body.getHead()))), globals);
		}
		else {			solutions = ((Flowable)(body)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 21, new object[]{ globals}))));
		}
	}
	break;case 2: 
	body = MatchVariantPictureArgs(args, env, globals);
	if(((object)(body) != (object)KStream.theEmptyStream)) {		if(((object)(exp) != (object)UpgradeSymbols.Callxoperator) ){			solutions = ConvertPictureValueBody(env.adjoin(((Frame)(body.getHead()))), globals);
		}
		else {			solutions = ((Flowable)(body)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 15, new object[]{ globals}))));
		}
	}
	break;case 1: 
	body = MatchReduceSecondTypeArgs(args, env, globals);
	if(((object)(body) != (object)KStream.theEmptyStream)) {		if(((object)(exp) != (object)UpgradeSymbols.Callxoperator) ){			solutions = ReduceSecondTypeBody(env.adjoin(((Frame)(body.getHead()))), globals);
		}
		else {			solutions = ((Flowable)(body)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 5, new object[]{ globals}))));
		}
	}
	break;case 0: 
	body = MatchTypeDotReduceArgs(args, env, globals);
	if(((object)(body) != (object)KStream.theEmptyStream)) {		if(((object)(exp) != (object)UpgradeSymbols.Callxoperator) ){			solutions = ReduceFirstTypeBody(env.adjoin(((Frame)(body.getHead()))), globals);
		}
		else {			solutions = ((Flowable)(body)).flatmap( ((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 2, new object[]{ globals}))));
		}
	}
	break;
}
// When nothing matched: under Callxoperator the result is no solutions, a symbol exp is returned
// unchanged, and any other exp raises OutOfTheLanguageException.
if(((object)(body) == (object)KStream.theEmptyStream)) {	if(((object)(exp) == (object)UpgradeSymbols.Callxoperator) ){		return KStream.theEmptyStream;
	}
	else if(((object)(exp) is SymbolAtom)) {		return exp;
	}
	else {		throw new OutOfTheLanguageException(exp);
	}
}
return solutions;
}
public override ClosureAtom getcopy( Environment env){
// A copy keeps closureid but is bound to the given environment; the constructor does not use
// globals, so null is passed.
return new PictureConversionClosures( closureid, env, null);
}
}}
