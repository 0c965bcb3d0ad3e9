/*
 * Tests and matches s-expressions for a closure, returning result streams where the empty stream
 * means no match and a returned frame stands for one match with its bindings. The ten branch
 * methods each receive an already evaluated condition. A false condition leads to an equality test
 * between the value bound to OldTypeCompleteNameSymbol and one fixed type-name atom, and that
 * outcome is passed on through an internal function. Any other decided value is returned as it is.
 * The matching methods check an expression's functor, then walk its argument list and extend the
 * frame with addBinding under well-known symbols: a consumed segment, a single element, or the
 * remaining tail. Whenever a step yields more than one result or needs deferred alternatives, the
 * rest of the work is wrapped in a GenericInternalFunction or GenericPromise together with the
 * locals it needs.
 */
namespace Zenletia.VBUpgrade.Closures26 {
    using System;
    
    
    public partial class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Receives the outcome of an earlier test. If symbolicP holds for arg, the condition
        /// cannot be decided here, so evaluation stops with an UnknownErrorException instead of
        /// choosing a path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())  {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // The == compares references, so only the Globals.FALSE object itself counts as false.
            // Every other non-symbolic value takes the pass-through path below.
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))  {
                // Builds the two-element argument list (value of OldTypeCompleteNameSymbol,
                // ComctlToolBarTypeName) by consing twice onto Compound.nil. It then applies the
                // function bound to EqualPredicateSymbol in env, with null as its second argument,
                // and flatmaps the outcome into an internal function that carries env and globals
                // plus the integer 83.
                return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( VbUpgradeNameAtoms.ComctlToolBarTypeName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( null)), globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 83, new object[] {
                            env,
                            globals}));
            }
            else {
                // A decided, non-false condition comes back unchanged and no comparison is made
                // for it.
                return arg;
            }
        }
        
        /// <summary>
        /// Follows the same steps as ApplyFirstBranch, but compares against M4ToolBarTypeName and
        /// hands 82 to the internal function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())  {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))  {
                return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( VbUpgradeNameAtoms.M4ToolBarTypeName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( null)), globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 82, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Follows the same steps, comparing against MsComctlToolStripDropDownButtonTypeName and
        /// handing on 81.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())  {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))  {
                return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( VbUpgradeNameAtoms.MsComctlToolStripDropDownButtonTypeName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( null)), globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 81, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Follows the same steps, comparing against ComctlToolStripDropDownButtonTypeName and
        /// handing on 80.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFourthBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())  {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))  {
                return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( VbUpgradeNameAtoms.ComctlToolStripDropDownButtonTypeName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( null)), globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 80, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Follows the same steps, comparing against MsComctlTabsTypeName and handing on 79.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFifthBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())  {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))  {
                return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( VbUpgradeNameAtoms.MsComctlTabsTypeName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( null)), globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 79, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Follows the same steps, comparing against ComctlTabsTypeName and handing on 78.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySixthBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())  {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))  {
                return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( VbUpgradeNameAtoms.ComctlTabsTypeName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( null)), globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 78, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Follows the same steps, comparing against M4TabsTypeName and handing on 77.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySeventhBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())  {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))  {
                return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( VbUpgradeNameAtoms.M4TabsTypeName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( null)), globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 77, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Follows the same steps, comparing against TabDlgSsTabTypeName and handing on 76.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEighthBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())  {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))  {
                return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( VbUpgradeNameAtoms.TabDlgSsTabTypeName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( null)), globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 76, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Follows the same steps, comparing against M4TabStripTypeName and handing on 75.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNinthBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())  {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))  {
                return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( VbUpgradeNameAtoms.M4TabStripTypeName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( null)), globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 75, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Follows the same steps, comparing against MhTabTypeName and handing on 74. As in every
        /// branch, a symbolic condition throws before any lookup in env happens.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTenthBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())  {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))  {
                return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( VbUpgradeNameAtoms.MhTabTypeName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( null)), globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 74, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Has the same symbolic guard as the branch methods but makes no comparison. A false
        /// condition yields Globals.FALSE and any other decided value is returned, so the output
        /// equals the input for every non-symbolic arg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NormalizeCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP())  {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))  {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Entry point for matching an expression against a WfcObjectSymbol form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is overwritten with the checker's result. A non-null result is then treated as a
            // Compound, and its cdr, the argument list, goes to EvaluateSequence. A null result
            // gives the empty stream, meaning no match.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( WellKnownSymbols.WfcObjectSymbol)))) != null) {
                return EvaluateSequence((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), (( Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)), (( Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env)), (( Zenletia.Kablok.Runtime.evaluator.Globals)(globals)));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the list twice, as segment start and as cursor, so the segment being collected
        /// begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateSegmentBody(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches leading elements one at a time with EvaluateHead and collects them as a segment
        /// bound to AttributesSymbol, then matches what follows with EvaluateRemaining. Only the
        /// point where the head first fails, or the end of the list, is tried as the segment's end
        /// in this method.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable above = null;
            // cont is the frame that head matching runs in. It starts as the incoming frame and is
            // replaced by the frame each single head match returns.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cont = cframe;
            // The segment runs from iseg to exp, and at this point it is empty because both are
            // the same list.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom last = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding goes into cframe, which is later used by EvaluateRemaining. cont was
            // copied before this line, so head matching does not see the AttributesSymbol binding.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.AttributesSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( last))));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The empty stream from EvaluateHead means the current element does not match the
                // head, which ends the segment.
                if ((above = EvaluateHead(exp.car, cont, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // With exactly one result, that result is used as the frame for the next
                    // element, so the loop stays deterministic.
                    if (above.isSingletonStream()) {
                        cont = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(above.getHead()));
                    }
                    else {
                        // With several results, the rest of the walk is handed to an internal
                        // function. It gets the advanced exp, iseg, env and globals. The array
                        // does not include last or cframe.
                        return above.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 73, new object[] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                }
                else {
                    // The element that failed is still the first element of exp, so
                    // EvaluateRemaining receives it as the start of the remaining list.
                    return EvaluateRemaining(exp, cframe, env, globals);
                }
                // last is the same object bound in cframe, so moving its end here extends the
                // bound segment after each successful match. For (a b c) where only a matches, the
                // end moves to (b c), the segment covers a, and EvaluateRemaining gets (b c).
                last.setEnd(exp);
            }
            // Reached only when every element matched the head. EvaluateRemaining then gets nil
            // and returns the empty stream, so a list made up entirely of head matches yields no
            // result.
            return EvaluateRemaining(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards to m112572 with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return m112572(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Needs at least two elements. For (b c d), ActiveXFlagSymbol is bound to b. c is then
        /// evaluated through EvaluateAndInterleave in that extended frame, and the tail (d) is
        /// carried into the continuation with env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ActiveXFlagSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( exp.car))));
                exp = exp.cdr;
            }
            else {
                // No element is left to bind to ActiveXFlagSymbol, so this match fails.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A single element left, as in (b), is bound to ActiveXFlagSymbol above, but this
            // check then fails and yields the empty stream.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return EvaluateAndInterleave(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 72, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds NameSymbol to the first element and then binds the whole remaining tail. For (x y
        /// z), NameSymbol is x and RestSymbol gets the segment (y z). An empty list gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Passes the tail as both segment start and cursor, in the same shape as
            // EvaluateSegmentBody's arguments.
            return BindSegmentOperands(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The segment runs from exp to Compound.nil, so it covers every remaining element,
            // including none when exp is nil.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
            // The extended frame is itself returned as the single result, which is how a plain
            // successful match is expressed.
            return cframe;
        }
        
        /// <summary>
        /// Produces results from two sources: the stream from m112576 right away, and further
        /// results from a GenericPromise that is interleaved with that stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // backCframe keeps the frame as it was on entry. The promise receives this frame
            // together with the same exp, env and globals.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame backCframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable left = null;
            left = m112576(exp, cframe, env, globals);
            return left.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 71, new object[] {
                        exp,
                        backCframe,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Forwards to EvaluateGuarded with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateGuarded(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards to EvaluateGuardedSequence with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateGuardedSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards to z1112591 with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchApply(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return z1112591(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards to m112588 with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return m112588(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards to z1112585 with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchLambda(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return z1112585(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards to m112582 with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return m112582(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards to z1112579 with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchQuote(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return z1112579(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts only forms headed by ConstructorSymbol. For any other form,
        /// wfeFunctorCheckExpression's null result leads to the empty stream. A match passes the
        /// argument list to CheckTrailingEmpty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuarded(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( WellKnownSymbols.ConstructorSymbol)))) != null) {
                return CheckTrailingEmpty((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), (( Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)), (( Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env)), (( Zenletia.Kablok.Runtime.evaluator.Globals)(globals)));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when the argument list has exactly one element and that element is equalp
        /// to ColumnHeaderTypeName. In that case the frame is returned unchanged and nothing is
        /// bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrailingEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Negated disjunction: the test holds when exp is not nil, exp.cdr is nil and the
            // first element matches. For example, (ColumnHeaderTypeName) returns the frame, while
            // () or (ColumnHeaderTypeName x) return the empty stream.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( VbUpgradeNameAtoms.ColumnHeaderTypeName)))))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies the same ConstructorSymbol functor check as EvaluateGuarded, but hands the
        /// argument list to m112592 instead of testing it here. A non-matching form yields the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( WellKnownSymbols.ConstructorSymbol)))) != null) {
                return m112592((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), (( Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe)), (( Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env)), (( Zenletia.Kablok.Runtime.evaluator.Globals)(globals)));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
