/*
 * Two closures that map the Visible and Location properties of a tool bar. Each binds its one
 * argument to --expr and calls the standard-map function from its environment. Visible also passes
 * the result of the &boolean function as a type; Location passes only the argument and the
 * property name.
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
  public class ActiveToolBars_ISSToolBar_Visible : ClosureAtom {
	  // Constructors
	  public ActiveToolBars_ISSToolBar_Visible(Environment env)
	    : base(env) {
	  }

	  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	      Environment newEnv = null;
	      // A frame binding --expr is returned only for exactly one argument; otherwise the empty
	      // stream triggers the exception below.
	      Flowable frame = BuildExpressionFrame(args, newEnv, globals);
	      if(frame == KStream.theEmptyStream) {
	        throw new Exception("Map out the language");
	      } else {
	        // env here is the inherited field, the environment captured at construction; newEnv
	        // extends it with the binding.
	        newEnv = env.adjoin((Frame)frame.getHead());
	      }
			  // Builds (argument Visible booleanType) and hands it to standard-map; the argument
			  // is read back from newEnv rather than taken from args.
			  return newEnv.lookupVariable(ToolBarMappings.ToolBarSymbols.StandardMapSymbol).apply(
				  newEnv.lookupVariable(ToolBarMappings.ToolBarSymbols.ExpressionSymbol).crossCons(
				    ((Sexp)ToolBarMappings.ToolBarLiterals.VisibleName).crossCons(
			        newEnv.lookupVariable(ToolBarMappings.ToolBarSymbols.BooleanTypeSymbol).apply(
				        (Compound)Compound.nil,
				        null,
				        globals
			        ).crossCons(
            		(Flowable)Compound.nil
	        		)
            )
				  ),
				  null,
				  globals
			  );
	  }

	  public Flowable BuildExpressionFrame(Compound exp, Environment env, Globals globals) {
      Frame frame = PairFrame.nil;
		  if(exp != Compound.nil && exp.cdr == Compound.nil) {
			  frame = frame.addBinding(new Binding(ToolBarMappings.ToolBarSymbols.ExpressionSymbol, (Flowable)exp.car));
			  return frame;
		  } else {
		  return KStream.theEmptyStream;
		  }
	  }
  }

  [System.Serializable]
  public class ActiveToolBars_ISSToolBar_Location : ClosureAtom {
	  // Constructors
	  public ActiveToolBars_ISSToolBar_Location(Environment env)
	    : base(env) {
	  }

	  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	      Environment newEnv = null;
	      Flowable frame = BuildExpressionFrame(args, newEnv, globals);
	      if(frame == KStream.theEmptyStream) {
	        throw new Exception("Map out the language");
	      } else {
	        newEnv = env.adjoin((Frame)frame.getHead());
	      }
			  // A two-element list (argument Location) with no type entry, in contrast to Visible.
			  return newEnv.lookupVariable(ToolBarMappings.ToolBarSymbols.StandardMapSymbol).apply(
				  newEnv.lookupVariable(ToolBarMappings.ToolBarSymbols.ExpressionSymbol).crossCons(
				    ((Sexp)ToolBarMappings.ToolBarLiterals.LocationName).crossCons(
				      (Flowable)Compound.nil
			      )
				  ),
				  null,
				  globals
			  );
	  }

	  public Flowable BuildExpressionFrame(Compound exp, Environment env, Globals globals) {
      Frame frame = PairFrame.nil;
		  if(exp != Compound.nil && exp.cdr == Compound.nil) {
			  // For args (p), p is bound to --expr; for () or (p q), no frame is built.
			  frame = frame.addBinding(new Binding(ToolBarMappings.ToolBarSymbols.ExpressionSymbol, (Flowable)exp.car));
			  return frame;
		  } else {
		  return KStream.theEmptyStream;
		  }
	  }
  }
}
