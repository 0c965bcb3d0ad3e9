/*
 * Matches one expression against two fixed shapes and, on a match, calls the function bound to
 * xxxx.z1607 with a quoted argument list. apply binds the call arguments to xxxx.z1601 and hands
 * the environment to EvaluateMapping, which reads the expression back and tries MatchFirstPattern
 * before MatchSecondPattern. Each matcher tests the head with WfeHelper.wfeFunctorCheckExpression,
 * then requires an empty argument tail. It returns either the frame it was given or
 * KStream.theEmptyStream. When neither shape fits, the result is Compound.nil and z1607 is not
 * called.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
   /// <summary>
   /// Serializable closure atom. The environment given to the constructor is the one apply later
   /// extends with the call arguments.
   /// </summary>
   [System.Serializable]
   public class MSDataGridLib_DataGrid_ColResize : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
      /// <summary>
      /// Only forwards env to ClosureAtom, which keeps it as this.env for apply.
      /// </summary>
      public MSDataGridLib_DataGrid_ColResize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){
      }
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
         // Binds into this.env, the environment captured at construction, so EvaluateMapping sees
         // z1601 alongside everything that environment already defines, including z1607.
         env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z1601, args, this.env);
         return this.EvaluateMapping(env ,globals);
      }
      
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMapping(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // getHead takes the first element of the bound value, so only that one expression is
         // tested against the patterns.
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(xxxx.z1601).getHead();
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
         // Both matchers start from the same empty PairFrame.nil. Neither pattern binds anything,
         // so a successful match returns this frame unchanged.
         Zenletia.Kablok.Runtime.evaluator.environments.Frame initial = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         // theEmptyStream is the failure sentinel and is compared by reference. Order matters: an
         // m606 head with no arguments never reaches the second test.
         if((aux = MatchFirstPattern(exp, initial, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            // The matched frame is adjoined before the lookup, so z1607 is resolved in an
            // environment that includes it.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
            // z1607 receives a five-item quoted list: m608, "ColResize", "object", the event-args
            // type name string, then m650. Its exp argument is null.
            return env.lookupVariable(xxxx.z1607).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m608).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColResize")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("object")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ColResizeEventArgs")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m650).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
         } else if((aux = MatchSecondPattern(exp, initial, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
            // Here z1607 receives a one-item list holding only the quoted z1613.
            return env.lookupVariable(xxxx.z1607).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.z1613).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
         } else {
            // Reached, for example, for an m606 head followed by one argument when the m612 check
            // also fails. The non-empty tail sinks the first pattern, and the empty compound comes
            // back.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
         }
      }
      
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // A null means the head did not fit. Otherwise the result is treated as a Compound whose
         // cdr is the argument list.
         if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m612)) != null){
            return MatchSecondPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// Accepts only an empty argument list; any argument fails the second pattern.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
            return cframe;
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// First shape: head checked against xxxx.m606, then the same empty-tail rule as the second
      /// shape.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m606)) != null){
            return MatchFirstPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// Returns cframe unchanged on an empty tail, adding no bindings, and theEmptyStream
      /// otherwise.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
            return cframe;
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
   }
}
