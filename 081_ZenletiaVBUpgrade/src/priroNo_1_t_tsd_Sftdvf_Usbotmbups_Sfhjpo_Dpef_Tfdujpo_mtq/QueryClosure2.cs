/*
 * Implements a closure atom whose behavior is picked by a closure id and which rewrites query
 * results so that every matching unit gets general imports added. Id 0 starts the run by mapping
 * an id-1 copy of itself over the general project references. Id 1 adds each reference, either as
 * a pair or as a plain reference. Id 2 finds the first `imports` form inside a `unit` body and
 * rebuilds the unit around an extended import list. Id 3 applies the general-imports step to the
 * code half of an `epair` and pairs the result with the designer half again. Pattern matches
 * return a `Frame` of bindings or `KStream.theEmptyStream`, and each caller adjoins the first
 * frame to the closure environment before it reads the bound variables.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq
{
    [System.  SerializableAttribute()]
    public class QueryClosure2: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a one-element argument list, such as `((epair c d))`, and hands that
        /// element to the `epair` matcher with a fresh empty frame. Any other argument count gives
        /// the empty stream.
        /// </summary>
        public Flowable ApplyToFirstArgument(Compound @exp, Environment @env, Globals @globals)
        {
            Frame @cframe = PairFrame.nil;
            if( ( @exp != Compound.nil && @exp.cdr == Compound.nil )) {
                return ApplyToExpression((@exp).car, @cframe, @env, @globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// `wfeFunctorCheckExpression` yields the expression when its functor is the `epair` symbol
        /// and null otherwise. On a match, only the argument tail after the functor goes on to
        /// binding.
        /// </summary>
        public Flowable ApplyToExpression(Sexp @exp, Frame @cframe, Environment @env, Globals @globals)
        {
            if(( (@exp = WfeHelper.wfeFunctorCheckExpression(@exp, UpgradeSymbols.EpairSymbol)) != null )) {
                return BindTwoArguments((@exp as Compound).cdr, @cframe, @env, @globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs exactly two arguments: for `(c d)` it binds ResultCode to `c` and ResultDesigner
        /// to `d`. Three or more arguments, or one, give the empty stream instead of a partial
        /// frame.
        /// </summary>
        public Flowable BindTwoArguments(Compound @exp, Frame @cframe, Environment @env, Globals @globals)
        {
            if((@exp).Length() == 2) {
                @cframe = @cframe.addBinding(new Binding(UpgradeSymbols.ResultCodeSymbol, (@exp).car));
                @exp = (@exp).cdr;
                @cframe = @cframe.addBinding(new Binding(UpgradeSymbols.ResultDesignerSymbol, (@exp).car));
                return @cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// FinalResult is defined first and forced, so the general-imports call finishes before the
        /// pair is built. The pair is built by applying the `epair` value to the two-element list
        /// `(FinalResult ResultDesigner)`.
        /// </summary>
        public Flowable ProcessQuery(Environment @env, Globals @globals)
        {
            env.defineVariable(UpgradeSymbols.FinalResultSymbol, env.lookupVariable(UpgradeSymbols.AddGeneralImportsToClassFilesSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultCodeSymbol).crossCons(Compound.nil), null, @globals)).forceAllSolutions();
            return env.lookupVariable(UpgradeSymbols.EpairSymbol).apply(env.lookupVariable(UpgradeSymbols.FinalResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ResultDesignerSymbol).crossCons(Compound.nil)), null, @globals);
        }
        
        /// <summary>
        /// Binds Result to the single argument. An empty argument list, or one with more than one
        /// element, gives the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound @exp, Environment @env, Globals @globals)
        {
            Frame @cframe = PairFrame.nil;
            if( ( @exp != Compound.nil && @exp.cdr == Compound.nil )) {
                @cframe = @cframe.addBinding(new Binding(UpgradeSymbols.ResultSymbol, (@exp).car));
                return @cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// FinalResult starts out as the unchanged Result. If the loop finds no `unit` with an
        /// `imports` form, that original value is what gets returned. When the loop succeeds, it
        /// overwrites FinalResult through `setVariable` before the lookup below reads it.
        /// </summary>
        public Flowable AssertFact(Environment @env, Globals @globals)
        {
            env.defineVariable(UpgradeSymbols.FinalResultSymbol, env.lookupVariable(UpgradeSymbols.ResultSymbol)).forceAllSolutions();
            ProcessQueryLoop(env, @globals).forceAllSolutions();
            return env.lookupVariable(UpgradeSymbols.FinalResultSymbol);
        }
        
        /// <summary>
        /// Only the head of Result is examined. Only the first solution frame of the unit match is
        /// adjoined, so later alternative splits are never used. With no match, this returns
        /// `Compound.nil` and leaves FinalResult alone.
        /// </summary>
        public Flowable ProcessQueryLoop(Environment @env, Globals @globals)
        {
            Sexp @expr = env.lookupVariable(UpgradeSymbols.ResultSymbol).getHead();
            Flowable @clause_result = null;
            Frame @pframe = PairFrame.nil;
            if( ( @clause_result = ApplyFunctorToBody(@expr, @pframe, @env, @globals) ) != KStream.theEmptyStream ) {
                @env = @env.adjoin(@clause_result.getHead() as Frame);
                return ExtendAndRecurse(@env, @globals);
            } else {
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Relies on the frame adjoined by the caller, which binds UnitHeader, ImportsElements and
        /// UnitTail. The first step builds the new imports form from the old import elements
        /// followed by GeneralImportsToClassFile. The second step rebuilds the unit as header, then
        /// the new imports form, then tail, and stores it in FinalResult.
        /// </summary>
        public Flowable ExtendAndRecurse(Environment @env, Globals @globals)
        {
            env.defineVariable(UpgradeSymbols.TheNewImportsSymbol, env.lookupVariable(UpgradeSymbols.ImportsSymbol).apply(env.lookupVariable(UpgradeSymbols.ImportsElementsSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.GeneralImportsToClassFileSymbol).crossAppend(Compound.nil)), null, @globals)).forceAllSolutions();
            return env.setVariable(UpgradeSymbols.FinalResultSymbol, env.lookupVariable(UpgradeSymbols.UnitSymbol).apply(env.lookupVariable(UpgradeSymbols.UnitHeaderSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.TheNewImportsSymbol).crossCons(env.lookupVariable(UpgradeSymbols.UnitTailSymbol).crossAppend(Compound.nil))), null, @globals));
        }
        
        /// <summary>
        /// Accepts only expressions whose functor is the `unit` symbol, and passes the body after
        /// the functor to the segment search.
        /// </summary>
        public Flowable ApplyFunctorToBody(Sexp @exp, Frame @cframe, Environment @env, Globals @globals)
        {
            if(( (@exp = WfeHelper.wfeFunctorCheckExpression(@exp, UpgradeSymbols.UnitSymbol)) != null )) {
                return EvaluateBody((@exp as Compound).cdr, @cframe, @env, @globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateBody(Compound @exp, Frame @cframe, Environment @env, Globals @globals)
        {
            // Starts the search with the initial segment pointer equal to the current position, so
            // the first header segment is empty.
            return EvaluateSegment(@exp, @exp, @cframe, @env, @globals);
        }
        
        /// <summary>
        /// Searches the body for an element that is an `imports` form, treating everything before
        /// it as the UnitHeader segment. For the body `(a (imports x y) b)`: at `a` the header is
        /// empty and there is no match. After advancing, the header is `(a)` and the match binds
        /// ImportsElements to `(x y)` and UnitTail to `(b)`.
        /// </summary>
        public Flowable EvaluateSegment(Compound @exp, Compound @iseg, Frame @cframe, Environment @env, Globals @globals)
        {
            Frame @oframe = @cframe;
            Flowable @clause_result = null;
            // The same SegmentAtom object is bound once and then has its end moved by `setEnd` on
            // each step. A frame returned from inside the loop therefore sees the header up to the
            // current position.
            SegmentAtom @segment = new SegmentAtom(@iseg, @exp);
            @cframe = @cframe.addBinding(new Binding(UpgradeSymbols.UnitHeaderSymbol, @segment));
            while( @exp != Compound.nil ) {
                // On a match, the solutions found here are interleaved with a promise under label
                // 1. That promise resumes the search one element further on with the original
                // frame, so later `imports` forms are offered only when they are demanded.
                if( ( @clause_result = FlatmapSegment(@exp, @cframe, @env, @globals) ) != KStream.theEmptyStream ) {
                    return @clause_result.interleave(new GenericPromise(this, 1, new System.Object[] {
                                @exp, @iseg, @oframe, @env, @globals
                            }));
                }
                @exp = (@exp).cdr;
                @segment.setEnd(@exp);
            }
            // Reached after the body is exhausted. `FlatmapSegment` on `Compound.nil` gives the
            // empty stream, so this reports "no match".
            return FlatmapSegment(@exp, @cframe, @env, @globals);
        }
        
        /// <summary>
        /// Matches the current element against `imports`. Each resulting frame is passed through
        /// label 0 of `call`, which binds the remaining elements as UnitTail.
        /// </summary>
        public Flowable FlatmapSegment(Compound @exp, Frame @cframe, Environment @env, Globals @globals)
        {
            if( @exp != Compound.nil ) {
                return EvaluateFunctorArgs((@exp).car, @cframe, @env, @globals).flatmap(new GenericInternalFunction(this, 0, new System.Object[] {
                            (@exp).cdr, @env, @globals
                        }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateSequence(Compound @exp, Frame @cframe, Environment @env, Globals @globals)
        {
            return BindSegment(@exp, @exp, @cframe, @env, @globals);
        }
        
        /// <summary>
        /// Binds UnitTail to the whole remainder, from `exp` to the end of the list. The `iseg`
        /// argument is not used in the binding.
        /// </summary>
        public Flowable BindSegment(Compound @exp, Compound @iseg, Frame @cframe, Environment @env, Globals @globals)
        {
            @cframe = @cframe.addBinding(new Binding(UpgradeSymbols.UnitTailSymbol, new SegmentAtom(@exp, Compound.nil)));
            return @cframe;
        }
        
        public Flowable EvaluateFunctorArgs(Sexp @exp, Frame @cframe, Environment @env, Globals @globals)
        {
            if(( (@exp = WfeHelper.wfeFunctorCheckExpression(@exp, UpgradeSymbols.ImportsSymbol)) != null )) {
                return EvaluateArgs((@exp as Compound).cdr, @cframe, @env, @globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateArgs(Compound @exp, Frame @cframe, Environment @env, Globals @globals)
        {
            return BindArgSegment(@exp, @exp, @cframe, @env, @globals);
        }
        
        /// <summary>
        /// Binds ImportsElements to all arguments of the `imports` form, from `exp` to the end of
        /// the list.
        /// </summary>
        public Flowable BindArgSegment(Compound @exp, Compound @iseg, Frame @cframe, Environment @env, Globals @globals)
        {
            @cframe = @cframe.addBinding(new Binding(UpgradeSymbols.ImportsElementsSymbol, new SegmentAtom(@exp, Compound.nil)));
            return @cframe;
        }
        
        /// <summary>
        /// Applies the MapSegment value to a new id-1 closure over this environment and to the
        /// GeneralReferenceToProjectFile value. Each reference is therefore handled by case 1 of
        /// `apply`.
        /// </summary>
        public Flowable StartQuery(Environment @env, Globals @globals)
        {
            return env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new QueryClosure2(1, @env, @globals).crossCons(env.lookupVariable(UpgradeSymbols.GeneralReferenceToProjectFileSymbol).crossCons(Compound.nil)), null, @globals);
        }
        
        /// <summary>
        /// Binds Reference to the single argument. Any other count gives the empty stream, and
        /// `apply` then falls back on its `exp` handling.
        /// </summary>
        public Flowable BindAsSingleton(Compound @exp, Environment @env, Globals @globals)
        {
            Frame @cframe = PairFrame.nil;
            if( ( @exp != Compound.nil && @exp.cdr == Compound.nil )) {
                @cframe = @cframe.addBinding(new Binding(UpgradeSymbols.ReferenceSymbol, (@exp).car));
                return @cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ExecuteRule(Environment @env, Globals @globals)
        {
            return ExecuteRuleBody(@env, @globals);
        }
        
        /// <summary>
        /// Tries two clauses in order. A reference such as `(epair p q)` leads to
        /// QualaraProjectInfoAddReference applied to `(GetProject() p q)`. Any other reference
        /// reaches the second clause and is passed alone to AddProjectReference.
        /// </summary>
        public Flowable ExecuteRuleBody(Environment @env, Globals @globals)
        {
            Sexp @expr = env.lookupVariable(UpgradeSymbols.ReferenceSymbol).getHead();
            Flowable @clause_result = null;
            Frame @pframe = PairFrame.nil;
            if( ( @clause_result = MatchHead(@expr, @pframe, @env, @globals) ) != KStream.theEmptyStream ) {
                @env = @env.adjoin(@clause_result.getHead() as Frame);
                return env.lookupVariable(UpgradeSymbols.QualaraProjectInfoAddReferenceSymbol).apply(env.lookupVariable(UpgradeSymbols.GetProjectSymbol).apply(Compound.nil, null, @globals).crossCons(env.lookupVariable(UpgradeSymbols.FirstPlaceholderSymbol).crossCons(env.lookupVariable(UpgradeSymbols.SecondPlaceholderSymbol).crossCons(Compound.nil))), null, @globals);
            } else if( ( @clause_result = BindHead(@expr, PairFrame.nil, @env, @globals) ) != KStream.theEmptyStream ) {
                @env = @env.adjoin(@clause_result.getHead() as Frame);
                return env.lookupVariable(UpgradeSymbols.AddProjectReferenceSymbol).apply(env.lookupVariable(UpgradeSymbols.TheRefSymbol).crossCons(Compound.nil), null, @globals);
            } else {
                return Compound.nil;
            }
        }
        
        public Flowable BindHead(Sexp @expr, Frame @cframe, Environment @env, Globals @globals)
        {
            @cframe = @cframe.addBinding(new Binding(UpgradeSymbols.TheRefSymbol, @expr));
            return @cframe;
        }
        
        public Flowable MatchHead(Sexp @exp, Frame @cframe, Environment @env, Globals @globals)
        {
            if(( (@exp = WfeHelper.wfeFunctorCheckExpression(@exp, UpgradeSymbols.EpairSymbol)) != null )) {
                return BindPair((@exp as Compound).cdr, @cframe, @env, @globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same two-argument rule as `BindTwoArguments`, but it binds the two parts to
        /// FirstPlaceholder and SecondPlaceholder.
        /// </summary>
        public Flowable BindPair(Compound @exp, Frame @cframe, Environment @env, Globals @globals)
        {
            if((@exp).Length() == 2) {
                @cframe = @cframe.addBinding(new Binding(UpgradeSymbols.FirstPlaceholderSymbol, (@exp).car));
                @exp = (@exp).cdr;
                @cframe = @cframe.addBinding(new Binding(UpgradeSymbols.SecondPlaceholderSymbol, (@exp).car));
                return @cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs the continuations created inside this class, selected by the label stored in the
        /// GenericInternalFunction or GenericPromise. `arg` carries the frame or stream produced by
        /// the previous step.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable __result = null;
            switch (label)
            {
                // Label 0 gets `(rest env globals)` from `FlatmapSegment` and binds the elements
                // after the matched `imports` form as UnitTail.
                case 0:
                    {
                        __result = EvaluateSequence((state[0] as Compound), arg as Frame, (state[1] as Environment), (state[2] as Globals));
                        break;
                    }
                // Label 1 gets `(exp iseg oframe env globals)` from `EvaluateSegment` and
                // continues the search from the element after `exp`, starting again from the frame
                // it had before the header binding.
                case 1:
                    {
                        __result = EvaluateSegment(((Compound)state[0]).cdr, (state[1] as Compound), (state[2] as Frame), (state[3] as Environment), (state[4] as Globals));
                        break;
                    }
                // Label 2 adjoins the first frame of `arg` to the closure environment, keeps it in
                // `InternalFunction.addjoinresult`, and runs `ProcessQuery` with it.
                case 2:
                    {
                        InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
                        __result = ProcessQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                        break;
                    }
            }
            return __result;
        }
        
        /// <summary>
        /// Selects the branch taken by `apply`. Values 0 to 3 have cases there, and `getcopy` keeps
        /// the same value.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The `globals` argument is not stored; only the environment goes to the base closure.
        /// </summary>
        public QueryClosure2(int cid, Environment env, Globals globals) : base(env) { 
            closureid = cid;
        }
        
        /// <summary>
        /// Each case first matches `args`. `exp` is either the CallX operator symbol, which selects
        /// stream-style results, or a value used when the match fails.
        /// </summary>
        public override Flowable apply(Compound @args, Flowable @exp, Globals @globals)
        {
            Flowable @result = null;
            Flowable @clause_result = null;
            switch (closureid) {
                // Id 0 takes no arguments and runs `StartQuery` in the closure environment
                // extended with an empty frame.
                case 0:
                    {
                        if( @args == Compound.nil ) {
                            @clause_result = PairFrame.nil;
                            @result = StartQuery(env.adjoin(@clause_result.getHead() as Frame), @globals);
                        } else {
                            @clause_result = KStream.theEmptyStream;
                        }
                        break;
                    }
                case 1:
                    {
                        if( ( @clause_result = BindAsSingleton(@args, env, @globals) ) != KStream.theEmptyStream ){
                            @result = ExecuteRule(env.adjoin(@clause_result.getHead() as Frame), @globals);
                        }
                        break;
                    }
                case 2:
                    {
                        if( ( @clause_result = BindSingleArgument(@args, env, @globals) ) != KStream.theEmptyStream ){
                            @result = AssertFact(env.adjoin(@clause_result.getHead() as Frame), @globals);
                        }
                        break;
                    }
                case 3:
                    {
                        // Id 3 needs one `epair` argument before any general-imports work is done.
                        if( ( @clause_result = ApplyToFirstArgument(@args, env, @globals) ) != KStream.theEmptyStream ){
                            // Outside the CallX operator, only the first binding frame is used.
                            // Under CallX, every frame is sent through label 2, so each solution
                            // gets its own `ProcessQuery` call.
                            if( ( @exp != UpgradeSymbols.CallXOperatorSymbol )) {
                                @result = ProcessQuery(env.adjoin(@clause_result.getHead() as Frame), @globals);
                            } else {
                                @result = @clause_result.flatmap(new GenericInternalFunction(this, 2, new System.Object[] {
                                            @globals
                                        }));
                            }
                        }
                        break;
                    }
            }
            // Match failure: under CallX the result is the empty stream. A symbol `exp` is
            // returned as the result. Any other `exp` raises OutOfTheLanguageException.
            if( ( @clause_result == KStream.theEmptyStream ))
            {
                if((@exp == UpgradeSymbols.CallXOperatorSymbol)) {
                    @result = KStream.theEmptyStream;
                } else if((@exp is SymbolAtom)) {
                    @result = @exp;
                } else {
                    throw new OutOfTheLanguageException(@exp);
                }
            }
            return @result;
        }
        
        /// <summary>
        /// Builds a new closure with the same id over the given environment. The null globals has
        /// no effect, because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env){
            return new QueryClosure2(closureid, env, null);
        }
    }
}
