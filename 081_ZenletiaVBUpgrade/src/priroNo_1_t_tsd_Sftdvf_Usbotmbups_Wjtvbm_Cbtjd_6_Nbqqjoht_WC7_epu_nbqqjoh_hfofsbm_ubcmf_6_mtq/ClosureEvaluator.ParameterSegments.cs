/*
 * Matches list-shaped expressions against fixed shapes and turns each match into a frame of symbol
 * bindings, returned as a Flowable, while a failed match returns KStream.theEmptyStream. The
 * segment entry points unwrap a SegmentAtom, bind its leading elements by position to five or nine
 * SymbolCatalog symbols, and bind whatever is left as a new segment under Others. The functor
 * checks pass an expression and a head symbol (Call, ParamList or Dot) to
 * WfeHelper.wfeFunctorCheckExpression and, on a non-null result, bind from the compound's cdr. The
 * Call path checks its first argument against Dot and chains the result with flatmap through a
 * GenericInternalFunction that carries the remaining arguments, env and globals. Each binding step
 * replaces cframe with the frame addBinding returns, so bindings build up in call order.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq
{
public partial class ClosureEvaluator : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

  /// <summary>
  /// Only a SegmentAtom is accepted; any other Sexp, including a plain Compound list, yields the
  /// empty stream.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFiveParameterSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
    {
        // segmentValue() supplies the wrapped Compound, and the caller's cframe is passed on so
        // the new bindings extend it.
        return BindFiveParameters(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
  }

  /// <summary>
  /// Consumes the list from the front by position: for (a b c d e f g) it binds Pic=a, X1=b, Y1=c,
  /// W1=d and H1=e, and the rest step binds Others to the segment (f g).
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveParameters(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // Every step tests for nil before reading car, so a list shorter than five, such as (a b c d),
    // ends in the empty stream and the partly extended frame is dropped.
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        // addBinding's result replaces cframe, so the next step extends the frame that already
        // holds Pic.
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Pic, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X1, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y1, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.W1, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.H1, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }

    // At this point exp is the tail after five elements and may be nil; it is passed as both the
    // first and the second argument.
    return BindFiveParameterRest(exp, exp, cframe, env, globals);

  }

  /// <summary>
  /// Wraps the leftover tail in a new SegmentAtom with Compound.nil as its second argument, binds
  /// it to Others, and returns the frame itself as the single result.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveParameterRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
      
// With exactly five elements the tail is nil, so Others is still bound, to a segment over
// Compound.nil, and the match succeeds.
return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Others, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

  }

  /// <summary>
  /// Same gate as the five-parameter entry point: non-segment input gives the empty stream, and a
  /// segment's Compound goes to the nine-way binder.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNineParameterSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
    {
        return BindNineParameters(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
  }

  /// <summary>
  /// Binds nine leading elements in the order Pic, X1, Y1, W1, H1, X2, Y2, W2, H2; for (p a b c d e
  /// f g h i) Others ends up as the segment (i).
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNineParameters(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // Each of the nine nil checks is a failure point, so any list with fewer than nine elements
    // yields the empty stream.
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Pic, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X1, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y1, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.W1, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.H1, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
    // The first five steps match BindFiveParameters, so a list of five to eight elements passes
    // that binder but fails here.
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X2, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y2, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.W2, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.H2, exp.car));
        exp = exp.cdr;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }

    // The tail left after nine elements goes on to be bound under Others, and an empty tail is
    // accepted.
    return BindNineParameterRest(exp, exp, cframe, env, globals);

  }

  /// <summary>
  /// Works like BindFiveParameterRest: the remaining tail becomes one segment bound to Others, and
  /// the extended frame is returned.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNineParameterRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
      
return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Others, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

  }

  /// <summary>
  /// Accepts only expressions that the helper confirms against the Call symbol, then processes the
  /// argument list after the head.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedFunctorTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // The helper's result overwrites exp; a null result means the Call check failed and the empty
    // stream is returned.
    if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Call)) != null)
    {
        // The non-null result is treated as a Compound, and its cdr drops the head, so only the
        // arguments reach the argument processor.
        return FlatMapFifteenArguments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
  }

  /// <summary>
  /// Requires at least one argument: the first must pass the Dot check, and each frame that check
  /// produces is fed through flatmap.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFifteenArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        // The head check receives the incoming cframe, while the object array holds only the
        // remaining arguments, env and globals, so later processing takes its frame from the
        // stream rather than from this call.
        return EvaluateCheckedHeadForm(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
  }

  /// <summary>
  /// Same shape as FlatMapFifteenArguments, but the first argument must pass the ParamList check,
  /// and the GenericInternalFunction is built with 14 instead of 15.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFourteenArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        // An empty argument list never reaches this line; it returns the empty stream below
        // instead.
        return EvaluateCheckedRestOne(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
  }

  /// <summary>
  /// Binds the whole compound, with no length check, as one segment under T; a nil list gives T a
  /// segment over Compound.nil.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromCompound(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // The same compound is passed twice, as the segment content and as the second argument.
    return BindSegmentBinding(exp, exp, cframe, env, globals);
  }

  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBinding(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
      
// The returned frame is the single result, so this path has no failure case of its own.
return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

  }

  /// <summary>
  /// Succeeds only for expressions that pass the ParamList check, and then collects every argument
  /// after the head under Params.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedRestOne(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // A null result from the helper means the expression is not a ParamList form, and the empty
    // stream is returned.
    if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamList)) != null)
    {
        return BindRestOfCheckedTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
  }

  /// <summary>
  /// Forwards the argument list unchanged, passing it in both compound positions of the segment
  /// binder.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestOfCheckedTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return BindTailSegmentBinding(exp, exp, cframe, env, globals);
  }

  /// <summary>
  /// Binds Params to a segment of all the arguments; for (ParamList a b) Params becomes the segment
  /// (a b), and for (ParamList) it becomes a segment over Compound.nil.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentBinding(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
      
return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

  }

  /// <summary>
  /// Checks the expression against Dot and then requires exactly two arguments after the head.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedHeadForm(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // The null test rejects non-Dot forms before any cast to Compound is tried.
    if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Dot)) != null)
    {
        return BindTwoArgumentsWithLength(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
  }

  /// <summary>
  /// The length gate admits only two-element lists: (a b) binds X=a and Y=b, while (a) or (a b c)
  /// yields the empty stream.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgumentsWithLength(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // Because of the length check, both car reads below are guaranteed a non-nil cell.
    if ((exp.Length() == 2))
    {
        // X is bound first, and the frame returned here is the one that receives Y.
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y, exp.car));
        exp = exp.cdr;
        // The frame is returned directly as its one-element result stream.
        return cframe;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
  }

  /// <summary>
  /// Matches a list holding exactly one element and binds that element to Expression.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // Starts from the empty PairFrame.nil rather than from a caller's frame, so the result holds
    // only this one binding.
    global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Fails when the list is nil or when it has a second element: (e) binds Expression=e, while ()
    // and (e f) give the empty stream.
    if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, exp.car));
        return cframe;

    }
    else
    {
        return (Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    }
  }

  /// <summary>
  /// Forwards env and globals to Evaluate and returns its stream unchanged.
  /// </summary>
  public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithEnvironment(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return Evaluate(env, globals);
  }
}
}
