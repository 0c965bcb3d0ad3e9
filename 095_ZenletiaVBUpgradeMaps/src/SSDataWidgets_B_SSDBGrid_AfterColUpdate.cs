/*
 * Rewrites a matched event expression into a migration description for the "AfterCellUpdate"
 * event. apply binds its arguments under KindSymbol, and BuildAfterCellUpdate then tries two
 * patterns on that binding's head in a fixed order. If the expression is tagged with
 * ApplyEventDeclMarker and has nothing after the marker, the declaration form is built. If it is
 * tagged with ApplyEventCallMarker and has nothing after the marker, the call form is built.
 * Otherwise the empty list is returned. Each result list is assembled by applying the
 * environment's ListSymbol function to nested quoted atoms.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps {
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_AfterColUpdate : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public SSDataWidgets_B_SSDBGrid_AfterColUpdate(Environment env ) : base(env) {}
/// <summary>
/// Binds args under KindSymbol with MUtils.mmpat, using the closure's captured env, and hands the
/// resulting environment on.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		Environment n = null;
	n = MUtils.mmpat(SymbolCatalog.KindSymbol, args, env);
	return BuildAfterCellUpdate(n, globals);}
public Flowable BuildAfterCellUpdate(Environment env, Globals globals) {
		// Only the head of the KindSymbol value is matched; anything after it is ignored.
		Sexp exp = env.lookupVariable(SymbolCatalog.KindSymbol).getHead();
		Flowable stream = null;
		Frame cframe = PairFrame.nil;
		// The declaration pattern is tried first, so an expression matching both patterns gets the
		// declaration form.
		bool bres = (stream = ParseFirstClause(exp, cframe, env, globals)) == KStream.theEmptyStream;
		if ( !bres ) {
		// Both clauses return the empty starting frame, so adjoining it adds no bindings before
		// the list function is looked up.
		env = env.adjoin((Frame)stream.getHead());
        // Builds (DefaultEventMigrationFun "AfterCellUpdate" "Object"
        // "Infragistics.Win.UltraWinGrid.CellEventArgs" (EventParamsToEventArgsPropsCorrection
        // (SegmentSymbol (EPair "ColIndex" "Cell.Column.Index")))). Inner lists are built first
        // and consed on before the nil tail.
        return env.lookupVariable(SymbolCatalog.ListSymbol).apply((new QuotedAtom(SymbolCatalog.DefaultEventMigrationFun)).crossCons((new QuotedAtom(new StringAtom("AfterCellUpdate"))).crossCons((new QuotedAtom(new StringAtom("Object"))).crossCons((new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.CellEventArgs"))).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply((new QuotedAtom(SymbolCatalog.EventParamsToEventArgsPropsCorrection)).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply((new QuotedAtom(SymbolCatalog.SegmentSymbol)).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply((new QuotedAtom(SymbolCatalog.EPair)).crossCons((new QuotedAtom(new StringAtom("ColIndex"))).crossCons((new QuotedAtom(new StringAtom("Cell.Column.Index"))).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))))), null, globals);
	} else {
        bres = (stream = ParseSecondClause(exp, cframe, env, globals)) == KStream.theEmptyStream;
        if ( !bres ) {
        env = env.adjoin((Frame)stream.getHead());
        // Builds (DefaultCallEventFun "AfterCellUpdate" (CallEventChangeEventArgsCorrection
        // "Infragistics.Win.UltraWinGrid.CellEventArgs" (SegmentSymbol (NothingKeyword)))).
        return env.lookupVariable(SymbolCatalog.ListSymbol).apply((new QuotedAtom(SymbolCatalog.DefaultCallEventFun)).crossCons((new QuotedAtom(new StringAtom("AfterCellUpdate"))).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply((new QuotedAtom(SymbolCatalog.CallEventChangeEventArgsCorrection)).crossCons((new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.CellEventArgs"))).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply((new QuotedAtom(SymbolCatalog.SegmentSymbol)).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply((new QuotedAtom(SymbolCatalog.NothingKeyword)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals);
        } else {
		stream = PairFrame.nil;
		// Neither pattern matched, so the result is the empty list rather than an exception.
		return Compound.nil;
        }
        }
	}
/// <summary>
/// A null result from the functor check means no match, and the empty stream is returned. Otherwise
/// the tail after the marker goes to FinishSecondClause.
/// </summary>
public Flowable ParseSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
   exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventCallMarker);
   if ( exp != null ) {
        return FinishSecondClause(((Compound)exp).cdr,cframe,env,globals);
   } else {
        return KStream.theEmptyStream;
   }
}
/// <summary>
/// Accepts only an empty tail. For example, the marker followed by one argument gives the empty
/// stream.
/// </summary>
public Flowable FinishSecondClause(Compound exp, Frame cframe, Environment env, Globals globals) {
   if (exp == Compound.nil) {
        return cframe;
   } else {
        return KStream.theEmptyStream;
   }
}
/// <summary>
/// Same shape as ParseSecondClause, but it checks for ApplyEventDeclMarker.
/// </summary>
public Flowable ParseFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
   exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventDeclMarker);
   if ( exp != null ) {
        return FinishFirstClause(((Compound)exp).cdr,cframe,env,globals);
   } else {
        return KStream.theEmptyStream;
   }
}
/// <summary>
/// Returns cframe unchanged when nothing follows the marker, which signals a successful match to
/// the caller.
/// </summary>
public Flowable FinishFirstClause(Compound exp, Frame cframe, Environment env, Globals globals) {
   if (exp == Compound.nil) {
        return cframe;
   } else {
        return KStream.theEmptyStream;
   }
}
}
}
