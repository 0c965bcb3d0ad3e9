/*
 * Turns a Disconnect event form into a call of the list closure found in the environment, choosing
 * between two argument lists by the form's shape. ADODB_Connection_Disconnect is a closure atom.
 * Its apply binds kind to the incoming arguments through the matcher, and RunDisconnectHandler
 * then takes the head of that binding. It tests that head first against the >>apply-event-decl
 * pattern and then against >>apply-event-call, and the first match decides which quoted symbols
 * and strings are passed to list. Each matcher returns the unchanged starting frame on success and
 * KStream.theEmptyStream on failure; if neither pattern matches, the handler returns Compound.nil.
 * EventSymbols supplies the symbol atoms used for the lookups, the patterns and the quoted
 * arguments.
 */
namespace Zenletia.VBUpgrade.Maps
{
/// <summary>
/// A closure atom that the runtime applies to an argument compound; the attribute lets .NET
/// serializers that honour it process instances of the class.
/// </summary>
[System.Serializable]
public class ADODB_Connection_Disconnect : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

  /// <summary>
  /// The environment given here is stored by the base closure, and apply later passes this.env to
  /// the matcher. Each application therefore resolves kind, list and the other symbols from the
  /// environment captured at construction, not from one belonging to the caller.
  /// </summary>
  public ADODB_Connection_Disconnect(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)			   
  {
  }
	  
  /// <summary>
  /// Entry point when the closure is applied. It uses only args and globals: args is matched into
  /// an environment under the kind symbol, and the whole outcome of RunDisconnectHandler is
  /// returned unchanged. That outcome is either the list call's result or Compound.nil.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null; //It is an environment from which we must to select a closure
    // RunDisconnectHandler reads kind from the environment returned here and calls getHead on its
    // value. The matcher must therefore give back an environment in which kind is bound; otherwise
    // the lookup in the handler has nothing to read.
    env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(AdoRecordset.EventSymbols.Kind,args,this.env); 
    return RunDisconnectHandler(env ,globals);
}
    
	
    /// <summary>
    /// Public, so it can also be called with any environment that already binds kind and list. It
    /// tries the declaration pattern before the call pattern, and whichever matches first wins.
    /// Each successful branch extends env with the frame from the match, looks up list there and
    /// returns whatever that closure produces.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  RunDisconnectHandler(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The expression under test is the head of the value bound to kind, cast to Sexp. Only that
      // head is checked by the matchers; nothing after it is examined here.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @params = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(AdoRecordset.EventSymbols.Kind).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      // Both matchers return this same frame object when they succeed. So on success the frame
      // they hand back is the empty PairFrame.nil, and no pattern variables are bound by either
      // pattern.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	  
      // KStream.theEmptyStream is the failure value of both matchers, so any other result counts
      // as a match. The assignment keeps the result for the adjoin on the next line.
      if ((result = MatchFirstEvent(@params, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
        // The head of the match result is cast to Frame and adjoined before list is looked up. The
        // lookup and the call that follow therefore run in the extended environment, not the one
        // passed in.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
         // list must be bound to a ClosureAtom, or the cast through object throws
         // InvalidCastException. It is applied to a compound built by chained crossCons calls
         // ending in Compound.nil, carrying five QuotedAtom items: the
         // default-rubyeventmigrationfun symbol, the string Disconnect, the type names
         // System.Data.StateChangeEventArgs and System.Data.StateChangeEventHandler, and the
         // adocommon-connection-events-correction symbol. A null exp is passed, together with the
         // caller's globals.
         return ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)(object)env.lookupVariable(AdoRecordset.EventSymbols.List)).apply(
  ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom)(object)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AdoRecordset.EventSymbols.DefaultRubyEventMigrationFun)).
  crossCons(
 
    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
   (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Disconnect"))).
  crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.StateChangeEventArgs"))).
  crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.StateChangeEventHandler"))).
  crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)AdoRecordset.EventSymbols.ConnectionEventsCorrection)).
  crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
globals);

      }if ((result = MatchSecondEvent(@params, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
        // Reached only when the declaration pattern failed, because the first branch always
        // returns. As in that branch, the head of the match result is adjoined as a frame before
        // list is looked up.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
		      // For the call form, list receives three quoted items instead of five: the
		      // default-rubycalleventfun symbol, the string Disconnect and the
		      // adocommon-callevent-correction symbol. No event argument or handler type names are
		      // passed here. The same cast rule holds: list must be bound to a ClosureAtom.
		      return ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)(object)env.lookupVariable(AdoRecordset.EventSymbols.List)).apply(
  ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom)(object)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AdoRecordset.EventSymbols.DefaultRubyCallEventFun)).
  crossCons(
 
    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
   (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Disconnect"))).
  crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)AdoRecordset.EventSymbols.CallEventCorrection)).
  crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
globals);

      }else {
        cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Neither pattern matched, so Compound.nil is returned instead of a list call. Callers of
        // apply get this same value back for every form this handler does not recognise.
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
  }

  /// <summary>
  /// Tests for the call shape of the event. If the helper accepts exp for the
  /// &gt;&gt;apply-event-call symbol, exp is replaced by what the helper returns. The cdr of that
  /// result is then checked by SecondFrameIfNoRest. If the helper returns null, the match fails at
  /// once.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSecondEvent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.AdoRecordset.EventSymbols.ApplyEventCall)) != null) {
         // exp is reassigned to the helper's result before this line, so the cdr is taken from
         // what the helper returned, not from the original argument. The as cast means that result
         // is expected to be a Compound.
         return SecondFrameIfNoRest((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
        }
      else {
         // A failed functor check yields the shared empty stream, the value RunDisconnectHandler
         // compares against.
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
  }
  /// <summary>
  /// Succeeds only when nothing follows the first element. With a cdr equal to Compound.nil it
  /// returns cframe itself, cast to Flowable. Any other cdr gives theEmptyStream. For example, a
  /// one-element call form matches, but the same form with one extra argument fails.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  SecondFrameIfNoRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
         return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
        }
      else {
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
  }

  /// <summary>
  /// Same procedure as MatchSecondEvent but for the declaration symbol &gt;&gt;apply-event-decl.
  /// Because RunDisconnectHandler calls this matcher first, a form accepted by both checks is
  /// handled by the declaration branch.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFirstEvent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.AdoRecordset.EventSymbols.ApplyEventDecl)) != null) {
         // The cdr of the accepted compound decides the match. FirstFrameIfNoRest rejects any form
         // that carries further elements after its first.
         return FirstFrameIfNoRest((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
        }
      else {
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
  }
  /// <summary>
  /// Identical rule to SecondFrameIfNoRest: an empty cdr (Compound.nil) returns the incoming frame
  /// unchanged as the success value, and anything else returns theEmptyStream. No bindings are
  /// added on success.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  FirstFrameIfNoRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        // The frame is returned as the match result, so a caller that wants to tell success from
        // failure compares against theEmptyStream rather than testing this value's contents.
        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
        
      }
      else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;  
      }
  }
}
}
namespace Zenletia.VBUpgrade.Maps.AdoRecordset{
/// <summary>
/// Holds the symbol atoms as public static fields. Each field holds the atom that
/// SymbolTable.getSymbol returns for the text in its initializer. C# runs these initializers in
/// order at some point before any of the fields is first read.
/// </summary>
[System.Serializable]
public class EventSymbols
  {
    /// <summary>
    /// Fields are not readonly and are read at each use, so any reassignment changes what later
    /// matching, lookups and quoted arguments use. Names beginning with a colon, an ampersand or
    /// asterisks are passed to getSymbol exactly as written.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Conn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conn");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThePreStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-pre-statements");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogVerifyConnectionString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-verify-connection-string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":out-param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecAffected = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rec-affected?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-identifier?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Def = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStatsEmbedded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats-embedded");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCommand = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-command");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheRecordsAffected = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-records-affected");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-options");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpCommandRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-command-ref");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpVariableCommandName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-variable-command-name");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Returnrs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("returnrs?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flags = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-params");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expre = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expre");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolZ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheInstanceTrans = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-instance-trans");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolF = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolE = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Constructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventFunNoMigrate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventfun-no-migrate-towfc");
    /// <summary>
    /// The symbol under which RunDisconnectHandler looks up the closure it applies in both match
    /// branches.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom List = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventMigrationFunNoMigrate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc");
    /// <summary>
    /// The variable that apply binds through the matcher and RunDisconnectHandler reads back, so
    /// both places must use this same field.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Kind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
    /// <summary>
    /// Functor symbol for the declaration pattern, which is tried first in RunDisconnectHandler.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-decl");
    /// <summary>
    /// Functor symbol for the call pattern, which is tried only after the declaration pattern
    /// fails.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-call");
    /// <summary>
    /// Passed quoted as the last item of the call-form argument list given to list.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallEventCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-callevent-correction");
    /// <summary>
    /// Passed quoted as the first item of the declaration-form argument list, ahead of the
    /// Disconnect name and the two type-name strings.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyEventMigrationFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun");
    /// <summary>
    /// Passed quoted as the first item of the call-form argument list, ahead of the Disconnect
    /// name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyCallEventFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
    /// <summary>
    /// Passed quoted as the last item of the declaration-form argument list, after the two
    /// System.Data type names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConnectionEventsCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-connection-events-correction");
  }
}
