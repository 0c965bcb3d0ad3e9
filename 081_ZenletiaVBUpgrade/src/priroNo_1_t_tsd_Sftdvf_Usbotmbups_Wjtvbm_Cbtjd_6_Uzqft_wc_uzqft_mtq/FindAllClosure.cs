/*
 * Implements a closure whose behavior is picked by an integer id: each id checks the shape of the
 * argument list, adjoins a frame of bindings to the captured environment, and runs a body. A shape
 * check returns a frame on success or the shared empty stream on failure, and apply treats the
 * empty stream as a mismatch. The find-all path takes one argument that must pass the AmpDot
 * check. It binds the template to Left and the identifier from a nested AmpId form to IdName, then
 * evaluates ItemType on the template and fetches by IdName if the result is a MultipleHashtable
 * type. Under Callxoperator that body is deferred through flatmap and re-entered through call with
 * label 0.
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
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
   [System.Serializable]
   public class FindAllClosure : ClosureAtom
   {
      /// <summary>
      /// Succeeds only for a list of exactly one element and returns the empty frame; nil, or two
      /// or more arguments, yield the empty stream.
      /// </summary>
      public Flowable CheckSingleArgument(Compound exp, Environment env, Globals globals)
      {
         Frame cframe = PairFrame.nil;
         if (exp != Compound.nil && exp.cdr == Compound.nil)
         {
            return cframe;
         }
         return KStream.theEmptyStream;
      }

      public Flowable ReturnFalse(Environment env, Globals globals)
      {
         return Globals.FALSE;
      }

      /// <summary>
      /// Uses the same one-element check, but passes that element to BindGoal with an empty frame,
      /// so a frame comes back only if every nested parse step also matches.
      /// </summary>
      public Flowable BindGoals(Compound exp, Environment env, Globals globals)
      {
         Frame cframe = PairFrame.nil;
         if (exp != Compound.nil && exp.cdr == Compound.nil)
         {
            return BindGoal(exp.car, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }

      public Flowable BindGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         // A null result from the functor check means no match; otherwise the cdr of the returned
         // compound holds the operands.
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
         {
            return BindTemplateAndGoal(((Compound)exp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }

      public Flowable BindTemplateAndGoal(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         if (exp == Compound.nil)
         {
            return KStream.theEmptyStream;
         }
         // The first operand is bound to Left unevaluated, and the rest must be exactly one query
         // form; operands (t g) bind t and pass g on, while (t) or (t g h) fail.
         cframe = cframe.addBinding(new Binding(SymbolCatalog.Left, (Flowable)exp.car));
         exp = exp.cdr;
         if (exp != Compound.nil && exp.cdr == Compound.nil)
         {
            return BindQueryGoal(exp.car, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }

      public Flowable BindQueryGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
         {
            return BindResultVariable(((Compound)exp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }

      public Flowable BindResultVariable(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         if (exp != Compound.nil && exp.cdr == Compound.nil)
         {
            // The frame now carries both Left and IdName, which RunFindAll and CollectResults read
            // from the adjoined environment.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, (Flowable)exp.car));
            return cframe;
         }
         return KStream.theEmptyStream;
      }

      /// <summary>
      /// Applies ItemType to a one-element list holding Left, stores the result as IType, and
      /// forces all its solutions before CollectResults reads its head.
      /// </summary>
      public Flowable RunFindAll(Environment env, Globals globals)
      {
         ((Sexp)env.defineVariable(SymbolCatalog.IType, env.lookupVariable(SymbolCatalog.ItemType).apply(env.lookupVariable(SymbolCatalog.Left).crossCons(Compound.nil), null, globals))).forceAllSolutions();
         return CollectResults(env, globals);
      }

      public Flowable CollectResults(Environment env, Globals globals)
      {
         Flowable result = null;
         Sexp expr = env.lookupVariable(SymbolCatalog.IType).getHead();
         Flowable fcheck = null;
         Frame cframe = PairFrame.nil;
         fcheck = CheckIsType(expr, cframe, env, globals);
         // Get is applied only when the head of IType is a MultipleHashtable type; otherwise the
         // result is nil, not the empty stream.
         if (fcheck != KStream.theEmptyStream)
         {
            // CheckIsType hands back the frame it was given, empty here, so this adjoin adds no
            // bindings.
            env = env.adjoin((Frame)fcheck.getHead());
            result = MUtils.the_sexecuting(SymbolCatalog.Get, env.lookupVariable(SymbolCatalog.IType)).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil), null, globals);
         }
         else
         {
            result = Compound.nil;
         }

         return result;
      }

      public Flowable CheckIsType(Sexp expr, Frame cframe, Environment env, Globals globals)
      {
         Flowable result = null;

         if (AMHelper.isType(SymbolCatalog.MultipleHashtable, expr, env, globals))
         {
            result = cframe;
         }
         else
         {
            result = KStream.theEmptyStream;
         }

         return result;
      }

      /// <summary>
      /// Accepts exactly one argument, the same test as CheckSingleArgument; case 1 then returns
      /// nil.
      /// </summary>
      public Flowable CheckNoArguments(Compound exp, Environment env, Globals globals)
      {
         Frame cframe = PairFrame.nil;
         if (exp != Compound.nil && exp.cdr == Compound.nil)
         {
            return cframe;
         }
         return KStream.theEmptyStream;
      }

      public Flowable ReturnNil(Environment env, Globals globals)
      {
         Flowable result = Compound.nil;
         return result;
      }

      /// <summary>
      /// Stores the fully forced result of calling GetStr with no arguments as CompleteName; if
      /// IsString on it heads with FALSE, the result is TRUE, otherwise AddReference is applied to
      /// CompleteName.
      /// </summary>
      public Flowable RunNegation(Environment env, Globals globals)
      {
         ((Sexp)env.defineVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.GetStr).apply(Compound.nil, null, globals))).forceAllSolutions();
         if (env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
         {
            return Globals.TRUE;
         }
         return env.lookupVariable(SymbolCatalog.AddReference).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals);
      }

      /// <summary>
      /// Re-entry point for the flatmap in case 2: label 0 adjoins one frame from the stream, keeps
      /// that environment in the static InternalFunction.addjoinresult, and runs find-all with
      /// state[0] as the Globals; any other label returns null.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg)
      {
         Flowable result = null;
         if (label == 0)
         {
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            result = RunFindAll(InternalFunction.addjoinresult, (Globals)state[0]);
         }
         return result;
      }

      /// <summary>
      /// Selects the behavior apply runs; it is set by the constructor and carried over by getcopy.
      /// </summary>
      public int closureid = 0;
      /// <summary>
      /// globals is not stored; only the environment reaches the base class.
      /// </summary>
      public FindAllClosure(int cid, Environment env, Globals globals)
         : base(env)
      {
         closureid = cid;
      }

      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
         Flowable result = null;
         Flowable reflectionTmp = null;

         // Ids map as 3 to FALSE, 2 to find-all, 1 to nil and 0 to the GetStr path; any other id
         // leaves result null.
         switch (closureid)
         {
            case 3:
               {
                  reflectionTmp = CheckSingleArgument(args, env, globals);
                  if (reflectionTmp != KStream.theEmptyStream)
                  {
                     result = ReturnFalse(env.adjoin((Frame)reflectionTmp.getHead()), globals);
                  }

                  break;
               }
            case 2:
               {
                  reflectionTmp = BindGoals(args, env, globals);
                  if (reflectionTmp != KStream.theEmptyStream)
                  {
                     // Outside Callxoperator only the first frame is used; with Callxoperator each
                     // frame is mapped through call label 0, so the result stays a stream.
                     if (exp != SymbolCatalog.Callxoperator)
                     {
                        result = RunFindAll(env.adjoin((Frame)reflectionTmp.getHead()), globals);
                     }
                     else
                     {
                        result = reflectionTmp.flatmap((InternalFunction)(new GenericInternalFunction(this, 0, new object[] { globals })));
                     }
                  }

                  break;
               }
            case 1:
               {
                  reflectionTmp = CheckNoArguments(args, env, globals);
                  if (reflectionTmp != KStream.theEmptyStream)
                  {
                     result = ReturnNil(env.adjoin((Frame)reflectionTmp.getHead()), globals);
                  }

                  break;
               }
            case 0:
               {
                  // Case 0 takes no arguments and binds nothing, so the empty frame is adjoined.
                  if (args == Compound.nil)
                  {
                     reflectionTmp = PairFrame.nil;
                     result = RunNegation(env.adjoin((Frame)reflectionTmp.getHead()), globals);
                  }
                  else
                  {
                     reflectionTmp = KStream.theEmptyStream;
                  }

                  break;
               }
         }

         // This tests the shape-check result, not the body's: a Callxoperator caller gets the
         // empty stream, a symbol in exp is returned as is, and anything else raises
         // OutOfTheLanguageException.
         if (reflectionTmp == KStream.theEmptyStream)
         {
            if (exp == SymbolCatalog.Callxoperator)
            {
               result = KStream.theEmptyStream;
            }
            else if (exp is SymbolAtom)
            {
               result = exp;
            }
            else
            {
               throw (new OutOfTheLanguageException(exp));
            }
         }

         return result;
      }

      /// <summary>
      /// Copies keep the id but bind the new environment; globals is passed as null, which the
      /// constructor does not use.
      /// </summary>
      public override ClosureAtom getcopy(Environment env)
      {
         return new FindAllClosure(closureid, env, null);
      }
   }
}
