/*
 * Maps two grid control events to rewrite forms for an event migration step: one emits
 * "AfterSelectChange", the other "InitializeRow". Each class is a closure whose apply binds the
 * call's arguments under KindSymbol and hands the resulting environment to its Run method. Run
 * reads that bound expression and tries two matchers in order: a primary one for a bare
 * ApplyEventDeclMarker form and, only if that fails, a fallback one for a bare
 * ApplyEventCallMarker form. A matcher signals failure with the shared empty stream and success
 * with its unchanged starting frame. Run adjoins that frame to the environment and builds its
 * result through the function bound to ListSymbol, or returns the empty compound when neither form
 * matches.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{

    /// <summary>
    /// Holds events for control 'SSDBGrid'
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDBGrid_SelChange : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Passes the environment to the base closure, which keeps it as the env that apply later
        /// starts from.
        /// </summary>
        public SSDataWidgets_B_SSDBGrid_SelChange(Kablok.Runtime.evaluator.environments.Environment env):
            base(env)
        {
        }

        /// <summary>
        /// Runs when the closure is called with an argument list. It returns whatever
        /// RunSelectChange builds, so an input that matches neither marker yields the empty
        /// compound rather than an error.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Environment xenv;
            // Binds the call's args under KindSymbol, starting from the captured environment, so
            // that RunSelectChange can look the expression to rewrite up by that symbol.
            xenv = Kablok.Runtime.matcher.MUtils.mmpat(SymbolCatalog.KindSymbol, args, env);
            
            // Only the extended environment and globals are handed on; matching and list building
            // both happen in RunSelectChange.
            return RunSelectChange(xenv, globals);
        }

        /// <summary>
        /// Chooses between two rewrites of the expression bound to KindSymbol. The primary matcher
        /// is tried first, so the migration rewrite takes precedence. The fallback matcher is
        /// reached only when the primary one returns the empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable RunSelectChange(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Takes the head of the KindSymbol binding as the expression to match. The cast
            // assumes that head is a Sexp and throws InvalidCastException otherwise.
            Kablok.Runtime.parser.sexpressions.Sexp exp213 = (Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolCatalog.KindSymbol).getHead();
            Kablok.Runtime.evaluator.streams.Flowable result213 = null;
            // Matching starts from the empty pair frame. Neither matcher adds bindings, so a
            // successful match hands this same frame back.
            Kablok.Runtime.evaluator.environments.Frame cframe213 = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Success is detected by reference comparison with KStream.theEmptyStream, so a
            // matcher must return that exact instance to signal failure; any other value, even an
            // empty one, counts as a match.
            if ((result213 = MatchPrimarySelChange(exp213, cframe213, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The frame at the head of the match result is adjoined first, so ListSymbol below
                // is looked up in the extended environment.
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)result213.getHead());
                // Builds (DefaultEventMigrationFun "AfterSelectChange" args-type handler-type
                // (EventCorrectionAddStatements (SegmentSymbol def1 def2 def3))) through the
                // function bound to ListSymbol. Each def is (DefKeyword name (IntegerKeyword) 0),
                // for SelType, Cancel and DispSelRowOverflow in that order. Every element is
                // wrapped in a QuotedAtom. The inner list calls run before the outer ones because
                // they are arguments of the crossCons chains, and every apply gets null for exp.
                // The chains end in Compound.nil.
                return env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DefaultEventMigrationFun)).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AfterSelectChange"))).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs"))).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler"))).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.EventCorrectionAddStatements)).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.SegmentSymbol)).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DefKeyword)).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelType"))).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IntegerKeyword)).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                , null, globals)).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0))).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals)).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DefKeyword)).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel"))).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IntegerKeyword)).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                , null, globals)).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0))).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals)).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DefKeyword)).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DispSelRowOverflow"))).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IntegerKeyword)).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                , null, globals)).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0))).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals)).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals)).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                , null, globals)).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                , null, globals);
            }
            else
            {
                // Reached only when the primary match failed. The same starting frame is reused,
                // and env is still unextended because it is reassigned only on success.
                if ((result213 = MatchFallbackSelChange(exp213, cframe213, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // As in the primary branch, the match frame is adjoined before ListSymbol is
                    // looked up.
                    env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)result213.getHead());
                    // Produces the shorter three-element form (DefaultCallEventFun
                    // "AfterSelectChange" CallEventDefaultCorrection). It names the event but
                    // carries no type names and no added declarations.
                    return env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                    ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DefaultCallEventFun)).crossCons(
                    ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AfterSelectChange"))).crossCons(
                    ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallEventDefaultCorrection)).crossCons(
                    Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    )
                    , null, globals);
                }
                else
                {
                    // Neither marker matched, so the empty compound is returned. Callers get an
                    // empty list here, not the empty stream or null.
                    return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }

        /// <summary>
        /// Matches an expression whose functor is ApplyEventCallMarker and hands its remaining
        /// elements to FinishFallbackSelChange. Any other expression yields the empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchFallbackSelChange(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result from wfeFunctorCheckExpression means the functor differed. A non-null
            // result replaces exp and is then treated as a Compound.
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ApplyEventCallMarker)) != null)
            {
                // cdr drops the marker itself, leaving only the elements that followed it for the
                // arity check.
                return FinishFallbackSelChange(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an empty remainder. (ApplyEventCallMarker) passes and returns cframe
        /// unchanged as the Flowable result, while (ApplyEventCallMarker x) fails with the empty
        /// stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable FinishFallbackSelChange(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The test is a reference comparison against Compound.nil, the end of every list the
            // code builds.
            if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same shape as the fallback matcher but keyed on ApplyEventDeclMarker; RunSelectChange
        /// makes this check first.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchPrimarySelChange(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ApplyEventDeclMarker)) != null)
            {
                // The marker is dropped here too, and the check on what remains decides the match.
                return FinishPrimarySelChange(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds with the unchanged frame only when nothing follows ApplyEventDeclMarker. For
        /// example, (ApplyEventDeclMarker) matches and (ApplyEventDeclMarker a b) does not.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable FinishPrimarySelChange(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    }

    /// <summary>
    /// Holds events for control 'SSDBGrid'
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDBGrid_RowLoaded : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Passes the environment to the base closure, as the selection class does.
        /// </summary>
        public SSDataWidgets_B_SSDBGrid_RowLoaded(Kablok.Runtime.evaluator.environments.Environment env):
            base(env)
        {
        }

        /// <summary>
        /// Binds args under KindSymbol in the same way as the selection closure, then delegates to
        /// RunRowLoaded.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Environment xenv;
            // The extended environment is what RunRowLoaded reads the matched expression from.
            xenv = Kablok.Runtime.matcher.MUtils.mmpat(SymbolCatalog.KindSymbol, args, env);
            
            return RunRowLoaded(xenv, globals);
        }

        /// <summary>
        /// Uses the same two-step dispatch as RunSelectChange. It differs only in the event name
        /// and in the declaration added by the primary rewrite.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable RunRowLoaded(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Reads the expression to rewrite from the head of the KindSymbol binding, with the
            // same cast assumption as the selection class.
            Kablok.Runtime.parser.sexpressions.Sexp exp216 = (Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolCatalog.KindSymbol).getHead();
            Kablok.Runtime.evaluator.streams.Flowable result216 = null;
            Kablok.Runtime.evaluator.environments.Frame cframe216 = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The primary check runs first, and its failure is again signaled by the shared empty
            // stream instance.
            if ((result216 = MatchPrimaryRowLoaded(exp216, cframe216, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The adjoined frame is the unchanged empty frame from the matcher, added before
                // ListSymbol is looked up.
                env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)result216.getHead());
                // Builds (DefaultEventMigrationFun "InitializeRow" args-type handler-type
                // (EventCorrectionAddStatements (SegmentSymbol (DefKeyword "Bookmark"
                // (IntegerKeyword) init)))). Unlike the selection rewrite, the single declaration
                // gets a built initializer instead of 0. init is (DotKeyword (DotKeyword
                // (IdKeyword "eventArgs") (IdKeyword "Row")) (IdKeyword "Index")): the first two
                // ids sit in an inner DotKeyword form, and that form is the left operand of the
                // outer one, with Index on the right.
                return env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DefaultEventMigrationFun)).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitializeRow"))).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.InitializeRowEventArgs"))).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.InitializeRowEventHandler"))).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.EventCorrectionAddStatements)).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.SegmentSymbol)).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DefKeyword)).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark"))).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IntegerKeyword)).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                , null, globals)).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotKeyword)).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotKeyword)).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdKeyword)).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs"))).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                , null, globals)).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdKeyword)).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row"))).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                , null, globals)).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                , null, globals)).crossCons(
                (env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdKeyword)).crossCons(
                ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index"))).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                , null, globals)).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                , null, globals)).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals)).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                , null, globals)).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                , null, globals)).crossCons(
                Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                , null, globals);
            }
            else
            {
                // Reached only after the primary matcher returned the empty stream, with the
                // original frame and environment.
                if ((result216 = MatchFallbackRowLoaded(exp216, cframe216, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)result216.getHead());
                    // Produces (DefaultCallEventFun "InitializeRow" CallEventDefaultCorrection),
                    // mirroring the selection fallback with only the event name changed.
                    return env.lookupVariable(SymbolCatalog.ListSymbol).apply(
                    ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DefaultCallEventFun)).crossCons(
                    ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitializeRow"))).crossCons(
                    ((Kablok.Runtime.parser.sexpressions.Sexp)new Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallEventDefaultCorrection)).crossCons(
                    Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    )
                    , null, globals);
                }
                else
                {
                    // No marker matched, so the empty compound is returned and no rewrite is
                    // produced.
                    return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }

        /// <summary>
        /// Accepts only a form headed by ApplyEventCallMarker and passes what follows the marker to
        /// FinishFallbackRowLoaded.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchFallbackRowLoaded(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ApplyEventCallMarker)) != null)
            {
                return FinishFallbackRowLoaded(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns cframe when the marker had no arguments and the empty stream otherwise. For
        /// example, (ApplyEventCallMarker x) fails.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable FinishFallbackRowLoaded(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The primary matcher for row loading, keyed on ApplyEventDeclMarker and tried before the
        /// fallback.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryRowLoaded(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ApplyEventDeclMarker)) != null)
            {
                return FinishPrimaryRowLoaded(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires that nothing follows ApplyEventDeclMarker. On success the starting frame is
        /// returned as is, and RunRowLoaded adjoins it.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable FinishPrimaryRowLoaded(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    }

}
