/*
 * Rewrites a matched event expression into a migration description for the "CellChange" event.
 * apply binds its arguments under KindSymbol, and BuildCellChange then tries the declaration
 * pattern (ApplyEventDeclMarker) before the call pattern (ApplyEventCallMarker). Each pattern must
 * have nothing after its marker. If neither matches, the empty list is returned. The call form has
 * the same shape as the other grid event maps. The declaration form differs: it passes
 * EventCorrectionLeaveSameArgs in place of a property-renaming correction.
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
	public class SSDataWidgets_B_SSDBGrid_Change : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public SSDataWidgets_B_SSDBGrid_Change(Environment env ) : base(env) {}
/// <summary>
/// Binds args under KindSymbol using the closure's captured env before building.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		Environment n = null;
	n = MUtils.mmpat(SymbolCatalog.KindSymbol, args, env);
	return BuildCellChange(n, globals);}
public Flowable BuildCellChange(Environment env, Globals globals) {
		Sexp exp = env.lookupVariable(SymbolCatalog.KindSymbol).getHead();
		Flowable stream = null;
		Frame cframe = PairFrame.nil;
		// Trying the declaration clause first means it wins when both could match.
		bool bres = (stream = ParseFirstClause(exp, cframe, env, globals)) == KStream.theEmptyStream;
		if ( !bres ) {
		env = env.adjoin((Frame)stream.getHead());
        // Builds (DefaultEventMigrationFun "CellChange" "Object"
        // "Infragistics.Win.UltraWinGrid.CellEventArgs" EventCorrectionLeaveSameArgs). It has no
        // segment or pair list, unlike the AfterCellUpdate declaration.
        return env.lookupVariable(SymbolCatalog.ListSymbol).apply((new QuotedAtom(SymbolCatalog.DefaultEventMigrationFun)).crossCons((new QuotedAtom(new StringAtom("CellChange"))).crossCons((new QuotedAtom(new StringAtom("Object"))).crossCons((new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.CellEventArgs"))).crossCons((new QuotedAtom(SymbolCatalog.EventCorrectionLeaveSameArgs)).crossCons(Compound.nil))))), null, globals);
	} else {
        bres = (stream = ParseSecondClause(exp, cframe, env, globals)) == KStream.theEmptyStream;
        if ( !bres ) {
        env = env.adjoin((Frame)stream.getHead());
        // Builds (DefaultCallEventFun "CellChange" (CallEventChangeEventArgsCorrection
        // "Infragistics.Win.UltraWinGrid.CellEventArgs" (SegmentSymbol (NothingKeyword)))).
        return env.lookupVariable(SymbolCatalog.ListSymbol).apply((new QuotedAtom(SymbolCatalog.DefaultCallEventFun)).crossCons((new QuotedAtom(new StringAtom("CellChange"))).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply((new QuotedAtom(SymbolCatalog.CallEventChangeEventArgsCorrection)).crossCons((new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.CellEventArgs"))).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply((new QuotedAtom(SymbolCatalog.SegmentSymbol)).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply((new QuotedAtom(SymbolCatalog.NothingKeyword)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals);
        } else {
		stream = PairFrame.nil;
		// No pattern matched, so the empty list is returned.
		return Compound.nil;
        }
        }
	}
/// <summary>
/// A null from the functor check gives the empty stream. Otherwise the tail after
/// ApplyEventCallMarker must be empty for a match.
/// </summary>
public Flowable ParseSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
   exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventCallMarker);
   if ( exp != null ) {
        return FinishSecondClause(((Compound)exp).cdr,cframe,env,globals);
   } else {
        return KStream.theEmptyStream;
   }
}
public Flowable FinishSecondClause(Compound exp, Frame cframe, Environment env, Globals globals) {
   if (exp == Compound.nil) {
        return cframe;
   } else {
        return KStream.theEmptyStream;
   }
}
/// <summary>
/// Checks against ApplyEventDeclMarker; the tail must then be empty, as checked in
/// FinishFirstClause.
/// </summary>
public Flowable ParseFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
   exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventDeclMarker);
   if ( exp != null ) {
        return FinishFirstClause(((Compound)exp).cdr,cframe,env,globals);
   } else {
        return KStream.theEmptyStream;
   }
}
public Flowable FinishFirstClause(Compound exp, Frame cframe, Environment env, Globals globals) {
   if (exp == Compound.nil) {
        return cframe;
   } else {
        return KStream.theEmptyStream;
   }
}
}
}
