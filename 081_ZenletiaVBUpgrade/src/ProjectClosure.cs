/*
 * Defines two closure types that the Kablok runtime calls with an argument list. Each closure
 * stores a numeric id that picks one of four rules in apply. Each rule first checks that exactly
 * one argument was passed and binds it to a symbol in a new frame, then evaluates a body in the
 * closure's environment extended with that frame. Three rules per class call a function from the
 * environment on the argument when the Null function reports it is not null, and return nil
 * otherwise. The fourth turns the argument into an int, builds a .NET object from it and passes
 * the wrapped object on; an argument-count mismatch falls back to a result chosen from exp.
 */
using System;
using System.Runtime.CompilerServices;
namespace Zenletia.VBUpgrade
{
   using System;
   using Zenletia.Kablok.Runtime;
   using Zenletia.Kablok.Runtime.parser.sexpressions;
   using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
   using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
   using Zenletia.Kablok.Runtime.evaluator.environments;
   using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
   using Zenletia.Kablok.Runtime.evaluator.streams;
   using Zenletia.Kablok.Runtime.exceptions;
   namespace priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
   {
      using Zenletia.Kablok.Runtime;
      using Zenletia.Kablok.Runtime.evaluator;
      using Zenletia.Kablok.Runtime.parser.sexpressions;
      using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
      using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
      using Zenletia.Kablok.Runtime.evaluator.environments;
      using Zenletia.Kablok.Runtime.evaluator.streams;
      using Zenletia.Kablok.Runtime.exceptions;
      using Zenletia.Kablok.Runtime.kni;
      /// <summary>
      /// Closure whose rules take a single argument and create project objects.
      /// </summary>
      [Serializable()]
      public class ProjectClosure : ClosureAtom
      {
         /// <summary>
         /// Selects which rule apply runs: 3, 2, 1 or 0. Any other value matches no case in apply.
         /// </summary>
         public int closureid = 0;
         /// <summary>
         /// The globals argument is not stored; only the id and the environment passed to the base
         /// constructor are kept.
         /// </summary>
         public ProjectClosure(int cid, Environment env, Globals globals)
            : base(env)
         {
            closureid = cid;
         }
         public Flowable BuildSingleArgFrame(Compound exp, Environment env, Globals globals)
         {
            Frame f = PairFrame.nil;
            // The test passes only for a list of exactly one element. Nil (no arguments) fails,
            // and so does a list whose cdr is non-nil (two or more). For example, (a) passes,
            // while () and (a b) yield the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
               // Binds TheInstance to the sole argument in a fresh frame built on the empty frame;
               // apply recovers it by casting conde.getHead() to Frame.
               f = f.addBinding(new Binding(SymbolNames.TheInstance, (Flowable)exp.car));
               return f;
            }
            else
            {
               // The empty stream signals an arity mismatch; apply compares against it by
               // reference to choose its fallback.
               return KStream.theEmptyStream;
            }
         }
         public Flowable EvalConditionThenAlt(Environment env, Globals globals)
         {
            // Calls Null on a one-element list holding the bound instance. Only when the head of
            // that result is exactly Globals.FALSE is the instance passed, again as a one-element
            // list, to VbsldVbtypelib. Any other head yields Compound.nil.
            return ((env.lookupVariable(SymbolNames.Null).apply((env.lookupVariable(SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE) ? (env.lookupVariable(SymbolNames.VbsldVbtypelib).apply((env.lookupVariable(SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals)) : Compound.nil;
         }
         /// <summary>
         /// Same one-argument check and TheInstance binding as BuildSingleArgFrame; used by rule 2.
         /// </summary>
         public Flowable BuildFirstArgFrame(Compound exp, Environment env, Globals globals)
         {
            Frame f = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
               f = f.addBinding(new Binding(SymbolNames.TheInstance, (Flowable)exp.car));
               return f;
            }
            else
            {
               return KStream.theEmptyStream;
            }
         }
         public Flowable EvalConditionalAlternate(Environment env, Globals globals)
         {
            // Same null guard as EvalConditionThenAlt, but a non-null instance goes to
            // VbsldCvardefsinfo.
            return ((env.lookupVariable(SymbolNames.Null).apply((env.lookupVariable(SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE) ? (env.lookupVariable(SymbolNames.VbsldCvardefsinfo).apply((env.lookupVariable(SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals)) : Compound.nil;
         }
         public Flowable BuildProjectArgFrame(Compound exp, Environment env, Globals globals)
         {
            Frame f = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
               // Binds Proxy rather than TheInstance, because InvokeProjectConstructor reads the
               // argument under that name.
               f = f.addBinding(new Binding(SymbolNames.Proxy, (Flowable)exp.car));
               return f;
            }
            else
            {
               return KStream.theEmptyStream;
            }
         }
         public Flowable InvokeProjectConstructor(Environment env, Globals globals)
         {
            // Reads Proxy, unwraps it as an int and constructs a VBSLD.CVBProject from that int.
            // It then wraps the .NET object as a runtime value and applies VbsldCvbproject to a
            // one-element list holding it. No Null check is made on this path.
            return ((env.lookupVariable(SymbolNames.VbsldCvbproject).apply((ImportUtils.wrapNetObject(new VBSLD.CVBProject(ImportUtils.unWrapAsInt(env.lookupVariable(SymbolNames.Proxy))))).crossCons(Compound.nil), null, globals)));
         }
         /// <summary>
         /// Same one-argument check and TheInstance binding; used by rule 0.
         /// </summary>
         public Flowable BuildTailArgFrame(Compound exp, Environment env, Globals globals)
         {
            Frame f = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
               f = f.addBinding(new Binding(SymbolNames.TheInstance, (Flowable)exp.car));
               return f;
            }
            else
            {
               return KStream.theEmptyStream;
            }
         }
         public Flowable EvalConditionalBranch(Environment env, Globals globals)
         {
            // Null-guarded like the other rules, but the instance is passed to VbsldCvbproject
            // directly instead of first being turned into a new CVBProject as in rule 1.
            return ((env.lookupVariable(SymbolNames.Null).apply((env.lookupVariable(SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE) ? (env.lookupVariable(SymbolNames.VbsldCvbproject).apply((env.lookupVariable(SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals)) : Compound.nil;
         }
         /// <summary>
         /// Evaluates the rule chosen by closureid against args; exp matters only when the argument
         /// count does not match.
         /// </summary>
         public override Flowable apply(Compound args, Flowable exp, Globals globals)
         {
            Flowable res = null;
            Flowable conde = null;
            switch (closureid)
            {
               case 3 :
                  // Each case builds the argument frame. Only if the result is not the empty
                  // stream does it adjoin the frame to the stored environment, so the body sees
                  // the bound symbol on top of the closure's captured bindings.
                  conde = BuildSingleArgFrame(args, env, globals);
                  if (conde != KStream.theEmptyStream)
                  {
                     res = EvalConditionThenAlt(env.adjoin(((Frame)conde.getHead())), globals);
                  }
                  break;
               case 2 :
                  conde = BuildFirstArgFrame(args, env, globals);
                  if (conde != KStream.theEmptyStream)
                  {
                     res = EvalConditionalAlternate(env.adjoin(((Frame)conde.getHead())), globals);
                  }
                  break;
               case 1 :
                  conde = BuildProjectArgFrame(args, env, globals);
                  if (conde != KStream.theEmptyStream)
                  {
                     res = InvokeProjectConstructor(env.adjoin(((Frame)conde.getHead())), globals);
                  }
                  break;
               case 0 :
                  conde = BuildTailArgFrame(args, env, globals);
                  if (conde != KStream.theEmptyStream)
                  {
                     res = EvalConditionalBranch(env.adjoin(((Frame)conde.getHead())), globals);
                  }
                  break;
            }
            // Reached when the frame builder rejected the arguments. If closureid matched no case,
            // conde is still null, this block is skipped and null is returned.
            if (conde == KStream.theEmptyStream)
            {
               // A reference comparison against the Callxoperator symbol turns the mismatch into
               // the empty stream.
               if (exp == SymbolNames.Callxoperator)
               {
                  res = KStream.theEmptyStream;
               }
               else if (exp is SymbolAtom)
               {
                  // Any other symbol is returned unchanged as the result.
                  res = exp;
               }
               else
               {
                  // Anything that is not a symbol is reported as outside the language.
                  throw new OutOfTheLanguageException(exp);
               }
            }
            return res;
         }
         public override ClosureAtom getcopy(Environment env)
         {
            // A copy keeps the rule id but is bound to the given environment; null is passed for
            // globals because the constructor does not use it.
            return new ProjectClosure(closureid, env, null);
         }
      }
      /// <summary>
      /// Closure whose rules take a single argument and create report objects.
      /// </summary>
      [Serializable()]
      public class ObjectClosure : ClosureAtom
      {
         /// <summary>
         /// Rule selector for ObjectClosure, read the same way as in ProjectClosure.
         /// </summary>
         public int closureid = 0;
         public ObjectClosure(int cid, Environment env, Globals globals)
            : base(env)
         {
            closureid = cid;
         }
         /// <summary>
         /// Accepts only a one-element argument list and binds it to TheInstance; used by rule 3.
         /// </summary>
         public Flowable BuildSingleArgFrameObj(Compound exp, Environment env, Globals globals)
         {
            Frame f = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
               f = f.addBinding(new Binding(SymbolNames.TheInstance, (Flowable)exp.car));
               return f;
            }
            else
            {
               return KStream.theEmptyStream;
            }
         }
         public Flowable EvalObjectThenAlt(Environment env, Globals globals)
         {
            // When the head of Null's result is Globals.FALSE, passes the instance to
            // RsobjectsCrsprojectinfo; otherwise returns Compound.nil.
            return ((env.lookupVariable(SymbolNames.Null).apply((env.lookupVariable(SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE) ? (env.lookupVariable(SymbolNames.RsobjectsCrsprojectinfo).apply((env.lookupVariable(SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals)) : Compound.nil;
         }
         public Flowable BuildFirstArgFrameObj(Compound exp, Environment env, Globals globals)
         {
            Frame f = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
               f = f.addBinding(new Binding(SymbolNames.TheInstance, (Flowable)exp.car));
               return f;
            }
            else
            {
               return KStream.theEmptyStream;
            }
         }
         public Flowable EvalObjectConditionalAlt(Environment env, Globals globals)
         {
            // Null-guarded call to RsobjectsCrsobject with the raw instance.
            return ((env.lookupVariable(SymbolNames.Null).apply((env.lookupVariable(SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE) ? (env.lookupVariable(SymbolNames.RsobjectsCrsobject).apply((env.lookupVariable(SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals)) : Compound.nil;
         }
         public Flowable BuildObjectArgFrame(Compound exp, Environment env, Globals globals)
         {
            Frame f = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
               // Binds TheProxy, the name InvokeObjectConstructor reads.
               f = f.addBinding(new Binding(SymbolNames.TheProxy, (Flowable)exp.car));
               return f;
            }
            else
            {
               return KStream.theEmptyStream;
            }
         }
         public Flowable InvokeObjectConstructor(Environment env, Globals globals)
         {
            // Unwraps TheProxy as an int, constructs an RSObjects.QUALARAObject from it, wraps it
            // and applies RsobjectsCrsobject to the wrapped object. Rule 2 applies the same
            // function to the raw instance instead.
            return ((env.lookupVariable(SymbolNames.RsobjectsCrsobject).apply((ImportUtils.wrapNetObject(new RSObjects.QUALARAObject(ImportUtils.unWrapAsInt(env.lookupVariable(SymbolNames.TheProxy))))).crossCons(Compound.nil), null, globals)));
         }
         /// <summary>
         /// One-argument check for rule 0, binding TheInstance.
         /// </summary>
         public Flowable BuildTailArgFrameObj(Compound exp, Environment env, Globals globals)
         {
            Frame f = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
               f = f.addBinding(new Binding(SymbolNames.TheInstance, (Flowable)exp.car));
               return f;
            }
            else
            {
               return KStream.theEmptyStream;
            }
         }
         public Flowable EvalObjectConditionalBranch(Environment env, Globals globals)
         {
            // Null-guarded call to RsobjectsGlobals with the instance.
            return ((env.lookupVariable(SymbolNames.Null).apply((env.lookupVariable(SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE) ? (env.lookupVariable(SymbolNames.RsobjectsGlobals).apply((env.lookupVariable(SymbolNames.TheInstance)).crossCons(Compound.nil), null, globals)) : Compound.nil;
         }
         /// <summary>
         /// Same dispatch and fallback as ProjectClosure.apply, with the report rules in place of
         /// the project rules.
         /// </summary>
         public override Flowable apply(Compound args, Flowable exp, Globals globals)
         {
            Flowable res = null;
            Flowable conde = null;
            switch (closureid)
            {
               case 3 :
                  conde = BuildSingleArgFrameObj(args, env, globals);
                  if (conde != KStream.theEmptyStream)
                  {
                     res = EvalObjectThenAlt(env.adjoin(((Frame)conde.getHead())), globals);
                  }
                  break;
               case 2 :
                  conde = BuildFirstArgFrameObj(args, env, globals);
                  if (conde != KStream.theEmptyStream)
                  {
                     res = EvalObjectConditionalAlt(env.adjoin(((Frame)conde.getHead())), globals);
                  }
                  break;
               case 1 :
                  conde = BuildObjectArgFrame(args, env, globals);
                  if (conde != KStream.theEmptyStream)
                  {
                     res = InvokeObjectConstructor(env.adjoin(((Frame)conde.getHead())), globals);
                  }
                  break;
               case 0 :
                  conde = BuildTailArgFrameObj(args, env, globals);
                  if (conde != KStream.theEmptyStream)
                  {
                     res = EvalObjectConditionalBranch(env.adjoin(((Frame)conde.getHead())), globals);
                  }
                  break;
            }
            // Mismatch fallback: Callxoperator gives the empty stream, another symbol is returned
            // as is, and anything else throws. An unmatched closureid leaves conde null and
            // returns null.
            if (conde == KStream.theEmptyStream)
            {
               if (exp == SymbolNames.Callxoperator)
               {
                  res = KStream.theEmptyStream;
               }
               else if (exp is SymbolAtom)
               {
                  res = exp;
               }
               else
               {
                  throw new OutOfTheLanguageException(exp);
               }
            }
            return res;
         }
         public override ClosureAtom getcopy(Environment env)
         {
            // Keeps closureid and binds the copy to env.
            return new ObjectClosure(closureid, env, null);
         }
      }
   }
}
