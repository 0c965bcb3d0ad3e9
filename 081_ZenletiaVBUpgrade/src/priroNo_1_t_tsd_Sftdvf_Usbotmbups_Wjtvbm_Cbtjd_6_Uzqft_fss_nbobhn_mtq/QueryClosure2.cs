/*
 * Runs one of four pattern-matching rules, chosen by closureid, against an argument list and
 * evaluates the body that goes with it. Each matcher checks the arguments and builds a frame that
 * binds Num or X to the first argument and Params to the remaining ones, or returns the empty
 * stream on a mismatch. apply evaluates the body at once in the captured environment plus that
 * frame. When exp is SymbolCatalog.CallXOperator, apply instead flat-maps the body over the match
 * result through a GenericInternalFunction that re-enters call with the same number. Each body
 * reads its bindings back from the adjoined environment, builds an argument list with crossCons
 * and crossAppend, and applies a looked-up function. When nothing matches, apply returns the empty
 * stream, returns exp itself, or throws, depending on exp.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq{
[Serializable]
public class QueryClosure2: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
   /// <summary>
   /// Entry point for the GenericInternalFunction that apply passes to flatmap, so label always
   /// equals the closureid that created it. Each element arg of the matched stream has a Frame as
   /// its head, and state[0] holds the Globals captured in apply. The frame is adjoined to the
   /// closure's own env before the body runs.
   /// </summary>
   override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
   {
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_result = null;
         switch (label)
         {
         // The adjoined environment goes through the static InternalFunction.addjoinresult, which
         // every caller shares. It is written and read back on the same line, so no other call can
         // change it in between.
         case 3: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); temp_result = ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
         case 2: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); temp_result = ApplyAltCrossCons(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
         case 1: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); temp_result = ApplyCollectJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
         case 0: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); temp_result = ApplyAndForceSolutions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
         } 
         return temp_result;
   } //end of call

   
   
   /// <summary>
   /// Selects the matcher and body pair that apply and call dispatch on. The values 0 to 3 are
   /// handled; it defaults to 0.
   /// </summary>
   public int closureid=0;
   /// <summary>
   /// Only cid is stored; env goes to the ClosureAtom base class and becomes the env that every
   /// body adjoins its frame to.
   /// </summary>
   public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
   {
      closureid=cid;
   }//end of constructor
   
     /// <summary>
     /// Matches args with the rule chosen by closureid and evaluates its body. exp controls what is
     /// returned: the CallXOperator symbol gives a stream result, a symbol is echoed back when
     /// nothing matches, and anything else that fails to match throws.
     /// </summary>
     public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_result = null;
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable z = null;

       // Each case has the same shape. The matcher result z is checked against the empty stream
       // first, because only a non-empty result has a head frame to adjoin.
       switch (closureid) {
            case 3: z = EnterWithHead(args, env, globals);
                    if (z != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                      // Direct path: only the first frame, z.getHead(), is used, and the body is
                      // evaluated once in env extended with it.
                      if (exp != SymbolCatalog.CallXOperator)
                          temp_result = ApplyCrossCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)z.getHead()), globals);
                      else
                          temp_result = z.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                    }
break;
            case 2: z = EnterWithHeadAlt(args, env, globals);
                    if (z != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                      if (exp != SymbolCatalog.CallXOperator)
                          temp_result = ApplyAltCrossCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)z.getHead()), globals);
                      else
                          temp_result = z.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                    }
break;
            case 1: z = EnterCollectHead(args, env, globals);
                    if (z != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                      if (exp != SymbolCatalog.CallXOperator)
                          temp_result = ApplyCollectJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)z.getHead()), globals);
                      else
                          temp_result = z.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                    }
break;
            case 0: z = EnterSingleHead(args, env, globals);
                    if (z != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                      if (exp != SymbolCatalog.CallXOperator)
                          temp_result = ApplyAndForceSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)z.getHead()), globals);
                      else
                          temp_result = z.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                    }
break;
       }

       
               // Runs only when the match failed. Any closureid outside 0 to 3 leaves z null, so
               // this block is skipped and apply returns null.
               if (z == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
               {
                  // Under CallXOperator a failed match yields an empty stream rather than an
                  // error, so flatmapping callers simply get no results.
                  if (exp == SymbolCatalog.CallXOperator)
                  {
                     temp_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                  }
                  else
                  {
                    // A symbol that fails to match is returned unevaluated, as itself.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                      temp_result = exp;
                    }

                    else
                    {
                      // Any other non-matching expression is treated as outside the language.
                      throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                   }
                  }
               }
              return temp_result;
      } //end of apply

   
   /// <summary>
   /// Copies the rule, keeping the same closureid, onto a new environment. Globals is passed as
   /// null because the constructor stores only cid and env.
   /// </summary>
   public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
   {
      return new QueryClosure2(closureid, env, null);
   }

   /// <summary>
   /// Rule 3 matcher: args must have exactly one element, a non-nil list whose cdr is nil. For
   /// example, ((f 5 a b)) continues with (f 5 a b), while () or (x y) return the empty stream at
   /// once.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnterWithHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
         return MatchFunctorThenBind(exp.car, cframe, env, globals);
      }
      else
      {
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
   } //end of event

   /// <summary>
   /// Checks exp against the UpgradeTodoMarker functor with WfeHelper and continues with what the
   /// check returns. A null result means no match.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThenBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      // exp is reassigned to the checked expression, and its cdr, the arguments after the functor,
      // is what gets bound next. The cast to Compound depends on a non-null result being a list.
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.UpgradeTodoMarker))!=null)
      {
         return BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
   } //end of event
   /// <summary>
   /// Binds Num to the first argument after the functor. A functor with no arguments fails with the
   /// empty stream, so at least one argument is required.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Num, exp.car));exp = exp.cdr;
      }
      else
      {
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }

      // exp has already been advanced past the first argument, so the segment starts at the second
      // argument. For example, with (f 5 a b), Num is 5 and the segment is (a b).
      return BindSegmentRest(exp, exp, cframe, env, globals);
   } //end of event
   /// <summary>
   /// Binds Params to a SegmentAtom spanning exp up to nil, which is every remaining argument,
   /// possibly none.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      // The extended frame itself is returned as the match result. apply and call read it back
      // through getHead() and cast it to Frame.
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
} //end of event

   /// <summary>
   /// Rule 3 body. Builds Num followed by the elements of Params, then applies the function bound
   /// to RemoveLog to that list. For example, Num 5 and Params (a b) give the argument list (5 a
   /// b).
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      
return env.lookupVariable(SymbolCatalog.RemoveLog).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
   } //end of event

   /// <summary>
   /// Rule 2 matcher: same single-element shape check as rule 3, but the functor is checked against
   /// UpgradeTodoKeyword instead.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnterWithHeadAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
         return MatchAltFunctor(exp.car, cframe, env, globals);
      }
      else
      {
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
   } //end of event

   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      // A null result from the functor check means no match. Otherwise the cast assumes the result
      // is a Compound.
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.UpgradeTodoKeyword))!=null)
      {
         return BindAltFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
   } //end of event
   /// <summary>
   /// Binds Num to the first argument after the functor and requires at least one argument; the
   /// rest goes to BindAltSegmentRest.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Num, exp.car));exp = exp.cdr;
      }
      else
      {
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }

      return BindAltSegmentRest(exp, exp, cframe, env, globals);
   } //end of event
   /// <summary>
   /// Params takes every argument after the first as one segment, and the frame is returned as the
   /// match result.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
} //end of event

   /// <summary>
   /// Rule 2 body. It is the same as rule 3: RemoveLog is applied to Num followed by the spliced
   /// Params elements.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAltCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      
return env.lookupVariable(SymbolCatalog.RemoveLog).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
   } //end of event

   /// <summary>
   /// Rule 1 matcher: unlike rules 2 and 3, there is no functor wrapper. The args list itself must
   /// start with a value that AMHelper accepts as RInteger.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnterCollectHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

      // The non-nil test comes first, so an empty list never reaches exp.car. A first element that
      // fails the type test returns the empty stream.
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RInteger, exp.car, env, globals))
      {
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Num, exp.car));
      }
      else
      {
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }

      // Moves past the integer so that Params covers only the arguments after it.
      exp = exp.cdr;

      return BindCollectSegment(exp, exp, cframe, env, globals);
   } //end of event

   /// <summary>
   /// Binds Params to the remaining arguments as one segment and returns the extended frame.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCollectSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
} //end of event

   /// <summary>
   /// Rule 1 body, evaluated inside out. First GetStringFromNum is applied to (Num Params...). Then
   /// PrepareSpecialEwi is applied to a list of the DoRemoveLog value, Num, that result, and the
   /// Params elements. For example, Num 7 and Params (a) give (DoRemoveLog-value 7 r a), where r is
   /// GetStringFromNum applied to (7 a).
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      
return env.lookupVariable(SymbolCatalog.PrepareSpecialEwi).apply(env.lookupVariable(SymbolCatalog.DoRemoveLog).crossCons(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.GetStringFromNum).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
   } //end of event

   /// <summary>
   /// Rule 0 matcher: accepts any non-empty args with no type or functor check. It binds X, not
   /// Num, to the first element.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnterSingleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
         // Only an empty args list fails here; a single argument leaves Params as an empty
         // segment.
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
      }
      else
      {
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }

      exp = exp.cdr;

      return BindSingleSegment(exp, exp, cframe, env, globals);
   } //end of event

   /// <summary>
   /// Binds the rest of args after X to Params as one segment and returns the frame.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
} //end of event

   /// <summary>
   /// Rule 0 body. It runs ReportErrorToConsole for its effect, then returns whatever Nop yields
   /// for an empty argument list.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAndForceSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      
// The argument list is the reserved atom m143884, X, and Params. Params uses crossCons, not
// crossAppend, so the segment is passed as one element rather than spliced. forceAllSolutions
// evaluates the returned stream completely before the method goes on.
env.lookupVariable(SymbolCatalog.ReportErrorToConsole).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReservedAtoms.m143884).crossCons(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();

// The result of this body is Nop's result, not the console call's, so callers of rule 0 never see
// the reported value.
return env.lookupVariable(SymbolCatalog.Nop).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
   } //end of event
}
}
