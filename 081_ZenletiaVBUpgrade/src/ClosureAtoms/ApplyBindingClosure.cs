/*
 * Two closure atoms implement one-argument patterns for the Kablok evaluator, each picking one of
 * four branches by the integer id given at construction. apply first tries to bind the sole
 * argument under SymbolNames.ValueVariable in a fresh frame. On success it extends the closure's
 * environment with that frame, looks up SymbolNames.MappingFunction there, and applies it to a
 * cached one-element list holding a VbConstantMappings constant. When the argument list does not
 * have exactly one element, the exp parameter decides: the no-match symbol yields the empty
 * stream, any other symbol is returned as is, and anything else raises OutOfTheLanguageException.
 * Both classes share this flow and differ only in the constants they pass.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.ClosureAtoms{[Serializable]public class   ApplyBindingClosure: ClosureAtom
{ 
/// <summary>
/// Succeeds only for a list of exactly one element, so nil fails and so does (a b), whose cdr is
/// not nil. On success the frame itself is returned as the Flowable. On failure it returns the
/// empty stream, which apply compares by reference.
/// </summary>
public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil ) {frame = frame.addBinding(new Binding(SymbolNames.ValueVariable, (Flowable)exp.car));return(frame);} else {return KStream.theEmptyStream;}}
/// <summary>
/// Called only after a successful bind, with the environment that apply extended by the binding
/// frame. The mapping function receives null as its exp argument.
/// </summary>
public Flowable ApplyFirstArguments(Environment env, Globals globals){
// The argument list is built on the first call and kept in a static field of VbConstantMappings.
// Later calls, from any instance, reuse the same Compound instead of allocating a new one.
Flowable mapping = env.lookupVariable(SymbolNames.MappingFunction);if(VbConstantMappings.ReservedCompound024==null){VbConstantMappings.ReservedCompound024=new Compound(VbConstantMappings.NetActiveCaptionTextColor,Compound.nil);}
 return(mapping.apply(VbConstantMappings.ReservedCompound024, null, globals));}
public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil ) {frame = frame.addBinding(new Binding(SymbolNames.ValueVariable, (Flowable)exp.car));return(frame);} else {return KStream.theEmptyStream;}}
public Flowable ApplySecondArguments(Environment env, Globals globals){
Flowable mapping = env.lookupVariable(SymbolNames.MappingFunction);if(VbConstantMappings.ReservedCompound010==null){VbConstantMappings.ReservedCompound010=new Compound(VbConstantMappings.NetScrollBarColor,Compound.nil);}
 return(mapping.apply(VbConstantMappings.ReservedCompound010, null, globals));}
public Flowable BindThirdArgument(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil ) {frame = frame.addBinding(new Binding(SymbolNames.ValueVariable, (Flowable)exp.car));return(frame);} else {return KStream.theEmptyStream;}}
public Flowable ApplyThirdArguments(Environment env, Globals globals){
Flowable mapping = env.lookupVariable(SymbolNames.MappingFunction);if(VbConstantMappings.ReservedCompound011==null){VbConstantMappings.ReservedCompound011=new Compound(VbConstantMappings.NetMenuTextColor,Compound.nil);}
 return(mapping.apply(VbConstantMappings.ReservedCompound011, null, globals));}
public Flowable BindFourthArgument(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil ) {frame = frame.addBinding(new Binding(SymbolNames.ValueVariable, (Flowable)exp.car));return(frame);} else {return KStream.theEmptyStream;}}
public Flowable ApplyFourthArguments(Environment env, Globals globals){
Flowable mapping = env.lookupVariable(SymbolNames.MappingFunction);if(VbConstantMappings.ReservedCompound012==null){VbConstantMappings.ReservedCompound012=new Compound(VbConstantMappings.NetMenuColor,Compound.nil);}
 return(mapping.apply(VbConstantMappings.ReservedCompound012, null, globals));}
  /// <summary>
  /// closureid selects the branch in apply. The globals parameter is accepted but not stored, which
  /// is why getcopy can pass null.
  /// </summary>
  public int closureid = 0; public ApplyBindingClosure(int cid,Environment env, Globals globals ):base(env){
		closureid = cid; }
 /// <summary>
 /// Returns the mapping function's result when the argument matches. Otherwise the fallback after
 /// the switch decides the result from exp.
 /// </summary>
 override public Flowable apply(Compound args, Flowable exp, Globals globals){Flowable retValue = null;
// Ids run opposite to the method names: 3 uses the First pair, 2 the Second, 1 the Third and 0 the
// Fourth.
Flowable flowresult = null;switch( closureid){
// The head of the bind result is cast to Frame and adjoined to the captured env, so the Apply
// method runs where the value binding is visible.
case 3: {flowresult = BindFirstArgument(args, env, globals); if (flowresult != KStream.theEmptyStream){retValue=ApplyFirstArguments(env.adjoin((Frame)(object)flowresult.getHead()), globals); }
break;}
case 2: {flowresult = BindSecondArgument(args, env, globals); if (flowresult != KStream.theEmptyStream){retValue=ApplySecondArguments(env.adjoin((Frame)(object)flowresult.getHead()), globals); }
break;}
case 1: {flowresult = BindThirdArgument(args, env, globals); if (flowresult != KStream.theEmptyStream){retValue=ApplyThirdArguments(env.adjoin((Frame)(object)flowresult.getHead()), globals); }
break;}
case 0: {flowresult = BindFourthArgument(args, env, globals); if (flowresult != KStream.theEmptyStream){retValue=ApplyFourthArguments(env.adjoin((Frame)(object)flowresult.getHead()), globals); }
break;}

}
   // Reached only when binding failed. A successful bind leaves retValue holding the mapping
   // result.
   if (flowresult == KStream.theEmptyStream)  { 
   // For example, apply((x y), NoMatchSymbol) gives the empty stream, and apply((x y), s) for
   // another SymbolAtom s gives s. A non-symbol exp such as a Compound throws.
   if (exp == SymbolNames.NoMatchSymbol){retValue= KStream.theEmptyStream;} 
   else if ((exp as SymbolAtom) != null){ retValue= exp;} 
   else{ throw new OutOfTheLanguageException(exp);} 
   } 
   return retValue;}
/// <summary>
/// A copy keeps the branch id but binds to the supplied environment instead of this one's. Globals
/// is passed as null because the constructor does not use it.
/// </summary>
override public ClosureAtom getcopy(Environment env){
return new ApplyBindingClosure(closureid,env, null);}}
 /// <summary>
 /// Uses the same matching and fallback as ApplyBindingClosure. Only the constant list passed to
 /// the mapping function differs for each branch.
 /// </summary>
 [Serializable]public class   ApplyTrampolineClosure: ClosureAtom
{ 
/// <summary>
/// Follows the same one-element rule: it returns a frame binding ValueVariable to the sole
/// argument, or the empty stream for nil or for longer lists.
/// </summary>
public Flowable CaptureFirstArgument(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil ) {frame = frame.addBinding(new Binding(SymbolNames.ValueVariable, (Flowable)exp.car));return(frame);} else {return KStream.theEmptyStream;}}
/// <summary>
/// Uses its own cached static lists, so none of its branches shares a Compound with
/// ApplyBindingClosure's branches.
/// </summary>
public Flowable ResolveFirstArgument(Environment env, Globals globals){
Flowable mapping = env.lookupVariable(SymbolNames.MappingFunction);if(VbConstantMappings.ReservedCompound013==null){VbConstantMappings.ReservedCompound013=new Compound(VbConstantMappings.NetInfoTextColor,Compound.nil);}
 return(mapping.apply(VbConstantMappings.ReservedCompound013, null, globals));}
public Flowable CaptureSecondArgument(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil ) {frame = frame.addBinding(new Binding(SymbolNames.ValueVariable, (Flowable)exp.car));return(frame);} else {return KStream.theEmptyStream;}}
public Flowable ResolveSecondArgument(Environment env, Globals globals){
Flowable mapping = env.lookupVariable(SymbolNames.MappingFunction);if(VbConstantMappings.ReservedCompound014==null){VbConstantMappings.ReservedCompound014=new Compound(VbConstantMappings.NetInfoColor,Compound.nil);}
 return(mapping.apply(VbConstantMappings.ReservedCompound014, null, globals));}
public Flowable CaptureThirdArgument(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil ) {frame = frame.addBinding(new Binding(SymbolNames.ValueVariable, (Flowable)exp.car));return(frame);} else {return KStream.theEmptyStream;}}
public Flowable ResolveThirdArgument(Environment env, Globals globals){
Flowable mapping = env.lookupVariable(SymbolNames.MappingFunction);if(VbConstantMappings.ReservedCompound016==null){VbConstantMappings.ReservedCompound016=new Compound(VbConstantMappings.NetInactiveCaptionTextColor,Compound.nil);}
 return(mapping.apply(VbConstantMappings.ReservedCompound016, null, globals));}
public Flowable CaptureFourthArgument(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil; if(exp != Compound.nil && exp.cdr == Compound.nil ) {frame = frame.addBinding(new Binding(SymbolNames.ValueVariable, (Flowable)exp.car));return(frame);} else {return KStream.theEmptyStream;}}
public Flowable ResolveFourthArgument(Environment env, Globals globals){
Flowable mapping = env.lookupVariable(SymbolNames.MappingFunction);if(VbConstantMappings.ReservedCompound015==null){VbConstantMappings.ReservedCompound015=new Compound(VbConstantMappings.NetInactiveCaptionColor,Compound.nil);}
 return(mapping.apply(VbConstantMappings.ReservedCompound015, null, globals));}
  public int closureid = 0; public ApplyTrampolineClosure(int cid,Environment env, Globals globals ):base(env){
		closureid = cid; }
 override public Flowable apply(Compound args, Flowable exp, Globals globals){Flowable retValue = null;
Flowable flowresult = null;switch( closureid){
// Id 3 maps to the First pair here too, so the ids count down as the argument order counts up.
case 3: {flowresult = CaptureFirstArgument(args, env, globals); if (flowresult != KStream.theEmptyStream){retValue=ResolveFirstArgument(env.adjoin((Frame)(object)flowresult.getHead()), globals); }
break;}
case 2: {flowresult = CaptureSecondArgument(args, env, globals); if (flowresult != KStream.theEmptyStream){retValue=ResolveSecondArgument(env.adjoin((Frame)(object)flowresult.getHead()), globals); }
break;}
case 1: {flowresult = CaptureThirdArgument(args, env, globals); if (flowresult != KStream.theEmptyStream){retValue=ResolveThirdArgument(env.adjoin((Frame)(object)flowresult.getHead()), globals); }
break;}
case 0: {flowresult = CaptureFourthArgument(args, env, globals); if (flowresult != KStream.theEmptyStream){retValue=ResolveFourthArgument(env.adjoin((Frame)(object)flowresult.getHead()), globals); }
break;}

}
   // A failed capture falls through to the same three-way fallback on exp as in
   // ApplyBindingClosure.
   if (flowresult == KStream.theEmptyStream)  { 
   if (exp == SymbolNames.NoMatchSymbol){retValue= KStream.theEmptyStream;} 
   else if ((exp as SymbolAtom) != null){ retValue= exp;} 
   else{ throw new OutOfTheLanguageException(exp);} 
   } 
   return retValue;}
/// <summary>
/// As in the other class, copying keeps closureid and passes null globals, which the constructor
/// ignores.
/// </summary>
override public ClosureAtom getcopy(Environment env){
return new ApplyTrampolineClosure(closureid,env, null);}}
}
