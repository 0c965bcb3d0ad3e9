/*
 * Tests one expression against two fixed, argument-free shapes and calls the function bound to
 * xxxx.z1607 with a quoted list chosen by the shape that fits. apply binds the incoming arguments
 * to xxxx.z1601 and calls EvaluateMapping. EvaluateMapping takes the head of that binding and
 * tries MatchFirstPattern, then MatchSecondPattern. Matchers check the head with
 * WfeHelper.wfeFunctorCheckExpression, accept only an empty argument tail, and report failure with
 * KStream.theEmptyStream. No match gives Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
   /// <summary>
   /// Serializable closure atom; its constructor environment is the base that apply extends with
   /// the call arguments.
   /// </summary>
   [System.Serializable]
   public class MSDataGridLib_DataGrid_Error : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
      /// <summary>
      /// Hands env to ClosureAtom, where it is kept as this.env.
      /// </summary>
      public MSDataGridLib_DataGrid_Error(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){
      }
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
         // The arguments are bound to z1601 over this.env, so lookups in EvaluateMapping also see
         // what that environment defines, such as z1607.
         env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z1601, args, this.env);
         return this.EvaluateMapping(env ,globals);
      }
      
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMapping(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // getHead selects the first element of the bound value as the single expression to match.
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(xxxx.z1601).getHead();
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
         // Both attempts start from the empty PairFrame.nil. Since neither pattern binds names, a
         // match simply returns it.
         Zenletia.Kablok.Runtime.evaluator.environments.Frame initial = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         // Compared by reference against theEmptyStream. Because the m606 shape is tried first, it
         // wins whenever it fits.
         if((aux = MatchFirstPattern(exp, initial, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            // The frame is adjoined before z1607 is looked up, so that lookup runs in the extended
            // environment.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
            // z1607 gets five quoted items in order: m608, "Error", "object", the error event-args
            // type name string, m650. Its exp argument is null.
            return env.lookupVariable(xxxx.z1607).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m608).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Error")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("object")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ErrorEventArgs")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m650).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
         } else if((aux = MatchSecondPattern(exp, initial, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
            // A one-item quoted list with z1613 is all that is passed here.
            return env.lookupVariable(xxxx.z1607).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.z1613).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
         } else {
            // Nothing matched. An m606 head carrying one argument, for example, fails the first
            // tail check; if the m612 check also fails, this empty compound is the result.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
         }
      }
      
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // Null means the head is not m612. Otherwise the expression is cast to Compound and its
         // cdr is examined.
         if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m612)) != null){
            return MatchSecondPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// Only Compound.nil passes; one or more arguments fail the second pattern.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
            return cframe;
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // Same test as the second matcher, but against the m606 head.
         if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m606)) != null){
            return MatchFirstPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
         } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      
      /// <summary>
      /// An empty tail returns cframe unchanged; any other tail returns theEmptyStream.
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
