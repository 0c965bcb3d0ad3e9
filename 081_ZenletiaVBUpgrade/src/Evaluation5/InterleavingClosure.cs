/*
 * Implements four rewrite rules over s-expression argument lists, with closureid choosing the
 * rule, as lazy pattern matchers that return streams of binding frames. apply runs the chosen
 * rule's matcher and then either builds the rule's result from the first frame or, when exp is
 * CallXOperator, maps the result over every frame. The matchers are chains of methods that pass a
 * growing Frame along. Where a rule needs a variable-length segment, one SegmentAtom is bound and
 * its end is moved in place, and the other split points are deferred through GenericPromise
 * objects interleaved into the stream. Continuations carry their arguments in object arrays and
 * come back through call under a numeric label, so each label and its state layout must agree
 * between the site that creates it and the matching case in call.
 */
using System;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5{
/// <summary>
/// The <c>InterleavingClosure</c> is a specialization of the
/// Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom class in order to implement a
/// enforcable closure.
/// </summary>
[Serializable]
public class InterleavingClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		/// <summary>
		/// <c>EvaluateHead</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
	 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return CombineMatchResult(AddFirstBinding(exp.car, frame, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals })); }
      else {
        // With no arguments there is nothing to bind to TypeKeyword, so rule 3 fails with the
        // empty stream, which apply treats as no match.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
		} /*EvaluateHead*/ 
			 /// <summary>
			 /// Reached through label 10 once the first argument has passed the DoesntUseLocation
			 /// guard, so cframe already holds TypeKeyword. Binds Name to the second argument, then
			 /// hands the remainder to BindRemainingItems with the segment start and the current
			 /// position equal, so S0 begins with zero length.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Name, exp.car)); exp = exp.cdr; }
      else {
        // Fewer than two arguments means Name cannot be bound, so this branch of the match yields
        // nothing.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // Passing the same list as both exp and iseg makes S0 start at the first item after Name
      // with no items in it yet.
      return BindRemainingItems(exp, exp, cframe, env, globals);
		} 
			 /// <summary>
			 /// Searches for the split point of segment S0. One SegmentAtom is bound in cframe and
			 /// its end is moved forward in place while EvaluateRest is tried at each position. On
			 /// the first success, those matches are returned at once, interleaved with a label 9
			 /// promise that resumes the search one item further from nframe, the frame before S0
			 /// was added. Example: for rest (a P b), where only P is the LeftPropertyName form,
			 /// the try at a fails, S0 becomes (a), and the try at P succeeds.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe; Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; var binding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp); cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S0, binding)); while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { if ((result = EvaluateRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, iseg, nframe, env, globals })); }
        // Shifts the candidate split one item to the right, and the item just passed becomes part
        // of S0.
        exp = exp.cdr;
        // setEnd changes the SegmentAtom that cframe already refers to, so the next EvaluateRest
        // call sees the longer S0 without a new binding.
        binding.setEnd(exp);
      }
      // Reached only when every position has failed; EvaluateRest on the empty list returns the
      // empty stream, so this is the no-match result.
      return EvaluateRest(exp, cframe, env, globals);
		} /*BindRemainingItems*/
		/// <summary>
		/// <c>EvaluateRest</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return EvaluateAtomHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals })); }
      else {
        // EvaluateRest needs an item to test as the VbPropKeyword form led by LeftPropertyName, so
        // at the end of the list it yields nothing. On success, label 8 receives the frame from
        // EvaluateAtomHead together with the items after that form, which start the S1 segment.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
		} 
			 /// <summary>
			 /// Label 8 continuation: starts the S1 search at the first item after the
			 /// LeftPropertyName form, with S1 holding no items yet.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return BindSegmentItems(exp, exp, cframe, env, globals); }
			 /// <summary>
			 /// Same split search as BindRemainingItems, but for segment S1, testing EvaluateTail
			 /// for the VbPropKeyword form led by TopPropertyName. Retries go through label 7 with
			 /// nframe. That frame already holds TypeKeyword, Name, S0, X and DefaultFlag1, so each
			 /// retry keeps the earlier choices and only lengthens S1.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe; Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; var binding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp); cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, binding)); while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { if ((result = EvaluateTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, iseg, nframe, env, globals })); }
        // Moves the S1 boundary right, past an item that did not match.
        exp = exp.cdr;
        // Updates the shared SegmentAtom so that S1, as seen through cframe, includes the skipped
        // item.
        binding.setEnd(exp);
      }
      // All positions failed for this S1 search; EvaluateTail on an empty list yields the empty
      // stream.
      return EvaluateTail(exp, cframe, env, globals);
		} /*BindSegmentItems*/
		/// <summary>
		/// <c>EvaluateTail</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return EvaluateSexpHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals })); }
      else {
        // No item is left to be the TopPropertyName form, so this split fails. On success, label 6
        // receives the frame with Y and DefaultFlag2 bound, plus the items that follow the form.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
		} 
			 /// <summary>
			 /// Label 6 continuation: everything after the TopPropertyName form becomes S2.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartWholeSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return BindWholeSegment(exp, exp, cframe, env, globals); }
			 /// <summary>
			 /// S2 takes the whole remaining list in one binding, from exp to the list end, with no
			 /// search. The extended frame itself is returned as the match result.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
		/// <summary>
		/// <c>EvaluateSexpHead</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null) { return BindAfterKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
      else {
        // EvaluateSexpHead: an item that fails the VbPropKeyword functor check cannot be the
        // second form, so this position yields nothing and BindSegmentItems moves S1 past it.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
		} 
			 /// <summary>
			 /// Walks the form's arguments in order: the first must equal TopPropertyName, the
			 /// second is bound to Y, and whatever follows goes to DefaultFlag2. Example: for
			 /// arguments (TopPropertyName v w z), Y is v and DefaultFlag2 covers (w z).
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAfterKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.TopPropertyName)) { exp = exp.cdr; }
      else {
        // An empty argument list or a different leading atom means this is not the TopPropertyName
        // form.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // Y takes exactly one item, which may itself be a list.
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Y, exp.car)); exp = exp.cdr; }
      else {
        // The form needs at least one argument after TopPropertyName for Y; without it the item
        // does not match.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // exp and iseg are the same list here, and BindTrailingSegment uses only exp, taking
      // everything up to the list end.
      return BindTrailingSegment(exp, exp, cframe, env, globals);
		} 
			 /// <summary>
			 /// DefaultFlag2 binds the remaining arguments, possibly none, as a segment that runs
			 /// to the list end. This frame is the success value passed back up through
			 /// EvaluateSexpHead.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.DefaultFlag2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
		/// <summary>
		/// <c>EvaluateAtomHead</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAtomHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null) { return BindAfterSecondKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
      else {
        // EvaluateAtomHead: any item that is not a VbPropKeyword form fails here, which makes
        // BindRemainingItems move S0 past it.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
		} 
			 /// <summary>
			 /// Mirrors BindAfterKeyword for the first form: LeftPropertyName must lead, X takes
			 /// the next argument and DefaultFlag1 takes the rest. These bindings stay in the frame
			 /// handed on to the S1 search, although BuildResultStream reads only TypeKeyword,
			 /// Name, S0, S1 and S2.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAfterSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.LeftPropertyName)) { exp = exp.cdr; }
      else {
        // Fails when the form has no arguments or is not led by LeftPropertyName.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.X, exp.car)); exp = exp.cdr; }
      else {
        // A LeftPropertyName with nothing after it cannot bind X.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // All remaining arguments, even none, go to DefaultFlag1.
      return BindRestSegment(exp, exp, cframe, env, globals);
		} 
			 /// <summary>
			 /// A zero-length DefaultFlag1 is allowed: for arguments (LeftPropertyName v), X is v
			 /// and the segment starts and ends at the list end.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.DefaultFlag1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
		/// <summary>
		/// <c>CombineMatchResult</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CombineMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { }
      else {
        // CombineMatchResult acts as a guard on the frame from AddFirstBinding: without a frame
        // there is no match, so the guard is not run.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable to_return = null;
      // The guard calls the value of DoesntUseLocation with a one-item list holding the
      // TypeKeyword value. That value is looked up in the closure environment extended by the
      // frame, and the cast treats the incoming stream as that single frame.
      to_return = SeedEmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
      // A guard that yields nothing rejects the match.
      if (to_return == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { to_return = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
      else {
        // For a single guard value, only FALSE rejects; any other value, not just TRUE, lets the
        // original frame through.
        if (to_return.isSingletonStream()) {
          // The frame, not the guard's value, is what goes on to the Name binding.
          if (to_return != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) { to_return = matchresult; }
          else {
            // FALSE drops the match.
            to_return = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        else {
          // A guard that produces several values is filtered one value at a time through label 5.
          // Each non-FALSE value yields the original frame again, so the same frame can appear
          // more than once, and each FALSE value yields nothing.
          to_return = to_return.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { matchresult }));
        }
      }
      // The result is empty, the frame itself, or a stream repeating the frame; EvaluateHead
      // continues each of these through label 10.
      return to_return;
		}
		/// <summary>
		/// <c>SeedEmptyResult</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SeedEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.lookupVariable(MigrationSymbols.DoesntUseLocation).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); }
		/// <summary>
		/// <c>AddFirstBinding</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TypeKeyword, exp)); return cframe; } /*AddFirstBinding*/
		/// <summary>
		/// <c>BuildResultStream</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResultStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.lookupVariable(MigrationSymbols.RubyObjectAmpersand).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.S0).crossAppend(env.lookupVariable(MigrationSymbols.S1).crossAppend(env.lookupVariable(MigrationSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals); }
		/// <summary>
		/// <c>MatchSingleItem</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { }
      else {
        // Rule 2 accepts exactly one argument, and that argument must be a TypeAmpersand form.
        // Empty lists and lists of two or more fall through to the empty stream below.
        return MatchSexpFunctor(exp.car, frame, env, globals);
      }
      // Any argument count other than one.
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 
			 /// <summary>
			 /// Only a TypeAmpersand form passes here; its arguments go on to MatchEmptyTail.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null) { return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
      else {
        // Any other item makes rule 2 fail, and apply then handles it like any other failed match.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
		} 
			 /// <summary>
			 /// Requires the form to have exactly one argument, equal to TimerName. Nothing is
			 /// bound, so the unchanged frame is the success value and rule 2 produces TRUE.
			 /// Example: a TypeAmpersand form with arguments (TimerName) matches; one with
			 /// (TimerName v) does not.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.TimerName)) { return cframe; }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
		} 
			 /// <summary>
			 /// Result of rule 2; the environment built from the frame is not read, since the match
			 /// binds nothing.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlwaysTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; }
		/// <summary>
		/// <c>BindSingleValue</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { }
      else {
        // Rule 1 binds its only argument to Else, and this frame is the one match.
        frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Else, exp.car));
        return frame;
      }
      // Rule 1 fails on zero arguments or on two or more.
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 
			 /// <summary>
			 /// Result of rule 1: FALSE, whatever Else is bound to.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlwaysFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; }
		/// <summary>
		/// <c>StartMatch</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; return BindMatchSegments(exp, exp, frame, env, globals); }
		/// <summary>
		/// <c>BindMatchSegments</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe; Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; var binding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp); cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S0, binding)); while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { if ((result = EvaluateMatchItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, iseg, nframe, env, globals })); }
        // Rule 0's S0 search, begun by StartMatch at the first argument with S0 empty. An item
        // that is not the nested RubyObjectAmpersand form joins S0. After a success, label 2 later
        // resumes one item past the matched form, starting again from nframe so that only S0
        // changes.
        exp = exp.cdr;
        // The in-place end update lets the frame that already holds S0 see the new item.
        binding.setEnd(exp);
      }
      // No item matched; the empty stream makes apply treat rule 0 as failed.
      return EvaluateMatchItems(exp, cframe, env, globals);
		} /*BindMatchSegments*/
		/// <summary>
		/// <c>EvaluateMatchItems</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return EvaluateMatchHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })); }
      else {
        // Nothing is left to test for the nested form. On success, label 1 receives the frame and
        // the items after the nested form, which become S2.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
		} 
			 /// <summary>
			 /// Label 1 continuation: takes the outer items that follow the nested form.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return BindMatchRest(exp, exp, cframe, env, globals); }
			 /// <summary>
			 /// S2 takes them all, possibly none, which completes a rule 0 match.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
		/// <summary>
		/// <c>EvaluateMatchHead</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand)) != null) { return EvaluateMatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
      else {
        // EvaluateMatchHead: only an item that passes the RubyObjectAmpersand functor check is the
        // nested form, and its arguments go to EvaluateMatchTail.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
		} 
			 /// <summary>
			 /// The nested form's first argument must be the TypeAmpersand marker checked by
			 /// MatchHeadSexp. Label 0 then binds the nested form's other arguments as S1.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return MatchHeadSexp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })); }
      else {
        // A nested form without arguments has no marker, so it does not match.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
		} 
			 /// <summary>
			 /// Label 0 continuation, entered with the frame from MatchEmptyRest.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return BindMatchAllRest(exp, exp, cframe, env, globals); }
			 /// <summary>
			 /// S1 holds every argument of the nested form that comes after its marker.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchAllRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }
		/// <summary>
		/// <c>MatchHeadSexp</c> This method is auto-generated from evaluation
		///   rules provided in the body of the closure.
		/// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null) { return MatchEmptyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
      else {
        // Any first argument other than a TypeAmpersand form rejects the nested form.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
		} 
			 /// <summary>
			 /// The marker must be a TypeAmpersand form with exactly one argument, equal to
			 /// DataFormatName; nothing is bound on success.
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.DataFormatName)) { return cframe; }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
		} 
			 /// <summary>
			 /// Rule 0's result calls the value of RubyObjectAmpersand on S0, S1 and S2 appended in
			 /// that order, so the nested form is replaced by its own arguments after the marker.
			 /// Example: for arguments (a b N c), where N passes the RubyObjectAmpersand check with
			 /// arguments (M x y) and M is the marker, S0 is (a b), S1 is (x y), S2 is (c), and the
			 /// call receives (a b x y c).
			 /// </summary>
			 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return env.lookupVariable(MigrationSymbols.RubyObjectAmpersand).apply(env.lookupVariable(MigrationSymbols.S0).crossAppend(env.lookupVariable(MigrationSymbols.S1).crossAppend(env.lookupVariable(MigrationSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals); }
		/// <summary>
		/// <c>call</c> is a dispatcher that for a given label as input,
		///   which corresponds to the "program counter" of the rule bodies, jumps
		///   to the corresponding point of the closure code in order to emulate
		///   the fraction of the closure specified by the label.
		///   In addition it ejecutes the conclution side of any calling rule that
		///   its body has been finished.
		/// </summary>
			 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,  object[] state,  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) { Zenletia.Kablok.Runtime.evaluator.streams.Flowable to_return = null;
			// label selects one continuation and fixes how state is read; the creating site passes
			// the matching array, for example {remaining list, env, globals} for labels 10, 8, 6,
			// 1 and 0. A label with no case leaves to_return null.
			switch(label){
						// Label 11 finishes rule 3 for one frame of the stream: the head of arg is
						// adjoined to the closure's env. The result is stored in the static
						// InternalFunction.addjoinresult before it is used, so that value is
						// overwritten by every such call.
						case 11: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()); to_return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BuildResultStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break;
			 // Labels 10, 8, 6, 1 and 0 take arg as the frame built so far and state as {remaining
			 // list, env, globals}; label 10 goes on to bind Name.
			 case 10: to_return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindFirstItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
			
			           // Promise labels 9, 7 and 2 ignore arg. Their state holds {position of the
			           // last success, segment start, frame before the segment, env, globals}, and
			           // taking the cdr restarts the split search one item later with a longer
			           // segment.
			           case 9: to_return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindRemainingItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
			 // After the LeftPropertyName form has matched, continue with the S1 search.
			 case 8: to_return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) StartSegmentBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
			
			           // Resumes the S1 search past its last successful split.
			           case 7: to_return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
			 // After the TopPropertyName form, bind the rest of the list as S2.
			 case 6: to_return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) StartWholeSegmentBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
			
			           // Label 5 filters a multi-valued guard from CombineMatchResult: arg is one
			           // guard value and state[0] is the frame. FALSE returns the empty stream at
			           // once.
			           case 5: if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) to_return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break;
			
			           // Label 4 gives TRUE for each frame of rule 2.
			           case 4: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()); to_return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) AlwaysTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break;
			 // Label 3 builds rule 0's result for each frame, just as label 11 does for rule 3.
			 case 3: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()); to_return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BuildMatchStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break;
			
			           // Resumes rule 0's S0 search one item past the last nested form that
			           // matched.
			           case 2: to_return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindMatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
			 // After the nested form, bind the outer remainder as S2.
			 case 1: to_return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindMatchList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
			
			           // After the marker inside the nested form, bind the nested remainder as S1.
			           case 0: to_return = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindMatchAll((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
			
			
			}
			
			return to_return;
		} 	
		/// <summary>
		/// This field stores the ordinal number that represent the index 
		///   of the closure in the main table.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// This constructor creates an stream flag with a reference to an
		///   specialized closure code.
		/// </summary>
		/// <param name="cid">An ordinal number that represent the index of the
		///   closure in the main table.</param>
		/// <param name="env">An enfironment for the closure.</param>
public InterleavingClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) { closureid = cid; }
		/// <summary>
		/// <c>apply</c>
		/// It implements internaly the semantic of the .prod definitions 
		/// related to only one especifc closureid.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			// closureid fixes which of the four rules this instance runs. An id outside 0 to 3
			// matches no case and leaves both frame and result null, so null is returned.
			switch(closureid){
				
					// Rule 3: the argument list shape checked by EvaluateHead, with the result
					// coming from RubyObjectAmpersand.
					case 3:
					// frame holds the whole lazy stream of matches, not a single frame.
					frame = EvaluateHead(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// Without CallXOperator only the first match is used, and later split
						// alternatives are never forced; with it, every match is turned into a
						// result through label 11.
						if (exp != MigrationSymbols.CallXOperator) {
							// getHead takes the first frame, whose bindings are looked up on top
							// of the closure env.
							result = BuildResultStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
						}
						else {
							// globals is the only state label 11 needs; each frame arrives as the
							// flatmap argument.
							result = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
						}
					}
					break;
				 
					// Rule 2: a single TypeAmpersand form whose one argument is TimerName gives
					// TRUE.
					case 2:
					frame = MatchSingleItem(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if (exp != MigrationSymbols.CallXOperator) {
							result = AlwaysTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
						}
						else {
							// With CallXOperator, TRUE is produced once for each matching frame,
							// through label 4.
							result = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
				 
					// Rule 1: any single argument gives FALSE. There is no CallXOperator branch,
					// so even under CallXOperator one result comes from the first frame.
					case 1:
					frame = BindSingleValue(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						result = AlwaysFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
					}
					break;
				 
					// Rule 0: splices the arguments of a nested form into the surrounding list.
					case 0:
					frame = StartMatch(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if (exp != MigrationSymbols.CallXOperator) {
							result = BuildMatchStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
						}
						else {
							// Label 3 builds the spliced call for every split of S0.
							result = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
				
			}
			// No match: the outcome depends on how the closure was called.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Under CallXOperator a failed match is just an empty stream. Otherwise a symbol
				// passed as exp is returned unchanged, and any other value raises
				// OutOfTheLanguageException.
				if (exp == MigrationSymbols.CallXOperator) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp;
				else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			// After a match, this is either the result built from the first frame or the
			// flatmapped stream.
			return result;
		}
		/// <summary>
		/// <c>getcopy</c>
		///   The getcopy is defined to return a closure with the new environment .
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new InterleavingClosure(closureid, env, null); }

}
}
