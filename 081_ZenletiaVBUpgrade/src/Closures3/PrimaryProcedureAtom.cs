/*
 * Builds a type constructor for SymbolCatalog.CelemDesc and four families of zero-argument
 * closures. Each closure forwards a call to a procedure looked up by name, passing it the value
 * bound to PThis. CompoundTypeConstructor defines GetName, GetVbTypeInfo, IsVariantFromAx and
 * IsOleColorFromAx as PrimaryProcedureAtom ids 0 to 3. Each atom class picks one of its four
 * Invoke methods by closureid. apply checks that no arguments were passed, adjoins a frame to the
 * closure's env and calls the chosen method. If arguments were passed, apply falls back on exp:
 * the empty stream, the symbol itself, or an OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.Closures3
{

[Serializable]
public class CompoundTypeConstructor : TypeConstructor
{
   public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallCompound(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.defineVariable(functor, new CompoundTypeConstructor(env, globals));}    
    /// <summary>
    /// Method ids map in order: GetName to 0, GetVbTypeInfo to 1, IsVariantFromAx to 2,
    /// IsOleColorFromAx to 3. PrimaryProcedureAtom's switch must keep the same numbering, or a name
    /// would reach the wrong CelemDesc procedure. When env.IsInitialized() is true, none of the
    /// four are defined.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!env.IsInitialized())
        {
env.defineMethod(SymbolCatalog.GetName, new PrimaryProcedureAtom(0, env, globals));
env.defineMethod(SymbolCatalog.GetVbTypeInfo, new PrimaryProcedureAtom(1, env, globals));
env.defineMethod(SymbolCatalog.IsVariantFromAx, new PrimaryProcedureAtom(2, env, globals));
env.defineMethod(SymbolCatalog.IsOleColorFromAx, new PrimaryProcedureAtom(3, env, globals));
}
    }

     /// <summary>
     /// Matching accepts exactly one element. A list holding x yields a frame binding PThis to x,
     /// which is the value the Invoke methods later look up. nil, or a list of two or more
     /// elements, yields the empty stream.
     /// </summary>
     public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ((exp==Compound.nil||exp.cdr!=Compound.nil))
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   else
return frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, exp.car));
    }


    /// <summary>
    /// The base receives the cast symbol CastToCelemDesc, while type and the self-registration use
    /// CelemDesc. Because the instance is defined in e here, building it has a side effect even
    /// without InstallCompound.
    /// </summary>
    public CompoundTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.CastToCelemDesc)
{
env = e;
globals = g;
type = SymbolCatalog.CelemDesc;
e.defineVariable(SymbolCatalog.CelemDesc, this);
}
}

[Serializable]
public class PrimaryProcedureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Selects which of InvokePrimaryOp0 to InvokePrimaryOp3 apply runs. Valid values are 0 to 3.
    /// It is set once in the constructor and carried over by getcopy.
    /// </summary>
    public int closureid =  0;
        public PrimaryProcedureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
closureid = cid;
}

        /// <summary>
        /// Accepts only an empty argument list. In that case it adjoins the head of PairFrame.nil
        /// to the closure's own env, which is the inherited member rather than a parameter. The
        /// resulting environment goes to the Invoke method chosen by closureid, and that method's
        /// result is returned. Any argument makes new_frame the empty stream, and the check after
        /// the switch then decides the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_frame = null;
switch (closureid)
{
case 0:
// Example: a call with args equal to Compound.nil on an atom with closureid 0 ends up applying the
// procedure found under CelemDescGetName. A call with one argument skips the Invoke method
// entirely.
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokePrimaryOp0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
case 1:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokePrimaryOp1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
case 2:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokePrimaryOp2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
case 3:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokePrimaryOp3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
}
// This branch is reached only when arguments were supplied. If exp is CallXOperator, the result is
// the empty stream. If exp is any other SymbolAtom, it is returned unchanged, so that symbol
// stands as the value. Anything else raises OutOfTheLanguageException carrying exp.
if (new_frame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if ((exp==SymbolCatalog.CallXOperator))
                {
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
            else
if (exp is SymbolAtom) 
            {
                result = exp;
}
            else
 throw new OutOfTheLanguageException(exp);
}
// A closureid outside 0 to 3 matches no case. new_frame then stays null, the fallback check fails,
// and null is returned.
return result;
}
 
        /// <summary>
        /// The copy keeps closureid and takes the given env. The constructor never reads its
        /// globals parameter, so passing null loses nothing here.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return (new PrimaryProcedureAtom(closureid, env, null));
}

    /// <summary>
    /// env here is the adjoined environment from apply. This code binds no argument into it, so
    /// PThis and CelemDescGetName must already be reachable through the closure's env. PThis is
    /// wrapped by crossCons with Compound.nil to form the argument list. It is then applied with a
    /// null exp, and that procedure's result is passed straight back.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokePrimaryOp0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.CelemDescGetName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokePrimaryOp1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.CelemDescGetVbTypeInfo).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}

    /// <summary>
    /// Same pattern as InvokePrimaryOp0. Only the procedure name differs: CelemDescIsVariantFromAx,
    /// reached through closureid 2.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokePrimaryOp2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.CelemDescIsVariantFromAx).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokePrimaryOp3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Reached through closureid 3, the id that CompoundTypeConstructor gives IsOleColorFromAx.
return env.lookupVariable(SymbolCatalog.CelemDescIsOleColorFromAx).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}
}

/// <summary>
/// Same dispatch and fallback as PrimaryProcedureAtom. Its four ids forward to the VbTypeInfo
/// procedures for events, dispatch, type library and alias type, in that order.
/// </summary>
[Serializable]
public class SecondaryProcedureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    public int closureid =  0;
        public SecondaryProcedureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
closureid = cid;
}

        /// <summary>
        /// Only an empty argument list reaches an Invoke method. With arguments, the fallback after
        /// the switch applies. An id outside 0 to 3 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_frame = null;
switch (closureid)
{
case 0:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokeSecondaryOp0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
case 1:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokeSecondaryOp1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
case 2:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokeSecondaryOp2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
case 3:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokeSecondaryOp3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
}
// CallXOperator gives the empty stream, another SymbolAtom is returned as is, and any other exp
// throws.
if (new_frame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if ((exp==SymbolCatalog.CallXOperator))
                {
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
            else
if (exp is SymbolAtom) 
            {
                result = exp;
}
            else
 throw new OutOfTheLanguageException(exp);
}
return result;
}
 
        /// <summary>
        /// Carries closureid into an instance bound to the new env.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return (new SecondaryProcedureAtom(closureid, env, null));
}

    /// <summary>
    /// Looks up PThis and VbTypeInfoGetEvents in the adjoined environment and applies the procedure
    /// to a one-element list built from PThis.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSecondaryOp0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.VbTypeInfoGetEvents).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSecondaryOp1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.VbTypeInfoGetDispatch).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSecondaryOp2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// closureid 2 forwards to VbTypeInfoGetTypeLib in the same way.
return env.lookupVariable(SymbolCatalog.VbTypeInfoGetTypeLib).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSecondaryOp3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.VbTypeInfoGetAliasType).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}
}

/// <summary>
/// A third family with the same structure. Ids 0 to 3 forward to VbTypeInfoIsAxControl, GetExtends,
/// GetVars and GetMethods.
/// </summary>
[Serializable]
public class TertiaryProcedureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    public int closureid =  0;
        public TertiaryProcedureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
closureid = cid;
}

        /// <summary>
        /// As in the other atom classes, the switch runs only for closureid 0 to 3, and only an
        /// empty argument list reaches the Invoke method.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_frame = null;
switch (closureid)
{
case 0:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokeTertiaryOp0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
case 1:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokeTertiaryOp1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
case 2:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokeTertiaryOp2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
case 3:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokeTertiaryOp3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
}
// Arguments were supplied. CallXOperator yields the empty stream, a SymbolAtom is returned itself,
// and anything else throws OutOfTheLanguageException.
if (new_frame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if ((exp==SymbolCatalog.CallXOperator))
                {
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
            else
if (exp is SymbolAtom) 
            {
                result = exp;
}
            else
 throw new OutOfTheLanguageException(exp);
}
return result;
}
 
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return (new TertiaryProcedureAtom(closureid, env, null));
}

    /// <summary>
    /// PThis must already be visible in env, because the adjoined frame binds no arguments. It
    /// becomes the single argument to VbTypeInfoIsAxControl.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTertiaryOp0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.VbTypeInfoIsAxControl).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTertiaryOp1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.VbTypeInfoGetExtends).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTertiaryOp2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// closureid 2 forwards to VbTypeInfoGetVars.
return env.lookupVariable(SymbolCatalog.VbTypeInfoGetVars).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTertiaryOp3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.VbTypeInfoGetMethods).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}
}

/// <summary>
/// A fourth family with the same dispatch. Ids 0 to 3 forward to VbTypeInfoKgetManagedName,
/// KgetAlias, KgetRename and IsGlobal.
/// </summary>
[Serializable]
public class QuaternaryProcedureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    public int closureid =  0;
        public QuaternaryProcedureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
closureid = cid;
}

        /// <summary>
        /// With args equal to Compound.nil, the chosen Invoke result is returned. With arguments,
        /// the result depends on exp. An unknown closureid yields null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_frame = null;
switch (closureid)
{
case 0:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokeQuaternaryOp0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
case 1:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokeQuaternaryOp1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
case 2:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokeQuaternaryOp2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
case 3:
if (args==Compound.nil)
                {
new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InvokeQuaternaryOp3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_frame.getHead()), globals);
}
            else
new_frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                break;
}
// CallXOperator maps to the empty stream, and other symbols pass through unchanged. A non-symbol
// exp raises OutOfTheLanguageException.
if (new_frame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if ((exp==SymbolCatalog.CallXOperator))
                {
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
            else
if (exp is SymbolAtom) 
            {
                result = exp;
}
            else
 throw new OutOfTheLanguageException(exp);
}
return result;
}
 
        /// <summary>
        /// The copy keeps the same closureid, so it forwards to the same VbTypeInfo procedure from
        /// the new env.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return (new QuaternaryProcedureAtom(closureid, env, null));
}

    /// <summary>
    /// Applies VbTypeInfoKgetManagedName to a one-element list of PThis, with a null exp.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeQuaternaryOp0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.VbTypeInfoKgetManagedName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeQuaternaryOp1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.VbTypeInfoKgetAlias).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeQuaternaryOp2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.VbTypeInfoKgetRename).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}

    /// <summary>
    /// closureid 3 forwards to VbTypeInfoIsGlobal with PThis as the only argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeQuaternaryOp3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.VbTypeInfoIsGlobal).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(Compound.nil), null, globals);
}
}

}
