/*
 * Rewrites one matched expression that comes in either of two shapes. A dot form with exactly two
 * arguments becomes a new dot form built from ToResult of its first part and an Id call. An
 * and-assign form qualifies when its first argument is such a dot form and it has exactly one more
 * argument; the whole form is then handed to the not-upgraded logger, curried with a Segment call.
 * Each matching helper either returns a frame with added bindings or returns the empty stream, and
 * call resumes the chain after each flatmap. Any other input yields nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class SSDataWidgets_B_SSDBGrid_Rows : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_Rows(Environment env) : base(env) {}
        /// <summary>
        /// Binds the argument list to ExpressionSymbol through mmpat, then evaluates the rewrite in
        /// the environment it returns.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment _ = null;
            _ = MUtils.mmpat(SymbolCatalog.ExpressionSymbol,args,env);
            return EvaluateMatch(_,globals);
        }
        public Flowable EvaluateMatch(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched; any further elements are ignored.
            Sexp _arg0 = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
            Flowable _ = null;
            // Matching starts from an empty frame, and each helper passes along the frame returned
            // by addBinding.
            Frame cframe = PairFrame.nil;
            // The dot check runs first, so a two-argument dot form never reaches the and-assign
            // branch, and the frame is read as the head of the returned stream.
            if((_ = MatchPairs(_arg0,cframe,env,globals)) != KStream.theEmptyStream) {
                env = env.adjoin(_.getHead() as Frame);
                // Builds Dot applied to (ToResult(X) Id(IdArg)); the one-element Id argument list
                // is created on first use and cached in UpgradeMappings for every later call.
                return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.IdArgsList != null) ? UpgradeMappings.IdArgsList : (UpgradeMappings.IdArgsList = new Compound(UpgradeMappings.IdArg,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
            } else if((_ = ExpandFirstMatch(_arg0,cframe,env,globals)) != KStream.theEmptyStream) {
                env = env.adjoin(_.getHead() as Frame);
                // Calls the not-upgraded logger with the Segment result, then applies what it
                // returns to the whole and-assign expression bound as TheAssignment.
                return env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((UpgradeMappings.SegmentArgsList != null) ? UpgradeMappings.SegmentArgsList : (UpgradeMappings.SegmentArgsList = new Compound(UpgradeMappings.SegmentArg,Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).apply(env.lookupVariable(SymbolCatalog.TheAssignment).crossCons(Compound.nil),null,globals);
            } else {
                // Neither shape matched, so nil is returned.
                return Compound.nil;
            }
        }
        public Flowable ExpandFirstMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable parsestack1 = MatchList(exp,cframe,env,globals);
            // For each frame MatchList yields, label 1 in call binds the whole expression as
            // TheAssignment; exp, env and globals travel in the state array.
            return parsestack1.flatmap(new GenericInternalFunction(this,1,new object[] {exp,env,globals}));
        }
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TheAssignment,exp));
            return cframe;
        }
        public Flowable MatchList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives back the expression when its functor is
            // AndAssignModifier and null otherwise; cdr is then the argument list.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AndAssignModifier)) != null) {
                return MatchEachElement(((Compound)exp).cdr,cframe,env,globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchEachElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil) {
            Flowable parsestack21 = MatchPairHead(exp.car,cframe,env,globals);
            // The first argument must be a two-part dot form, and label 0 then requires exactly
            // one remaining argument. For example, arguments (dot a b) c bind X=a, Y=b, Z=c, while
            // (dot a b) c d fails.
            return parsestack21.flatmap(new GenericInternalFunction(this,0,new object[] {exp.cdr,env,globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty rest fails here as well, so an and-assign form with only the dot argument
            // does not match.
            if(exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol,exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotModifier)) != null) {
                return BindTwoItems(((Compound)exp).cdr,cframe,env,globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindTwoItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required; one or three returns the empty stream without
            // binding anything.
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPairs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotModifier)) != null) {
                return BindTwoItemsAlt(((Compound)exp).cdr,cframe,env,globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindTwoItemsAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Resumes matching after flatmap. state holds the captured expression, environment and
        /// globals, and arg is the frame from the previous step. Labels other than 0 and 1 return
        /// null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable parsestack0 = null;
            switch(label) {
                case 1: return BindExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                case 0: return BindSingleElement((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
            }
            return parsestack0;
        }
    }
}
