/*
 * Tests s-expressions against fixed shapes and yields streams of binding frames:
 * KStream.theEmptyStream means no match, and a lone Frame is returned as a one-solution stream.
 * Each functor check hands the form's arguments to an argument matcher, which adds bindings such
 * as FieldName, BagName, Number or Symbol1 to a growing frame. Segment matchers bind a variable to
 * a prefix of a list and lengthen it until the remainder matches. Work on list tails and on
 * further segment lengths goes to GenericInternalFunction and GenericPromise objects on this
 * closure, picked by number. RunRule takes the first match of the query result, adds it to the
 * environment, and builds a report from a name that ComputeOrigVarName derives from VarName.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq {
public partial class ClauseClosure : ClosureAtom {
/// <summary>
/// Finds the shortest prefix of iseg, bound to SymbolS0, after which the remaining list matches as
/// Epair forms.
/// </summary>
public Flowable MatchEpairSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  Frame baseframe = cframe;
  Flowable lastresolution = null;
  // The segment runs from iseg up to exp and starts empty. It is bound only once, so each later
  // setEnd call changes the value that cframe already holds.
  SegmentAtom currentsegment = new SegmentAtom(iseg, exp);
  cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolS0, currentsegment));
  while ((exp != Compound.nil)){
    // On the first successful split, its frames are interleaved with promise 10, which receives
    // exp, iseg and baseframe, the frame from before SymbolS0 was bound.
    if ((lastresolution = MatchEpairList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
      return lastresolution.interleave(
        new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[]{exp, iseg, baseframe, env, globals}));
    } else {
      // Example: for (a b c), the first try binds SymbolS0 to an empty segment and matches (a b
      // c). If that fails, exp becomes (b c) and SymbolS0 now covers (a).
      exp = exp.cdr;
      currentsegment.setEnd(exp);
    }
  }
  // With exp now nil, MatchEpairList returns the empty stream, so a segment covering the whole
  // list never produces a match here.
  return MatchEpairList(exp, cframe, env, globals);
}

/// <summary>
/// Matches the head as an Epair form, then passes each resulting frame, along with the tail, env
/// and globals, to internal function 9. An empty list gives no match.
/// </summary>
public Flowable MatchEpairList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp != Compound.nil) {
    return MatchEpair(exp.car, cframe, env, globals).
          flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
  } else { return KStream.theEmptyStream; }
}

public Flowable MatchRestAsSymbol2(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return BindRestAsSymbol2(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds Symbol2 to everything from exp to the end of the list, including the empty list, so this
/// always yields exactly one frame.
/// </summary>
public Flowable BindRestAsSymbol2(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Symbol2, new SegmentAtom(exp, Compound.nil)));
}

public Flowable MatchEpair(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// wfeFunctorCheckExpression returns null when exp is not an Epair form; otherwise its result is
// cast to Compound and its cdr holds the arguments.
if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null) {
  return MatchEpairArgs(((Compound)exp).cdr, cframe, env, globals);
} else { return KStream.theEmptyStream; }
}

/// <summary>
/// Needs exactly two arguments: the first is bound to FieldName and the second must be a
/// StringMarker form. Example: (Epair x (StringMarker 5)) binds FieldName to x and Number to 5.
/// </summary>
public Flowable MatchEpairArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Compound.nil) {
  cframe = cframe.addBinding(new Binding(UpgradeSymbols.FieldName, exp.car));
  exp = exp.cdr;
} else { return KStream.theEmptyStream; }
// Fails if the second argument is missing or a third one follows.
if (exp != Compound.nil && exp.cdr == Compound.nil) {
  return MatchStringMarker(exp.car, cframe, env, globals);
} else { return KStream.theEmptyStream; }
}

public Flowable MatchStringMarker(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.StringMarker)) != null) {
  return MatchStringMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
} else { return KStream.theEmptyStream; }
}

public Flowable MatchStringMarkerArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Only a single argument is accepted; it is bound to Number and the extended frame is returned as
// the one solution.
if (exp != Compound.nil && exp.cdr == Compound.nil) {
  cframe = cframe.addBinding(new Binding(UpgradeSymbols.Number, exp.car));
  return cframe;
} else { return KStream.theEmptyStream; }
}

public Flowable MatchBag(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null) {
  return MatchBagArgs(((Compound)exp).cdr, cframe, env, globals);
} else { return KStream.theEmptyStream; }
}

/// <summary>
/// Needs a first argument, bound to BagName, and a second that matches as ShiftTypeDefinition. Each
/// of its frames, with the arguments after it, goes to internal function 8.
/// </summary>
public Flowable MatchBagArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Compound.nil) {
  cframe = cframe.addBinding(new Binding(UpgradeSymbols.BagName, exp.car));
  exp = exp.cdr;
} else { return KStream.theEmptyStream; }
if (exp != Compound.nil) {
  return MatchShiftTypeDefinition(exp.car, cframe, env, globals).
      flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
} else { return KStream.theEmptyStream; }
}

public Flowable MatchRestAsSymbol3(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return BindRestAsSymbol3(exp, exp, cframe, env, globals);
}

/// <summary>
/// Like BindRestAsSymbol2, but binds Symbol3 to the rest of the list.
/// </summary>
public Flowable BindRestAsSymbol3(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Symbol3, new SegmentAtom(exp, Compound.nil)));
}

public Flowable MatchShiftTypeDefinition(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ShiftTypeDefinition)) != null) {
  return MatchShiftTypeDefinitionArgs(((Compound)exp).cdr, cframe, env, globals);
} else { return KStream.theEmptyStream; }
}

public Flowable MatchShiftTypeDefinitionArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  // Passing exp as both the list and the segment start makes the first try an empty SymbolS0
  // segment before the field matches.
  return MatchFieldSegment(exp, exp, cframe, env, globals);
}

/// <summary>
/// Same prefix search as MatchEpairSegment, but the remainder is matched as field Epair forms and
/// further alternatives go to promise 7.
/// </summary>
public Flowable MatchFieldSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  Frame baseframe = cframe;
  Flowable lastresolution = null;
  SegmentAtom currentsegment = new SegmentAtom(iseg, exp);
  cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolS0, currentsegment));
  while ((exp != Compound.nil)){
    if ((lastresolution = MatchFieldList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
      return lastresolution.interleave(
        new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, iseg, baseframe, env, globals}));
    } else {
      exp = exp.cdr;
      currentsegment.setEnd(exp);
    }
  }
  return MatchFieldList(exp, cframe, env, globals);
}

/// <summary>
/// Matches the head as a field Epair, then hands each frame and the tail to internal function 6; an
/// empty list gives no match.
/// </summary>
public Flowable MatchFieldList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp != Compound.nil) {
    return MatchFieldEpair(exp.car, cframe, env, globals).
          flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
  } else { return KStream.theEmptyStream; }
}

public Flowable MatchFieldRestAsSymbol2(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return BindFieldRestAsSymbol2(exp, exp, cframe, env, globals);
}

public Flowable BindFieldRestAsSymbol2(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Symbol2, new SegmentAtom(exp, Compound.nil)));
}

public Flowable MatchFieldEpair(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null) {
  return MatchFieldEpairArgs(((Compound)exp).cdr, cframe, env, globals);
} else { return KStream.theEmptyStream; }
}

/// <summary>
/// Same two-argument rule as MatchEpairArgs, but the second argument must be an ArrayMarker form.
/// </summary>
public Flowable MatchFieldEpairArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Compound.nil) {
  cframe = cframe.addBinding(new Binding(UpgradeSymbols.FieldName, exp.car));
  exp = exp.cdr;
} else { return KStream.theEmptyStream; }
if (exp != Compound.nil && exp.cdr == Compound.nil) {
  return MatchArrayMarker(exp.car, cframe, env, globals);
} else { return KStream.theEmptyStream; }
}

public Flowable MatchArrayMarker(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ArrayMarker)) != null) {
  return MatchArrayMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
} else { return KStream.theEmptyStream; }
}

public Flowable MatchArrayMarkerArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return BindArrayMarkerArgs(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds Symbol1 to all of the ArrayMarker's arguments, so an ArrayMarker with any number of
/// arguments matches.
/// </summary>
public Flowable BindArrayMarkerArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Symbol1, new SegmentAtom(exp, Compound.nil)));
}

/// <summary>
/// Only the head of the query stream is matched, and only the first frame of a successful match is
/// used. With no match, the result is Compound.nil.
/// </summary>
public Flowable RunRule(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  Sexp exp = RunQuery(env, globals).getHead();
  Flowable result = null;
  Frame newframe = PairFrame.nil;
  if ((result = MatchSingleKeyword(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
    // Adding the frame to env makes the bindings from MatchSingleKeyword visible to the lookups in
    // ReportCommonDialogControl.
    env = env.adjoin((Frame) result.getHead());
    return ReportCommonDialogControl(env, globals);
  } else { result = PairFrame.nil; return Compound.nil; }
}

/// <summary>
/// OrigVarName must be defined and forced before the next line looks it up. The list of
/// LogmCommonDialogControl's value followed by OrigVarName's value is then passed to the LogEwi
/// function, with null as the second argument.
/// </summary>
public Flowable ReportCommonDialogControl(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  ((Sexp) env.defineVariable(UpgradeSymbols.OrigVarName, ComputeOrigVarName(env, globals))).forceAllSolutions();
  return env.lookupVariable(UpgradeSymbols.LogEwi).apply(env.lookupVariable(UpgradeSymbols.LogmCommonDialogControl).crossCons(env.lookupVariable(UpgradeSymbols.OrigVarName).crossCons(Compound.nil)), null, globals);
}

/// <summary>
/// Uses only the first value of VarName. If it is a string whose characters match the pattern, the
/// StringKeyword function is applied to the prefix bound to SymbolS; otherwise VarName is returned
/// unchanged.
/// </summary>
public Flowable ComputeOrigVarName(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  Sexp exp = env.lookupVariable(UpgradeSymbols.VarName).getHead();
  Flowable result = null;
  Frame newframe = PairFrame.nil;
  if ((result = MatchVarNameString(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
    env = env.adjoin((Frame) result.getHead());
    return env.lookupVariable(UpgradeSymbols.StringKeyword).apply(env.lookupVariable(UpgradeSymbols.SymbolS).crossAppend(Compound.nil), null, globals);
  } else { result = PairFrame.nil; env = env.adjoin((Frame) result.getHead());
return env.lookupVariable(UpgradeSymbols.VarName); }
}

public Flowable MatchVarNameString(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Only string atoms are matched; their characters are matched as a list.
if (exp is StringAtom) {
  return MatchVarNameChars(((StringAtom)exp).toCharList(), cframe, env, globals);
} else { return KStream.theEmptyStream; }
}

public Flowable MatchVarNameChars(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return MatchVarNameSegment(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds SymbolS to the shortest character prefix whose remainder matches MatchFourPartForm, trying
/// longer prefixes until one does; later splits go to promise 5.
/// </summary>
public Flowable MatchVarNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  Frame baseframe = cframe;
  Flowable lastresolution = null;
  SegmentAtom currentsegment = new SegmentAtom(iseg, exp);
  cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolS, currentsegment));
  while ((exp != Compound.nil)){
    if ((lastresolution = MatchFourPartForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
      return lastresolution.interleave(
        new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, iseg, baseframe, env, globals}));
    } else {
      exp = exp.cdr;
      currentsegment.setEnd(exp);
    }
  }
  // This last call tests the whole string as SymbolS with an empty remainder; whether it matches
  // depends on MatchFourPartForm.
  return MatchFourPartForm(exp, cframe, env, globals);
}
}
}
