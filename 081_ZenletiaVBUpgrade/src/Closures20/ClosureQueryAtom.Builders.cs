/*
 * Builds the argument frame for a closure query and evaluates its body, which sorts a function
 * reference into an ordinary call, a user-control internal event call or an intrinsic event, and
 * then picks how to produce the result. BuildArgumentFrame binds the function reference and its
 * expressions. EvaluateBody reads those bindings from the environment, derives argument
 * declarations and defines a chain of flag variables in that environment, each built from earlier
 * ones, so the steps must run in the order written. Truth is tested throughout by comparing
 * getHead() with Globals.FALSE, so any other value counts as true.
 */
namespace Zenletia.VBUpgrade.Closures20
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public partial class ClosureQueryAtom : ClosureAtom
    {
        /// <summary>
        /// Accepts only a two-element compound, starting from PairFrame.nil: the first element is
        /// bound as FunctionRef and the second as Expressions. Any other length, including zero,
        /// returns the empty stream instead of a frame, so callers must handle both kinds of
        /// result.
        /// </summary>
        public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            int num = exp.Length();
            if (num == 2)
            {
                frame = frame.addBinding(new Binding(UpgradeSymbols.FunctionRef, (Flowable) exp.car));
                // Moving to cdr makes car the second element, which is bound as Expressions.
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(UpgradeSymbols.Expressions, (Flowable) exp.car));
                exp = exp.cdr;
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Relies on FunctionRef already being defined in env, as bound by BuildArgumentFrame. Each
        /// defineVariable or setVariable result is forced before the next step, so later lookups
        /// see the values in sequence.
        /// </summary>
        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(UpgradeSymbols.ArgDecls, this.EvaluateQuery(env, globals))).forceAllSolutions();
            this.ExpandTemplate(env, globals).forceAllSolutions();
            // Replaces ArgDecls with FixArgDeclArrays applied to two arguments: the current
            // ArgDecls and the name that the symbol table's GetCompleteName gives for FunctionRef.
            // It has to run after the query has defined ArgDecls.
            env.setVariable(UpgradeSymbols.ArgDecls, env.lookupVariable(UpgradeSymbols.FixArgDeclArrays).apply(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons((Compound) Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            ((Sexp) env.defineVariable(UpgradeSymbols.Temp, (Flowable) Compound.nil)).forceAllSolutions();
            ((Sexp) env.defineVariable(UpgradeSymbols.ExternalUsercontrolEventCall, (env.lookupVariable(UpgradeSymbols.IsUsercontrolComponent).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons((Compound) Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(UpgradeSymbols.IsUcEventCall).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons((Compound) Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();

            // True only when a user control is being migrated, TestPattern succeeds and
            // RaiseEventPredicate holds for FunctionRef. TestPattern is not evaluated when no
            // migration is under way, and the predicate is skipped when TestPattern fails.
            Flowable internalCall;
            if (env.lookupVariable(UpgradeSymbols.IsMigratingUsercontrol).getHead() != Globals.FALSE
                && ((this.TestPattern(env, globals).getHead() == Globals.FALSE) ? Globals.FALSE : MUtils.the_sexecuting(UpgradeSymbols.RaiseEventPredicate, env.lookupVariable(UpgradeSymbols.FunctionRef))).getHead() != Globals.FALSE)
            {
                // Checks an event whose name joins CurrentModuleName, the character held in
                // VbNameTable.CharUnderscore and the component id of FunctionRef, passing the
                // segment length of ArgDecls as well. For a module M and an id C the name is M,
                // then that character, then C. The one-character compound is created in
                // CompoundSlot09 on first use and reused afterwards.
                internalCall = env.lookupVariable(UpgradeSymbols.CheckIfThisIsAnEvent).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(env.lookupVariable(UpgradeSymbols.String).apply(VbNameTable.CompoundSlot09 ?? (VbNameTable.CompoundSlot09 = new Compound(VbNameTable.CharUnderscore, Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.GetComponentId).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                internalCall = Globals.FALSE;
            }
            ((Sexp) env.defineVariable(UpgradeSymbols.InternalUsercontrolEventCall, internalCall)).forceAllSolutions();

            Flowable intrinsicEvent;
            // Only user-control components can carry an intrinsic event. Among them, references
            // that IsUsercontrolEventCall recognises give FALSE, and the rest are checked by event
            // name, argument segment length and the symbol-table type of the component's AmpId.
            if (env.lookupVariable(UpgradeSymbols.IsUsercontrolComponent).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons((Compound) Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                Flowable notEventCall = (env.lookupVariable(UpgradeSymbols.IsUsercontrolEventCall).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons((Compound) Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
                intrinsicEvent = (notEventCall.getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(UpgradeSymbols.CheckIfThisIsAnEvent).apply(env.lookupVariable(UpgradeSymbols.GetEventName).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons(Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.AmpId).apply(env.lookupVariable(UpgradeSymbols.GetComponentId).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
            }
            else
            {
                intrinsicEvent = Globals.FALSE;
            }
            ((Sexp) env.defineVariable(UpgradeSymbols.IntrinsicEvent, intrinsicEvent)).forceAllSolutions();

            ((Sexp) env.defineVariable(UpgradeSymbols.Compname, (Flowable) VbNameTable.EmptyText)).forceAllSolutions();
            ((Sexp) env.defineVariable(UpgradeSymbols.Eventname, (Flowable) VbNameTable.EmptyText)).forceAllSolutions();
            // Both names start as empty text, and Compname is then overwritten with the result of
            // the adjoined-frame solve.
            env.setVariable(UpgradeSymbols.Compname, this.SolveWithAdjoinedFrame(env, globals)).forceAllSolutions();

            // The combined test is true only when IntrinsicEvent is FALSE and
            // InternalUsercontrolEventCall is not. Every other combination falls back to
            // RunSolveQuery, so an intrinsic event goes there whatever the internal call value is.
            Flowable notIntrinsic = (env.lookupVariable(UpgradeSymbols.IntrinsicEvent).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
            if (((notIntrinsic.getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(UpgradeSymbols.InternalUsercontrolEventCall)).getHead() == Globals.FALSE)
            {
                return this.RunSolveQuery(env, globals);
            }
            // A non-empty argument segment is evaluated directly. An empty segment instead yields
            // a segment of the Me keyword id followed by the KeywordNothing result, with the Me
            // compound cached in CompoundSlot08.
            if (env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
            {
                return this.Evaluate(env, globals);
            }
            return env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.KeywordId).apply(VbNameTable.CompoundSlot08 ?? (VbNameTable.CompoundSlot08 = new Compound(VbNameTable.MeKeyword, Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordNothing).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }
    }
}
