/*
 * Implements several S-expression rewrite rules as one closure atom, with `closureid` choosing
 * which rule `apply` runs. Rule 2 reads a type, a name and trailing old elements, fetches new
 * elements for that name and type, and builds a `VbObjectMarker` form from all of them. Rule 1
 * wraps its arguments in a `RubyObject` call. Rule 0 checks a fixed control-array type shape and
 * rebuilds it around `VbObjectControlArray`. Rules 3 and 4 are small helpers; rule 3 is created by
 * `BuildVbObject` itself. Each match step returns a `Frame` on success or `KStream.theEmptyStream`
 * on failure, and chained steps re-enter `call` through a numeric label stored with their captured
 * state.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.PatternMatching3
{
  /// <summary>
  /// The rule to run is held in `closureid`, and the environment used by `apply` and `call` is the
  /// `env` inherited from `ClosureAtom`. A copy made by `getcopy` keeps the rule but swaps in a new
  /// environment.
  /// </summary>
  [System.Serializable()]
  public class VbObjectClosure : ClosureAtom
  {
    /// <summary>
    /// Succeeds only for exactly two arguments and binds nothing, so the result is an empty frame.
    /// For example, (a b) yields `PairFrame.nil`, while (a) or (a b c) yields the empty stream.
    /// </summary>
    public Flowable MatchTwoArguments(Compound exp, Environment env, Globals globals)
    {
      Frame frame = PairFrame.nil;
      if(exp.Length() == 2)
      {
        return frame;
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Rule 4's result: once two arguments have matched, the answer is `Globals.FALSE` whatever the
    /// environment holds.
    /// </summary>
    public Flowable ReturnFalse(Environment env, Globals globals)
    {
      return Globals.FALSE;
    }

    /// <summary>
    /// Matches (Type Name old...) for rule 2. The first item is bound as `Type` and the second goes
    /// to `MatchObjectName`, which also binds `Name` and `NewElements`. Label 10 then drops frames
    /// whose new elements are empty, and label 11 binds whatever follows the name as `OldElements`.
    /// An empty or one-item list fails.
    /// </summary>
    public Flowable MatchVbObjectArguments(Compound exp, Environment env, Globals globals)
    {
      Frame frame = PairFrame.nil;
      if(exp != Compound.nil)
      {
        frame = frame.addBinding(new Binding((StringAtom)(ParserSymbols.Type), (Flowable)(exp.car)));
        exp = (Compound)(exp.cdr);
      }
      else
      {
        return KStream.theEmptyStream;
      }
      if(exp != Compound.nil)
      {
        // This step must run before the label 10 filter, because `HasNewElements` reads
        // `NewElements` from the frame this step produces.
        Flowable val1 = MatchObjectName(exp.car, frame, env, globals);
        ClosureAtom closureAtom = this;
        int closureid = 10;
        object[] state = new object[2];
        state[0] = env;
        state[1] = globals;
        Flowable val0 = val1.flatmap((InternalFunction)(new GenericInternalFunction(closureAtom, closureid, state)));
        ClosureAtom closureAtom0 = this;
        int closureid0 = 11;
        state = new object[3];
        // `exp` was already advanced past the type, so its `cdr` here is the list after the name,
        // which label 11 binds as the old elements.
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return val0.flatmap((InternalFunction)(new GenericInternalFunction(closureAtom0, closureid0, state)));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Any remaining list matches, including an empty one, so this step never fails.
    /// </summary>
    public Flowable MatchOldElements(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindOldElements(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds `OldElements` to a segment running from `exp` to the end of the list. For example,
    /// with (x y) left after the name, `OldElements` is the segment (x y).
    /// </summary>
    public Flowable BindOldElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding((StringAtom)(ParserSymbols.OldElements), new SegmentAtom(exp, (Compound)(Compound.nil))));
    }

    /// <summary>
    /// Applies `EmptySegment` to `NewElements` and inverts the answer, so the result is `TRUE` only
    /// when the new elements are not empty. The environment passed in must already include the
    /// frame that binds `NewElements`.
    /// </summary>
    public Flowable HasNewElements(Environment env, Globals globals)
    {
      Flowable result;
      if(env.lookupVariable((StringAtom)(ParserSymbols.EmptySegment)).apply(env.lookupVariable((StringAtom)(ParserSymbols.NewElements)).crossCons((Flowable)(Compound.nil)), null, globals).getHead() != Globals.FALSE)
      {
        result = Globals.FALSE;
      }
      else
      {
        result = Globals.TRUE;
      }
      return result;
    }

    public Flowable MatchObjectName(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return BindObjectName(exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds the name into the frame, then continues through label 8. That step uses this extended
    /// frame to fetch the new elements.
    /// </summary>
    public Flowable BindObjectName(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Flowable test = null;
      cframe = cframe.addBinding(new Binding((StringAtom)(ParserSymbols.Name), (Flowable)(exp)));
      test = cframe;
      Flowable val0 = test;
      ClosureAtom closureAtom = this;
      int closureid = 8;
      object[] state = new object[3];
      state[0] = exp;
      state[1] = env;
      state[2] = globals;
      return val0.flatmap((InternalFunction)(new GenericInternalFunction(closureAtom, closureid, state)));
    }

    public Flowable LookUpNewElements(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return FetchNewElements(cframe, env, globals);
    }

    /// <summary>
    /// The frame is adjoined first so that `Name` and `Type` can be looked up.
    /// `GetExtractedDesignControlPropertyValues` is then called with (Name Type). Each value it
    /// yields goes to label 7, which binds it as `NewElements` in the frame captured in `state[0]`,
    /// so every result becomes a separate solution.
    /// </summary>
    public Flowable FetchNewElements(Frame cframe, Environment env, Globals globals)
    {
      env = env.adjoin(cframe);
      Flowable val0 = env.lookupVariable((StringAtom)(ParserSymbols.GetExtractedDesignControlPropertyValues)).apply(env.lookupVariable((StringAtom)(ParserSymbols.Name)).crossCons(env.lookupVariable((StringAtom)(ParserSymbols.Type)).crossCons((Flowable)(Compound.nil))), null, globals);
      ClosureAtom closureAtom = this;
      int closureid = 7;
      object[] state = new object[3];
      state[0] = cframe;
      state[1] = env;
      state[2] = globals;
      return val0.flatmap((InternalFunction)(new GenericInternalFunction(closureAtom, closureid, state)));
    }

    /// <summary>
    /// Adds the fetched value as `NewElements` to the frame that already holds `Name` and `Type`.
    /// </summary>
    public Flowable BindNewElements(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding((StringAtom)(ParserSymbols.NewElements), (Flowable)(exp)));
      return cframe;
    }

    /// <summary>
    /// Every step calls `forceAllSolutions` so its side effects happen in this exact order. The
    /// steps are: raise the inhibit flag, start `OldObjectElements` as an empty segment, let a
    /// rule-3 closure append each matching old element, define `Result`, and clear the flag.
    /// `Result` is read back only at the end.
    /// </summary>
    public Flowable BuildVbObject(Environment env, Globals globals)
    {
      env.setVariable((StringAtom)(ParserSymbols.BinaryPropertiesInhibitExtraction), (Flowable)(Globals.TRUE)).forceAllSolutions();
      ((Sexp)(env.defineVariable((StringAtom)(ParserSymbols.OldObjectElements), env.lookupVariable((StringAtom)(ParserSymbols.Segment)).apply((Compound)(Compound.nil), null, globals)))).forceAllSolutions();
      // The rule-3 closure is built on this same environment, so the `OldObjectElements` it reads
      // and updates goes through the binding defined just above. The value `MapSegment` returns is
      // discarded; only those appends matter.
      env.lookupVariable((StringAtom)(ParserSymbols.MapSegment)).apply(new VbObjectClosure(3, env, globals).crossCons(env.lookupVariable((StringAtom)(ParserSymbols.OldElements)).crossCons((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
      ((Sexp)(env.defineVariable((StringAtom)(ParserSymbols.Result), env.lookupVariable((StringAtom)(ParserSymbols.VbObjectMarker)).apply(env.lookupVariable((StringAtom)(ParserSymbols.Type)).crossCons(env.lookupVariable((StringAtom)(ParserSymbols.Name)).crossCons(env.lookupVariable((StringAtom)(ParserSymbols.NewElements)).crossAppend(env.lookupVariable((StringAtom)(ParserSymbols.OldObjectElements)).crossAppend((Flowable)(Compound.nil))))), null, globals)))).forceAllSolutions();
      env.setVariable((StringAtom)(ParserSymbols.BinaryPropertiesInhibitExtraction), (Flowable)(Globals.FALSE)).forceAllSolutions();
      return env.lookupVariable((StringAtom)(ParserSymbols.Result));
    }

    /// <summary>
    /// Rule 3 is applied to one element at a time, so it accepts exactly one argument and binds it
    /// as `Exp`. Zero or several arguments fail.
    /// </summary>
    public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals)
    {
      Frame frame = PairFrame.nil;
      if(exp != Compound.nil && exp.cdr == Compound.nil)
      {
        frame = frame.addBinding(new Binding((StringAtom)(ParserSymbols.Exp), (Flowable)(exp.car)));
        return frame;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Rule 3's body: it either appends one old element or does nothing, and always yields nil.
    /// </summary>
    public Flowable CollectObjectElement(Environment env, Globals globals)
    {
      return CollectMatchingElement(env, globals);
    }

    /// <summary>
    /// Only the first solution of the object-element match is used. When nothing matches, the
    /// element is skipped and nil is returned. Either way the effect is the update to
    /// `OldObjectElements`, not the return value.
    /// </summary>
    public Flowable CollectMatchingElement(Environment env, Globals globals)
    {
      Sexp lhs_0 = env.lookupVariable((StringAtom)(ParserSymbols.Exp)).getHead();
      Flowable test = null;
      Frame frame = PairFrame.nil;
      if((test = MatchObjectElement(lhs_0, frame, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame)(test.getHead()));
        return AppendOldObjectElement(env, globals);
      }
      return Compound.nil;
    }

    public Flowable AppendOldObjectElement(Environment env, Globals globals)
    {
      // The current list is spliced and the matched element is added as one item. For example, (c)
      // plus element e becomes (c e).
      env.setVariable((StringAtom)(ParserSymbols.OldObjectElements), env.lookupVariable((StringAtom)(ParserSymbols.Segment)).apply(env.lookupVariable((StringAtom)(ParserSymbols.OldObjectElements)).crossAppend(env.lookupVariable((StringAtom)(ParserSymbols.InternalControl)).crossCons((Flowable)(Compound.nil))), null, globals)).forceAllSolutions();
      return Compound.nil;
    }

    /// <summary>
    /// Accepts a compound whose head is the `RubyObject` or `VbObjectMarker` marker. Label 6 then
    /// binds the whole original expression as `InternalControl`, so the item appended later is the
    /// complete element, not its parts.
    /// </summary>
    public Flowable MatchObjectElement(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Flowable test = null;
      test = MatchObjectElementCompound(exp, cframe, env, globals);
      Flowable val0 = test;
      ClosureAtom closureAtom = this;
      int closureid = 6;
      object[] state = new object[3];
      state[0] = exp;
      state[1] = env;
      state[2] = globals;
      return val0.flatmap((InternalFunction)(new GenericInternalFunction(closureAtom, closureid, state)));
    }

    public Flowable BindInternalControl(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding((StringAtom)(ParserSymbols.InternalControl), (Flowable)(exp)));
      return cframe;
    }

    public Flowable MatchObjectElementCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // A null from `WfeHelper.wfeCheckExpression` rejects `exp`. Otherwise the returned value is
      // treated as a `Compound` list.
      if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
      {
        return MatchObjectElementParts((Compound)(exp), cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// An empty list fails. Otherwise the head must be a marker, and label 5 binds everything after
    /// it as `Rest`.
    /// </summary>
    public Flowable MatchObjectElementParts(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp != Compound.nil)
      {
        Flowable val1 = MatchObjectElementHead(exp.car, cframe, env, globals);
        ClosureAtom closureAtom = this;
        int closureid = 5;
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return val1.flatmap((InternalFunction)(new GenericInternalFunction(closureAtom, closureid, state)));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchObjectElementRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindObjectElementRest(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds `Rest` to the segment from `exp` to the end of the list, so an element with no
    /// arguments still matches with an empty `Rest`.
    /// </summary>
    public Flowable BindObjectElementRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding((StringAtom)(ParserSymbols.Rest), new SegmentAtom(exp, (Compound)(Compound.nil))));
    }

    /// <summary>
    /// Tries the `RubyObject` marker first and defers the `VbObjectMarker` test in a promise (label
    /// 4), combining both with `interleave`. Both alternatives extend the same incoming frame,
    /// captured in `state[1]`.
    /// </summary>
    public Flowable MatchObjectElementHead(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame frame = cframe;
      Flowable test = null;
      test = MatchRubyObjectMarker(exp, cframe, env, globals);
      Flowable val0 = test;
      ClosureAtom closureAtom = this;
      int closureid = 4;
      object[] state = new object[4];
      state[0] = exp;
      state[1] = frame;
      state[2] = env;
      state[3] = globals;
      return val0.interleave(new GenericPromise(closureAtom, closureid, state));
    }

    public Flowable MatchVbObjectMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // Accepts the marker symbol itself, or a typed expression whose inner expression equals it.
      // Any other value fails.
      if(!exp.equalp((Sexp)(ParserSymbols.VbObjectMarker)) && !(exp.typedExpressionp() && exp.getExpression().equalp((Sexp)(ParserSymbols.VbObjectMarker))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }

    public Flowable MatchRubyObjectMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // Uses the same test as `MatchVbObjectMarker`, but against the `RubyObject` symbol.
      if(!exp.equalp((Sexp)(ParserSymbols.RubyObject)) && !(exp.typedExpressionp() && exp.getExpression().equalp((Sexp)(ParserSymbols.RubyObject))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }

    /// <summary>
    /// Rule 1 accepts any argument list, including an empty one, binding all of it as `Contents`.
    /// </summary>
    public Flowable MatchRubyObjectContents(Compound exp, Environment env, Globals globals)
    {
      Frame frame = PairFrame.nil;
      return BindContents(exp, exp, frame, env, globals);
    }

    public Flowable BindContents(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding((StringAtom)(ParserSymbols.Contents), new SegmentAtom(exp, (Compound)(Compound.nil))));
    }

    public Flowable BuildRubyObject(Environment env, Globals globals)
    {
      // Splices `Contents` into the call. For example, `Contents` = (a b) gives `RubyObject`
      // applied to (a b), and empty contents give a call with no arguments.
      return env.lookupVariable((StringAtom)(ParserSymbols.RubyObject)).apply(env.lookupVariable((StringAtom)(ParserSymbols.Contents)).crossAppend((Flowable)(Compound.nil)), null, globals);
    }

    /// <summary>
    /// Rule 0 expects (TypeMarker-form Name rest...). The first item must pass
    /// `MatchControlArrayType`, and label 1 then binds `Name` and `Rest`. An empty list fails.
    /// </summary>
    public Flowable MatchControlArrayArguments(Compound exp, Environment env, Globals globals)
    {
      Frame frame = PairFrame.nil;
      if(exp != Compound.nil)
      {
        Flowable val1 = MatchControlArrayType(exp.car, frame, env, globals);
        ClosureAtom closureAtom = this;
        int closureid = 1;
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return val1.flatmap((InternalFunction)(new GenericInternalFunction(closureAtom, closureid, state)));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// At least a name is required after the type. Anything after it, even nothing, becomes `Rest`.
    /// </summary>
    public Flowable MatchControlArrayNameAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding((StringAtom)(ParserSymbols.Name), (Flowable)(exp.car)));
        exp = (Compound)(exp.cdr);
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return BindControlArrayRest(exp, exp, cframe, env, globals);
    }

    public Flowable BindControlArrayRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding((StringAtom)(ParserSymbols.Rest), new SegmentAtom(exp, (Compound)(Compound.nil))));
    }

    /// <summary>
    /// The form must have `TypeMarker` as its functor. Only its arguments, the part after the
    /// functor, are checked further.
    /// </summary>
    public Flowable MatchControlArrayType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(ParserSymbols.TypeMarker))) != null)
      {
        return MatchControlArrayTypeArguments(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchControlArrayTypeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // The arguments must be `ControlArrayTag` followed by exactly one more item, which must be a
      // `TypeDotMarker` form. For example, (ControlArrayTag x y) fails because two items follow
      // the tag.
      if(exp != Compound.nil && exp.car.equalp((Sexp)(SexpressionAtomTable.ControlArrayTag)))
      {
        exp = (Compound)(exp.cdr);
      }
      else
      {
        return KStream.theEmptyStream;
      }
      if(exp != Compound.nil && exp.cdr == Compound.nil)
      {
        return MatchInsertableTypeDot(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchInsertableTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(ParserSymbols.TypeDotMarker))) != null)
      {
        return MatchInsertableTypeDotArguments(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The first argument must be an id form tagged `VirtualTag`. Label 0 then requires exactly one
    /// more argument, an id form tagged `InsertableObjectTag`.
    /// </summary>
    public Flowable MatchInsertableTypeDotArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp != Compound.nil)
      {
        Flowable val1 = MatchVirtualId(exp.car, cframe, env, globals);
        ClosureAtom closureAtom = this;
        int closureid = 0;
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return val1.flatmap((InternalFunction)(new GenericInternalFunction(closureAtom, closureid, state)));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchInsertableIdArgument(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Exactly one argument must remain after the virtual id, so an extra trailing argument makes
      // the whole control-array match fail.
      if(exp != Compound.nil && exp.cdr == Compound.nil)
      {
        return MatchInsertableId(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchInsertableId(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(ParserSymbols.IdMarker))) != null)
      {
        return MatchInsertableObjectTag(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The id form must hold exactly one argument equal to `InsertableObjectTag`. Nothing is bound
    /// on success.
    /// </summary>
    public Flowable MatchInsertableObjectTag(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)(SexpressionAtomTable.InsertableObjectTag)))
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchVirtualId(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(ParserSymbols.IdMarker))) != null)
      {
        return MatchVirtualTag(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The id form must hold exactly one argument equal to `VirtualTag`. Nothing is bound on
    /// success.
    /// </summary>
    public Flowable MatchVirtualTag(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)(SexpressionAtomTable.VirtualTag)))
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Rebuilds the matched shape with the same outer structure, but the two id forms are now built
    /// from `VBName` and `LabelName`. Each marker is looked up in the environment and applied,
    /// rather than consed literally. `Name` is added as one item and `Rest` is spliced after it.
    /// </summary>
    public Flowable BuildVbObjectControlArray(Environment env, Globals globals)
    {
      Flowable controlArray = env.lookupVariable((StringAtom)(ParserSymbols.VbObjectControlArray));
      Flowable typeMarker = env.lookupVariable((StringAtom)(ParserSymbols.TypeMarker));
      StringAtom controlArrayTag = SexpressionAtomTable.ControlArrayTag;
      Flowable typeDotMarker = env.lookupVariable((StringAtom)(ParserSymbols.TypeDotMarker));
      Flowable nameIdMarker = env.lookupVariable((StringAtom)(ParserSymbols.IdMarker));
      Compound nameArgs;
      // The one-item argument lists are created on first use and kept in `SexpressionAtomTable`,
      // so later calls share the same list objects.
      if(SexpressionAtomTable.UnsetCompound60 != null)
      {
        nameArgs = SexpressionAtomTable.UnsetCompound60;
      }
      else
      {
        nameArgs = new Compound((Sexp)(SexpressionAtomTable.VBName), (Compound)(Compound.nil));
        SexpressionAtomTable.UnsetCompound60 = nameArgs;
      }
      Flowable nameId = nameIdMarker.apply(nameArgs, null, globals);
      Flowable labelIdMarker = env.lookupVariable((StringAtom)(ParserSymbols.IdMarker));
      Compound labelArgs;
      if(SexpressionAtomTable.UnsetCompound59 != null)
      {
        labelArgs = SexpressionAtomTable.UnsetCompound59;
      }
      else
      {
        labelArgs = new Compound((Sexp)(SexpressionAtomTable.LabelName), (Compound)(Compound.nil));
        SexpressionAtomTable.UnsetCompound59 = labelArgs;
      }
      // The result is `VbObjectControlArray` applied to ((TypeMarker ControlArrayTag
      // (TypeDotMarker (IdMarker VBName) (IdMarker LabelName))) Name rest...), with each inner
      // form produced by applying its marker.
      return controlArray.apply(typeMarker.apply(((Sexp)(controlArrayTag)).crossCons(typeDotMarker.apply(nameId.crossCons(labelIdMarker.apply(labelArgs, null, globals).crossCons((Flowable)(Compound.nil))), null, globals).crossCons((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable((StringAtom)(ParserSymbols.Name)).crossCons(env.lookupVariable((StringAtom)(ParserSymbols.Rest)).crossAppend((Flowable)(Compound.nil)))), null, globals);
    }

    /// <summary>
    /// Continuation entry point: `label` names the step to resume and `state` holds the values
    /// captured when the step was created. Usually `arg` is the frame produced by the previous
    /// step; for labels 2 and 10 it may be a matched frame or a value.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable val0 = null;
      Flowable test;
      bool test_1;
      switch(label)
      {
        case 12:
          // Labels 12, 3 and 2 build from the first frame of `arg` adjoined to this closure's own
          // `env`. Only `globals` comes from `state`.
          InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
          val0 = BuildVbObject(InternalFunction.addjoinresult, (Globals)(state[0]));
          break;
        case 11:
          val0 = MatchOldElements((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
          break;
        case 10:
          // The frame in `arg` must be adjoined so that `HasNewElements` can see `NewElements`. A
          // `TRUE` answer passes the frame on, `FALSE` drops it, and a non-singleton answer is
          // checked value by value through label 9.
          test = HasNewElements(((Environment)(state[0])).adjoin((Frame)(arg)), (Globals)(state[1]));
          test_1 = (test != KStream.theEmptyStream);
          if(!test_1)
          {
            val0 = KStream.theEmptyStream;
          }
          else
          {
            test_1 = test.isSingletonStream();
            if(!test_1)
            {
              // val0 is still null at this point, so this flatmap is called on test.
              Flowable val1 = test;
              ClosureAtom closureAtom = this;
              int closureid = 9;
              object[] state0 = new object[1];
              state0[0] = arg;
              val0 = val1.flatmap((InternalFunction)(new GenericInternalFunction(closureAtom, closureid, state0)));
            }
            else
            {
              test_1 = (test == Globals.FALSE);
              if(!test_1)
              {
                return arg;
              }
              else
              {
                val0 = KStream.theEmptyStream;
              }
            }
          }
          break;
        case 9:
          // A non-`FALSE` value keeps the frame that was captured in `state[0]`; `FALSE` drops it.
          test_1 = (arg == Globals.FALSE);
          if(!test_1)
          {
            val0 = (Flowable)(state[0]);
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 8:
          val0 = LookUpNewElements((Sexp)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
          break;
        case 7:
          // Here `arg` is one value produced by the property-value lookup, not a frame.
          val0 = BindNewElements(arg, (Frame)(state[0]), (Environment)(state[1]), (Globals)(state[2]));
          break;
        case 6:
          val0 = BindInternalControl((Sexp)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
          break;
        case 5:
          val0 = MatchObjectElementRest((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
          break;
        case 4:
          val0 = MatchVbObjectMarker((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3]));
          break;
        case 3:
          InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
          val0 = BuildRubyObject(InternalFunction.addjoinresult, (Globals)(state[0]));
          break;
        case 2:
          InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
          val0 = BuildVbObjectControlArray(InternalFunction.addjoinresult, (Globals)(state[0]));
          break;
        case 1:
          val0 = MatchControlArrayNameAndRest((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
          break;
        case 0:
          val0 = MatchInsertableIdArgument((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
          break;
        default:
          break;
      }
      return val0;
    }

    /// <summary>
    /// This field keeps track of the different anonymous functions that
    /// we have previously declared.  Do not alter this value.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// A constructor that takes an identifying constant (of type int),
    /// an environment and the globals, and creates a closure atom.
    /// </summary>
    public VbObjectClosure(int cid, Environment env, Globals globals) : base(env)
    {
      // The environment goes to the `ClosureAtom` base, where `apply` and `call` read it as `env`.
      closureid = cid;
    }

    /// <summary>
    /// The method that actually performs the required computations
    /// by simulating an anonymous method.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      // Each rule matches `args` first. When `exp` is `Callxoperator`, the build runs through
      // `flatmap` with labels 12, 3 or 2, once per matched frame. Otherwise it runs once on the
      // first frame only. Rule 4 ignores `exp` and answers `FALSE` directly.
      Flowable flow = null;
      Flowable test = null;
      bool test_1;
      switch(closureid)
      {
        case 3:
          test = MatchSingleElement(args, env, globals);
          test_1 = (test == KStream.theEmptyStream);
          if(!test_1)
          {
            flow = CollectObjectElement(env.adjoin((Frame)(test.getHead())), globals);
          }
          break;
        case 4:
          test = MatchTwoArguments(args, env, globals);
          test_1 = (test == KStream.theEmptyStream);
          if(!test_1)
          {
            flow = ReturnFalse(env.adjoin((Frame)(test.getHead())), globals);
          }
          break;
        case 2:
          test = MatchVbObjectArguments(args, env, globals);
          test_1 = (test == KStream.theEmptyStream);
          if(!test_1)
          {
            test_1 = (exp == ParserSymbols.Callxoperator);
            if(!test_1)
            {
              flow = BuildVbObject(env.adjoin((Frame)(test.getHead())), globals);
            }
            else
            {
              Flowable val0 = test;
              ClosureAtom closureAtom = this;
              int label = 12;
              object[] state = new object[1];
              state[0] = globals;
              flow = val0.flatmap((InternalFunction)(new GenericInternalFunction(closureAtom, label, state)));
            }
          }
          break;
        case 1:
          test = MatchRubyObjectContents(args, env, globals);
          test_1 = (test == KStream.theEmptyStream);
          if(!test_1)
          {
            test_1 = (exp == ParserSymbols.Callxoperator);
            if(!test_1)
            {
              flow = BuildRubyObject(env.adjoin((Frame)(test.getHead())), globals);
            }
            else
            {
              Flowable val0 = test;
              ClosureAtom closureAtom = this;
              int label = 3;
              object[] state = new object[1];
              state[0] = globals;
              flow = val0.flatmap((InternalFunction)(new GenericInternalFunction(closureAtom, label, state)));
            }
          }
          break;
        case 0:
          test = MatchControlArrayArguments(args, env, globals);
          test_1 = (test == KStream.theEmptyStream);
          if(!test_1)
          {
            test_1 = (exp == ParserSymbols.Callxoperator);
            if(!test_1)
            {
              flow = BuildVbObjectControlArray(env.adjoin((Frame)(test.getHead())), globals);
            }
            else
            {
              Flowable val0 = test;
              ClosureAtom closureAtom = this;
              int label = 2;
              object[] state = new object[1];
              state[0] = globals;
              flow = val0.flatmap((InternalFunction)(new GenericInternalFunction(closureAtom, label, state)));
            }
          }
          break;
        default:
          break;
      }
      // This block handles a failed match. With `Callxoperator` the result is the empty stream, a
      // symbol `exp` is returned as it is, and any other `exp` raises `OutOfTheLanguageException`.
      test_1 = (test != KStream.theEmptyStream);
      if(!test_1)
      {
        test_1 = (exp != ParserSymbols.Callxoperator);
        if(!test_1)
        {
          flow = KStream.theEmptyStream;
        }
        else
        {
          test_1 = !(exp is SymbolAtom);
          if(!test_1)
          {
            return exp;
          }
          else
          {
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      return flow;
    }

    /// <summary>
    /// This method creates a copy of the closure in a special way so that
    /// we don't have to use "lambda expressions".
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      // The copy keeps the rule number and takes the given environment, so its lookups and builds
      // resolve against that environment.
      return new VbObjectClosure(closureid, env, null);
    }
  }
}
