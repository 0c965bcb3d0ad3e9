/*
 * Closure bodies for a pattern-matching rule. Three binder methods check how long an operand list
 * is, then either return a frame that binds each operand to a named variable or return the empty
 * stream, so no bindings are produced. Evaluate2 builds a help-file assignment from the current
 * project's help filename and passes it to ResTo. ExecuteLoop saves the old object name in On,
 * replaces ObjectName and sorts Objects, then maps a new MatchClosure2 with index 1 over the
 * sorted objects and flattens the result into Res. Each function these methods call is looked up
 * in the environment they are passed.
 */
namespace Zenletia.VBUpgrade.Closures26 {
    using System;
    using System.Resources;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
	public partial class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Builds and evaluates ResTo(Assign(IdKeyword(HelpFileName),
        /// FixHelpFilename(CurrentProjectHelpFilename))). Each argument list is made by crossCons
        /// onto nil, and the method returns whatever ResTo yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The help-support function is called with an empty argument list only for its effect,
            // and forceAllSolutions drains its result before the lookups below run.
            env.lookupVariable(WellKnownSymbols.AddHelpSupportSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resTo = env.lookupVariable(WellKnownSymbols.ResToSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable assign = env.lookupVariable(WellKnownSymbols.AssignSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(WellKnownSymbols.IdKeywordSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound helpFileArgs = VbUpgradeNameAtoms.CachedCompound46;
            // The argument list (HelpFileName) for IdKeyword is built on the first call and cached
            // in VbUpgradeNameAtoms.CachedCompound46, so later calls reuse the same compound. The
            // cast to object makes the null test a plain reference comparison.
            if ((object) helpFileArgs == null) {
                helpFileArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeNameAtoms.HelpFileName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbUpgradeNameAtoms.CachedCompound46 = helpFileArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable helpFileKeyword = idKeyword.apply(helpFileArgs, null, globals);
            // The current project's help filename is wrapped as a one-element argument list and
            // passed through FixHelpFilename.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fixedHelpFile = env.lookupVariable(WellKnownSymbols.FixHelpFilenameSymbol).apply(env.lookupVariable(WellKnownSymbols.CurrentProjectHelpFilenameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            // Assign receives a two-element list, with the keyword first and the fixed filename
            // second.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignment = assign.apply(helpFileKeyword.crossCons(fixedHelpFile.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            return resTo.apply(assignment.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binder for a one-operand form. For a list (x) it returns a frame holding
        /// OldTypeCompleteName = x. For nil, or a list of two or more items, it returns the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame actionframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Testing for nil first keeps cdr from being read on an empty list.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                actionframe = actionframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.OldTypeCompleteNameSymbol, exp.car));
                return actionframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Gives the shared false value from Globals and reads nothing from the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Uses the same exactly-one-element check as BindSingleOperand but binds the operand to
        /// Exp, so a list such as (a b) yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame actionframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                actionframe = actionframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ExpSymbol, exp.car));
                return actionframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// For a list (n objs t full) the frame binds ObjectName = n, Objects = objs, OldType = t
        /// and OldTypeCompleteName = full, in that order. Any other length, including zero, gives
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame actionframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 4) {
                actionframe = actionframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ObjectNameSymbol, exp.car));
                // Each step moves exp to its tail so the next binding reads the following operand.
                exp = exp.cdr;
                actionframe = actionframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ObjectsSymbol, exp.car));
                exp = exp.cdr;
                actionframe = actionframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.OldTypeSymbol, exp.car));
                exp = exp.cdr;
                actionframe = actionframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.OldTypeCompleteNameSymbol, exp.car));
                exp = exp.cdr;
                return actionframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Statement order matters here. On is defined from ObjectName before ObjectName is
        /// replaced, so On keeps the earlier value, and each statement is forced so it finishes
        /// before the next one reads the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(WellKnownSymbols.OnSymbol, env.lookupVariable(WellKnownSymbols.ObjectNameSymbol))).forceAllSolutions();
            
            // ObjectName now holds the result of Evaluate on this environment.
            env.setVariable(WellKnownSymbols.ObjectNameSymbol, Evaluate(env, globals)).forceAllSolutions();
            
            // Objects is replaced by SortDesignTimeObjectsRules applied to the current Objects, so
            // the mapping that follows works on the sorted list.
            env.setVariable(WellKnownSymbols.ObjectsSymbol, env.lookupVariable(WellKnownSymbols.SortDesignTimeObjectsRulesSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();

            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(WellKnownSymbols.ResSymbol, env.lookupVariable(WellKnownSymbols.SegmentFlattenSymbol).apply(env.lookupVariable(WellKnownSymbols.MapSegmentSymbol).apply(new MatchClosure2(1, env, globals).crossCons(env.lookupVariable(WellKnownSymbols.ObjectsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();

            // Res was just defined as SegmentFlatten of MapSegment, applying a new MatchClosure2
            // with index 1 to each of the sorted Objects. The value is read back from the
            // environment rather than kept in a local.
            return env.lookupVariable(WellKnownSymbols.ResSymbol);
        }
        
        /// <summary>
        /// Delegates to Evaluate3 and returns its stream unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Evaluate3(env, globals);
        }
    }
}
