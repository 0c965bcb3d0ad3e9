/*
 * Defines three pattern-matching type constructors and two closure classes that choose their
 * behaviour by id, for the Kablok runtime's desugaring reader. Each constructor's match method
 * checks the parts of a compound expression and returns either a frame of bindings or the empty
 * stream when the shape does not fit. execbody then installs per-type methods under ExpressionType
 * and ResTo, plus SqlPrintl for the segment form, and their closures read values back through the
 * environment. ListClosure and AppendClosure2 pick a builder by the closureid given at
 * construction, so the id passed in execbody decides which method produces which result.
 */
using System.Runtime.CompilerServices;
using System.Linq;
using System.Data.Common;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Microsoft.VisualBasic;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
#region desugar_reader

/// <summary>
/// Matches a compound of exactly three RExpression parts and binds them to Sexpr, SexprTrue and
/// SexprFalse. The instance is registered under RLogicExpression, and its ExpressionType and ResTo
/// methods come from ListBuilderClosure3 with ids 0 and 1.
/// </summary>
[System.SerializableAttribute()]
public class TripleTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
     /// <summary>
     /// The constructor already defines the instance under RLogicExpression; this call also binds
     /// it to the given functor symbol and returns what that second defineVariable returns.
     /// </summary>
     public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
          return env.defineVariable(functor, new TripleTypeConstructor(env,globals));}
    /// <summary>
    /// Methods are defined only while the environment reports it is not yet initialized, so later
    /// calls on the same environment leave them as they are.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
 	if (!env.IsInitialized()){
 		env.defineMethod(ParserSymbols.ExpressionType, new ListBuilderClosure3(0, env, globals));
 		env.defineMethod(ParserSymbols.ResTo, new ListBuilderClosure3(1, env, globals));;}}
    /// <summary>
    /// Bindings collect on a fresh PairFrame.nil in order, and any failing check drops the whole
    /// match with the empty stream rather than returning a partial frame. Example: for (x y z) with
    /// all three of type RExpression, the frame holds Sexpr=x, SexprTrue=y and SexprFalse=z.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Only a length of exactly three is accepted; two or four elements fall through to the empty
    // stream at the end.
    if (exp.Length() == 3)
        {
 if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals))
            {
                cframe = cframe.addBinding(
                new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Sexpr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
 }
 else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
 // Steps to the next element so that car is always the element checked and bound next.
 exp = exp.cdr;
 if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals))
            {
                cframe = cframe.addBinding(
                new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.SexprTrue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
 }
 else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
 exp = exp.cdr;
 if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals))
            {
                cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.SexprFalse, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
 }
 else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
 exp = exp.cdr;
 return cframe;
 }
 // Reached when the length is not three. The constructor that follows passes
 // ParserSymbols.Question to the base, keeps env and globals, and defines itself under its type
 // symbol.
 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}    public TripleTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(ParserSymbols.Question)
{
   this.env = e;
   this.globals = g;
   // The defineVariable below runs on every construction, including the one Register performs, so
   // the type symbol always names the newest instance built on that environment.
   this.type = ParserSymbols.RLogicExpression;
   e.defineVariable(ParserSymbols.RLogicExpression, this);}
}

/// <summary>
/// Closure with three behaviours chosen by closureid: 0 applies UnknownType, 1 builds a Concat call
/// and 2 builds a FuncallArrow call. Each reads Functor and Parametros from the environment the
/// closure holds.
/// </summary>
[System.SerializableAttribute()]
public class ListClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
     /// <summary>
     /// Set at construction and carried over by getcopy; apply's switch handles only ids 0, 1 and
     /// 2.
     /// </summary>
     public int closureid =  0;
     /// <summary>
     /// Puts the Functor value in front of the Parametros elements, which are appended onto
     /// Compound.nil, and applies FuncallArrow to that list with no expression argument. Example:
     /// Functor f and Parametros a b give FuncallArrow applied to (f a b).
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentList( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
          return env.lookupVariable(ParserSymbols.FuncallArrow).apply(env.lookupVariable(ParserSymbols.Functor).crossCons(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);}
    /// <summary>
    /// Concat receives, in order: ToStringArrow's result for (Functor), then OpenParen, then
    /// UseSeparator's result for AndOperator consed before the Parametros elements, then
    /// CloseParen. Example: with Functor f and Parametros a b, the middle call is UseSeparator on
    /// (AndOperator a b).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNestedList( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
          return env.lookupVariable(ParserSymbols.Concat).apply( env.lookupVariable(ParserSymbols.ToStringArrow).apply(env.lookupVariable(ParserSymbols.Functor).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorTokens.OpenParen).crossCons(env.lookupVariable(ParserSymbols.UseSeparator).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorTokens.AndOperator).crossCons( env.lookupVariable(ParserSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OperatorTokens.CloseParen).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);}
    /// <summary>
    /// Reads no binding; it applies UnknownType to an empty argument list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEmptyList( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
          return env.lookupVariable(ParserSymbols.UnknownType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);}    
    /// <summary>
    /// base(env) keeps the environment that the builders later look values up in. The globals
    /// argument is not kept; apply receives globals on each call.
    /// </summary>
    public ListClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
   // Accepts only an empty argument list. On a match, the closure's environment is extended with
   // an empty frame (the head of PairFrame.nil) and the builder for closureid produces the answer.
   // Any other argument list marks gframe as the empty stream, which the check after the switch
   // handles.
   this.closureid = cid;}    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable theanswer = null;
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable gframe=null;
   switch (closureid){
   case  2: {
 if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     {gframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
       theanswer = BuildSegmentList(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)gframe.getHead()), globals);
 } 
 else gframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 break;;}
   case  1: {
 if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     {gframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
       theanswer = BuildNestedList(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)gframe.getHead()), globals);
 } 
 else gframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 break;;}
   case  0: {
 if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     {gframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
       theanswer = BuildEmptyList(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)gframe.getHead()), globals);
 } 
 else gframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 break;;}}
   // Fallback for arguments that are not empty: CallXOperator as the expression yields the empty
   // stream, any other symbol is returned unchanged, and a non-symbol raises
   // OutOfTheLanguageException carrying that expression.
   if (gframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
   if (exp == ParserSymbols.CallXOperator)
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

   if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
         return exp;
   else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
   // Copies only closureid and attaches the copy to the given environment; passing null for
   // globals has no effect because the constructor ignores that argument.
   return theanswer;}    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
return new ListClosure(this.closureid,env, null);}
}

/// <summary>
/// Matches any non-empty compound as a call: the first element binds to Functor and the rest to
/// Parametros as a segment. execbody installs ListClosure methods and then runs ExecuteSegments.
/// </summary>
[System.SerializableAttribute()]
public class SegmentTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
     public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
          return env.defineVariable(functor, new SegmentTypeConstructor(env,globals));}
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
 	// Id mapping: ExpressionType gets BuildEmptyList (0), SqlPrintl gets BuildNestedList (1) and
 	// ResTo gets BuildSegmentList (2).
 	if (!env.IsInitialized()){
 		env.defineMethod(ParserSymbols.ExpressionType, new ListClosure(0, env, globals));
 		env.defineMethod(ParserSymbols.SqlPrintl, new ListClosure(1, env, globals));
 		env.defineMethod(ParserSymbols.ResTo, new ListClosure(2, env, globals));;};
 		// This sits outside the if block, so it runs on every execbody call, including calls where
 		// the methods were already defined.
 		this.ExecuteSegments( env, globals).forceAllSolutions();;}
    /// <summary>
    /// Takes the head of the Functor value. If CheckFunctor accepts it, env is extended with the
    /// resulting frame (which adds Name), and the SetInsideCall executor that MUtils.the_sexecuting
    /// builds for Functor is applied to the list (TRUE). A rejected functor yields Compound.nil and
    /// nothing is executed.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSegments( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ParserSymbols.Functor).getHead();
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable resframe= null;
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 if ((resframe=this.CheckFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
  env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resframe.getHead());
  // OperatorTokens.DefaultCompound is created on first use as the one-element list (TRUE) and
  // reused by later calls.
  return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.SetInsideCall, env.lookupVariable(ParserSymbols.Functor)).apply(OperatorTokens.DefaultCompound ?? (OperatorTokens.DefaultCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
} resframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}
    /// <summary>
    /// wfeFunctorCheckExpression returns null for a rejected expression. A non-null result is cast
    /// to a compound, and its cdr is expected to hold the name.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
 if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Id))!= null)
return this.AddFrameBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
    /// <summary>
    /// Requires exactly one element; an empty list or a list of two or more gives the empty stream.
    /// Example: (n) binds Name=n, while (n m) fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFrameBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
 if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
    cframe = cframe.addBinding(
        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
   return cframe;}
 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
    /// <summary>
    /// An empty compound cannot match because there is no functor to bind.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
 if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
   cframe = cframe.addBinding(
        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
   exp = exp.cdr;  	 
}
else 
     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    // After the functor is bound, exp is the argument tail. For (f a b) the frame gets Functor=f
    // and Parametros over (a b); for (f) Parametros starts at Compound.nil.
    return this.BindSegment(exp, exp, cframe, env,globals);}
    /// <summary>
    /// Always succeeds, because no element is type-checked, so any argument count including zero is
    /// accepted. The SegmentAtom starts at exp and gets Compound.nil as its end argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
    return cframe.addBinding(
        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Parametros, 
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}    public SegmentTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(ParserSymbols.Funcall)
{
   this.env = e;
   this.globals = g;
   // Uses the same type symbol, RLogicExpression, as TripleTypeConstructor and likewise defines
   // itself under it in the given environment.
   this.type = ParserSymbols.RLogicExpression;
   e.defineVariable(ParserSymbols.RLogicExpression, this);}
}

/// <summary>
/// Closure for RepeatTypeConstructor's methods: id 1 applies ConcatArrow to the matched Parametros
/// elements and id 0 applies String to no arguments. As in ListClosure, both require an empty
/// argument list.
/// </summary>
[System.SerializableAttribute()]
public class AppendClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
     public int closureid =  0;
     /// <summary>
     /// Parametros, appended onto Compound.nil, becomes the argument list of ConcatArrow; for a
     /// match of (a b c) that list is (a b c).
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppended( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
          return env.lookupVariable(ParserSymbols.ConcatArrow).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);}
    /// <summary>
    /// Independent of any binding: returns String's result for an empty argument list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEmpty( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
          return env.lookupVariable(ParserSymbols.String).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);}    
    public AppendClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
   // Same dispatch as ListClosure.apply but with two ids. Arguments that are not empty skip the
   // builders and fall through to the symbol check below.
   this.closureid = cid;}    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable theanswer = null;
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable gframe=null;
   switch (closureid){
   case  1: {
 if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     {gframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
       theanswer = BuildAppended(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)gframe.getHead()), globals);
 } 
 else gframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 break;;}
   case  0: {
 if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
     {gframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
       theanswer = BuildEmpty(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)gframe.getHead()), globals);
 } 
 else gframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 break;;}}
   // CallXOperator gives the empty stream, other symbols come back unchanged, and anything else
   // raises OutOfTheLanguageException.
   if (gframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
   if (exp == ParserSymbols.CallXOperator)
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

   if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
         return exp;
   else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
   // The copy keeps the same builder id but resolves Parametros and the builders in the new
   // environment.
   return theanswer;}    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
return new AppendClosure2(this.closureid,env, null);}
}

/// <summary>
/// Matches a non-empty run of RExpression elements and binds the whole run to Parametros. It is
/// registered under RStringExpression and uses AppendClosure2 ids 0 and 1 for its ExpressionType
/// and ResTo methods.
/// </summary>
[System.SerializableAttribute()]
public class RepeatTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
     public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
          return env.defineVariable(functor, new RepeatTypeConstructor(env,globals));}
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
 	if (!env.IsInitialized()){
 		// ExpressionType gets BuildEmpty (id 0) and ResTo gets BuildAppended (id 1).
 		env.defineMethod(ParserSymbols.ExpressionType, new AppendClosure2(0, env, globals));
 		env.defineMethod(ParserSymbols.ResTo, new AppendClosure2(1, env, globals));;}}
    /// <summary>
    /// The first element is checked on its own by CheckFirst, and each frame it yields goes through
    /// call label 1 to scan the rest. The state order is what call relies on: [0] the tail, [1] the
    /// full list used as the segment start, [2] env, [3] globals.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
 return  this.CheckFirst(exp.car, cframe, env, globals).flatmap(
    new GenericInternalFunction(this, 1, exp.cdr,exp, env, globals));}
 // An empty compound yields no match.
 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
    /// <summary>
    /// Scans exp one element at a time. Parametros is bound on cframe before the loop, to a
    /// SegmentAtom from iseg to exp, while nframe keeps the frame without that binding for the
    /// element checks. Trace for (a b c), all RExpression: exp=(b c) and iseg=(a b c); b passes and
    /// the end moves to (c), c passes and it moves to nil, and CheckEnd returns cframe. If b
    /// failed, CheckEnd would see (b c), not nil, and return the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable resframe = null;
   Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
   
   Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom bseg =
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

   cframe = cframe.addBinding(
        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Parametros, bseg));
   while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
	if ((resframe =
        this.CheckSegment(exp.car, nframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	{
            exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
	    // A single resulting frame continues the loop in place. A stream of several frames hands
	    // the rest of the scan to call label 0, which starts a new MatchSegments for each frame
	    // with the remaining tail and the same start.
	    if (resframe.isSingletonStream())
	    	nframe =(Zenletia.Kablok.Runtime.evaluator.environments.Frame)resframe.getHead();
	    else
		return resframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0 , 
	        exp, iseg, env, globals));
	 	
	}
	else return this.CheckEnd(exp, cframe,env, globals);
	// Moves bseg's end past the element just accepted, so the segment covers every element checked
	// so far.
	bseg.setEnd(exp);
    } return this.CheckEnd(exp, cframe, env, globals);}
    /// <summary>
    /// Same test as CheckFirst, applied to each later element; on success the frame is returned
    /// unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
   if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression, exp, env, globals))
        return cframe;
    else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
    /// <summary>
    /// Type check only: an RExpression element keeps the frame as it is, and anything else gives
    /// the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
   if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression, exp, env, globals))
        return cframe;
   else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
    /// <summary>
    /// Succeeds only when the scan has consumed every element.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
   if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
       return cframe;
   else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
    /// <summary>
    /// Continuation entry for flatmap: arg is a frame from the stream, and state carries the tail,
    /// the segment start, env and globals. Label 1 comes from match and label 0 from the
    /// several-frame branch of MatchSegments; both resume with MatchSegments.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
   {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
    switch (label)
        {
        case 1 :{
    answer = this.MatchSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
	(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, 
	(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
	(Zenletia.Kablok.Runtime.evaluator.Globals)state[3/* the global object */]);
    break;   }
        case 0 :{
    answer = this.MatchSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
	(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, 
	(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
	(Zenletia.Kablok.Runtime.evaluator.Globals)state[3/* the global object */]);
    break;   }
        }
        return answer;   }
    /// <summary>
    /// Passes Concat to the base and registers under RStringExpression rather than
    /// RLogicExpression, unlike the other two constructors.
    /// </summary>
    public RepeatTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(ParserSymbols.Concat)
{
   this.env = e;
   this.globals = g;
   this.type = ParserSymbols.RStringExpression;
   e.defineVariable(ParserSymbols.RStringExpression, this);}
}

#endregion desugar_reader

}
