/*
 * Holds the behaviour of a Kablok closure atom whose integer closureid selects one of five forms,
 * ids 0 to 4. apply binds the call's arguments into a fresh frame, adjoins that frame to the
 * environment the closure captured, and runs the chosen body. The bodies for ids 0, 1 and 4 match
 * the bound expression against fixed shapes built from the AmpersandDotSymbol,
 * AmpersandEqualsSymbol and AmpersandIdSymbol functors. Each matcher returns either a Frame of
 * bindings or KStream.theEmptyStream. Matches with several steps are chained through flatmap with
 * GenericInternalFunction objects, whose integer labels call() maps back onto continuation
 * methods. Results are built by applying functions looked up by symbol in the environment.
 */
using System;


using c=System.Collections;
using g=System.Collections.Generic;

using parser = Zenletia.Kablok.Runtime.parser;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using matcher = Zenletia.Kablok.Runtime.matcher;
using utils = Zenletia.Kablok.Runtime.utils;
using exceptions = Zenletia.Kablok.Runtime.exceptions;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq
{
    using u=parser.sexpressions.atoms.ClosureAtom;
    using VbControlAtoms = Zenletia.VBUpgrade.ControlMappings.VbControlAtoms;
    
    /// <summary>
    /// Marked serializable; the only instance state declared here is closureid, and the environment
    /// is held by the ClosureAtom base.
    /// </summary>
    [global::System.Serializable]
    public class SpecialFormClosure : u
    {
        /// <summary>
        /// Used by apply for closureid 4. It accepts exactly one argument: a nil list, or a list
        /// with a second element, yields the empty stream, which sends apply into its fallback. On
        /// success the result is a new frame binding ExpressionSymbol to that argument.
        /// </summary>
        public streams.Flowable BindFirstArgument(parser.sexpressions.compounds.Compound exp, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // Starts from the empty PairFrame, so the only binding in the returned frame is the
            // one added below.
            evaluator.environments.Frame frame = evaluator.environments.PairFrame.nil;
            if (((exp == parser.sexpressions.compounds.Compound.nil) || (exp.cdr != parser.sexpressions.compounds.Compound.nil)) == false)
            { 
             frame =  frame.addBinding(new evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol, ( (streams.Flowable) (exp).car)));
             return  frame;
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Thin entry for closureid 4; apply calls it after adjoining the frame from
        /// BindFirstArgument, so ExpressionSymbol is already bound.
        /// </summary>
        public streams.Flowable EvaluateWithEnv(evaluator.environments.Environment env, evaluator.Globals globals)
        {
            return  EvaluateBody(env, globals);
        }

        /// <summary>
        /// Tries two shapes in a fixed order. The first is an AmpersandDotSymbol form whose second
        /// argument is an AmpersandIdSymbol form of IndexName. The second is an
        /// AmpersandEqualsSymbol form wrapping that same shape plus one more value. The result
        /// comes from whichever shape matches first; if neither matches, it is Compound.nil rather
        /// than the empty stream, so apply's fallback is not triggered.
        /// </summary>
        public streams.Flowable EvaluateBody(evaluator.environments.Environment env, evaluator.Globals globals)
        {
            //(let ((r1 (lookup-variable-value 'exp env)))
            parser.sexpressions.Sexp r1 = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
            streams.Flowable valuesFlow = null;
            // Each attempt starts from an empty frame, so bindings from a failed first match
            // cannot leak into the second.
            evaluator.environments.Frame frame = evaluator.environments.PairFrame.nil;
            // Matches r1 against (AmpersandDotSymbol X (AmpersandIdSymbol IndexName)), binding
            // only X.
            if ((valuesFlow = (ResolveTestPart(r1, frame, env, globals))) != streams.KStream.theEmptyStream)
            { 
             // The matched frame is layered over the current environment so that XSymbol resolves
             // to the captured operand in the call below.
             env =  env.adjoin((evaluator.environments.Frame)valuesFlow.getHead());
             // Runs the helper looked up under HelpersSymbol through the_sexecuting with
             // ScFunCallSymbol. It is applied to a three-element list: ControlArrayHelperName,
             // GetControlIndexName, and the result of ArrowResSymbol applied to (X).
             return  matcher.MUtils.the_sexecuting( SymbolAtoms.ScFunCallSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol)).apply(VbControlAtoms.ControlArrayHelperName.crossCons( VbControlAtoms.GetControlIndexName.crossCons( env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else
            {
             // Matches (AmpersandEqualsSymbol (AmpersandDotSymbol X (AmpersandIdSymbol IndexName))
             // Y), binding X and Y.
             if ((valuesFlow = (ResolveTestExpression(r1, frame, env, globals))) != streams.KStream.theEmptyStream)
             { 
              env =  env.adjoin((evaluator.environments.Frame)valuesFlow.getHead());
              // When IsDesignModeSymbol is bound to anything other than Globals.FALSE,
              // NopKeywordSymbol is applied to no arguments. Otherwise AssignKeywordSymbol is
              // applied to two values: DotKeywordSymbol of ArrowRes(X) and
              // IdKeywordSymbol(IndexName), then ArrowRes(Y). The (IndexName) list is cached in
              // VbControlAtoms.CompoundSlot22 on first use and reused on later calls.
              return  ( (env.lookupVariable(SymbolAtoms.IsDesignModeSymbol).getHead () != evaluator.Globals.FALSE) == true ? env.lookupVariable(SymbolAtoms.NopKeywordSymbol).apply(parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(SymbolAtoms.AssignKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.DotKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(VbControlAtoms.CompoundSlot22 != null ? VbControlAtoms.CompoundSlot22 : (VbControlAtoms.CompoundSlot22 = new parser.sexpressions.compounds.Compound(VbControlAtoms.IndexName, parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.YSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), null, globals));
             }
             else
             {
              // Neither shape matched.
              return parser.sexpressions.compounds.Compound.nil;
             }
            }
        }
        
        /// <summary>
        /// First step of the assignment pattern. It checks for the AmpersandEqualsSymbol functor
        /// and passes the argument list on to EvaluateTestArguments.
        /// </summary>
        public streams.Flowable ResolveTestExpression(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // A null result from wfeFunctorCheckExpression means r1 is not a form headed by that
            // functor; a non-null result is cast to Compound so its argument list can be read.
            if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandEqualsSymbol)) != null)
            { 
             return  EvaluateTestArguments(((parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument of the assignment form as the member-access shape. For the
        /// frame that match produces, it continues with label 5 (BindFrameArgument) on the
        /// remaining arguments, so Y is bound in the same frame as X.
        /// </summary>
        public streams.Flowable EvaluateTestArguments(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if ((exp == parser.sexpressions.compounds.Compound.nil) == false)
            { 
             streams.Flowable nextPos = (ResolveFrameExpression(exp.car, cframe, env, globals));
             // State layout {rest, env, globals} must match what call() case 5 reads: state[0] is
             // the rest, state[1] is env, state[2] is globals.
             return  (nextPos).flatmap(new utils.GenericInternalFunction( this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Continuation for label 5. The assignment form must have exactly one argument left after
        /// the member-access part. For (AmpersandEqualsSymbol lhs v), exp is (v) and Y is bound to
        /// v. A longer list such as (v w) yields the empty stream.
        /// </summary>
        public streams.Flowable BindFrameArgument(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (((exp == parser.sexpressions.compounds.Compound.nil) || (exp.cdr != parser.sexpressions.compounds.Compound.nil)) == false)
            { 
             cframe =  cframe.addBinding(new evaluator.environments.Binding(SymbolAtoms.YSymbol, ((streams.Flowable) exp.car)));
             return  cframe;
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks that the left side of the assignment is an AmpersandDotSymbol form before its
        /// arguments are bound.
        /// </summary>
        public streams.Flowable ResolveFrameExpression(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol)) != null)
            { 
             return  BindTwoArguments(((parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least one argument for X, then exactly one more. For (obj (AmpersandIdSymbol
        /// IndexName)), X is bound to obj and the second element goes on to ResolveThirdArgument.
        /// Both (obj) and (obj a b) fail.
        /// </summary>
        public streams.Flowable BindTwoArguments(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if ((exp == parser.sexpressions.compounds.Compound.nil) == false)
            { 
             // X is added before the later checks, but a failure returns the empty stream rather
             // than this frame, so the partial binding is discarded.
             cframe =  cframe.addBinding(new evaluator.environments.Binding(SymbolAtoms.XSymbol, ((streams.Flowable) exp.car)));
             exp =  exp.cdr;
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
            if (((exp == parser.sexpressions.compounds.Compound.nil) || (exp.cdr != parser.sexpressions.compounds.Compound.nil)) == false)
            { 
             return  ResolveThirdArgument(exp.car, cframe, env, globals);
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The member part must itself be an AmpersandIdSymbol form.
        /// </summary>
        public streams.Flowable ResolveThirdArgument(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol)) != null)
            { 
             return  CheckNotFalseConstant(((parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for a one-element list whose element is equalp to
        /// VbControlAtoms.IndexName. It adds no binding and returns the frame it was given
        /// unchanged.
        /// </summary>
        public streams.Flowable CheckNotFalseConstant(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (((exp == parser.sexpressions.compounds.Compound.nil) || (exp.cdr != parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp(VbControlAtoms.IndexName))) == false)
            { 
             return  cframe;
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same member-access shape as ResolveFrameExpression. It is used for the first,
        /// non-assignment pattern of EvaluateBody, and its matching chain stops without binding Y.
        /// </summary>
        public streams.Flowable ResolveTestPart(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol)) != null)
            { 
             return  BindAlternateArguments(((parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Mirrors BindTwoArguments: X is bound to the first argument, and exactly one further
        /// argument must follow, which ResolveAlternateArgument then inspects.
        /// </summary>
        public streams.Flowable BindAlternateArguments(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if ((exp == parser.sexpressions.compounds.Compound.nil) == false)
            { 
             cframe =  cframe.addBinding(new evaluator.environments.Binding(SymbolAtoms.XSymbol, ((streams.Flowable) exp.car)));
             exp =  exp.cdr;
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
            if (((exp == parser.sexpressions.compounds.Compound.nil) || (exp.cdr != parser.sexpressions.compounds.Compound.nil)) == false)
            { 
             return  ResolveAlternateArgument(exp.car, cframe, env, globals);
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The member part must be an AmpersandIdSymbol form; anything else ends the match with the
        /// empty stream.
        /// </summary>
        public streams.Flowable ResolveAlternateArgument(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol)) != null)
            { 
             return  CheckAlternateNotFalse(((parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as CheckNotFalseConstant: the single member name must be equalp to IndexName,
        /// and the frame passes through unchanged.
        /// </summary>
        public streams.Flowable CheckAlternateNotFalse(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (((exp == parser.sexpressions.compounds.Compound.nil) || (exp.cdr != parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp(VbControlAtoms.IndexName))) == false)
            { 
             return  cframe;
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Used by apply for closureid 2. With exactly one argument it binds ExpSymbol (not
        /// ExpressionSymbol) to that argument. Any other count yields the empty stream.
        /// </summary>
        public streams.Flowable BindConditionArgument(parser.sexpressions.compounds.Compound exp, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            evaluator.environments.Frame frame = evaluator.environments.PairFrame.nil;
            if (((exp == parser.sexpressions.compounds.Compound.nil) || (exp.cdr != parser.sexpressions.compounds.Compound.nil)) == false)
            { 
             frame =  frame.addBinding(new evaluator.environments.Binding(SymbolAtoms.ExpSymbol, ((streams.Flowable) exp.car)));
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
            return  frame;
        }
        
        /// <summary>
        /// Closureid 2 body. The value bound to RubyDefaultPropertyPredicateSymbol is passed
        /// through label 4 (ApplyConditional), so the test is false only when that value and the
        /// design-mode check are both FALSE. In that case LogWasNotUpgradedSymbol is applied to
        /// (LinkTopicName, Exp, a new closure with id 3). Otherwise NopKeywordSymbol is applied to
        /// no arguments.
        /// </summary>
        public streams.Flowable EvaluateIfTrue(evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // The id-3 closure captures this env, which already binds ExpSymbol, so calling it
            // later with no arguments can rebuild the expression through BuildNegatedCall.
            return  ((env.lookupVariable(SymbolAtoms.RubyDefaultPropertyPredicateSymbol).flatmap(new utils.GenericInternalFunction( this, 4, new object[] { env, globals })).getHead() == evaluator.Globals.FALSE) == true ? env.lookupVariable(SymbolAtoms.LogWasNotUpgradedSymbol).apply(VbControlAtoms.LinkTopicName.crossCons(env.lookupVariable(SymbolAtoms.ExpSymbol).crossCons(new SpecialFormClosure(3, env, globals).crossCons(parser.sexpressions.compounds.Compound.nil))), null, globals) : env.lookupVariable(SymbolAtoms.NopKeywordSymbol).apply(parser.sexpressions.compounds.Compound.nil, null, globals));
        }
        
        /// <summary>
        /// Continuation for label 4. It acts like an "or" over constants. A non-FALSE value is
        /// returned as is. FALSE falls through to EqualPredicateSymbol applied to (IsDesignMode,
        /// TRUE), whose result is checked by label 3.
        /// </summary>
        public streams.Flowable ApplyConditional(parser.sexpressions.Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // A value that is still symbolic cannot be treated as true or false, so evaluation
            // stops with an exception instead of guessing.
            if ((arg.symbolicP()) == true)
            { 
             throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == evaluator.Globals.FALSE) == true)
            { 
             // State {env, globals} matches what call() case 3 reads.
             return  env.lookupVariable(SymbolAtoms.EqualPredicateSymbol).apply(env.lookupVariable(SymbolAtoms.IsDesignModeSymbol).crossCons(((parser.sexpressions.Sexp) (evaluator.Globals.TRUE)).crossCons(parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new utils.GenericInternalFunction( this, 3, new object[] { env, globals }));
            }
            else
            {
             return arg;
            }
        }
        
        /// <summary>
        /// Continuation for label 3. After rejecting symbolic values, it returns Globals.FALSE for
        /// FALSE and the argument itself for anything else.
        /// </summary>
        public streams.Flowable ConstantFalseOrArgument(parser.sexpressions.Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if ((arg.symbolicP()) == true)
            { 
             throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == evaluator.Globals.FALSE) == true)
            {
             return evaluator.Globals.FALSE;
            }
            else
            {
             return arg;
            }
        }
        
        /// <summary>
        /// Body of closureid 3, reached only when that closure is applied to an empty argument
        /// list. It applies ArrowResSymbol to a two-element list: the value of ExpSymbol, and the
        /// result of WithoutMapSymbol applied to no arguments.
        /// </summary>
        public streams.Flowable BuildNegatedCall(evaluator.environments.Environment env, evaluator.Globals globals)
        {
            return  env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.ExpSymbol).crossCons(env.lookupVariable(SymbolAtoms.WithoutMapSymbol).apply(parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Used by apply for closureid 1. It binds ExpressionSymbol to the single argument; an
        /// empty list or a list of two or more yields the empty stream.
        /// </summary>
        public streams.Flowable BindLetArguments(parser.sexpressions.compounds.Compound exp, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            evaluator.environments.Frame frame = evaluator.environments.PairFrame.nil;
            if (((exp == parser.sexpressions.compounds.Compound.nil) || (exp.cdr != parser.sexpressions.compounds.Compound.nil)) == false)
            { 
             frame =  frame.addBinding(new evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol, ((streams.Flowable) exp.car)));
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
            return  frame;
        }
        
        /// <summary>
        /// Thin entry for closureid 1; ExpressionSymbol is bound by the frame apply adjoined.
        /// </summary>
        public streams.Flowable EvaluateLetWithEnv(evaluator.environments.Environment env, evaluator.Globals globals)
        {
            return  EvaluateLetBody(env, globals);
        }
        
        /// <summary>
        /// Tries two shapes in order. The first is a bare AmpersandDotSymbol form with exactly two
        /// arguments. The second is an AmpersandEqualsSymbol form whose first argument is such a
        /// two-argument form. If neither matches, the result is Compound.nil.
        /// </summary>
        public streams.Flowable EvaluateLetBody(evaluator.environments.Environment env, evaluator.Globals globals)
        {
            //(let ((r1 (lookup-variable-value 'exp env)))
            parser.sexpressions.Sexp r1 = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
            streams.Flowable valuesFlow = null;
            evaluator.environments.Frame frame = evaluator.environments.PairFrame.nil;
            // Matches r1 as (AmpersandDotSymbol X Y) and also binds RefSymbol to the whole of r1.
            if ((valuesFlow = (EvaluateDefineValue(r1, frame, env, globals))) != streams.KStream.theEmptyStream)
            { 
             env =  env.adjoin((evaluator.environments.Frame)valuesFlow.getHead());
             // Applies CoordConvSymbol to six values in this order: Ref; DotKeywordSymbol of
             // ArrowRes(X) and IdKeywordSymbol(LeftName); CoordPixelSymbol's value;
             // GetScaleModeSymbol applied to (Ref); an empty list as an element; and AxisXSymbol's
             // value. The (LeftName) list is cached in CompoundSlot31.
             return  env.lookupVariable(SymbolAtoms.CoordConvSymbol).apply(env.lookupVariable(SymbolAtoms.RefSymbol).crossCons(env.lookupVariable(SymbolAtoms.DotKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(VbControlAtoms.CompoundSlot31 != null ? VbControlAtoms.CompoundSlot31 : (VbControlAtoms.CompoundSlot31 = new parser.sexpressions.compounds.Compound(VbControlAtoms.LeftName, parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.CoordPixelSymbol).crossCons(env.lookupVariable(SymbolAtoms.GetScaleModeSymbol).apply(env.lookupVariable(SymbolAtoms.RefSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((parser.sexpressions.Sexp) parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(SymbolAtoms.AxisXSymbol).crossCons(parser.sexpressions.compounds.Compound.nil)))))), null, globals);
            }
            else
            {
             // Matches (AmpersandEqualsSymbol E Z), where E is (AmpersandDotSymbol X Y). It binds
             // X, Y, ExprSymbol to E, and ZSymbol to Z.
             if ((valuesFlow = (ResolveLetBinding(r1, frame, env, globals))) != streams.KStream.theEmptyStream)
             { 
              env =  env.adjoin((evaluator.environments.Frame)valuesFlow.getHead());
              // Applies ConvertBasicBoundPropertyToPixelSymbol to five values: LeftName, X, Expr,
              // Z and AxisX. X is the object part taken from inside Expr.
              return  env.lookupVariable(SymbolAtoms.ConvertBasicBoundPropertyToPixelSymbol).apply(VbControlAtoms.LeftName.crossCons( env.lookupVariable(SymbolAtoms.XSymbol).crossCons( env.lookupVariable(SymbolAtoms.ExprSymbol).crossCons( env.lookupVariable(SymbolAtoms.ZSymbol).crossCons( env.lookupVariable(SymbolAtoms.AxisXSymbol).crossCons(parser.sexpressions.compounds.Compound.nil))))), null, globals);
             }
             else
             {
              return parser.sexpressions.compounds.Compound.nil;
             }
            }
        }
        
        /// <summary>
        /// First step of the second pattern in EvaluateLetBody: it checks for the
        /// AmpersandEqualsSymbol functor and passes its argument list to ExpandLetBindings.
        /// </summary>
        public streams.Flowable ResolveLetBinding(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandEqualsSymbol)) != null)
            { 
             return  ExpandLetBindings(((parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument is matched by EvaluateLetValue, which binds X, Y and Expr. Label 2
        /// (BindLetSymbol) then needs exactly one remaining argument for Z.
        /// </summary>
        public streams.Flowable ExpandLetBindings(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if ((exp == parser.sexpressions.compounds.Compound.nil) == false)
            { 
             streams.Flowable nextPos = (EvaluateLetValue(exp.car, cframe, env, globals));
             // State {rest, env, globals} must line up with call() case 2.
             return  (nextPos).flatmap(new utils.GenericInternalFunction( this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 2. It succeeds only for a single remaining element, which it
        /// binds to ZSymbol.
        /// </summary>
        public streams.Flowable BindLetSymbol(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (((exp == parser.sexpressions.compounds.Compound.nil) || (exp.cdr != parser.sexpressions.compounds.Compound.nil)) == false)
            { 
             cframe =  cframe.addBinding(new evaluator.environments.Binding(SymbolAtoms.ZSymbol, ((streams.Flowable) exp.car)));
             return  cframe;
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs the two-argument match first, then label 1 (BindLetBody). The original
        /// subexpression is carried in state so the whole form, and not only its parts, can be
        /// bound to ExprSymbol.
        /// </summary>
        public streams.Flowable EvaluateLetValue(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            streams.Flowable returnFlowable = null;
            returnFlowable = (ResolveLetValue(exp, cframe, env, globals));
            streams.Flowable nextPos = returnFlowable;
            return  (nextPos).flatmap(new utils.GenericInternalFunction( this, 1, new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Continuation for label 1. It adds ExprSymbol with no shape check, because the match
        /// before it already succeeded.
        /// </summary>
        public streams.Flowable BindLetBody(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            cframe =  cframe.addBinding(new evaluator.environments.Binding(SymbolAtoms.ExprSymbol, ((streams.Flowable) exp)));
            return  cframe;
        }
        
        /// <summary>
        /// Requires the AmpersandDotSymbol functor before checking how many arguments there are.
        /// </summary>
        public streams.Flowable ResolveLetValue(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol)) != null)
            { 
             return  BindLetPairArguments(((parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unlike BindTwoArguments, it checks Length() == 2 up front and binds X and then Y, so a
        /// form with one or three arguments fails before any binding is made.
        /// </summary>
        public streams.Flowable BindLetPairArguments(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            { 
             cframe =  cframe.addBinding(new evaluator.environments.Binding(SymbolAtoms.XSymbol, ((streams.Flowable) exp.car)));
             exp =  exp.cdr;
             cframe =  cframe.addBinding(new evaluator.environments.Binding(SymbolAtoms.YSymbol, ((streams.Flowable) exp.car)));
             exp =  exp.cdr;
             return  cframe;
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Two-argument match followed by label 0 (BindDefineName), which binds RefSymbol to the
        /// whole expression alongside X and Y.
        /// </summary>
        public streams.Flowable EvaluateDefineValue(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            streams.Flowable returnFlowable = null;
            returnFlowable = ResolveDefineValue(exp, cframe, env, globals);
            streams.Flowable nextPos = returnFlowable;
            return  (nextPos).flatmap(new utils.GenericInternalFunction( this, 0, new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Continuation for label 0. exp is the untouched r1 from EvaluateLetBody, so Ref names the
        /// entire member-access form.
        /// </summary>
        public streams.Flowable BindDefineName(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            cframe =  cframe.addBinding(new evaluator.environments.Binding(SymbolAtoms.RefSymbol, ((streams.Flowable) exp)));
            return  cframe;
        }
        
        /// <summary>
        /// Functor check for the first pattern of EvaluateLetBody.
        /// </summary>
        public streams.Flowable ResolveDefineValue(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol)) != null)
            { 
             return  BindDefineArguments(((parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same exact-two-argument binding as BindLetPairArguments: for (a b), X is a and Y is b.
        /// </summary>
        public streams.Flowable BindDefineArguments(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            { 
             cframe =  cframe.addBinding(new evaluator.environments.Binding(SymbolAtoms.XSymbol, ((streams.Flowable) exp.car)));
             exp =  exp.cdr;
             cframe =  cframe.addBinding(new evaluator.environments.Binding(SymbolAtoms.YSymbol, ((streams.Flowable) exp.car)));
             exp =  exp.cdr;
             return  cframe;
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Used by apply for closureid 0. It binds ExpressionSymbol to the one argument, or yields
        /// the empty stream for any other count.
        /// </summary>
        public streams.Flowable BindCaseArgument(parser.sexpressions.compounds.Compound exp, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            evaluator.environments.Frame frame = evaluator.environments.PairFrame.nil;
            if (((exp == parser.sexpressions.compounds.Compound.nil) || (exp.cdr != parser.sexpressions.compounds.Compound.nil)) == false)
            { 
             frame =  frame.addBinding(new evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol, ((streams.Flowable) exp.car)));
             return  frame;
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Thin entry for closureid 0.
        /// </summary>
        public streams.Flowable EvaluateCaseWithEnv(evaluator.environments.Environment env, evaluator.Globals globals)
        {
            return  EvaluateCaseBody(env, globals);
        }
        
        /// <summary>
        /// One shape only: (AmpersandDotSymbol X Y) with exactly two arguments. If it does not
        /// match, the result is Compound.nil.
        /// </summary>
        public streams.Flowable EvaluateCaseBody(evaluator.environments.Environment env, evaluator.Globals globals)
        {
            //(let ((r1 (lookup-variable-value 'exp env)))
            parser.sexpressions.Sexp r1 = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
            streams.Flowable valuesFlow = null;
            evaluator.environments.Frame frame = evaluator.environments.PairFrame.nil;
            // Y is bound by this match, but the call below reads only X.
            if ((valuesFlow = (ResolveCaseKey(r1, frame, env, globals))) != streams.KStream.theEmptyStream)
            { 
             env =  env.adjoin((evaluator.environments.Frame)valuesFlow.getHead());
             // Applies FuncallKeywordSymbol to a one-element list. Its element is DotKeywordSymbol
             // of ArrowRes(X) and IdKeywordSymbol(HandleToInt32Name), with the (HandleToInt32Name)
             // list cached in CompoundSlot34.
             return  env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.DotKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(VbControlAtoms.CompoundSlot34 != null ? VbControlAtoms.CompoundSlot34 : (VbControlAtoms.CompoundSlot34 = new parser.sexpressions.compounds.Compound(VbControlAtoms.HandleToInt32Name, parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else
            {
             return parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Functor check for the single closureid 0 pattern.
        /// </summary>
        public streams.Flowable ResolveCaseKey(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol)) != null)
            { 
             return  BindCaseClauses(((parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exact two-argument binding of X and Y, in the same way as BindDefineArguments.
        /// </summary>
        public streams.Flowable BindCaseClauses(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            { 
             cframe =  cframe.addBinding(new evaluator.environments.Binding(SymbolAtoms.XSymbol, ((streams.Flowable) exp.car)));
             exp =  exp.cdr;
             cframe =  cframe.addBinding(new evaluator.environments.Binding(SymbolAtoms.YSymbol, ((streams.Flowable) exp.car)));
             exp =  exp.cdr;
             return  cframe;
            }
            else
            {
             return streams.KStream.theEmptyStream;
            }
        }

/// <summary>
/// Dispatches the continuations created with GenericInternalFunction(this, label, state). arg is
/// the value flowing through flatmap: a Frame for labels 0, 1, 2 and 5, and a condition value for
/// labels 3 and 4. Each label here must match the number used where its continuation is created,
/// and each state cast must match that array's layout. A label not listed returns null.
/// </summary>
public override streams.Flowable call(int label,object[] state, parser.sexpressions.Sexp arg)
{streams.Flowable returnFlowable = null;
switch (label)
{
case 5:
returnFlowable=BindFrameArgument((parser.sexpressions.compounds.Compound)state[0], (evaluator.environments.Frame)arg, (evaluator.environments.Environment)state[1], (evaluator.Globals)state[2]);
break;
case 4:
returnFlowable=ApplyConditional((parser.sexpressions.Sexp)arg,(evaluator.environments.Environment)state[0], (evaluator.Globals)state[1]);
break;
case 3:
returnFlowable=ConstantFalseOrArgument((parser.sexpressions.Sexp)arg,(evaluator.environments.Environment)state[0], (evaluator.Globals)state[1]);
break;
case 2:
returnFlowable=BindLetSymbol((parser.sexpressions.compounds.Compound)state[0], (evaluator.environments.Frame)arg, (evaluator.environments.Environment)state[1], (evaluator.Globals)state[2]);
break;
case 1:
returnFlowable=BindLetBody((parser.sexpressions.Sexp)state[0], (evaluator.environments.Frame)arg, (evaluator.environments.Environment)state[1], (evaluator.Globals)state[2]);
break;
case 0:
returnFlowable=BindDefineName((parser.sexpressions.Sexp)state[0], (evaluator.environments.Frame)arg, (evaluator.environments.Environment)state[1], (evaluator.Globals)state[2]);
break;
}
return returnFlowable;
}
        /// <summary>
        /// Selects the behaviour in apply; it is set by the constructor and copied by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Passes env to the ClosureAtom base; apply later reads the inherited env. The globals
        /// parameter is not read here.
        /// </summary>
        public SpecialFormClosure(int cid, evaluator.environments.Environment env, evaluator.Globals globals)
            : base(env)
        {
            closureid =  cid;
        }
        
        


        /// <summary>
        /// Binds args according to closureid and evaluates the body for that id. If the arguments
        /// do not have the expected shape, condFlowable stays the empty stream and the fallback
        /// below decides the result. An id outside 0 to 4 leaves both locals null, so null is
        /// returned.
        /// </summary>
        public override streams.Flowable apply(parser.sexpressions.compounds.Compound args,streams.Flowable exp, evaluator.Globals globals)
        {
            streams.Flowable returnFlowable = null;
            streams.Flowable condFlowable=null;
            switch(closureid)
            {
                case 3:
                    {
                        if (args == parser.sexpressions.compounds.Compound.nil)
                        {
                            // The id-3 closure takes no arguments, so an empty frame stands for
                            // the match and the body runs against the captured environment.
                            condFlowable = evaluator.environments.PairFrame.nil;
                            returnFlowable = BuildNegatedCall(env.adjoin((evaluator.environments.Frame)condFlowable.getHead()),globals);
                        }
                        else
                        {
                            // Any argument makes the id-3 match fail, which leads into the
                            // fallback.
                            condFlowable = streams.KStream.theEmptyStream;
                        }
                   }
                    break;
                case 4:
                    {
                        condFlowable = BindFirstArgument(args, env, globals);
                        if (condFlowable != streams.KStream.theEmptyStream)
                        {
                            returnFlowable = EvaluateWithEnv(env.adjoin((evaluator.environments.Frame)condFlowable.getHead ()), globals);
                        }
                   }
                    break;
                case 2:
                    {
                        condFlowable = BindConditionArgument(args, env, globals);
                        if (condFlowable != streams.KStream.theEmptyStream)
                        {
                            returnFlowable = EvaluateIfTrue(env.adjoin((evaluator.environments.Frame)condFlowable.getHead ()), globals);
                        }
                   }
                    break;
                case 1:
                    {
                        condFlowable = BindLetArguments(args, env, globals);
                        if (condFlowable != streams.KStream.theEmptyStream)
                        {
                            returnFlowable = EvaluateLetWithEnv(env.adjoin((evaluator.environments.Frame)condFlowable.getHead ()), globals);
                        }
                   }
                    break;
                case 0:
                    {
                        condFlowable = BindCaseArgument(args, env, globals);
                        if (condFlowable != streams.KStream.theEmptyStream)
                        {
                            returnFlowable = EvaluateCaseWithEnv(env.adjoin((evaluator.environments.Frame)condFlowable.getHead ()), globals);
                        }
                   }
                    break;
                default:
                    break;
            }
            // Fallback for a failed argument match. If exp is CallXOperatorSymbol, the failure
            // becomes the empty stream. Any other symbol is returned as the result. A non-symbol
            // raises OutOfTheLanguageException carrying exp.
            if (condFlowable == streams.KStream.theEmptyStream)
            {
                if (exp == SymbolAtoms.CallXOperatorSymbol)
                {
                    returnFlowable = streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is parser.sexpressions.atoms.SymbolAtom)
                    {
                        returnFlowable = exp;
                    }
                    else
                    {
                        throw new exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // A body that ran but matched none of its patterns returns Compound.nil here, not the
            // empty stream.
            return returnFlowable;
        }
        
        /// <summary>
        /// Produces a closure with the same closureid bound to a different environment; null
        /// globals has no effect because the constructor does not use them.
        /// </summary>
        public override u getcopy(evaluator.environments.Environment env)
        {
            return new SpecialFormClosure(closureid,env,null);
        }
    }
}
