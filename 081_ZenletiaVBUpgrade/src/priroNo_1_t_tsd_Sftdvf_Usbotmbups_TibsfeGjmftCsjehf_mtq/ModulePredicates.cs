/*
 * Runs one of four match-and-rebuild rules over Kablok s-expressions, picked by closureid when the
 * evaluator applies this closure to an argument list. Each rule drives a chain of small matcher
 * methods that thread a frame of bindings and return KStream.theEmptyStream on failure or a stream
 * of extended frames. The chains resume through GenericInternalFunction and GenericPromise objects
 * whose integer labels the call method maps back to the next method. A matching frame is adjoined
 * to the closure's environment, and a builder assembles the result from the bound variables by
 * applying runtime functions looked up in that environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.exceptions;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.utils;
  using environments = Zenletia.Kablok.Runtime.evaluator.environments;
  using utils = Zenletia.Kablok.Runtime.utils;

  /// <summary>
  /// A serializable closure whose four behaviours share one class. The env captured by ClosureAtom
  /// is what every builder adjoins match frames onto, and closureid decides which matcher and
  /// builder pair apply uses.
  /// </summary>
  [System.Serializable()]
public class ModulePredicates : ClosureAtom
  {
    /// <summary>
    /// Rule selector read by apply on each call. Cases 0 and 1 rebuild a nested structure from two
    /// arguments, case 2 returns the last of four arguments, and case 3 goes through ExpandRules.
    /// getcopy carries the value into the copy.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The globals argument is not stored; only env goes to the base class and cid to closureid.
    /// </summary>
    public ModulePredicates(int cid, Environment env, Globals globals)
      : base(env)
    {
      closureid = cid;
    }

    /// <summary>
    /// Matches args against the rule chosen by closureid, then builds a result. When exp is
    /// CallXOperator, every matching frame is fed to the builder and the streams are joined by
    /// flatmap; otherwise only the first frame is used. When nothing matches, CallXOperator gets
    /// the empty stream, a symbol exp is returned as is, and any other exp raises
    /// OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable result = null;
      // Holds the matcher's stream. The fallback after the switch tests it against theEmptyStream
      // by reference, so matchers must return that shared instance, not some other empty stream,
      // to signal failure.
      Flowable returnedred = null;
      switch (closureid)
      {
        // Rule 3: args must hold a name, a position, a non-empty segment and then exactly one
        // empty segment; ExpandRules builds the result from the bindings.
        case 3: 
          returnedred = BindThreeElements(args, env, globals);
          if (returnedred != KStream.theEmptyStream)
          {
            // Outside CallXOperator only the head frame is used and later frames are not requested
            // here. On the all-solutions path, label 23 in call adjoins each frame and runs
            // ExpandRules with the globals saved in the state array.
            if (exp != SymbolCatalog.CallXOperator)
            {
              result = ExpandRules(env.adjoin((environments.Frame)returnedred.getHead()), globals);
            }
            else
              result = returnedred.flatmap(new utils.GenericInternalFunction(this, 23, new object[]{globals}));
          }
          break;
        // Rule 2 has no CallXOperator branch: even then it adjoins only the first frame from
        // ParseFourPart and returns the Params binding.
        case 2: 
          returnedred = ParseFourPart(args, env, globals);
          if (returnedred != KStream.theEmptyStream)
          {
            result = ReturnResultBinding(env.adjoin((environments.Frame)returnedred.getHead()), globals);
          }
          break;
        // Rule 1: the first argument is a segment containing Epair(Name, SubDeclMarker(Args...,
        // SeqMarker(Ss1..., EqualsAmpMarker(Variable, CallMarker(FuncRef, ParamListMarker(...),
        // Rest...)), Ss2...))); the second must be a segment holding only that item with the same
        // bindings, except for the ParamListMarker contents. BuildMatchResult rebuilds it, through
        // label 19 on the all-solutions path.
        case 1: 
          returnedred = MatchFrameList(args, env, globals);
          if (returnedred != KStream.theEmptyStream)
          {
            if (exp != SymbolCatalog.CallXOperator)
            {
              result = BuildMatchResult(env.adjoin((environments.Frame)returnedred.getHead()), globals);
            }
            else
              result = returnedred.flatmap(new utils.GenericInternalFunction(this, 19, new object[]{globals}));
          }
          break;
        // Rule 0: the same shape as rule 1, but the CallMarker item sits directly in the SeqMarker
        // run without an EqualsAmpMarker wrapper. BuildRuleMatch rebuilds it, through label 9 on
        // the all-solutions path.
        case 0: 
          returnedred = MatchHeadList(args, env, globals);
          if (returnedred != KStream.theEmptyStream)
          {
            if (exp != SymbolCatalog.CallXOperator)
            {
              result = BuildRuleMatch(env.adjoin((environments.Frame)returnedred.getHead()), globals);
            }
            else
              result = returnedred.flatmap(new utils.GenericInternalFunction(this, 9, new object[]{globals}));
          }
          break;
      }
      // Reached when the chosen matcher failed. In that case result is still null here, so it must
      // be set below or an exception thrown.
      if (returnedred == KStream.theEmptyStream)
      {
        if (exp == SymbolCatalog.CallXOperator)
        {
          result = KStream.theEmptyStream;
        }
        else if (exp is SymbolAtom)
        {
          // A symbol passed as exp is returned unchanged when the rule does not match. Any exp
          // that is neither a symbol nor CallXOperator is rejected.
          result = exp;
        }
        else
          throw new OutOfTheLanguageException(exp);
      }
      return result;
    }

    /// <summary>
    /// Binds RefName and ArgPos to the first two arguments, then matches the third as a segment
    /// whose first item becomes Arg1 and whose remaining items become RestArgs. Label 22 then
    /// requires the remaining arguments to be exactly one empty segment. Example, with segments in
    /// brackets: (r 2 [a b c] []) gives RefName r, ArgPos 2, Arg1 a and RestArgs [b c]. Fewer than
    /// three arguments give theEmptyStream.
    /// </summary>
    public Flowable BindThreeElements(Compound exp, Environment env, Globals globals)
    {
      // Starts from the empty PairFrame. addBinding returns the extended frame, which is why f is
      // reassigned at each step.
      Frame f = PairFrame.nil;

      if (exp != Compound.nil)
      {
        f = f.addBinding(new Binding(SymbolCatalog.RefName, exp.car));
        exp = exp.cdr;
      }
      else
        return KStream.theEmptyStream;

      if (exp != Compound.nil)
      {
        f = f.addBinding(new Binding(SymbolCatalog.ArgPos, exp.car));
        exp = exp.cdr;
      }
      else
        return KStream.theEmptyStream;

      if (exp != Compound.nil)
      {
        // The state array order exp.cdr, env, globals must match the casts that call performs for
        // label 22.
        return MatchSegmentValueItem(exp.car, f, env, globals).flatmap(new utils.GenericInternalFunction(this, 22, new object[]{exp.cdr, env, globals}));
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Succeeds only when exp has exactly one element and that element is a SegmentAtom reporting
    /// isEmpty; it then returns cframe itself as the Flowable. A missing element, an extra element
    /// or a non-empty segment fails.
    /// </summary>
    public Flowable MatchEmptyOrSegment(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else if ((exp.car is SegmentAtom) && ((SegmentAtom)exp.car).isEmpty())
      {
        return cframe;
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Only a SegmentAtom is accepted; its segmentValue list is what MatchSegmentList splits into
    /// Arg1 and RestArgs.
    /// </summary>
    public Flowable MatchSegmentValueItem(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp is SegmentAtom)
      {
        return MatchSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Fails on an empty segment; otherwise binds Arg1 to its first item and passes the tail on.
    /// </summary>
    public Flowable MatchSegmentList(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg1, exp.car));
        exp = exp.cdr;
      }
      else
        return KStream.theEmptyStream;
      return BindSegmentRest(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds RestArgs to a SegmentAtom running from exp to the list end (Compound.nil), so it holds
    /// every remaining item, possibly none. iseg is not read, and the assignment to cframe only
    /// feeds the return.
    /// </summary>
    public Flowable BindSegmentRest(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestArgs, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// Builds the rule 3 result in a fixed order. NewP1 starts as nil, the
    /// IsConvertingSharedFilesBridgeElement flag is saved into a temporary and set to FALSE while
    /// MatchLoop may set NewP1, and then the flag is restored from the temporary. The restore is a
    /// plain step after MatchLoop, so it runs only if MatchLoop returns normally.
    /// </summary>
    public Flowable ExpandRules(environments.Environment env, Globals globals)
    {
      // Each forceAllSolutions call drives the returned stream, so the definition or assignment is
      // done before the next line looks the variable up.
      env.defineVariable(SymbolCatalog.NewP1, Compound.nil).forceAllSolutions();
      env.defineVariable(SymbolCatalog.TempIsConvertingSharedFilesBridgeElement, env.lookupVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement)).forceAllSolutions();
      env.setVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement, Globals.FALSE).forceAllSolutions();
      MatchLoop(env, globals).forceAllSolutions();
      // Restoring from the temporary, rather than writing a fixed value, puts back whatever the
      // flag held before this rule ran.
      env.setVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement, env.lookupVariable(SymbolCatalog.TempIsConvertingSharedFilesBridgeElement)).forceAllSolutions();
      // Returns Segment applied to NewP1 followed, through crossAppend, by what SetParameterInfo
      // returns for RefName, ArgPos plus one, RestArgs and an empty Segment. Example: ArgPos 2
      // passes 3. If MatchLoop found no match, NewP1 is still the nil defined above.
      return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.NewP1).crossCons(env.lookupVariable(SymbolCatalog.SetParameterInfo).apply(env.lookupVariable(SymbolCatalog.RefName).crossCons(env.lookupVariable(SymbolCatalog.Plus).apply(env.lookupVariable(SymbolCatalog.ArgPos).crossCons(SharedFilesBridgeStrings.OneInteger.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.RestArgs).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil)))), null, globals).crossAppend(Compound.nil)), null, globals);
    }

    /// <summary>
    /// Matches the head of Arg1 against the ArgAmpMarker pattern, starting with an empty frame. On
    /// a match the first frame is adjoined and HasDefaultValue picks the branch: IsEmptySegment not
    /// giving FALSE sets NewP1 straight from GetDefaultValue of OldType, and otherwise ApplyRewrite
    /// runs. With no match it returns Compound.nil and leaves NewP1 unchanged.
    /// </summary>
    public Flowable MatchLoop(environments.Environment env, Globals globals)
    {
      // lookupVariable returns a Flowable, so getHead takes its first value as the item to match.
      Sexp seg = env.lookupVariable(SymbolCatalog.Arg1).getHead();
      Flowable result = null;
      Frame newframe = PairFrame.nil;
      // Only the first solution is used; any further frames from ResolveFunctor are ignored.
      if ((result = ResolveFunctor(seg, newframe, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((environments.Frame)result.getHead());
        // Any head other than Globals.FALSE from IsEmptySegment takes this branch. NewP1 then
        // becomes MakeParamByref of the PretranslatedExpMarker-wrapped default value, OldType and
        // two FALSE flags.
        if (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.HasDefaultValue).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
          return env.setVariable(SymbolCatalog.NewP1, env.lookupVariable(SymbolCatalog.MakeParamByref).apply(env.lookupVariable(SymbolCatalog.PretranslatedExpMarker).apply(env.lookupVariable(SymbolCatalog.GetDefaultValue).apply(env.lookupVariable(SymbolCatalog.OldType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.OldType).crossCons(Globals.FALSE.crossCons(Globals.FALSE.crossCons(Compound.nil)))), null, globals));
        else
          return ApplyRewrite(env, globals);
      }
      else
      {
        return Compound.nil;
      }
    }

    /// <summary>
    /// Builds a named structure for the default value and routes NewP1 through it. VarName is
    /// RefName, OptionalSuffix and the text of ArgPos joined by StringAppend; for example, ArgPos 2
    /// contributes "2". NewDeclaration nests VarName, an InitValueMarker built from the first item
    /// of HasDefaultValue, and OldType under VariableListMarker, PublicPercentMarker and
    /// FinalMarker. The pair is added to SharedFilesBridgeMergeHash, and then NewP1 is set.
    /// </summary>
    public Flowable ApplyRewrite(environments.Environment env, Globals globals)
    {
      // Defined first because NewDeclaration, the Add call and the final NewP1 expression all look
      // VarName up.
      env.defineVariable(SymbolCatalog.VarName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.RefName).crossCons(SharedFilesBridgeStrings.OptionalSuffix.crossCons(env.lookupVariable(SymbolCatalog.NumberToString).apply(env.lookupVariable(SymbolCatalog.ArgPos).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
      env.defineVariable(SymbolCatalog.NewDeclaration, env.lookupVariable(SymbolCatalog.VariableListMarker).apply(env.lookupVariable(SymbolCatalog.PublicPercentMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.FinalMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.VariableMarker).apply(env.lookupVariable(SymbolCatalog.VarMarker).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.InitValueMarker).apply(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.HasDefaultValue).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.OldType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
      // MUtils.the_sexecuting with SymbolCatalog.Add yields something applied to (VarName
      // NewDeclaration) on the SharedFilesBridgeMergeHash value. It is forced so the entry exists
      // before NewP1 is built.
      MUtils.the_sexecuting(SymbolCatalog.Add, env.lookupVariable(SymbolCatalog.SharedFilesBridgeMergeHash)).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.NewDeclaration).crossCons(Compound.nil)), null, globals).forceAllSolutions();
      // NewP1 becomes MakeParamByref of Eval applied to a PretranslatedExpMarker around
      // DotKeyword(GetSharedFilesBridgeRef(), IdKeyword(VarName)) and to env.optimize(), followed
      // by OldType and two FALSE flags.
      return env.setVariable(SymbolCatalog.NewP1, env.lookupVariable(SymbolCatalog.MakeParamByref).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.PretranslatedExpMarker).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.GetSharedFilesBridgeRef).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.OldType).crossCons(Globals.FALSE.crossCons(Globals.FALSE.crossCons(Compound.nil)))), null, globals));
    }

    /// <summary>
    /// Accepts only an expression that passes WfeHelper's functor check for ArgAmpMarker, then
    /// matches the items after the functor. Anything else fails with theEmptyStream.
    /// </summary>
    public Flowable ResolveFunctor(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgAmpMarker)) != null)
      {
        return MatchSequence(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSequence(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchSegmentTail(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Greedy run matcher: binds IsOptional to the leading run of items that pass MatchAtom, then
    /// hands the rest to MatchRestTail. Example: for (o o b t n d), with o passing the
    /// OptionalMarker check and b passing the ByvalAmpMarker check, the chain yields IsOptional (o
    /// o), IsByval (b), OldType t, ArgName n and HasDefaultValue (d).
    /// </summary>
    public Flowable MatchSegmentTail(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Flowable result = null;
      Frame lastframe = cframe;
      // br starts empty at exp, and setEnd widens it in place after each consumed item, so the
      // binding already in cframe grows with the loop. iseg fixes its start, so a resume through
      // label 21 at a later exp still covers the items consumed earlier.
      var br = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.IsOptional, br));
      while (exp != (Compound.nil))
      {
        // Items are tested against lastframe, which lacks IsOptional, while the handover uses
        // cframe, which carries it. MatchCheckedItem returns its frame unchanged, so no bindings
        // are dropped by this.
        if ((result = MatchAtom(exp.car, lastframe, env, globals)) != KStream.theEmptyStream)
        {
          exp = exp.cdr;
          {
            // A single frame just continues the loop. A multi-frame result is continued frame by
            // frame through label 21, which re-enters this method at the advanced position.
            if (result.isSingletonStream())
            {
              lastframe = (environments.Frame)result.getHead();
            }
            else
              return result.flatmap(new utils.GenericInternalFunction(this, 21, new object[]{exp, iseg, env, globals}));
          }
        }
        else
          return MatchRestTail(exp, cframe, env, globals);
        // Runs only after a successful item, extending IsOptional over it. A failed item returns
        // before this line, so the run stops at the first non-matching item and shorter runs are
        // never tried.
        br.setEnd(exp);
      }
      // Reached when every item was consumed; MatchRestTail then fails, because MatchPairTail
      // needs at least two items.
      return MatchRestTail(exp, cframe, env, globals);
    }

    public Flowable MatchAtom(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchCheckedItem(exp, cframe, env, globals);
    }

    public Flowable MatchRestTail(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchSegmentPair(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Same greedy scheme as MatchSegmentTail, binding IsByval to the leading run of items that
    /// pass MatchItem and then handing the rest to MatchPairTail. Label 20 resumes the loop when an
    /// item yields more than one frame.
    /// </summary>
    public Flowable MatchSegmentPair(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Flowable result = null;
      Frame lastframe = cframe;
      var br = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.IsByval, br));
      while (exp != (Compound.nil))
      {
        if ((result = MatchItem(exp.car, lastframe, env, globals)) != KStream.theEmptyStream)
        {
          exp = exp.cdr;
          {
            if (result.isSingletonStream())
            {
              lastframe = (environments.Frame)result.getHead();
            }
            else
              return result.flatmap(new utils.GenericInternalFunction(this, 20, new object[]{exp, iseg, env, globals}));
          }
        }
        else
          return MatchPairTail(exp, cframe, env, globals);
        br.setEnd(exp);
      }
      // An exhausted list makes MatchPairTail fail, since OldType and ArgName must both be
      // present.
      return MatchPairTail(exp, cframe, env, globals);
    }

    public Flowable MatchItem(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchFunctorPrefix(exp, cframe, env, globals);
    }

    /// <summary>
    /// Needs at least two items: binds OldType to the first, ArgName to the second and
    /// HasDefaultValue to whatever follows. Example: (t n) gives HasDefaultValue an empty segment;
    /// (t) fails.
    /// </summary>
    public Flowable MatchPairTail(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.OldType, exp.car));
        exp = exp.cdr;
      }
      else
        return KStream.theEmptyStream;
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgName, exp.car));
        exp = exp.cdr;
      }
      else
        return KStream.theEmptyStream;
      return BindSegmentTail(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// HasDefaultValue is a SegmentAtom from exp to the list end. MatchLoop tests it with
    /// IsEmptySegment, and ApplyRewrite reads its first item through SegmentFirst.
    /// </summary>
    public Flowable BindSegmentTail(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.HasDefaultValue, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// An item passes only when the ByvalAmpMarker functor check succeeds and nothing follows the
    /// functor. It adds no bindings and returns cframe as given.
    /// </summary>
    public Flowable MatchFunctorPrefix(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ByvalAmpMarker)) != null)
      {
        return MatchEmptyEnd(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchEmptyEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// An item passes only when the OptionalMarker functor check succeeds and nothing follows the
    /// functor. MatchEndOfList then returns the frame unchanged.
    /// </summary>
    public Flowable MatchCheckedItem(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OptionalMarker)) != null)
      {
        return MatchEndOfList(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchEndOfList(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Rule 2 matcher: requires exactly four arguments, checked with Length before any car is read,
    /// and binds RefName, ArgPos, ArgsInfo and Params to them in order. Three or five arguments
    /// give theEmptyStream.
    /// </summary>
    public Flowable ParseFourPart(Compound exp, environments.Environment env, Globals globals)
    {
      Frame f = PairFrame.nil;

      if (exp.Length() == 4)
      {
        f = f.addBinding(new Binding(SymbolCatalog.RefName, exp.car));
        exp = exp.cdr;
        f = f.addBinding(new Binding(SymbolCatalog.ArgPos, exp.car));
        exp = exp.cdr;
        f = f.addBinding(new Binding(SymbolCatalog.ArgsInfo, exp.car));
        exp = exp.cdr;
        f = f.addBinding(new Binding(SymbolCatalog.Params, exp.car));
        exp = exp.cdr;
        return f;
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Returns the Params stream from the adjoined environment as the rule 2 result; the other
    /// three bindings are not read.
    /// </summary>
    public Flowable ReturnResultBinding(environments.Environment env, Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.Params);
    }

    /// <summary>
    /// Rule 1 matcher: the first argument must be a SegmentAtom containing the pattern item
    /// somewhere (MatchBodyItem). Each frame found is then checked by label 18 against the
    /// remaining arguments, which must be one segment repeating the item.
    /// </summary>
    public Flowable MatchFrameList(Compound exp, environments.Environment env, Globals globals)
    {
      Frame f = PairFrame.nil;
      if (exp != (Compound.nil))
      {
        return MatchBodyItem(exp.car, f, env, globals).flatmap(new utils.GenericInternalFunction(this, 18, new object[]{exp.cdr, env, globals}));
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires exactly one remaining argument; a missing or extra argument fails.
    /// </summary>
    public Flowable MatchSingleAtom(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else
        return MatchSegmentValue(exp.car, cframe, env, globals);
    }

    /// <summary>
    /// The argument must be a SegmentAtom, and MatchSingleSegment then requires that segment to
    /// hold exactly one item.
    /// </summary>
    public Flowable MatchSegmentValue(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp is SegmentAtom)
      {
        return MatchSingleSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSingleSegment(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else
        return MatchOptionalFunctor(exp.car, cframe, env, globals);
    }

    /// <summary>
    /// The lone item must pass the Epair functor check; its arguments are then compared with the
    /// bindings taken from the first argument.
    /// </summary>
    public Flowable MatchOptionalFunctor(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
      {
        return MatchAfterHead(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// The first Epair argument must be equalp to the Name bound from the first segment, and
    /// exactly one more argument must follow. getBinding(Name) relies on Name already being in
    /// cframe, which MatchBodyTail2 binds before label 18 runs.
    /// </summary>
    public Flowable MatchAfterHead(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == (Compound.nil)) || (!(cframe.getBinding(SymbolCatalog.Name)).firstValue().equalp(exp.car)))
      {
        return KStream.theEmptyStream;
      }
      exp = exp.cdr;
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      return MatchPatternHead(exp.car, cframe, env, globals);
    }

    public Flowable MatchPatternHead(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SubDeclMarker)) != null)
      {
        return MatchPatternRest(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchPatternRest(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchSegmentSequence1(exp, cframe, env, globals);
    }

    /// <summary>
    /// Compares the leading items of exp one by one, with equalp, against the Args segment recorded
    /// from the first argument. The walk runs from getStart until the cell equals getEnd. Running
    /// out of exp or any mismatch fails, and a binding that is not a SegmentAtom throws. Example:
    /// Args (a b) and exp (a b S) leave (S) for MatchTrailingItem.
    /// </summary>
    public Flowable MatchSegmentSequence1(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Compound head = null;
      Compound end = null;
      var c = cframe.getBinding(SymbolCatalog.Args).firstValue();
      if (c is SegmentAtom)
      {
        var crosscast = (SegmentAtom)c;
        end = crosscast.getEnd();
        head = crosscast.getStart();
      }
      else
        throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      // head != end compares list cells by reference, so the walk stops exactly where the recorded
      // segment ended.
      while (head != end)
      {
        if (exp != (Compound.nil))
        {
          if (!exp.car.equalp(head.car))
          {
            return KStream.theEmptyStream;
          }
        }
        else
          return KStream.theEmptyStream;
        head = head.cdr;
        exp = exp.cdr;
      }
      return MatchTrailingItem(exp, cframe, env, globals);
    }

    /// <summary>
    /// After the Args items, exactly one item must remain, and it must pass the SeqMarker check.
    /// </summary>
    public Flowable MatchTrailingItem(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else
        return MatchPatternTwo(exp.car, cframe, env, globals);
    }

    public Flowable MatchPatternTwo(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqMarker)) != null)
      {
        return MatchPatternTwoRest(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchPatternTwoRest(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchSegmentSequence2(exp, cframe, env, globals);
    }

    /// <summary>
    /// Same element-by-element comparison, here against the Ss1 segment inside the SeqMarker item;
    /// what follows goes to MatchTailCheck.
    /// </summary>
    public Flowable MatchSegmentSequence2(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Compound head = null;
      Compound end = null;
      var c = cframe.getBinding(SymbolCatalog.Ss1).firstValue();
      if (c is SegmentAtom)
      {
        var crosscast = (SegmentAtom)c;
        end = crosscast.getEnd();
        head = crosscast.getStart();
      }
      else
        throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      while (head != end)
      {
        if (exp != (Compound.nil))
        {
          if (!exp.car.equalp(head.car))
          {
            return KStream.theEmptyStream;
          }
        }
        else
          return KStream.theEmptyStream;
        head = head.cdr;
        exp = exp.cdr;
      }
      return MatchTailCheck(exp, cframe, env, globals);
    }

    /// <summary>
    /// The next item must pass the EqualsAmpMarker pattern; label 17 then compares the items after
    /// it with Ss2.
    /// </summary>
    public Flowable MatchTailCheck(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        return MatchExpression(exp.car, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals}));
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchExpressionList(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchSegmentRunOrigin(exp, cframe, env, globals);
    }

    /// <summary>
    /// The items after the EqualsAmpMarker item must equal Ss2 exactly, and MatchSegmentEnd then
    /// rejects any extra item.
    /// </summary>
    public Flowable MatchSegmentRunOrigin(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Compound head = null;
      Compound end = null;
      var c = cframe.getBinding(SymbolCatalog.Ss2).firstValue();
      if (c is SegmentAtom)
      {
        var crosscast = (SegmentAtom)c;
        end = crosscast.getEnd();
        head = crosscast.getStart();
      }
      else
        throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      while (head != end)
      {
        if (exp != (Compound.nil))
        {
          if (!exp.car.equalp(head.car))
          {
            return KStream.theEmptyStream;
          }
        }
        else
          return KStream.theEmptyStream;
        head = head.cdr;
        exp = exp.cdr;
      }
      return MatchSegmentEnd(exp, cframe, env, globals);
    }

    public Flowable MatchSegmentEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp == (Compound.nil))
      {
        return cframe;
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchExpression(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.EqualsAmpMarker)) != null)
      {
        return MatchAssignVariable(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Variable must equal the one bound from the first argument, and exactly one more item must
    /// follow, which must pass the CallMarker check.
    /// </summary>
    public Flowable MatchAssignVariable(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == (Compound.nil)) || (!(cframe.getBinding(SymbolCatalog.Variable)).firstValue().equalp(exp.car)))
      {
        return KStream.theEmptyStream;
      }
      exp = exp.cdr;
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      return MatchAssignCall(exp.car, cframe, env, globals);
    }

    public Flowable MatchAssignCall(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker)) != null)
      {
        return MatchCallFuncRef(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// FuncRef must equal the first argument's FuncRef, and the next item must pass the
    /// ParamListMarker check; its arguments become Params2. Label 16 then compares the remaining
    /// call arguments with Rest.
    /// </summary>
    public Flowable MatchCallFuncRef(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == (Compound.nil)) || (!(cframe.getBinding(SymbolCatalog.FuncRef)).firstValue().equalp(exp.car)))
      {
        return KStream.theEmptyStream;
      }
      exp = exp.cdr;
      if (exp != Compound.nil)
      {
        return MatchExprItem(exp.car, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals}));
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchCallArgsRest(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchRestSegment(exp, cframe, env, globals);
    }

    /// <summary>
    /// The remaining call arguments must equal Rest item for item, and MatchRestEnd rejects
    /// anything left over.
    /// </summary>
    public Flowable MatchRestSegment(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Compound head = null;
      Compound end = null;
      var c = cframe.getBinding(SymbolCatalog.Rest).firstValue();
      if (c is SegmentAtom)
      {
        var crosscast = (SegmentAtom)c;
        end = crosscast.getEnd();
        head = crosscast.getStart();
      }
      else
        throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      while (head != end)
      {
        if (exp != (Compound.nil))
        {
          if (!exp.car.equalp(head.car))
          {
            return KStream.theEmptyStream;
          }
        }
        else
          return KStream.theEmptyStream;
        head = head.cdr;
        exp = exp.cdr;
      }
      return MatchRestEnd(exp, cframe, env, globals);
    }

    public Flowable MatchRestEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp == (Compound.nil))
      {
        return cframe;
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchExprItem(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListMarker)) != null)
      {
        return MatchFlatBody(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchFlatBody(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return BindBodySegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds Params2 to every item after ParamListMarker in the second argument, in the frame that
    /// already holds the first argument's bindings. This list is not compared; it is the part
    /// allowed to differ.
    /// </summary>
    public Flowable BindBodySegment(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params2, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable MatchBodyItem(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp is SegmentAtom)
      {
        return MatchBodyList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchBodyList(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchBodyRun(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Lazily enumerates each position in the segment where MatchBodySingle succeeds, binding S1 to
    /// the items before it. On the first success it returns that result interleaved with a label 15
    /// promise that resumes from the next cell with the saved lastframe, which lacks S1. Example:
    /// for (x y E z) with only E matching, the first answer has S1 (x y); the resumed search keeps
    /// x as the start and tries z.
    /// </summary>
    public Flowable MatchBodyRun(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Flowable result = null;
      Frame lastframe = cframe;
      var br = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, br));
      while (exp != (Compound.nil))
      {
        // A failing position is skipped and S1 widened through setEnd. The first success returns
        // at once, leaving S1 ending just before the matched item.
        if ((result = MatchBodySingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          return result.interleave(new utils.GenericPromise(this, 15, new object[]{exp, iseg, lastframe, env, globals}));
        }
        else
          exp = exp.cdr;
        br.setEnd(exp);
      }
      // With the list exhausted, MatchBodySingle gets Compound.nil and returns theEmptyStream, so
      // an empty segment or a segment with no match yields no frames.
      return MatchBodySingle(exp, cframe, env, globals);
    }

    /// <summary>
    /// Matches the item at exp with MatchBodyHead; label 14 then binds S2 to the items after it
    /// through MatchBodyLoop.
    /// </summary>
    public Flowable MatchBodySingle(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        return MatchBodyHead(exp.car, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchBodyLoop(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return BindBodyTail(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// S2 spans from the given cell to the list end, so it holds everything after the matched item.
    /// </summary>
    public Flowable BindBodyTail(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable MatchBodyHead(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
      {
        return MatchBodyTail2(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds Name to the first Epair argument and requires exactly one more argument, which must
    /// pass the SubDeclMarker check.
    /// </summary>
    public Flowable MatchBodyTail2(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp.car));
        exp = exp.cdr;
      }
      else
        return KStream.theEmptyStream;
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      return MatchBodyCheck(exp.car, cframe, env, globals);
    }

    public Flowable MatchBodyCheck(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SubDeclMarker)) != null)
      {
        return MatchBodyRest(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchBodyRest(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchBodySegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Searches for an Args prefix of the SubDeclMarker arguments. MatchBodyFinal succeeds only
    /// where exactly one item remains, so Args can only be all items but the last, and that last
    /// item must pass the SeqMarker pattern. Label 13 resumes the search after a success.
    /// </summary>
    public Flowable MatchBodySegment(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Flowable result = null;
      Frame lastframe = cframe;
      var br = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, br));
      while (exp != (Compound.nil))
      {
        if ((result = MatchBodyFinal(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          return result.interleave(new utils.GenericPromise(this, 13, new object[]{exp, iseg, lastframe, env, globals}));
        }
        else
          exp = exp.cdr;
        br.setEnd(exp);
      }
      return MatchBodyFinal(exp, cframe, env, globals);
    }

    public Flowable MatchBodyFinal(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else
        return MatchBodyAtom(exp.car, cframe, env, globals);
    }

    public Flowable MatchBodyAtom(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqMarker)) != null)
      {
        return MatchBodyRest2(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchBodyRest2(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchBodyRun2(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Same lazy search inside the SeqMarker arguments: Ss1 is the prefix before an item that
    /// matches the EqualsAmpMarker pattern through MatchBodyContinue. Label 12 resumes the search
    /// to find later such items.
    /// </summary>
    public Flowable MatchBodyRun2(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Flowable result = null;
      Frame lastframe = cframe;
      var br = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Ss1, br));
      while (exp != (Compound.nil))
      {
        if ((result = MatchBodyContinue(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          return result.interleave(new utils.GenericPromise(this, 12, new object[]{exp, iseg, lastframe, env, globals}));
        }
        else
          exp = exp.cdr;
        br.setEnd(exp);
      }
      return MatchBodyContinue(exp, cframe, env, globals);
    }

    /// <summary>
    /// After a match, label 11 binds Ss2 to the items that follow the EqualsAmpMarker item.
    /// </summary>
    public Flowable MatchBodyContinue(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        return MatchBodyItem2(exp.car, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchBodyPair(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return BindBodyPair(exp, exp, cframe, env, globals);
    }

    public Flowable BindBodyPair(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.Ss2, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable MatchBodyItem2(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.EqualsAmpMarker)) != null)
      {
        return MatchBodyFlag(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds Variable to the first EqualsAmpMarker argument and requires exactly one more, which
    /// must pass the CallMarker check.
    /// </summary>
    public Flowable MatchBodyFlag(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Variable, exp.car));
        exp = exp.cdr;
      }
      else
        return KStream.theEmptyStream;
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      return MatchBodyFlagItem(exp.car, cframe, env, globals);
    }

    public Flowable MatchBodyFlagItem(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker)) != null)
      {
        return MatchBodyFlagRest(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds FuncRef to the first CallMarker argument. The second must pass the ParamListMarker
    /// check, which gives Params1, and label 10 binds Rest to the call arguments after it. Fewer
    /// than two call arguments fail.
    /// </summary>
    public Flowable MatchBodyFlagRest(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.FuncRef, exp.car));
        exp = exp.cdr;
      }
      else
        return KStream.theEmptyStream;
      if (exp != Compound.nil)
      {
        return MatchTripleItem(exp.car, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchBodyTriple(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return BindTripleSegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindTripleSegment(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable MatchTripleItem(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListMarker)) != null)
      {
        return MatchTripleRest(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchTripleRest(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return BindTripleTail(exp, exp, cframe, env, globals);
    }

    public Flowable BindTripleTail(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      // Params1 is every item after ParamListMarker in the first argument's call.
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params1, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// Rebuilds the rule 1 structure from the first argument's bindings: S1, then Epair(Name,
    /// SubDeclMarker(Args..., SeqMarker(Ss1..., EqualsAmpMarker(Variable, CallMarker(FuncRef,
    /// ParamListMarker(P...), Rest...)), Ss2...))), then S2, all wrapped by Segment. P is Params1
    /// when Greater says its SegmentLength exceeds that of Params2, otherwise Params2. Example:
    /// lengths 3 and 2 pick Params1; 2 and 2 pick Params2.
    /// </summary>
    public Flowable BuildMatchResult(environments.Environment env, Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.SubDeclMarker).apply(env.lookupVariable(SymbolCatalog.Args).crossAppend(env.lookupVariable(SymbolCatalog.SeqMarker).apply(env.lookupVariable(SymbolCatalog.Ss1).crossAppend(env.lookupVariable(SymbolCatalog.EqualsAmpMarker).apply(env.lookupVariable(SymbolCatalog.Variable).crossCons(env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.FuncRef).crossCons(env.lookupVariable(SymbolCatalog.ParamListMarker).apply((env.lookupVariable(SymbolCatalog.Greater).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params1).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Params2) : env.lookupVariable(SymbolCatalog.Params1)).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Ss2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil))), null, globals);
    }

    /// <summary>
    /// Rule 0 matcher, following MatchFrameList without the EqualsAmpMarker layer: MatchSegmentAtom
    /// finds the pattern item in the first segment, and label 8 checks the remaining arguments
    /// through MatchHeadCheck.
    /// </summary>
    public Flowable MatchHeadList(Compound exp, environments.Environment env, Globals globals)
    {
      Frame f = PairFrame.nil;
      if (exp != (Compound.nil))
      {
        return MatchSegmentAtom(exp.car, f, env, globals).flatmap(new utils.GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Exactly one remaining argument is allowed; it must be a SegmentAtom that holds exactly one
    /// item.
    /// </summary>
    public Flowable MatchHeadCheck(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else
        return MatchHeadItem(exp.car, cframe, env, globals);
    }

    public Flowable MatchHeadItem(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp is SegmentAtom)
      {
        return MatchHeadRest(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchHeadRest(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else
        return MatchHeadAtom(exp.car, cframe, env, globals);
    }

    public Flowable MatchHeadAtom(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
      {
        return MatchHeadCheckRest(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Name must equal the first argument's Name, and exactly one more item must follow, which must
    /// pass the SubDeclMarker check.
    /// </summary>
    public Flowable MatchHeadCheckRest(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == (Compound.nil)) || (!(cframe.getBinding(SymbolCatalog.Name)).firstValue().equalp(exp.car)))
      {
        return KStream.theEmptyStream;
      }
      exp = exp.cdr;
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      return MatchHeadTail(exp.car, cframe, env, globals);
    }

    public Flowable MatchHeadTail(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SubDeclMarker)) != null)
      {
        return MatchHeadSkip(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchHeadSkip(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchHeadSegment(exp, cframe, env, globals);
    }

    /// <summary>
    /// Walks the Args segment against the leading SubDeclMarker arguments; a binding that is not a
    /// SegmentAtom throws rather than failing.
    /// </summary>
    public Flowable MatchHeadSegment(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Compound head = null;
      Compound end = null;
      var c = cframe.getBinding(SymbolCatalog.Args).firstValue();
      if (c is SegmentAtom)
      {
        var crosscast = (SegmentAtom)c;
        end = crosscast.getEnd();
        head = crosscast.getStart();
      }
      else
        throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      while (head != end)
      {
        if (exp != (Compound.nil))
        {
          if (!exp.car.equalp(head.car))
          {
            return KStream.theEmptyStream;
          }
        }
        else
          return KStream.theEmptyStream;
        head = head.cdr;
        exp = exp.cdr;
      }
      return MatchHeadNext(exp, cframe, env, globals);
    }

    public Flowable MatchHeadNext(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else
        return MatchHeadFinal(exp.car, cframe, env, globals);
    }

    public Flowable MatchHeadFinal(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqMarker)) != null)
      {
        return MatchHeadDone(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchHeadDone(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchHeadBind(exp, cframe, env, globals);
    }

    /// <summary>
    /// Compares with Ss1; MatchHeadTailRest then expects the CallMarker item directly, with no
    /// EqualsAmpMarker around it.
    /// </summary>
    public Flowable MatchHeadBind(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Compound head = null;
      Compound end = null;
      var c = cframe.getBinding(SymbolCatalog.Ss1).firstValue();
      if (c is SegmentAtom)
      {
        var crosscast = (SegmentAtom)c;
        end = crosscast.getEnd();
        head = crosscast.getStart();
      }
      else
        throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      while (head != end)
      {
        if (exp != (Compound.nil))
        {
          if (!exp.car.equalp(head.car))
          {
            return KStream.theEmptyStream;
          }
        }
        else
          return KStream.theEmptyStream;
        head = head.cdr;
        exp = exp.cdr;
      }
      return MatchHeadTailRest(exp, cframe, env, globals);
    }

    /// <summary>
    /// Label 7 then checks that the items after the CallMarker item equal Ss2 and that nothing else
    /// follows.
    /// </summary>
    public Flowable MatchHeadTailRest(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp != (Compound.nil))
      {
        return MatchSegmentHeadItem(exp.car, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentHead(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchSegmentHeadRun(exp, cframe, env, globals);
    }

    public Flowable MatchSegmentHeadRun(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Compound head = null;
      Compound end = null;
      var c = cframe.getBinding(SymbolCatalog.Ss2).firstValue();
      if (c is SegmentAtom)
      {
        var crosscast = (SegmentAtom)c;
        end = crosscast.getEnd();
        head = crosscast.getStart();
      }
      else
        throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      while (head != end)
      {
        if (exp != (Compound.nil))
        {
          if (!exp.car.equalp(head.car))
          {
            return KStream.theEmptyStream;
          }
        }
        else
          return KStream.theEmptyStream;
        head = head.cdr;
        exp = exp.cdr;
      }
      return MatchSegmentHeadEnd(exp, cframe, env, globals);
    }

    public Flowable MatchSegmentHeadEnd(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp == (Compound.nil))
      {
        return cframe;
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentHeadItem(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker)) != null)
      {
        return MatchSegmentHeadRest(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// FuncRef must match. The next argument's ParamListMarker items become Params2, and label 6
    /// compares the rest of the call with Rest.
    /// </summary>
    public Flowable MatchSegmentHeadRest(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == (Compound.nil)) || (!(cframe.getBinding(SymbolCatalog.FuncRef)).firstValue().equalp(exp.car)))
      {
        return KStream.theEmptyStream;
      }
      exp = exp.cdr;
      if (exp != Compound.nil)
      {
        return MatchSegmentHeadAtom(exp.car, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentHeadTail(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchSegmentHeadCheck(exp, cframe, env, globals);
    }

    public Flowable MatchSegmentHeadCheck(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Compound head = null;
      Compound end = null;
      var c = cframe.getBinding(SymbolCatalog.Rest).firstValue();
      if (c is SegmentAtom)
      {
        var crosscast = (SegmentAtom)c;
        end = crosscast.getEnd();
        head = crosscast.getStart();
      }
      else
        throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
      while (head != end)
      {
        if (exp != (Compound.nil))
        {
          if (!exp.car.equalp(head.car))
          {
            return KStream.theEmptyStream;
          }
        }
        else
          return KStream.theEmptyStream;
        head = head.cdr;
        exp = exp.cdr;
      }
      return MatchSegmentHeadFinal(exp, cframe, env, globals);
    }

    public Flowable MatchSegmentHeadFinal(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp == (Compound.nil))
      {
        return cframe;
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentHeadAtom(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListMarker)) != null)
      {
        return MatchSegmentHeadBind(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentHeadBind(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return BindSegmentHeadRun(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Params2 is not compared; it is the run BuildRuleMatch may choose instead of Params1.
    /// </summary>
    public Flowable BindSegmentHeadRun(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params2, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable MatchSegmentAtom(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp is SegmentAtom)
      {
        return MatchSegmentValueRun(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentValueRun(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchSegmentRunCore(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Same lazy position search as MatchBodyRun, binding S1 and resuming through label 5; label 4
    /// binds S2 after each hit.
    /// </summary>
    public Flowable MatchSegmentRunCore(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Flowable result = null;
      Frame lastframe = cframe;
      var br = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, br));
      while (exp != (Compound.nil))
      {
        if ((result = MatchSegmentRunNext(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          return result.interleave(new utils.GenericPromise(this, 5, new object[]{exp, iseg, lastframe, env, globals}));
        }
        else
          exp = exp.cdr;
        br.setEnd(exp);
      }
      return MatchSegmentRunNext(exp, cframe, env, globals);
    }

    public Flowable MatchSegmentRunNext(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        return MatchSegmentRunItem(exp.car, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentBind(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return BindSegmentRun(exp, exp, cframe, env, globals);
    }

    public Flowable BindSegmentRun(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable MatchSegmentRunItem(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
      {
        return MatchSegmentRunCheck(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentRunCheck(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp.car));
        exp = exp.cdr;
      }
      else
        return KStream.theEmptyStream;
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      return MatchSegmentRunTail(exp.car, cframe, env, globals);
    }

    public Flowable MatchSegmentRunTail(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SubDeclMarker)) != null)
      {
        return MatchSegmentRunBody(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentRunBody(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchSegmentRunOuter(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Args search, resumed through label 3. Only the position leaving the last item can satisfy
    /// MatchSegmentRunRest.
    /// </summary>
    public Flowable MatchSegmentRunOuter(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Flowable result = null;
      Frame lastframe = cframe;
      var br = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, br));
      while (exp != (Compound.nil))
      {
        if ((result = MatchSegmentRunRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          return result.interleave(new utils.GenericPromise(this, 3, new object[]{exp, iseg, lastframe, env, globals}));
        }
        else
          exp = exp.cdr;
        br.setEnd(exp);
      }
      return MatchSegmentRunRest(exp, cframe, env, globals);
    }

    public Flowable MatchSegmentRunRest(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp == (Compound.nil)) || (exp.cdr != Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else
        return MatchSegmentRunAtom(exp.car, cframe, env, globals);
    }

    public Flowable MatchSegmentRunAtom(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqMarker)) != null)
      {
        return MatchSegmentRunBind(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentRunBind(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return MatchSegmentRunCore2(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Ss1 search over the SeqMarker arguments for an item that passes the CallMarker pattern,
    /// resumed through label 2. Label 1 binds Ss2 after a hit.
    /// </summary>
    public Flowable MatchSegmentRunCore2(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      Flowable result = null;
      Frame lastframe = cframe;
      var br = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Ss1, br));
      while (exp != (Compound.nil))
      {
        if ((result = MatchSegmentRunNext2(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          return result.interleave(new utils.GenericPromise(this, 2, new object[]{exp, iseg, lastframe, env, globals}));
        }
        else
          exp = exp.cdr;
        br.setEnd(exp);
      }
      return MatchSegmentRunNext2(exp, cframe, env, globals);
    }

    public Flowable MatchSegmentRunNext2(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        return MatchSegmentRunItem2(exp.car, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentRunStart(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return BindSegmentRunStart(exp, exp, cframe, env, globals);
    }

    public Flowable BindSegmentRunStart(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.Ss2, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable MatchSegmentRunItem2(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker)) != null)
      {
        return MatchSegmentRunSecond(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds FuncRef, then Params1 from the ParamListMarker item; label 0 binds Rest to the call
    /// arguments after it.
    /// </summary>
    public Flowable MatchSegmentRunSecond(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.FuncRef, exp.car));
        exp = exp.cdr;
      }
      else
        return KStream.theEmptyStream;
      if (exp != Compound.nil)
      {
        return MatchSegmentRunFirst(exp.car, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentRunBegin(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return BindSegmentRunBegin(exp, exp, cframe, env, globals);
    }

    public Flowable BindSegmentRunBegin(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable MatchSegmentRunFirst(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListMarker)) != null)
      {
        return MatchSegmentRunSecondRest(((Compound)exp).cdr, cframe, env, globals);
      }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSegmentRunSecondRest(Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return BindSegmentRunFirst(exp, exp, cframe, env, globals);
    }

    public Flowable BindSegmentRunFirst(Compound exp, Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params1, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// Rebuilds the rule 0 structure as Segment of S1, Epair(Name, SubDeclMarker(Args...,
    /// SeqMarker(Ss1..., CallMarker(FuncRef, ParamListMarker(P...), Rest...), Ss2...))) and S2. P
    /// is chosen as in BuildMatchResult: Params1 only when it is strictly longer than Params2.
    /// </summary>
    public Flowable BuildRuleMatch(environments.Environment env, Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.SubDeclMarker).apply(env.lookupVariable(SymbolCatalog.Args).crossAppend(env.lookupVariable(SymbolCatalog.SeqMarker).apply(env.lookupVariable(SymbolCatalog.Ss1).crossAppend(env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.FuncRef).crossCons(env.lookupVariable(SymbolCatalog.ParamListMarker).apply((env.lookupVariable(SymbolCatalog.Greater).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params1).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Params2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Params2) : env.lookupVariable(SymbolCatalog.Params1)).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Ss2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil))), null, globals);
    }

    /// <summary>
    /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects created
    /// in this class. label picks the method, state holds the values saved when the object was
    /// made, and arg is the frame produced by the preceding step; each cast must agree with its
    /// creation site's state array order. Promise labels 15, 13, 12, 5, 3 and 2 ignore arg and
    /// resume a position search past the saved cell, with the saved frame that lacks the segment
    /// binding.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable result = null;
      switch (label)
      {
        case 23:
          // InternalFunction.addjoinresult is a static field used to carry the adjoined
          // environment to the next line; labels 19 and 9 write the same field.
          InternalFunction.addjoinresult = env.adjoin((environments.Frame)arg.getHead());
          result = ExpandRules(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
        case 22:
          // Flatmap continuations such as this one receive arg as the next frame and continue
          // matching the saved remainder in state[0].
          result = MatchEmptyOrSegment((Compound)state[0], (environments.Frame)arg, (environments.Environment)state[1], (Globals)state[2]);
          break;
        case 21:
          result = MatchSegmentTail((Compound)state[0], (Compound)state[1], (environments.Frame)arg, (environments.Environment)state[2], (Globals)state[3]);
          break;
        case 20:
          result = MatchSegmentPair((Compound)state[0], (Compound)state[1], (environments.Frame)arg, (environments.Environment)state[2], (Globals)state[3]);
          break;
        case 19:
          InternalFunction.addjoinresult = env.adjoin((environments.Frame)arg.getHead());
          result = BuildMatchResult(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
        case 18:
          result = MatchSingleAtom((Compound)state[0], (environments.Frame)arg, (environments.Environment)state[1], (Globals)state[2]);
          break;
        case 17:
          result = MatchExpressionList((Compound)state[0], (environments.Frame)arg, (environments.Environment)state[1], (Globals)state[2]);
          break;
        case 16:
          result = MatchCallArgsRest((Compound)state[0], (environments.Frame)arg, (environments.Environment)state[1], (Globals)state[2]);
          break;
        case 15:
          // state[0] is the cell where the last success was found, so its cdr restarts the search
          // past it, while state[1] keeps the segment's original start.
          result = MatchBodyRun(((Compound)state[0]).cdr, (Compound)state[1], (environments.Frame)state[2], (environments.Environment)state[3], (Globals)state[4]);
          break;
        case 14:
          result = MatchBodyLoop((Compound)state[0], (environments.Frame)arg, (environments.Environment)state[1], (Globals)state[2]);
          break;
        case 13:
          result = MatchBodySegment(((Compound)state[0]).cdr, (Compound)state[1], (environments.Frame)state[2], (environments.Environment)state[3], (Globals)state[4]);
          break;
        case 12:
          result = MatchBodyRun2(((Compound)state[0]).cdr, (Compound)state[1], (environments.Frame)state[2], (environments.Environment)state[3], (Globals)state[4]);
          break;
        case 11:
          result = MatchBodyPair((Compound)state[0], (environments.Frame)arg, (environments.Environment)state[1], (Globals)state[2]);
          break;
        case 10:
          result = MatchBodyTriple((Compound)state[0], (environments.Frame)arg, (environments.Environment)state[1], (Globals)state[2]);
          break;
        case 9:
          InternalFunction.addjoinresult = env.adjoin((environments.Frame)arg.getHead());
          result = BuildRuleMatch(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
        case 8:
          result = MatchHeadCheck((Compound)state[0], (environments.Frame)arg, (environments.Environment)state[1], (Globals)state[2]);
          break;
        case 7:
          result = MatchSegmentHead((Compound)state[0], (environments.Frame)arg, (environments.Environment)state[1], (Globals)state[2]);
          break;
        case 6:
          result = MatchSegmentHeadTail((Compound)state[0], (environments.Frame)arg, (environments.Environment)state[1], (Globals)state[2]);
          break;
        case 5:
          result = MatchSegmentRunCore(((Compound)state[0]).cdr, (Compound)state[1], (environments.Frame)state[2], (environments.Environment)state[3], (Globals)state[4]);
          break;
        case 4:
          result = MatchSegmentBind((Compound)state[0], (environments.Frame)arg, (environments.Environment)state[1], (Globals)state[2]);
          break;
        case 3:
          result = MatchSegmentRunOuter(((Compound)state[0]).cdr, (Compound)state[1], (environments.Frame)state[2], (environments.Environment)state[3], (Globals)state[4]);
          break;
        case 2:
          result = MatchSegmentRunCore2(((Compound)state[0]).cdr, (Compound)state[1], (environments.Frame)state[2], (environments.Environment)state[3], (Globals)state[4]);
          break;
        case 1:
          result = MatchSegmentRunStart((Compound)state[0], (environments.Frame)arg, (environments.Environment)state[1], (Globals)state[2]);
          break;
        case 0:
          result = MatchSegmentRunBegin((Compound)state[0], (environments.Frame)arg, (environments.Environment)state[1], (Globals)state[2]);
          break;
      }
      return result;
    }

    /// <summary>
    /// Creates a copy bound to env with the same closureid; the constructor does not read globals,
    /// so null is passed for it.
    /// </summary>
    public override ClosureAtom getcopy(environments.Environment env)
    {
      return new ModulePredicates(closureid, env, null);
    }
  }
}
