/*
 * Implements a pattern-matching type and three properties for a runtime where a match yields a
 * Flowable: a Frame of bindings for success, or KStream.theEmptyStream for failure.
 * MethodTypeConstructor.match binds the first of two elements to m91390. If the second element
 * passes the m91434 functor check, match also binds that element's argument list as a segment to
 * z191471. execbody installs two MethodClosure bodies as methods, and the closure with id 1 looks
 * up those same two symbols. SegmentProperty, TrailingSegmentProperty and PairProperty register
 * under m91414; each smatch starts from an empty frame, checks a functor, then checks argument
 * positions with AMHelper.isType against m91414. SegmentProperty resumes its segment loop through
 * call with numeric labels whenever a step produces a stream instead of one frame.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq
{
   using Zenletia.Kablok.Runtime.evaluator;
   using Zenletia.Kablok.Runtime.evaluator.streams;
   using Zenletia.Kablok.Runtime.parser.sexpressions;
   using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
   using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
   using Zenletia.Kablok.Runtime.exceptions;
   using Zenletia.Kablok.Runtime.evaluator.environments;
   using Zenletia.Kablok.Runtime.matcher;
   using Zenletia.Kablok.Runtime.utils;
   
   /* Closure definition */
   [System.Serializable]
   public class MethodClosure : ClosureAtom
   {

      /// <summary>
      /// Body of closure 1. Applies m91484 to a one-element list holding z191471 and compares the
      /// head of the result by reference with Globals.FALSE. On FALSE it applies m91480 to a
      /// two-element list; otherwise it applies z191483 with no arguments.
      /// </summary>
      public Flowable EvaluateConditional(Environment env, Globals globals)
      {

         // Local variables 
         Flowable localReference0 = null;
         if (((object) env.lookupVariable(Symbols.m91484).apply(env.lookupVariable(Symbols.z191471).crossCons(Compound.nil), null, globals).getHead() == (object) Globals.FALSE))
         {
            // The first element is z191481 applied to the result of m91482 on m91390; the second
            // is z191481 applied to z191471. Each inner call gets a one-element list made by
            // crossCons onto nil, and crossAppend joins the two.
            localReference0 = ((env.lookupVariable(Symbols.m91480).apply(env.lookupVariable(Symbols.z191481).apply(env.lookupVariable(Symbols.m91482).apply(env.lookupVariable(Symbols.m91390).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(Symbols.z191481).apply(env.lookupVariable(Symbols.z191471).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals)));
         }
         else
         {
            localReference0 = env.lookupVariable(Symbols.z191483).apply(Compound.nil, null, globals);
         }
      return localReference0;
      }
      /* Constructor */
      public MethodClosure(int cid, Environment env, Globals globals) : base(env)
      {
         closureid = cid;
      }
      /// <summary>
      /// Selects which body apply runs: 0 runs EvaluateConstant, 1 runs EvaluateConditional.
      /// getcopy carries the id over to the copy.
      /// </summary>
      public int closureid = 0;

      public Flowable EvaluateConstant(Environment env, Globals globals)
      {
         // Body of closure 0: returns the shared cached compound without reading env.
         return CachedCompounds.z191347;
      }
      /// <summary>
      /// A body runs only when the closure is called with no arguments. The head of PairFrame.nil
      /// is cast to Frame and adjoined to the stored environment, and the body's value becomes the
      /// result. With any argument, pending becomes the empty stream, and the code after the switch
      /// decides the outcome from exp.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {

         // Local variables 
         Flowable result = null;
         Flowable pending = null;
         bool test_1;
         switch (closureid)
         {
            case 1:
               test_1 = ((object) args != (object) Compound.nil);
               if ( !test_1 )
               {
                  pending = PairFrame.nil;
                  result = EvaluateConditional(env.adjoin(((Frame) ((object) pending.getHead()))), globals);
               }
               else
               {
                  pending = KStream.theEmptyStream;
               }
               break;
            case 0:
               test_1 = ((object) args != (object) Compound.nil);
               if ( !test_1 )
               {
                  pending = PairFrame.nil;
                  result = EvaluateConstant(env.adjoin(((Frame) ((object) pending.getHead()))), globals);
               }
               else
               {
                  pending = KStream.theEmptyStream;
               }
               break;
         }
         test_1 = ((object) pending != (object) KStream.theEmptyStream);
         // Reached when arguments were passed. An exp equal to z191375 gives the empty stream. Any
         // other symbol is returned unchanged, and a non-symbol raises OutOfTheLanguageException.
         if ( !test_1 )
         {

            // Veryfing consistency in closure call 
            if (((object) exp == (object) Symbols.z191375))
            {
               return KStream.theEmptyStream;
            }
            else
            {
               if ((exp is SymbolAtom))
               {
                  return exp;
               }
               else
               {
                  throw new OutOfTheLanguageException(exp);
               }
            }
         }
      return result;
      }
      public override ClosureAtom getcopy(Environment env)
      {
        // Binds the same body to another environment. globals can be null here because the
        // constructor does not store it.
        return new MethodClosure(closureid, env, null);
      }
   }
   /* Type constructor */
   [System.Serializable]
   public class MethodTypeConstructor : TypeConstructor
   {

      /// <summary>
      /// The constructor binds z191769 in env first; this line then binds functor to the same
      /// object, so one call defines two names.
      /// </summary>
      public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
      {
         return env.defineVariable(functor, new MethodTypeConstructor(env, globals));
      }
      public override void execbody(Environment env, Globals globals)
      {
         // The IsInitialized check keeps the methods from being defined twice on one environment.
         // Closure 0 becomes m91474 and closure 1 becomes m91478, and both capture this env.
         if ((env.IsInitialized() == false))
         {
            env.defineMethod(Symbols.m91474, new MethodClosure(0, env, globals));
            env.defineMethod(Symbols.m91478, new MethodClosure(1, env, globals));
         }
      }
      /// <summary>
      /// Accepts exactly two elements. The first is bound to m91390 whatever it is; the second must
      /// pass MatchFunctor. For (a (f x y)) with f passing the m91434 check, the frame binds m91390
      /// to a and z191471 to a segment over (x y). One or three elements give the empty stream.
      /// </summary>
      public override Flowable match(Compound exp, Environment env, Globals globals)
      {

         // Local variables 
         Frame cframe = PairFrame.nil;
         bool test_1 = ((object) exp == (object) Compound.nil);
         if ( !test_1 )
         {
            cframe = (cframe.addBinding(new Binding(Symbols.m91390, exp.car)));
            exp = exp.cdr;
         }
         else
         {
            return KStream.theEmptyStream;
         }
         // Fails when nothing follows the first element, or when more than one element does.
         test_1 = (((object) exp == (object) Compound.nil) || ( !((object) exp.cdr == (object) Compound.nil)));
         if ( !test_1 )
         {
            return MatchFunctor(exp.car, cframe, env, globals);
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {

         // Local variables 
         Sexp check_2 = Symbols.m91434;
         // wfeFunctorCheckExpression returns null when exp fails the check against m91434.
         // Otherwise its result is cast to Compound, and its cdr, the argument list, is matched.
         exp = WfeHelper.wfeFunctorCheckExpression(exp, check_2);
         if ((exp != null))
         {
            return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         return BindSegment(exp, exp, cframe, env, globals);
      }
      public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
         // The whole argument list, even an empty one, becomes one segment ending at nil; iseg is
         // not read. The extended frame is returned directly as the Flowable.
         return (cframe = (cframe.addBinding(new Binding(Symbols.z191471, new SegmentAtom(exp, Compound.nil)))));
      }
      /* Constructor */
      public MethodTypeConstructor(Environment e, Globals g) : base(Symbols.m91440)
      {
         this.env = e;
         this.globals = g;
         this.type = Symbols.z191769;
         e.defineVariable(Symbols.z191769, this);
      }
   }
   /* Property definition */
   [System.Serializable]
   public class SegmentProperty : Property
   {

      public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {

         // Local variables 
         Sexp check_2 = Symbols.m91462;
         exp = WfeHelper.wfeFunctorCheckExpression(exp, check_2);
         if ((exp != null))
         {
            return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Needs at least three arguments. The first is bound to z191459 unchecked; the second must
      /// have type m91414 and is not bound; the third starts the segment. Each frame from
      /// MatchElement on the third continues in MatchSegment via call label 1, with state holding
      /// the tail after the third and the list starting at the third.
      /// </summary>
      public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
      {

         // Local variables 
         bool test_2 = ((object) exp == (object) Compound.nil);
         if ( !test_2 )
         {
            cframe = (cframe.addBinding(new Binding(Symbols.z191459, exp.car)));
            exp = exp.cdr;
         }
         else
         {
            return KStream.theEmptyStream;
         }
         test_2 = ((object) exp == (object) Compound.nil);
         if ( !test_2 )
         {
            test_2 = AMHelper.isType(Symbols.m91414, exp.car, env, globals);
            if ((test_2 == false))
            {
               return KStream.theEmptyStream;
            }
            exp = exp.cdr;
         }
         else
         {
            return KStream.theEmptyStream;
         }
         test_2 = ((object) exp == (object) Compound.nil);
         if ( !test_2 )
         {
            // Example: for (p T1 T2 T3) with every T of type m91414, z191459 is p, T1 is checked,
            // T2 is matched, and MatchSegment receives exp=(T3) and iseg=(T2 T3).
            return MatchElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, exp, env, globals }));
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// The segment z191431 is bound before the loop, and setEnd moves its end after each accepted
      /// element. The binding already in cframe therefore grows as the loop runs. Elements are
      /// checked against cframeCopy, which lacks the segment binding, but success returns cframe.
      /// In the example, T3 passes, exp becomes nil, and MatchEnd returns cframe with the segment
      /// from (T2 T3) to nil.
      /// </summary>
      public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {

         // Local variables 
         Flowable pending = null;
         Frame cframeCopy = cframe;
         // Premature binding of segment variable 
         SegmentAtom rS = new SegmentAtom(iseg, exp);
         cframe = (cframe.addBinding(new Binding(Symbols.z191431, rS)));
         while (((object) exp != (object) Compound.nil))
         {
            pending = MatchSegmentElement(exp.car, cframeCopy, env, globals);
            if (((object) pending != (object) KStream.theEmptyStream))
            {
               exp = exp.cdr;
               if (pending.isSingletonStream())
               {
                  cframeCopy = ((Frame) ((object) pending.getHead()));
               }
               else
               {
                  // When an element match yields several frames, each resumes MatchSegment through
                  // call label 0. exp is already past that element, and a fresh segment again
                  // starts at iseg.
                  return pending.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
               }
            }
            else
            {
               // A failing element leaves exp non-empty, so MatchEnd gives the empty stream. Every
               // element after the third must have type m91414.
               return MatchEnd(exp, cframe, env, globals);
            }
            rS.setEnd(exp);
         }
      return MatchEnd(exp, cframe, env, globals);
      }
      /// <summary>
      /// Passes the frame through unchanged when exp has type m91414; otherwise fails.
      /// </summary>
      public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         return (AMHelper.isType(Symbols.m91414, exp, env, globals)? ((Flowable)cframe): KStream.theEmptyStream);
      }
      public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         return (AMHelper.isType(Symbols.m91414, exp, env, globals)? ((Flowable)cframe): KStream.theEmptyStream);
      }
      /// <summary>
      /// Succeeds only once the list is fully consumed.
      /// </summary>
      public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
      {

         return (((object) exp == (object) Compound.nil)? ((Flowable)cframe): KStream.theEmptyStream);
      }
      /// <summary>
      /// Resumption entry for flatmap. arg is one frame from the earlier stream, and state is the
      /// array built where flatmap was called. Both labels resume MatchSegment the same way: label
      /// 1 comes from MatchArguments, label 0 from the MatchSegment loop.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg)
      {

         // Local variables 
         Flowable result = null;
         switch (label)
         {
            case 1:
               result = MatchSegment((Compound) state[0], (Compound) state[1], ((Frame) ((object) arg)), (Environment) state[2], (Globals) state[3]);
               break;
            case 0:
               result = MatchSegment((Compound) state[0], (Compound) state[1], ((Frame) ((object) arg)), (Environment) state[2], (Globals) state[3]);
               break;
         }
      return result;
      }
      /* Constructor */
      public SegmentProperty(Environment e, Globals g)
      {
         this.env = e;
         this.globals = g;
         // The type symbol is the same m91414 that the argument checks pass to isType.
         this.type = Symbols.m91414;
         // Each property defines the same symbol in its environment, so when several are built on
         // one environment all are kept and the last one defined is tried first.
         this.env.defineVariable(Symbols.m91414, this);
      }
      /// <summary>
      /// Matching starts from the empty frame PairFrame.nil.
      /// </summary>
      public override Flowable smatch(Sexp exp, Environment env, Globals globals)
      {

         // Local variables 
         Flowable result = null;
         Frame cframe = PairFrame.nil;
         result = MatchFunctor(exp, cframe, env, globals);
         return result;
      }
   }
   /* Property definition */
   [System.Serializable]
   public class TrailingSegmentProperty : Property
   {

      public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {

         // Local variables 
         Sexp check_2 = Symbols.m91448;
         exp = WfeHelper.wfeFunctorCheckExpression(exp, check_2);
         if ((exp != null))
         {
            return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Needs a first argument of type m91414, which is checked but not bound. Everything after it
      /// is bound to z191431 as a segment ending at nil, and those elements are not checked. For (T
      /// a b) the segment covers (a b), and for (T) it is empty. An empty list fails.
      /// </summary>
      public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
      {

         // Local variables 
         bool test_2 = ((object) exp == (object) Compound.nil);
         if ( !test_2 )
         {
            test_2 = AMHelper.isType(Symbols.m91414, exp.car, env, globals);
            if ((test_2 == false))
            {
               return KStream.theEmptyStream;
            }
            exp = exp.cdr;
         }
         else
         {
            return KStream.theEmptyStream;
         }
         return BindSegment(exp, exp, cframe, env, globals);
      }
      public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
         return (cframe = (cframe.addBinding(new Binding(Symbols.z191431, new SegmentAtom(exp, Compound.nil)))));
      }
      /* Constructor */
      public TrailingSegmentProperty(Environment e, Globals g)
      {
         this.env = e;
         this.globals = g;
         this.type = Symbols.m91414;
         this.env.defineVariable(Symbols.m91414, this);
      }
      public override Flowable smatch(Sexp exp, Environment env, Globals globals)
      {

         // Local variables 
         Flowable result = null;
         Frame cframe = PairFrame.nil;
         result = MatchFunctor(exp, cframe, env, globals);
         return result;
      }
   }
   /* Property definition */
   [System.Serializable]
   public class PairProperty : Property
   {

      /// <summary>
      /// m91440 is also the symbol MethodTypeConstructor passes to its base constructor.
      /// </summary>
      public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {

         // Local variables 
         Sexp check_2 = Symbols.m91440;
         exp = WfeHelper.wfeFunctorCheckExpression(exp, check_2);
         if ((exp != null))
         {
            return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Requires exactly two arguments. The first is bound to m91390; the second must have type
      /// m91414 and is not bound. For (a T) the frame binds m91390 to a, while (a) or (a T b) fail
      /// the length test.
      /// </summary>
      public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
      {

         // Local variables 
         bool test_2 = (exp.Length() != 2);
         if ( !test_2 )
         {
            cframe = (cframe.addBinding(new Binding(Symbols.m91390, exp.car)));
            exp = exp.cdr;
            test_2 = AMHelper.isType(Symbols.m91414, exp.car, env, globals);
            if ((test_2 == false))
            {
               return KStream.theEmptyStream;
            }
            else
            {
               exp = exp.cdr;
               return cframe;
            }
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /* Constructor */
      public PairProperty(Environment e, Globals g)
      {
         this.env = e;
         this.globals = g;
         this.type = Symbols.m91414;
         this.env.defineVariable(Symbols.m91414, this);
      }
      public override Flowable smatch(Sexp exp, Environment env, Globals globals)
      {

         // Local variables 
         Flowable result = null;
         Frame cframe = PairFrame.nil;
         result = MatchFunctor(exp, cframe, env, globals);
         return result;
      }
   }
}
