/*
 * Defines how this closure atom binds, matches and evaluates within the Kablok runtime.
 * BindArguments accepts only a one-element argument list and stores that element under z183321.
 * Execute3 hands control to ProcessClauses, which reads that binding back, runs MatchPattern2 on
 * it and, on a match, adjoins the matched frame to the environment before calling UpdateState to
 * rebind two list variables. Evaluate is a separate path that defines m83352 and z183355 by
 * applying environment-bound functions to lists it assembles, then returns z183355. All state
 * passes through environment variables keyed by SymbolCatalog symbols, so the binder and its
 * readers must use the same keys.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
  public partial class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {


    #region AIC Declared Methods.


    /// <summary>
    /// Runs six steps in a fixed order. It defines m83352 from z182279 applied to the list
    /// (ResultName), runs the function the_sexecuting yields, sets z183303 to FALSE, defines
    /// z183355 from one large expression, resets z183303 to FALSE, and returns z183355. Every
    /// statement but the return is forced with forceAllSolutions, so its effect on env is in place
    /// before the next statement looks anything up. The second step reads m83352, so it must stay
    /// after the define that creates it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m83352, env.lookupVariable(SymbolCatalog.z182279).apply(
((KnownSymbols.CompoundSlot23)==null?(KnownSymbols.CompoundSlot23=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.ResultName),
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)):KnownSymbols.CompoundSlot23),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals))).forceAllSolutions();
      // the_sexecuting receives the symbol z183353 and the value just bound to m83352, and the
      // function it returns is applied to the list (TRUE). Argument lists such as this one are
      // built the first time the KnownSymbols slot is null and then reused, so later calls share
      // one Compound instance; CompoundSlot23 is shared the same way by both of its uses in
      // Evaluate. The forced result is discarded, so this statement runs only for its effects.
      Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z183353, env.lookupVariable(SymbolCatalog.m83352)).apply(
((KnownSymbols.CompoundSlot14)==null?(KnownSymbols.CompoundSlot14=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE),
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)):KnownSymbols.CompoundSlot14),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).forceAllSolutions();
      // Sets z183303 to FALSE before the z183355 definition that follows. That definition applies
      // ResultKey to two appended parts. For the first part, if the head of z183089 is not FALSE,
      // z182831 is applied to a list built from several results. These include ResultKey over the
      // results of m83356 and z183357, m82876's result, InitStructName, one z182877 call on TRUE,
      // z183359 of m82892 and ResultName, and another on FALSE, m83360's result and InitKeyword.
      // Otherwise the first part is ResultKey applied to the empty list.
      env.setVariable(SymbolCatalog.z183303, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z183355, env.lookupVariable(SymbolCatalog.ResultKey).apply(
((env.lookupVariable(SymbolCatalog.z183089).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolCatalog.z182831).apply(
env.lookupVariable(SymbolCatalog.ResultKey).apply(
env.lookupVariable(SymbolCatalog.m83356).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.z183357).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.m82876).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.InitStructName)).crossCons(
env.lookupVariable(SymbolCatalog.ResultKey).apply(
env.lookupVariable(SymbolCatalog.z182877).apply(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(
env.lookupVariable(SymbolCatalog.z183359).apply(
env.lookupVariable(SymbolCatalog.m82892).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.ResultName)).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.z182877).apply(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(
env.lookupVariable(SymbolCatalog.m83360).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.InitKeyword)).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.ResultKey).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.m82778).apply(
((env.lookupVariable(SymbolCatalog.z182397).apply(
env.lookupVariable(SymbolCatalog.z183021).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolCatalog.ResultKey).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals):env.lookupVariable(SymbolCatalog.ResultKey).apply(
env.lookupVariable(SymbolCatalog.m83362).apply(
env.lookupVariable(SymbolCatalog.z182279).apply(
((KnownSymbols.CompoundSlot13)==null?(KnownSymbols.CompoundSlot13=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.InitKeyword),
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)):KnownSymbols.CompoundSlot13),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.m82778).apply(
env.lookupVariable(SymbolCatalog.z183021).crossAppend(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals)).crossAppend(
env.lookupVariable(SymbolCatalog.m83364).apply(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.ResultName)).crossCons(
env.lookupVariable(SymbolCatalog.m82774).apply(
env.lookupVariable(SymbolCatalog.z182775).apply(
env.lookupVariable(SymbolCatalog.z183019).crossAppend(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossAppend(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals):env.lookupVariable(SymbolCatalog.ResultKey).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals)).crossAppend(
((env.lookupVariable(SymbolCatalog.m83124).apply(
((KnownSymbols.CompoundSlot20)==null?(KnownSymbols.CompoundSlot20=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.Net7Marker),
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)):KnownSymbols.CompoundSlot20),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolCatalog.z183367).apply(
env.lookupVariable(SymbolCatalog.m82892).crossCons(
env.lookupVariable(SymbolCatalog.m83368).apply(
env.lookupVariable(SymbolCatalog.m82876).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.z183369).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.ResultKey).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossAppend(
env.lookupVariable(SymbolCatalog.m82774).apply(
env.lookupVariable(SymbolCatalog.z182775).apply(
env.lookupVariable(SymbolCatalog.z183019).crossAppend(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.ResultKey).apply(
env.lookupVariable(SymbolCatalog.z182825).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossAppend(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals):env.lookupVariable(SymbolCatalog.z182831).apply(
env.lookupVariable(SymbolCatalog.ResultKey).apply(
env.lookupVariable(SymbolCatalog.z182825).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.z183357).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.z183359).apply(
env.lookupVariable(SymbolCatalog.m82892).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.CreateInstanceName)).crossCons(
env.lookupVariable(SymbolCatalog.ResultKey).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.ResultKey).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.m82778).apply(
env.lookupVariable(SymbolCatalog.z183365).apply(
env.lookupVariable(SymbolCatalog.ResultKey).apply(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.ResultKey).apply(
env.lookupVariable(SymbolCatalog.z183275).apply(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.ResultName)).crossCons(
env.lookupVariable(SymbolCatalog.z183359).apply(
env.lookupVariable(SymbolCatalog.m82892).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.z182835).apply(
env.lookupVariable(SymbolCatalog.z183359).apply(
env.lookupVariable(SymbolCatalog.m82892).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
((env.lookupVariable(SymbolCatalog.z183089).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolCatalog.m82282).apply(
env.lookupVariable(SymbolCatalog.z182279).apply(
((KnownSymbols.CompoundSlot12)==null?(KnownSymbols.CompoundSlot12=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.InitStructName),
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)):KnownSymbols.CompoundSlot12),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
env.lookupVariable(SymbolCatalog.m83352).crossCons(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals):env.lookupVariable(SymbolCatalog.m83364).apply(
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.ResultName)).crossCons(
env.lookupVariable(SymbolCatalog.m82774).apply(
env.lookupVariable(SymbolCatalog.z182775).apply(
env.lookupVariable(SymbolCatalog.z183019).crossAppend(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals)).crossAppend(
env.lookupVariable(SymbolCatalog.m82834).apply(
env.lookupVariable(SymbolCatalog.z182279).apply(
((KnownSymbols.CompoundSlot23)==null?(KnownSymbols.CompoundSlot23=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.ResultName),
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)):KnownSymbols.CompoundSlot23),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals)).crossAppend(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null),
globals))).forceAllSolutions();
      // The second part of z183355 depends on whether m83124 applied to (Net7Marker) has a head
      // other than FALSE. If so, z183367 is applied to a list led by m82892's value. Otherwise
      // z182831 is applied to a list that includes CreateInstanceName, and inside it z183089 is
      // tested again to choose between m82282 over InitStructName, m83352 and TRUE, or m83364 over
      // ResultName and z183019's processed value. z183303 is then reset to FALSE, so it is FALSE
      // when Evaluate returns whatever the nested calls set.
      env.setVariable(SymbolCatalog.z183303, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
      // Reads z183355 back from env instead of using the defineVariable result, which was only
      // forced for its effect.
      return env.lookupVariable(SymbolCatalog.z183355);
    }

    /// <summary>
    /// Accepts exactly one argument. For exp = (a) it returns a new frame binding z183321 to a, and
    /// the frame itself serves as the Flowable result. For () or (a b) it returns
    /// KStream.theEmptyStream, which callers compare by reference to detect a failed bind.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
    {
      // Starts from the empty PairFrame. The frame that addBinding returns is the one kept and
      // returned.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The negated test means exp is not nil and exp.cdr is nil, i.e. a list of length one. A nil
      // exp short-circuits the test before exp.cdr is read.
      if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        // The element is cast to Flowable and stored as it is under z183321, where ProcessClauses
        // later reads it through getHead.
        cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z183321, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
        return cframe;
      }
      else
      {
        // Any argument count other than one ends here.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Passes env and globals through unchanged, so the environment must already contain the
    /// z183321 binding made by BindArguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute3(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  )
    {
      return ProcessClauses(env, globals);
    }

    /// <summary>
    /// Matches the bound argument against this clause's pattern. On success it extends the
    /// environment with the match bindings and runs UpdateState. On failure it returns the empty
    /// list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauses(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals  )
    {
      // Takes the head of the z183321 value, the single argument stored by BindArguments.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(SymbolCatalog.z183321).getHead();
      // Holds MatchPattern2's result, assigned inside the if test below.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp=null;
      // Matching starts from an empty frame, so only bindings produced by the pattern itself reach
      // the environment.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The result is compared by reference with theEmptyStream. Only that exact instance means no
      // match; any other returned stream counts as a match.
      if (!((temp = MatchPattern2(exp,tframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      {
        // Only the head, the first solution's frame, is used. env is reassigned to the extended
        // environment so that UpdateState can see the pattern's bindings.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead());
        return UpdateState(env, globals);
      }
      else
      {
        // A failed match returns Compound.nil, not theEmptyStream, so callers of ProcessClauses
        // get an empty list on this path, unlike the failure paths of BindArguments and
        // MatchPattern2.
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
    }

    /// <summary>
    /// Rebinds two list variables, each by appending one value and passing the combined list to
    /// ResultKey. z183019 becomes ResultKey applied to z183019 followed by m83322, and then m83020
    /// becomes ResultKey applied to m83020 followed by z183323. For example, if z183019 holds (x)
    /// and m83322 holds y, ResultKey is called with the argument list (x y).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateState( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
    {
      // Forced so that z183019 is rebound before m83020 is updated. The forced result is
      // discarded.
      env.setVariable(SymbolCatalog.z183019, env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z183019).crossAppend(env.lookupVariable(SymbolCatalog.m83322).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)).forceAllSolutions();
      // Unlike the statement above, this setVariable is returned unforced, which leaves forcing
      // its stream to the caller.
      return env.setVariable(SymbolCatalog.m83020, env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.m83020).crossAppend(env.lookupVariable(SymbolCatalog.z183323).crossCons(
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals));
    }

    /// <summary>
    /// Succeeds only when wfeFunctorCheckExpression, given exp and m82466, returns non-null. The
    /// returned expression is then treated as a Compound, and its cdr, the elements after its head,
    /// goes to ExtendWithPair together with the incoming frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern2( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
    {
      // The helper's result overwrites exp; null signals that the check failed.
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82466))!=null)
      {
        // The cast to Compound relies on a non-null helper result being a Compound.
        // ExtendWithPair's stream is returned as it is, so its empty result also reads as no
        // match.
        return ExtendWithPair( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp ).cdr, cframe, env, globals);
      }
      else
      {
        // A failed check returns theEmptyStream, the exact instance that ProcessClauses tests for.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    #endregion
  }
}
