using System; 
#pragma warning disable 109
namespace Zenletia.VBUpgrade.Maps {
using VBUpgrade = Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
/// <summary>
/// Rule bound to one argument, E. Calling it with zero arguments or with more than one throws.
/// Otherwise it returns what the field-options function gives for the MultilineName segment, called
/// on a one-element list holding E.
/// </summary>
[Serializable]
public class RichTextLib_RichTextBox_MultiLine: ClosureAtom {
/// <summary>
/// env is the captured environment that every call extends with its argument frame. It must hold
/// every name that apply looks up, except E.
/// </summary>
public RichTextLib_RichTextBox_MultiLine(Environment env): base(env){}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment closureEnv = null;
// closureEnv is still null here. MakeArgumentFrame never reads its env parameter, so calling it
// before the environment exists does no harm.
Flowable argumentFrame = MakeArgumentFrame(args, closureEnv, globals);
// This is a reference comparison. Only the shared empty-stream instance counts as a wrong argument
// count.
if (argumentFrame == KStream.theEmptyStream)
 throw new Exception("Map out the language");
 // E is bound in the new frame. Lookups below find E there and find every other name through env.
 closureEnv = env.adjoin((Frame) argumentFrame.getHead());
// The calls run from the inside out. BooleanMarker is called with no arguments. Its result and
// MultilineName form the two-element list passed to the segment function. StandardFieldOptions
// takes the segment result and returns a function, which is then called with (E). Each call passes
// null as the expression.
return closureEnv.lookupVariable(SymbolCatalog.StandardFieldOptions).apply(closureEnv.lookupVariable(SymbolCatalog.SegmentSymbol).apply(((Sexp) RichTextMappings.MultilineName).crossCons(closureEnv.lookupVariable(SymbolCatalog.BooleanMarker).apply(((Compound) Compound.nil), ((Flowable) null), globals).crossCons(((Flowable) Compound.nil))), ((Flowable) null), globals).crossAppend(((Flowable) Compound.nil)), ((Flowable) null), globals).apply(closureEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(((Flowable) Compound.nil)), ((Flowable) null), globals);
}
public Flowable MakeArgumentFrame(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
// Exactly one argument is accepted: a non-empty list whose tail is nil. (x) binds E to x; both ()
// and (x y) give the empty stream.
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
frame = frame.addBinding(new Binding(SymbolCatalog.ESymbol, ((Flowable) exp.car)));

return frame;
} else {
return (Flowable) KStream.theEmptyStream;
}
} };
/// <summary>
/// This rule has the same one-argument contract as RichTextLib_RichTextBox_MultiLine. Its result
/// comes from the was-not-upgraded logger, which takes the segment for the OLEDrag name list and
/// returns a function called with (E).
/// </summary>
[Serializable]
public class RichTextLib_RichTextBox_OLEDrag: ClosureAtom {
public RichTextLib_RichTextBox_OLEDrag(Environment env): base(env){}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment closureEnv = null;
Flowable argumentFrame = MakeArgumentFrame(args, closureEnv, globals);
if (argumentFrame == KStream.theEmptyStream)
 throw new Exception("Map out the language");
 closureEnv = env.adjoin((Frame) argumentFrame.getHead());
// The one-element name list is built on the first call and kept in
// RichTextMappings.CompoundMap065. Later calls reuse that same list. The write-back stores the
// value just read, so it only changes the slot on the first call.
Flowable logFunc = closureEnv.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);Flowable segmentFunc = closureEnv.lookupVariable(SymbolCatalog.SegmentSymbol);Compound nameList = RichTextMappings.CompoundMap065;if (nameList == null) nameList = new Compound(RichTextMappings.OleDragName, Compound.nil);RichTextMappings.CompoundMap065 = nameList;
return logFunc.apply(segmentFunc.apply(nameList, ((Flowable) null), globals).crossAppend(((Flowable) Compound.nil)), ((Flowable) null), globals).apply(closureEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(((Flowable) Compound.nil)), ((Flowable) null), globals);
}
public Flowable MakeArgumentFrame(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
frame = frame.addBinding(new Binding(SymbolCatalog.ESymbol, ((Flowable) exp.car)));

return frame;
} else {
return (Flowable) KStream.theEmptyStream;
}
} };
/// <summary>
/// This rule works like RichTextLib_RichTextBox_OLEDrag, with its name list cached in
/// CompoundMap064.
/// </summary>
[Serializable]
public class RichTextLib_RichTextBox_OLEDragMode: ClosureAtom {
public RichTextLib_RichTextBox_OLEDragMode(Environment env): base(env){}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment closureEnv = null;
Flowable argumentFrame = MakeArgumentFrame(args, closureEnv, globals);
if (argumentFrame == KStream.theEmptyStream)
 throw new Exception("Map out the language");
 closureEnv = env.adjoin((Frame) argumentFrame.getHead());
Flowable logFunc = closureEnv.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);Flowable segmentFunc = closureEnv.lookupVariable(SymbolCatalog.SegmentSymbol);Compound nameList = RichTextMappings.CompoundMap064;if (nameList == null) nameList = new Compound(RichTextMappings.OleDragModeName, Compound.nil);RichTextMappings.CompoundMap064 = nameList;
return logFunc.apply(segmentFunc.apply(nameList, ((Flowable) null), globals).crossAppend(((Flowable) Compound.nil)), ((Flowable) null), globals).apply(closureEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(((Flowable) Compound.nil)), ((Flowable) null), globals);
}
public  Flowable MakeArgumentFrame(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
frame = frame.addBinding(new Binding(SymbolCatalog.ESymbol, ((Flowable) exp.car)));

return frame;
} else {
return (Flowable) KStream.theEmptyStream;
}
} };
/// <summary>
/// Constant rules call the const-not-upgraded logger instead of the member one. Otherwise this
/// works like RichTextLib_RichTextBox_OLEDrag, with its list cached in CompoundMap063.
/// </summary>
[Serializable]
public class RichTextLib_OLEDragConstants_rtfOLEDragAutomatic: ClosureAtom {
public RichTextLib_OLEDragConstants_rtfOLEDragAutomatic(Environment env): base(env){}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment closureEnv = null;
Flowable argumentFrame = MakeArgumentFrame(args, closureEnv, globals);
if (argumentFrame == KStream.theEmptyStream)
 throw new Exception("Map out the language");
 closureEnv = env.adjoin((Frame) argumentFrame.getHead());
Flowable logFunc = closureEnv.lookupVariable(SymbolCatalog.LogConstNotUpgradedFunc);Flowable segmentFunc = closureEnv.lookupVariable(SymbolCatalog.SegmentSymbol);Compound nameList = RichTextMappings.CompoundMap063;if (nameList == null) nameList = new Compound(RichTextMappings.RtfOleDragAutomaticName, Compound.nil);RichTextMappings.CompoundMap063 = nameList;
return logFunc.apply(segmentFunc.apply(nameList, ((Flowable) null), globals).crossAppend(((Flowable) Compound.nil)), ((Flowable) null), globals).apply(closureEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(((Flowable) Compound.nil)), ((Flowable) null), globals);
}
public Flowable MakeArgumentFrame(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
frame = frame.addBinding(new Binding(SymbolCatalog.ESymbol, ((Flowable) exp.car)));

return frame;
} else {
return (Flowable) KStream.theEmptyStream;
}
} };
/// <summary>
/// This constant rule works like rtfOLEDragAutomatic, with its list cached in CompoundMap062.
/// </summary>
[Serializable]
public class RichTextLib_OLEDragConstants_rtfOLEDragManual: ClosureAtom {
public RichTextLib_OLEDragConstants_rtfOLEDragManual(Environment env): base(env){}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment closureEnv = null;
Flowable argumentFrame = MakeArgumentFrame(args, closureEnv, globals);
if (argumentFrame == KStream.theEmptyStream)
 throw new Exception("Map out the language");
 closureEnv = env.adjoin((Frame) argumentFrame.getHead());
Flowable logFunc = closureEnv.lookupVariable(SymbolCatalog.LogConstNotUpgradedFunc);Flowable segmentFunc = closureEnv.lookupVariable(SymbolCatalog.SegmentSymbol);Compound nameList = RichTextMappings.CompoundMap062;if (nameList == null) nameList = new Compound(RichTextMappings.RtfOleDragManualName, Compound.nil);RichTextMappings.CompoundMap062 = nameList;
return logFunc.apply(segmentFunc.apply(nameList, ((Flowable) null), globals).crossAppend(((Flowable) Compound.nil)), ((Flowable) null), globals).apply(closureEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(((Flowable) Compound.nil)), ((Flowable) null), globals);
}
public Flowable MakeArgumentFrame(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
frame = frame.addBinding(new Binding(SymbolCatalog.ESymbol, ((Flowable) exp.car)));

return frame;
} else {
return (Flowable) KStream.theEmptyStream;
}
} };
/// <summary>
/// This member rule works like OLEDrag, with its list cached in CompoundMap061.
/// </summary>
[Serializable]
public class RichTextLib_RichTextBox_OLEDropMode: ClosureAtom {
public RichTextLib_RichTextBox_OLEDropMode(Environment env): base(env){}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment closureEnv = null;
Flowable argumentFrame = MakeArgumentFrame(args, closureEnv, globals);
if (argumentFrame == KStream.theEmptyStream)
 throw new Exception("Map out the language");
 closureEnv = env.adjoin((Frame) argumentFrame.getHead());
Flowable logFunc = closureEnv.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);Flowable segmentFunc = closureEnv.lookupVariable(SymbolCatalog.SegmentSymbol);Compound nameList = RichTextMappings.CompoundMap061;if (nameList == null) nameList = new Compound(RichTextMappings.OleDropModeName, Compound.nil);RichTextMappings.CompoundMap061 = nameList;
return logFunc.apply(segmentFunc.apply(nameList, ((Flowable) null), globals).crossAppend(((Flowable) Compound.nil)), ((Flowable) null), globals).apply(closureEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(((Flowable) Compound.nil)), ((Flowable) null), globals);
}
public  Flowable MakeArgumentFrame(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
frame = frame.addBinding(new Binding(SymbolCatalog.ESymbol, ((Flowable) exp.car)));

return frame;
} else {
return (Flowable) KStream.theEmptyStream;
}
} };
/// <summary>
/// This constant rule works like rtfOLEDragAutomatic, with its list cached in CompoundMap060.
/// </summary>
[Serializable]
public class RichTextLib_OLEDropConstants_rtfOLEDropAutomatic: ClosureAtom {
public RichTextLib_OLEDropConstants_rtfOLEDropAutomatic(Environment env): base(env){}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment closureEnv = null;
Flowable argumentFrame = MakeArgumentFrame(args, closureEnv, globals);
if (argumentFrame == KStream.theEmptyStream)
 throw new Exception("Map out the language");
 closureEnv = env.adjoin((Frame) argumentFrame.getHead());
Flowable logFunc = closureEnv.lookupVariable(SymbolCatalog.LogConstNotUpgradedFunc);Flowable segmentFunc = closureEnv.lookupVariable(SymbolCatalog.SegmentSymbol);Compound nameList = RichTextMappings.CompoundMap060;if (nameList == null) nameList = new Compound(RichTextMappings.RtfOleDropAutomaticName, Compound.nil);RichTextMappings.CompoundMap060 = nameList;
return logFunc.apply(segmentFunc.apply(nameList, ((Flowable) null), globals).crossAppend(((Flowable) Compound.nil)), ((Flowable) null), globals).apply(closureEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(((Flowable) Compound.nil)), ((Flowable) null), globals);
}
public Flowable MakeArgumentFrame(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
frame = frame.addBinding(new Binding(SymbolCatalog.ESymbol, ((Flowable) exp.car)));

return frame;
} else {
return (Flowable) KStream.theEmptyStream;
}
} };
/// <summary>
/// This constant rule works like rtfOLEDragAutomatic, with its list cached in CompoundMap059.
/// </summary>
[Serializable]
public class RichTextLib_OLEDropConstants_rtfOLEDropManual: ClosureAtom {
public RichTextLib_OLEDropConstants_rtfOLEDropManual(Environment env): base(env){}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment closureEnv = null;
Flowable argumentFrame = MakeArgumentFrame(args, closureEnv, globals);
if (argumentFrame == KStream.theEmptyStream)
 throw new Exception("Map out the language");
 closureEnv = env.adjoin((Frame) argumentFrame.getHead());
Flowable logFunc = closureEnv.lookupVariable(SymbolCatalog.LogConstNotUpgradedFunc);Flowable segmentFunc = closureEnv.lookupVariable(SymbolCatalog.SegmentSymbol);Compound nameList = RichTextMappings.CompoundMap059;if (nameList == null) nameList = new Compound(RichTextMappings.RtfOleDropManualName, Compound.nil);RichTextMappings.CompoundMap059 = nameList;
return logFunc.apply(segmentFunc.apply(nameList, ((Flowable) null), globals).crossAppend(((Flowable) Compound.nil)), ((Flowable) null), globals).apply(closureEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(((Flowable) Compound.nil)), ((Flowable) null), globals);
}
public  Flowable MakeArgumentFrame(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
frame = frame.addBinding(new Binding(SymbolCatalog.ESymbol, ((Flowable) exp.car)));

return frame;
} else {
return (Flowable) KStream.theEmptyStream;
}
} };
}
#pragma warning restore 109
