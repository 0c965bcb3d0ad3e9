/*
 * Serves a symbol-typing table and classifies type expressions for the Kablok runtime. The
 * closure's closureid picks one of five services: store, lookup, save, classify a type, or
 * classify one element. apply matches the argument list into a frame of bindings and adjoins that
 * frame to the captured environment. The service body then reaches runtime functions, such as the
 * hash, downcase and map-segment functions, by looking up symbols in that environment.
 * Classification tests a type expression against the variant, primitive, class, array and segment
 * shapes in turn. The primitive and class alternatives come back as lazy streams: each matcher's
 * result is interleaved with a promise, and call() later maps that promise's label to the next
 * matcher.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using utils = Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_uzqjoh_bttfttnfou_mtq
{
  /// <summary>
  /// Each instance is one closure whose behaviour is fixed by closureid and whose captured
  /// environment is held by the ClosureAtom base. Because the class is marked serializable, every
  /// field it adds must be serializable as well.
  /// </summary>
  [ Serializable() ]
  public class TypingServiceFlowable : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Selects what apply runs: 0 stores an entry, 1 looks one up, 2 saves the table, 3 classifies
    /// a type and 4 classifies one segment element. getcopy carries it over unchanged.
    /// </summary>
    public int closureid = 0; 

    /// <summary>
    /// The globals argument is not stored. Only the id and the environment passed to the base
    /// survive, which is why getcopy can pass null here.
    /// </summary>
    public TypingServiceFlowable(int cid, Environment env, Globals globals)
    : base(env)
    {
      closureid = cid;
    }

    /// <summary>
    /// Each case first turns args into a match result: either a single frame or the empty stream
    /// when the count or shape is wrong. On success the frame's bindings are adjoined to the
    /// captured env, and the service body reads its arguments back through the bound symbols rather
    /// than from args.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable result = null; 
      Flowable header = null; 
      bool isNotEmpty;
      switch(closureid)
      {
        case 0:
          header = MatchStoreArgs(args, env, globals); 

          isNotEmpty = (header != KStream.theEmptyStream);
          if (isNotEmpty)
          {
            // getHead yields the one frame the matcher built. The adjoined environment is a new
            // lookup scope for the body, and the closure's own env field is not reassigned.
            result = StoreTypingInfo((Environment)env.adjoin((Frame)header.getHead()), globals); 

          }
          break;
        
        case 1:
          header = MatchLookupArgs(args, env, globals); 

          isNotEmpty = (header != KStream.theEmptyStream);
          if (isNotEmpty)
          {
            result = LookupTypingInfo((Environment)env.adjoin((Frame)header.getHead()), globals); 

          }
          break;
        
        case 2:
          header = MatchSaveArgs(args, env, globals); 

          isNotEmpty = (header != KStream.theEmptyStream);
          if (isNotEmpty)
          {
            result = SaveTypingInfo((Environment)env.adjoin((Frame)header.getHead()), globals); 

          }
          break;
        
        case 3:
          header = MatchClassifyArgs(args, env, globals); 

          isNotEmpty = (header != KStream.theEmptyStream);
          if (isNotEmpty)
          {
            result = ClassifyType((Environment)env.adjoin((Frame)header.getHead()), globals); 

          }
          break;
        
        case 4:
          header = MatchElementArgs(args, env, globals); 

          isNotEmpty = (header != KStream.theEmptyStream);
          if (isNotEmpty)
          {
            result = ClassifyElementType((Environment)env.adjoin((Frame)header.getHead()), globals); 

          }
          break;
        

      }
      // This step runs after every case. When no matcher accepted the arguments, the outcome
      // depends on exp: CallXOperatorSymbol makes the call fail with the empty stream, any other
      // symbol is returned as is, and anything else throws OutOfTheLanguageException carrying exp.
      // Example: id 2 called with two arguments and a plain symbol as exp returns that symbol.
      isNotEmpty = (header != KStream.theEmptyStream);
      if (!isNotEmpty)
      {
        isNotEmpty = (exp != TypingSymbols.CallXOperatorSymbol);
        if (!isNotEmpty)
        {
          result = KStream.theEmptyStream;
        }
        else
        {
          isNotEmpty = exp is SymbolAtom;
          if (isNotEmpty)
          {
            result = exp;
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
    /// Makes a closure with the same service id over a different environment. Globals is null
    /// because the constructor ignores it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new TypingServiceFlowable(closureid, env, null); 
    }

    /// <summary>
    /// Resumes a promise built by Delay, unpacking state in the order Delay packed it. Labels form
    /// two chains: 11 then 10 for class forms (type name, then type dot), and 9 down to 0 for the
    /// primitives after double (decimal, single, long, integer, byte, char, string, boolean, date,
    /// currency). Each step interleaves its own matches with a promise for the next label, so
    /// nothing further is tried until a consumer asks for more solutions.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable result = null;
      Sexp exp = (Sexp)state[0];
      Frame cframe = (Frame)state[1];
      Environment env = (Environment)state[2];
      Globals globals = (Globals)state[3];
      switch (label)
      {
        // Entered from MatchClassType after the (object) form was tried eagerly. Forcing further
        // reaches label 10 for the type-dot form.
        case 11:
          result = TryTypeName(exp, cframe, env, globals).interleave(Delay(10, exp, cframe, env, globals));
          break;
        case 10:
          result = TryTypeDot(exp, cframe, env, globals);
          break;
        case 9:
          // Example: for (currency) every earlier matcher gives the empty stream, so the frame
          // appears only once the chain has been forced down through labels 9 to 0.
          result = TryDecimalType(exp, cframe, env, globals).interleave(Delay(8, exp, cframe, env, globals));
          break;
        case 8:
          result = TrySingleType(exp, cframe, env, globals).interleave(Delay(7, exp, cframe, env, globals));
          break;
        case 7:
          result = TryLongType(exp, cframe, env, globals).interleave(Delay(6, exp, cframe, env, globals));
          break;
        case 6:
          result = TryIntegerType(exp, cframe, env, globals).interleave(Delay(5, exp, cframe, env, globals));
          break;
        case 5:
          result = TryByteType(exp, cframe, env, globals).interleave(Delay(4, exp, cframe, env, globals));
          break;
        case 4:
          result = TryCharType(exp, cframe, env, globals).interleave(Delay(3, exp, cframe, env, globals));
          break;
        case 3:
          result = TryStringType(exp, cframe, env, globals).interleave(Delay(2, exp, cframe, env, globals));
          break;
        case 2:
          result = TryBooleanType(exp, cframe, env, globals).interleave(Delay(1, exp, cframe, env, globals));
          break;
        case 1:
          result = TryDateType(exp, cframe, env, globals).interleave(Delay(0, exp, cframe, env, globals));
          break;
        case 0:
          // This is the end of the primitive chain, so no promise follows. The same holds for
          // label 10 in the class chain.
          result = TryCurrencyType(exp, cframe, env, globals);
          break;
      }
      return result;
    }

    /// <summary>
    /// The array order (exp, frame, env, globals) must stay the same as the indexes call reads, or
    /// the casts there fail. The promise calls back this closure with the given label, so the next
    /// matcher runs only when forced.
    /// </summary>
    private Forzable Delay(int label, Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return (Forzable)new utils.GenericPromise((utils.DelayedCallInterface)this, label, new object[] { exp, cframe, env, globals });
    }

    /// <summary>
    /// Accepts exactly one argument and binds it to TypeKeywordSymbol. An empty list or a second
    /// argument yields the empty stream, which sends apply to its fallback.
    /// </summary>
    public Flowable MatchClassifyArgs(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil; 
      if (exp == Compound.nil || exp.cdr != Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      else
      {
        cframe = (Frame)cframe.addBinding(new Binding(TypingSymbols.TypeKeywordSymbol, (Flowable)exp.car)); 
        return cframe;
      }

    }

    /// <summary>
    /// Entry for service 3; the type expression has already been bound by MatchClassifyArgs.
    /// </summary>
    public Flowable ClassifyType(Environment env, Globals globals)
    {
      return ClassifyTypeDescription(env, globals); 
    }

    /// <summary>
    /// Tries the shapes in a fixed order and returns at the first match, using only its first
    /// frame. (variant) gives the variant label, a primitive form the primitive label and a class
    /// form the class label. (array T) asks GetTypeClassification about T, and a segment is
    /// classified element by element. Anything else throws with MatchCaseText. The labels returned
    /// are whatever the env binds to the label symbols.
    /// </summary>
    public Flowable ClassifyTypeDescription(Environment env, Globals globals)
    {
      // Reads back the one value MatchClassifyArgs bound; getHead takes its first element.
      Sexp p0Instance = env.lookupVariable(TypingSymbols.TypeKeywordSymbol).getHead(); 
      Flowable result = null; 
      Frame cframe = PairFrame.nil; 
      bool isNotEmpty = (result = MatchVariantType(p0Instance, cframe, env, globals)) != KStream.theEmptyStream;
      if (isNotEmpty)
      {
        env = (Environment)env.adjoin((Frame)result.getHead()); 
        return env.lookupVariable(TypingSymbols.VariantTypeDescLabelSymbol);
      }
      else
      {
        isNotEmpty = (result = MatchPrimitiveType(p0Instance, cframe, env, globals)) != KStream.theEmptyStream;
        if (isNotEmpty)
        {
          env = (Environment)env.adjoin((Frame)result.getHead()); 
          return env.lookupVariable(TypingSymbols.PrimitiveTypeDescLabelSymbol);
        }
        else
        {
          isNotEmpty = (result = MatchClassType(p0Instance, cframe, env, globals)) != KStream.theEmptyStream;
          if (isNotEmpty)
          {
            env = (Environment)env.adjoin((Frame)result.getHead()); 
            return env.lookupVariable(TypingSymbols.ClassTypeDescLabelSymbol);
          }
          else
          {
            isNotEmpty = (result = MatchArrayType(p0Instance, cframe, env, globals)) != KStream.theEmptyStream;
            if (isNotEmpty)
            {
              env = (Environment)env.adjoin((Frame)result.getHead()); 
              // The array matcher bound its single element type to TrueSymbol, so the array's
              // result is whatever GetTypeClassification returns for that element. For (array
              // (integer)) the call receives (integer).
              return env.lookupVariable(TypingSymbols.GetTypeClassificationSymbol).apply(env.lookupVariable(TypingSymbols.TrueSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }
            else
            {
              isNotEmpty = (result = MatchTypeSegment(p0Instance, cframe, env, globals)) != KStream.theEmptyStream;
              if (isNotEmpty)
              {
                env = (Environment)env.adjoin((Frame)result.getHead()); 
                return ClassifyTypeSegment(env, globals); 
              }
              else
              {
                // Reached only when none of the five shapes matched, for example a bare symbol or
                // an (array) with no element type or with two element types.
                throw new OutOfTheLanguageException((Flowable)TypingLiterals.MatchCaseText);
              }

            }

          }

        }

      }

    }

    /// <summary>
    /// Passes a fresh id-4 closure and the bound segment to the env's map-segment function, stores
    /// the result as TypesClassifs, and forces it so the list is complete before it is inspected.
    /// If de-duplicating leaves exactly one entry, that entry is returned; otherwise
    /// CombineSegmentClassifications folds the mix. Example: two primitive members give one unique
    /// label, so the primitive label comes back; a primitive and a class member give two and are
    /// combined.
    /// </summary>
    public Flowable ClassifyTypeSegment(Environment env, Globals globals)
    {
      ((Sexp)env.defineVariable(TypingSymbols.TypesClassifsSymbol, (env.lookupVariable(TypingSymbols.MapSegmentSymbol).apply(new TypingServiceFlowable(4, env, globals).crossCons(env.lookupVariable(TypingSymbols.TypesSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)))).forceAllSolutions();
      return env.lookupVariable(TypingSymbols.IsEqualSymbol).apply(env.lookupVariable(TypingSymbols.SegmentLengthSymbol).apply(env.lookupVariable(TypingSymbols.SegmentUniqueSymbol).apply(env.lookupVariable(TypingSymbols.TypesClassifsSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Sexp)TypingLiterals.OneInteger).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE ? CombineSegmentClassifications(env, globals) : env.lookupVariable(TypingSymbols.SegmentFirstSymbol).apply(env.lookupVariable(TypingSymbols.TypesClassifsSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
    }

    /// <summary>
    /// Records whether the primitive label and the class label occur among the classifications,
    /// then picks a result. Both present gives BothTypesDescLabel, primitive alone gives the
    /// primitive label, class alone gives the class label, and neither gives the variant label.
    /// Example: {primitive, variant} gives primitive and {class, variant} gives class.
    /// </summary>
    public Flowable CombineSegmentClassifications(Environment env, Globals globals)
    {
      ((Sexp)env.defineVariable(TypingSymbols.IsScalarSymbol, (env.lookupVariable(TypingSymbols.SegmentIncludesSymbol).apply(env.lookupVariable(TypingSymbols.PrimitiveTypeDescLabelSymbol).crossCons(env.lookupVariable(TypingSymbols.TypesClassifsSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)))).forceAllSolutions();
      ((Sexp)env.defineVariable(TypingSymbols.IsObjectSymbol, (env.lookupVariable(TypingSymbols.SegmentIncludesSymbol).apply(env.lookupVariable(TypingSymbols.ClassTypeDescLabelSymbol).crossCons(env.lookupVariable(TypingSymbols.TypesClassifsSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)))).forceAllSolutions();
      // The nested conditional first checks the case where both are present, then scalar alone,
      // then object alone. The innermost TRUE test leads to the variant label as the remaining
      // case.
      return (env.lookupVariable(TypingSymbols.IsScalarSymbol).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(TypingSymbols.IsObjectSymbol)).getHead() == Globals.FALSE ? env.lookupVariable(TypingSymbols.IsScalarSymbol).getHead() == Globals.FALSE ? env.lookupVariable(TypingSymbols.IsObjectSymbol).getHead() == Globals.FALSE ? ((Sexp)Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(TypingSymbols.VariantTypeDescLabelSymbol) : env.lookupVariable(TypingSymbols.ClassTypeDescLabelSymbol) : env.lookupVariable(TypingSymbols.PrimitiveTypeDescLabelSymbol) : env.lookupVariable(TypingSymbols.BothTypesDescLabelSymbol);
    }

    /// <summary>
    /// Used by the id-4 closure that ClassifyTypeSegment hands to map-segment: exactly one
    /// argument, bound to TrueSymbol. The array branch uses the same symbol, so both read the
    /// element under one name.
    /// </summary>
    public Flowable MatchElementArgs(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil; 
      if (exp == Compound.nil || exp.cdr != Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      else
      {
        cframe = (Frame)cframe.addBinding(new Binding(TypingSymbols.TrueSymbol, (Flowable)exp.car)); 
        return cframe;
      }

    }

    /// <summary>
    /// The element is classified by whatever the env binds to GetTypeClassification, not by this
    /// closure directly.
    /// </summary>
    public Flowable ClassifyElementType(Environment env, Globals globals)
    {
      return env.lookupVariable(TypingSymbols.GetTypeClassificationSymbol).apply(env.lookupVariable(TypingSymbols.TrueSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
    }

    /// <summary>
    /// Only a SegmentAtom matches. Its contents, whatever their length, become the Types binding
    /// that ClassifyTypeSegment maps over.
    /// </summary>
    public Flowable MatchTypeSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = exp is SegmentAtom;
      if (isNotEmpty)
      {
        return MatchTypeSegmentContents(((SegmentAtom)exp).segmentValue(), cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchTypeSegmentContents(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindTypeSegment(exp, exp, cframe, env, globals); 
    }

    /// <summary>
    /// Binds TypesSymbol to a new segment built over exp and ending in nil. The result is always a
    /// frame, never the empty stream, so once a segment is seen this step cannot fail.
    /// </summary>
    public Flowable BindTypeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = (Frame)cframe.addBinding(new Binding(TypingSymbols.TypesSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil))); 
    }

    /// <summary>
    /// wfeFunctorCheckExpression returns null unless exp is headed by ArrayTypeSymbol. On a match
    /// its cdr holds the arguments, and exactly one element type is required.
    /// </summary>
    public Flowable MatchArrayType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.ArrayTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchArrayTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchArrayTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil || exp.cdr != Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      else
      {
        cframe = (Frame)cframe.addBinding(new Binding(TypingSymbols.TrueSymbol, (Flowable)exp.car)); 
        return cframe;
      }

    }

    /// <summary>
    /// Class types have three accepted forms. (object) with no arguments is tried at once; the
    /// type-name and type-dot forms are reached lazily through labels 11 and 10. initFrame keeps
    /// the incoming frame so the delayed alternatives start from it.
    /// </summary>
    public Flowable MatchClassType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame initFrame = cframe; 
      Flowable tmpResult = null; 
      tmpResult = MatchObjectType(exp, cframe, env, globals); 
      return tmpResult.interleave(Delay(11, exp, initFrame, env, globals));
    }

    /// <summary>
    /// Labelled step for call(), label 10. It adds no alternatives after it, which closes the class
    /// chain.
    /// </summary>
    public Flowable TryTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchTypeDot(exp, cframe, env, globals); 
    }

    public Flowable TryTypeName(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchTypeName(exp, cframe, env, globals); 
    }

    /// <summary>
    /// Any number of arguments after the functor is accepted, including none; they are bound
    /// together as a segment.
    /// </summary>
    public Flowable MatchTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.TypeDotSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchTypeDotRest(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchTypeDotRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindTypeDotRest(exp, exp, cframe, env, globals); 
    }

    /// <summary>
    /// Binds RestSymbol to a segment over the arguments after the functor and always succeeds, so
    /// the functor check alone decides the match.
    /// </summary>
    public Flowable BindTypeDotRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = (Frame)cframe.addBinding(new Binding(TypingSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil))); 
    }

    /// <summary>
    /// Same pattern as MatchTypeDot but keyed on TypeSymbol. Arguments of any count pass.
    /// </summary>
    public Flowable MatchTypeName(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.TypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchTypeNameRest(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchTypeNameRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindTypeNameRest(exp, exp, cframe, env, globals); 
    }

    public Flowable BindTypeNameRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      // Uses RestSymbol like the type-dot form, so both class forms expose their arguments under
      // the same name.
      return cframe = (Frame)cframe.addBinding(new Binding(TypingSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil))); 
    }

    /// <summary>
    /// Matches only the bare (object) form. Any argument makes MatchObjectTypeArgs return the empty
    /// stream.
    /// </summary>
    public Flowable MatchObjectType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.ObjectTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchObjectTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    /// <summary>
    /// Nothing is bound, so success returns the incoming frame itself.
    /// </summary>
    public Flowable MatchObjectTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    /// <summary>
    /// Double is matched eagerly; the other ten primitive forms follow lazily through labels 9 down
    /// to 0. Every primitive form requires an empty argument list, so (integer) matches and
    /// (integer 4) does not.
    /// </summary>
    public Flowable MatchPrimitiveType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame initFrame = cframe; 
      Flowable tmpResult = null; 
      tmpResult = MatchDoubleType(exp, cframe, env, globals); 
      return tmpResult.interleave(Delay(9, exp, initFrame, env, globals));
    }

    /// <summary>
    /// Label 0, the last link of the primitive chain; it adds no further promise.
    /// </summary>
    public Flowable TryCurrencyType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchCurrencyType(exp, cframe, env, globals); 
    }

    public Flowable TryDateType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchDateType(exp, cframe, env, globals); 
    }

    public Flowable TryBooleanType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchBooleanType(exp, cframe, env, globals); 
    }

    public Flowable TryStringType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchStringType(exp, cframe, env, globals); 
    }

    public Flowable TryCharType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchCharType(exp, cframe, env, globals); 
    }

    public Flowable TryByteType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchByteType(exp, cframe, env, globals); 
    }

    public Flowable TryIntegerType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchIntegerType(exp, cframe, env, globals); 
    }

    public Flowable TryLongType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchLongType(exp, cframe, env, globals); 
    }

    public Flowable TrySingleType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchSingleType(exp, cframe, env, globals); 
    }

    /// <summary>
    /// The Try methods are the labelled steps call() dispatches to. Each runs its Match method,
    /// which checks the functor and the empty argument list.
    /// </summary>
    public Flowable TryDecimalType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchDecimalType(exp, cframe, env, globals); 
    }

    /// <summary>
    /// Same shape as every primitive matcher: a functor check, then an argument list that must be
    /// empty.
    /// </summary>
    public Flowable MatchCurrencyType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.CurrencyTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchCurrencyTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    /// <summary>
    /// Only an empty argument list succeeds, and it returns the frame unchanged because the form
    /// binds nothing.
    /// </summary>
    public Flowable MatchCurrencyTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchDateType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.DateTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchDateTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchDateTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchBooleanType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.BooleanTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchBooleanTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchBooleanTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchStringType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.StringTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchStringTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchStringTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchCharType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.CharTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchCharTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchCharTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchByteType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.ByteTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchByteTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchByteTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    /// <summary>
    /// Reached at label 6, after the decimal, single and long matchers; no binding is added on
    /// success.
    /// </summary>
    public Flowable MatchIntegerType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.IntegerTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchIntegerTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchIntegerTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchLongType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.LongTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchLongTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchLongTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchSingleType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.SingleTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchSingleTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchSingleTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchDecimalType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.DecimalTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchDecimalTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchDecimalTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    /// <summary>
    /// Matched first and eagerly by MatchPrimitiveType, before any promise in the primitive chain
    /// is forced.
    /// </summary>
    public Flowable MatchDoubleType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.DoubleTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchDoubleTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchDoubleTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    /// <summary>
    /// Checked before every other shape in ClassifyTypeDescription. A (variant) with arguments
    /// fails here and falls through to the primitive and later checks.
    /// </summary>
    public Flowable MatchVariantType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      bool isNotEmpty = (exp = WfeHelper.wfeFunctorCheckExpression(exp, TypingSymbols.VariantTypeSymbol)) != null;
      if (isNotEmpty)
      {
        return MatchVariantTypeArgs(((Compound)exp).cdr, cframe, env, globals); 
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    public Flowable MatchVariantTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    /// <summary>
    /// Exactly one argument, the file name, bound to FileNameSymbol; any other count leads to
    /// apply's fallback.
    /// </summary>
    public Flowable MatchSaveArgs(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil; 
      if (exp == Compound.nil || exp.cdr != Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      else
      {
        cframe = (Frame)cframe.addBinding(new Binding(TypingSymbols.FileNameSymbol, (Flowable)exp.car)); 
        return cframe;
      }

    }

    /// <summary>
    /// Calls the env's save function with the file name and the whole TypingSymbolInfo table.
    /// forceAllSolutions makes the call run now instead of leaving an unevaluated stream, and nil
    /// is returned because the result is the side effect.
    /// </summary>
    public Flowable SaveTypingInfo(Environment env, Globals globals)
    {
      env.lookupVariable(TypingSymbols.SaveFileSymbol).apply(env.lookupVariable(TypingSymbols.FileNameSymbol).crossCons(env.lookupVariable(TypingSymbols.TypingSymbolInfoSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
      return Compound.nil;
    }

    /// <summary>
    /// Exactly one argument, the complete name, bound to CompleteNameSymbol.
    /// </summary>
    public Flowable MatchLookupArgs(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil; 
      if (exp == Compound.nil || exp.cdr != Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      else
      {
        cframe = (Frame)cframe.addBinding(new Binding(TypingSymbols.CompleteNameSymbol, (Flowable)exp.car)); 
        return cframe;
      }

    }

    /// <summary>
    /// Downcases the name before the hash lookup, as StoreTypingInfo does before storing, so
    /// lookups ignore case: an entry stored under MyVar is found by MYVAR. The result is whatever
    /// the env's get-hash function returns.
    /// </summary>
    public Flowable LookupTypingInfo(Environment env, Globals globals)
    {
      return env.lookupVariable(TypingSymbols.GetHashSymbol).apply(env.lookupVariable(TypingSymbols.StringDowncaseSymbol).apply(env.lookupVariable(TypingSymbols.CompleteNameSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(TypingSymbols.TypingSymbolInfoSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
    }

    /// <summary>
    /// Requires exactly five arguments, bound in order to complete name, symbol classification,
    /// declared type, detected type and solved type. Any other count yields the empty stream. Each
    /// step binds the current car and then advances exp to its cdr.
    /// </summary>
    public Flowable MatchStoreArgs(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil; 
      if (exp.Length() == 5)
      {
        cframe = (Frame)cframe.addBinding(new Binding(TypingSymbols.CompleteNameSymbol, (Flowable)exp.car)); 
        exp = exp.cdr; 
        cframe = (Frame)cframe.addBinding(new Binding(TypingSymbols.SymbolClassificationSymbol, (Flowable)exp.car)); 
        exp = exp.cdr; 
        cframe = (Frame)cframe.addBinding(new Binding(TypingSymbols.DeclaredTypeSymbol, (Flowable)exp.car)); 
        exp = exp.cdr; 
        cframe = (Frame)cframe.addBinding(new Binding(TypingSymbols.DetectedTypeSymbol, (Flowable)exp.car)); 
        exp = exp.cdr; 
        cframe = (Frame)cframe.addBinding(new Binding(TypingSymbols.SolvedTypeSymbol, (Flowable)exp.car)); 
        exp = exp.cdr; 
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }

    }

    /// <summary>
    /// Builds a typing-info value from the declared, detected and solved types and passes it to
    /// put-hash with the downcased name and the TypingSymbolInfo table. The call is forced at once
    /// so the entry exists before apply returns nil.
    /// </summary>
    public Flowable StoreTypingInfo(Environment env, Globals globals)
    {
      env.lookupVariable(TypingSymbols.PutHashSymbol).apply(env.lookupVariable(TypingSymbols.StringDowncaseSymbol).apply(env.lookupVariable(TypingSymbols.CompleteNameSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(TypingSymbols.TypingSymbolInfoSymbol).crossCons(env.lookupVariable(TypingSymbols.TypingInfoSymbol).apply(env.lookupVariable(TypingSymbols.DeclaredTypeSymbol).crossCons(env.lookupVariable(TypingSymbols.DetectedTypeSymbol).crossCons(env.lookupVariable(TypingSymbols.SolvedTypeSymbol).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions();
      return Compound.nil;
    }
  }
}
