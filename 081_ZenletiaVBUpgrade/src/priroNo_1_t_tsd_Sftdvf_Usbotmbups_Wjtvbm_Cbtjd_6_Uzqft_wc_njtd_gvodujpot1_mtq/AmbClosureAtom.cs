/*
 * Holds rule code that maps alignment and numeric inputs to result values. Each Bind method reads
 * a call's argument list into a fresh Frame, or returns KStream.theEmptyStream when the count is
 * wrong. The Evaluate methods then look those bindings up in the environment and pass them to
 * small matchers. Each matcher returns the frame it was given on success and the empty stream on
 * failure, and the first match picks the result. One path maps a control and an alignment pair to
 * ImageBeforeText or TextBeforeImage; the other maps a num value to FALSE, TRUE or the outcome of
 * constant and enum lookups.
 */
using System;
using System.Resources;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
    [Serializable()]
    public partial class AmbClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for exactly two arguments: the first is bound to ControlSymbol, the second
        /// to AlignSymbol; EvaluateSequence and EvaluateBranches read those names back from the
        /// environment.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame lframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                // Each addBinding result is reassigned, so the frame is built by replacing lframe
                // rather than changing it in place.
                lframe = lframe.addBinding(new Binding(RuleSymbols.ControlSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                lframe = lframe.addBinding(new Binding(RuleSymbols.AlignSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                return lframe;
            }
            else
            {
                // Any other argument count, including none, gives the empty stream and not a
                // frame.
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for the two-argument path; it adds nothing beyond EvaluateSequence.
        /// </summary>
        public Flowable EvaluateChain(Environment env, Globals globals)
        {
            return EvaluateSequence(env, globals);
        }
        
        public Flowable EvaluateSequence(Environment env, Globals globals)
        {
            // Needs a prior ControlSymbol binding; only the head of the looked-up stream is
            // matched.
            Sexp args = env.lookupVariable(RuleSymbols.ControlSymbol).getHead();
            Flowable tmpFlowable;
            Frame cframe = PairFrame.nil;
            // Failure is tested by reference against the shared KStream.theEmptyStream; the same
            // test is used by every matcher in this class.
            if((tmpFlowable = MatchLeadingOperand(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The frame from the match is adjoined so EvaluateBranches runs in the extended
                // environment.
                env = env.adjoin((Frame)tmpFlowable.getHead());
                return EvaluateBranches(env, globals);
            }
            else
            {
                tmpFlowable = PairFrame.nil;
                // When the control value does not match, the result is Compound.nil rather than
                // one of the alignment results.
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Tries the MiddleLeft match (with its deferred alternative) first, then MiddleRight; a
        /// value matching neither takes the last branch.
        /// </summary>
        public Flowable EvaluateBranches(Environment env, Globals globals)
        {
            Sexp pos = env.lookupVariable(RuleSymbols.AlignSymbol).getHead();
            Flowable tmpFlowable;
            Frame cframe = PairFrame.nil;
            if((tmpFlowable = InterleaveWithPromise(pos, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpFlowable.getHead());
                // CompoundRule55 is built once from ImageBeforeText and reused on later calls;
                // IdKeywordSymbol's function is applied to it with a null second argument.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule55 != null ? VbConstantMappings.CompoundRule55 : VbConstantMappings.CompoundRule55 = new Compound((Sexp)VbConstantMappings.ImageBeforeText, (Compound)Compound.nil), (Flowable)null, globals);
            }
            else if((tmpFlowable = MatchFunctorHead(pos, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmpFlowable.getHead());
                // Example: an Align value that MatchFunctorHead accepts with the single argument
                // MiddleRight, and that gives no result on the first branch, reaches here and
                // yields TextBeforeImage through the cached CompoundRule54.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule54 != null ? VbConstantMappings.CompoundRule54 : VbConstantMappings.CompoundRule54 = new Compound((Sexp)VbConstantMappings.TextBeforeImage, (Compound)Compound.nil), (Flowable)null, globals);
            }
            else
            {
                tmpFlowable = PairFrame.nil;
                env = env.adjoin((Frame)tmpFlowable.getHead());
                // The fallback gives the same ImageBeforeText result as the first branch, so only
                // the MiddleRight case changes the outcome.
                return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule55 != null ? VbConstantMappings.CompoundRule55 : VbConstantMappings.CompoundRule55 = new Compound((Sexp)VbConstantMappings.ImageBeforeText, (Compound)Compound.nil), (Flowable)null, globals);
            }
        }
        
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression's result replaces exp and is then treated as a Compound,
            // so its cdr is the argument list after the IdKeywordSymbol head.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdKeywordSymbol)) != null)
            {
                return MatchFunctorArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFunctorArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The negated test passes only for a list of exactly one element that is equalp to
            // MiddleRight; an empty list or a second element fails.
            if(!(exp == Compound.nil 
                || exp.cdr != Compound.nil 
                || !exp.car.equalp((Sexp)VbConstantMappings.SystemDrawingContentAlignmentMiddleRight)))
            {
                return cframe;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The direct MiddleLeft match is interleaved with a GenericPromise that holds the same
        /// expression, frame, environment and globals, so the result can be non-empty even when the
        /// direct match fails.
        /// </summary>
        public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame currFrame = cframe;
            Flowable tmpFlowable = null;
            tmpFlowable = MatchRelation(exp, cframe, env, globals);
            return tmpFlowable.interleave(new GenericPromise(this, 57, new object[] {exp, currFrame, env, globals}));
        }
        
        /// <summary>
        /// Passes straight through to MatchOperator, the MiddleCenter check.
        /// </summary>
        public Flowable InterleaveFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchOperator(exp, cframe, env, globals);
        }
        
        public Flowable MatchOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdKeywordSymbol)) != null)
            {
                return MatchOperatorArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same one-element rule as MatchFunctorArgument, with MiddleCenter as the required value.
        /// </summary>
        public Flowable MatchOperatorArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp == Compound.nil 
                || exp.cdr != Compound.nil 
                || !exp.car.equalp((Sexp)VbConstantMappings.SystemDrawingContentAlignmentMiddleCenter)))
            {
                return cframe;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchRelation(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdKeywordSymbol)) != null)
            {
                return MatchRelationArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same one-element rule, with MiddleLeft as the required value.
        /// </summary>
        public Flowable MatchRelationArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp == Compound.nil 
                || exp.cdr != Compound.nil 
                || !exp.car.equalp((Sexp)VbConstantMappings.SystemDrawingContentAlignmentMiddleLeft)))
            {
                return cframe;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchLeadingOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This matcher expects ArrowStatusbarSymbol as the functor head instead of
            // IdKeywordSymbol.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.ArrowStatusbarSymbol)) != null)
            {
                return CheckEndOfList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only an empty argument list, so the control value must be the bare functor with
        /// no arguments.
        /// </summary>
        public Flowable CheckEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return cframe;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds for exactly one argument and binds it to NumSymbol for EvaluateCondition; zero
        /// or two or more arguments give the empty stream.
        /// </summary>
        public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
        {
            Frame lframe = PairFrame.nil;
            if(exp != Compound.nil && exp.cdr == Compound.nil)
            {
                lframe = lframe.addBinding(new Binding(RuleSymbols.NumSymbol, (Flowable)exp.car));
                return lframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for the one-argument path; it adds nothing beyond EvaluateCondition.
        /// </summary>
        public Flowable EvaluateSingle(Environment env, Globals globals)
        {
            return EvaluateCondition(env, globals);
        }
        
        public Flowable EvaluateCondition(Environment env, Globals globals)
        {
            Sexp arg = env.lookupVariable(RuleSymbols.NumSymbol).getHead();
            Flowable tmpFlowable;
            Frame cframe = PairFrame.nil;
            // The ZeroValue check comes first, so a value that gives a result on both checks
            // returns FALSE.
            if((tmpFlowable = InterleaveFalseBranch(arg, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Example: num equal to ZeroValue makes RequireSymbolTwo return the frame, so the
                // interleaved stream is non-empty and FALSE is returned.
                return Globals.FALSE;
            }
            else if((tmpFlowable = InterleaveAlternative(arg, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // num equal to OneValue, or any result from the deferred alternative, returns
                // TRUE.
                return Globals.TRUE;
            }
            else
            {
                tmpFlowable = PairFrame.nil;
                env = env.adjoin((Frame)tmpFlowable.getHead());
                // Values that match neither check go to the constant and enum lookups, using the
                // same adjoin pattern as the fallback in EvaluateBranches.
                return ApplyAllSolutions(env, globals);
            }
        }
        
        /// <summary>
        /// Both predicate results are stored in the environment and forced before anything reads
        /// them; EvaluateSolutions reads ConstPredicateSymbol and ApplyUnlessFalse reads
        /// EnumPredicateSymbol, so this order matters.
        /// </summary>
        public Flowable ApplyAllSolutions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            // If the const predicate result, after flatmapping with internal function 56, has
            // FALSE as its head, the result is ForceTypeSymbol applied to the Boolean type
            // followed by num; otherwise EvaluateSolutions continues.
            return env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap(new GenericInternalFunction(this, 56, new object[] {env, globals})).getHead() == Globals.FALSE ? env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.BooleanSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals) : EvaluateSolutions(env, globals);
        }
        
        /// <summary>
        /// Throws when the value is still symbolic; FALSE goes on to the stored enum predicate
        /// through internal function 55, and any other constant is returned unchanged.
        /// </summary>
        public Flowable ApplyUnlessFalse(Sexp arg, Environment env, Globals globals)
        {
            if(arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE)
            {
                return env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap(new GenericInternalFunction(this, 55, new object[] {env, globals}));
            }
            else
            {
                return arg;
            }
        }
        
        /// <summary>
        /// Only rejects symbolic values; for any non-symbolic argument the same object is returned,
        /// whether or not it is FALSE.
        /// </summary>
        public Flowable ReduceConstantIfFalse(Sexp arg, Environment env, Globals globals)
        {
            if(arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        
        /// <summary>
        /// A FALSE const predicate means the value is read from the enum member; otherwise the
        /// constant's value is used, and both are forced and stored as ConstValueSymbol.
        /// </summary>
        public Flowable EvaluateSolutions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Globals.FALSE ? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals) : env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            // A non-integer constant value gives the same Boolean ForceType result as
            // ApplyAllSolutions; an integer one is passed to GetListViewCausesValidationSymbol's
            // function.
            return env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE ? env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.BooleanSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals) : env.lookupVariable(RuleSymbols.GetListViewCausesValidationSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }
        
        /// <summary>
        /// Interleaves the OneValue check with a deferred alternative built from the same
        /// arguments, so either one can make the stream non-empty.
        /// </summary>
        public Flowable InterleaveAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame currFrame = cframe;
            Flowable tmpFlowable = null;
            tmpFlowable = RequireSymbolOne(exp, cframe, env, globals);
            return tmpFlowable.interleave(new GenericPromise(this, 54, new object[] {exp, currFrame, env, globals}));
        }
        
        /// <summary>
        /// Succeeds only when exp is equalp to Globals.TRUE, returning the frame unchanged.
        /// </summary>
        public Flowable RequireTrue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(!exp.equalp((Sexp)Globals.TRUE))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only when exp is equalp to OneValue.
        /// </summary>
        public Flowable RequireSymbolOne(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(!exp.equalp((Sexp)VbConstantMappings.OneValue))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same interleaving pattern as InterleaveAlternative, with the ZeroValue check as the
        /// direct match.
        /// </summary>
        public Flowable InterleaveFalseBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame currFrame = cframe;
            Flowable tmpFlowable = null;
            tmpFlowable = RequireSymbolTwo(exp, cframe, env, globals);
            return tmpFlowable.interleave(new GenericPromise(this, 53, new object[] {exp, currFrame, env, globals}));
        }
        
        /// <summary>
        /// Succeeds only when exp is equalp to Globals.FALSE.
        /// </summary>
        public Flowable RequireFalse(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(!exp.equalp((Sexp)Globals.FALSE))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only when exp is equalp to ZeroValue.
        /// </summary>
        public Flowable RequireSymbolTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(!exp.equalp((Sexp)VbConstantMappings.ZeroValue))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same one-argument rule as BindSingleOperand, but the binding goes under ValueSymbol.
        /// </summary>
        public Flowable BindUnaryOperand(Compound exp, Environment env, Globals globals)
        {
            Frame lframe = PairFrame.nil;
            if(exp != Compound.nil && exp.cdr == Compound.nil)
            {
                lframe = lframe.addBinding(new Binding(RuleSymbols.ValueSymbol, (Flowable)exp.car));
                return lframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Delegates the whole call to m61064 with the same environment and globals.
        /// </summary>
        public Flowable InvokeEntry(Environment env, Globals globals)
        {
            return m61064(env, globals);
        }
    }
    
}
