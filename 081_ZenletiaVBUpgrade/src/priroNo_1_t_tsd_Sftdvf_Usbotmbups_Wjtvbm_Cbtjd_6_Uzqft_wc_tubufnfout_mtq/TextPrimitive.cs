using System;
using super = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;


namespace    Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{


/// <summary>
/// A ClosureAtom whose apply behaviour is picked by closureid; all seven behaviours share this
/// class and its call dispatcher, and the inherited env field is the environment that every Emit
/// step adjoins match frames onto.
/// </summary>
[System.Serializable]
public class TextPrimitive: super {
 /// <summary>
 /// Selects the case of apply, with 0 to 6 handled; DefineSeparatorRules creates instances with 4,
 /// 5 and 6, and getcopy carries the value over to the copy.
 /// </summary>
 public int closureid = 0;

/// <summary>
/// Stores only the id; env goes to the ClosureAtom base, where apply and call later read it, and
/// the globals argument is not kept.
/// </summary>
public TextPrimitive(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
  { closureid = cid; }


/// <summary>
/// Defines the separator variable three times, in the order 4, 5, 6, so the rule for event
/// statements, registered last, is tried first, then plain statements, then an empty segment
/// with events; changing this order changes which rule wins. It then applies the separator to the statements and an empty
/// segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSeparatorRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.SepSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new TextPrimitive(4, env, globals)))).forceAllSolutions() ;
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.SepSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new TextPrimitive(5, env, globals)))).forceAllSolutions() ;
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.SepSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new TextPrimitive(6, env, globals)))).forceAllSolutions() ;
    // Calls the just-defined separator with two arguments: the value of Statements, and the result
    // of applying the SegmentSymbol variable to no arguments, which becomes the starting Events
    // accumulator. Rules 5 and 6 need the first argument to be a non-empty SegmentAtom and rule 4
    // an empty one, so the walk ends when that segment is used up.
    return env.lookupVariable(MigrationSymbols.SepSymbol).apply(env.lookupVariable(MigrationSymbols.Statements).crossCons( env.lookupVariable(MigrationSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
  }


/// <summary>
/// Entry match for rule 6 over the separator's two arguments: the first must be a SegmentAtom whose
/// list starts with an event form, and label 8 then requires exactly one more argument. Starting
/// from an empty PairFrame, it collects Ev, Object, Event, Rest and S1 from the segment and then
/// Events from the second argument; for a segment ((EventMarker o e x) s2 s3) and accumulator acc,
/// it ends with Object=o, Event=e, S1 covering (s2 s3) and Events=acc.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame framesolution = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

    // An empty argument list cannot match, so the rule fails with the empty stream before car is
    // read.
    if( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))
      return MatchEventSegmentAtom(exp.car, framesolution, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8, new Object[] {exp.cdr, env, globals})) ;
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

  }


/// <summary>
/// Continuation for label 8: exp is whatever follows the segment argument and must hold exactly one
/// element, which becomes Events; a missing or extra argument fails the rule.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventsAfterEvent( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // The negated test passes only when exp is not nil and its cdr is nil, that is, a list of
    // length one: (acc) passes while () and (acc x) fail.
    if(!( ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )) ) ) {
       cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( MigrationSymbols.EventsSymbol, exp.car )) ;
       // The extended Frame is returned directly as the Flowable, giving this one solution to the
       // flatmap that called it.
       return cframe;
    }
    else
       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }


/// <summary>
/// The first argument must be a SegmentAtom; its segmentValue list, not the atom itself, is what
/// MatchEventHead takes apart.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(!( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) ) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    return MatchEventHead(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue() , cframe, env, globals);
  }


/// <summary>
/// Matches the first item of the segment as an event statement and, through label 7, binds S1 to
/// everything after it; an empty segment fails here, which leaves that case to rule 4.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventHead( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
      return MatchEventStatement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7, new Object[] {exp.cdr, env, globals})) ;
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

  }


/// <summary>
/// Label 7 continuation; it adds no test, so any remainder of the segment, including an empty one,
/// is accepted.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return BindEventTail(exp,exp, cframe, env, globals);
  }


public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEventTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   // Binds S1 to a new SegmentAtom running from exp to nil, that is, the statements after the
   // matched head.
   return cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) );
  }


/// <summary>
/// Checks the form with MatchEventForm, then label 6 binds Ev to exp as given here. MatchEventForm
/// reassigns only its own copy of the parameter, so Ev holds the whole form with its EventMarker
/// head.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempFlowable_e0d6e042_eadf_4cab_a87f_763f68351683= null;
    tempFlowable_e0d6e042_eadf_4cab_a87f_763f68351683= MatchEventForm(exp, cframe, env, globals);
    return tempFlowable_e0d6e042_eadf_4cab_a87f_763f68351683.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6, new Object[] {exp, env, globals})) ;
  }


/// <summary>
/// Label 6 continuation; it only adds Ev, because the frame passed in already carries Object, Event
/// and Rest from MatchEventArgs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEventStatement( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.EvSymbol, exp));
   return cframe;
  }


/// <summary>
/// A null result from wfeFunctorCheckExpression fails the rule; otherwise the returned value, cast
/// to Compound, supplies the form's arguments through cdr.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(!(( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.EventMarker)) != null )) )
       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    return MatchEventArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
  }


/// <summary>
/// Requires at least two arguments, binding the first to Object and the second to Event; whatever
/// remains, possibly nothing, goes to Rest. For (o e) Rest is an empty segment, and for (o) the
/// rule fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )) {
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( MigrationSymbols.ObjectSymbol, exp.car )) ;
         exp = exp.cdr ;
    }
    else
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    if( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )) {
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( MigrationSymbols.EventSymbol, exp.car )) ;
         exp = exp.cdr ;
    }
    else
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    return BindEventRest(exp,  exp, cframe, env, globals);
  }


/// <summary>
/// Rest is bound to a SegmentAtom from exp to nil; EmitEventStatement builds its new form from
/// Object and Event only, so any extra event arguments do not reach the rebuilt form.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEventRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   return cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) );
  }


/// <summary>
/// Output of rule 6: calls the separator again with S1 as the new statement segment and, as the new
/// accumulator, ConsSegment applied to the value of EventMarker for Object and Event and to the old
/// Events. For a segment ((EventMarker o e x) s2) with accumulator acc, it recurses on (s2) with
/// ConsSegment((EventMarker o e), acc).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitEventStatement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return env.lookupVariable(MigrationSymbols.SepSymbol).apply( env.lookupVariable(MigrationSymbols.S1).crossCons( env.lookupVariable(MigrationSymbols.ConsSegment).apply( env.lookupVariable(MigrationSymbols.EventMarker).apply( env.lookupVariable(MigrationSymbols.ObjectSymbol).crossCons( env.lookupVariable(MigrationSymbols.EventSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons( env.lookupVariable(MigrationSymbols.EventsSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
  }


/// <summary>
/// Entry match for rule 5; it has the same shape as MatchEventSegment, but the head statement may
/// be any item, bound to StmtSymbol, and label 4 reads the trailing Events argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame framesolution = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

    if( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ))
      return MatchStatementSegmentAtom(exp.car, framesolution, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4, new Object[] {exp.cdr, env, globals})) ;
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

  }


/// <summary>
/// Same length-one test as MatchEventsAfterEvent: exp must be a one-element list, and that element
/// becomes Events.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventsAfterStatement( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(!( ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )) ) ) {
       cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( MigrationSymbols.EventsSymbol, exp.car )) ;
       return cframe;
    }
    else
       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }


/// <summary>
/// A first argument that is not a SegmentAtom fails rule 5.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(!( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) ) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    return MatchStatementHead(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue() , cframe, env, globals);
  }


/// <summary>
/// Binds the first statement to StmtSymbol and the rest to S1; an empty segment fails, so once the
/// statements run out only rule 4 can match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatementHead( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) {
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( MigrationSymbols.StmtSymbol, exp.car )) ;
         exp = exp.cdr ;
    }
    else
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    return BindStatementTail(exp,  exp, cframe, env, globals);
  }


/// <summary>
/// S1 becomes the segment from exp to nil, the statements after the head.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatementTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   return cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) );
  }


/// <summary>
/// Output of rule 5: recurses on S1 with Events unchanged, so the head statement bound to
/// StmtSymbol is left out of the result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitSeparatedStatement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return env.lookupVariable(MigrationSymbols.SepSymbol).apply( env.lookupVariable(MigrationSymbols.S1).crossCons( env.lookupVariable(MigrationSymbols.EventsSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
  }


/// <summary>
/// Base case of the separator: there must be exactly two arguments, the first an empty SegmentAtom;
/// the second, of any shape, is bound to Events.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptySegmentEvents( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame framesolution = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if(!( (exp.Length() == 2) )) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

   // A non-segment or non-empty first argument fails here, leaving those cases to rules 5 and 6.
   if(!( ((exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).isEmpty()) ))
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

   exp= exp.cdr;

   framesolution= framesolution.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.EventsSymbol, exp.car ));
   exp= exp.cdr;
  
   return framesolution;
  }


/// <summary>
/// Output of rule 4: the accumulated Events value is returned as the separator's final result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitEvents(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return env.lookupVariable(MigrationSymbols.EventsSymbol);
  }


/// <summary>
/// Output of closure id 2: applies WithSeparator to a list whose first item is the line-break
/// marker, followed by the items of the list JPrint returns for Statements, spliced in by
/// crossAppend.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitStatementLines(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return env.lookupVariable(MigrationSymbols.WithSeparator).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtoms.LineBreakMarker).crossCons( env.lookupVariable(MigrationSymbols.JPrint).apply( env.lookupVariable(MigrationSymbols.Statements).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
  }


/// <summary>
/// Entry match for closure id 1: the first argument becomes DepthCounter, and the remainder must be
/// exactly one Seq form, which MatchSequenceForm searches for a DefList item.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDepthAndSequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame framesolution = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

   // An empty argument list fails before car is read.
   if(!( ((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )) {
      framesolution= framesolution.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.DepthCounter, exp.car ));
      exp= exp.cdr;
   }
   else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

  // Same length-one test as the Events matches: (d (Seq ...)) passes, while (d) and (d s x) fail.
  if(!( ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )) ))
    return MatchSequenceForm(exp.car, framesolution, env, globals);
  else
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

  }


/// <summary>
/// A null result from wfeFunctorCheckExpression fails the match; otherwise the cdr of the checked
/// form is the Seq's argument list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(!(( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.SeqKeyword)) != null )) )
       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    return MatchSequenceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
  }


/// <summary>
/// Starts the split search with exp serving both as the current position and as iseg, the fixed
/// start of the prefix bound to S1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return MatchSequenceSplit(exp, exp, cframe, env, globals);
  }


/// <summary>
/// Searches the Seq arguments left to right for an item that is a DefList form, binding S1 to the
/// items before it. The SegmentAtom bound to S1 is created once and its end is moved with setEnd as
/// exp advances, so the binding already in cframe follows each step without a new frame. The saved
/// temporary frame is the one from before S1 was added, which label 2 uses to restart on a fresh
/// SegmentAtom.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSplit(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame tempFrame_0809da24_2f9b_4dfc_a509_52dc3a5c5c09= cframe;
   Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempFlowable_8b4f9408_1459_4454_99a3_5b79e95148f2= null;
   Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tempSegmentAtom_d1dc2a61_73b5_4afc_94aa_8409b035221c= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
   cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, tempSegmentAtom_d1dc2a61_73b5_4afc_94aa_8409b035221c ));
    while (!(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
     // On the first hit, the match stream is returned at once, interleaved with a GenericPromise
     // for label 2 that resumes the search one item further on. For (a (DefList x) b (DefList y)),
     // the first solution has S1=(a), Decls=(DefList x) and S2=(b (DefList y)); the promise then
     // yields S1=(a (DefList x) b) and Decls=(DefList y).
     if(!( (tempFlowable_8b4f9408_1459_4454_99a3_5b79e95148f2 = MatchDefListAt(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) return tempFlowable_8b4f9408_1459_4454_99a3_5b79e95148f2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,2, new Object[] {exp, iseg, tempFrame_0809da24_2f9b_4dfc_a509_52dc3a5c5c09, env, globals})  ) ;
     exp= exp.cdr;
     // Moves the end of the shared S1 segment to the new position, so S1 covers every item skipped
     // so far.
     tempSegmentAtom_d1dc2a61_73b5_4afc_94aa_8409b035221c.setEnd(exp);
  }
 // Reached only with exp at nil, where MatchDefListAt returns the empty stream, so a Seq with no
 // DefList item fails.
 return MatchDefListAt(exp, cframe, env, globals) ;
  }


/// <summary>
/// Tries the item at exp as the declarations, then label 1 binds S2 to the items after it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefListAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
      return BindDecls(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1, new Object[] {exp.cdr, env, globals})) ;
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

  }


/// <summary>
/// Label 1 continuation; it adds no test, so an empty tail is accepted and S2 becomes an empty
/// segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return BindSequenceTail(exp,exp, cframe, env, globals);
  }


/// <summary>
/// S2 is the segment from exp to nil, the Seq items after the DefList.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   return cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) );
  }


/// <summary>
/// Binds Decls to the item before it is checked, then label 0 runs the DefList check on the same
/// item; if the check fails, the flatmap yields no solution and the binding goes with it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDecls(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempFlowable_b17ef353_2648_4ec2_a5a9_9329f34b0da9= null;
   cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( MigrationSymbols.Decls, exp ));
   tempFlowable_b17ef353_2648_4ec2_a5a9_9329f34b0da9= cframe;
    return tempFlowable_b17ef353_2648_4ec2_a5a9_9329f34b0da9.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0, new Object[] {exp, env, globals})) ;
  }


/// <summary>
/// Label 0 continuation; it forwards to the DefList form check with the frame that already holds
/// Decls.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclsDefList( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return MatchDefListForm(exp, cframe, env, globals);
  }


/// <summary>
/// A null result from wfeFunctorCheckExpression rejects the item; otherwise the checked form's cdr
/// holds the DefList's arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefListForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(!(( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DefListKeyword)) != null )) )
       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    return MatchDefListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
  }


public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefListArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return BindDefListRest(exp, exp, cframe, env, globals);
  }


/// <summary>
/// Rest is bound to the DefList's arguments as a segment; EmitSequence passes on the whole Decls
/// form rather than Rest.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   return cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) );
  }


/// <summary>
/// Output of closure id 1: applies the SeqKeyword variable to S1's items, then the value of
/// SendDeclarationOut for DepthCounter and Decls, then S2's items, so the DefList item is replaced
/// in place. With S1=(a), S2=(b) and depth d, the call receives a, SendDeclarationOut(d, (DefList
/// x)) and b.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return env.lookupVariable(MigrationSymbols.SeqKeyword).apply( env.lookupVariable(MigrationSymbols.S1).crossAppend( env.lookupVariable(MigrationSymbols.SendDeclarationOut).apply( env.lookupVariable(MigrationSymbols.DepthCounter).crossCons( env.lookupVariable(MigrationSymbols.Decls).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons( env.lookupVariable(MigrationSymbols.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
  }


/// <summary>
/// Entry match for closure id 0: exactly two arguments, bound in order to DepthCounter and Decls
/// with no check on their shape.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDepthAndDecls( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame framesolution = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

   if(!(exp.Length()==2)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

   framesolution= framesolution.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.DepthCounter, exp.car));
   exp= exp.cdr;

   framesolution= framesolution.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Decls, exp.car ));
   exp= exp.cdr;
  
   return framesolution;

  }


/// <summary>
/// Output of closure id 0: applies SendDeclarationOut2 to four arguments: the depth, the
/// declarations, the value of StatementsStack, and the result of applying SegmentSymbol to no
/// arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitDeclarations(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return env.lookupVariable(MigrationSymbols.SendDeclarationOut2).apply( env.lookupVariable(MigrationSymbols.DepthCounter).crossCons( env.lookupVariable(MigrationSymbols.Decls).crossCons( env.lookupVariable(MigrationSymbols.StatementsStack).crossCons( env.lookupVariable(MigrationSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
  }


/// <summary>
/// Continuation dispatcher: the label fixed when a GenericInternalFunction or GenericPromise was
/// made selects the step, state supplies the values stored with it, and arg is what the previous
/// step produced. Labels 0, 1, 4, 6, 7 and 8 continue a match, label 2 resumes the Seq split
/// search, and labels 3, 5 and 9 emit the output for one solution when apply was called with
/// CallXOperator.
/// </summary>
public override
Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
     {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
          switch(label) { 
          case 9: 
            // Labels 9, 5 and 3 carry only globals in state[0]; the environment for the emit step
            // is this closure's env adjoined with the frame taken from arg.getHead().
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
            result = EmitEventStatement(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]) ;
            break;
          case 8: 
            result = MatchEventsAfterEvent((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]) ;
            break;
          case 7: 
            result = MatchEventTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]) ;
            break;
          case 6: 
            result = BindEventStatement((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]) ;
            break;
          case 5: 
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
            result = EmitSeparatedStatement(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]) ;
            break;
          case 4: 
            result = MatchEventsAfterStatement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]) ;
            break;
          case 3: 
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
            result = EmitSequence(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]) ;
            break;
          case 2: 
            // Label 2 ignores arg: it restarts MatchSequenceSplit one item past the position
            // stored in state[0], with the original start iseg and the frame saved before S1 was
            // bound.
            result = MatchSequenceSplit(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]) ;
            break;
          case 1: 
            result = MatchSequenceTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]) ;
            break;
          case 0: 
            result = MatchDeclsDefList((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]) ;
            break;
          }
          // A label with no case here leaves result null.
          return result;
     }

  /// <summary>
  /// Runs the closure selected by closureid on args, with exp acting as both mode and fallback.
  /// When exp is MigrationSymbols.CallXOperator (compared by reference), cases 6, 5 and 1 flatmap
  /// the emit step over every match solution, and a failed match returns the empty stream.
  /// Otherwise only the first solution, from getHead, is emitted, and a failed match returns exp if
  /// it is a SymbolAtom or throws OutOfTheLanguageException.
  /// </summary>
  public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= null;
    // Holds the match stream; the checks after the switch read it to tell a match from a failure.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7= null;

    switch(closureid)
      { 
       case 6:
   tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7= MatchEventSegment(args, env, globals); 
   if(!( (tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) { 
  // With CallXOperator, label 9 rebuilds one event statement per solution instead of only the
  // first.
  if(!( ((exp != MigrationSymbols.CallXOperator)) )) return tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[] { globals })) ;

  // Without CallXOperator, only the head frame of the match stream is used.
  result= EmitEventStatement(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7.getHead())), globals);
   }
 break  ;
       case 5:
   tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7= MatchStatementSegment(args, env, globals); 
   if(!( (tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) { 
  if(!( ((exp != MigrationSymbols.CallXOperator)) )) return tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[] { globals })) ;

  result= EmitSeparatedStatement(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7.getHead())), globals);
   }
 break  ;
       case 4:
   // Rule 4 has no CallXOperator branch; its single solution is emitted directly.
   tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7= MatchEmptySegmentEvents(args, env, globals); 
   if(!( (tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) { 
   result= EmitEvents(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7.getHead())), globals);
   }
 break  ;
       case 3:
   // Id 3 takes no arguments: the test passes only when args is nil, and any argument makes it
   // fail.
   if(!( ((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )) { 
   // An empty PairFrame marks success for the check after the switch, and DefineSeparatorRules
   // then runs against env adjoined with no bindings.
   tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil)); 
   result= DefineSeparatorRules(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7.getHead())), globals);
   }
 else
  tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 break  ;
       case 2:
   // Id 2 likewise requires args to be nil.
   if(!( ((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )) { 
   tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil)); 
   result= EmitStatementLines(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7.getHead())), globals);
   }
 else
  tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 break  ;
       case 1:
   tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7= MatchDepthAndSequence(args, env, globals); 
   if(!( (tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) { 
  // With CallXOperator, every DefList split produced through the interleaved promises becomes its
  // own rewritten Seq via label 3; without it, only the first DefList found is replaced.
  if(!( ((exp != MigrationSymbols.CallXOperator)) )) return tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[] { globals })) ;

  result= EmitSequence(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7.getHead())), globals);
   }
 break  ;
       case 0:
   // Id 0 has no CallXOperator branch.
   tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7= MatchDepthAndDecls(args, env, globals); 
   if(!( (tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) { 
   result= EmitDeclarations(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7.getHead())), globals);
   }
 break ;
             }
             // When the stream is not the empty stream, including the PairFrame set by ids 3 and
             // 2, the emitted result is returned.
             if(!( (tempFlowable_a60f09b8_5e5e_4e9c_a904_817b6714d7f7 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) 
                return result;

             // With CallXOperator, a failed match is reported as the empty stream rather than
             // through the fallbacks below.
             if(!( ((exp != MigrationSymbols.CallXOperator)) ))
                 return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

             // When no rule matched, a symbol given as exp is returned unchanged.
             if( ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) )
                 return exp;

             // Any other exp, when nothing matched, is rejected with an OutOfTheLanguageException
             // carrying exp.
             throw new  Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);


}


 /// <summary>
 /// Copies the closure onto another environment, keeping closureid so the copy runs the same case
 /// of apply.
 /// </summary>
 public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
   {
      return new TextPrimitive(closureid, env, null) ;
   }


}  // end:  TextPrimitive

}
