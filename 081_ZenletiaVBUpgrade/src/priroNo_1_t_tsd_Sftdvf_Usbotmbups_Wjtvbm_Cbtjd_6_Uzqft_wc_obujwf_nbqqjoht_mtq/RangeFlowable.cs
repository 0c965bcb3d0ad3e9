/*
 * Rewrites matched declaration forms into calls to native declaration builders, as a closure whose
 * closureid selects one of four rules. apply checks that there is exactly one argument and matches
 * it against a pattern. The matchers produce frames binding DECL, FUNCTOR, S1 and S2, or the empty
 * stream when nothing matches. apply adjoins a frame to the closure environment and evaluates a
 * body that looks those names up and calls AddNativeDeclaration or AddNativeStructureDeclaration.
 * Matching steps are chained with flatmap and alternatives with interleave; both re-enter through
 * call, with a numeric label that picks the next step and an object array holding its arguments.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq{
/// <summary>
/// Each instance pairs the environment handed to the ClosureAtom base with one rule id, so getcopy
/// only has to carry the id across.
/// </summary>
[Serializable()]
public class RangeFlowable:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

		/// <summary>
		/// Selects the rule apply runs. 0 and 3 wrap a single declaration, 1 rewrites a type list
		/// that contains an access modifier, and 2 rewrites a type list without one. The
		/// continuation labels in call are a separate numbering unrelated to this value.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base and cid reaches closureid,
		/// which is why getcopy can pass null for it.
		/// </summary>
		public RangeFlowable(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
		
			closureid=cid;
		
		}
		/// <summary>
		/// exp acts as a mode flag. When it is CallXOperatorAtom, rules 1 and 2 return every match
		/// as a stream, and a failed match yields the empty stream. Otherwise only the first frame
		/// is evaluated, and a failed match returns exp when it is a symbol or throws. Every
		/// successful path adjoins the match frame to env before evaluating a body, so the body
		/// sees the pattern bindings.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
		exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe=null;
			// cframe stays null unless a case reassigns it, and the tail below only acts on the
			// empty stream. So the tail is reached with work to do only after a failed match, or
			// to return a result stored by rules 2 or 3.
			switch(closureid){
				case 3:
				cframe = MatchDeclarationArgsAlternate(args, env, globals);
				if(!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Rule 3 stores its body result instead of returning it. cframe is non-empty on
				// this path, so the no-match handling is skipped and the final return hands back
				// result.
				result =   
DeclarationBodyAlternate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
			};break;
				case 2:
				cframe = MatchPlainTypeArgs(args, env, globals);
				if(!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Outside CallX mode only the head of the frame stream is adjoined and evaluated;
				// any further frames the matcher produced are ignored.
				if(!(exp == Symbols.CallXOperatorAtom)) {
				result =   
PlainTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
			}
			else {
				// In CallX mode every frame goes through continuation 12, which adjoins it and
				// evaluates PlainTypeBody, so the caller receives the results of all matches
				// rather than the first.
				return   
cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {
globals}));
			}
			};break;
				case 1:
				// The modifier search can yield one frame per access modifier in the list.
				// Continuation 7 in CallX mode evaluates ModifiedTypeBody for each of them; the
				// other mode uses only the first split.
				cframe = MatchModifiedTypeArgs(args, env, globals);
				if(!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				if(!(exp == Symbols.CallXOperatorAtom)) {
				return   
ModifiedTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
			}
			else {
				return   
cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {
globals}));
			}
			};break;
				case 0:
				// Rule 0 returns DeclarationBody directly. Its matcher builds at most one frame,
				// so taking the head loses nothing.
				cframe = MatchDeclarationArgs(args, env, globals);
				if(!(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return   
DeclarationBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
			};break;
			}
			// cframe is empty here only when the rule's matcher failed. For example, rule 0 given
			// (a b) fails: with exp the symbol foo apply returns foo unchanged, with exp the CallX
			// atom it returns the empty stream, and with any other exp it throws.
			if(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if(exp == Symbols.CallXOperatorAtom) {
				result =   
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	
			}
			else {
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
return   
exp;
};				
// A failed match whose exp is neither the CallX atom nor a symbol is reported by exception rather
// than by an empty result.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			};return result;
		}
		/// <summary>
		/// Rebinds the same rule to another environment. globals is passed as null because the
		/// constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
			return new RangeFlowable(closureid,env,null);
		}
		/// <summary>
		/// Runs the continuations built by this class as GenericInternalFunction objects for
		/// flatmap and GenericPromise objects for interleave. label picks the step, and state holds
		/// the arguments captured when the object was built, in the order its creator wrote them.
		/// Flatmap steps read the current frame from arg; the promise labels 8, 5, 3, 2 and 0 use
		/// only state. Reordering a creator's array requires the matching case here to change with
		/// it.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        switch (label) {
            case 12:
                // The adjoined environment passes through the static
                // InternalFunction.addjoinresult field and is read on the next line. Because the
                // field is shared and rewritten by each such step, its value is only meaningful
                // right after this assignment.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Sexp)arg).getHead());
                result = PlainTypeBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
            case 11:
                // The head has matched; the rest of the list (state[0], captured as exp.cdr) is
                // now matched under the head's frame.
                result = MatchPlainTypeRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Sexp)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 10:
                // Resumes a plain segment scan when a non-modifier check produced more than one
                // frame. state[0] is the list position already advanced past that element, and
                // state[1] is the segment start.
                result =   MatchPlainTypeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
(Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
            case 9:
                // Adds the FUNCTOR binding to each frame produced by the head keyword match, using
                // the head expression saved in state[0].
                result = BindPlainTypeFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Sexp)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 8:
                // Deferred enum alternative of the plain head keyword. It uses the frame saved
                // before the type keyword was tried, so no binding from that attempt leaks in.
                result =  MatchPlainEnumKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 7:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Sexp) arg).getHead());
                // Same as label 12, but evaluates ModifiedTypeBody for each modified-type frame.
                result = ModifiedTypeBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
            case 6:
                // The head has matched; the remaining elements are now searched for an access
                // modifier.
                result = MatchModifiedTypeRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Sexp)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 5:
                // Deferred alternative of the modifier search. It restarts at the element after
                // the modifier just matched (state[0].cdr) with the same segment start, so S1
                // grows past that modifier and a later one can be chosen. For (a (private) b
                // (protected)) the first split is at (private), and this one finds (protected)
                // with S1 = a, (private), b.
                result = MatchModifiedTypeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
            case 4:
                // An access modifier has matched; the elements after it (state[0]) are bound as
                // S2.
                result = MatchModifierTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 3:
                // Second and third access-modifier alternatives. The protected match is
                // interleaved with a further promise (label 2) for friend, and both start from the
                // frame saved before the private attempt.
                result = MatchProtectedAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],
(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {
(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],
(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]})); break;
            case 2:
                // Last access-modifier alternative, the FriendModifierAtom form.
                result = MatchFriendAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 1:
                // Adds the FUNCTOR binding, taken from state[0], to each frame from the modified
                // head keyword match.
                result = BindModifiedTypeFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Sexp)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 0:
                // Deferred enum alternative of the modified head keyword, using the frame saved
                // before the type keyword was tried.
                result = MatchModifiedEnumKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
        }
        return result;
    }
	/// <summary>
	/// Succeeds only when args has exactly one element, binding DECL to it in a fresh frame. For
	/// example, (x) gives a frame with DECL = x, while () and (x y) give the empty stream. The
	/// frame itself is returned as the Flowable, which apply reads with getHead.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclarationArgsAlternate(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // The negated test reads as: exp is not nil and exp.cdr is nil.
    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DeclAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
    } else {
      return
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Calls the AddNativeDeclaration function with three arguments, in order: StructuresClassName,
/// DECL and UnsafeNativeDecls*, all looked up in env. env must already hold the DECL binding
/// adjoined from the matcher.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeclarationBodyAlternate(
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  return
    env.lookupVariable(Symbols.AddNativeDeclarationAtom).apply(env.lookupVariable(Symbols.StructuresClassNameAtom).crossCons(env.lookupVariable(Symbols.DeclAtom).crossCons(env.lookupVariable(Symbols.UnsafeNativeDeclsStarAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
}
/// <summary>
/// Rule 2 matcher. It applies the same single-argument test and starts from the empty PairFrame, so
/// all bindings come from the pattern.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainTypeArgs(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        return CheckPlainTypeExpression(exp.car, cframe, env, globals);
    } else {
      return
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPlainTypeExpression(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // A null result from wfeCheckExpression fails the match. Otherwise the returned expression
  // replaces exp and is cast to a Compound for list matching.
  if ((exp =
        Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
        return MatchPlainTypeList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
    } else {
      return
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// The list must be non-empty. Its first element goes to the head matcher, and for each frame that
/// produces, continuation 11 matches the remaining elements.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainTypeList(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
    return MatchPlainTypeHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {
exp.cdr, env, globals}));
  } else {
    return
      Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
/// <summary>
/// Starts the segment scan with the segment beginning at the first element after the head.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainTypeRest(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  return
    MatchPlainTypeSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds S1 to a segment from iseg and walks the list, requiring every element to be a
/// non-modifier. When the end is reached S1 covers everything: after head, the tail (a b) leaves S1
/// ending at nil, holding a and b. A modifier-typed element ends the match with the empty stream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainTypeSegment(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
    // keepFrame is passed through the per-element checks while cframe carries the S1 binding. The
    // frame returned at the end is cframe, so frames returned by the checks are not merged into
    // it.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame keepFrame = cframe;
    // The SegmentAtom is mutable, and the frame holds this same object. setEnd below moves its end
    // as elements are accepted, so the bound S1 reflects the final end.
    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)sa));
    while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        // A non-empty result accepts the element; the empty stream means the element is of the
        // RModifier type.
        if (!((aux = MatchNonModifier(exp.car, keepFrame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            exp = exp.cdr;
            if (aux.isSingletonStream()) {
                keepFrame =
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.
                        getHead();
            } else {
              // When the check yields several frames, each one restarts the scan from the already
              // advanced position through continuation 10, which builds a fresh segment from iseg.
              return
                aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {
exp, iseg, env, globals}));
            }
        } else {
          // exp is non-nil here, so MatchPlainTypeEnd returns the empty stream: one modifier-typed
          // element fails the whole plain match.
          return MatchPlainTypeEnd(exp, cframe, env, globals);
        }
        // Extends the segment over the element just accepted.
        sa.setEnd(exp);
    }
    // The loop ends only with exp at nil, so this returns cframe with the complete S1.
    return MatchPlainTypeEnd(exp, cframe, env, globals);
}
/// <summary>
/// Inverts MatchModifierType: returns cframe when exp is not of the RModifier type and the empty
/// stream when it is, adding no bindings either way.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonModifier(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  if (!(MatchModifierType(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// Succeeds, returning cframe, only when the whole list has been consumed.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainTypeEnd(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    return cframe;
  } else {
      return
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifierType(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Type test through AMHelper.isType against RModifierAtom in env. A match returns cframe
  // unchanged.
  if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.RModifierAtom, exp, env, globals)) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
/// <summary>
/// Matches the head keyword, then binds FUNCTOR to the head in each resulting frame through
/// continuation 9. FUNCTOR therefore holds the head as written, including any typed-expression
/// wrapper.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainTypeHead(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    result =
      MatchPlainTypeKeyword(exp, cframe, env, globals);
    return
      result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {
exp, env, globals}));
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPlainTypeFunctor(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctorAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
    return cframe;
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainTypeKeyword(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
    // Saves the incoming frame for the enum alternative.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame keepFrame = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    result =
      MatchPlainTypeDeclKeyword(exp, cframe, env, globals);
    // Tries the type declaration keyword first and interleaves the enum alternative (continuation
    // 8), which is only computed when the stream is forced that far.
    return
      result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] {
exp, keepFrame, env, globals}));
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainEnumKeyword(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Accepts exp when it equals EnumDeclAtom, or when it is a typed expression whose inner
  // expression equals it. && binds tighter than ||, so the typed check forms the second
  // alternative as a whole.
  if (!(exp.equalp(Symbols.EnumDeclAtom) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EnumDeclAtom))) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainTypeDeclKeyword(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Same acceptance rule as the enum check, against TypeDeclAtom.
  if (!(exp.equalp(Symbols.TypeDeclAtom) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeDeclAtom))) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable PlainTypeBody(
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Builds the argument list for the evaluated functor: first the result of calling the public
  // modifier with no arguments, then the elements of S1. Eval receives FUNCTOR and the result of
  // env.optimize(). The applied value becomes the only argument of AddNativeStructureDeclaration.
  // With S1 holding a and b, the inner list is (public result, a, b).
  return
    env.lookupVariable(Symbols.AddNativeStructureDeclarationAtom).apply(env.lookupVariable(Symbols.EvalAtom).apply(env.lookupVariable(Symbols.FunctorAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.PublicModifierAtom).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.S1Atom).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}
/// <summary>
/// Rule 1 matcher, with the same single-argument requirement and empty starting frame as rule 2.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiedTypeArgs(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        return CheckModifiedTypeExpression(exp.car, cframe, env, globals);
    } else {
      return
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckModifiedTypeExpression(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // A null result from wfeCheckExpression fails the match. Otherwise the returned expression is
  // matched as the modified type list.
  if ((exp =
        Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
        return MatchModifiedTypeList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
    } else {
      return
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Matches the head first; continuation 6 then searches the remaining elements for an access
/// modifier.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiedTypeList(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
    return MatchModifiedTypeHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {
exp.cdr, env, globals}));
  } else {
    return
      Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
/// <summary>
/// Starts the modifier search with S1 beginning at the first element after the head.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiedTypeRest(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  return
    MatchModifiedTypeSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Finds the first element that is an access modifier. S1 is bound to the elements before it, and
/// S2 (through MatchModifierAndTail) to the elements after it. Later modifiers are offered lazily
/// through continuation 5, so every access modifier in the list yields a split. A list with none
/// gives the empty stream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiedTypeSegment(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // keepFrame is the incoming frame without S1, so the deferred alternative builds its own segment
  // instead of sharing this mutable one.
  Zenletia.Kablok.Runtime.evaluator.environments.Frame keepFrame = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)sa));
    while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        // cframe already binds S1 to this segment, whose end is the current position, so S1
        // excludes the modifier. For the tail (a (private) b), a is skipped first, and the match
        // at (private) gives S1 = a and S2 = b.
        if (!((aux = MatchModifierAndTail(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
        return
          aux.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] {
exp, iseg, keepFrame, env, globals}));
        }
        // The element is not an access modifier: advance and extend S1 over it.
        exp = exp.cdr;
        sa.setEnd(exp);
    }
    // exp is nil here, so this returns the empty stream.
    return
      MatchModifierAndTail(exp, cframe, env, globals);
}
/// <summary>
/// At a non-empty position, matches the first element as an access modifier. For each frame,
/// continuation 4 binds the elements after it as S2.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifierAndTail(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
    return MatchAccessModifier(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
exp.cdr, env, globals}));
  } else {
    return
      Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifierTail(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Passes the remainder as both arguments; only the first is read when building S2.
  return
    BindModifierTail(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds S2 to a segment from exp to nil, covering every element after the modifier; iseg is not
/// read. The assignment's value, the extended frame, is returned.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindModifierTail(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  iseg,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  return
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAccessModifier(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
    // Saves the frame from before the private attempt, so the later alternatives start from it.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame keepFrame = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    result =
      MatchPrivateModifier(exp, cframe, env, globals);
    // Tries the PrivateModifierAtom form first and interleaves the protected and friend
    // alternatives through continuation 3.
    return
      result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {
exp, keepFrame, env, globals}));
}
/// <summary>
/// Entry point for the friend alternative deferred by continuation 2.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFriendAlternative(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  return
    MatchFriendModifier(exp, cframe, env, globals);
}
/// <summary>
/// Entry point for the protected alternative run by continuation 3.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProtectedAlternative(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  return
    MatchProtectedModifier(exp, cframe, env, globals);
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFriendModifier(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // wfeFunctorCheckExpression against FriendModifierAtom. A null result fails the match; otherwise
  // the result is a compound whose cdr holds the call's arguments.
  if ((exp =
        Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
          (exp, Symbols.FriendModifierAtom)) != null) {
        return
          MatchFriendModifierArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    } else {
      return
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFriendModifierArgs(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Only the no-argument form matches, and it adds no binding. The modifier itself is therefore
  // not kept, and ModifiedTypeBody places a public modifier where it stood.
  if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    return cframe;
  } else {
      return
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProtectedModifier(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Same check against ProtectedModifierAtom; the call's arguments, its cdr, go to the argument
  // test.
  if ((exp =
        Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
          (exp, Symbols.ProtectedModifierAtom)) != null) {
        return MatchProtectedModifierArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    } else {
      return
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProtectedModifierArgs(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Accepts only an empty argument list; any argument makes the protected alternative fail.
  if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    return cframe;
  } else {
      return
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrivateModifier(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Same check against PrivateModifierAtom; null fails the match.
  if ((exp =
        Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
          (exp, Symbols.PrivateModifierAtom)) != null) {
        return MatchPrivateModifierArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    } else {
      return
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrivateModifierArgs(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Accepts only an empty argument list, so a private form with arguments falls through to the
  // protected and friend alternatives.
  if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    return cframe;
  } else {
      return
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Matches the modified head keyword, then binds FUNCTOR to the head as written through
/// continuation 1.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiedTypeHead(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    result =
      MatchModifiedTypeKeyword(exp, cframe, env, globals);
    return
      result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
exp, env, globals}));
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindModifiedTypeFunctor(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctorAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
    return cframe;
}
/// <summary>
/// Tries the type declaration keyword first and interleaves the enum alternative (continuation 0),
/// started from the saved incoming frame.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiedTypeKeyword(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame keepFrame = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    result =
      MatchModifiedTypeDeclKeyword(exp, cframe, env, globals);
    return
      result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {
exp, keepFrame, env, globals}));
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiedEnumKeyword(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Accepts EnumDeclAtom, directly or as the inner expression of a typed expression.
  if (!(exp.equalp(Symbols.EnumDeclAtom) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EnumDeclAtom))) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiedTypeDeclKeyword(
 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Frame
  cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Accepts TypeDeclAtom, directly or as the inner expression of a typed expression.
  if (!(exp.equalp(Symbols.TypeDeclAtom) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.TypeDeclAtom))) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ModifiedTypeBody(
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Same call chain as PlainTypeBody, but the argument list is the S1 elements, then the public
  // modifier result, then the S2 elements, so the matched access modifier is replaced in its own
  // position. For S1 = a and S2 = b, the list becomes (a, public result, b).
  return
    env.lookupVariable(Symbols.AddNativeStructureDeclarationAtom).apply(env.lookupVariable(Symbols.EvalAtom).apply(env.lookupVariable(Symbols.FunctorAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.S1Atom).crossAppend(env.lookupVariable(Symbols.PublicModifierAtom).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.S2Atom).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclarationArgs(
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
  exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Exactly one argument is required. The frame returned with DECL bound is the single result
    // apply takes the head of.
    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DeclAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
    } else {
      return
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeclarationBody(
 Zenletia.Kablok.Runtime.evaluator.environments.Environment
  env,
 Zenletia.Kablok.Runtime.evaluator.Globals
  globals
) {
  // Calls AddNativeDeclaration with StructuresClassName, DECL and UnsafeNativeDecls* as its three
  // arguments, all looked up in env, which must already hold the DECL binding.
  return
    env.lookupVariable(Symbols.AddNativeDeclarationAtom).apply(env.lookupVariable(Symbols.StructuresClassNameAtom).crossCons(env.lookupVariable(Symbols.DeclAtom).crossCons(env.lookupVariable(Symbols.UnsafeNativeDeclsStarAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
}
}
}
