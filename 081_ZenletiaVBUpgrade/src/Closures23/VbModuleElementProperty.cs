/*
 * Decides whether an s-expression belongs to a VB syntax category, with one Property class per
 * category that binds itself in the environment under its keyword symbol when constructed. smatch
 * returns a Flowable of frames: the empty stream means no match, and the empty frame PairFrame.nil
 * means a match that adds no bindings. The module-element property tests five alternatives in turn
 * (attribute, declaration, option, directive and compilation-error component), each by an isType
 * check, and merges their results with interleave. After the first test, each remaining test is
 * wrapped in a GenericPromise whose label selects the step that call runs.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MathInfo = System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int>>>;
using ModInfo = System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int>>>;
using TextInfo = System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int>>>;
namespace Zenletia.VBUpgrade.Closures23 {
///<summary>
///Code for a property
///</summary>
///<type>TypeConstructor</type>
[Serializable()]
public class VbModuleElementProperty: Property {
/// <summary>
/// Starts the chain: the attribute test gives the first stream, and promise label 3 carries the
/// same four arguments so call can go on to the remaining tests. The state array order (exp, frame,
/// env, globals) must match the casts in call.
/// </summary>
public Flowable  MatchAny( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
	 Frame alpha=cframe;
Flowable beta=null;
	 beta=MatchAttribute(exp,cframe,env,globals);
	 beta = beta.interleave(new GenericPromise(this,3,new object[] {exp,alpha,env,globals}));
  return beta;
}
/// <summary>
/// Each Match method is one type check. On success it returns the incoming frame unchanged as the
/// result, so no bindings are added; otherwise it returns the empty stream.
/// </summary>
public Flowable  MatchCompilationErrorComp( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
	
	if( !(AMHelper.isType(KeywordSymbols.VbCompilationErrorComp,exp,env,globals))) {
      return KStream.theEmptyStream;
} else return cframe;
}
public Flowable  MatchDirective( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
	
	if( !(AMHelper.isType(KeywordSymbols.VbDirective,exp,env,globals))) {
      return KStream.theEmptyStream;
} else return cframe;
}
public Flowable  MatchOption( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
	
	if( !(AMHelper.isType(KeywordSymbols.VbOption,exp,env,globals))) {
      return KStream.theEmptyStream;
} else return cframe;
}
public Flowable  MatchDeclaration( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
	
	if( !(AMHelper.isType(KeywordSymbols.VbDeclaration,exp,env,globals))) {
      return KStream.theEmptyStream;
} else return cframe;
}
public Flowable  MatchAttribute( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
	
	if( !(AMHelper.isType(KeywordSymbols.VbAttribute,exp,env,globals))) {
      return KStream.theEmptyStream;
} else return cframe;
}
/// <summary>
/// Continues the chain built by MatchAny. Each label runs one test and interleaves it with a
/// promise for the next lower label, so 3, 2, 1, 0 tries declaration, option, directive, then
/// compilation-error component. Label 0 ends the chain with no further promise. arg is not read,
/// and an unmatched label leaves ssexp null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg){
Flowable ssexp=null;
switch(label){
	case 3:  {
	Flowable alpha=MatchDeclaration((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]);
	VbModuleElementProperty beta=this;
	int nextLabel=2;
object[] args=new object[] { (Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3] };
	ssexp=alpha.interleave(new GenericPromise(beta, nextLabel, args)); break;
}
	case 2:  {
	Flowable alpha=MatchOption((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]);
	VbModuleElementProperty beta=this;
	int nextLabel=1;
object[] args=new object[] { (Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3] };
	ssexp=alpha.interleave(new GenericPromise(beta, nextLabel, args)); break;
}
	case 1:  {
	Flowable alpha=MatchDirective((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]);
	VbModuleElementProperty beta=this;
	int nextLabel=0;
object[] args=new object[] { (Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3] };
	ssexp=alpha.interleave(new GenericPromise(beta, nextLabel, args)); break;
}
	case 0:  ssexp=MatchCompilationErrorComp((Sexp) state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]) ; break;
}
return ssexp;
}
/// <summary>
/// Stores env and globals, sets type, and binds this instance in env under that same keyword. The
/// other properties below follow the same pattern with their own symbols.
/// </summary>
public VbModuleElementProperty(Environment e,Globals g) {
	env = e;
	globals = g;
	type = KeywordSymbols.VbModuleElement;
	env.defineVariable(KeywordSymbols.VbModuleElement,this);
}
/// <summary>
/// Matching begins from PairFrame.nil, the empty frame, so a successful alternative yields a frame
/// with no bindings.
/// </summary>
public override Flowable  smatch( Sexp exp,  Environment env,  Globals globals) {
 Flowable outalpha=null;
Frame alpha=PairFrame.nil;
	outalpha=MatchAny(exp,alpha,env,globals);
   return outalpha;
}
}
///<summary>
///Code for a property
///</summary>
///<type>TypeConstructor</type>
[Serializable()]
public class VbCompilationErrorCompProperty: Property {
public VbCompilationErrorCompProperty(Environment e,Globals g) {
	env = e;
	globals = g;
	type = KeywordSymbols.VbCompilationErrorComp;
	env.defineVariable(KeywordSymbols.VbCompilationErrorComp,this);
}
public override Flowable  smatch( Sexp exp,  Environment env,  Globals globals) {
 Flowable outalpha=null;
Frame alpha=PairFrame.nil;
	// Accepts exp only when isType reports it as VbExpression. On success the empty frame is the
	// single result.
	if( !(AMHelper.isType(KeywordSymbols.VbExpression,exp,env,globals))) {
    return KStream.theEmptyStream;
} else {
	outalpha=alpha;
   return outalpha;
}
}
}
///<summary>
///Code for a property
///</summary>
///<type>TypeConstructor</type>
[Serializable()]
public class VbStatementProperty: Property {
public VbStatementProperty(Environment e,Globals g) {
	env = e;
	globals = g;
	type = KeywordSymbols.VbStatement;
	env.defineVariable(KeywordSymbols.VbStatement,this);
}
public override Flowable  smatch( Sexp exp,  Environment env,  Globals globals) {
 Flowable outalpha=null;
Frame alpha=PairFrame.nil;
	// Succeeds when isType classifies exp as VbDirective. The result is then just the empty frame.
	if( !(AMHelper.isType(KeywordSymbols.VbDirective,exp,env,globals))) {
    return KStream.theEmptyStream;
} else {
	outalpha=alpha;
   return outalpha;
}
}
}
///<summary>
///Code for a property
///</summary>
///<type>TypeConstructor</type>
[Serializable()]
public class VbDeclarationProperty: Property {
public VbDeclarationProperty(Environment e,Globals g) {
	env = e;
	globals = g;
	type = KeywordSymbols.VbDeclaration;
	env.defineVariable(KeywordSymbols.VbDeclaration,this);
}
public override Flowable  smatch( Sexp exp,  Environment env,  Globals globals) {
 Flowable outalpha=null;
Frame alpha=PairFrame.nil;
	// Succeeds when isType classifies exp as VbDirective, with the empty frame as the only result.
	// Otherwise it returns the empty stream.
	if( !(AMHelper.isType(KeywordSymbols.VbDirective,exp,env,globals))) {
    return KStream.theEmptyStream;
} else {
	outalpha=alpha;
   return outalpha;
}
}
}
}
