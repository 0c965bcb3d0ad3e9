/*
 * Builds a five-part result about the control matched in the input, or falls back to ExecuteBody.
 * Execute first defines ControlVariable in the environment from the ControlPattern matcher run
 * over MatchedInput, passed through CollectFunction and WrapFunction. Succeeds then takes the head
 * of MatchedInput as a goal and asks SolveGoal for solutions, starting from an empty frame.
 * SolveGoal hands only expressions that pass the helper's check against CallFunctor to SolveBody,
 * and SolveBody goes on to BindSegment2, which binds SegmentVariable to a segment over the goal's
 * cdr. If the goal yields a stream other than the empty stream, Execute assembles one part each
 * for the open, save, font, color and print dialogs, and each part refers back to ControlVariable;
 * otherwise it returns ExecuteBody's stream.
 */
using System;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
  public partial class ConditionalAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
      /// <summary>
      /// The first statement must run before anything else. The matcher from
      /// the_sexecuting(ControlPattern, MatchedInput) is applied with nil arguments, and its result
      /// is consed onto nil so that CollectFunction receives it as its only argument.
      /// CollectFunction's result is wrapped the same way for WrapFunction. The wrapped value is
      /// stored under ControlVariable, and forceAllSolutions is called on what defineVariable
      /// returns. Every dialog part in the success branch looks up ControlVariable, so moving this
      /// definition below the branch would make those lookups fail to see the matched control.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ControlVariable, env.lookupVariable(SymbolCatalog.WrapFunction).apply(env.lookupVariable(SymbolCatalog.CollectFunction).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ControlPattern, env.lookupVariable(SymbolCatalog.MatchedInput)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null , globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null , globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null , globals))).forceAllSolutions();
        
        // az receives whichever branch result is chosen, so the method has a single return at the
        // end.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable az;
        // Succeeds only ever returns Globals.TRUE or Globals.FALSE. The head of that value is
        // compared with Globals.FALSE, so any head other than FALSE selects the dialog branch. The
        // dialog compounds built below are cached in KnownSymbols.CompoundSlot01 to CompoundSlot05
        // through the ?? pattern: the first use creates a one-element Compound holding the dialog
        // name, and every later use reuses that instance. Slot 05 belongs to open, 04 to save, 03
        // to font, 02 to color and 01 to print.
        if (Succeeds(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
        {
            // ResultKey is applied to AppendFunction cross-appended over a nil-terminated list of
            // five parts, which stay in source order. Each part is ResultKey applied to two items.
            // The first item is the DimKeyword symbol applied to ConsFunction over the cached
            // dialog compound. The second item is ResultKey applied to CallFunctor, called with
            // that same compound and with ListFunction over ControlVariable and a method-name
            // symbol. For the open part, the compound is (OpenFileDialogName) and the list is
            // ControlVariable followed by OpenMethodName. Both halves of a part share one compound
            // instance.
            az = env.lookupVariable(SymbolCatalog.ResultKey).apply(
               	env.lookupVariable(SymbolCatalog.AppendFunction).crossAppend(
               		// open dialog
               		env.lookupVariable(SymbolCatalog.ResultKey).apply(
               			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.DimKeyword).apply(
               				env.lookupVariable(SymbolCatalog.ConsFunction).apply(
               					(KnownSymbols.CompoundSlot05 ?? (KnownSymbols.CompoundSlot05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.OpenFileDialogName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
               					, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
               				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               			.crossCons(
               				env.lookupVariable(SymbolCatalog.ResultKey).apply(
               					env.lookupVariable(SymbolCatalog.CallFunctor).apply(
               						env.lookupVariable(SymbolCatalog.ConsFunction).apply(
               							(KnownSymbols.CompoundSlot05 ?? (KnownSymbols.CompoundSlot05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.OpenFileDialogName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
               							, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               						.crossCons(
               							env.lookupVariable(SymbolCatalog.ListFunction).apply(
               								env.lookupVariable(SymbolCatalog.ControlVariable).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.OpenMethodName).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               								, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               							.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               						, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               					.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
               					, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               				.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               		.crossCons(
               		// save dialog
               		env.lookupVariable(SymbolCatalog.ResultKey).apply(
               			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.DimKeyword).apply(
               				env.lookupVariable(SymbolCatalog.ConsFunction).apply(
               					(KnownSymbols.CompoundSlot04 ?? (KnownSymbols.CompoundSlot04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.SaveFileDialogName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
               					, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
               				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               			.crossCons(
               				env.lookupVariable(SymbolCatalog.ResultKey).apply(
               					env.lookupVariable(SymbolCatalog.CallFunctor).apply(
               						env.lookupVariable(SymbolCatalog.ConsFunction).apply(
               							(KnownSymbols.CompoundSlot04 ?? (KnownSymbols.CompoundSlot04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.SaveFileDialogName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
               							, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               						.crossCons(
               							env.lookupVariable(SymbolCatalog.ListFunction).apply(
               								env.lookupVariable(SymbolCatalog.ControlVariable).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.SaveMethodName).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               								, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               							.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               						, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               					.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
               					, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               				.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               		.crossCons(
               		// font dialog
               		env.lookupVariable(SymbolCatalog.ResultKey).apply(
               			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.DimKeyword).apply(
               				env.lookupVariable(SymbolCatalog.ConsFunction).apply(
               					(KnownSymbols.CompoundSlot03 ?? (KnownSymbols.CompoundSlot03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.FontDialogName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
               					, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
               				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               			.crossCons(
               				env.lookupVariable(SymbolCatalog.ResultKey).apply(
               					env.lookupVariable(SymbolCatalog.CallFunctor).apply(
               						env.lookupVariable(SymbolCatalog.ConsFunction).apply(
               							(KnownSymbols.CompoundSlot03 ?? (KnownSymbols.CompoundSlot03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.FontDialogName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
               							, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               						.crossCons(
               							env.lookupVariable(SymbolCatalog.ListFunction).apply(
               								env.lookupVariable(SymbolCatalog.ControlVariable).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.FontName).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               								, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               							.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               						, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               					.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
               					, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               				.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               		.crossCons(
               		// color dialog
               		env.lookupVariable(SymbolCatalog.ResultKey).apply(
               			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.DimKeyword).apply(
               				env.lookupVariable(SymbolCatalog.ConsFunction).apply(
               					(KnownSymbols.CompoundSlot02 ?? (KnownSymbols.CompoundSlot02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.ColorDialogName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
               					, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
               				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               			.crossCons(
               				env.lookupVariable(SymbolCatalog.ResultKey).apply(
               					env.lookupVariable(SymbolCatalog.CallFunctor).apply(
               						env.lookupVariable(SymbolCatalog.ConsFunction).apply(
               							(KnownSymbols.CompoundSlot02 ?? (KnownSymbols.CompoundSlot02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.ColorDialogName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
               							, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               						.crossCons(
               							env.lookupVariable(SymbolCatalog.ListFunction).apply(
               								env.lookupVariable(SymbolCatalog.ControlVariable).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.ColorMethodName).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               								, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               							.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               						, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               					.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
               					, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               				.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               		.crossCons(
               		// print dialog
               		env.lookupVariable(SymbolCatalog.ResultKey).apply(
               			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.DimKeyword).apply(
               				env.lookupVariable(SymbolCatalog.ConsFunction).apply(
               					(KnownSymbols.CompoundSlot01 ?? (KnownSymbols.CompoundSlot01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.PrintDialogName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
               					, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
               				, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               			.crossCons(
               				env.lookupVariable(SymbolCatalog.ResultKey).apply(
               					env.lookupVariable(SymbolCatalog.CallFunctor).apply(
               						env.lookupVariable(SymbolCatalog.ConsFunction).apply(
               							(KnownSymbols.CompoundSlot01 ?? (KnownSymbols.CompoundSlot01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.PrintDialogName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
               							, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               						.crossCons(
               							env.lookupVariable(SymbolCatalog.ListFunction).apply(
               								env.lookupVariable(SymbolCatalog.ControlVariable).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.PrintMethodName).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               								, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               							.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               						, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               					.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
               					, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               				.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
               			, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)
               		.crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
               ,	(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null ,	globals);
        }
         else 
        {
             // This branch is taken when the goal does not solve. ExecuteBody runs with the same
             // env, in which ControlVariable has already been defined by the first statement.
             az = ExecuteBody(env, globals);
         
          }// if-expression 
        // Both branches converge here; az is always assigned by one of them before this point.
        return az; 
      }
      /// <summary>
      /// Turns the existence of a solution into Globals.TRUE or Globals.FALSE. The solutions
      /// themselves are not kept, and only the first element of MatchedInput is tried as a goal.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Succeeds( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {
        // Only the head is taken. Later elements of MatchedInput play no part in the success test,
        // so an input whose goal appears after its first element is judged by the first element
        // alone.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iterator = env.lookupVariable(SymbolCatalog.MatchedInput).getHead(); 
       
        // tmpstream only holds SolveGoal's result for the comparison below and is not read
        // afterwards.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpstream = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;        
        // Solving starts from PairFrame.nil, so the frame holds no bindings until BindSegment2
        // adds SegmentVariable to it.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        
       // The comparison is made against the single KStream.theEmptyStream value, which is exactly
       // what SolveGoal returns when the helper rejects the goal.
       if(( tmpstream = SolveGoal(iterator, frame, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Any stream other than the empty stream counts as success, whatever it contains.
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
        
        // Reached when SolveGoal returned the empty stream. Execute then takes the ExecuteBody
        // branch.
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
      /// <summary>
      /// A one-step solver. It makes a single check and, on a match, a single binding, without
      /// recursing into sub-goals. The result is either the empty stream or the stream produced by
      /// SolveBody for the goal's arguments.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoal( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {
           // exp is reassigned to the helper's return value. From here on it is whatever
           // wfeFunctorCheckExpression produced for the check against CallFunctor, not necessarily
           // the expression passed in. A null return means the goal is rejected.
           if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.CallFunctor)) != null)
           {
               // The returned expression is cast to Compound, and its cdr drops the first element
               // before going to SolveBody. For a returned list (x a b), SolveBody receives (a b)
               // and cframe is passed through unchanged.
               return SolveBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
           }
           // Rejected goals produce the shared empty stream, which Succeeds maps to Globals.FALSE.
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
       /// <summary>
       /// Treats the whole argument list of an accepted goal as one segment, delegating directly to
       /// BindSegment2 with the caller's frame.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBody( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       { 
           // exp is passed twice, as both the expression and the initial segment, because solving
           // starts with the segment covering the entire argument list.
           return BindSegment2(exp, exp, cframe, env, globals);
       }
       
      /// <summary>
      /// Produces the solution stream by extending cframe with one binding. Whatever
      /// cframe.addBinding returns is handed back unchanged as the Flowable that Succeeds tests
      /// against the empty stream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , 
     	  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
      	// SegmentVariable is bound to a new SegmentAtom built from exp and Compound.nil. When
      	// called from Succeeds, cframe is PairFrame.nil, so this is the frame's only binding. For
      	// example, arguments (a b) give SegmentVariable a segment over (a b) paired with nil.
      	return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      }
    }
}
