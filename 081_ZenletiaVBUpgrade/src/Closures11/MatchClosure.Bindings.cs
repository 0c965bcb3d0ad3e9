/*
 * Rewrites a parsed expression form by structural pattern matching. Each Match method tests the
 * form's functor with WfeHelper.wfeFunctorCheckExpression, and each Bind method checks the
 * argument count and extends a Frame with keyword-symbol bindings. A hit returns a non-empty
 * Flowable of frames, and a miss returns the shared KStream.theEmptyStream, which callers detect
 * by reference. Evaluate2 and ExecuteProgram try their patterns in a fixed order, adjoin the first
 * frame of the first hit to the environment, and build the result by applying function values
 * looked up from it.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.Closures11
{
public partial class MatchClosure : ClosureAtom
{
/// <summary>
/// Example: if the form is a two-argument FuncallKeyword form (a b), the first test fails on its
/// DotKeyword functor. The second test binds Item to a and ItemValue to b. The result is then
/// FuncallKeyword applied to the list (DotKeyword applied to (a, IdKeyword applied to the IsNull
/// compound), b).
/// </summary>
public Flowable Evaluate2(Environment env, Globals globals)
{
  // The ExpDefProp value is wrapped as a one-element list and passed to the ToRes function, and
  // only the head of the returned Flowable is matched below.
  Sexp line = env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.ExpDefProp).crossCons(Compound.nil), null, globals).getHead();
  Flowable flowable2 = null;
  // Every matcher below is given this empty PairFrame as its starting frame.
  Frame frame2 = PairFrame.nil;
  // Order matters: a DotKeyword form whose first argument is a two-argument FuncallKeyword form is
  // tried before the bare FuncallKeyword form, and both come before the ValInArrayKeyword
  // patterns.
  if (!ReferenceEquals(flowable2 = this.MatchFirstArgument(line, frame2, env, globals), KStream.theEmptyStream))
  {
    // Only the first frame of the match stream is used, and any further frames are ignored.
    // Adjoining it makes Item and ItemValue resolvable through lookupVariable.
    env = env.adjoin((Frame)(object)flowable2.getHead());
    Flowable clause = env.lookupVariable(KeywordSymbols.FuncallKeyword);
    Flowable collection = env.lookupVariable(KeywordSymbols.DotKeyword);
    Flowable collection2 = env.lookupVariable(KeywordSymbols.Item);
    Flowable flowable3 = env.lookupVariable(KeywordSymbols.IdKeyword);
    Compound compound;
    // IsNullCompound is a lazily built static cache: the one-element compound holding IsNullName
    // is created on first use and then reused by every branch.
    if (VisualBasicAliasTable.IsNullCompound != null)
    {
      compound = VisualBasicAliasTable.IsNullCompound;
    }
    else
    {
      compound = new Compound(VisualBasicAliasTable.IsNullName, Compound.nil);
      VisualBasicAliasTable.IsNullCompound = compound;
    }
    // crossCons with Compound.nil turns a single value into a one-element list. Item is consed
    // onto that list to form the two-element argument list for DotKeyword.
    return clause.apply(collection.apply(collection2.crossCons(flowable3.apply(compound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ItemValue).crossCons(Compound.nil)), null, globals);
  }
  // This branch gives the same rewrite as the one above, reached when the form is a bare
  // two-argument FuncallKeyword form that is not wrapped in DotKeyword.
  if (!ReferenceEquals(flowable2 = this.MatchTwoValuesAlt(line, frame2, env, globals), KStream.theEmptyStream))
  {
    env = env.adjoin((Frame)(object)flowable2.getHead());
    Flowable clause2 = env.lookupVariable(KeywordSymbols.FuncallKeyword);
    Flowable collection3 = env.lookupVariable(KeywordSymbols.DotKeyword);
    Flowable collection4 = env.lookupVariable(KeywordSymbols.Item);
    Flowable flowable4 = env.lookupVariable(KeywordSymbols.IdKeyword);
    Compound compound2;
    if (VisualBasicAliasTable.IsNullCompound != null)
    {
      compound2 = VisualBasicAliasTable.IsNullCompound;
    }
    else
    {
      compound2 = new Compound(VisualBasicAliasTable.IsNullName, Compound.nil);
      VisualBasicAliasTable.IsNullCompound = compound2;
    }
    return clause2.apply(collection3.apply(collection4.crossCons(flowable4.apply(compound2, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ItemValue).crossCons(Compound.nil)), null, globals);
  }
  // This branch matches a two-argument ValInArrayKeyword form, and FuncallKeyword is still the
  // outer function of the rebuilt expression.
  if (!ReferenceEquals(flowable2 = this.MatchTwoValues(line, frame2, env, globals), KStream.theEmptyStream))
  {
    env = env.adjoin((Frame)(object)flowable2.getHead());
    Flowable clause3 = env.lookupVariable(KeywordSymbols.FuncallKeyword);
    Flowable collection5 = env.lookupVariable(KeywordSymbols.DotKeyword);
    Flowable collection6 = env.lookupVariable(KeywordSymbols.Item);
    Flowable flowable5 = env.lookupVariable(KeywordSymbols.IdKeyword);
    Compound compound3;
    if (VisualBasicAliasTable.IsNullCompound != null)
    {
      compound3 = VisualBasicAliasTable.IsNullCompound;
    }
    else
    {
      compound3 = new Compound(VisualBasicAliasTable.IsNullName, Compound.nil);
      VisualBasicAliasTable.IsNullCompound = compound3;
    }
    return clause3.apply(collection5.apply(collection6.crossCons(flowable5.apply(compound3, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ItemValue).crossCons(Compound.nil)), null, globals);
  }
  // This branch matches a DotKeyword form whose first argument is a two-argument ValInArrayKeyword
  // form, and here ValInArrayKeyword is the outer function applied.
  if (!ReferenceEquals(flowable2 = this.MatchWholeForm(line, frame2, env, globals), KStream.theEmptyStream))
  {
    env = env.adjoin((Frame)(object)flowable2.getHead());
    Flowable clause4 = env.lookupVariable(KeywordSymbols.ValInArrayKeyword);
    Flowable collection7 = env.lookupVariable(KeywordSymbols.DotKeyword);
    Flowable collection8 = env.lookupVariable(KeywordSymbols.Item);
    Flowable flowable6 = env.lookupVariable(KeywordSymbols.IdKeyword);
    Compound compound4;
    if (VisualBasicAliasTable.IsNullCompound != null)
    {
      compound4 = VisualBasicAliasTable.IsNullCompound;
    }
    else
    {
      compound4 = new Compound(VisualBasicAliasTable.IsNullName, Compound.nil);
      VisualBasicAliasTable.IsNullCompound = compound4;
    }
    return clause4.apply(collection7.apply(collection8.crossCons(flowable6.apply(compound4, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ItemValue).crossCons(Compound.nil)), null, globals);
  }
  // In the fallback, BindWholeForm returns the extended frame itself, so Compound.nil is returned
  // unless that frame is the empty stream. Only in that case is OutOfTheLanguageException raised
  // with MatchCaseKey.
  if (!ReferenceEquals(flowable2 = this.BindWholeForm(line, PairFrame.nil, env, globals), KStream.theEmptyStream))
  {
    return Compound.nil;
  }
  throw new OutOfTheLanguageException(VisualBasicAliasTable.MatchCaseKey);
}
/// <summary>
/// This catch-all pattern has no structural test: it binds Else to the whole expression and returns
/// the extended frame directly as the match result.
/// </summary>
public Flowable BindWholeForm(Sexp expr, Frame cframe, Environment env, Globals globals)
{
  cframe = cframe.addBinding(new Binding(KeywordSymbols.Else, expr));
  return cframe;
}
public Flowable MatchWholeForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
  Sexp match;
  // A null result means the functor differs; otherwise the result is cast to Compound and its cdr
  // is taken as the argument list.
  if ((match = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DotKeyword)) != null)
  {
    return this.EvaluateWholeArgs(((Compound)match).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
}
/// <summary>
/// At least one argument is required. The first argument must pass MatchSingleValue, and flatmap
/// passes each frame it yields to the GenericInternalFunction built with index 14, along with the
/// remaining arguments, env and globals.
/// </summary>
public Flowable EvaluateWholeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
  if (!ReferenceEquals(exp, Compound.nil))
  {
    return this.MatchSingleValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
  }
  return KStream.theEmptyStream;
}
/// <summary>
/// This succeeds only on a list of exactly one element and binds Val to it. An empty list, or one
/// with two or more elements, yields the empty stream.
/// </summary>
public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
{
  // The negated condition reads as: the list is non-empty and its tail is nil.
  if (!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)))
  {
    cframe = cframe.addBinding(new Binding(KeywordSymbols.Val, exp.car));
    return cframe;
  }
  return KStream.theEmptyStream;
}
/// <summary>
/// This matches a ValInArrayKeyword form and delegates its argument list to BindTwoValues.
/// </summary>
public Flowable MatchSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
{
  Sexp match;
  if ((match = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ValInArrayKeyword)) != null)
  {
    return this.BindTwoValues(((Compound)match).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
}
/// <summary>
/// Exactly two arguments are required. Example: (x y) binds Item to x and ItemValue to y, while (x)
/// or (x y z) yields the empty stream. The frame returned by each addBinding call is the one kept.
/// </summary>
public Flowable BindTwoValues(Compound exp, Frame cframe, Environment env, Globals globals)
{
  if (exp.Length() == 2)
  {
    cframe = cframe.addBinding(new Binding(KeywordSymbols.Item, exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(KeywordSymbols.ItemValue, exp.car));
    exp = exp.cdr;
    return cframe;
  }
  return KStream.theEmptyStream;
}
public Flowable MatchTwoValues(Sexp exp, Frame cframe, Environment env, Globals globals)
{
  Sexp match;
  if ((match = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ValInArrayKeyword)) != null)
  {
    return this.BindTwoValuesAlt(((Compound)match).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
}
public Flowable BindTwoValuesAlt(Compound exp, Frame cframe, Environment env, Globals globals)
{
  if (exp.Length() == 2)
  {
    cframe = cframe.addBinding(new Binding(KeywordSymbols.Item, exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(KeywordSymbols.ItemValue, exp.car));
    exp = exp.cdr;
    return cframe;
  }
  return KStream.theEmptyStream;
}
/// <summary>
/// This matches a FuncallKeyword form, which is the pattern Evaluate2 tries second.
/// </summary>
public Flowable MatchTwoValuesAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
{
  Sexp match;
  if ((match = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.FuncallKeyword)) != null)
  {
    return this.BindPairOfValues(((Compound)match).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
}
public Flowable BindPairOfValues(Compound exp, Frame cframe, Environment env, Globals globals)
{
  if (exp.Length() == 2)
  {
    cframe = cframe.addBinding(new Binding(KeywordSymbols.Item, exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(KeywordSymbols.ItemValue, exp.car));
    exp = exp.cdr;
    return cframe;
  }
  return KStream.theEmptyStream;
}
/// <summary>
/// This is the first pattern Evaluate2 tries: a DotKeyword form whose first argument must pass
/// MatchHeadForm. The rest of the arguments go to the GenericInternalFunction built with index 13
/// via flatmap.
/// </summary>
public Flowable MatchFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
{
  Sexp match;
  if ((match = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DotKeyword)) != null)
  {
    return this.EvaluateFirstArgs(((Compound)match).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
}
public Flowable EvaluateFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
  if (!ReferenceEquals(exp, Compound.nil))
  {
    return this.MatchHeadForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
  }
  return KStream.theEmptyStream;
}
/// <summary>
/// This accepts only a one-element list and binds Val to its element.
/// </summary>
public Flowable BindSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
{
  if (!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)))
  {
    cframe = cframe.addBinding(new Binding(KeywordSymbols.Val, exp.car));
    return cframe;
  }
  return KStream.theEmptyStream;
}
public Flowable MatchHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
  Sexp match;
  if ((match = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.FuncallKeyword)) != null)
  {
    return this.BindPairBinding(((Compound)match).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
}
public Flowable BindPairBinding(Compound exp, Frame cframe, Environment env, Globals globals)
{
  if (exp.Length() == 2)
  {
    cframe = cframe.addBinding(new Binding(KeywordSymbols.Item, exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(KeywordSymbols.ItemValue, exp.car));
    exp = exp.cdr;
    return cframe;
  }
  return KStream.theEmptyStream;
}
/// <summary>
/// The head of the ExpDefProp value is matched against two patterns, and the function that
/// the_sexecuting builds from GetType and the SymbolTable value is applied. Unlike Evaluate2, a
/// form matching neither pattern returns Compound.nil instead of throwing.
/// </summary>
public Flowable ExecuteProgram(Environment env, Globals globals)
{
  Sexp item = env.lookupVariable(KeywordSymbols.ExpDefProp).getHead();
  Flowable flowable2 = null;
  Frame frame2 = PairFrame.nil;
  if (!ReferenceEquals(flowable2 = this.m217628(item, frame2, env, globals), KStream.theEmptyStream))
  {
    env = env.adjoin((Frame)(object)flowable2.getHead());
    // The argument list holds the value returned by calling GetFirstElementFromWithExpressionStack
    // with an empty argument list.
    return MUtils.the_sexecuting(KeywordSymbols.GetType, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.GetFirstElementFromWithExpressionStack).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
  }
  if (!ReferenceEquals(flowable2 = this.MatchBodyForm(item, frame2, env, globals), KStream.theEmptyStream))
  {
    env = env.adjoin((Frame)(object)flowable2.getHead());
    // The argument is the value of X as looked up in the extended environment.
    return MUtils.the_sexecuting(KeywordSymbols.GetType, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.X).crossCons(Compound.nil), null, globals);
  }
  return Compound.nil;
}
/// <summary>
/// This matches a DotType form whose first argument passes m217650. The rest of the arguments go to
/// the GenericInternalFunction built with index 12 via flatmap.
/// </summary>
public Flowable MatchBodyForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
  Sexp match;
  if ((match = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DotType)) != null)
  {
    return this.EvaluateBodyArgs(((Compound)match).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
}
public Flowable EvaluateBodyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
  if (!ReferenceEquals(exp, Compound.nil))
  {
    return this.m217650(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
  }
  return KStream.theEmptyStream;
}
/// <summary>
/// A one-element list is required, and unlike BindSingleValue this binds nothing itself: the
/// element must also match MatchSingleBody.
/// </summary>
public Flowable BindSingleBody(Compound exp, Frame cframe, Environment env, Globals globals)
{
  if (!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)))
  {
    return this.MatchSingleBody(exp.car, cframe, env, globals);
  }
  return KStream.theEmptyStream;
}
/// <summary>
/// This matches an IdType form and passes its argument list, with the current frame, to z1217651.
/// </summary>
public Flowable MatchSingleBody(Sexp exp, Frame cframe, Environment env, Globals globals)
{
  Sexp match;
  if ((match = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null)
  {
    return this.z1217651(((Compound)match).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
}
}
}
