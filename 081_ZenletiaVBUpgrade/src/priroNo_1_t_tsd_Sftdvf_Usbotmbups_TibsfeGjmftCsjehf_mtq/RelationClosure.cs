/*
 * Implements closures and a match property for an s-expression evaluator, where each step either
 * produces a frame of variable bindings or the empty stream on failure. RelationClosure.apply uses
 * closureid to pick one behaviour: match the argument list into a fresh frame, adjoin that frame
 * to the closure's environment, then evaluate a result through variables looked up in that
 * environment. Its stream-producing steps go back through call with a label and a state array.
 * MatchProperty walks a nested functor pattern step by step, checks a bound name for equality
 * through the environment, and yields the frames that pass.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
    /// <summary>
    /// The chosen behaviour depends only on closureid. Results are kept in environment variables,
    /// and all of them are read back through env lookups.
    /// </summary>
    [Serializable]
    public class RelationClosure : ClosureAtom
    {
        /// <summary>
        /// Used by closureid 3. It accepts exactly one argument: for (x) it binds Decl to x, while
        /// () or (x y) give the empty stream.
        /// </summary>
        public Flowable BindHeadFrame(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if((exp==Compound.nil||exp.cdr!=Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Decl,(Flowable)exp.car));
            return cframe;
        }
        /// <summary>
        /// Returns the argument that BindHeadFrame bound, so closureid 3 hands back its single
        /// argument unchanged.
        /// </summary>
        public Flowable ReadBoundHead(Environment env,Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.Decl);
        }
        /// <summary>
        /// Used by closureid 1. It has the same one-argument rule as BindHeadFrame, but it matches
        /// the argument's structure instead of binding it directly.
        /// </summary>
        public Flowable BindHeadAndContinue(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if((exp==Compound.nil||exp.cdr!=Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return FlatMapMatches(exp.car,cframe,env,globals);
        }
        /// <summary>
        /// Each frame from the structural match gets a further binding of the whole expression,
        /// added through call label 0.
        /// </summary>
        public Flowable FlatMapMatches(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            Flowable next = null;
            next = CheckAndMatchCompound(exp,cframe,env,globals);
            return next.flatmap(new GenericInternalFunction(this,0, new object[] { exp,env,globals}));
        }
        /// <summary>
        /// Continuation for label 0. It records the unsplit argument as OriginalStructure next to
        /// Functor and Rest.
        /// </summary>
        public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalStructure,(Flowable)exp));
            return cframe;
        }
        public Flowable CheckAndMatchCompound(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            // The expression is replaced with the value the check returns, and only a non-null
            // result is matched. That result is then treated as a Compound.
            if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
            {
                return BindArguments((Compound)exp,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// For the argument (f a b), Functor is bound to f and the remaining list (a b) goes on to
        /// BindSegment. An empty list cannot be split, so it fails.
        /// </summary>
        public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Rest holds the remaining arguments as one SegmentAtom with an empty tail. The iseg
        /// parameter is not read.
        /// </summary>
        public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }
        /// <summary>
        /// The first step defines NewRest by applying MapSegment to a new closureid 2 closure and
        /// Rest, so each argument goes through EvalDepthFirst. The second step evaluates Functor
        /// against the optimized environment and applies the result to NewRest. Both steps call
        /// forceAllSolutions so their values are computed before the next lookup. NewRest must
        /// exist before Result is built.
        /// </summary>
        public Flowable DefineResultRelation(Environment env,Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.NewRest,env.lookupVariable(SymbolCatalog.MapSegment).apply(new RelationClosure(2,env,globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.Result,env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null,globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend(Compound.nil),null,globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }
        /// <summary>
        /// Used by closureid 2, which MapSegment applies to each element. It binds exactly one
        /// argument to m265328.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if((exp==Compound.nil||exp.cdr!=Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m265328,(Flowable)exp.car));
            return cframe;
        }
        /// <summary>
        /// Evaluates the bound element depth-first. This is the per-element work inside
        /// DefineResultRelation.
        /// </summary>
        public Flowable ApplyRelation(Environment env,Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.m265328).crossCons(Compound.nil),null,globals);
        }
        /// <summary>
        /// Used by closureid 0. The binding is the same as BindSingleArgument, but the result is
        /// built differently.
        /// </summary>
        public Flowable BindFirstOperand(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if((exp==Compound.nil||exp.cdr!=Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m265328,(Flowable)exp.car));
            return cframe;
        }
        /// <summary>
        /// Evaluates m265328 against the optimized environment, forces all solutions, and returns
        /// it by looking up Result again.
        /// </summary>
        public Flowable DefineAppliedResult(Environment env,Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.Result,env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.m265328).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }
        /// <summary>
        /// Continuation dispatcher for flatmap. Label 0 expects state {exp, env, globals} and a
        /// Frame as arg, while label 1 expects state {globals} and reads the frame from arg's head.
        /// Any other label returns null.
        /// </summary>
        public override Flowable call(int label,object[] state, Sexp arg)
        {
            Flowable retstate = null;
            switch(label)
            {
                case 1:
                {
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult, which this class shares with every other
                    // user of that field.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retstate = DefineResultRelation(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                }
                case 0:
                {
                    retstate = BindExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                }
            }
            return retstate;
        }
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null.
        /// </summary>
        public RelationClosure(int cid,Environment env,Globals globals):base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args,Flowable exp, Globals globals)
        {
            Flowable returnvalue = null;
            Flowable matchsolution = null;
            // A closureid outside 0–3 leaves both matchsolution and returnvalue null, so apply
            // returns null.
            switch(closureid)
            {
                case 2:
                {
                    // Only the head of the match stream is used. With one-argument binders, the
                    // stream holds a single frame.
                    if((matchsolution=BindSingleArgument(args,env,globals))!=KStream.theEmptyStream)
                    {
                        returnvalue = ApplyRelation(env.adjoin((Frame)matchsolution.getHead()),globals);
                    }
                    break;
                }
                case 3:
                {
                    if((matchsolution=BindHeadFrame(args,env,globals))!=KStream.theEmptyStream)
                    {
                        returnvalue = ReadBoundHead(env.adjoin((Frame)matchsolution.getHead()),globals);
                    }
                    break;
                }
                case 1:
                {
                    if((matchsolution=BindHeadAndContinue(args,env,globals))!=KStream.theEmptyStream)
                    {
                        // Unless the caller passed CallXOperator, only the first match frame is
                        // evaluated. With CallXOperator, every frame is evaluated lazily through
                        // call label 1.
                        if(exp!=SymbolCatalog.CallXOperator)
                        {
                            returnvalue = DefineResultRelation(env.adjoin((Frame)matchsolution.getHead()),globals);
                        }
                        else
                        {
                            returnvalue = matchsolution.flatmap(new GenericInternalFunction(this,1, new object[] { globals}));
                        }
                    }
                    break;
                }
                case 0:
                {
                    if((matchsolution=BindFirstOperand(args,env,globals))!=KStream.theEmptyStream)
                    {
                        returnvalue = DefineAppliedResult(env.adjoin((Frame)matchsolution.getHead()),globals);
                    }
                    break;
                }
            }
            // This is the fallback when the argument shape does not match. With CallXOperator the
            // result is an empty stream, a symbol in exp is returned as it stands, and anything
            // else raises an error.
            if((matchsolution==KStream.theEmptyStream))
            {
                if(exp==SymbolCatalog.CallXOperator)
                {
                    returnvalue = KStream.theEmptyStream;
                }
                else
                {
                    if(exp is SymbolAtom)
                    {
                        returnvalue = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnvalue;
        }
        /// <summary>
        /// The copy keeps closureid but is bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RelationClosure(closureid,env,null);
        }
    }
    /// <summary>
    /// Matches expressions of the form (PretranslatedExpMarker (DotKeyword (IdKeyword name) id)).
    /// It succeeds only when name is equal to SharedFilesBridgeRefName, and a successful match
    /// leaves IdName and Id bound in the frame.
    /// </summary>
    [Serializable]
    public class MatchProperty : Property
    {
        /// <summary>
        /// Outer layer: the functor must be PretranslatedExpMarker, and its arguments go on to
        /// MatchArgumentList.
        /// </summary>
        public Flowable MatchWithFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PretranslatedExpMarker))!=null)
            {
                return MatchArgumentList(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The marker must wrap exactly one expression.
        /// </summary>
        public Flowable MatchArgumentList(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp==Compound.nil||exp.cdr!=Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return MatchNestedFunctor(exp.car,cframe,env,globals);
        }
        /// <summary>
        /// That expression's functor must be DotKeyword, and the parts after the functor go on to
        /// MatchRest.
        /// </summary>
        public Flowable MatchNestedFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotKeyword))!=null)
            {
                return MatchRest(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchRest(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp!=Compound.nil)
            {
                // The first part is matched as (IdKeyword name). For each frame that passes, call
                // label 1 binds the remaining parts as Id.
                return MatchFunctorHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1, new object[] { exp.cdr,env,globals}));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// What follows the IdKeyword form must be exactly one element. For (DotKeyword (IdKeyword
        /// n) v), Id is bound to v.
        /// </summary>
        public Flowable BindFirstMatch(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp==Compound.nil||exp.cdr!=Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Id,(Flowable)exp.car));
            return cframe;
        }
        public Flowable MatchFunctorHead(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdKeyword))!=null)
            {
                return MatchPattern(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// IdKeyword must take exactly one argument, which is bound as IdName before the equality
        /// check.
        /// </summary>
        public Flowable MatchPattern(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp==Compound.nil||exp.cdr!=Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return ResolveMatchResult(BindPattern(exp.car,cframe,env,globals),env,globals);
        }
        /// <summary>
        /// Turns the equality result into frames. An empty result fails, and so does a single
        /// FALSE. Otherwise the matched frame is returned, and a result with several values is
        /// filtered one by one through call label 0.
        /// </summary>
        public Flowable ResolveMatchResult(Flowable matchresult,Environment env,Globals globals)
        {
            Flowable returnvalue = null;
            if((matchresult==KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            if((returnvalue=ApplyMatchRule(env.adjoin((Frame)matchresult),globals))==KStream.theEmptyStream)
            {
                returnvalue = KStream.theEmptyStream;
            }
            else
            {
                if((returnvalue.isSingletonStream()==false))
                {
                    returnvalue = returnvalue.flatmap(new GenericInternalFunction(this,0, new object[] { matchresult}));
                }
                else
                {
                    if((returnvalue!=Globals.FALSE))
                    {
                        returnvalue = matchresult;
                    }
                    else
                    {
                        returnvalue = KStream.theEmptyStream;
                    }
                }
            }
            return returnvalue;
        }
        /// <summary>
        /// Compares the bound IdName with whatever SharedFilesBridgeRefName currently holds in the
        /// environment, using the IsEqual function found there.
        /// </summary>
        public Flowable ApplyMatchRule(Environment env,Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.SharedFilesBridgeRefName).crossCons(Compound.nil)),null,globals);
        }
        public Flowable BindPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName,(Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Label 1 expects state {rest, env, globals} and a Frame as arg. Label 0 expects state
        /// {frame} and keeps that frame unless arg is FALSE.
        /// </summary>
        public override Flowable call(int label,object[] state, Sexp arg)
        {
            Flowable retstate = null;
            switch(label)
            {
                case 1:
                {
                    retstate = BindFirstMatch((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                }
                case 0:
                {
                    if((arg!=Globals.FALSE))
                    {
                        retstate = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                }
            }
            return retstate;
        }
        /// <summary>
        /// Building the object also registers it in the given environment under
        /// InconsistentExpressionFromSharedFile, and that same symbol becomes its type.
        /// </summary>
        public MatchProperty(Environment e,Globals g):base()
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.InconsistentExpressionFromSharedFile;
            env.defineVariable(SymbolCatalog.InconsistentExpressionFromSharedFile,this);
        }
        /// <summary>
        /// Every match starts from an empty frame, so the bindings in the result come only from
        /// this pattern.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env,Globals globals)
        {
            Flowable retvalue = null;
            Frame cframe = PairFrame.nil;
            retvalue = MatchWithFunctor(exp,cframe,env,globals);
            return retvalue;
        }
    }
}
