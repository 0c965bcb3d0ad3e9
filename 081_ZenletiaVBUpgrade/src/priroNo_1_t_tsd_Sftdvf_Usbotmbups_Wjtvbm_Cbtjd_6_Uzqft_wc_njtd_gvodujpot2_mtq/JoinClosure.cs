/*
 * Implements a compiled closure whose `apply` method runs one of four clauses chosen by
 * `closureid`. Each clause first matches the argument list into a frame of bindings and then
 * evaluates a body in the closure environment extended by that frame. Matching gives
 * `KStream.theEmptyStream` on failure and a `Frame` on success. When `exp` is `Callxoperator`, the
 * body is deferred through `flatmap` with a `GenericInternalFunction`, whose label routes back
 * into `call`. Clause 3 filters a type name through the `StringP` relation and maps it to an atom
 * function or a type-map lookup. Clauses 1 and 0 bind a separator and a character segment for
 * `StringSplit2`, and clause 2 returns the empty list.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq {
    [Serializable()]
    public class JoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Match step of clause 3. It succeeds only for a list of exactly one argument, binds that
        /// argument to `TypeName`, then filters the frame through the `StringP` relation. Zero
        /// arguments, or two or more, yield the empty stream, which `apply` treats as no match.
        /// </summary>
        public Flowable Solve(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
        // `m_frame` starts as the empty `PairFrame`, so `TypeName` is the only binding this
        // clause's match adds.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame m_frame = PairFrame.nil;if (exp != Compound.nil && exp.cdr == Compound.nil){
        return  ContinueWithMatch(AddInputBinding(exp.car, m_frame, env, globals), env, globals);}
        else {
        return KStream.theEmptyStream;}}
        
        
        /// <summary>
        /// Runs the `StringP` test in the environment extended by the match frame and keeps the
        /// frame only if the test holds. A single test result is compared to `Globals.FALSE`
        /// directly. A result stream with several elements is flatmapped with label 3, so each
        /// non-FALSE element yields the frame again and each FALSE element contributes nothing.
        /// </summary>
        public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals){
        Flowable succeed1 = null; if (matchresult != KStream.theEmptyStream){
        succeed1 = InvokeRelation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals); if (succeed1 != KStream.theEmptyStream){
        if (succeed1.isSingletonStream()){
        if (succeed1 != Globals.FALSE){
        return  matchresult;}
        else {
        return  KStream.theEmptyStream;}}
        else {
        // `state[0]` holds the match frame, so label 3 in `call` can return it for every non-FALSE
        // test element.
        return  succeed1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { matchresult }));}}
        else {
        return  KStream.theEmptyStream;}}
        else {
        return  KStream.theEmptyStream;}}
        
        
        /// <summary>
        /// Calls whatever `StringP` is bound to in `env` with the one-element list (`TypeName`).
        /// `TypeName` must already be bound, which the caller ensures by adjoining the match frame
        /// first.
        /// </summary>
        public Flowable InvokeRelation(Environment env, Globals globals){
        return  env.lookupVariable(LispSymbols.StringP).apply(env.lookupVariable(LispSymbols.TypeName).crossCons(Compound.nil), null, globals);}
        
        
        /// <summary>
        /// Cannot fail: it returns the frame from `addBinding` with `TypeName` bound to `exp`, so
        /// the empty-stream check at the start of `ContinueWithMatch` passes for it.
        /// </summary>
        public Flowable AddInputBinding(Sexp exp, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(LispSymbols.TypeName, exp));
        return  cframe;}
        
        
        /// <summary>
        /// Body of clause 3. `env` must already hold the `TypeName` binding made by `Solve`.
        /// </summary>
        public Flowable SolveWithEnvironment(Environment env, Globals globals){
        return  DispatchKeyword(env, globals);}
        
        
        /// <summary>
        /// Compares the head of the `TypeName` value against ten type-name constants in a fixed
        /// order using `equalp`, and on the first hit calls the matching atom function with no
        /// arguments. For example, a head equal to `ConversionConstants.LongTypeName` fails the
        /// first three tests and calls `LongAtom`. A head matching none of them reaches
        /// `BindSingleValue`, which binds `S` to it and calls `TypeAtom` on the result of
        /// `ExpandTemplate`.
        /// </summary>
        public Flowable DispatchKeyword(Environment env, Globals globals){
        // Each keyword matcher returns `m_frame` unchanged on success, so adjoining it adds no
        // bindings; only the choice of branch matters.
        Sexp lrhpat = env.lookupVariable(LispSymbols.TypeName).getHead();Flowable or_match7 = null;Frame m_frame = PairFrame.nil; if ((or_match7 =MatchKeyword1(lrhpat,m_frame, env, globals)) != KStream.theEmptyStream){
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)or_match7.getHead());
        return  env.lookupVariable(LispSymbols.ByteAtom).apply(Compound.nil, null, globals);}
        else if ((or_match7 =MatchKeyword2(lrhpat,m_frame, env, globals)) != KStream.theEmptyStream){
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)or_match7.getHead());
        return  env.lookupVariable(LispSymbols.BooleanAtom).apply(Compound.nil, null, globals);}
        else if ((or_match7 =MatchKeyword3(lrhpat,m_frame, env, globals)) != KStream.theEmptyStream){
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)or_match7.getHead());
        return  env.lookupVariable(LispSymbols.IntegerAtom).apply(Compound.nil, null, globals);}
        else if ((or_match7 =MatchKeyword4(lrhpat,m_frame, env, globals)) != KStream.theEmptyStream){
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)or_match7.getHead());
        return  env.lookupVariable(LispSymbols.LongAtom).apply(Compound.nil, null, globals);}
        else if ((or_match7 =MatchKeyword5(lrhpat,m_frame, env, globals)) != KStream.theEmptyStream){
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)or_match7.getHead());
        return  env.lookupVariable(LispSymbols.CurrencyAtom).apply(Compound.nil, null, globals);}
        else if ((or_match7 =MatchKeyword6(lrhpat,m_frame, env, globals)) != KStream.theEmptyStream){
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)or_match7.getHead());
        return  env.lookupVariable(LispSymbols.SingleAtom).apply(Compound.nil, null, globals);}
        else if ((or_match7 =MatchKeyword7(lrhpat,m_frame, env, globals)) != KStream.theEmptyStream){
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)or_match7.getHead());
        return  env.lookupVariable(LispSymbols.DoubleAtom).apply(Compound.nil, null, globals);}
        else if ((or_match7 =MatchKeyword8(lrhpat,m_frame, env, globals)) != KStream.theEmptyStream){
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)or_match7.getHead());
        return  env.lookupVariable(LispSymbols.DateAtom).apply(Compound.nil, null, globals);}
        else if ((or_match7 =MatchKeyword9(lrhpat,m_frame, env, globals)) != KStream.theEmptyStream){
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)or_match7.getHead());
        return  env.lookupVariable(LispSymbols.StringAtom).apply(Compound.nil, null, globals);}
        else if ((or_match7 =MatchKeyword10(lrhpat,m_frame, env, globals)) != KStream.theEmptyStream){
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)or_match7.getHead());
        return  env.lookupVariable(LispSymbols.ObjectAtom).apply(Compound.nil, null, globals);}
        else if ((or_match7 =BindSingleValue(lrhpat,m_frame, env, globals)) != KStream.theEmptyStream){
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)or_match7.getHead());
        return  env.lookupVariable(LispSymbols.TypeAtom).apply(ExpandTemplate(env, globals).crossCons(Compound.nil), null, globals);}
        else {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(ConversionConstants.MatchCaseText);}}
        
        
        /// <summary>
        /// Fetches type maps for the `TypeName` value through `GetTypeMapsAllSources`, calls the
        /// returned function with a one-element list holding nil, and inspects the head of what it
        /// yields. If that head has the `Constructor` functor with a single string argument, the
        /// string's characters are bound to `S` and passed to `StringSym`. Otherwise the `TypeName`
        /// value is returned as it is.
        /// </summary>
        public Flowable ExpandTemplate(Environment env, Globals globals){
        Flowable typeMaps = env.lookupVariable(LispSymbols.GetTypeMapsAllSources).apply(env.lookupVariable(LispSymbols.TypeName).crossCons(Compound.nil), null, globals);
        // The argument list (nil) is built on first use and stored in
        // `ConversionConstants.CachedCompound2`, so later calls reuse that object instead of
        // allocating a new one.
        Compound noArgs = ConversionConstants.CachedCompound2;
        if (noArgs == null){
        noArgs = new Compound(Compound.nil, Compound.nil);
        ConversionConstants.CachedCompound2 = noArgs;}
        // Only the first element of the type-map result is inspected. `m_frame` starts empty, so a
        // successful `MatchHead` frame holds only the new `S` binding.
        Sexp sf12 = typeMaps.apply(noArgs, null, globals).getHead();Flowable or_match3 = null;Frame m_frame = PairFrame.nil; if ((or_match3 = MatchHead(sf12,m_frame, env, globals)) != KStream.theEmptyStream){
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)or_match3.getHead());
        return  env.lookupVariable(LispSymbols.StringSym).apply(env.lookupVariable(LispSymbols.S).crossAppend(Compound.nil), null, globals);}
        else {
        // Fallback when the type-map head is not a `Constructor` with one string: the result is
        // the `TypeName` value read from `env`, not a `StringSym` call.
        or_match3 = PairFrame.nil;
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)or_match3.getHead()); return env.lookupVariable(LispSymbols.TypeName);}}
        
        
        /// <summary>
        /// `WfeHelper` checks that `exp` has the `Constructor` functor; a null result means no
        /// match. Otherwise the checked expression is cast to `Compound`, and its cdr, the argument
        /// list, goes on to `MatchSingleElement`.
        /// </summary>
        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals){
        if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, LispSymbols.Constructor) ) != null){
        return MatchSingleElement(((Compound)exp).cdr, cframe, env, globals);}
        return  KStream.theEmptyStream;}
        
        
        /// <summary>
        /// Requires a list of exactly one element; an empty list or a longer one fails.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals){
        if (exp != Compound.nil && exp.cdr == Compound.nil){
        return  MatchStringAtom(exp.car, cframe, env, globals);}
        else {
        return KStream.theEmptyStream;}}
        
        
        /// <summary>
        /// Only a `StringAtom` passes, and its characters, as the list from `toCharList`, are what
        /// get bound to `S`.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals){
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom){
        return  MatchCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);}
        else {
        return KStream.theEmptyStream;}}
        
        
        public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals){
        return  BindCharSegment(exp, exp, cframe, env, globals);}
        
        
        /// <summary>
        /// Binds `S` to a `SegmentAtom` spanning the whole char list `exp` with an empty tail;
        /// always succeeds.
        /// </summary>
        public Flowable BindCharSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(LispSymbols.S, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
        return  cframe;}
        
        
        /// <summary>
        /// Binds `S` to the raw head expression and never fails, which is why it ends the
        /// `DispatchKeyword` chain.
        /// </summary>
        public Flowable BindSingleValue(Sexp expr, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(LispSymbols.S, expr));
        return  cframe;}
        
        
        /// <summary>
        /// Each `MatchKeywordN` has this shape: it fails with the empty stream unless `expr` is
        /// `equalp` to one `ConversionConstants` type name, and on success it returns `cframe`
        /// untouched.
        /// </summary>
        public Flowable MatchKeyword10(Sexp expr, Frame cframe, Environment env, Globals globals){
        if (! expr.equalp(ConversionConstants.ObjectTypeName)){
        return  KStream.theEmptyStream;}
        return  cframe;}
        
        
        public Flowable MatchKeyword9(Sexp expr, Frame cframe, Environment env, Globals globals){
        if (! expr.equalp(ConversionConstants.StringTypeName)){
        return  KStream.theEmptyStream;}
        return  cframe;}
        
        
        public Flowable MatchKeyword8(Sexp expr, Frame cframe, Environment env, Globals globals){
        if (! expr.equalp(ConversionConstants.DateTypeName)){
        return  KStream.theEmptyStream;}
        return  cframe;}
        
        
        public Flowable MatchKeyword7(Sexp expr, Frame cframe, Environment env, Globals globals){
        if (! expr.equalp(ConversionConstants.DoubleTypeName)){
        return  KStream.theEmptyStream;}
        return  cframe;}
        
        
        public Flowable MatchKeyword6(Sexp expr, Frame cframe, Environment env, Globals globals){
        if (! expr.equalp(ConversionConstants.SingleTypeName)){
        return  KStream.theEmptyStream;}
        return  cframe;}
        
        
        public Flowable MatchKeyword5(Sexp expr, Frame cframe, Environment env, Globals globals){
        if (! expr.equalp(ConversionConstants.CurrencyTypeName)){
        return  KStream.theEmptyStream;}
        return  cframe;}
        
        
        public Flowable MatchKeyword4(Sexp expr, Frame cframe, Environment env, Globals globals){
        if (! expr.equalp(ConversionConstants.LongTypeName)){
        return  KStream.theEmptyStream;}
        return  cframe;}
        
        
        public Flowable MatchKeyword3(Sexp expr, Frame cframe, Environment env, Globals globals){
        if (! expr.equalp(ConversionConstants.IntegerTypeName)){
        return  KStream.theEmptyStream;}
        return  cframe;}
        
        
        public Flowable MatchKeyword2(Sexp expr, Frame cframe, Environment env, Globals globals){
        if (! expr.equalp(ConversionConstants.BooleanTypeName)){
        return  KStream.theEmptyStream;}
        return  cframe;}
        
        
        /// <summary>
        /// `MatchKeyword1` is tried first by `DispatchKeyword`, so a head `equalp` to more than one
        /// constant takes the lowest-numbered branch.
        /// </summary>
        public Flowable MatchKeyword1(Sexp expr, Frame cframe, Environment env, Globals globals){
        if (! expr.equalp(ConversionConstants.ByteTypeName)){
        return  KStream.theEmptyStream;}
        return  cframe;}
        
        
        /// <summary>
        /// Match step of clause 2: accepts any list of exactly one argument without binding it and
        /// returns the empty frame; an empty or longer list gives the empty stream.
        /// </summary>
        public Flowable StartMatch(Compound exp, Environment env, Globals globals){
        Zenletia.Kablok.Runtime.evaluator.environments.Frame m_frame = PairFrame.nil;if (exp != Compound.nil && exp.cdr == Compound.nil){
        return  m_frame;}
        else {
        return KStream.theEmptyStream;}}
        
        
        /// <summary>
        /// Body of clause 2: ignores `env` and returns the empty list `Compound.nil`.
        /// </summary>
        public Flowable EmptyList(Environment env, Globals globals){
        return  Compound.nil;}
        
        
        /// <summary>
        /// Match step of clause 1, in two stages. The first argument must be a one-character string
        /// and is bound to `Separator`. The remaining arguments are then matched through `flatmap`
        /// with label 1, which calls `MatchFirstItem` with that frame. For example, ("," "abc")
        /// binds `Separator` to the comma character and `Chars` to a segment of a, b, c, while
        /// ("ab" "abc") fails at the first stage.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Environment env, Globals globals){
        Zenletia.Kablok.Runtime.evaluator.environments.Frame m_frame = PairFrame.nil;if (exp != Compound.nil){
        return  MatchSequenceItem(exp.car,m_frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));}
        else {
        return KStream.theEmptyStream;}}
        
        
        /// <summary>
        /// Second stage of clause 1: exactly one argument may remain, so a call with one argument,
        /// or with three or more, fails here.
        /// </summary>
        public Flowable MatchFirstItem(Compound exp, Frame cframe, Environment env, Globals globals){
        if (exp != Compound.nil && exp.cdr == Compound.nil){
        return  MatchAtomItem(exp.car, cframe, env, globals);}
        else {
        return KStream.theEmptyStream;}}
        
        
        /// <summary>
        /// A non-string second argument fails; a string's char list is bound to `Chars` as a
        /// segment.
        /// </summary>
        public Flowable MatchAtomItem(Sexp exp, Frame cframe, Environment env, Globals globals){
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom){
        return  MatchCompoundItem(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);}
        else {
        return KStream.theEmptyStream;}}
        
        
        public Flowable MatchCompoundItem(Compound exp, Frame cframe, Environment env, Globals globals){
        return  BindSegmentVariable(exp, exp, cframe, env, globals);}
        
        
        /// <summary>
        /// Binds `Chars` to a `SegmentAtom` over the whole char list with an empty tail; always
        /// succeeds.
        /// </summary>
        public Flowable BindSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(LispSymbols.Chars, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
        return  cframe;}
        
        
        /// <summary>
        /// The first argument must be a `StringAtom`; its char list goes to `BindSingleVariable`
        /// for the length check.
        /// </summary>
        public Flowable MatchSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals){
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom){
        return  BindSingleVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);}
        else {
        return KStream.theEmptyStream;}}
        
        
        /// <summary>
        /// Accepts a char list of length exactly one and binds `Separator` to that single
        /// character; the empty string and longer strings both fail.
        /// </summary>
        public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals){
        if (exp != Compound.nil && exp.cdr == Compound.nil){
        cframe = cframe.addBinding(new Binding(LispSymbols.Separator, exp.car));
        return  cframe;}
        else {
        return KStream.theEmptyStream;}}
        
        
        /// <summary>
        /// Body of clause 1: calls `StringSplit2` with the list (`Separator` `Chars`), both read
        /// from the environment extended by the match frame.
        /// </summary>
        public Flowable ApplyJoin(Environment env, Globals globals){
        return  env.lookupVariable(LispSymbols.StringSplit2).apply(env.lookupVariable(LispSymbols.Separator).crossCons(env.lookupVariable(LispSymbols.Chars).crossCons(Compound.nil)), null, globals);}
        
        
        /// <summary>
        /// Match step of clause 0. It binds the first argument to `Separator` whatever its type,
        /// then requires exactly one more argument: a `SegmentAtom` whose first element equals that
        /// separator. An empty argument list fails before any binding is made.
        /// </summary>
        public Flowable MatchPairHead(Compound exp, Environment env, Globals globals){
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;if (exp != Compound.nil){
        // The binding is made before the length check below; if that check fails, this frame is
        // dropped along with the match.
        cframe = cframe.addBinding(new Binding(LispSymbols.Separator, exp.car));exp = exp.cdr;}
        else {
        return KStream.theEmptyStream;}
        if (exp != Compound.nil && exp.cdr == Compound.nil){
        return  MatchSegmentHead(exp.car, cframe, env, globals);}
        else {
        return KStream.theEmptyStream;}}
        
        
        /// <summary>
        /// The second argument must be a `SegmentAtom`; its `segmentValue` list is checked in
        /// `MatchSegmentTail`.
        /// </summary>
        public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals){
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
        return  MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);}
        else {
        return KStream.theEmptyStream;}}
        
        
        /// <summary>
        /// Drops the leading element only when it is `equalp` to the `Separator` bound in `cframe`,
        /// then binds the remainder to `Rest`. For example, with `Separator` c and segment c x y,
        /// `Rest` becomes the segment x y; a segment x c fails, and so does an empty one.
        /// </summary>
        public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals){
        if (exp != Compound.nil && cframe.getBinding(LispSymbols.Separator).firstValue().equalp(exp.car)){
        exp = exp.cdr;}
        else {
        return KStream.theEmptyStream;}
        return  BindRemainder(exp, exp, cframe, env, globals);}
        
        
        /// <summary>
        /// Binds `Rest` to a `SegmentAtom` over `exp` with an empty tail; always succeeds, even
        /// when `exp` is empty.
        /// </summary>
        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(LispSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
        return  cframe;}
        
        
        /// <summary>
        /// Body of clause 0: calls `StringSplit2` with (`Separator` `Rest`), places
        /// `ConversionConstants.EmptyText` in front of its results using `crossAppend` and
        /// `crossCons`, and passes that list to the function bound to `Segment`.
        /// </summary>
        public Flowable BuildResult(Environment env, Globals globals){
        return  env.lookupVariable(LispSymbols.Segment).apply(((Sexp)ConversionConstants.EmptyText).crossCons(env.lookupVariable(LispSymbols.StringSplit2).apply(env.lookupVariable(LispSymbols.Separator).crossCons(env.lookupVariable(LispSymbols.Rest).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);}
		
        /// <summary>
        /// Continuation entry for `GenericInternalFunction`: `label` picks the step, and `state`
        /// carries the values captured when the continuation was built. Labels 4, 2 and 0 adjoin
        /// the frame at the head of `arg` and run the body of clause 3, 1 or 0. Label 3 keeps the
        /// frame in `state[0]` when `arg` is not FALSE, and label 1 continues clause 1's match with
        /// `arg` as the frame built so far.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Sexp arg){
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
switch (label){
      // The extended environment passes through the shared field `InternalFunction.addjoinresult`
      // and is read back at once as the body's environment; labels 2 and 0 do the same.
      case 4: InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());result = SolveWithEnvironment(InternalFunction.addjoinresult,(Globals)state[0]);break;
      // For label 3, a FALSE element returns the empty stream directly instead of leaving the
      // switch with a result.
      case 3: if (arg != Globals.FALSE)
{result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];}
 else {
 return  KStream.theEmptyStream;}
;break;
      case 2: InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());result = ApplyJoin(InternalFunction.addjoinresult,(Globals)state[0]);break;
      // Label 1 casts `arg` itself to `Frame`, unlike labels 4, 2 and 0, which adjoin its head.
      case 1: result = MatchFirstItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Environment)state[1],(Globals)state[2]);break;
      case 0: InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = BuildResult(InternalFunction.addjoinresult,(Globals)state[0]);break;
}
return result;}
		  /// <summary>
		  /// Chooses which of the four clauses, 0 to 3, `apply` runs. It is set by the constructor
		  /// and carried over by `getcopy`.
		  /// </summary>
		  public int closureid=0;
		    /// <summary>
		    /// The `globals` argument is not stored; only `cid` and the environment handed to
		    /// `ClosureAtom` are kept.
		    /// </summary>
		    public JoinClosure(int cid, Environment env, Globals globals) : base(env) {
		      closureid = cid;
		    }
		    
		    /// <summary>
		    /// Runs the clause chosen by `closureid`: match `args`, and if a frame results,
		    /// evaluate the body in `env` extended with it. When `exp` is
		    /// `LispSymbols.Callxoperator`, the body is deferred through `flatmap` so each frame in
		    /// the match stream is processed. Otherwise only the head frame is used, and clause 2
		    /// always takes that path.
		    /// </summary>
		    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		      Flowable ret=null;
		      Flowable result = null;
		      switch (closureid) {
		      
			case 3: {
			result = Solve(args,env,globals);
		        if (result != KStream.theEmptyStream) {
		          // Direct call: the body runs once, in `env` extended with the first frame of the
		          // match result.
		          if (exp != LispSymbols.Callxoperator) {
		            ret = SolveWithEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()),globals);
		          } else {
		            ret = result.flatmap(new GenericInternalFunction(this,4,new object[] { globals }));
		          }
		          
		        }
		        break;
		      }
		      
			case 2: {
			result = StartMatch(args,env,globals);
		        if (result != KStream.theEmptyStream) {
		          
		            ret = EmptyList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()),globals);
		          
		        }
		        break;
		      }
		      
			case 1: {
			result = MatchSequence(args,env,globals);
		        if (result != KStream.theEmptyStream) {
		          if (exp != LispSymbols.Callxoperator) {
		            ret = ApplyJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()),globals);
		          } else {
		            ret = result.flatmap(new GenericInternalFunction(this,2,new object[] { globals }));
		          }
		          
		        }
		        break;
		      }
		      
			case 0: {
			result = MatchPairHead(args,env,globals);
		        if (result != KStream.theEmptyStream) {
		          if (exp != LispSymbols.Callxoperator) {
		            ret = BuildResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()),globals);
		          } else {
		            ret = result.flatmap(new GenericInternalFunction(this,0,new object[] { globals }));
		          }
		          
		        }
		        break;
		      }
		      }
		      // Reached when the clause's match gave the empty stream, including a failed
		      // `StringP` test in clause 3. A `Callxoperator` call yields the empty stream, a
		      // symbol in `exp` is returned unchanged, and any other `exp` raises
		      // `OutOfTheLanguageException` carrying it.
		      if (result == KStream.theEmptyStream) {
			if (exp == LispSymbols.Callxoperator) {
			  ret = KStream.theEmptyStream;
			} else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
			  ret = exp;
			} else {
		          throw new OutOfTheLanguageException(exp);
			}
		      }
		      return ret;
		     }
		    /// <summary>
		    /// Rebinds the same clause to another environment; `globals` is passed as null, which
		    /// the constructor ignores.
		    /// </summary>
		    public override ClosureAtom getcopy(Environment env){	
		      return new JoinClosure(closureid,env,null);
		    }
   }
}
