/*
 * Matches an expression against an explicit-call form and, when the call has exactly one argument,
 * returns a frame that binds that argument. smatch starts from an empty frame, and EvaluateForm
 * checks the functor before passing the argument list to AddPropertyBinding. Any failed check
 * yields the empty stream. The constructor registers the instance in the given environment.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Interpreter
{
   [Serializable]
   public class PropertySpecialForm: Property
   {
      public Flowable EvaluateForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.VbCallExplicit)) != null)
         {
            return AddPropertyBinding(((Compound)exp).cdr, cframe, env, globals);
         }

         return KStream.theEmptyStream;
      }

      public Flowable AddPropertyBinding(Compound exp, Frame cframe, Environment env, Globals globals)
      {
         // Passes only for a non-empty list whose tail is nil, meaning one argument: (x) binds x,
         // while () or (x y) give the empty stream.
         if (!(exp == Compound.nil || exp.cdr != Compound.nil))
         {
            cframe = cframe.addBinding(new Binding(LispSymbols.CallExpression, (Flowable)exp.car));
            return cframe;
         }

         return KStream.theEmptyStream;
      }

      public PropertySpecialForm(Environment e, Globals g)
      {
         this.env = e;
         this.globals = g;
         this.type = LispSymbols.RescueVbStatement;
         // The instance is stored under the same symbol as its type.
         this.env.defineVariable(LispSymbols.RescueVbStatement, this);
      }

      public override Flowable smatch(Sexp exp, Environment env, Globals globals)
      {
         Flowable tail = null;
         Frame frame = PairFrame.nil;
         tail = EvaluateForm(exp, frame, env, globals);
         return tail;
      }
   }
}
