/*
 * Runs one of four clauses chosen by closureid. Each clause first matches the argument list into a
 * Frame of bindings, or returns the empty stream when the shape does not fit. The clause body then
 * runs in the closure's environment extended with that frame. Clause 2 stores an alias pair
 * through MappingUtils.AddAlias, clause 1 returns MappingUtils.GetAlias for a name that passes the
 * StringPredicate guard, clause 0 echoes its single argument and clause 3 yields FALSE. Work that
 * must continue over each element of a stream is routed back through call by an integer label and
 * a state array.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.VBUpgrade.Reports;
namespace Zenletia.VBUpgrade.Closures18{
	[Serializable()]
	public class AliasClosure : ClosureAtom
	{
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		  Flowable retval = null;
		  Flowable reduced = null;
		  switch(closureid) {
		   case 3:
		    reduced = block_3(args, env, globals);
		    if(reduced != KStream.theEmptyStream) {
		     retval = block_4(env.adjoin((Frame)reduced.getHead()), globals);
		    }
		    break;
		   case 2:
		    reduced = block_5(args, env, globals);
		    if(reduced != KStream.theEmptyStream) {
		     retval = block_6(env.adjoin((Frame)reduced.getHead()), globals);
		    }
		    break;
		   case 1:
		    reduced = block_7(args, env, globals);
		    if(reduced != KStream.theEmptyStream) {
		     // Under CallXOperator every matching frame is kept and mapped through call label 1;
		     // otherwise only the first frame is used.
		     if(exp != MappingSymbols.CallXOperator) {
		      retval = block_15(env.adjoin((Frame)reduced.getHead()), globals);
		     } else {
		      retval = reduced.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
		     }
		    }
		    break;
		   case 0:
		    reduced = block_14(args, env, globals);
		    if(reduced != KStream.theEmptyStream) {
		     retval = block_13(env.adjoin((Frame)reduced.getHead()), globals);
		    }
		    break;
		  }
		  // When reduced is the empty stream, no clause matched. Under CallXOperator that empty
		  // stream is passed back, a symbol exp is returned unchanged, and any other exp raises
		  // OutOfTheLanguageException.
		  if (reduced == KStream.theEmptyStream) {  // none of the clauses matched
		   if (exp == MappingSymbols.CallXOperator) {  // return result when clause not matched
		    return KStream.theEmptyStream;
		   } else if (exp is SymbolAtom) {
		    return exp;
		   }
		   throw new OutOfTheLanguageException(exp);
		  }
		  return retval;
		 }
		/// <summary>
		/// The copy keeps the clause id but binds the given environment; globals is not stored by
		/// the constructor, so null is harmless.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new AliasClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Values 0 to 3 select a clause. Any other value leaves reduced and retval null, so apply
		/// returns null.
		/// </summary>
		public int closureid = 0;
		public AliasClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		 public Flowable block_3(Compound exp, Environment env, Globals globals) {
		  Frame cframe = PairFrame.nil;
		  // Exactly two arguments are required: (a b) binds Find to a and SymbolStr to b, while
		  // (a) or (a b c) yields the empty stream.
		  if(exp.Length() == 2) {
		   cframe = cframe.addBinding(new Binding(MappingSymbols.Find, (Flowable)exp.car));
		   exp = exp.cdr;
		   cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolStr, (Flowable)exp.car));
		   exp = exp.cdr;
		   return cframe;
		  }
		  return KStream.theEmptyStream;
		 }
		 public Flowable block_4(Environment env, Globals globals) {
		  return Globals.FALSE;
		 }
		 public Flowable block_5(Compound exp, Environment env, Globals globals) {
		  Frame cframe = PairFrame.nil;
		  if(exp.Length() == 2) {
		   cframe = cframe.addBinding(new Binding(MappingSymbols.OriginalControlCompleteName, (Flowable)exp.car));
		   exp = exp.cdr;
		   cframe = cframe.addBinding(new Binding(MappingSymbols.AliasCompleteName, (Flowable)exp.car));
		   exp = exp.cdr;
		   return cframe;
		  }
		  return KStream.theEmptyStream;
		 }
		 public Flowable block_6(Environment env, Globals globals) {
		  return block_8(env, globals);
		 }
		 public Flowable block_8(Environment env, Globals globals) {
		  // Both bound values are unwrapped to strings and registered as an original name and its
		  // alias; nil is the result.
		  MappingUtils.AddAlias(ImportUtils.unWrapAsString(env.lookupVariable(MappingSymbols.OriginalControlCompleteName)),ImportUtils.unWrapAsString(env.lookupVariable(MappingSymbols.AliasCompleteName)));
		  return Compound.nil;
		 }
		 public Flowable block_7(Compound exp, Environment env, Globals globals) {
		  Frame cframe = PairFrame.nil;
		  // Matches only a one-element argument list, which is then bound to CompleteName and
		  // checked by the guard in block_9.
		  if(exp != Compound.nil && exp.cdr == Compound.nil) {
		   return block_9(block_10(exp.car, cframe, env, globals), env, globals);
		  }
		  return KStream.theEmptyStream;
		 }
		 public Flowable block_9(Flowable matchresult, Environment env, Globals globals) {
		  if(matchresult == KStream.theEmptyStream) {
		   return KStream.theEmptyStream;
		  }
		  Flowable retval = null;
		  retval = block_11(env.adjoin((Frame)matchresult), globals);
		  if(retval == KStream.theEmptyStream) {
		   retval = KStream.theEmptyStream;
		  } else if(retval.isSingletonStream()) {
		   if(retval != Globals.FALSE) {
		    retval = matchresult;
		   } else {
		    retval = KStream.theEmptyStream;
		   }
		  } else {
		   // A multi-valued guard result is filtered per value through call label 0, yielding the
		   // frame once for each non-FALSE value.
		   retval = retval.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
		  }
		  return retval;
		 }
		 public Flowable block_11(Environment env, Globals globals) {
		  // StringPredicate is looked up in the environment and applied to a one-element argument
		  // list built from CompleteName.
		  return env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil), null, globals);
		 }
		 public Flowable block_10(Sexp exp, Frame cframe, Environment env, Globals globals) {
		  cframe = cframe.addBinding(new Binding(MappingSymbols.CompleteName, (Flowable)exp));
		  return cframe;
		 }
		 public Flowable block_13(Environment env, Globals globals) {
		  return env.lookupVariable(MappingSymbols.CompleteName);
		 }
		 public Flowable block_15(Environment env, Globals globals) {
		  return ImportUtils.wrapString(MappingUtils.GetAlias(ImportUtils.unWrapAsString(env.lookupVariable(MappingSymbols.CompleteName))));
		 }
		 public Flowable block_14(Compound exp, Environment env, Globals globals) {
		  Frame cframe = PairFrame.nil;
		  if(exp != Compound.nil && exp.cdr == Compound.nil) {
		   cframe = cframe.addBinding(new Binding(MappingSymbols.CompleteName, (Flowable)exp.car));
		   return cframe;
		  }
		  return KStream.theEmptyStream;
		 }
		 public override Flowable call(int label, Object[] state, Sexp arg) {
		  Flowable retval = null;
		  switch(label) {
		   case 1: 
		    // Label 1 finishes clause 1 for one frame of the stream; the Globals instance was
		    // captured in state by apply.
		    InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
		    retval = block_15(InternalFunction.addjoinresult, (Globals)state[0]);
		    break;
		   case 0: 
		    if(arg != Globals.FALSE) {
		     retval = (Flowable)state[0];
		    } else {
		     return KStream.theEmptyStream;
		    }
		    break;
		  }
		  return retval;
		 }
	}
}
