/*
 * Matches s-expression shapes against fixed constants and uses the result to rewrite a bound
 * layout value. The Validate methods accept a one-element list whose item equals a given constant
 * and pass the incoming frame on. The Expand methods test a functor with WfeHelper and hand the
 * remaining arguments to the next Validate or flow method. The two ArgumentsFlow methods walk a
 * list and chain each element to a numbered internal continuation with flatmap. AnalyzeAmbForm
 * tries four clauses in a fixed order and falls back to AnalyzeDefineBranches, which defines two
 * predicate variables and branches on them. A failed match is signalled by returning
 * KStream.theEmptyStream.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
    public partial class AmbSpecialForm: ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a list of exactly one item equal to MsComCtlLib. For example,
        /// (MsComCtlLib) returns cframe unchanged, while nil or (MsComCtlLib X) return the empty
        /// stream.
        /// </summary>
        public Flowable ValidateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The negated disjunction reads as: exp is not nil, exp has no second element, and its
            // first element equals the constant. Any other shape fails.
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.MsComCtlLib))) return cframe; else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// The assignment replaces exp with the helper's result, so on success the cast and cdr act
        /// on the checked expression, not the original argument.
        /// </summary>
        public Flowable ExpandSingleArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) return SequenceArgumentsFlow(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Applies ExpandTailArgument to the head, then flatmaps the rest of the list into internal
        /// continuation 15. The continuation captures the tail, env and globals so it can go on
        /// after each head solution.
        /// </summary>
        public Flowable SequenceArgumentsFlow(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty list yields the empty stream, so this flow fails on nil rather than
            // succeeding vacuously.
            if (exp!=Compound.nil) return ((((ExpandTailArgument(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 15, new object[] {exp.cdr, env, globals})))));
            else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Requires a one-element list and passes on its single item, not a frame. The item's shape
        /// is then checked by ExpandOptionalArgument.
        /// </summary>
        public Flowable ValidateOptionalArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) return ExpandOptionalArgument(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Accepts an IdSymbol functor and hands its argument list to ValidateTailArgument.
        /// </summary>
        public Flowable ExpandOptionalArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) return ValidateTailArgument(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Succeeds with cframe only for the single-item list (TbrTextAlignBottom).
        /// </summary>
        public Flowable ValidateTailArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.TbrTextAlignBottom))) return cframe; else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Despite its name, this checks an IdSymbol expression whose arguments must satisfy
        /// ValidateRestArgument.
        /// </summary>
        public Flowable ExpandTailArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) return ValidateRestArgument(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Succeeds only for (ToolbarTextAlignConstants).
        /// </summary>
        public Flowable ValidateRestArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.ToolbarTextAlignConstants))) return cframe; else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// A DotSymbol functor starts the second list walk, RestArgumentsFlow, over its arguments.
        /// </summary>
        public Flowable ExpandRestArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) return RestArgumentsFlow(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Mirrors SequenceArgumentsFlow, but each head goes through ExpandLeadArgument and the
        /// tail goes to continuation 14.
        /// </summary>
        public Flowable RestArgumentsFlow(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil) return ((((ExpandLeadArgument(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 14, new object[] {exp.cdr, env, globals})))));
            else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Unwraps a one-element list and passes its item to ExpandDeferredArgument. Nil and longer
        /// lists fail.
        /// </summary>
        public Flowable ValidateDeferredArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) return ExpandDeferredArgument(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Passes the arguments of an IdSymbol expression to ValidateLeadArgument.
        /// </summary>
        public Flowable ExpandDeferredArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) return ValidateLeadArgument(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Uses the same constant test as ValidateTailArgument and ValidateLastArgument.
        /// </summary>
        public Flowable ValidateLeadArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.TbrTextAlignBottom))) return cframe; else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Links the IdSymbol check to ValidateHeadArgument, which requires MsComCtlLib.
        /// </summary>
        public Flowable ExpandLeadArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) return ValidateHeadArgument(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }                        
        public Flowable ValidateHeadArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.MsComCtlLib))) return cframe; else return KStream.theEmptyStream;
        }                        
        public Flowable ExpandHeadArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) return ValidateLastArgument(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Final link of the ExpandHeadArgument chain: the arguments must be exactly
        /// (TbrTextAlignBottom).
        /// </summary>
        public Flowable ValidateLastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VbConstantMappings.TbrTextAlignBottom))) return cframe; else return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Builds a fresh frame rather than extending a caller's frame, binding LayoutSymbol to the
        /// single argument. Any other argument count returns the empty stream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
            {
                // addBinding returns the extended frame. The result is assigned back because frame
                // starts as PairFrame.nil.
                frame = frame.addBinding(new Binding(RuleSymbols.LayoutSymbol, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }                        
        /// <summary>
        /// Kept as a separate entry point that only delegates.
        /// </summary>
        public Flowable AnalyzeAmbEntry(Environment env, Globals globals)
        {
            return AnalyzeAmbForm(env, globals);
        }                        
        /// <summary>
        /// Tries EvaluateFourthClause, Third, Second and First in that order, and the first clause
        /// not returning the empty stream decides the result. For example, if the third and first
        /// would both match, the third wins and the first is never tried.
        /// </summary>
        public Flowable AnalyzeAmbForm(Environment env, Globals globals)
        {
            // Only the first solution of the LayoutSymbol binding is examined.
            Sexp val = env.lookupVariable(RuleSymbols.LayoutSymbol).getHead();
            Flowable match = null;
            Frame emptyFrame = PairFrame.nil;
            // The comparison is by reference, so a failing clause must return the
            // KStream.theEmptyStream instance itself.
            bool noMatch = (match = EvaluateFourthClause((Sexp)val, emptyFrame, env, globals)) == KStream.theEmptyStream;
            if (!noMatch)
            {
                // Only the first frame of the match is adjoined, so ArrowResSymbol and IdSymbol
                // below are looked up in an environment that sees the clause's bindings.
                env = env.adjoin(((Frame)match.getHead()));
                Flowable arrowFunction = env.lookupVariable(RuleSymbols.ArrowResSymbol);
                Flowable idFunction = env.lookupVariable(RuleSymbols.IdSymbol);
                // The one-element compound is created on first use and stored in
                // VbConstantMappings, so later calls reuse the same instance.
                Compound cascadeArgs = 
                    ((VbConstantMappings.CompoundRule192!=null)?
                         VbConstantMappings.CompoundRule192:
                         (VbConstantMappings.CompoundRule192 = new Compound(VbConstantMappings.VbCascade, Compound.nil)))
                    ;
                // IdSymbol is applied to the constant list. Its result is wrapped by crossCons
                // with nil into a one-element argument list for the ArrowResSymbol function.
                return arrowFunction.apply(((idFunction.apply(cascadeArgs, null, globals)).crossCons(Compound.nil)), null, globals);
            }
            noMatch = (match = EvaluateThirdClause((Sexp)val, emptyFrame, env, globals)) == KStream.theEmptyStream;
            if (!noMatch)
            {
                env = env.adjoin(((Frame)match.getHead()));
                Flowable arrowFunction = env.lookupVariable(RuleSymbols.ArrowResSymbol);
                Flowable idFunction = env.lookupVariable(RuleSymbols.IdSymbol);
                Compound tileHorizontalArgs = 
                    ((VbConstantMappings.CompoundRule191!=null)?
                         VbConstantMappings.CompoundRule191:
                         (VbConstantMappings.CompoundRule191 = new Compound(VbConstantMappings.VbTileHorizontal, Compound.nil)))
                    ;
                return arrowFunction.apply(((idFunction.apply(tileHorizontalArgs, null, globals)).crossCons(Compound.nil)), null, globals);
            }
            noMatch = (match = EvaluateSecondClause((Sexp)val, emptyFrame, env, globals)) == KStream.theEmptyStream;
            if (!noMatch)
            {
                env = env.adjoin(((Frame)match.getHead()));
                Flowable arrowFunction = env.lookupVariable(RuleSymbols.ArrowResSymbol);
                Flowable idFunction = env.lookupVariable(RuleSymbols.IdSymbol);
                Compound tileVerticalArgs = 
                    ((VbConstantMappings.CompoundRule190!=null)?
                         VbConstantMappings.CompoundRule190:
                         (VbConstantMappings.CompoundRule190 = new Compound(VbConstantMappings.VbTileVertical, Compound.nil)))
                    ;
                return arrowFunction.apply(((idFunction.apply(tileVerticalArgs, null, globals)).crossCons(Compound.nil)), null, globals);
            }
            noMatch = (match = EvaluateFirstClause((Sexp)val, emptyFrame, env, globals)) == KStream.theEmptyStream;
            if (!noMatch)
            {
                env = env.adjoin(((Frame)match.getHead()));
                Flowable arrowFunction = env.lookupVariable(RuleSymbols.ArrowResSymbol);
                Flowable idFunction = env.lookupVariable(RuleSymbols.IdSymbol);
                Compound arrangeIconsArgs = 
                    ((VbConstantMappings.CompoundRule189!=null)?
                         VbConstantMappings.CompoundRule189:
                         (VbConstantMappings.CompoundRule189 = new Compound(VbConstantMappings.VbArrangeIcons, Compound.nil)))
                    ;
                return arrowFunction.apply(((idFunction.apply(arrangeIconsArgs, null, globals)).crossCons(Compound.nil)), null, globals);
            }
            // Reached only when all four clauses fail. The env passed on is extended with the head
            // of the empty frame before the fallback runs.
            emptyFrame = PairFrame.nil;
            env = env.adjoin((Frame)emptyFrame.getHead());
            return AnalyzeDefineBranches(env, globals);
        }                        
        /// <summary>
        /// Defines ConstPredicateSymbol and EnumPredicateSymbol from IsConstSymbol and
        /// IsEnumElementSymbol, each applied to the layout value. The definitions must come first,
        /// because the branch below and AnalyzeIfCondition look these variables up.
        /// </summary>
        public Flowable AnalyzeDefineBranches(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(RuleSymbols.ConstPredicateSymbol, (env.lookupVariable(RuleSymbols.IsConstSymbol).apply((env.lookupVariable(RuleSymbols.LayoutSymbol).crossCons(Compound.nil)), null, globals))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(RuleSymbols.EnumPredicateSymbol, (env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply((env.lookupVariable(RuleSymbols.LayoutSymbol).crossCons(Compound.nil)), null, globals))))).forceAllSolutions();
            // The first solution from continuation 13 over the constant predicate selects the
            // branch: anything but Globals.FALSE goes to EvaluateDisjunction.
            if (((env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap(new GenericInternalFunction(this, 13, new object[] {env, globals}))).getHead())!=Globals.FALSE) return EvaluateDisjunction(env, globals);
            else
            {
                // Built lazily and cached like the clause constants in AnalyzeAmbForm.
                Compound formArrangeArgs = 
                    ((VbConstantMappings.CompoundRule188!=null)?
                         VbConstantMappings.CompoundRule188:
                         (VbConstantMappings.CompoundRule188 = new Compound(VbConstantMappings.FormArrangeConstants, Compound.nil)))
                    ;
                // Applies ForceTypeSymbol to a two-element list: the TypeSymbol result for
                // FormArrangeConstants, followed by the layout value.
                return ((env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply((env.lookupVariable(RuleSymbols.TypeSymbol).apply(formArrangeArgs, null, globals)).crossCons((env.lookupVariable(RuleSymbols.LayoutSymbol).crossCons(Compound.nil))), null, globals)));
            }
        }                        
        /// <summary>
        /// A symbolic argument throws instead of failing, so it aborts the search.
        /// </summary>
        public Flowable AnalyzeIfCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
            // Only FALSE falls through to the enum predicate via continuation 12. Any other
            // constant is returned as the result.
            if (arg==Globals.FALSE) return ((env.lookupVariable(RuleSymbols.EnumPredicateSymbol)).flatmap(new GenericInternalFunction(this, 12, new object[] {env, globals})));
            else return arg;
        }                        
        /// <summary>
        /// Every non-symbolic argument comes back unchanged, including FALSE, since the FALSE
        /// branch returns that same value.
        /// </summary>
        public Flowable AnalyzeConstantCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
            if (arg==Globals.FALSE) return Globals.FALSE;
            else return arg;
        }                        
    }
    
    
}
