/*
 * Implements four pattern-directed rules for the Kablok runtime as one closure, with the
 * constructor's id choosing which rule `apply` runs. Each rule has a matcher that checks the
 * argument list and builds a `Frame` of bindings, or returns `KStream.theEmptyStream` on failure.
 * If matching succeeds, the rule body runs in the closure's environment extended with that frame.
 * The matchers are cut into small methods so that a point with several solutions can resume later.
 * When a partial match yields more than one frame, the remaining work is packed into a label plus
 * a state array, and `call` continues from that point for each frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using UpgradeConstants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.UpgradeConstants;
using SymbolTable2 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
    /// <summary>
    /// Serializable so that closures can be stored with the data that holds them; `getcopy` rebinds
    /// the same rule id to another environment.
    /// </summary>
    [Serializable()]
    public class PatternClosure:ClosureAtom
    {
        /// <summary>
        /// Succeeds only for exactly two arguments and returns an empty frame, because nothing is
        /// bound. Any other length gives the empty stream, and `apply` then falls through to its
        /// failure handling.
        /// </summary>
        public Flowable ExpandTwoArgumentQuery(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil ;
            switch (exp.Length())
            {
            case 2:
                exp=(Compound)exp.cdr;
                exp=(Compound)exp.cdr;
                return cframe;
            default:
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 3. It looks up `SymbolTable2.m241810` in the extended environment and
        /// applies it to an empty argument list, so the result is whatever that procedure returns.
        /// </summary>
        public Flowable ApplyEmptyQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolTable2.m241810).apply((Compound)Compound.nil , null, globals);
        }

        /// <summary>
        /// Matcher for rule 2. The argument list must have exactly two elements. The first is bound
        /// to `m242390`; the second must be a compound headed by `m242474`, whose arguments are
        /// then matched as a segment pattern.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil ;
            if ((object)exp==(object)Compound.nil )
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe=cframe.addBinding(new Binding(SymbolTable2.m242390,(Flowable)exp.car));
                exp=(Compound)exp.cdr;
            }
            // After the first element has been consumed, exactly one element must remain: both a
            // missing element and any extra element fail.
            if ((object)exp==(object)Compound.nil || (object)exp.cdr!=(object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return CheckFunctorAndBind(exp.car,cframe,env,globals);
            }
        }
        /// <summary>
        /// `wfeFunctorCheckExpression` returns null when the expression is not headed by the
        /// expected functor. On success, only the arguments after the functor, its `cdr`, are
        /// passed on.
        /// </summary>
        public Flowable CheckFunctorAndBind(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m242474);
            if (exp != null)
            {
                return this.MatchSegmentFromStart(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the segment with its start and current end both at the head of the list, so that
        /// the segment is empty before any element has been consumed.
        /// </summary>
        public Flowable MatchSegmentFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchSegmentPattern(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedily consumes leading elements while each one matches `MatchExpression`, and records
        /// them as a `SegmentAtom` bound to `z1242471`. The first element that fails ends the
        /// segment, and the rest must be exactly three elements. Example: with arguments `(e e a b
        /// c)`, where only the `e` forms match, the segment is `(e e)` and `a`, `b`, `c` are bound
        /// by `BindThreeArguments`. There is no backtracking to a shorter segment.
        /// </summary>
        public Flowable MatchSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame cframeOriginal = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // `cframe` carries the segment binding and is what the final three-argument binding
            // extends. `cframeOriginal` is the frame that each element match builds on.
            cframe=cframe.addBinding(new Binding(SymbolTable2.z1242471,segment));
            while (exp!=Compound.nil )
            {
                // Each element is matched against the frame as updated by earlier element matches.
                // This lets the first match bind `m242464` and forces later elements to repeat
                // that same binding.
                if ((result=MatchExpression(exp.car,cframeOriginal,env,globals))!=KStream.theEmptyStream )
                {
                    exp=(Compound)exp.cdr;
                    if (result.isSingletonStream() )
                    {
                        // With a single solution the loop continues in place, using that frame for
                        // the next element.
                        cframeOriginal=(Frame)result.getHead();
                    }
                    else
                    {
                        // With several solutions, each frame resumes this method through `call`
                        // label 4. The state holds the already advanced `exp` and the original
                        // `iseg`, so each resumed call rebuilds the segment from the same start.
                        Flowable stream = result; /*Call to a recursive function*/
                        PatternClosure target = this; /*Call to a recursive function*/
                        int label = 4; /*Call to a recursive function*/
                        Object[] state = {exp,iseg,env,globals} ; /*Call to a recursive function*/
                        return stream.flatmap(new GenericInternalFunction(target,label,state)); // flat map
                    }
                }
                else
                {
                    // The first element that does not match ends the segment; the rest of the list
                    // is handed to `BindThreeArguments` unchanged.
                    return this.BindThreeArguments(exp,cframe,env,globals);
                }
                // The `SegmentAtom` is mutable and already bound in `cframe`, so moving its end
                // here widens the bound segment without adding another binding.
                segment.setEnd(exp);
            }
            // Reached when every element matched. The remaining list is then empty, so
            // `BindThreeArguments` fails on its length check.
            return this.BindThreeArguments(exp,cframe,env,globals);
        }
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchFunctorArguments(exp,cframe,env,globals);
        }
        /// <summary>
        /// Requires exactly three elements and binds them in order to `z1241997`, `m242446` and
        /// `z1242447`. Example: `(a b c)` gives three bindings, while `(a b)` or `(a b c d)` give
        /// the empty stream.
        /// </summary>
        public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length()!=3)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe=cframe.addBinding(new Binding(SymbolTable2.z1241997,(Flowable)exp.car));
                exp=(Compound)exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.m242446,(Flowable)exp.car));
                exp=(Compound)exp.cdr;
                cframe=cframe.addBinding(new Binding(SymbolTable2.z1242447,(Flowable)exp.car));
                exp=(Compound)exp.cdr;
                return cframe;
            }
        }
        /// <summary>
        /// Matches one element of the segment. The element must be headed by `m242468`, and its
        /// arguments go on to `MatchOrBindSegment`.
        /// </summary>
        public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m242468);
            if (exp != null)
            {
                return this.MatchOrBindSegment(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first matching element finds `m242464` unbound and binds its argument list. Every
        /// later element must then equal that bound list.
        /// </summary>
        public Flowable MatchOrBindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (cframe.getValue(SymbolTable2.m242464)!=null )
            {
                return this.MatchBoundSegment(exp,cframe,env,globals);
            }
            else
            {
                return this.BindNewSegment(exp,exp,cframe,env,globals);
            }
        }
        /// <summary>
        /// Binds `m242464` to a segment from `iseg`, then extends its end one element at a time.
        /// Since `FinishMatch` only succeeds on an empty remainder, the loop keeps advancing until
        /// the segment covers the whole argument list, and the frame is returned after the loop.
        /// </summary>
        public Flowable BindNewSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame cframeOriginal = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding(SymbolTable2.m242464,segment));
            while (exp!=Compound.nil )
            {
                // On a success the frame is interleaved with a promise under label 3, which
                // resumes from the next element (`state[0].cdr`) with the original frame.
                if ((result=FinishMatch(exp,cframe,env,globals))!=KStream.theEmptyStream )
                {
                    Flowable stream = result; /*Call to a recursive function*/
                    PatternClosure target = this; /*Call to a recursive function*/
                    int label = 3; /*Call to a recursive function*/
                    Object[] state = {exp,iseg,cframeOriginal,env,globals} ; /*Call to a recursive function*/
                    return stream.interleave(new GenericPromise(target,label,state)); // Interleaving
                }
                exp=(Compound)exp.cdr;
                segment.setEnd(exp);
            }
            return this.FinishMatch(exp,cframe,env,globals);
        }
        /// <summary>
        /// Compares the list element by element with the bound segment's contents, from its start
        /// up to its end, using `equalp`. Example: if the segment holds `(1 2)`, then `(1 2)`
        /// succeeds, while `(1)`, `(1 3)` and `(1 2 3)` fail.
        /// </summary>
        public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound lptr = null;
            Compound end = null;
            Sexp binding = (Sexp)cframe.getBinding(SymbolTable2.m242464).firstValue();
            SegmentAtom segment;
            if (binding is SegmentAtom )
            {
                segment = (SegmentAtom)binding;
                end = segment.getEnd();
                lptr = segment.getStart();
            
            }
            else
            {
                // Only a `SegmentAtom` can give the start and end pointers that the walk below
                // needs; any other value bound under `m242464` is an error.
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The walk stops when the pointer reaches the segment's end by reference. An empty
            // segment therefore compares nothing.
            while ( !((object)lptr==(object)end))
            {
                if (exp == (object)Compound.nil)
                {
                    // The list ran out before the segment did, so it is shorter than the bound
                    // segment.
                    return KStream.theEmptyStream;
                }
                else
                {
                    if (exp.car.equalp(lptr.car))
                    {
                        lptr=(Compound)lptr.cdr;
                        exp=(Compound)exp.cdr;
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
            return FinishBoundMatch(exp,cframe,env,globals);
        }
        /// <summary>
        /// After the segment has been compared, no elements may be left over, so only a list of
        /// exactly the segment's length matches.
        /// </summary>
        public Flowable FinishBoundMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when the remaining list is empty. `BindNewSegment` relies on this to
        /// decide where the segment ends.
        /// </summary>
        public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 2. It first defines `z1242445` as the result of applying `m241816` to the
        /// values of `z1241847`, `UpgradeConstants.DotText` and `m242446`. `forceAllSolutions` is
        /// called so that every solution is computed before the next step.
        /// </summary>
        public Flowable RunAssertion(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolTable2.z1242445, env.lookupVariable(SymbolTable2.m241816).apply(env.lookupVariable(SymbolTable2.z1241847).crossCons(((Sexp)UpgradeConstants.DotText).crossCons(env.lookupVariable(SymbolTable2.m242446).crossCons((Flowable)Compound.nil))), null, globals))).forceAllSolutions();
            // Next it applies `m242386` to the values of `m242390`, `z1241997`, the freshly
            // defined `z1242445` and `z1242447`, again forcing every solution. The rule is run for
            // these effects and returns nil.
            env.lookupVariable(SymbolTable2.m242386).apply(env.lookupVariable(SymbolTable2.m242390).crossCons(env.lookupVariable(SymbolTable2.z1241997).crossCons(env.lookupVariable(SymbolTable2.z1242445).crossCons(env.lookupVariable(SymbolTable2.z1242447).crossCons((Flowable)Compound.nil)))), null, globals).forceAllSolutions();
            return Compound.nil;
        }
        /// <summary>
        /// Matcher for rule 1. It never fails: it starts from an empty frame and binds the whole
        /// argument list.
        /// </summary>
        public Flowable StartSegmentMatch(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil ;
            return this.BindSegmentToFrame(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds `m241796` to a segment running from the list head to nil, which covers every
        /// argument. The `iseg` parameter is not used.
        /// </summary>
        public Flowable BindSegmentToFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe=cframe.addBinding(new Binding(SymbolTable2.m241796,new SegmentAtom(exp,(Compound)Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Body of rule 1. It returns nil without using the environment.
        /// </summary>
        public Flowable ReturnNil(Environment env, Globals globals)
        {
            return Compound.nil;
        }
        /// <summary>
        /// Matcher for rule 0. It requires exactly four arguments: the first three are bound to
        /// `m242390`, `z1241997` and `z1242391`, and the fourth passes through a guard in
        /// `ProcessMatchResult`. Example: `(a b c d)` binds `a`, `b` and `c` and then checks the
        /// guard; three or five arguments give the empty stream.
        /// </summary>
        public Flowable MatchThreeArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil ;
            if ((object)exp==(object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe=cframe.addBinding(new Binding(SymbolTable2.m242390,(Flowable)exp.car));
                exp=(Compound)exp.cdr;
            }
            if (exp==(object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe=cframe.addBinding(new Binding(SymbolTable2.z1241997,(Flowable)exp.car));
                exp=(Compound)exp.cdr;
            }
            if (exp==(object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe=cframe.addBinding(new Binding(SymbolTable2.z1242391,(Flowable)exp.car));
                exp=(Compound)exp.cdr;
            }
            // After three elements have been consumed, exactly one must remain.
            if ((object)exp==(object)Compound.nil || (object)exp.cdr!=(object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return this.ProcessMatchResult(this.PassThroughFrame(exp.car,cframe,env,globals),env,globals);
            }
        }
        /// <summary>
        /// Runs the guard in the environment extended with the match frame. The guard's result is
        /// taken as true unless it is the `Globals.FALSE` object, and a true guard returns the
        /// match frame unchanged.
        /// </summary>
        public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable result = null;
            if (matchresult == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                result=null;
                // `result` was already set to null just above, so the guard call's return value is
                // the only one that counts.
                result=this.AdjoinAndVerify(env.adjoin((Frame)matchresult),globals);
                if (result==KStream.theEmptyStream )
                {
                    result=KStream.theEmptyStream;
                }
                else
                {
                    if (result.isSingletonStream() )
                    {
                        // Only the identical `Globals.FALSE` object rejects the match; any other
                        // single value accepts it.
                        if (result != (object)Globals.FALSE)
                        {
                            result=(Flowable)matchresult;
                        }
                        else
                        {
                            result=KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // A guard with several results is filtered through `call` label 0: each
                        // result that is not `FALSE` yields the saved match frame.
                        Flowable stream = result; /*Call to a recursive function*/
                        PatternClosure target = this; /*Call to a recursive function*/
                        int label = 0; /*Call to a recursive function*/
                        Object[] state = {matchresult} ; /*Call to a recursive function*/
                        result=stream.flatmap(new GenericInternalFunction(target,label,state)); // flat map
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Guard hook that delegates to `RunFalseCheck`.
        /// </summary>
        public Flowable AdjoinAndVerify(Environment env, Globals globals)
        {
            return this.RunFalseCheck(env,globals);
        }
        /// <summary>
        /// Returns the frame unchanged, so the fourth argument adds no binding.
        /// </summary>
        public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Applies `z1242393` to `UpgradeConstants.RegisterConstantName` and the values of
        /// `z1242391` and `m242390`, forcing every solution. It then returns `Globals.FALSE`, so
        /// the guard in `ProcessMatchResult` rejects the match after this call has run.
        /// </summary>
        public Flowable RunFalseCheck(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolTable2.z1242393).apply(((Sexp)UpgradeConstants.RegisterConstantName).crossCons(env.lookupVariable(SymbolTable2.z1242391).crossCons(env.lookupVariable(SymbolTable2.m242390).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
            return Globals.FALSE ;
        }
        /// <summary>
        /// Body of rule 0. It returns the empty compound.
        /// </summary>
        public Flowable ReturnEmptyCompound(Environment env, Globals globals)
        {
            return Compound.nil ;
        }
        /// <summary>
        /// Resumes a suspended computation. `label` picks the continuation, `state` holds the
        /// arguments captured when it was suspended, and `arg` is the value that the stream
        /// supplies. Labels 5, 2 and 1 run a rule body; label 4 resumes the segment match; label 3
        /// resumes the segment binding; label 0 filters guard results.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 5:
                    // The extended environment goes through the shared
                    // `InternalFunction.addjoinresult` field before it is used. A nested call that
                    // overwrote that field in between would change which environment is read.
                    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                    result = this.RunAssertion((Environment)InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:
                    // `arg` is one solution frame of an element match; the segment loop continues
                    // with it as its frame.
                    result = this.MatchSegmentPattern((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 3:
                    // Resumes after a success, with the next candidate segment end one element
                    // further on.
                    result = this.BindNewSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                    result = this.ReturnNil((Environment)InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                    result = this.ReturnEmptyCompound((Environment)InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    // Keeps the saved match frame for each guard result that is not `FALSE`.
                    if ((object)arg != (object)Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream ;
                    }
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects the rule that `apply` runs, 0 to 3. It is set once by the constructor and copied
        /// by `getcopy`.
        /// </summary>
        public int closureid=0;
        /// <summary>
        /// The environment goes to the base class and becomes the `env` that rule bodies extend.
        /// `globals` is not stored.
        /// </summary>
        public PatternClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid=cid;
        }
        /// <summary>
        /// Runs the matcher for `closureid`, then runs the rule body in `env` extended with the
        /// frame. When `exp` is the symbol `z1241809`, the body is flatmapped over every solution
        /// frame; otherwise only the first frame is used. If the match fails, `z1241809` gives the
        /// empty stream, another symbol is returned as it is, and any other value throws.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable tempResult=null;
            switch (this.closureid)
            {
            case 3:
                tempResult=ExpandTwoArgumentQuery(args,env,globals);
                // Rule 3 always runs its body eagerly, on the first frame only, whatever `exp` is.
                if (tempResult!=KStream.theEmptyStream )
                {
                    result= this.ApplyEmptyQuery(env.adjoin((Frame)tempResult.getHead()),globals);
                }
                break;
            case 2:
                tempResult=BindFirstArgument(args,env,globals);
                if (tempResult!=KStream.theEmptyStream )
                {
                    // Anything other than `z1241809` uses only the head frame.
                    if( (object)exp!=(object)SymbolTable2.z1241809)
                    {
                        result= this.RunAssertion(env.adjoin((Frame)tempResult.getHead()),globals);
                    }
                    else
                    {
                        Flowable stream = tempResult; /*Call to a recursive function*/
                        PatternClosure target = this; /*Call to a recursive function*/
                        int label = 5; /*Call to a recursive function*/
                        Object[] state = {globals} ; /*Call to a recursive function*/
                        result=stream.flatmap(new GenericInternalFunction(target,label,state)); // flat map
                    }
                }
                break;
            case 1:
                tempResult=this.StartSegmentMatch(args,env,globals);
                if (tempResult!=KStream.theEmptyStream )
                {
                    if( (object)exp!=(object)SymbolTable2.z1241809)
                    {
                        result= this.ReturnNil(env.adjoin((Frame)tempResult.getHead()),globals);
                    }
                    else
                    {
                        Flowable stream = tempResult; /*Call to a recursive function*/
                        PatternClosure target = this; /*Call to a recursive function*/
                        int label = 2; /*Call to a recursive function*/
                        Object[] state = {globals} ; /*Call to a recursive function*/
                        result=stream.flatmap(new GenericInternalFunction(target,label,state)); // flat map
                    }
                }
                break;
            case 0:
                tempResult=MatchThreeArguments(args,env,globals);
                if (tempResult!=KStream.theEmptyStream )
                {
                    if( (object)exp!=(object)SymbolTable2.z1241809)
                    {
                        result= this.ReturnEmptyCompound(env.adjoin((Frame)tempResult.getHead()),globals);
                    }
                    else
                    {
                        Flowable stream = tempResult; /*Call to a recursive function*/
                        PatternClosure target = this; /*Call to a recursive function*/
                        int label = 1; /*Call to a recursive function*/
                        Object[] state = {globals} ; /*Call to a recursive function*/
                        result=stream.flatmap(new GenericInternalFunction(target,label,state)); // flat map
                    }
                }
                break;
            }
            // Shared failure handling for all four rules. It runs only when the matcher produced
            // the empty stream.
            if (tempResult==KStream.theEmptyStream )
            {
                if( (object)exp==(object)SymbolTable2.z1241809)
                {
                    result= KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result= exp;
                    }
                    else
                    {
                        // A failed match with a non-symbol `exp` is reported as an expression
                        // outside the language.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a new closure with the same rule id bound to the given environment. Null is
        /// passed for globals, which the constructor does not store.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternClosure(closureid,env,null);
        }
    };
}
