/*
 * Rewrites one matched expression into a new list expression. apply binds the closure arguments
 * under the Kind symbol, and EvaluateRowLoaded takes the head of that binding. It then tries two
 * patterns in order, each a functor with no arguments: ApplyEventDecl first, then ApplyEventCall.
 * The first pattern that matches picks which list is built, and if neither matches the result is
 * Compound.nil. Each pattern is tested by an Extract method that checks the functor and a Complete
 * method that checks that nothing follows it.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using System.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel;

    [System.Serializable()] 
    public class SSDataWidgets_B_SSDBCombo_RowLoaded : ClosureAtom
    {

        public SSDataWidgets_B_SSDBCombo_RowLoaded(Environment env) : 
                base(env)
        {
        }

        /// <summary>
        /// Applies a closure then evaluates the body.
        /// </summary>
        /// <param name="args">
        /// The arguments of the closure as an use.
        /// </param>
        /// <param name="exp">
        /// The expression to be evaluated after 
        /// the closure evaluation. 
        /// </param>
        /// <returns>
        /// The evaluation of the body.
        /// </returns>
        public override Flowable apply(Compound args, Flowable  exp, Globals globals) {
            // Only the environment returned by MUtils.mmpat, built against the closure's captured
            // env, is passed on to the evaluation.
            Environment bindings = null;
            bindings = MUtils.mmpat(SymbolAtoms.Kind, args, env);
            return EvaluateRowLoaded(bindings, globals);
        }

        public Flowable EvaluateRowLoaded(Environment env, Globals globals) {
            // Match Begins
            //binds
            Sexp 	rowLoadedCall = env.lookupVariable(SymbolAtoms.Kind).getHead();
            // Both passes start from the same empty PairFrame.nil, so the second pass never sees
            // bindings from the first.
            Flowable firstMatch = null;
            Frame 	cframe 	= PairFrame.nil;
            firstMatch =  ExtractFirstPass(rowLoadedCall, cframe, env, globals);
            // The matchers signal failure by returning the KStream.theEmptyStream singleton, so a
            // reference comparison is enough to detect it.
            if (!object.ReferenceEquals(firstMatch, KStream.theEmptyStream))
            { 
            env = env.adjoin((Frame)firstMatch.getHead());
            // Each nested call to the ListSymbol function takes a crossCons chain ending in
            // Compound.nil, with the elements quoted so they are not evaluated. The result reads
            // (DefaultRubyEventMigrationFun "InitializeRow" "…InitializeRowEventArgs"
            // "…InitializeRowEventHandler" (RubyEventCorrectionAddStatements (Segment (DefSymbol
            // "Bookmark" (IntegerSymbol) (DotSymbol (DotSymbol (IdSymbol "eventArgs") (IdSymbol
            // "Row")) (IdSymbol "Index")))))).
            return env.lookupVariable(SymbolAtoms.ListSymbol).apply(new QuotedAtom(SymbolAtoms.DefaultRubyEventMigrationFun).crossCons(new QuotedAtom(new StringAtom("InitializeRow")).crossCons(new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.InitializeRowEventArgs")).crossCons(new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.InitializeRowEventHandler")).crossCons(env.lookupVariable(SymbolAtoms.ListSymbol).apply(new QuotedAtom(SymbolAtoms.RubyEventCorrectionAddStatements).crossCons(env.lookupVariable(SymbolAtoms.ListSymbol).apply(new QuotedAtom(SymbolAtoms.Segment).crossCons(env.lookupVariable(SymbolAtoms.ListSymbol).apply(new QuotedAtom(SymbolAtoms.DefSymbol).crossCons(new QuotedAtom(new StringAtom("Bookmark")).crossCons(env.lookupVariable(SymbolAtoms.ListSymbol).apply(new QuotedAtom(SymbolAtoms.IntegerSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ListSymbol).apply(new QuotedAtom(SymbolAtoms.DotSymbol).crossCons(env.lookupVariable(SymbolAtoms.ListSymbol).apply(new QuotedAtom(SymbolAtoms.DotSymbol).crossCons(env.lookupVariable(SymbolAtoms.ListSymbol).apply(new QuotedAtom(SymbolAtoms.IdSymbol).crossCons(new QuotedAtom(new StringAtom("eventArgs")).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ListSymbol).apply(new QuotedAtom(SymbolAtoms.IdSymbol).crossCons(new QuotedAtom(new StringAtom("Row")).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ListSymbol).apply(new QuotedAtom(SymbolAtoms.IdSymbol).crossCons(new QuotedAtom(new StringAtom("Index")).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))))), null, globals);
            }
            else
            {
            Flowable secondMatch = null;
            // The second pass is reached only when the first fails, and it tests the same head
            // expression.
            secondMatch =  ExtractSecondPass(rowLoadedCall, cframe, env, globals);
            if (!object.ReferenceEquals(secondMatch, KStream.theEmptyStream))
            { 
            env = env.adjoin((Frame)secondMatch.getHead());
            // Builds the shorter form (DefaultRubyCallEventFun "InitializeRow"
            // RubyCallEventDefaultCorrection).
            return env.lookupVariable(SymbolAtoms.ListSymbol).apply(new QuotedAtom(SymbolAtoms.DefaultRubyCallEventFun).crossCons(new QuotedAtom(new StringAtom("InitializeRow")).crossCons(new QuotedAtom(SymbolAtoms.RubyCallEventDefaultCorrection).crossCons(Compound.nil))), null, globals);
            }
            else
            {
            // When no pattern matches, the method returns an empty list rather than the empty
            // stream.
            return Compound.nil;
            }
            }
            // Match Ends.
        }

        public Flowable ExtractSecondPass(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null from wfeFunctorCheckExpression means no match. Otherwise the result is cast
            // to Compound, and only its cdr, the part after the head, is matched further.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.ApplyEventCall)) != null) 
            return CompleteSecondBinding(((Compound) exp).cdr, cframe,env,globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only an empty remainder: (ApplyEventCall) matches, while (ApplyEventCall x)
        /// yields the empty stream. Nothing is bound, so the caller's frame is returned unchanged.
        /// </summary>
        public Flowable CompleteSecondBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (object.ReferenceEquals(exp, Compound.nil)) 
            return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable ExtractFirstPass(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Same test as ExtractSecondPass but for the ApplyEventDecl functor, and its result
            // feeds the first pass.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.ApplyEventDecl)) != null) 
            return CompleteFirstBinding(((Compound) exp).cdr, cframe,env,globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Like CompleteSecondBinding, this succeeds only when no arguments follow the functor, and
        /// it returns the frame it was given.
        /// </summary>
        public Flowable CompleteFirstBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (object.ReferenceEquals(exp, Compound.nil)) 
            return cframe;
            return KStream.theEmptyStream;
        }
    }
}
