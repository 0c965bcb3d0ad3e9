/*
 * Pattern-matching steps over s-expressions, where each step returns a stream of binding frames:
 * KStream.theEmptyStream means no match, and a returned frame is a single success. Steps chain
 * either by a direct call, by flatmap with a numbered GenericInternalFunction continuation, or by
 * interleave with a numbered GenericPromise that holds an alternative until it is needed. The
 * matchers recognise character lists taken from string atoms by fixed prefixes, a text segment
 * ending at a close-paren character, and nested compounds tagged TypeDotMarker and IdMarker that
 * wrap a grid or drop-down name atom. Condition reducers reject symbolic conditions with an
 * exception and pass constant ones on; one of them falls back to a feature-switch query when the
 * condition is FALSE. Frames grow through addBinding, and the reassigned result is what gets
 * passed on. Deferred alternatives capture the frame as it was before the current step added its
 * bindings.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.PatternMatching3
{
     public partial class FormulaClosure  : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
      #region Alternative 1
/// <summary>
/// Finds the first position in exp where a close-paren character follows, binding S1 to the
/// elements skipped before it. For example, with exp and iseg both the char list (a b ) c), a and b
/// fail, the third position matches, S1 covers "a b" and PropNameText covers "c".
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpToCloseParen
		   (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
		   ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		     Zenletia.Kablok.Runtime.evaluator.environments.Frame fir_1_cframe = cframe;
		     Zenletia.Kablok.Runtime.evaluator.streams.Flowable fir_2_recursive_call = null;
		   // The segment runs from iseg up to exp. When both are the same list it starts out empty
		   // and grows by one element after each failed position.
		   Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom_1= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		   cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,segmentAtom_1));
		   // Each pass tries the close paren at the current position and only advances when that
		   // attempt yields the empty stream.
		   while(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
		       fir_2_recursive_call=MatchCloseParen(exp,cframe,env,globals);
		   // The first position that gives any result ends the scan. Later positions are reached
		   // only through the deferred alternative, never by this loop.
		   if(fir_2_recursive_call!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		 {
		   // Alternative 25 receives the current position, the original segment start and the
		   // pre-S1 frame. It is evaluated only when the interleaved stream is asked for more
		   // results than this position supplied.
		   Zenletia.Kablok.Runtime.evaluator.streams.Forzable closure=new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 25, new Object[] {exp, iseg, fir_1_cframe, env, globals });
		   // Combines the results found at this position with those of the deferred alternative.
		   return fir_2_recursive_call.interleave(closure);
		 }
		 //loop continues
		  exp=exp.cdr;
		 // The end moves together with exp, so S1 covers every element skipped so far. After
		 // skipping a and b, S1 reads "a b".
		 segmentAtom_1.setEnd(exp);
		   }
		   // Reached only when no position matched, so exp is nil here, and MatchCloseParen
		   // returns the empty stream for nil.
		   fir_2_recursive_call=MatchCloseParen(exp,cframe,env,globals);
		   return fir_2_recursive_call;}
		   /// <summary>
		   /// Consumes one close-paren character and hands the rest of the list on. The paren
		   /// itself ends up in neither S1 nor PropNameText.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCloseParen
		   (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		     // The double negative reads as: fail on an empty list or on any head that is not
		     // CharCloseParen, otherwise go on.
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharCloseParen))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		 		    // The remainder after the paren is passed as both the list and the segment
		 		    // start.
		 		    return BindPropNameText(exp,exp,cframe,env,globals);}
		   /// <summary>
		   /// Binds PropNameText to everything from exp to the end of the list; iseg is not read.
		   /// For a remainder of (c d) the segment covers c d, and an empty remainder gives an
		   /// empty segment. The extended frame is returned as the single result.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPropNameText
		   (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
		   ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		   cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropNameText,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		   return cframe;}
		  #endregion

      #region Alternative 2
/// <summary>
/// Reduces a condition to a constant. A symbolic argument throws, so a condition that still depends
/// on unbound symbols aborts matching instead of yielding no results.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionFirst
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) 
            { 
             if(arg.symbolicP())
             {
               throw new
      Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
             }
             // Returning Globals.FALSE here hands back the same object as arg, so every
             // non-symbolic argument, FALSE included, comes back as the single stream value.
             if(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
               return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
             }
             return arg;}
		  #endregion

      #region Alternative 3
/// <summary>
/// Matches only string atoms, through their character list. Any other expression gives the empty
/// stream rather than an exception.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstCallString
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		     if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom){
		      return MatchFirstCallChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }}
		   /// <summary>
		   /// Checks seven fixed character atoms at the front of the list, in order, ending with
		   /// CharOpenParen. Each check fails with the empty stream when the list runs out or the
		   /// head differs, so a string shorter than seven characters, or one with any mismatch,
		   /// yields nothing. Only the prefix is tested; what follows the open paren is not
		   /// examined here.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstCallChars
		   (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		   //first symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharS))){
		       // Each successful check drops exactly one character before the next comparison.
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //second symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharP))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //third symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharL2))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //fourth symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharI))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //fifth symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharT2))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //sixth symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharS2))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //seventh symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharOpenParen))){
		       // The seventh check consumes the open paren, so the remainder starts just after it.
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		 		    // The characters after the open paren are passed as both the list and the
		 		    // segment start.
		 		    return BindRest(exp,exp,cframe,env,globals);}
		   /// <summary>
		   /// Binds Rest to the whole remainder, which may be empty when the string ends at the
		   /// open paren, and returns the extended frame as the single result.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest
		   (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
		   ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		   cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		   return cframe;}
		  #endregion

      #region Alternative 4
/// <summary>
/// Same shape as MatchFirstCallString: string atoms are matched by character list and any other
/// expression yields nothing.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondCallString
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		     if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom){
		      return MatchSecondCallChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }}
		   /// <summary>
		   /// Checks eleven fixed character atoms in order, ending with CharOpenParen. CharN2 is
		   /// tested at the fourth and seventh places, and CharI and CharI2 are distinct atoms
		   /// compared with equalp. Running out of characters or any mismatch gives the empty
		   /// stream.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondCallChars
		   (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		   //first symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharP2))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //second symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharR))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //third symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharI))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //fourth symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharN2))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //fifth symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharT2))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //sixth symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharI2))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //seventh symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharN2))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //eighth symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharF))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //ninth symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharO))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //tenth symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharS2))){
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		       //eleventh symbol
		     if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.CharOpenParen))){
		       // The eleventh check consumes the open paren before the remainder is bound.
		       exp=exp.cdr;
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }
		 		    // The characters after the open paren become both the list and the segment
		 		    // start.
		 		    return BindS0(exp,exp,cframe,env,globals);}
		   /// <summary>
		   /// Binds S0 to everything after the prefix, possibly empty, and returns the extended
		   /// frame.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS0
		   (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
		   ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		   cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		   return cframe;}
		  #endregion

      #region Alternative 5
/// <summary>
/// Queries the feature manager found in env for the SwFeatureTrueDbGridLib switch and passes each
/// answer on to continuation 22.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueDbGridLibFeature
		   (Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		     // crossCons with nil wraps the looked-up feature value as a one-element argument list
		     // for IsFeatureOn, and null is passed as apply's second argument.
		     Zenletia.Kablok.Runtime.evaluator.streams.Flowable transResult_1= Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.IsFeatureOn,env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureTrueDbGridLib).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		 // Each value of the query stream goes to continuation 22 together with env and globals,
		 // and the streams it returns are flattened into one.
		 return transResult_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new Object[] {env, globals }));}

		   /// <summary>
		   /// Delegates directly to the TypeDotMarker matcher, adding nothing to the frame itself.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedType
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		   return MatchTypeDotExpression(exp,cframe,env,globals);}
		  #endregion

      #region Alternative 6
/// <summary>
/// Acts like ReduceConditionFirst, except that a FALSE condition triggers a second query for the
/// SwFeatureTrueDbGridLibDb switch, continued by 21. A non-FALSE constant passes straight through,
/// and a symbolic one throws.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionOrCheckTrueDbGridLibDb
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) 
            { 
             if(arg.symbolicP())
             {
               throw new
      Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
             }
             if(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
               // The feature value is wrapped as a one-element argument list, as in
               // CheckTrueDbGridLibFeature, but for the Db switch.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable transResult_1= Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.IsFeatureOn,env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureTrueDbGridLibDb).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		 return transResult_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new Object[] {env, globals }));
             }
             return arg;}
		  #endregion

      #region Alternative 7
/// <summary>
/// Same rule as ReduceConditionFirst: a symbolic argument throws, and any constant, FALSE included,
/// is returned as the single result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionSecond
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) 
            { 
             if(arg.symbolicP())
             {
               throw new
      Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
             }
             if(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
               return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
             }
             return arg;}
		  #endregion

      #region Alternative 8
/// <summary>
/// Runs in two stages. First the TypeDotMarker structure is matched; then each resulting frame
/// goes, together with the original exp rather than its inner arguments, to continuation 20.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotExpression
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		     Zenletia.Kablok.Runtime.evaluator.streams.Flowable fir_1_recursive_call = null;
		   fir_1_recursive_call = MatchTypeDotMarker(exp,cframe,env,globals);
		 return fir_1_recursive_call.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new Object[] {exp, env, globals }));}
		   /// <summary>
		   /// Binds Type to the expression exactly as given and returns the extended frame.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindType
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		   cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type,exp));
		   return cframe;}
		  #endregion

      #region Alternative 9
/// <summary>
/// Accepts only a compound that passes the functor check for TypeDotMarker, then matches its
/// argument list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotMarker
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		     // The check's result replaces exp. A non-null result is treated as a compound whose
		     // cdr is the argument list, and null means no match.
		     if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.TypeDotMarker))!=null){
		      return MatchTypeDotArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }}
		   /// <summary>
		   /// The first argument must satisfy MatchIdMarkerType. The rest of the list is handed,
		   /// once per frame that match produces, to continuation 19. An empty argument list yields
		   /// nothing.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotArguments
		   (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		   if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
		     Zenletia.Kablok.Runtime.evaluator.streams.Flowable transResult_1=MatchIdMarkerType(exp.car,cframe,env,globals);
		  return transResult_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new Object[] {exp.cdr, env, globals }));
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }}
		   /// <summary>
		   /// Accepts a list of exactly one element. nil, or a list with two or more elements,
		   /// gives the empty stream.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleIdArgument
		   (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		 		    // The condition fails when exp is nil or has a second element, so only a
		 		    // one-element list reaches MatchIdMarker.
		 		    if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
		 return MatchIdMarker(exp.car,cframe,env,globals);
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }}
		   /// <summary>
		   /// Checks for the IdMarker functor and requires its argument list to hold a single
		   /// value.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdMarker
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		   if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.IdMarker))!=null){
		      return MatchSingleIdValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }}
		   /// <summary>
		   /// Exactly one argument is allowed; that value must be a grid or drop-down name.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleIdValue
		   (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		 		    if(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
		 return MatchGridTypeName(exp.car,cframe,env,globals);
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }}
		  #endregion

      #region Alternative 10
/// <summary>
/// Matches a grid or drop-down name, then passes each resulting frame, together with the same exp,
/// to continuation 18.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGridTypeName
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		     Zenletia.Kablok.Runtime.evaluator.streams.Flowable fir_1_recursive_call = null;
		   fir_1_recursive_call = MatchGridOrDropDownName(exp,cframe,env,globals);
		 return fir_1_recursive_call.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new Object[] {exp, env, globals }));}
		   /// <summary>
		   /// Binds TypeNameKey to the name atom as given and returns the extended frame.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeNameKey
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		   cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.TypeNameKey,exp));
		   return cframe;}
		  #endregion

      #region Alternative 11
/// <summary>
/// Offers two alternatives for the name. The grid-name test runs at once, while alternative 17
/// keeps exp and the unchanged frame until the interleaved stream needs it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGridOrDropDownName
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		     Zenletia.Kablok.Runtime.evaluator.environments.Frame fir_1_cframe = cframe;
		     Zenletia.Kablok.Runtime.evaluator.streams.Flowable fir_2_recursive_call = null;
		     fir_2_recursive_call = MatchTDBGridName(exp,cframe,env,globals);
		   // The promise captures the frame from before the grid-name test, so the deferred
		   // alternative does not depend on that test's outcome.
		   Zenletia.Kablok.Runtime.evaluator.streams.Forzable closure=new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, new Object[] {exp, fir_1_cframe, env, globals });
		 return fir_2_recursive_call.interleave(closure);}
		   /// <summary>
		   /// Succeeds only when exp is equalp to the TDBDropDownName atom. It returns the frame
		   /// unchanged as the single result and adds no binding.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTDBDropDownName
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		   if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.TDBDropDownName)) {
		     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		   }
		   return cframe;}
		   /// <summary>
		   /// The same exact test against the TDBGridName atom, also returning the frame without
		   /// new bindings.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTDBGridName
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		   if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtomTable.TDBGridName)) {
		     return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		   }
		   return cframe;}
		   /// <summary>
		   /// Checks the IdMarker functor, as MatchIdMarker does, but continues with
		   /// MatchSingleType on the argument list instead of the grid-name path.
		   /// </summary>
		   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdMarkerType
		   (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
		   ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env
		   ,Zenletia.Kablok.Runtime.evaluator.Globals globals
		    ) {
		     // A null result from the functor check means exp is not an IdMarker compound, which
		     // gives the empty stream.
		     if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.IdMarker))!=null){
		      return MatchSingleType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		       }else{
		       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       }}
		  #endregion
		  }

}
