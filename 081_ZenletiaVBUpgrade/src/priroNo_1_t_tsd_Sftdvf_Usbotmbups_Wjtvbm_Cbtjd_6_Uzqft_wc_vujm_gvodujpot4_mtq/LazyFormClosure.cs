/*
 * Implements four one-argument closures, chosen by closureid, which apply dispatches to. One
 * returns FALSE. One tests a value bound to the Pme symbol against property, method and event
 * signatures. One binds Count to the characters before a trailing SuffixCharacter and passes them
 * to CalcHexDec. One checks a string argument with IsString and returns the IntegerAtom that
 * HexadecimalToDecimal gives for it. Each case first binds the argument into a Frame, and an empty
 * stream from that step makes apply fall back on its exp value. Suspended steps are
 * GenericInternalFunction or GenericPromise objects carrying a label and a state array; call
 * switches on the label to resume the right method.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
    /// <summary>
    /// Serializable closure whose behaviour is fixed by closureid; apply and call both read the
    /// inherited env captured at construction.
    /// </summary>
    [Serializable]
    public class LazyFormClosure : ClosureAtom
    {
      /// <summary>
      /// Accepts exactly one argument, since the test is true only when exp is non-empty and its
      /// tail is nil. On success it returns an empty frame because closure 3 binds nothing; zero
      /// arguments or two or more give the empty stream.
      /// </summary>
      public Flowable BindFirstArgument( Compound exp,  Environment env,  Globals globals) {
        Frame frame = PairFrame.nil;
        if(!((object)exp == (object)Compound.nil?true:!((object)exp.cdr == (object)Compound.nil))) {
          return frame;
        } else {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Result of closure 3: FALSE whatever the argument was; env and globals are not used.
      /// </summary>
      public Flowable ReturnFalse( Environment env,  Globals globals) {
        return Globals.FALSE;
      }
      /// <summary>
      /// Same one-argument check as BindFirstArgument, but binds the Pme symbol to that argument so
      /// the signature tests can look it up. Example: args (x) gives a frame with Pme = x, while
      /// args (x y) gives the empty stream.
      /// </summary>
      public Flowable BindPredicateArgument( Compound exp,  Environment env,  Globals globals) {
        Frame iand = PairFrame.nil;
        if(!((object)exp == (object)Compound.nil?true:!((object)exp.cdr == (object)Compound.nil))) {
          iand = iand.addBinding(new Binding(SymbolRegistry.PmeSymbol, exp.car));
          return iand;
        } else {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Result of closure 2: a short-circuit OR over three negated tests. The property test runs
      /// first. If its negation is TRUE, label 12 returns it at once; otherwise the method test and
      /// then the event test run through labels 8/7, 9 and 5/4/6.
      /// </summary>
      public Flowable EvaluateNegatedTest( Environment env,  Globals globals) {
        // Label 11 ORs the property test with the renames check. The head is then negated (any
        // value other than FALSE becomes FALSE, and FALSE becomes TRUE) before label 12 takes
        // over.
        return ((object)EvaluateTestCondition(env, globals).flatmap(new GenericInternalFunction(this, 11, new Object[]{env, globals})).getHead() != (object)Globals.FALSE?Globals.FALSE:Globals.TRUE).flatmap(new GenericInternalFunction(this, 12, new Object[]{env, globals}));
      }
      public Flowable EvaluateTestCondition( Environment env,  Globals globals) {
        // Builds the property signature by applying the PmeSignature value to arguments made from
        // PropertyKeyword, the bound Pme value and the result of calling segment with no
        // arguments; only the head of the result is kept.
        Sexp pattern = env.lookupVariable(SymbolRegistry.PmeSignatureSymbol).apply(UpgradeAtomTable.PropertyKeyword.crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolRegistry.PmeSymbol).crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
        Flowable match;
        Frame iand = PairFrame.nil;
        // Matching starts from an empty frame. An empty stream means the signature is not headed
        // by the PmeSignature symbol or does not have exactly five fields.
        if(!((object)(match = MatchPatternFrame(pattern, iand, env, globals)) == (object)KStream.theEmptyStream)) {
          env = env.adjoin((Frame)match.getHead());
          // Only the first matching frame is adjoined. The name, prefixed with UserControlPrefix,
          // goes to IsShadowableProp and the answer is inverted, so TRUE means the matched name is
          // not shadowable.
          return (object)env.lookupVariable(SymbolRegistry.IsShadowablePropSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(UpgradeAtomTable.UserControlPrefix.crossCons(env.lookupVariable(SymbolRegistry.PmeNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE?Globals.FALSE:Globals.TRUE;
        } else {
          // No match counts as FALSE, so the renames check in ReduceTrueCondition still runs.
          return Globals.FALSE;
        }
      }
      /// <summary>
      /// A null from wfeFunctorCheckExpression means exp is not headed by the PmeSignature symbol;
      /// otherwise the fields after the functor go to CollectWhenClauses.
      /// </summary>
      public Flowable MatchPatternFrame( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
        if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PmeSignatureSymbol)) == null)) {
          return CollectWhenClauses(((Compound)exp).cdr, cframe, env, globals);
        } else {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Binds the five signature fields by position: class, access type, name, return type and
      /// argument types. Example: (C A N R T) binds PmeClass=C, AccessType=A, PmeName=N,
      /// ReturnType=R and ArgTypes=T; a list of four or six items gives the empty stream.
      /// </summary>
      public Flowable CollectWhenClauses( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
        if(exp.Length() == 5) {
          cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeClassSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolRegistry.AccessTypeSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeNameSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolRegistry.ReturnTypeSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgTypesSymbol, exp.car));
          return cframe;
        } else {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Label 11 ORs the property test with a renames check. A non-FALSE test result passes
      /// through unchanged; FALSE triggers the second test.
      /// </summary>
      public Flowable ReduceTrueCondition( Sexp arg,  Environment env,  Globals globals) {
        // Only constant results can be combined, so a symbolic value means the condition was not
        // decided and raises UnknownErrorException.
        if(!(!arg.symbolicP())) {
          throw new UnknownErrorException("Condition not reducible to constant");
        }
        if((object)arg == (object)Globals.FALSE) {
          // Asks GetConflictResolutionScheme about the property signature and compares its answer
          // with RenamesKeyword through IsEqual; label 10 then checks that answer.
          return env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(UpgradeAtomTable.RenamesKeyword.crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionSchemeSymbol).apply(env.lookupVariable(SymbolRegistry.PmeSignatureSymbol).apply(UpgradeAtomTable.PropertyKeyword.crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolRegistry.PmeSymbol).crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 10, new Object[]{env, globals}));
        } else {
          return arg;
        }
      }
      /// <summary>
      /// Label 10 passes the IsEqual result through after rejecting symbolic values: FALSE stays
      /// FALSE and any other constant is returned as is.
      /// </summary>
      public Flowable ReduceFalseCondition( Sexp arg,  Environment env,  Globals globals) {
        if(!(!arg.symbolicP())) {
          throw new UnknownErrorException("Condition not reducible to constant");
        }
        if((object)arg == (object)Globals.FALSE) {
          return Globals.FALSE;
        } else {
          return arg;
        }
      }
      /// <summary>
      /// Label 12: if the negated property result is not FALSE, it is the final answer. Otherwise
      /// the method signature is tested the same way (label 8 runs the renames OR), the head is
      /// negated, and label 9 decides whether to go on to events.
      /// </summary>
      public Flowable ReduceIfFalse( Sexp arg,  Environment env,  Globals globals) {
        if(!(!arg.symbolicP())) {
          throw new UnknownErrorException("Condition not reducible to constant");
        }
        if((object)arg == (object)Globals.FALSE) {
          return ((object)EvaluateFalseTest(env, globals).flatmap(new GenericInternalFunction(this, 8, new Object[]{env, globals})).getHead() != (object)Globals.FALSE?Globals.FALSE:Globals.TRUE).flatmap(new GenericInternalFunction(this, 9, new Object[]{env, globals}));
        } else {
          return arg;
        }
      }
      /// <summary>
      /// Method counterpart of EvaluateTestCondition, with identical steps, except that the
      /// signature is built with MethodKeyword and matched through MatchFalseFrame.
      /// </summary>
      public Flowable EvaluateFalseTest( Environment env,  Globals globals) {
        Sexp pattern = env.lookupVariable(SymbolRegistry.PmeSignatureSymbol).apply(UpgradeAtomTable.MethodKeyword.crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolRegistry.PmeSymbol).crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
        Flowable match;
        Frame iand = PairFrame.nil;
        if(!((object)(match = MatchFalseFrame(pattern, iand, env, globals)) == (object)KStream.theEmptyStream)) {
          env = env.adjoin((Frame)match.getHead());
          return (object)env.lookupVariable(SymbolRegistry.IsShadowablePropSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(UpgradeAtomTable.UserControlPrefix.crossCons(env.lookupVariable(SymbolRegistry.PmeNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE?Globals.FALSE:Globals.TRUE;
        } else {
          return Globals.FALSE;
        }
      }
      /// <summary>
      /// Same functor check as MatchPatternFrame, feeding CollectFiveArgs.
      /// </summary>
      public Flowable MatchFalseFrame( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
        if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PmeSignatureSymbol)) == null)) {
          return CollectFiveArgs(((Compound)exp).cdr, cframe, env, globals);
        } else {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Binds the same five fields in the same order as CollectWhenClauses; any other length gives
      /// the empty stream.
      /// </summary>
      public Flowable CollectFiveArgs( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
        if(exp.Length() == 5) {
          cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeClassSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolRegistry.AccessTypeSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeNameSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolRegistry.ReturnTypeSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgTypesSymbol, exp.car));
          return cframe;
        } else {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Label 8 ORs the method test with a renames check on the method signature, continuing at
      /// label 7 when the test was FALSE.
      /// </summary>
      public Flowable ReduceGuardedTrue( Sexp arg,  Environment env,  Globals globals) {
        if(!(!arg.symbolicP())) {
          throw new UnknownErrorException("Condition not reducible to constant");
        }
        if((object)arg == (object)Globals.FALSE) {
          return env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(UpgradeAtomTable.RenamesKeyword.crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionSchemeSymbol).apply(env.lookupVariable(SymbolRegistry.PmeSignatureSymbol).apply(UpgradeAtomTable.MethodKeyword.crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolRegistry.PmeSymbol).crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 7, new Object[]{env, globals}));
        } else {
          return arg;
        }
      }
      /// <summary>
      /// Label 7 returns the method renames result after the symbolic-value check.
      /// </summary>
      public Flowable ReduceGuardedFalse( Sexp arg,  Environment env,  Globals globals) {
        if(!(!arg.symbolicP())) {
          throw new UnknownErrorException("Condition not reducible to constant");
        }
        if((object)arg == (object)Globals.FALSE) {
          return Globals.FALSE;
        } else {
          return arg;
        }
      }
      /// <summary>
      /// Label 9: a non-FALSE negated method result ends the chain. On FALSE the event signature is
      /// tested, the head is negated and the result goes to label 6.
      /// </summary>
      public Flowable ReduceAltTrue( Sexp arg,  Environment env,  Globals globals) {
        if(!(!arg.symbolicP())) {
          throw new UnknownErrorException("Condition not reducible to constant");
        }
        if((object)arg == (object)Globals.FALSE) {
          return ((object)EvaluateAltTest(env, globals).flatmap(new GenericInternalFunction(this, 5, new Object[]{env, globals})).getHead() != (object)Globals.FALSE?Globals.FALSE:Globals.TRUE).flatmap(new GenericInternalFunction(this, 6, new Object[]{env, globals}));
        } else {
          return arg;
        }
      }
      /// <summary>
      /// Event counterpart of EvaluateTestCondition, which builds the signature with EventKeyword
      /// and matches it through MatchAltFrame.
      /// </summary>
      public Flowable EvaluateAltTest( Environment env,  Globals globals) {
        Sexp pattern = env.lookupVariable(SymbolRegistry.PmeSignatureSymbol).apply(UpgradeAtomTable.EventKeyword.crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolRegistry.PmeSymbol).crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
        Flowable match;
        Frame iand = PairFrame.nil;
        if(!((object)(match = MatchAltFrame(pattern, iand, env, globals)) == (object)KStream.theEmptyStream)) {
          env = env.adjoin((Frame)match.getHead());
          return (object)env.lookupVariable(SymbolRegistry.IsShadowablePropSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(UpgradeAtomTable.UserControlPrefix.crossCons(env.lookupVariable(SymbolRegistry.PmeNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE?Globals.FALSE:Globals.TRUE;
        } else {
          return Globals.FALSE;
        }
      }
      /// <summary>
      /// Same functor check as MatchPatternFrame, feeding CollectAltClauses.
      /// </summary>
      public Flowable MatchAltFrame( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
        if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PmeSignatureSymbol)) == null)) {
          return CollectAltClauses(((Compound)exp).cdr, cframe, env, globals);
        } else {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Binds the five fields in the same order as CollectWhenClauses; any other length gives the
      /// empty stream.
      /// </summary>
      public Flowable CollectAltClauses( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
        if(exp.Length() == 5) {
          cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeClassSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolRegistry.AccessTypeSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeNameSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolRegistry.ReturnTypeSymbol, exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgTypesSymbol, exp.car));
          return cframe;
        } else {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Label 5 ORs the event test with a renames check on the event signature, continuing at
      /// label 4 when the test was FALSE.
      /// </summary>
      public Flowable ReduceOrTrue( Sexp arg,  Environment env,  Globals globals) {
        if(!(!arg.symbolicP())) {
          throw new UnknownErrorException("Condition not reducible to constant");
        }
        if((object)arg == (object)Globals.FALSE) {
          return env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(UpgradeAtomTable.RenamesKeyword.crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionSchemeSymbol).apply(env.lookupVariable(SymbolRegistry.PmeSignatureSymbol).apply(UpgradeAtomTable.EventKeyword.crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolRegistry.PmeSymbol).crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 4, new Object[]{env, globals}));
        } else {
          return arg;
        }
      }
      /// <summary>
      /// Label 4 returns the event renames result after the symbolic-value check.
      /// </summary>
      public Flowable ReduceOrFalse( Sexp arg,  Environment env,  Globals globals) {
        if(!(!arg.symbolicP())) {
          throw new UnknownErrorException("Condition not reducible to constant");
        }
        if((object)arg == (object)Globals.FALSE) {
          return Globals.FALSE;
        } else {
          return arg;
        }
      }
      /// <summary>
      /// Label 6, the last step of closure 2: the negated event result becomes the overall answer.
      /// Closure 2 therefore yields TRUE if any of the three negated tests was TRUE, and FALSE only
      /// if all three were FALSE.
      /// </summary>
      public Flowable ReduceAndFalse( Sexp arg,  Environment env,  Globals globals) {
        if(!(!arg.symbolicP())) {
          throw new UnknownErrorException("Condition not reducible to constant");
        }
        if((object)arg == (object)Globals.FALSE) {
          return Globals.FALSE;
        } else {
          return arg;
        }
      }
      /// <summary>
      /// Binder for closure 1: takes one argument, which must be a StringAtom. The match can
      /// produce several frames, each binding Count to a segment of the string's characters.
      /// </summary>
      public Flowable BindSingleArgument( Compound exp,  Environment env,  Globals globals) {
        Frame frame = PairFrame.nil;
        if(!((object)exp == (object)Compound.nil?true:!((object)exp.cdr == (object)Compound.nil))) {
          return ExtractStringAtom( exp.car, frame, env, globals);
        } else {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// A non-string argument gives the empty stream, so apply falls back on exp.
      /// </summary>
      public Flowable ExtractStringAtom( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
        if(exp is StringAtom) {
          return ListStringCharacters(((StringAtom)exp).toCharList(), cframe, env, globals);
        } else {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Starts the segment search with the segment beginning at the first character.
      /// </summary>
      public Flowable ListStringCharacters( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
        return CollectSegmentFrame(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Grows a SegmentAtom from iseg one character at a time and succeeds wherever only the
      /// suffix character remains. Example: for characters (a b c s), where s equals
      /// SuffixCharacter, the checks fail at (a b c s), (b c s) and (c s), then succeed at (s) with
      /// the segment covering a b c.
      /// </summary>
      public Flowable CollectSegmentFrame( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
        // The frame from before the Count binding is kept, so the retry promise binds a fresh
        // segment instead of adding a second Count binding.
        Frame originalcframe = cframe;
        Flowable tempresp = null;
        // The segment starts empty, with its start and end both at the current position.
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(SymbolRegistry.CountSymbol, segment));
        while(!((object)exp == (object)Compound.nil)) {
          if(!((object)(tempresp = CheckEmptyTail(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
            // The first frame is returned now. The label 2 promise resumes one character past this
            // match, and its frames are interleaved lazily with this one.
            return tempresp.interleave(new GenericPromise(this, 2, new Object[]{exp, iseg, originalcframe, env, globals}));
          }
          exp = exp.cdr;
          // The segment's end follows the scan, so on success it covers every character before
          // exp.
          segment.setEnd(exp);
        }
        // When the list runs out without a match, CheckEmptyTail on nil gives the empty stream.
        return CheckEmptyTail(exp, cframe, env, globals);
      }
      /// <summary>
      /// Succeeds only when exp is a one-element list whose item equalp SuffixCharacter; nil,
      /// longer lists and any other final character give the empty stream.
      /// </summary>
      public Flowable CheckEmptyTail( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
        if(!((object)exp == (object)Compound.nil?true:(object)exp.cdr != (object)Compound.nil || !exp.car.equalp(UpgradeAtomTable.SuffixCharacter))) {
          return cframe;
        } else {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Result of closure 1: turns the bound Count value into a string with the String function,
      /// then applies CalcHexDec to that single result.
      /// </summary>
      public Flowable ExpandSegmentFrame( Environment env,  Globals globals) {
        return env.lookupVariable(SymbolRegistry.CalcHexDecSymbol).apply(env.lookupVariable(SymbolRegistry.StringSymbol).apply(env.lookupVariable(SymbolRegistry.CountSymbol).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
      }
      /// <summary>
      /// Binder for closure 0: takes one argument, binds it to Count and then checks it in
      /// ResolveMatchResult.
      /// </summary>
      public Flowable BindFirstForm( Compound exp,  Environment env,  Globals globals) {
        Frame frame = PairFrame.nil;
        if(!((object)exp == (object)Compound.nil?true:!((object)exp.cdr == (object)Compound.nil))) {
          return ResolveMatchResult(AddSegmentBinding(exp.car, frame, env, globals), env, globals);
        } else {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Keeps a match only if IsString accepts the bound value. A multi-valued answer is filtered
      /// lazily through label 0. A single answer of FALSE drops the match, and any other single
      /// answer returns the original frame.
      /// </summary>
      public Flowable ResolveMatchResult( Flowable matchresult,  Environment env,  Globals globals) {
        if(!(matchresult == KStream.theEmptyStream)) {
          Flowable retfl;
          retfl = CrossJoinEnvironment(env.adjoin((Frame)matchresult), globals);
          if(!(retfl == KStream.theEmptyStream)) {
            if(!retfl.isSingletonStream()) {
              retfl = retfl.flatmap(new GenericInternalFunction(this, 0, new Object[]{matchresult}));
            } else {
              // For a singleton, the stream object itself is compared with Globals.FALSE.
              if(!(retfl != Globals.FALSE)) {
                retfl = KStream.theEmptyStream;
              } else {
                retfl = matchresult;
              }
            }
          } else {
            retfl = KStream.theEmptyStream;
          }
          return retfl;
        } else {
          return KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Applies IsString to a one-item list holding the Count value found in env.
      /// </summary>
      public Flowable CrossJoinEnvironment( Environment env,  Globals globals) {
        return env.lookupVariable(SymbolRegistry.IsStringSymbol).apply(env.lookupVariable(SymbolRegistry.CountSymbol).crossCons(Compound.nil), null, globals);
      }
      /// <summary>
      /// Binds Count to the whole argument without taking it apart.
      /// </summary>
      public Flowable AddSegmentBinding( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.CountSymbol, exp));
        return cframe;
      }
      /// <summary>
      /// Result of closure 0: the Count value is unwrapped as a string, passed to
      /// HexadecimalToDecimal and wrapped as an IntegerAtom after a cast to long.
      /// </summary>
      public Flowable ParseHexadecimal( Environment env,  Globals globals) {
        return new IntegerAtom((long)Utils.HexadecimalToDecimal(ImportUtils.unWrapAsString(env.lookupVariable(SymbolRegistry.CountSymbol))));
      }
      /// <summary>
      /// Resumes a suspended step. label selects the method, state holds the values captured when
      /// the continuation was made, and arg is the value it is applied to. Labels 4 to 12 carry env
      /// and globals, 0 carries the match frame, 1 and 3 carry only globals, and 2 carries the five
      /// CollectSegmentFrame arguments.
      /// </summary>
      public override Flowable call(int label, Object[] state, Sexp arg) {
        Flowable returnexp = null;
        switch(label) {
        case 12:
          returnexp = ReduceIfFalse(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 11:
          returnexp = ReduceTrueCondition(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 10:
          returnexp = ReduceFalseCondition(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 9:
          returnexp = ReduceAltTrue(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 8:
          returnexp = ReduceGuardedTrue(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 7:
          returnexp = ReduceGuardedFalse(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 6:
          returnexp = ReduceAndFalse(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 5:
          returnexp = ReduceOrTrue(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 4:
          returnexp = ReduceOrFalse(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 3:
          // Labels 3 and 1 adjoin the frame in arg to the closure's own env. The result goes into
          // InternalFunction.addjoinresult, a static field shared by all instances, before it is
          // used.
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          returnexp = ExpandSegmentFrame(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
        case 2:
          // Label 2 retries the segment search one character past the position saved in state[0],
          // using the frame from before the Count binding.
          returnexp = CollectSegmentFrame(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 1:
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          returnexp = ParseHexadecimal(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
        case 0:
          // Label 0 filters IsString answers: a non-FALSE value yields the saved match frame, and
          // FALSE yields the empty stream.
          if(!((object)arg == (object)Globals.FALSE)) { returnexp = (Flowable)state[0]; }
          else {
            return KStream.theEmptyStream;
          }
          break;
        }
        return returnexp;
      }
      /// <summary>
      /// Selects which of the four closures apply runs; the constructor sets it.
      /// </summary>
      public int closureid = 0;
      /// <summary>
      /// The globals parameter is not stored; only env is passed to the base class.
      /// </summary>
      public LazyFormClosure(int cid,  Environment env,  Globals globals):base(env)  {
        closureid = cid;
      }
      /// <summary>
      /// Binds args for the selected closure and, when that works, computes its result in the
      /// adjoined environment. exp picks the mode: when it is CallXOperatorSymbol, cases 0 and 1
      /// map over every binding frame through labels 1 and 3; otherwise only the first frame is
      /// used.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable retfl = null;
        Flowable curr = null;
        switch(closureid) {
        case 3:
          curr = BindFirstArgument(args, env, globals);
          if(!((object)curr == (object)KStream.theEmptyStream)) {
            retfl = ReturnFalse(env.adjoin((Frame)curr.getHead()), globals);
          }
          break;
        case 2:
          curr = BindPredicateArgument(args, env, globals);
          if(!((object)curr == (object)KStream.theEmptyStream)) {
            retfl = EvaluateNegatedTest(env.adjoin((Frame)curr.getHead()), globals);
          }
          break;
        case 1:
          curr = BindSingleArgument(args, env, globals);
          if(!((object)curr == (object)KStream.theEmptyStream)) {
            if(!((object)exp == (object)SymbolRegistry.CallXOperatorSymbol)) {
              retfl = ExpandSegmentFrame(env.adjoin((Frame)curr.getHead()), globals);
            } else {
              retfl = curr.flatmap(new GenericInternalFunction(this, 3, new Object[]{globals}));
            }
          }
          break;
        case 0:
          curr = BindFirstForm(args, env, globals);
          if(!((object)curr == (object)KStream.theEmptyStream)) {
            if(!((object)exp == (object)SymbolRegistry.CallXOperatorSymbol)) {
              retfl = ParseHexadecimal(env.adjoin((Frame)curr.getHead()), globals);
            } else {
              retfl = curr.flatmap(new GenericInternalFunction(this, 1, new Object[]{globals}));
            }
          }
          break;
        }
        // Handles arguments that did not fit. In CallXOperator mode the result is the empty
        // stream, a symbol exp is returned as is, and anything else raises
        // OutOfTheLanguageException.
        if((object)curr == (object)KStream.theEmptyStream) {
          if((object)exp == (object)SymbolRegistry.CallXOperatorSymbol) {
            retfl = KStream.theEmptyStream;
          } else {
            if(exp is SymbolAtom) { retfl = exp; } else {
              throw new OutOfTheLanguageException(exp);
            }
          }
        }
        return retfl;
      }
      /// <summary>
      /// A copy keeps the closure id and binds to the given environment; globals is passed as null,
      /// which the constructor ignores.
      /// </summary>
      public override ClosureAtom getcopy(Environment env) {
        return new LazyFormClosure(closureid, env, null);
      }
    }
}
