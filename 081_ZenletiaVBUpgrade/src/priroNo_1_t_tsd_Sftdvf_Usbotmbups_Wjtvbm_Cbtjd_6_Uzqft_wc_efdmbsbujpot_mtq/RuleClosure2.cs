/*
 * Translates one sub declaration, taken from the environment variables Name, Type, Args, Modifiers
 * and Segment, into a new declaration stored in Result, and returns it. apply runs RunBody only
 * when it gets no arguments, in a fresh empty frame on top of the closure's captured environment.
 * RunBody runs a fixed sequence of steps and forces each one with forceAllSolutions, so its side
 * effects happen before the next step. It saves and swaps CurrentSub, opens a scope, reports
 * status, rewrites Type and Args, builds Result, adds pending EWIs and applies selective rules. It
 * then clears its flags, closes the scope and restores CurrentSub. The matcher helpers bind
 * pattern variables into frames, which BindSegment and ResetState adjoin to the environment before
 * reading them, and call resumes the character matcher's deferred branches by label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
  /// <summary>
  /// A closure atom whose body is RunBody; closureid selects the body that apply runs, and getcopy
  /// rebinds the same id to another environment.
  /// </summary>
  [System.Serializable]
  public class RuleClosure2 : ClosureAtom
  {
    /// <summary>
    /// The first statement builds an interface name from Name, passing it through
    /// GetImplementerInterfaceName and then GetFullInterfaceName on InterfacesManager. When
    /// IsTypeCompleteNameToActivex returns anything but FALSE for that name, ForceTypesToComInterop
    /// is applied to Type followed by Args. Otherwise the step is the no-op TRUE.
    /// </summary>
    public Flowable RunBody( Environment env, Globals globals) {
      ((env.lookupVariable(MigrationSymbols.IsTypeCompleteNameToActivex).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetFullInterfaceName, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetImplementerInterfaceName, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(MigrationSymbols.ForceTypesToComInterop).apply(env.lookupVariable(MigrationSymbols.Type).crossAppend(env.lookupVariable(MigrationSymbols.Args).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
      // The result is dropped here; RenamesToName is evaluated again when Result is built further
      // down.
      env.lookupVariable(MigrationSymbols.RenamesToName).apply(Compound.nil, null, globals).forceAllSolutions();
      ((Sexp)env.defineVariable(MigrationSymbols.CurrentSubBackup, env.lookupVariable(MigrationSymbols.CurrentSub))).forceAllSolutions();
      // The previous CurrentSub was saved in CurrentSubBackup by the line above and is put back as
      // the last step before returning, so the caller sees its own value again afterwards.
      env.setVariable(MigrationSymbols.CurrentSub, env.lookupVariable(MigrationSymbols.Self)).forceAllSolutions();
      // flag1 is the negation of IsInnerSubDecl, so it is TRUE only for a declaration that is not
      // inner.
      Flowable flag1;
      if (env.lookupVariable(MigrationSymbols.IsInnerSubDecl).apply(Compound.nil, null, globals).getHead() != Globals.FALSE)
      {
        flag1 = (Flowable) Globals.FALSE;
      }
      else
        flag1 = (Flowable) Globals.TRUE;
      Flowable flowable;
      // Only a declaration that is not inner opens a scope. flag6 repeats the same test to call
      // RemoveScope, so both tests must stay identical or AddScope and RemoveScope stop pairing
      // up.
      if (flag1.getHead() != Globals.FALSE)
      {
        Flowable addScope = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddScope, env.lookupVariable(MigrationSymbols.ScopeInfoManager));
        // The one-element argument list is built on first use and kept in a shared static field,
        // so later runs reuse the same compound.
        if ((object)VbUpgradeAtoms.CachedCompound12 == null)
          VbUpgradeAtoms.CachedCompound12 = new Compound((Sexp)VbUpgradeAtoms.SubLowerKeyword, Compound.nil);
        flowable = addScope.apply(VbUpgradeAtoms.CachedCompound12, null, globals);
      }
      else
        flowable = (Flowable) Globals.TRUE;
      // Forcing runs AddScope now; when no scope was needed, this forces the constant TRUE.
      flowable.forceAllSolutions();
      ((env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(((Sexp)VbUpgradeAtoms.LoadResStringsName).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(MigrationSymbols.LogEwi).apply(env.lookupVariable(MigrationSymbols.LogmMethodMayNeedBeReplaced).crossCons(((Sexp)VbUpgradeAtoms.LoadResStringsName).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
      ((env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.AmpNative).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.IsMigratingANativeDeclaration, (Flowable) Globals.TRUE)).forceAllSolutions();
      ((env.lookupVariable(MigrationSymbols.TranslatingProp).getHead() == Globals.FALSE) ? env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.Name)) : ResetState(env, globals)).forceAllSolutions();
      // flag2 is TRUE only when IsMigratingAWebclass is set and WcNameInUrl is not equal to
      // EmptyString. It picks the status text prefix, WcNameInUrl when TRUE and CurrentModuleName
      // otherwise, which is then joined to Name with DotSeparator.
      Flowable flag2;
      if (env.lookupVariable(MigrationSymbols.IsMigratingAWebclass).getHead() != Globals.FALSE)
        if (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.WcNameInUrl).crossCons(((Sexp)VbUpgradeAtoms.EmptyString).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
        {
          flag2 = (Flowable) Globals.FALSE;
        }
        else
          flag2 = (Flowable) Globals.TRUE;
      else
        flag2 = (Flowable) Globals.FALSE;
      ((flag2.getHead() == Globals.FALSE) ? env.lookupVariable(MigrationSymbols.RsUpdateStatus).apply(env.lookupVariable(MigrationSymbols.IdsUpgradingMsg).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(MigrationSymbols.RsUpdateStatus).apply(env.lookupVariable(MigrationSymbols.IdsUpgradingMsg).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.WcNameInUrl).crossCons(((Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
      Environment environment = env;
      SymbolAtom m = MigrationSymbols.Brackets;
      Flowable flowable3;
      Flowable flowable4;
      // Brackets becomes an attribute list only when the class is converted with the ComVisible
      // feature and Type equals Segment applied to the result of AmpObject. The list holds one
      // attribute whose call is ReturnMarshalAsName with IDispatchMarshalType as its single
      // argument. In every other case Brackets is Segment applied to no arguments.
      if (env.lookupVariable(MigrationSymbols.IsConvertingCurrentClassWithComVisibleFeature).apply(Compound.nil, null, globals).getHead() == Globals.FALSE)
        flowable4 = (Flowable) Globals.FALSE;
      else
        flowable4 = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.AmpObject).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
      if (flowable4.getHead() != Globals.FALSE)
      {
        Flowable flowable6 = env.lookupVariable(MigrationSymbols.AttributeListKey);
        Flowable next = env.lookupVariable(MigrationSymbols.AttributeKey);
        Flowable flowable7 = env.lookupVariable(MigrationSymbols.FuncallKey);
        Flowable flowable8 = env.lookupVariable(MigrationSymbols.IdKey);
        // Both argument lists are built once and cached in static fields, as with
        // CachedCompound12.
        if ((object)VbUpgradeAtoms.CachedCompound15 == null)
          VbUpgradeAtoms.CachedCompound15 = new Compound((Sexp)VbUpgradeAtoms.ReturnMarshalAsName, Compound.nil);
        Flowable marshalAs = flowable8.apply(VbUpgradeAtoms.CachedCompound15, null, globals);
        Flowable flowable9 = env.lookupVariable(MigrationSymbols.IdKey);
        if ((object)VbUpgradeAtoms.CachedCompound14 == null)
          VbUpgradeAtoms.CachedCompound14 = new Compound((Sexp)VbUpgradeAtoms.IDispatchMarshalType, Compound.nil);
        flowable3 = flowable6.apply(next.apply(flowable7.apply(marshalAs.crossCons(flowable9.apply(VbUpgradeAtoms.CachedCompound14, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
      }
      else
        flowable3 = env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals);
      ((Sexp)environment.defineVariable(m, flowable3)).forceAllSolutions();
      // This runs before ReviewDeftypes because it may replace Type and Args with the output of
      // UpdateSubDeclTypes, which the next two steps read.
      this.BindSegment(env, globals).forceAllSolutions();
      // Type is rewritten in place, but Args goes to a new ArgsResult variable and Args itself
      // keeps its value.
      env.setVariable(MigrationSymbols.Type, env.lookupVariable(MigrationSymbols.ReviewDeftypes).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
      ((Sexp)env.defineVariable(MigrationSymbols.ArgsResult, env.lookupVariable(MigrationSymbols.SegReviewDeftypes).apply(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil), null, globals))).forceAllSolutions();
      Flowable flowable13;
      // When Type's head is a VbUserType, ChangeToInterface is sent to the Type object with TRUE
      // as its argument.
      if (this.HasMatchingType(env, globals).getHead() != Globals.FALSE)
      {
        Flowable changeToInterface = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.ChangeToInterface, env.lookupVariable(MigrationSymbols.Type));
        if ((object)VbUpgradeAtoms.CachedCompound16 == null)
          VbUpgradeAtoms.CachedCompound16 = new Compound((Sexp)Globals.TRUE, Compound.nil);
        flowable13 = changeToInterface.apply(VbUpgradeAtoms.CachedCompound16, null, globals);
      }
      else
        flowable13 = (Flowable) Globals.TRUE;
      flowable13.forceAllSolutions();
      // ProcessingSubBody and MigratingArgs stay TRUE while the declaration and its EWIs are
      // built. MigratingArgs is cleared right after the EWIs are merged, and ProcessingSubBody a
      // few steps later.
      env.setVariable(MigrationSymbols.ProcessingSubBody, (Flowable) Globals.TRUE).forceAllSolutions();
      env.setVariable(MigrationSymbols.MigratingArgs, (Flowable) Globals.TRUE).forceAllSolutions();
      ((env.lookupVariable(MigrationSymbols.IsArray).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetCompleteName, env.lookupVariable(MigrationSymbols.Type)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
      ((Sexp)env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.VbSubDeclKey).apply(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(MigrationSymbols.RenamesToName).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.ArgsResult).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Brackets).crossAppend(env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals))).forceAllSolutions();
      // flag4 is TRUE when CurrentArgsEwis is not an empty segment. Result is then replaced by a
      // SeqKey whose items are CurrentArgsEwis, passed through RemoveRepeatedItems, followed by
      // the old Result, so the EWI items come before the declaration.
      Flowable flag4;
      if (env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.CurrentArgsEwis).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
      {
        flag4 = (Flowable) Globals.FALSE;
      }
      else
        flag4 = (Flowable) Globals.TRUE;
      ((flag4.getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.SeqKey).apply(env.lookupVariable(MigrationSymbols.RemoveRepeatedItems).apply(env.lookupVariable(MigrationSymbols.CurrentArgsEwis).crossAppend(Compound.nil), null, globals).crossAppend(env.lookupVariable(MigrationSymbols.Result).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
      // Cleared here, after Result has been built.
      env.setVariable(MigrationSymbols.MigratingArgs, (Flowable) Globals.FALSE).forceAllSolutions();
      // flag5 is TRUE only outside property translation, and then CurrentArgsEwis is reset to an
      // empty Segment. While TranslatingProp is set, the collected EWIs stay in place.
      Flowable flag5;
      if (env.lookupVariable(MigrationSymbols.TranslatingProp).getHead() != Globals.FALSE)
      {
        flag5 = (Flowable) Globals.FALSE;
      }
      else
        flag5 = (Flowable) Globals.TRUE;
      ((flag5.getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.CurrentArgsEwis, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
      env.setVariable(MigrationSymbols.ProcessingSubBody, (Flowable) Globals.FALSE).forceAllSolutions();
      // This flag was set to TRUE earlier only when Modifiers includes the AmpNative result, but
      // it is cleared here in every case.
      env.setVariable(MigrationSymbols.IsMigratingANativeDeclaration, (Flowable) Globals.FALSE).forceAllSolutions();
      // The selective rules see the whole Result, including any EWI sequence wrapped around the
      // declaration.
      env.setVariable(MigrationSymbols.Result, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.ApplyRules, env.lookupVariable(MigrationSymbols.SelectiveRulesManager)).apply(env.lookupVariable(MigrationSymbols.Result).crossCons(Compound.nil), null, globals)).forceAllSolutions();
      // CurrentSubName goes to DefaultSubName rather than back to the value it had before this
      // body ran.
      env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.DefaultSubName)).forceAllSolutions();
      // flag6 repeats the flag1 test, so RemoveScope runs exactly when AddScope ran.
      Flowable flag6;
      if (env.lookupVariable(MigrationSymbols.IsInnerSubDecl).apply(Compound.nil, null, globals).getHead() != Globals.FALSE)
      {
        flag6 = (Flowable) Globals.FALSE;
      }
      else
        flag6 = (Flowable) Globals.TRUE;
      ((flag6.getHead() == Globals.FALSE) ? Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.RemoveScope, env.lookupVariable(MigrationSymbols.ScopeInfoManager)).apply(Compound.nil, null, globals)).forceAllSolutions();
      // This runs after RemoveScope and is the last state change, undoing the CurrentSub swap made
      // at the start.
      env.setVariable(MigrationSymbols.CurrentSub, env.lookupVariable(MigrationSymbols.CurrentSubBackup)).forceAllSolutions();
      return env.lookupVariable(MigrationSymbols.Result);
    }
    /// <summary>
    /// Only the head of Type is tested. The result is TRUE when MatchType yields a frame and FALSE
    /// when it yields the empty stream.
    /// </summary>
    public Flowable HasMatchingType( Environment env, Globals globals) {
      Sexp sexp = env.lookupVariable(MigrationSymbols.Type).getHead();
      Flowable flag = null;
      if (!((flag = MatchType(sexp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
      {
        return Globals.TRUE;
      }
      return Globals.FALSE;
    }
    /// <summary>
    /// The empty stream means failure throughout these matchers. Success returns the incoming frame
    /// unchanged, because this pattern binds nothing.
    /// </summary>
    public Flowable MatchType(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if (!AMHelper.isType(MigrationSymbols.VbUserType, expr, env, globals))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    /// <summary>
    /// Applies UpdateSubDeclTypes to Name, Type and Args, and takes the head of the result as the
    /// subject of the match.
    /// </summary>
    public Flowable BindSegment( Environment env, Globals globals) {
      Sexp sexp = env.lookupVariable(MigrationSymbols.UpdateSubDeclTypes).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.Type).crossCons(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil))), null, globals).getHead();
      Flowable flag = null;
      if (!((flag = MatchSegment(sexp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
      {
        // The adjoined frame holds NewType and NewArgs, so AssignBindings can look them up.
        env = env.adjoin((Frame)(object)flag.getHead());
        return AssignBindings(env, globals);
      }
      // When the result is not a two-element segment, Type and Args keep their values and nil is
      // returned. RunBody only forces this return value.
      return Compound.nil;
    }
    /// <summary>
    /// Copies the matched NewType into Type and NewArgs into Args, in that order.
    /// </summary>
    public Flowable AssignBindings( Environment env, Globals globals) {
      env.setVariable(MigrationSymbols.Type, env.lookupVariable(MigrationSymbols.NewType)).forceAllSolutions();
      return env.setVariable(MigrationSymbols.Args, env.lookupVariable(MigrationSymbols.NewArgs));
    }
    /// <summary>
    /// Anything other than a SegmentAtom fails. A segment's elements are handed to BindPair with
    /// the incoming frame.
    /// </summary>
    public Flowable MatchSegment(Sexp expr, Frame cframe, Environment env, Globals globals) 
    {
      bool flag = !(expr is SegmentAtom);
      if (!flag)
      {
        Flowable flowable = BindPair(((SegmentAtom)(object)expr).segmentValue(), cframe, env, globals);
        flag = !(flowable == KStream.theEmptyStream);
        if (!flag)
        {
          return KStream.theEmptyStream;
        }
        cframe = (Frame)(object)flowable;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    /// <summary>
    /// The pair must have exactly two elements. For a segment holding T and A, NewType is bound to
    /// T and NewArgs to A; one or three elements fail with the empty stream.
    /// </summary>
    public Flowable BindPair(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
      if (exp.Length() == 2) 
      {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.NewType, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(MigrationSymbols.NewArgs, exp.car));
        exp = exp.cdr;
        return cframe;
      } 
      else 
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// RunBody calls this only while TranslatingProp is set, and otherwise copies Name into
    /// CurrentSubName. Here a name that matches the character pattern loses its four leading
    /// characters.
    /// </summary>
    public Flowable ResetState( Environment env, Globals globals)
    {
      Sexp sexp = env.lookupVariable(MigrationSymbols.Name).getHead();
      Flowable flag = null;
      Frame frame = PairFrame.nil;
      // A match adjoins the frame holding Rest, the characters after the matched prefix.
      if (!((flag = MatchString(sexp, frame, env, globals)) == KStream.theEmptyStream))
      {
        env = env.adjoin((Frame)(object)flag.getHead());
        // crossAppend splices Rest's elements into the argument list, so String rebuilds a string
        // from the remaining characters.
        return env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.String).apply(env.lookupVariable(MigrationSymbols.Rest).crossAppend(Compound.nil), null, globals));
      }
      // Without a match, an empty frame is adjoined and CurrentSubName becomes the whole Name.
      flag = PairFrame.nil;
      env = env.adjoin((Frame)(object)flag.getHead());
      return env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.Name));
    }
    /// <summary>
    /// Only a StringAtom can match; its characters are turned into a list and matched from the
    /// front.
    /// </summary>
    public Flowable MatchString( Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
      if ((object)exp is StringAtom)
      {
        return MatchList(((StringAtom)(object)exp).toCharList(), cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// An empty character list fails. Otherwise each frame produced for the first character is
    /// passed, through flatmap and label 2 in call, to MatchHeaderTokens with the remaining
    /// characters.
    /// </summary>
    public Flowable MatchList( Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        return MatchElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// The next three characters must equal LetterE, LetterT and LetterUnderscore, in that order. A
    /// shorter list or any mismatch fails. For the characters LetterE, LetterT, LetterUnderscore,
    /// X, Y, Rest ends up bound to the segment X Y.
    /// </summary>
    public Flowable MatchHeaderTokens( Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil && exp.car.equalp((Sexp)VbUpgradeAtoms.LetterE))
      {
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      if (exp != Compound.nil && exp.car.equalp((Sexp)VbUpgradeAtoms.LetterT))
      {
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      if (exp != Compound.nil && exp.car.equalp((Sexp)VbUpgradeAtoms.LetterUnderscore))
      {
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return BindSegmentTail(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// The rest of the list is bound to Rest as a SegmentAtom. An empty remainder still succeeds,
    /// with Rest bound to an empty segment.
    /// </summary>
    public Flowable BindSegmentTail( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// The first character is tried against LetterG at once. LetterL and then LetterS are deferred
    /// as promises with labels 1 and 0, and interleave merges their results with the LetterG
    /// result.
    /// </summary>
    public Flowable MatchElement( Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
      Frame frame = cframe;
      Flowable flag = null;
      flag = MatchThirdMarker(exp, cframe, env, globals);
      return flag.interleave(new GenericPromise(this, 1, new object[]{exp, frame, env, globals}));
    }
    public Flowable MatchFirstMarker( Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
      if (!exp.equalp((Sexp)VbUpgradeAtoms.LetterS))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchSecondMarker( Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
      if (!exp.equalp((Sexp)VbUpgradeAtoms.LetterL))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchThirdMarker( Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
      if (!exp.equalp((Sexp)VbUpgradeAtoms.LetterG))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    /// <summary>
    /// Resumes deferred matcher work. The state array holds the arguments captured when the promise
    /// or continuation was created, in the order they were packed.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable result = null;
      switch (label)
      {
        case 2:
          // Here arg is a frame produced by MatchElement, passed in by flatmap. state holds the
          // remaining characters, the environment and the globals.
          result = MatchHeaderTokens((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 1:
          // Tries LetterL and defers the LetterS test as label 0, so the three alternatives are
          // tried in the order G, L, S.
          result = MatchSecondMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 0:
          result = MatchFirstMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
      }
      return result;
    }
    /// <summary>
    /// Selects which body apply dispatches to; only id 0 is handled by apply.
    /// </summary>
    public int closureid = 0;
    public RuleClosure2(int cid, Environment env, Globals globals)
      : base(env)
    {
      closureid = cid;
    }
    /// <summary>
    /// With id 0 and no arguments, RunBody's Result is returned. Arguments make the call fail, and
    /// failure is then resolved from exp.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable result = null;
      Flowable nextframe = null;
      int state = closureid;
      bool trampo;
      switch (state)
      {
        case 0:
          // This closure takes no parameters, so any non-empty argument list is treated as a
          // failed match.
          trampo = (args != Compound.nil);
          if (!trampo)
          {
            nextframe = PairFrame.nil;
            result = (this.RunBody(env.adjoin((Frame)(object)nextframe.getHead()), globals));
          }
          else
          {
            nextframe = KStream.theEmptyStream;
          }
          break;
      }
      // On failure, exp decides the outcome. Callxoperator yields the empty stream, any other
      // symbol is returned as the result, and anything else raises OutOfTheLanguageException.
      trampo = ((object)nextframe == (object)KStream.theEmptyStream);
      if (trampo)
      {
        trampo = ((object)exp == (object)MigrationSymbols.Callxoperator);
        if (trampo)
        {
          result = (KStream.theEmptyStream);
        }
        else
        {
          trampo = (exp is SymbolAtom);
          if (trampo)
          {
            result = (exp);
          }
          else
          {
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      return result;
    }
    /// <summary>
    /// The copy keeps closureid but is bound to the given environment and gets null for the globals
    /// argument.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new RuleClosure2(closureid, env, null);
    }
  }
}
