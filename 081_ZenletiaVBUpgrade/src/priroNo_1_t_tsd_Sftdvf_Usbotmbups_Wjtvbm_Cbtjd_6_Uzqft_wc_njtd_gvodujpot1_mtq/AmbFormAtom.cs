/*
 * Resolves one operand to a mouse-cursor result through the Kablok evaluator, passing all data
 * through variables defined in the shared Environment. BindFirstOperand binds Num to the operand.
 * RunForAllSolutions reduces Num against the MousePointer constant set and stores the result as
 * NumRed. DispatchForm then runs a fixed chain of matchers over that value; the first match picks
 * a cursor constant or another solver method. If nothing matches, TestAndBranch checks whether Num
 * is a constant or an enum element, and SelectBranchResult and ApplyPredicate2 turn its value into
 * a cursor or a logged, type-forced fallback.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{

    [Serializable()]
    public partial class AmbFormAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Accepts only a one-element argument list and binds Num to that element. For example, (x)
        /// yields a frame with Num = x, while () or (x y) yield the empty stream, which callers
        /// treat as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            // The negated test is true only when exp is non-nil and its tail is nil, so exactly
            // one operand is present.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                frame = frame
                    .addBinding(new Binding(RuleSymbols.NumSymbol, (Flowable) exp.car ))
                ;
                // The frame itself is returned as the Flowable, standing in for a stream with a
                // single solution.
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Expects Num to be defined in env already. It replaces Num with its reduced form under
        /// the MousePointer constants, then hands control to DispatchForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunForAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            // ReduceConstExp is applied to the two-element list (Num,
            // MsComctlLibMousePointerConstants). forceAllSolutions evaluates the result eagerly,
            // so NumRed already holds a settled stream when DispatchForm reads its head.
            env.defineVariable(RuleSymbols.NumRedSymbol, env.lookupVariable(RuleSymbols.ReduceConstExpSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(VbConstantMappings.MsComctlLibMousePointerConstants.crossCons(Compound.nil)), null, g) ).forceAllSolutions();
            return DispatchForm( env, g );
        }

        /// <summary>
        /// Tries each matcher in a fixed order and commits to the first that returns a non-empty
        /// stream. No later matcher is tried after that, so moving a check earlier can shadow the
        /// ones after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            // Only the first solution of NumRed is examined; any further solutions are ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  evaluation_exp = env.lookupVariable( RuleSymbols.NumRedSymbol ).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aflow;
            // Every matcher starts from this same empty frame, so each attempt sees only its own
            // bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame evaluation_frame = PairFrame.nil;
            if ( ( aflow = InterleaveFormThree ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                // Adjoining the first matching frame makes that match's bindings visible to env
                // before the result is built.
                env = env.adjoin( aflow.getHead() );
                // The one-element argument list is created on first use and kept in
                // VbConstantMappings, so later calls reuse the same Compound. IdKeyword is then
                // applied to it, and the same pattern repeats in each cursor branch below.
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule166 ?? ( VbConstantMappings.CompoundRule166 = new Compound( VbConstantMappings.SystemCursorsDefault, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = InterleaveFormTwo ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule165 ?? ( VbConstantMappings.CompoundRule165 = new Compound( VbConstantMappings.SystemCursorsArrow, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = InterleaveFormOne ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule164 ?? ( VbConstantMappings.CompoundRule164 = new Compound( VbConstantMappings.SystemCursorsCross, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = InterleaveCutHead ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule163 ?? ( VbConstantMappings.CompoundRule163 = new Compound( VbConstantMappings.SystemCursorsIBeam, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = InterleaveSearchHead ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                // This branch and the RuleHead and DeferredStepA branches hand control to another
                // method of the class instead of returning a fixed cursor.
                return ApplyRootGoalsFallback( env, g );
            }
            if ( ( aflow = InterleaveRuleHead ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return ApplyRootGoals( env, g );
            }
            if ( ( aflow = InterleaveQueryHead ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule160 ?? ( VbConstantMappings.CompoundRule160 = new Compound( VbConstantMappings.SystemCursorsSizeNesw, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = InterleaveAtomHead ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule159 ?? ( VbConstantMappings.CompoundRule159 = new Compound( VbConstantMappings.SystemCursorsSizeNs, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = MatchSizeNwsePointer ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule158 ?? ( VbConstantMappings.CompoundRule158 = new Compound( VbConstantMappings.SystemCursorsSizeNwse, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = MatchSizeWePointer ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule157 ?? ( VbConstantMappings.CompoundRule157 = new Compound( VbConstantMappings.SystemCursorsSizeWe, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = MatchUpArrowPointer ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule156 ?? ( VbConstantMappings.CompoundRule156 = new Compound( VbConstantMappings.SystemCursorsUpArrow, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = MatchWaitCursorPointer ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule155 ?? ( VbConstantMappings.CompoundRule155 = new Compound( VbConstantMappings.SystemCursorsWaitCursor, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = MatchNoPointer ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule154 ?? ( VbConstantMappings.CompoundRule154 = new Compound( VbConstantMappings.SystemCursorsNo, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = DeferredStepD ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule153 ?? ( VbConstantMappings.CompoundRule153 = new Compound( VbConstantMappings.SystemCursorsAppStarting, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = DeferredStepC ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule152 ?? ( VbConstantMappings.CompoundRule152 = new Compound( VbConstantMappings.SystemCursorsHelp, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = DeferredStepB ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                // The CompoundRule numbers do not follow match order. Which cursor is returned
                // depends only on the constant stored in the compound.
                return env.lookupVariable( RuleSymbols.IdKeywordSymbol ).apply( VbConstantMappings.CompoundRule161 ?? ( VbConstantMappings.CompoundRule161 = new Compound( VbConstantMappings.SystemCursorsSizeAll, Compound.nil ) ), null, g ); 
            }
            if ( ( aflow = DeferredStepA ( evaluation_exp,evaluation_frame,env,g )) != KStream.theEmptyStream )
            {
                env = env.adjoin( aflow.getHead() );
                return SolveAlternate( env, g );
            }
            // Reached only when all matchers return the empty stream. An empty frame's head is
            // adjoined before falling through to the constant/enum test.
            env = env.adjoin(PairFrame.nil.getHead());
            return TestAndBranch( env, g );
        }

        /// <summary>
        /// Defines the ConstPredicate and EnumPredicate results for Num, then branches on
        /// ConstPredicate after it is flatmapped through internal function 61. A FALSE head leads
        /// to SolveMain; any other head leads to SelectBranchResult, which reads both predicates
        /// defined here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestAndBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            // Both predicates are forced at once, so later reads by SelectBranchResult and
            // ResolveCondition2 see settled values rather than pending streams.
            env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Compound.nil), null, g) ).forceAllSolutions();
            env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Compound.nil), null, g) ).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalFunc = env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap
                (new GenericInternalFunction(this, 61, env, g) ); 
            // Only the first solution of the flatmapped stream decides the branch.
            if (internalFunc.getHead() == Globals.FALSE)
            {
                return SolveMain( env, g );
            }
            else
            {
                return SelectBranchResult( env, g );
            }

        }

        /// <summary>
        /// Acts as an or-else over the two predicates. A non-FALSE value is returned unchanged,
        /// while FALSE defers to EnumPredicate flatmapped through internal function 60.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCondition2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
// A value that is still symbolic cannot be tested, so evaluation stops with an exception rather
// than guessing a branch.
if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }

            if (arg == Globals.FALSE)
            {
                return env.lookupVariable(RuleSymbols.EnumPredicateSymbol)
                    .flatmap
                    (new GenericInternalFunction(this, 60, env, g) );
            }
            else
            {
                return arg;
            }

        }

        /// <summary>
        /// Checks that a condition has reduced to a concrete value. Symbolic input throws, and any
        /// other value, including FALSE, comes back as the same object.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }

            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }

        }

        /// <summary>
        /// Picks where Num's value comes from, then checks whether that value is an integer. If
        /// ConstPredicate's head is FALSE, the value is read with GetValueFromEnumMember; otherwise
        /// GetConstValue is used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBranchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            // Both lookups take the single-element list (Num) and are forced, so ConstValue holds
            // a concrete stream before the integer test reads it.
            env.defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Globals.FALSE ? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Compound.nil), null, g) : env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Compound.nil), null, g) ).forceAllSolutions();
            // An integer value is converted with GetMscomctllibCursor. Any value whose
            // IntegerPredicate head is FALSE falls back to ApplyPredicate2.
            return env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil), null, g).getHead() == Globals.FALSE ? ApplyPredicate2( env, g ) : env.lookupVariable(RuleSymbols.GetMscomctllibCursorSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil), null, g );
        }

        /// <summary>
        /// Fallback used when the resolved value is not an integer: it records a warning, may drop
        /// the current statement, and returns Num forced to the MousePointerConstants type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPredicate2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            // LogEwi receives the MouseIcon error code followed by the object type, object name
            // and PME lookups, each called with no arguments. The next statement removes the
            // current statement through StatementsControl only when IsDesignMode's head is not
            // FALSE.
            env.lookupVariable(RuleSymbols.LogEwiSymbol).apply(env.lookupVariable(RuleSymbols.LogmErrorControlMouseIconSymbol).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectTypeSymbol).apply(Compound.nil, null, g).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectNameSymbol).apply(Compound.nil, null, g).crossCons(env.lookupVariable(RuleSymbols.RsGetPmeSymbol).apply(Compound.nil, null, g).crossCons(Compound.nil)))), null, g ).forceAllSolutions();
            (env.lookupVariable(RuleSymbols.IsDesignModeSymbol).getHead() == Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(RuleSymbols.RemoveCurrentStatementSymbol, env.lookupVariable(RuleSymbols.StatementsControlSymbol)).apply(Compound.nil, null, g)).forceAllSolutions();
            // The type argument is built from a cached one-element list holding
            // MousePointerConstants, and ForceType receives that type followed by Num.
            return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule150 ?? ( VbConstantMappings.CompoundRule150 = new Compound( VbConstantMappings.MousePointerConstants, Compound.nil ) ), null, g).crossCons(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Compound.nil)), null, g);
        }
    }

}
