/*
 * Pattern-matching closure whose apply picks one of four rules by closureid, matches the argument
 * list against that rule, and then does one of two things. On a normal call it runs the rule's
 * body in an environment extended with the first matching frame; when called with Callxoperator it
 * flat-maps the whole stream of frames into that body. Three rules take a string, either bare or
 * wrapped in an AmpId functor, as a list of characters: two bind it whole as EventName and pass it
 * to String, while one splits it at an underscore into CompName and EventName and passes CompName
 * to String. The fourth rule takes a KeywordDot pair, binds Instance and Ref, and passes Ref to
 * GetComponentId. A failed match comes back as KStream.theEmptyStream, and search alternatives are
 * resumed lazily through call labels 2 and 3.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures20{
	[Serializable()]public class SegmentMatchClosure2:ClosureAtom{
				public Flowable MatchFirstElement(Compound exp, Environment env, Globals globals){


// Accepts only a one-element argument list and starts matching from an empty frame; any other list
// yields the empty stream.
if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchFirstAtom(exp.car,PairFrame.nil,env,globals);
return KStream.theEmptyStream;
}

		public Flowable MatchFirstAtom(Sexp exp,Frame cframe, Environment env, Globals globals){


            // Only a string atom matches; it becomes a list of characters so segments can be bound
            // over it.
            ; if (exp is StringAtom) return MatchFirstChars(((StringAtom)exp).toCharList(),cframe,env,globals);

return KStream.theEmptyStream;
}

		public Flowable MatchFirstChars(Compound exp,Frame cframe, Environment env, Globals globals){
return BindFirstSegment(exp,exp,cframe,env,globals);
}

		public Flowable BindFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
// The whole character list becomes the EventName segment (from exp to nil), and the extended frame
// is the match result.
return cframe = cframe.addBinding(new Binding(Closures20.UpgradeSymbols.EventName,new SegmentAtom(exp,Compound.nil)));
}
		public Flowable ContinueFirstSegment(Environment env, Globals globals){
 // Body of rule 3: looks up String in the adjoined environment and applies it to the EventName
 // value appended onto nil.
 return env.lookupVariable(Closures20.UpgradeSymbols.String).apply(env.lookupVariable(Closures20.UpgradeSymbols.EventName).crossAppend(Compound.nil),null, globals); } 
		public Flowable MatchSecondElement(Compound exp,Environment env, Globals globals){if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchSecondFunctor(exp.car,PairFrame.nil,env,globals);return KStream.theEmptyStream;}
		public Flowable MatchSecondFunctor(Sexp exp,Frame cframe, Environment env, Globals globals){
            // Succeeds only for a compound headed by AmpId; the check's result replaces exp, so
            // its cdr is the functor's argument list.
            if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, Closures20.UpgradeSymbols.AmpId))!=null) return MatchSecondRest(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

		public Flowable MatchSecondRest(Compound exp,Frame cframe, Environment env, Globals globals){
// The AmpId form must carry exactly one argument.
if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchSecondAtom(exp.car,cframe,env,globals);
return KStream.theEmptyStream;
}

		public Flowable MatchSecondAtom(Sexp exp, Frame cframe, Environment env, Globals globals){
            ; if (exp is StringAtom) return MatchSecondChars(((StringAtom)exp).toCharList(),cframe,env,globals);

return KStream.theEmptyStream;
}
		public Flowable MatchSecondChars(Compound exp,Frame cframe, Environment env, Globals globals){
return MatchSegmentRest(exp,exp,cframe,env,globals);
}

		/// <summary>
		/// Splits the characters into CompName and the part after an underscore, trying split
		/// points from left to right.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
// fcframe keeps the frame without CompName, so a resumed search (label 3) can bind it afresh.
var fcframe = cframe;
Flowable res = null;

// CompName starts as an empty segment, and its end is moved along with exp each step. At each
// position the underscore test is tried, and the first success is interleaved with a promise
// (label 3) that resumes one character later. Example: for "a_b_c" the split at the first
// underscore fails because "b_c" still holds an underscore. The first result therefore comes at
// the second underscore, with CompName ending there and EventName covering "c". The final call on
// nil always fails.
const int b = 3;SegmentAtom seghandle =new SegmentAtom(iseg, exp);cframe = cframe.addBinding(new Binding(Closures20.UpgradeSymbols.CompName,seghandle)); while(exp != Compound.nil)  { if ((res = MatchAfterMarker(exp,cframe,env,globals)) != KStream.theEmptyStream) return res.interleave(new GenericPromise(this, b, exp, iseg,fcframe, env, globals));exp = exp.cdr;seghandle.setEnd(exp);} return MatchAfterMarker(exp,cframe,env,globals);
}
		public Flowable MatchAfterMarker(Compound exp, Frame cframe, Environment env, Globals globals){
// The split point must be an underscore; it is skipped, and the rest is matched as EventName.
if (exp !=Compound.nil && exp.car.equalp(Closures20.VbNameTable.CharUnderscore))
 exp=exp.cdr;else return KStream.theEmptyStream;return MatchSegmentLoop(exp,exp,cframe,env,globals);
}
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
// EventName spans from iseg to exp, and each character must pass MatchOptionalMarker. Reaching an
// underscore passes a non-empty list to RequireEndOfList, which fails. A non-singleton result
// would continue through label 2 for each frame. Only after every remaining character is consumed
// does the frame with EventName come back.
Flowable res = null; var fcframe = cframe;const int b = 2;SegmentAtom seghandle =new SegmentAtom(iseg, exp);cframe = cframe.addBinding(new Binding(Closures20.UpgradeSymbols.EventName,seghandle)); while(exp != Compound.nil)  { if ((res = MatchOptionalMarker(exp.car,fcframe,env,globals)) != KStream.theEmptyStream){ exp = exp.cdr; if (res.isSingletonStream()) fcframe = (Frame)res.getHead(); else return res.flatmap(new GenericInternalFunction(this, b, exp, iseg, env, globals)); } else  return RequireEndOfList(exp,cframe,env,globals); seghandle.setEnd(exp);} return RequireEndOfList(exp,cframe,env,globals);
}

		public Flowable MatchOptionalMarker(Sexp exp, Frame cframe, Environment env, Globals globals){
// Inverts MatchMarker: an underscore fails, and any other element passes with the frame unchanged.
if (MatchMarker(exp, cframe, env, globals) !=KStream.theEmptyStream) return KStream.theEmptyStream; return cframe;
}
		public Flowable RequireEndOfList(Compound exp, Frame cframe, Environment env, Globals globals){
// Succeeds only at the end of the character list.
if (exp == Compound.nil) return cframe;
return KStream.theEmptyStream;
}
		public Flowable MatchMarker(Sexp exp, Frame cframe, Environment env, Globals globals){
 // Compares by equalp with the underscore character from VbNameTable.
 if (!exp.equalp(Closures20.VbNameTable.CharUnderscore)) return KStream.theEmptyStream; return cframe; 
}
		public Flowable ContinueWithRest(Environment env, Globals globals){
 // Body of rule 2: applies String to the CompName segment.
 return env.lookupVariable(Closures20.UpgradeSymbols.String).apply(env.lookupVariable(Closures20.UpgradeSymbols.CompName).crossAppend(Compound.nil),null, globals); } 
		public Flowable MatchThirdElement(Compound exp,Environment env, Globals globals){if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchThirdFunctor(exp.car,PairFrame.nil,env,globals);return KStream.theEmptyStream;}
		public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
            // Same AmpId check as MatchSecondFunctor, but here the single string is not split.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Closures20.UpgradeSymbols.AmpId))!=null) return MatchThirdRest(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}
		public Flowable MatchThirdRest(Compound exp, Frame cframe, Environment env, Globals globals){if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchThirdAtom(exp.car,cframe,env,globals);return KStream.theEmptyStream;}
		public Flowable MatchThirdAtom(Sexp exp, Frame cframe, Environment env, Globals globals){
            ; if (exp is StringAtom) return MatchThirdChars(((StringAtom)exp).toCharList(),cframe,env,globals);

return KStream.theEmptyStream;
}
		public Flowable MatchThirdChars(Compound exp, Frame cframe, Environment env, Globals globals){
return BindThirdSegment(exp,exp, cframe, env, globals);
}
			public Flowable BindThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
 // Binds the whole string as EventName, as BindFirstSegment does.
 return cframe = cframe.addBinding(new Binding( Closures20.UpgradeSymbols.EventName,new SegmentAtom(exp,Compound.nil)));
}
		public Flowable ContinueThirdSegment(Environment env, Globals globals){
 // Body of rule 1: applies String to EventName.
 return env.lookupVariable(Closures20.UpgradeSymbols.String).apply(env.lookupVariable(Closures20.UpgradeSymbols.EventName).crossAppend(Compound.nil),null, globals); } 
		public Flowable MatchBindingHead(Compound exp,Environment env, Globals globals){if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchBindingElement(exp.car,PairFrame.nil,env,globals);return KStream.theEmptyStream;}
		public Flowable MatchBindingElement(Sexp exp, Frame cframe, Environment env, Globals globals){
// Requires a compound headed by KeywordDot.
if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, Closures20.UpgradeSymbols.KeywordDot))!=null) return BindPairOfValues(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

		public Flowable BindPairOfValues(Compound exp, Frame cframe, Environment env, Globals globals){
// Needs exactly two arguments: the first is bound to Instance and the second to Ref; any other
// count yields the empty stream.
if (exp.Length()==2){ cframe = cframe.addBinding(new Binding( Closures20.UpgradeSymbols.Instance, exp.car)); exp=exp.cdr; cframe = cframe.addBinding(new Binding( Closures20.UpgradeSymbols.Ref, exp.car)); exp=exp.cdr; return cframe;}
return KStream.theEmptyStream;}
		public Flowable ContinueWithBindings(Environment env, Globals globals){
 // Body of rule 0: applies GetComponentId to Ref's value consed onto nil.
 return env.lookupVariable(Closures20.UpgradeSymbols.GetComponentId).apply(env.lookupVariable(Closures20.UpgradeSymbols.Ref).crossCons(Compound.nil),null, globals); } 

  
/// <summary>
/// Selects which rule apply runs: 3, 2, 1 or 0.
/// </summary>
public int closureid=0;
/// <summary>
/// Globals is not stored; the closure keeps only its rule number and the environment given to the
/// base class.
/// </summary>
public SegmentMatchClosure2(int cid,Environment env, Globals globals):base(env) { closureid =cid;}

  public override Flowable apply(Compound args, Flowable exp, Globals globals){
Flowable result = null;
Flowable preres = null;
switch(closureid){

case 3:
    if ( (preres=this.MatchFirstElement(args,env,globals)) != KStream.theEmptyStream){
    // A normal call uses only the head frame; Callxoperator instead flat-maps all frames into call
    // with this rule's continuation label.
    if (exp != Closures20.UpgradeSymbols.Callxoperator) 
    result = ContinueFirstSegment(env.adjoin((Frame)preres.getHead()),globals);
    else return preres.flatmap(new GenericInternalFunction(this, 5, globals));
    }break;

case 2:
    if ( (preres=this.MatchSecondElement(args,env,globals)) != KStream.theEmptyStream){
    if (exp != Closures20.UpgradeSymbols.Callxoperator) 
    result = ContinueWithRest(env.adjoin((Frame)preres.getHead()),globals);
    else return preres.flatmap(new GenericInternalFunction(this, 4, globals));
    }break;

case 1:
    if ( (preres=this.MatchThirdElement(args,env,globals)) != KStream.theEmptyStream){
    if (exp != Closures20.UpgradeSymbols.Callxoperator) 
    result = ContinueThirdSegment(env.adjoin((Frame)preres.getHead()),globals);
    else return preres.flatmap(new GenericInternalFunction(this, 1, globals));
    }break;

case 0:
    if ( (preres=this.MatchBindingHead(args,env,globals)) != KStream.theEmptyStream){
    if (exp != Closures20.UpgradeSymbols.Callxoperator) 
    result = ContinueWithBindings(env.adjoin((Frame)preres.getHead()),globals);
    else return preres.flatmap(new GenericInternalFunction(this, 0, globals));
    }break;
}   
// On no match, Callxoperator gets the empty stream, a symbol exp is itself returned, and anything
// else throws OutOfTheLanguageException.
if (preres == KStream.theEmptyStream)
if (exp == Closures20.UpgradeSymbols.Callxoperator)
result = KStream.theEmptyStream;
else if (exp is SymbolAtom)
result = exp;
else throw new OutOfTheLanguageException(exp);

return result;
}
  
public override ClosureAtom getcopy(Environment env){
// The copy keeps the same rule number but closes over the given environment.
return new SegmentMatchClosure2(closureid,env,null);
}




  /// <summary>
  /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects built
  /// above; each label must match the one given at construction, and state holds the captured
  /// values in the same order.
  /// </summary>
  public override Flowable call(int label, object[] state, Sexp arg)
  {
switch(label){
case 5:
// Labels 5, 4, 1 and 0 adjoin the frame at the head of arg to the closure's environment, then run
// the rule body with globals from state[0].
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
return this.ContinueFirstSegment(InternalFunction.addjoinresult, (Globals)state[0]);
case 4:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
return this.ContinueWithRest(InternalFunction.addjoinresult, (Globals)state[0]);
case 3:
// Label 3 resumes the underscore search one character past the last tried split, using the frame
// saved before CompName was bound.
return this.MatchSegmentRest(((Compound)state[0]).cdr , (Compound)state[1] , (Frame)state[2] , (Environment)state[3] , (Globals)state[4] );
case 2:
// Label 2 continues the EventName loop with arg as the frame; state[0] already points past the
// consumed character.
return this.MatchSegmentLoop(((Compound)state[0]) , (Compound)state[1] , (Frame)arg , (Environment)state[2] , (Globals)state[3] );
case 1:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
return this.ContinueThirdSegment(InternalFunction.addjoinresult, (Globals)state[0]);
case 0:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
return this.ContinueWithBindings(InternalFunction.addjoinresult, (Globals)state[0]);
    // Unknown labels return null.
    default: return null;
 }
  }



	}
}
