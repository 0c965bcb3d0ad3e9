/*
 * Matches expression trees against fixed shapes inside the Kablok stream evaluator, yielding a
 * stream of binding frames in which the empty stream stands for no match. Each Resolve method
 * tests an expression's functor with WfeHelper.wfeFunctorCheckExpression and passes the argument
 * list to a method that checks its length, so each call peels one level of nesting.
 * ResolveThirdForm, for example, expects a ParamListType holding one CallType, whose arguments are
 * walked by ChainFourthArguments. Bindings for P1 and TheId are added to the current frame. Later
 * steps are chained with flatmap through GenericInternalFunction continuations chosen by an
 * integer index. ApplyHeadProcedure and ApplyExecutingProcedure read TheId from the environment
 * and compare its complete name with VbaRTrimFunctionName.
 */
namespace Zenletia.VBUpgrade.Closures11
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    
    public partial class BindingForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Matches a ParamListType form with exactly one argument and binds that argument to P1;
        /// any other shape gives the empty stream, so no frame comes out.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression returns null when the functor differs. Otherwise its
            // result replaces exp and is cast to Compound, so its cdr, the argument list after the
            // functor, can be taken.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null) {
                return this.BindSingleArgument(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                // Returning the empty stream instead of throwing makes a shape mismatch an
                // ordinary failed match for the caller.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a one-element list. For (x) the car x is bound; () fails the first test,
        /// and (x y) fails because its cdr is not nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                // The frame returned by addBinding is the one carried forward. It is returned
                // directly because a Frame is itself a Flowable.
                cframe = cframe.addBinding(new Binding(KeywordSymbols.P1, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds TheId to the whole expression rather than a part of it, then continues on the
        /// resulting frame with continuation 6, which receives the same exp together with env and
        /// globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainBodyFlow(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable s;
            cframe = cframe.addBinding(new Binding(KeywordSymbols.TheId, exp));
            s = cframe;
            return s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp, env, globals));
        }
        
        /// <summary>
        /// Runs the IdType match on exp first and passes only the frames it produces to
        /// continuation 5. Continuation 5 gets env and globals but not exp, so anything it needs
        /// from the expression must already be reachable from those.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainArgumentFlow(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable x = this.DispatchSecondForm(exp, cframe, env, globals);
            return x.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, env, globals));
        }
        
        /// <summary>
        /// Looks up the EqualQuery procedure and applies it to a two-element list: the complete
        /// name computed for the current TheId value, and the VbaRTrimFunctionName symbol. TheId
        /// must be resolvable through env.lookupVariable before this runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyExecutingProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The inner call builds the list (TheId value) with crossCons onto nil and applies the
            // procedure from MUtils.the_sexecuting for GetCompleteName and the SymbolTable value
            // to it. It then conses that result in front of (VbaRTrimFunctionName), giving (name
            // VbaRTrimFunctionName).
            return env.lookupVariable(KeywordSymbols.EqualQuery).apply(MUtils.the_sexecuting(KeywordSymbols.GetCompleteName, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.TheId).crossCons(Compound.nil), null, globals).crossCons(((Sexp)(VisualBasicAliasTable.VbaRTrimFunctionName)).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Adds no logic of its own; ChainArgumentFlow's frames depend only on what
        /// ResolveSecondForm accepts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.ResolveSecondForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts an IdType form whose argument list has exactly one element, as PassThroughSingle
        /// checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null) {
                return this.PassThroughSingle(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks length only. For (x) the frame passes through unchanged with nothing bound, so
        /// the identifier itself is not captured here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Outermost matcher of the nested chain: a ParamListType with one argument, which must
        /// itself be a CallType form handled by ResolveFourthForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null) {
                return this.ChainThirdArgument(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                // Descends into the single argument's car, so the CallType test applies to the
                // element and not to the one-element list around it.
                return this.ResolveFourthForm(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Strips the CallType functor and passes its arguments, of any nonzero count, to
        /// ChainFourthArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.CallType)) != null) {
                return this.ChainFourthArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Processes a CallType argument list head first: the first element goes to
        /// BindHeadAndChain, and the rest, exp.cdr, goes to continuation 3 for each frame produced.
        /// Unlike the one-element checks, this accepts any non-empty list; for (a b c), a is
        /// handled here and (b c) travels on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainFourthArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Compound.nil)) {
                Flowable s = this.BindHeadAndChain(exp.car, cframe, env, globals);
                return s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else {
                // An empty argument list, such as a CallType with no arguments, is a failed match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a one-element list and matches its element as a ParamListType in
        /// ResolveSixthForm. It has the same shape as ChainThirdArgument but ends in a P1 binding
        /// instead of a CallType walk.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFifthForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return this.ResolveSixthForm(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Strips ParamListType and passes the arguments to BindFifthArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSixthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null) {
                return this.BindFifthArgument(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same one-element rule and P1 binding as BindSingleArgument, reached through
        /// ResolveFifthForm instead of EvaluateHeadForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.P1, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds TheId to one call argument as a whole expression, then flatmaps continuation 2
        /// over the new frame with the same exp, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable s;
            cframe = cframe.addBinding(new Binding(KeywordSymbols.TheId, exp));
            s = cframe;
            return s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp, env, globals));
        }
        
        /// <summary>
        /// Matches exp as an IdType form through DispatchHeadForm and feeds each resulting frame to
        /// continuation 1, which gets only env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainHeadFlow(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable x = this.DispatchHeadForm(exp, cframe, env, globals);
            return x.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, env, globals));
        }
        
        /// <summary>
        /// Performs the same comparison as ApplyExecutingProcedure, checking the complete name for
        /// TheId against VbaRTrimFunctionName. The two bodies are identical, so a change to one is
        /// not reflected in the other.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KeywordSymbols.EqualQuery).apply(MUtils.the_sexecuting(KeywordSymbols.GetCompleteName, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.TheId).crossCons(Compound.nil), null, globals).crossCons(((Sexp)(VisualBasicAliasTable.VbaRTrimFunctionName)).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Forwards to ResolveHeadForm unchanged; ChainHeadFlow's input frames are exactly what
        /// that matcher accepts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.ResolveHeadForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires an IdType functor and an argument list of exactly one element, checked by
        /// PassThroughHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null) {
                return this.PassThroughHead(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// For (x) returns the frame untouched; any other length, including (), yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
