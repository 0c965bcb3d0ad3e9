/*
 * Resumes suspended evaluation steps for a logic-style form evaluator, and applies the closure to
 * call arguments. call is the single re-entry point: an integer label picks one step, the state
 * array carries the captured form, frame, environment and globals, and arg carries the value the
 * previous step produced, usually a Frame. Several labels chain onward: they build a
 * GenericPromise for a lower label over the same four state values and pass it to interleave on
 * the stream the current step produced, so steps such as 38, 37 and 36 feed one combined stream.
 * apply chooses a frame builder and a body by closureid, runs the body in the captured environment
 * extended by the first frame, and falls back on the calling expression when no frame is produced.
 * getcopy rebuilds the closure over another environment with the same closureid.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace   Zenletia.VBUpgrade.Closures11 {
  public partial class  ClosureFormEvaluator
: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom  {
    /// <summary>
    /// Dispatches on label with no default branch, so a label outside 0 to 48 leaves result at its
    /// initial null and null is returned.
    /// </summary>
    public override Flowable call(int label, System.Object[] state, Sexp arg) {Flowable  result = (Flowable)null ;
        // State layout depends on the label. Cases that read a Frame from arg keep three slots
        // (one Compound, then environment and globals) or four (two Compounds first). Cases that
        // read the Frame from state[1] ignore arg and keep four slots: form, frame, environment,
        // globals.
        switch (label) {
          // Takes cdr of the captured compound to drop its head form, so the step continues with
          // the remaining forms; the cast requires that cdr is itself a Compound.
          case 48 :
            result = EvaluateTailForms((Compound)((Compound)state[0]).cdr
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          case 47 :
            result = EvaluateSequenceForms((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 46 :
            result = EvaluateAlternative((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 45 :
            result = EvaluateSequenceList((Compound)state[0]
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          // Unlike its neighbours, this step ignores arg and takes the frame captured in state[1].
          case 44 :
            result = EvaluateSequenceLoop((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 43 :
            // Worked trace: with state = [form, frame, env, globals], EvaluateSequenceEntry gives
            // stream s. The result is s.interleave(p), where p is a promise for label 42 over a
            // new array holding the same four objects. Label 42 is then reached through p with the
            // same form and frame.
            Flowable inner195;
            Flowable arg861;
            arg861 = EvaluateSequenceEntry((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            Flowable ff861;
            ff861 = (Flowable )arg861;
            Closure body861;
            Flowable mem861;
            // The promise's body is this closure, so the chained label comes back into this same
            // call method.
            body861 = this;
            mem861 = ff861;
            int label861;
            label861 = 42;
            Object[] variables861;
            // A new array is built instead of handing state to the promise, so the promise never
            // shares slots with the caller's array. The elements are the same object references,
            // cast only for type checking.
            variables861 = new System.Object[4];
            variables861[0] = (Sexp)state[0];
            variables861[1] = (Frame)state[1];
            variables861[2] = (Environment)state[2];
            variables861[3] = (Globals)state[3];
            GenericPromise gen861;
            gen861 = new GenericPromise(body861, label861, variables861);
            // The result of this case is the interleaved stream, not the stream from
            // EvaluateSequenceEntry alone.
            inner195 = mem861.interleave(gen861);
            result = inner195;
            break;
          case 42 :
            result = EvaluateInterleavedElement((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 41 :
            result = EvaluateCompoundForms((Compound)state[0]
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          case 40 :
            result = EvaluateCompoundFromStart((Compound)((Compound)state[0]).cdr
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          case 39 :
            result = EvaluateCompoundLoop((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          // Begins a three-step chain: CheckSexpIsKeywordX is interleaved with a promise for 37,
          // which interleaves EvaluateSexpRoute with a promise for 36, which evaluates
          // EvaluateSexpAlias. All three use the same form and frame.
          case 38 :
            Flowable inner188;
            Flowable arg856;
            arg856 = CheckSexpIsKeywordX((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            Flowable ff856;
            ff856 = (Flowable )arg856;
            Closure body856;
            Flowable mem856;
            body856 = this;
            mem856 = ff856;
            int label856;
            label856 = 37;
            Object[] variables856;
            variables856 = new System.Object[4];
            variables856[0] = (Sexp)state[0];
            variables856[1] = (Frame)state[1];
            variables856[2] = (Environment)state[2];
            variables856[3] = (Globals)state[3];
            GenericPromise gen856;
            gen856 = new GenericPromise(body856, label856, variables856);
            inner188 = mem856.interleave(gen856);
            result = inner188;
            break;
          // Middle link of the 38, 37, 36 chain. It can also be entered directly with label 37,
          // which skips the keyword check.
          case 37 :
            Flowable inner187;
            Flowable arg855;
            arg855 = EvaluateSexpRoute((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            Flowable ff855;
            ff855 = (Flowable )arg855;
            Closure body855;
            Flowable mem855;
            body855 = this;
            mem855 = ff855;
            int label855;
            label855 = 36;
            Object[] variables855;
            variables855 = new System.Object[4];
            variables855[0] = (Sexp)state[0];
            variables855[1] = (Frame)state[1];
            variables855[2] = (Environment)state[2];
            variables855[3] = (Globals)state[3];
            GenericPromise gen855;
            gen855 = new GenericPromise(body855, label855, variables855);
            inner187 = mem855.interleave(gen855);
            result = inner187;
            break;
          case 36 :
            result = EvaluateSexpAlias((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          // Guard step. arg is compared with Globals.FALSE using ==. When they differ, the stream
          // captured in state[0] passes through unchanged; when arg is Globals.FALSE, the step
          // yields the empty stream.
          case 35 :
            bool resb87;
            resb87 = arg == Globals.FALSE;
            if(!resb87)
              result = (Flowable)state[0];
            else {
              // Returns directly rather than through result. The outcome is the same as assigning
              // result, because nothing follows the switch except the return.
              return KStream.theEmptyStream;
            }
            break;
          case 34 :
            result = EvaluateConjunction((Compound)state[0]
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          case 33 :
            result = EvaluateConjunctionTail((Compound)((Compound)state[0]).cdr
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          case 32 :
            result = EvaluateConjunctionLoop((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          // Same chaining pattern for conjunctions: 31 interleaves CheckConjunctionKeyword with a
          // promise for 30, and 30 interleaves EvaluateConjunctionRoute with a promise for 29,
          // which ends in EvaluateConjunctionAlias.
          case 31 :
            Flowable inner182;
            Flowable arg846;
            arg846 = CheckConjunctionKeyword((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            Flowable ff846;
            ff846 = (Flowable )arg846;
            Closure body846;
            Flowable mem846;
            body846 = this;
            mem846 = ff846;
            int label846;
            label846 = 30;
            Object[] variables846;
            variables846 = new System.Object[4];
            variables846[0] = (Sexp)state[0];
            variables846[1] = (Frame)state[1];
            variables846[2] = (Environment)state[2];
            variables846[3] = (Globals)state[3];
            GenericPromise gen846;
            gen846 = new GenericPromise(body846, label846, variables846);
            inner182 = mem846.interleave(gen846);
            result = inner182;
            break;
          case 30 :
            Flowable inner181;
            Flowable arg845;
            arg845 = EvaluateConjunctionRoute((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            Flowable ff845;
            ff845 = (Flowable )arg845;
            Closure body845;
            Flowable mem845;
            body845 = this;
            mem845 = ff845;
            int label845;
            label845 = 29;
            Object[] variables845;
            variables845 = new System.Object[4];
            variables845[0] = (Sexp)state[0];
            variables845[1] = (Frame)state[1];
            variables845[2] = (Environment)state[2];
            variables845[3] = (Globals)state[3];
            GenericPromise gen845;
            gen845 = new GenericPromise(body845, label845, variables845);
            inner181 = mem845.interleave(gen845);
            result = inner181;
            break;
          case 29 :
            result = EvaluateConjunctionAlias((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          // Takes the frame from arg, produced by the previous step, while the target form comes
          // from the captured state.
          case 28 :
            result = BindConjunctionTarget((Sexp)state[0]
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          case 27 :
            result = ProcessConjunctionForm((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 26 :
            result = EvaluateCollectedForms((Compound)state[0]
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          case 25 :
            result = EvaluateCollectedSequence((Compound)state[0]
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          case 24 :
            result = EvaluateMatchTail((Compound)((Compound)state[0]).cdr
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          case 23 :
            result = EvaluateMatchLoop((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          // Match chain: 22 interleaves MatchFirstKeyword with a promise for 21, and 21
          // interleaves DefineAlternative with a promise for 20, which ends in DefineMatch.
          case 22 :
            Flowable inner176;
            Flowable arg840;
            arg840 = MatchFirstKeyword((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            Flowable ff840;
            ff840 = (Flowable )arg840;
            Closure body840;
            Flowable mem840;
            body840 = this;
            mem840 = ff840;
            int label840;
            label840 = 21;
            Object[] variables840;
            variables840 = new System.Object[4];
            variables840[0] = (Sexp)state[0];
            variables840[1] = (Frame)state[1];
            variables840[2] = (Environment)state[2];
            variables840[3] = (Globals)state[3];
            GenericPromise gen840;
            gen840 = new GenericPromise(body840, label840, variables840);
            inner176 = mem840.interleave(gen840);
            result = inner176;
            break;
          case 21 :
            Flowable inner175;
            Flowable arg839;
            arg839 = DefineAlternative((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            Flowable ff839;
            ff839 = (Flowable )arg839;
            Closure body839;
            Flowable mem839;
            body839 = this;
            mem839 = ff839;
            int label839;
            label839 = 20;
            Object[] variables839;
            variables839 = new System.Object[4];
            variables839[0] = (Sexp)state[0];
            variables839[1] = (Frame)state[1];
            variables839[2] = (Environment)state[2];
            variables839[3] = (Globals)state[3];
            GenericPromise gen839;
            gen839 = new GenericPromise(body839, label839, variables839);
            inner175 = mem839.interleave(gen839);
            result = inner175;
            break;
          case 20 :
            result = DefineMatch((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          // Same guard as label 35: the stream in state[0] is kept unless arg is Globals.FALSE.
          case 19 :
            bool resb81;
            resb81 = arg == Globals.FALSE;
            if(!resb81)
              result = (Flowable)state[0];
            else {
              return KStream.theEmptyStream;
            }
            break;
          case 18 :
            result = EvaluateSequence((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 17 :
            result = ProcessFormsAlias((Compound)state[0]
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          case 16 :
            result = EvaluateSequenceCollect((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 15 :
            result = AddTargetBinding((Sexp)state[0]
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          case 14 :
            result = ProcessCheckedForm((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 13 :
            result = EvaluateStringArguments((Compound)state[0]
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          // The three-slot overload of EvaluateSequence, distinct from the four-slot call at label
          // 18.
          case 12 :
            result = EvaluateSequence((Compound)state[0]
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          case 11 :
            result = EvaluateSequenceWithSegment((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          // Third copy of the guard step. Its behaviour matches labels 35 and 19.
          case 10 :
            bool resb78;
            resb78 = arg == Globals.FALSE;
            if(!resb78)
              result = (Flowable)state[0];
            else {
              return KStream.theEmptyStream;
            }
            break;
          case 9 :
            result = EvaluateSequence4((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 8 :
            result = EvaluateSequence3((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 7 :
            result = EvaluateSequence2((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 6 :
            result = EvaluateSegmentSequence((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 5 :
            result = EvaluateInterleaved((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 4 :
            result = EvaluateHeadSequence((Compound)state[0]
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          case 3 :
            result = EvaluateHeadSequenceLoop((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 2 :
            result = ProcessPattern((Sexp)state[0]
, (Frame)state[1]
, (Environment)state[2]
, (Globals)state[3]
);
            break;
          case 1 :
            result = ConjoinGoals((Compound)state[0]
, ((Frame)arg)
, (Environment)state[1]
, (Globals)state[2]
);
            break;
          // Lowest label. It carries two compounds plus environment and globals, and takes the
          // frame from arg like the other loop steps.
          case 0 :
            result = ConjoinGoalsLoop((Compound)state[0]
, (Compound)state[1]
, ((Frame)arg)
, (Environment)state[2]
, (Globals)state[3]
);
            break;
        }
        return result;
      }
    /// <summary>
    /// Chooses which binder and body pair apply uses. The switch in apply handles the values 0 to
    /// 3.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored. Only the environment reaches the base class and only cid
    /// is kept, which is why getcopy can pass null for globals.
    /// </summary>
    public ClosureFormEvaluator(int cid, Environment env, Globals globals)
: base(env){
            closureid = cid;
      }
    /// <summary>
    /// adjoined starts as null. If closureid matches no case it stays null, so the fallback below
    /// is skipped and null is returned.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable result = (Flowable)null;
          Flowable adjoined = (Flowable)null;
          switch (closureid) {
            case 3 :
              adjoined = CreateFrame(args, env, globals);
              // Only the head of the binding stream is used. Any further frames the builder yields
              // are not consulted by apply.
              if( adjoined != KStream.theEmptyStream) {
                // Extends the closure's captured env, not any environment of the caller, with the
                // first frame. The body sees that extended environment plus the globals passed to
                // apply.
                result = ExecuteQuery3(env.adjoin((Frame)adjoined.getHead()), globals);
              }
              break;
            case 2 :
              adjoined = BindFirstArgument2(args, env, globals);
              if( adjoined != KStream.theEmptyStream) {
                result = RunQuery(env.adjoin((Frame)adjoined.getHead()), globals);
              }
              break;
            case 1 :
              adjoined = BindFirstArgument(args, env, globals);
              if( adjoined != KStream.theEmptyStream) {
                result = LookupVariables(env.adjoin((Frame)adjoined.getHead()), globals);
              }
              break;
            case 0 :
              adjoined = BindSingleArgument(args, env, globals);
              if( adjoined != KStream.theEmptyStream) {
                result = Evaluate(env.adjoin((Frame)adjoined.getHead()), globals);
              }
              break;
          }
          // Runs only when the chosen builder returned the empty stream, meaning the arguments
          // could not be bound to a frame.
          if( adjoined == KStream.theEmptyStream) {
            // Compares exp by reference with KeywordSymbols.CallXOperator. When binding fails
            // inside that form, apply yields no answers instead of raising an error.
            if( exp == KeywordSymbols.CallXOperator) {
              result = KStream.theEmptyStream;
            }
            else if( exp is SymbolAtom) {
              result = exp;
            }
            else {
              throw new OutOfTheLanguageException(exp);
            }
          }
          return result;
        }
    /// <summary>
    /// Returns a new instance bound to env with the same closureid, so apply dispatches to the same
    /// binder and body. The original closure's environment is not reused.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new ClosureFormEvaluator(closureid, env, (Globals)null);
    }
  }
}
