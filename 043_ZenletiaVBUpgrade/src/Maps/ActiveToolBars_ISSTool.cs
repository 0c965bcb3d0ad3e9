/*
 * Defines a closure that, given exactly one argument, builds a type-map expression for a
 * tool-strip item from runtime functions found through its environment. apply asks BuildFrame to
 * check the argument count and adjoins the returned empty frame to the captured environment. It
 * then fills two shared lists in SymbolStore.CachedValues if they are still null. Finally it nests
 * calls to the functions bound to the extend, epair and constructor symbols.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
  [System.Serializable]
  public class ActiveToolBars_ISSTool : ClosureAtom {
	  // Constructors
	  public ActiveToolBars_ISSTool(Environment env)
	    : base(env) {
	  }

	  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	      Environment newEnv = null;
	      // Only the argument count is checked; the frame carries no bindings, so the argument
	      // value itself never reaches the lookups below.
	      Flowable frame = BuildFrame(args, newEnv, globals);
	      if(frame == KStream.theEmptyStream) {
	        throw new Exception("Map out the language");
	      } else {
	        newEnv = env.adjoin((Frame)frame.getHead());
	      }
	      // Built on the first call and kept in a static field, so later calls reuse the same
	      // two-element list instead of allocating a new one.
	      if(SymbolStore.CachedValues.CachedList20 == null) {
	        SymbolStore.CachedValues.CachedList20 = new Compound((Sexp)SymbolStore.CachedValues.ActiveXToIntrinsicName,
	          new Compound((Sexp)SymbolStore.CachedValues.ToolStripItemType,
	            (Compound)Compound.nil));
	      }
	      if(SymbolStore.CachedValues.CachedList19 == null) {
	        SymbolStore.CachedValues.CachedList19 = new Compound((Sexp)SymbolStore.CachedValues.ToolStripItemType,
	          (Compound)Compound.nil);
	      }
			  // The result is extend applied to two epair results: one over CachedList20, and one
			  // over TypeMapsName followed by the constructor call on CachedList19.
			  return newEnv.lookupVariable(SymbolStore.SymbolAtoms.ExtendSymbol).apply(
				  newEnv.lookupVariable(SymbolStore.SymbolAtoms.EPairSymbol).apply(
					  SymbolStore.CachedValues.CachedList20,
					  null,
					  globals
				  ).crossCons(
				    newEnv.lookupVariable(SymbolStore.SymbolAtoms.EPairSymbol).apply(
					    ((Sexp)SymbolStore.CachedValues.TypeMapsName).crossCons(
					      newEnv.lookupVariable(SymbolStore.SymbolAtoms.ConstructorKeyword).apply(
						      SymbolStore.CachedValues.CachedList19,
						      null,
						      globals
					      ).crossCons(
						      (Flowable)Compound.nil
				        )
					    ),
					    null,
					    globals
					  ).crossCons(
					    (Flowable)Compound.nil
					  )
				  ),
				  null,
				  globals
			  );
	  }

	  /// <summary>
	  /// For args (a), cdr is nil and the empty frame is returned; for () or (a b) the empty stream
	  /// comes back and apply throws.
	  /// </summary>
	  public Flowable BuildFrame(Compound exp, Environment env, Globals globals) {
      Frame frame = PairFrame.nil;
		  if(exp != Compound.nil && exp.cdr == Compound.nil) {
			  return frame;
		  } else {
		  return KStream.theEmptyStream;
		  }
	  }
  }
}
