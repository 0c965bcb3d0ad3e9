/*
 * Defines type constructors that install a fixed set of zero-argument methods into an evaluator
 * environment, and the closure classes those methods run. Each constructor binds itself under its
 * type symbol when built. Its execbody installs one closure per method name, and each closure's
 * closureid picks its behaviour inside apply. Called with the empty argument list, a closure
 * either returns a keyword constant or looks up another variable and applies it; two cases pass
 * along the value bound to FileName, which ArgumentTypeConstructor.match creates. Any other
 * argument list falls through to one shared rule that returns the empty stream, echoes a symbol,
 * or throws.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures
{[Serializable]
public class GlobalLookupClosure:ClosureAtom
{public Flowable InvokeLookup(Environment env,Globals globals)
{return env.lookupVariable(VbSymbolRegistry.VbModeSeqAppArrow).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
}public Flowable GetDefaultValue(Environment env,Globals globals)
{return BasicKeywords.ModeSeqApp;
}public int closureid=0 ;public GlobalLookupClosure(int cid,Environment env,Globals globals):base(env)
{this.closureid=cid;
}public override Flowable apply(Compound args,Flowable exp,Globals globals)
{Flowable _result=null;
// aux records how the argument list was handled: PairFrame.nil when it was empty, the empty stream
// when it was not, and null when closureid matches no case.
Flowable aux=null;
// NilTypeConstructor.execbody creates id 0 for LPrint and id 1 for ResTo, so 0 yields the
// ModeSeqApp keyword and 1 applies whatever is bound to VbModeSeqAppArrow to the empty list.
switch(this.closureid)
{case 1:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{aux=PairFrame.nil;
// The nil test is reference equality against the shared Compound.nil, and the helper runs on the
// environment extended through adjoin with the frame held at PairFrame.nil's head.
_result=InvokeLookup(env.adjoin((Frame)aux.getHead()),globals);
}
else
{aux=KStream.theEmptyStream;
}
break ;
case 0:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{aux=PairFrame.nil;
_result=GetDefaultValue(env.adjoin((Frame)aux.getHead()),globals);
}
else
{aux=KStream.theEmptyStream;
}
break ;
}
// Fallback for a non-empty argument list: CallXOperator gives the empty stream, any other symbol
// is returned unchanged, and every other exp, null included since it is not a SymbolAtom, raises
// OutOfTheLanguageException.
if(aux==KStream.theEmptyStream)
{if(exp==VbSymbolRegistry.CallXOperator)
{_result=KStream.theEmptyStream;
}
else
{if(exp is SymbolAtom)
{_result=exp;
}
else
{throw new OutOfTheLanguageException(exp);
}
}
}
// Null when closureid matched no case, because neither the switch nor the fallback assigned
// _result.
return _result;
}
/// <summary>
/// The copy keeps closureid and takes the new environment; passing null globals loses nothing,
/// since the constructor hands only env to the base.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{return new GlobalLookupClosure(this.closureid,env,null);
}
}
/// <summary>
/// Type constructor whose match accepts only the empty list and whose LPrint and ResTo methods are
/// GlobalLookupClosure instances.
/// </summary>
[Serializable]
public class NilTypeConstructor:TypeConstructor
{public static Flowable DefineIn(SymbolAtom functor,Environment env,Globals globals)
{return env.defineVariable(functor,(Flowable)(new NilTypeConstructor(env, globals)));
}public override void execbody(Environment env,Globals globals)
{if(!env.IsInitialized())
{env.defineMethod(VbSymbolRegistry.LPrint,(Flowable)(new GlobalLookupClosure(0, env, globals)));
// The IsInitialized guard means a second execbody run on an environment already set up installs no
// further closures.
env.defineMethod(VbSymbolRegistry.ResTo,(Flowable)(new GlobalLookupClosure(1, env, globals)));
}
}public override Flowable match(Compound exp,Environment env,Globals globals)
{Frame results=PairFrame.nil;
// An empty list matches with a binding-less frame; anything else returns the empty stream, the
// same value apply uses to mark a rejected argument list.
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{return results;
}
else
{return KStream.theEmptyStream;
}
}
/// <summary>
/// The base receives VbModeSeqApp as this constructor's name, while type is set separately to
/// RescueVbFileMode.
/// </summary>
public NilTypeConstructor(Environment e,Globals g):base(VbSymbolRegistry.VbModeSeqApp)
{env=e;
globals=g;
this.type=VbSymbolRegistry.RescueVbFileMode;
// NilTypeConstructor, ElementTypeConstructor and LookupTypeConstructor all define this same
// RescueVbFileMode symbol, so building more than one of them on one environment defines it more
// than once.
e.defineVariable(VbSymbolRegistry.RescueVbFileMode,(Flowable)this);
}
}
/// <summary>
/// Same dispatch as GlobalLookupClosure: id 0 returns the ModeSeqOut keyword and id 1 applies the
/// VbModeSeqOutArrow binding to the empty list.
/// </summary>
[Serializable]
public class ElementClosure:ClosureAtom
{public Flowable InvokeLookup(Environment env,Globals globals)
{return env.lookupVariable(VbSymbolRegistry.VbModeSeqOutArrow).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
}public Flowable GetDefaultValue(Environment env,Globals globals)
{return BasicKeywords.ModeSeqOut;
}public int closureid=0 ;public ElementClosure(int cid,Environment env,Globals globals):base(env)
{this.closureid=cid;
}public override Flowable apply(Compound args,Flowable exp,Globals globals)
{Flowable _result=null;
Flowable aux=null;
switch(this.closureid)
{case 1:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{aux=PairFrame.nil;
_result=InvokeLookup(env.adjoin((Frame)aux.getHead()),globals);
}
else
{aux=KStream.theEmptyStream;
}
break ;
case 0:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{aux=PairFrame.nil;
_result=GetDefaultValue(env.adjoin((Frame)aux.getHead()),globals);
}
else
{aux=KStream.theEmptyStream;
}
break ;
}
// Same fallback as in GlobalLookupClosure: only a non-empty argument list reaches it.
if(aux==KStream.theEmptyStream)
{if(exp==VbSymbolRegistry.CallXOperator)
{_result=KStream.theEmptyStream;
}
else
{if(exp is SymbolAtom)
{_result=exp;
}
else
{throw new OutOfTheLanguageException(exp);
}
}
}
return _result;
}
public override ClosureAtom getcopy(Environment env)
{return new ElementClosure(this.closureid,env,null);
}
}
/// <summary>
/// Empty-list-only constructor named VbModeSeqOut that installs ElementClosure ids 0 and 1.
/// </summary>
[Serializable]
public class ElementTypeConstructor:TypeConstructor
{public static Flowable DefineIn(SymbolAtom functor,Environment env,Globals globals)
{return env.defineVariable(functor,(Flowable)(new ElementTypeConstructor(env, globals)));
}public override void execbody(Environment env,Globals globals)
{if(!env.IsInitialized())
{env.defineMethod(VbSymbolRegistry.LPrint,(Flowable)(new ElementClosure(0, env, globals)));
env.defineMethod(VbSymbolRegistry.ResTo,(Flowable)(new ElementClosure(1, env, globals)));
}
}public override Flowable match(Compound exp,Environment env,Globals globals)
{Frame results=PairFrame.nil;
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{return results;
}
else
{return KStream.theEmptyStream;
}
}
public ElementTypeConstructor(Environment e,Globals g):base(VbSymbolRegistry.VbModeSeqOut)
{env=e;
globals=g;
this.type=VbSymbolRegistry.RescueVbFileMode;
// Binds the same RescueVbFileMode symbol as NilTypeConstructor does.
e.defineVariable(VbSymbolRegistry.RescueVbFileMode,(Flowable)this);
}
}
/// <summary>
/// Same dispatch again: id 0 returns the ModeSeqIn keyword and id 1 applies the VbModeSeqInArrow
/// binding to the empty list.
/// </summary>
[Serializable]
public class LookupClosure:ClosureAtom
{public Flowable InvokeLookup(Environment env,Globals globals)
{return env.lookupVariable(VbSymbolRegistry.VbModeSeqInArrow).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
}public Flowable GetDefaultValue(Environment env,Globals globals)
{return BasicKeywords.ModeSeqIn;
}public int closureid=0 ;public LookupClosure(int cid,Environment env,Globals globals):base(env)
{this.closureid=cid;
}public override Flowable apply(Compound args,Flowable exp,Globals globals)
{Flowable _result=null;
Flowable aux=null;
switch(this.closureid)
{case 1:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{aux=PairFrame.nil;
_result=InvokeLookup(env.adjoin((Frame)aux.getHead()),globals);
}
else
{aux=KStream.theEmptyStream;
}
break ;
case 0:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{aux=PairFrame.nil;
_result=GetDefaultValue(env.adjoin((Frame)aux.getHead()),globals);
}
else
{aux=KStream.theEmptyStream;
}
break ;
}
if(aux==KStream.theEmptyStream)
{if(exp==VbSymbolRegistry.CallXOperator)
{_result=KStream.theEmptyStream;
}
else
{if(exp is SymbolAtom)
{_result=exp;
}
else
{throw new OutOfTheLanguageException(exp);
}
}
}
return _result;
}
public override ClosureAtom getcopy(Environment env)
{return new LookupClosure(this.closureid,env,null);
}
}
/// <summary>
/// Empty-list-only constructor named VbModeSeqIn that installs LookupClosure ids 0 and 1.
/// </summary>
[Serializable]
public class LookupTypeConstructor:TypeConstructor
{public static Flowable DefineIn(SymbolAtom functor,Environment env,Globals globals)
{return env.defineVariable(functor,(Flowable)(new LookupTypeConstructor(env, globals)));
}public override void execbody(Environment env,Globals globals)
{if(!env.IsInitialized())
{env.defineMethod(VbSymbolRegistry.LPrint,(Flowable)(new LookupClosure(0, env, globals)));
env.defineMethod(VbSymbolRegistry.ResTo,(Flowable)(new LookupClosure(1, env, globals)));
}
}public override Flowable match(Compound exp,Environment env,Globals globals)
{Frame results=PairFrame.nil;
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{return results;
}
else
{return KStream.theEmptyStream;
}
}
public LookupTypeConstructor(Environment e,Globals g):base(VbSymbolRegistry.VbModeSeqIn)
{env=e;
globals=g;
this.type=VbSymbolRegistry.RescueVbFileMode;
e.defineVariable(VbSymbolRegistry.RescueVbFileMode,(Flowable)this);
}
}
/// <summary>
/// Three ids, set by ArgumentTypeConstructor.execbody: 0 for ExpressionType applies the DoubleType
/// binding to the empty list, 1 for LPrint returns the FileLen keyword, and 2 for ResTo applies
/// VbFileLenArrow to a list built by crossCons from the FileName value and Compound.nil.
/// </summary>
[Serializable]
public class CrossProductClosure:ClosureAtom
{public Flowable InvokeCrossLookup(Environment env,Globals globals)
{return env.lookupVariable(VbSymbolRegistry.VbFileLenArrow).apply(env.lookupVariable(VbSymbolRegistry.FileName).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
}public Flowable GetDefaultValue(Environment env,Globals globals)
{return BasicKeywords.FileLen;
}public Flowable InvokeLookup(Environment env,Globals globals)
{return env.lookupVariable(VbSymbolRegistry.DoubleType).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
}public int closureid=0 ;public CrossProductClosure(int cid,Environment env,Globals globals):base(env)
{this.closureid=cid;
}public override Flowable apply(Compound args,Flowable exp,Globals globals)
{Flowable _result=null;
Flowable aux=null;
switch(this.closureid)
{case 2:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{aux=PairFrame.nil;
// InvokeCrossLookup reads FileName through the adjoined environment, so a FileName binding must be
// reachable there; ArgumentTypeConstructor.match is where one is created.
_result=InvokeCrossLookup(env.adjoin((Frame)aux.getHead()),globals);
}
else
{aux=KStream.theEmptyStream;
}
break ;
case 1:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{aux=PairFrame.nil;
_result=GetDefaultValue(env.adjoin((Frame)aux.getHead()),globals);
}
else
{aux=KStream.theEmptyStream;
}
break ;
case 0:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{aux=PairFrame.nil;
_result=InvokeLookup(env.adjoin((Frame)aux.getHead()),globals);
}
else
{aux=KStream.theEmptyStream;
}
break ;
}
// Shared fallback, reached for any non-empty argument list whichever of the three ids is set.
if(aux==KStream.theEmptyStream)
{if(exp==VbSymbolRegistry.CallXOperator)
{_result=KStream.theEmptyStream;
}
else
{if(exp is SymbolAtom)
{_result=exp;
}
else
{throw new OutOfTheLanguageException(exp);
}
}
}
return _result;
}
public override ClosureAtom getcopy(Environment env)
{return new CrossProductClosure(this.closureid,env,null);
}
}
/// <summary>
/// Unlike the three file-mode constructors, this one's match requires exactly one argument and
/// installs three methods.
/// </summary>
[Serializable]
public class ArgumentTypeConstructor:TypeConstructor
{public static Flowable DefineIn(SymbolAtom functor,Environment env,Globals globals)
{return env.defineVariable(functor,(Flowable)(new ArgumentTypeConstructor(env, globals)));
}public override void execbody(Environment env,Globals globals)
{if(!env.IsInitialized())
{env.defineMethod(VbSymbolRegistry.ExpressionType,(Flowable)(new CrossProductClosure(0, env, globals)));
env.defineMethod(VbSymbolRegistry.LPrint,(Flowable)(new CrossProductClosure(1, env, globals)));
env.defineMethod(VbSymbolRegistry.ResTo,(Flowable)(new CrossProductClosure(2, env, globals)));
}
}public override Flowable match(Compound exp,Environment env,Globals globals)
{Frame results=PairFrame.nil;
// True only for a one-element list, non-empty with cdr equal to Compound.nil: (x) binds FileName
// to x, while () or (x y) gives the empty stream.
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{results=results.addBinding(new Binding(VbSymbolRegistry.FileName, (Flowable)exp.car));
return results;
}
else
{return KStream.theEmptyStream;
}
}
/// <summary>
/// Named VbFileLen with type RescueVbExpression, so it defines a different type symbol from the
/// file-mode constructors.
/// </summary>
public ArgumentTypeConstructor(Environment e,Globals g):base(VbSymbolRegistry.VbFileLen)
{env=e;
globals=g;
this.type=VbSymbolRegistry.RescueVbExpression;
e.defineVariable(VbSymbolRegistry.RescueVbExpression,(Flowable)this);
}
}
/// <summary>
/// Same three-id layout as CrossProductClosure, over Exist instead: 0 applies the BooleanType
/// binding, 1 returns the Exist keyword, and 2 applies VbExistArrow to the crossCons list holding
/// the FileName value.
/// </summary>
[Serializable]
public class SequenceClosure:ClosureAtom
{public Flowable InvokeSecondaryLookup(Environment env,Globals globals)
{return env.lookupVariable(VbSymbolRegistry.VbExistArrow).apply(env.lookupVariable(VbSymbolRegistry.FileName).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
}public Flowable ReturnConstant(Environment env,Globals globals)
{return BasicKeywords.Exist;
}public Flowable InvokeBaseLookup(Environment env,Globals globals)
{return env.lookupVariable(VbSymbolRegistry.BooleanType).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
}public int closureid=0 ;public SequenceClosure(int cid,Environment env,Globals globals):base(env)
{this.closureid=cid;
}public override Flowable apply(Compound args,Flowable exp,Globals globals)
{Flowable _result=null;
Flowable aux=null;
switch(this.closureid)
{case 2:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{aux=PairFrame.nil;
// Like InvokeCrossLookup, this reads FileName from the adjoined environment and fails the lookup
// path if no such binding is reachable.
_result=InvokeSecondaryLookup(env.adjoin((Frame)aux.getHead()),globals);
}
else
{aux=KStream.theEmptyStream;
}
break ;
case 1:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{aux=PairFrame.nil;
_result=ReturnConstant(env.adjoin((Frame)aux.getHead()),globals);
}
else
{aux=KStream.theEmptyStream;
}
break ;
case 0:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{aux=PairFrame.nil;
_result=InvokeBaseLookup(env.adjoin((Frame)aux.getHead()),globals);
}
else
{aux=KStream.theEmptyStream;
}
break ;
}
// Same fallback as the other closures: CallXOperator gives the empty stream, other symbols echo
// back, anything else throws.
if(aux==KStream.theEmptyStream)
{if(exp==VbSymbolRegistry.CallXOperator)
{_result=KStream.theEmptyStream;
}
else
{if(exp is SymbolAtom)
{_result=exp;
}
else
{throw new OutOfTheLanguageException(exp);
}
}
}
return _result;
}
/// <summary>
/// Copies keep closureid, so a copied closure dispatches to the same case on its new environment.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{return new SequenceClosure(this.closureid,env,null);
}
}
}
