/*
 * Turns an event-declaration or event-call expression into a list that targets AfterCellActivate,
 * and is run as a closure the Kablok evaluator applies to an argument list. apply prepares an
 * environment from the arguments, and BindRowColChangeHandler classifies the expression bound
 * under KindSymbol, trying the declaration shape before the call shape. Each shape pairs an
 * Extract method, which checks the functor marker, with a Finish method, which rejects any
 * trailing argument; KStream.theEmptyStream is the shared failure value. Only the declaration form
 * also carries statements that declare LastRow and LastCol.
 */
using System;
using Env = Zenletia.Kablok.Runtime.evaluator.environments;
using Evaluator = Zenletia.Kablok.Runtime.evaluator;
using Matcher = Zenletia.Kablok.Runtime.matcher;
using Sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using Compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{

    [Serializable]
    public class SSDataWidgets_B_SSDBGrid_RowColChange : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_RowColChange(Env.Environment env) : base(env)
        {
        }
        /// <summary>
        /// The environment that MUtils.mmpat returns for KindSymbol and args is where
        /// BindRowColChangeHandler looks up the expression, so both must use the same symbol.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
            localEnv = MUtils.mmpat(SymbolCatalog.KindSymbol, args, env);
            return BindRowColChangeHandler(localEnv, globals);
        }

        public Flowable BindRowColChangeHandler(Env.Environment env, Evaluator.Globals globals)
        {
            // The head of the KindSymbol binding is the expression to classify.
            Sexpressions.Sexp code = env.lookupVariable(SymbolCatalog.KindSymbol).getHead();
            Flowable result = null;
            // The matchers return this frame unchanged on success, so it is also what gets
            // adjoined below; starting from the empty PairFrame means no new bindings.
            Env.Frame cframe = PairFrame.nil;
            // A match is any result other than the empty-stream instance, tested by reference
            // rather than by value.
            bool managedIfExpValue = (object)(result = ExtractRowColChangeFrame(code, cframe, env, globals)) == (object)KStream.theEmptyStream;
            if (!managedIfExpValue)
            {
                // The matched frame's head is adjoined before ListSymbol is looked up, so any
                // bindings from the match would be visible to that lookup.
                env = env.adjoin((Env.Frame)result.getHead());
                // The result is (DefaultEventMigrationFun "AfterCellActivate"
                // "System.EventArgs" "System.EventHandler"
                // (EventCorrectionAddStatements (SegmentSymbol (DefKeyword "LastRow"
                // (IntegerKeyword) 0) (DefKeyword "LastCol" (IntegerKeyword) 0)))). Both fields
                // start at 0, and they are declared only on this declaration path. The inner lists
                // are built by calling ListSymbol at runtime, while the leaves are quoted atoms so
                // they are not evaluated.
                return env.lookupVariable(SymbolCatalog.ListSymbol).apply(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)SymbolCatalog.DefaultEventMigrationFun)).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)new Atoms.StringAtom("AfterCellActivate"))).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)new Atoms.StringAtom("System.EventArgs"))).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)new Atoms.StringAtom("System.EventHandler"))).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)SymbolCatalog.EventCorrectionAddStatements)).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)SymbolCatalog.SegmentSymbol)).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)SymbolCatalog.DefKeyword)).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)new Atoms.StringAtom("LastRow"))).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)SymbolCatalog.IntegerKeyword)).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)new Atoms.IntegerAtom(0L))).crossCons((Flowable)Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)SymbolCatalog.DefKeyword)).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)new Atoms.StringAtom("LastCol"))).crossCons(env.lookupVariable(SymbolCatalog.ListSymbol).apply(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)SymbolCatalog.IntegerKeyword)).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)new Atoms.IntegerAtom(0L))).crossCons((Flowable)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))))), null, globals);
            }
            else
            {
                // Tried only when the declaration test fails, so an expression headed by the
                // declaration marker never reaches the call form.
                managedIfExpValue = (object)(result = ExtractRowColChangeSpec(code, cframe, env, globals)) == (object)KStream.theEmptyStream;
                if (!managedIfExpValue)
                {
                    env = env.adjoin((Env.Frame)result.getHead());
                    // A call match yields the three-item list (DefaultCallEventFun
                    // "AfterCellActivate" CallEventDefaultCorrection), with no event types and no
                    // added statements.
                    return env.lookupVariable(SymbolCatalog.ListSymbol).apply(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)SymbolCatalog.DefaultCallEventFun)).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)new Atoms.StringAtom("AfterCellActivate"))).crossCons(((Sexpressions.Sexp)new Atoms.QuotedAtom((Sexpressions.Sexp)SymbolCatalog.CallEventDefaultCorrection)).crossCons((Flowable)Compound.nil))), null, globals);
                }
                else
                {
                    result = PairFrame.nil;
                    // Neither shape matched, for example a marker followed by an argument, so the
                    // empty list Compound.nil is returned.
                    return Compound.nil;
                }
            }
        }

        /// <summary>
        /// Matches only when wfeFunctorCheckExpression returns non-null for ApplyEventCallMarker;
        /// that value is cast to Compound and its cdr, the part after the functor, goes to
        /// FinishRowColChangeSpec.
        /// </summary>
        public Flowable ExtractRowColChangeSpec(Sexpressions.Sexp exp, Env.Frame cframe, Env.Environment env, Evaluator.Globals globals)
        {
            if ((object)(exp = Matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexpressions.Sexp)SymbolCatalog.ApplyEventCallMarker)) != null)
            {
                return FinishRowColChangeSpec(((Compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an empty remainder and returns cframe unchanged; a marker with even one
        /// argument fails with the empty stream.
        /// </summary>
        public Flowable FinishRowColChangeSpec(Compounds.Compound exp, Env.Frame cframe, Env.Environment env, Evaluator.Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same two-step test as ExtractRowColChangeSpec, but against ApplyEventDeclMarker, which
        /// selects the declaration form in BindRowColChangeHandler.
        /// </summary>
        public Flowable ExtractRowColChangeFrame(Sexpressions.Sexp exp, Env.Frame cframe, Env.Environment env, Evaluator.Globals globals)
        {
            if ((object)(exp = Matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexpressions.Sexp)SymbolCatalog.ApplyEventDeclMarker)) != null)
            {
                return FinishRowColChangeFrame(((Compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the declaration marker to stand alone, returning cframe unchanged; anything
        /// after it makes the declaration test fail.
        /// </summary>
        public Flowable FinishRowColChangeFrame(Compounds.Compound exp, Env.Frame cframe, Env.Environment env, Evaluator.Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }

}
