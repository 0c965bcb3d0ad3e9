/*
 * Builds output syntax trees for a code migration by looking up constructor functions such as
 * ClassKeyword, Assign or VbArg in the environment and applying them to lists made with crossCons
 * and crossAppend. Evaluate3 assembles a class declaration, while two chains rewrite the element
 * bound to EachParam: Run matches it against an ArgMarker form and emits an assignment, and Query
 * passes it through ToRes and rebuilds a VbArg form. Each matcher returns a frame of bindings or
 * KStream.theEmptyStream, and the caller adjoins the first frame to env so later lookups of
 * TypeKeyword, Id or Mod see matched values. Derived names are stored with defineVariable before
 * the building step reads them.
 */
using  Zenletia.Kablok.Runtime.evaluator;
using  Zenletia.Kablok.Runtime.utils;
using  Zenletia.Kablok.Runtime.matcher;
using  Zenletia.Kablok.Runtime.evaluator.environments;
using  Zenletia.Kablok.Runtime.evaluator.streams;
using  Zenletia.Kablok.Runtime.parser.sexpressions;
using  Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using  Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{

public partial class RuleClosure2 : ClosureAtom {


 /// <summary>
 /// The class form gets, in order: a name from StringAppend on EventName and EventArgsName, an
 /// ExtendsKeyword clause on EventArgsTypeName, closure 5's MapSegment items over Args spliced in,
 /// a sub declaration, then the public and NotInheritable modifiers. The public void sub is named
 /// NewName, takes closure 6's items as parameters, and its Seq body calls the base member NewName
 /// before splicing closure 7's items. CachedCompound09 and CachedCompound08 are built on first use
 /// and kept in AtomTable, so later calls reuse them.
 /// </summary>
 public Flowable Evaluate3(Environment env,Globals globals ) { return   env.lookupVariable(MigrationSymbols.ClassKeyword).apply(   env.lookupVariable(MigrationSymbols.StringAppend).apply(    env.lookupVariable(MigrationSymbols.EventName).crossCons(        ((Sexp)AtomTable.EventArgsName).crossCons(                Compound.nil)),   null,   globals).crossCons(   env.lookupVariable(MigrationSymbols.ExtendsKeyword).apply(    AtomTable.CachedCompound09 != null ? AtomTable.CachedCompound09 : (AtomTable.CachedCompound09 = new Compound((Sexp)AtomTable.EventArgsTypeName,(Compound)Compound.nil)),   null,   globals).crossCons(        env.lookupVariable(MigrationSymbols.MapSegment).apply(new RuleClosure2(5,env,globals).crossCons(        env.lookupVariable(MigrationSymbols.Args).crossCons(                Compound.nil)),   null,   globals).crossAppend(        env.lookupVariable(MigrationSymbols.VbSubDecl).apply(        env.lookupVariable(MigrationSymbols.PublicModifier).apply(        Compound.nil,   null,   globals).crossCons(        env.lookupVariable(MigrationSymbols.VoidKeyword).apply(        Compound.nil,   null,   globals).crossCons(        ((Sexp)AtomTable.NewName).crossCons(        env.lookupVariable(MigrationSymbols.MapSegment).apply(new RuleClosure2(6,env,globals).crossCons(        env.lookupVariable(MigrationSymbols.Args).crossCons(                Compound.nil)),   null,   globals).crossCons(        env.lookupVariable(MigrationSymbols.Segment).apply(        Compound.nil,   null,   globals).crossCons(        env.lookupVariable(MigrationSymbols.Seq).apply(        env.lookupVariable(MigrationSymbols.Funcall).apply(        env.lookupVariable(MigrationSymbols.DotKeyword).apply(        env.lookupVariable(MigrationSymbols.BaseKeyword).apply(        Compound.nil,   null,   globals).crossCons(        env.lookupVariable(MigrationSymbols.IdKeyword).apply(        AtomTable.CachedCompound08 != null ? AtomTable.CachedCompound08 : (AtomTable.CachedCompound08 = new Compound((Sexp)AtomTable.NewName,(Compound)Compound.nil)),   null,   globals).crossCons(        Compound.nil)),   null,   globals).crossCons(        Compound.nil),   null,   globals).crossCons(        env.lookupVariable(MigrationSymbols.MapSegment).apply(new RuleClosure2(7,env,globals).crossCons(        env.lookupVariable(MigrationSymbols.Args).crossCons(                Compound.nil)),   null,   globals).crossAppend(        Compound.nil)),   null,   globals).crossCons(        Compound.nil)))))),   null,   globals).crossCons(        env.lookupVariable(MigrationSymbols.PublicModifier).apply(        Compound.nil,   null,   globals).crossCons(        env.lookupVariable(MigrationSymbols.NotInheritableModifier).apply(        Compound.nil,   null,   globals).crossCons(                Compound.nil)))))),   null,   globals);
} 

 /// <summary>
 /// Accepts only a one-element list: (x) gives a frame binding EachParam to x, while an empty list
 /// or (x y) gives the empty stream.
 /// </summary>
 public Flowable FirstArgumentFrame(Compound exp,Environment env,Globals globals ) { Frame     cframe = PairFrame.nil;
                {  if(exp != Compound.nil && exp.cdr ==      Compound.nil)  {  cframe = cframe.addBinding(new Binding(MigrationSymbols.EachParam, (Flowable)exp.car)); return      cframe;}  else  {  return       KStream.theEmptyStream;}}
}

 /// <summary>
 /// Entry point of the assignment chain; it only delegates.
 /// </summary>
 public Flowable Run(Environment env,Globals globals ) { return    ResolveGoal(env,globals);
} 

 /// <summary>
 /// Only the head frame of the match result is adjoined, so any further solutions are not used.
 /// When the match fails, an empty frame is still adjoined and the result of applying Segment to no
 /// arguments is returned instead of an assignment.
 /// </summary>
 public Flowable ResolveGoal(Environment env,Globals globals ) { Sexp         head = env.lookupVariable(MigrationSymbols.EachParam).getHead();
   Flowable                       result = null;
        Frame                    frame = PairFrame.nil;
                                {  if((result = MatchFunctor(head, frame, env, globals)) !=       KStream.theEmptyStream)  {  env = env.adjoin((Frame)(object)result.getHead()); return   ResolveTail(env,globals);}  else  {  result = PairFrame.nil; env =       env.adjoin((Frame)(object)result.getHead()); return   env.lookupVariable(MigrationSymbols.Segment).apply(       Compound.nil,   null,   globals);}}
}

 /// <summary>
 /// NewId2 holds Id unchanged when IsKeywordInConflictInContext returns exactly Globals.FALSE,
 /// tested by reference; any other result replaces it with RsGetRenamedIdentifier's output.
 /// forceAllSolutions runs the definition now, before the assignment below reads NewId2.
 /// </summary>
 public Flowable ResolveTail(Environment env,Globals globals ) { ((Sexp)env.defineVariable(MigrationSymbols.NewId2, (object)env.lookupVariable(MigrationSymbols.IsKeywordInConflictInContext).apply(       env.lookupVariable(MigrationSymbols.Id).crossCons(              Compound.nil),   null,   globals).getHead() == (object)Globals.FALSE ?               env.lookupVariable(MigrationSymbols.Id) :               env.lookupVariable(MigrationSymbols.RsGetRenamedIdentifier).apply(               env.lookupVariable(MigrationSymbols.Id).crossCons(                      Compound.nil),   null,   globals))).forceAllSolutions();
 // Assign gets a target, the dot form of the MeName identifier and NewId2, and a value, the NewId2
 // identifier, so both sides use the possibly renamed name.
 return   env.lookupVariable(MigrationSymbols.Assign).apply(       env.lookupVariable(MigrationSymbols.DotKeyword).apply(       env.lookupVariable(MigrationSymbols.IdKeyword).apply(               AtomTable.CachedCompound07 != null ? AtomTable.CachedCompound07 :                       (AtomTable.CachedCompound07 = new Compound((Sexp)AtomTable.MeName,(Compound)Compound.nil)),   null,   globals).crossCons(        env.lookupVariable(MigrationSymbols.IdKeyword).apply(       env.lookupVariable(MigrationSymbols.NewId2).crossCons(              Compound.nil),   null,   globals).crossCons(              Compound.nil)),   null,   globals).crossCons(       env.lookupVariable(MigrationSymbols.IdKeyword).apply(               env.lookupVariable(MigrationSymbols.NewId2).crossCons(                      Compound.nil),   null,   globals).crossCons(                      Compound.nil)),   null,   globals);
} 

 public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals ) {{
                // A null from wfeFunctorCheckExpression means exp is not an ArgMarker form;
                // otherwise its cdr, the argument list, is matched.
                if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.ArgMarker)) != null) return   MatchArguments(((Compound)exp).cdr,cframe,env,globals); else return       KStream.theEmptyStream;}
}

 /// <summary>
 /// The list is passed twice: one copy is the cursor, the other marks where the walk began.
 /// </summary>
 public Flowable MatchArguments(Compound exp,Frame cframe,Environment env,Globals globals ) { return      MatchSequence(exp,exp,cframe,env,globals);
}

 /// <summary>
 /// Consumes leading arguments that match the bare OptionalType form. Example: for ((OptionalType)
 /// ByVal Integer x) the first element matches, ByVal fails, and (ByVal Integer x) goes to
 /// MatchRest.
 /// </summary>
 public Flowable MatchSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals  globals ) { Flowable                     matched;
                                  Frame    frame;
                frame = cframe;
                while (exp != Compound.nil)  {  if ((matched = MatchElement(exp.car,frame,env,globals)) ==       KStream.theEmptyStream) return MatchRest(exp,cframe,env,globals);
                  // When an element yields several frames, the rest of the walk is deferred
                  // through flatmap with call id 13, carrying the already advanced list.
                  exp = exp.cdr; if(matched.isSingletonStream()) {  frame = (Frame)(object)matched.getHead();} else return   matched.
                                                                                        flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 13, new object[] { exp, iseg, env, globals }));}
                // Reached when every argument matched the OptionalType form; MatchRest then gets
                // an empty list and fails.
                return MatchRest(exp,cframe,env,globals);
}

 /// <summary>
 /// Each element must be the OptionalType form with nothing after its functor.
 /// </summary>
 public Flowable MatchElement(Sexp exp,Frame cframe,Environment env,Globals globals ) { return        MatchEmptyFunctor(exp,cframe,env,globals);
}

 /// <summary>
 /// The segment starts empty because its start and the cursor are the same list.
 /// </summary>
 public Flowable MatchRest(Compound exp,Frame cframe,Environment env,Globals globals ) { return     MatchSegments(exp,exp,cframe,env,globals);
}

 /// <summary>
 /// Grows a segment bound to Mod until exactly two items remain, which become TypeKeyword and Id.
 /// Example: for (ByVal Integer x), length 3 fails, the cursor and segment end advance, then
 /// (Integer x) binds TypeKeyword to Integer, Id to x, and Mod to a segment spanning ByVal.
 /// </summary>
 public Flowable MatchSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals  globals ) { Frame         startFrame = cframe;
    Flowable                                 result;
                SegmentAtom                      segment = new SegmentAtom(iseg, exp);
                {

          // Mod is bound once to the mutable segment; setEnd in the loop changes what that binding
          // covers without rebinding.
          cframe = cframe.addBinding(new Binding(MigrationSymbols.Mod,       (Flowable)segment));

                while (exp != Compound.nil)
	{
                  // A success is interleaved with deferred call id 12, which gets the current
                  // position and startFrame, the frame without the Mod binding.
                  if ((result = MatchPair(exp,cframe,env,globals)) != 
                                KStream.theEmptyStream) return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 12, new object[] { exp, iseg, startFrame, env, globals }));
                  exp = exp.cdr; segment.
                                                            setEnd(exp);
	}
                // After the loop exp is empty, so MatchPair sees length 0 and yields the empty
                // stream; argument lists with fewer than two items end here.
                return MatchPair(exp,cframe,env,globals);
}
}

 /// <summary>
 /// Matches only when exactly two items remain; the first binds TypeKeyword and the second Id, on
 /// top of the frame already holding Mod.
 /// </summary>
 public Flowable MatchPair(Compound exp,Frame cframe,Environment env,Globals globals ) {     switch(exp.Length()){case 2: return cframe.addBinding(new Binding(
MigrationSymbols.TypeKeyword,(Flowable) exp.car)).addBinding(new Binding(MigrationSymbols.Id, (Flowable) exp.cdr.car));default: return KStream.theEmptyStream;}
}

 /// <summary>
 /// Same test as MatchFunctor but for OptionalType; MatchEnd then requires that no arguments follow
 /// the functor.
 /// </summary>
 public Flowable MatchEmptyFunctor(Sexp exp,Frame cframe,Environment env,Globals globals ) {{
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.OptionalType)) != null)  return    MatchEnd(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;}
}

 /// <summary>
 /// Returns the frame unchanged, so this form adds no bindings.
 /// </summary>
 public Flowable MatchEnd(Compound exp,Frame cframe,Environment env,Globals globals ) {{
                if(exp == Compound.nil) return       cframe; else return     KStream.theEmptyStream;}
}

 /// <summary>
 /// Same rule as FirstArgumentFrame: a one-element list binds EachParam, any other length yields
 /// the empty stream.
 /// </summary>
 public Flowable CollectBindings(Compound exp,Environment env,Globals globals ) { Frame     cframe = PairFrame.nil;
                {  if(exp != Compound.nil && exp.cdr ==      Compound.nil)  {  cframe = cframe.addBinding(new Binding(MigrationSymbols.EachParam, (Flowable)exp.car)); return      cframe;}  else  {  return       KStream.theEmptyStream;}}
}

 /// <summary>
 /// Entry point of the VbArg chain; it only delegates.
 /// </summary>
 public Flowable Query(Environment env,Globals globals ) { return    QueryBody(env,globals);
} 

 /// <summary>
 /// Mirrors ResolveGoal, but the guard is EvaluateCheckedOperands and success continues into
 /// QueryStep; a failed match still adjoins an empty frame and returns the Segment result.
 /// </summary>
 public Flowable QueryBody(Environment env,Globals globals ) { Sexp         head = env.lookupVariable(MigrationSymbols.EachParam).getHead();
   Flowable                       result = null;
        Frame                    frame = PairFrame.nil;
                                {  if((result = EvaluateCheckedOperands(head, frame, env, globals)) !=       KStream.theEmptyStream)  {  env = env.adjoin((Frame)(object)result.getHead()); return   QueryStep(env,globals);}  else  {  result = PairFrame.nil; env =       env.adjoin((Frame)(object)result.getHead()); return   env.lookupVariable(MigrationSymbols.Segment).apply(       Compound.nil,   null,   globals);}}
}

 /// <summary>
 /// ResParam is ToRes applied to EachParam, forced at once so QueryRest can read it.
 /// </summary>
 public Flowable QueryStep(Environment env,Globals globals ) { ((Sexp)env.defineVariable(MigrationSymbols.ResParam, env.lookupVariable(MigrationSymbols.ToRes).apply(       env.lookupVariable(MigrationSymbols.EachParam).crossCons(      Compound.nil),   null,   globals))).forceAllSolutions();
 return   QueryRest(env,globals);
}

 /// <summary>
 /// If ResParam is a VbArg form, it is rebuilt from IsByref, TypeKeyword and NameKeyword as seen
 /// after the match frame is adjoined, with NameKeyword replaced by RsGetRenamedIdentifier's output
 /// unless the conflict test returns exactly Globals.FALSE. Otherwise ResParam is returned as it
 /// stands.
 /// </summary>
 public Flowable QueryRest(Environment env,Globals globals ) { Sexp         head = env.lookupVariable(MigrationSymbols.ResParam).getHead();
   Flowable                       result = null;
        Frame                    frame = PairFrame.nil;
                                {  if((result = MatchQueryFunctor(head, frame, env, globals)) !=       KStream.theEmptyStream)  {  env = env.adjoin((Frame)(object)result.getHead()); return   env.lookupVariable(MigrationSymbols.VbArg).apply(       env.lookupVariable(MigrationSymbols.IsByref).crossCons(       env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(((object)env.lookupVariable(MigrationSymbols.IsKeywordInConflictInContext).apply(       env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(              Compound.nil),   null,   globals).getHead() == (object)Globals.FALSE ?               env.lookupVariable(MigrationSymbols.NameKeyword) :               env.lookupVariable(MigrationSymbols.RsGetRenamedIdentifier).apply(               env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(                      Compound.nil),   null,   globals)).crossCons(              Compound.nil))),   null,   globals);}  else  {  result = PairFrame.nil; env =       env.adjoin((Frame)(object)result.getHead()); return   env.lookupVariable(MigrationSymbols.ResParam);}}
}

 /// <summary>
 /// A VbArg form has its operands passed to BindThreeOperands; anything else yields the empty
 /// stream.
 /// </summary>
 public Flowable MatchQueryFunctor(Sexp exp,Frame cframe,Environment env,Globals globals ) {{
                if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.VbArg)) != null) return  BindThreeOperands(((Compound)exp).cdr,cframe,env,globals); else return       KStream.theEmptyStream;}
}
 

}

}
