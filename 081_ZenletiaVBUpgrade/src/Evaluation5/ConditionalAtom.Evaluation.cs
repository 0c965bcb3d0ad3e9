/*
 * Matches a nested list pattern against the list held in Properties and, on a match, builds a
 * changed copy of it. RunQuery scans each element of that list through InterleaveSegmentBody. Each
 * candidate is checked by a chain of methods: VbPropKeyword with ClientSizeProperty, then
 * NewKeyword, then a TypeAmpersand form of exactly SizeTypeName. Each check returns the frame on
 * success, and the Bind methods add the width, height, Flag and prefix/suffix segment bindings.
 * BuildResultStream reads those bindings back from the environment and stores the rebuilt list in
 * ObjExports. A failed match is shown by returning the shared KStream.theEmptyStream, which
 * callers compare by reference.
 */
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
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5 {
  public partial class ConditionalAtom : ClosureAtom {
    /// <summary>
    /// Accepts only a compound whose functor is VbPropKeyword. Otherwise wfeFunctorCheckExpression
    /// gives null and the empty stream signals no match. On success only the argument list (cdr) is
    /// passed on.
    /// </summary>
    public Flowable EvaluateHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals){
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.VbPropKeyword))!=null){
      return EvaluateBodyForms(((Compound)exp).cdr, cframe, env, globals);
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable EvaluateBodyForms(Compound exp, Frame cframe, Environment env, Globals globals){
    // The condition holds only when the list is non-empty and its first element equals SizeName.
    // So (SizeName x ...) goes on with (x ...), while () or (other ...) fail.
    if(!(exp==Compound.nil || !exp.car.equalp(SExpressionAtoms.SizeName))){
      exp = exp.cdr;
    }else{
      return KStream.theEmptyStream;
    }
    if(exp!=Compound.nil){
      // The next element must match EvaluateTailForm. flatmap feeds each frame it yields to the
      // continuation object built here, together with the elements after it, env and globals, so
      // the later elements are matched once per earlier solution.
      return EvaluateTailForm(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction((this), 45, new object[]{exp.cdr, env, globals}));
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable EvaluateAllForms(Compound exp, Frame cframe, Environment env, Globals globals){
      // The segment runs from exp to nil, so Flag captures the whole remaining list as one value.
      return BindSegmentFrame(exp, exp, cframe, env, globals);
    }
    public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
      return cframe.addBinding(new Binding(MigrationSymbols.Flag, new SegmentAtom(exp, (Compound)Compound.nil)));
    }
    public Flowable EvaluateTailForm(Sexp exp, Frame cframe, Environment env, Globals globals){
    // Same functor check as EvaluateHeadForm, but for NewKeyword.
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.NewKeyword))!=null){
      return EvaluateForms(((Compound)exp).cdr, cframe, env, globals);
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable EvaluateForms(Compound exp, Frame cframe, Environment env, Globals globals){
    if(exp!=Compound.nil){
      // Matches the first element as a TypeAmpersand form and hands the rest to the continuation,
      // in the same way as EvaluateBodyForms.
      return EvaluateOperandPair(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction((this), 44, new object[]{exp.cdr, env, globals}));
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals){
    // Requires exactly two elements: (w h) binds ControlWidthValue to w and ControlHeightValue to
    // h, while (w) or (w h x) fail. cframe is reassigned after each addBinding, so the returned
    // frame holds both bindings.
    if(exp.Length()==2){
      cframe=cframe.addBinding(new Binding(MigrationSymbols.ControlWidthValue, (Flowable)exp.car));
      exp=exp.cdr;
      cframe=cframe.addBinding(new Binding(MigrationSymbols.ControlHeightValue, (Flowable)exp.car));
      exp=exp.cdr;
      return cframe;
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable EvaluateOperandPair(Sexp exp, Frame cframe, Environment env, Globals globals){
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.TypeAmpersand))!=null){
      return CheckTerminalForm(((Compound)exp).cdr, cframe, env, globals);
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable CheckTerminalForm(Compound exp, Frame cframe, Environment env, Globals globals){
    // Passes only a one-element list equal to SizeTypeName. (SizeTypeName) returns the frame
    // unchanged, while () or (SizeTypeName x) fail. No binding is added here.
    if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(SExpressionAtoms.SizeTypeName))){
      return cframe;
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable RunQuery(Environment env, Globals globals){
            // The head of the Properties value is the list to scan, and matching starts from an
            // empty frame.
            Sexp iHeader = env.lookupVariable(MigrationSymbols.Properties).getHead();
    Flowable t=null;
        Frame headerAndBody=PairFrame.nil;
        // Only the first solution frame is used. Its bindings are adjoined to env so that
        // BuildResultStream can look them up by name.
        if((t=ResolveSegment(iHeader, headerAndBody, env, globals))!=KStream.theEmptyStream){
          env = env.adjoin((Frame)(t.getHead()));
          return BuildResultStream(env, globals);
        }else{
      // With no match this returns Compound.nil rather than the empty stream.
      return Compound.nil;
    }
    }
    public Flowable BuildResultStream(Environment env, Globals globals){
      ((Sexp)env.defineVariable(MigrationSymbols.HeightIncreaseValue, SExpressionAtoms.IntegerAtom24)).forceAllSolutions();
      Environment extractionEnv=env;
      SymbolAtom resultBinding = MigrationSymbols.ObjExports;
      Flowable KEYWORD = env.lookupVariable(MigrationSymbols.Segment);
      Flowable TYPE = env.lookupVariable(MigrationSymbols.ControlProps1);
      Flowable PFILE = env.lookupVariable(MigrationSymbols.VbPropKeyword);

      StringAtom QUOTE = SExpressionAtoms.ClientSizeProperty;
      Flowable PP = env.lookupVariable(MigrationSymbols.NewKeyword);
      Flowable PC = env.lookupVariable(MigrationSymbols.TypeAmpersand);
      Compound DOT;
      // DOT is the one-element list (SizeTypeName). It is built on first use and kept in the
      // static CachedCompound11, so later calls reuse the same instance.
      if(SExpressionAtoms.CachedCompound11!=null){
        DOT = SExpressionAtoms.CachedCompound11;
      }else{
        DOT = new Compound(SExpressionAtoms.SizeTypeName, (Compound)Compound.nil);
        SExpressionAtoms.CachedCompound11 = DOT;
      }
      // The result is the ControlProps1 elements, then VbPropKeyword applied to
      // (ClientSizeProperty, NewKeyword-form, Flag), then the ControlProps2 elements, all passed
      // to Segment and stored in ObjExports. The NewKeyword-form holds TypeAmpersand applied to
      // DOT, the width, and, in the height slot, Plus applied to the height and
      // HeightIncreaseValue.
      return extractionEnv.setVariable(resultBinding, KEYWORD.apply(TYPE.crossAppend(PFILE.apply(QUOTE.crossCons(PP.apply(PC.apply(DOT, null, globals).crossCons(env.lookupVariable(MigrationSymbols.ControlWidthValue).crossCons(env.lookupVariable(MigrationSymbols.Plus).apply(env.lookupVariable(MigrationSymbols.ControlHeightValue).crossCons(env.lookupVariable(MigrationSymbols.HeightIncreaseValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Flag).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ControlProps2).crossAppend(Compound.nil))), null, globals));
    }
    public Flowable ResolveSegment(Sexp exp, Frame cframe, Environment env, Globals globals){
    // Only a SegmentAtom can be scanned; any other head fails.
    if(exp is SegmentAtom){
      return ResolveSegmentForms(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable ResolveSegmentForms(Compound exp, Frame cframe, Environment env, Globals globals){
      return InterleaveSegmentBody(exp, exp, cframe, env, globals);
    }
    public Flowable InterleaveSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
      Frame frame=cframe;
    Flowable t=null;
    // curseg spans from iseg up to exp, that is, the elements before the current candidate, and is
    // bound to ControlProps1. cframe holds this same object, so setEnd below widens the prefix in
    // place without adding a new binding.
    SegmentAtom curseg=new SegmentAtom(iseg, exp);
          cframe=cframe.addBinding(new Binding(MigrationSymbols.ControlProps1, curseg));
    while(exp!=Compound.nil){
        // Candidates are tried left to right. At the first one that yields frames, that stream is
        // interleaved with a promise built from exp, iseg, the original frame (without the
        // ControlProps1 binding), env and globals. Example: in (a b c) where only b matches, a
        // fails, curseg grows to cover (a), and b's stream is returned.
        if((t=EvaluateSegmentForms(exp, cframe, env, globals))!=KStream.theEmptyStream){
          return t.interleave(new GenericPromise((this), 43, new object[]{exp, iseg, frame, env, globals}));
        }
        exp=exp.cdr;
        curseg.setEnd(exp);
      }
      // After the loop exp is nil, and EvaluateSegmentForms returns the empty stream for nil, so a
      // scan with no match fails.
      return EvaluateSegmentForms(exp, cframe, env, globals);
    }
    public Flowable EvaluateSegmentForms(Compound exp, Frame cframe, Environment env, Globals globals){
    if(exp!=Compound.nil){
      // Matches the current element through EvaluateRestHead and passes the elements after it to
      // the continuation.
      return EvaluateRestHead(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction((this), 42, new object[]{exp.cdr, env, globals}));
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable AppendSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals){
      return BindRestSegment(exp, exp, cframe, env, globals);
    }
    public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
      // The segment runs from exp to nil, so ControlProps2 captures every element after the
      // matched one.
      return cframe.addBinding(new Binding(MigrationSymbols.ControlProps2, new SegmentAtom(exp, (Compound)Compound.nil)));
    }
    public Flowable EvaluateRestHead(Sexp exp, Frame cframe, Environment env, Globals globals){
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.VbPropKeyword))!=null){
      return EvaluateRestForms(((Compound)exp).cdr, cframe, env, globals);
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable EvaluateRestForms(Compound exp, Frame cframe, Environment env, Globals globals){
    // Fails unless the list is non-empty and starts with ClientSizeProperty, which is then
    // skipped.
    if(!(exp==Compound.nil || !exp.car.equalp(SExpressionAtoms.ClientSizeProperty))){
      exp = exp.cdr;
    }else{
      return KStream.theEmptyStream;
    }
    if(exp!=Compound.nil){
      return EvaluateSingleHead(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction((this), 41, new object[]{exp.cdr, env, globals}));
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals){
    // Requires exactly one element: (f) binds Flag to f, while () or (f g) fail.
    if(!(exp==Compound.nil || exp.cdr!=Compound.nil)){
      cframe=cframe.addBinding(new Binding(MigrationSymbols.Flag, (Flowable)exp.car));
      return cframe;
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable EvaluateSingleHead(Sexp exp, Frame cframe, Environment env, Globals globals){
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.NewKeyword))!=null){
      return EvaluateSingleForms(((Compound)exp).cdr, cframe, env, globals);
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable EvaluateSingleForms(Compound exp, Frame cframe, Environment env, Globals globals){
    if(exp!=Compound.nil){
      return EvaluatePairHead(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction((this), 40, new object[]{exp.cdr, env, globals}));
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable BindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals){
    // Same two-element rule as BindPairOperands: binds width then height, and any other length
    // fails.
    if(exp.Length()==2){
      cframe=cframe.addBinding(new Binding(MigrationSymbols.ControlWidthValue, (Flowable)exp.car));
      exp=exp.cdr;
      cframe=cframe.addBinding(new Binding(MigrationSymbols.ControlHeightValue, (Flowable)exp.car));
      exp=exp.cdr;
      return cframe;
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable EvaluatePairHead(Sexp exp, Frame cframe, Environment env, Globals globals){
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.TypeAmpersand))!=null){
      return CheckPairTail(((Compound)exp).cdr, cframe, env, globals);
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable CheckPairTail(Compound exp, Frame cframe, Environment env, Globals globals){
    // Same rule as CheckTerminalForm: exactly (SizeTypeName), with no new binding.
    if(!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(SExpressionAtoms.SizeTypeName))){
      return cframe;
    }else{
      return KStream.theEmptyStream;
    }
    }
    public Flowable RunNegatedQuery(Environment env, Globals globals){
            Sexp iHeader = env.lookupVariable(MigrationSymbols.Properties).getHead();
    Flowable t=null;
        Frame headerAndBody=PairFrame.nil;
        // Starts like RunQuery, but matches through EvaluateSegment and continues with RunSetup on
        // success.
        if((t=EvaluateSegment(iHeader, headerAndBody, env, globals))!=KStream.theEmptyStream){
          env = env.adjoin((Frame)(t.getHead()));
          return RunSetup(env, globals);
        }else{
          // With no match, adjoins the head of the empty PairFrame and tests
          // ObjectTypeCompleteName against VbFormName through IsEqual.
          t=PairFrame.nil;
          env=env.adjoin(((Frame)(t.getHead())));
          // If IsEqual's first result is Globals.FALSE, the answer is TRUE. Otherwise
          // SaveContextId is applied to (MeName, ObjectTypeCompleteName, IntegerAtom0) and its
          // result is returned.
          return (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.VbFormName.crossCons(Compound.nil)),null,globals).getHead()==Globals.FALSE)?Globals.TRUE:env.lookupVariable(MigrationSymbols.SaveContextId).apply(SExpressionAtoms.MeName.crossCons(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.IntegerAtom0.crossCons(Compound.nil))),null, globals);
    }
    }
  }
}
