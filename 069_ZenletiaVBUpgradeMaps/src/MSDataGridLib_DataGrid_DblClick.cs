/*
 * Recognises two argument-free expression shapes and, when one fits, calls the function bound to
 * xxxx.z1607 with a fixed quoted list. The call arguments are bound to xxxx.z1601 by apply.
 * EvaluateMapping then takes the first element of that binding and tests the m606 shape first and
 * the m612 shape second. Each matcher returns the starting frame on success and
 * KStream.theEmptyStream on failure; that sentinel drives which branch runs. Unmatched input
 * yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
   /// <summary>
   /// Serializable closure atom whose captured environment supplies both the z1601 binding target
   /// and the z1607 function.
   /// </summary>
   [System.Serializable]
   public class MSDataGridLib_DataGrid_DblClick : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
      /// <summary>
      /// Passes env to ClosureAtom, where apply reads it back as this.env.
      /// </summary>
      public MSDataGridLib_DataGrid_DblClick(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){
      }
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
         // MUtils.mmpat binds args to z1601 on top of this.env; EvaluateMapping reads that binding
         // back.
         env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z1601, args, this.env);
         return this.EvaluateMapping(env ,globals);
      }
      
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMapping(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // Only the head of the z1601 value is matched; any later elements are ignored.
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(xxxx.z1601).getHead();
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
         // The same empty frame seeds both attempts; patterns here bind no variables, so success
         // hands this frame back as it is.
         Zenletia.Kablok.Runtime.evaluator.environments.Frame initial = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         // Failure is detected by reference equality with theEmptyStream. The m606 test runs
         // first, so an expression fitting it is never tried against m612.
         if((aux = MatchFirstPattern(exp, initial, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            // Adjoining the matched frame makes z1607 resolve in an environment that includes it.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
            // Five quoted items go to z1607: m608, "DoubleClick", "object", "System.EventArgs",
            // m650. The call passes null as its exp argument.
            return env.lookupVariable(xxxx.z1607).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m608).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoubleClick")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("object")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m650).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
         } else if((aux = MatchSecondPattern(exp, initial, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
            // Only the quoted z1613 is passed, as a one-item list.
            return env.lookupVariable(xxxx.z1607).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.z1613).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
         } else {
            // Neither shape matched. For instance, an m606 head with two arguments fails the
            // empty-tail test, and unless the m612 check passes, the empty compound is returned.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
         }
      }
      
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // A null result means the head is not m612. A non-null one is cast to Compound and its
         // cdr checked.
         if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m612)) != null){
            return MatchSecondPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// Succeeds only on an empty tail; a single argument is enough to fail.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
            return cframe;
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// m606 shape: same structure as the second matcher, with a different head.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m606)) != null){
            return MatchFirstPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// Empty tail returns cframe with no new bindings; anything else returns theEmptyStream.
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
