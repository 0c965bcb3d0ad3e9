/*
 * Implements four small closures in the Kablok runtime, chosen by closureid, each of which matches
 * its argument list into a frame of bindings and then evaluates a body in the closure's
 * environment extended by that frame. The matching helpers return either a Frame or
 * KStream.theEmptyStream, and apply tests for the empty stream to choose between the body and the
 * fallback. Closure 2 can yield several frames lazily: InterleaveSegments returns one match and
 * defers the rest through a GenericPromise that re-enters through call with label 1. When the
 * caller passes CallxOperator, apply flatmaps every frame through call label 2 or 0 instead of
 * using only the first.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
    [global::System.Serializable()]
    public class JoinClosure2 : ClosureAtom  {
        /// <summary>
        /// Succeeds only when exp is a list of exactly one element, returning an empty frame
        /// because closure 3 binds nothing; nil or longer lists give the empty stream.
        /// </summary>
        public Flowable TryBindSingleArg(Compound  exp, Environment env, Globals globals ) {
            Frame returnFrame =PairFrame.nil;
            if (!(exp== Compound.nil || exp.cdr != Compound.nil )) {
                return returnFrame;
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ReturnFalse(Environment env, Globals globals ) {
            return Globals.FALSE;
        }

        /// <summary>
        /// Uses the same one-element check as TryBindSingleArg, then passes the sole element on to
        /// be matched as a string.
        /// </summary>
        public Flowable BindFirstArg(Compound  exp, Environment env, Globals globals ) {
            Frame returnFrame =PairFrame.nil;
            if (!(exp== Compound.nil || exp.cdr != Compound.nil )) {
                return ExpandStringArg(exp.car,returnFrame, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExpandStringArg(Sexp  exp, Frame cframe, Environment env, Globals globals ) {
            // Any argument that is not a string fails the match with the empty stream.
            if (exp is StringAtom) {
                return ExpandCharList(((StringAtom)exp).toCharList(),cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExpandCharList(Compound exp, Frame cframe, Environment env, Globals globals ) {
            // The list is passed twice: the first copy is the cursor that advances, and the second
            // marks where the prefix segment starts.
            return InterleaveSegments(exp,exp,cframe, env, globals);
        }

        public  Flowable InterleaveSegments(Compound  exp, Compound  iseg, Frame cframe, Environment env, Globals globals ) {
            Frame outframe=cframe;
            Flowable retval=null;
            // The segment runs from iseg up to the cursor. Because exp starts equal to iseg, the
            // prefix is empty at first, and setEnd below widens this same object, so the binding
            // added to cframe sees each new end.
            SegmentAtom s_prefix=new SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Binding(SymbolCatalog.CompleteName,s_prefix));
            while (exp!=Compound.nil) {
                // For example, with a list of x, y and a final CharDollar element, the first two
                // positions fail because more than one element remains. At the third position the
                // frame is returned with CompleteName bound to the x y prefix.
                if (KStream.theEmptyStream!=(retval=ReturnFrameAtEnd(exp, cframe, env, globals))) {
                    Flowable _vbTmpIterator0=retval;
                    JoinClosure2 k=this;
                    int s=1;
                    // outframe is the frame before CompleteName was added, so the deferred search
                    // starts without the old binding; call label 1 resumes it at exp.cdr.
                    object[]  _vbTmpArray0={exp, iseg, outframe, env, globals};
                    return _vbTmpIterator0.interleave((Forzable)new GenericPromise(k, s, _vbTmpArray0));
                }
                exp=exp.cdr;
                s_prefix.setEnd(exp);
            }
            // Reached only once exp is nil, so this gives the empty stream.
            return ReturnFrameAtEnd(exp, cframe, env, globals);
        }

        public Flowable ReturnFrameAtEnd(Compound  exp, Frame cframe, Environment env, Globals globals ) {
            // Matches only a one-element remainder equal to CharDollar, so a match needs that
            // element to be the last in the list.
            if (!(exp== Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbNameMappings.CharDollar) )) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ApplyToCrossProduct(Environment env, Globals globals ) {
            // Applies whatever StringValue is bound to in env to the crossAppend of the
            // CompleteName segment with nil, passing null as the expression.
            return (Flowable)env.lookupVariable(SymbolCatalog.StringValue).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossAppend(Compound.nil), null, globals);
        }

        public Flowable BindSymbolArg(Compound  exp, Environment env, Globals globals ) {
            Frame returnFrame =PairFrame.nil;
            if (!(exp== Compound.nil || exp.cdr != Compound.nil )) {
                // Binds S to the single argument, so closure 1 returns its argument unchanged.
                returnFrame=returnFrame.addBinding(new Binding(SymbolCatalog.S,exp.car));
                return returnFrame;
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable LookupBoundArg(Environment env, Globals globals ) {
            return env.lookupVariable(SymbolCatalog.S);
        }

        public Flowable BindSegmentArg(Compound  exp, Environment env, Globals globals ) {
            Frame returnFrame =PairFrame.nil;
            if (!(exp== Compound.nil || exp.cdr != Compound.nil )) {
                return BindSegmentValue(exp.car,returnFrame, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindSegmentValue(Sexp  exp, Frame cframe, Environment env, Globals globals ) {
            // Any argument that is not a SegmentAtom fails the match with the empty stream.
            if (exp is SegmentAtom) {
                return BindSegmentCompound(((SegmentAtom)exp).segmentValue(),cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals ) {
            return BindSegmentAtom(exp,exp,cframe, env, globals);
        }

        public  Flowable BindSegmentAtom(Compound  exp, Compound  iseg, Frame cframe, Environment env, Globals globals ) {
            // Binds Values to a segment from exp to the end of the list, which is the whole
            // segment value of the argument.
            return cframe=cframe.addBinding(new Binding(SymbolCatalog.Values,new SegmentAtom(exp,Compound.nil)));
        }

        public Flowable ApplyJoinCrossProduct(Environment env, Globals globals ) {
            // Applies the value of ColonBitOr to the crossAppend of the Values segment with nil.
            return (Flowable)env.lookupVariable(SymbolCatalog.ColonBitOr).apply(env.lookupVariable(SymbolCatalog.Values).crossAppend(Compound.nil), null, globals);
        }

        /// <summary>
        /// Selects which body apply runs, with cases 3, 2, 1 and 0.
        /// </summary>
        public int closureid=0;
        /// <summary>
        /// globals is not stored; only env is passed to the base class.
        /// </summary>
        public JoinClosure2(int cid,Environment env,Globals globals):base(env){
            closureid=cid;
        }

        /// <summary>
        /// Re-entry point for deferred work. Labels 2 and 0 are the flatmap bodies for closures 2
        /// and 0; they take a frame as the head of arg and state[0] as Globals. Label 1 resumes the
        /// prefix search with the five values saved in InterleaveSegments.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retval= null;
            switch(label) {
            case 2:
                // The adjoined environment is stored in the static InternalFunction.addjoinresult
                // before the body reads it.
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                retval= ApplyToCrossProduct(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            case 1:
                retval= InterleaveSegments(((Compound)state[0]).cdr ,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                break;
            case 0:
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                retval= ApplyJoinCrossProduct(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            }
            return retval;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retval= null;
            bool go=false;
            Flowable _vbTmpPhraseIterator0 = null;
            {
                switch(closureid) {
                case 3:
                    if (KStream.theEmptyStream != (_vbTmpPhraseIterator0=TryBindSingleArg(args, env, globals))) {
                        retval = ReturnFalse( env.adjoin((Frame)_vbTmpPhraseIterator0.getHead()), globals);
                    }
                    break;
                case 2:
                    if (KStream.theEmptyStream != (_vbTmpPhraseIterator0=BindFirstArg(args, env, globals))) {
                        // Unless the caller passed CallxOperator, only the head of the match
                        // stream is used.
                        go=(SymbolCatalog.CallxOperator != exp);
                        if (go) {
                            retval = ApplyToCrossProduct( env.adjoin((Frame)_vbTmpPhraseIterator0.getHead()), globals);
                        } else {
                            Flowable _vbTmpIterator1=_vbTmpPhraseIterator0;
                            JoinClosure2 k=this;
                            int s=2;
                            object[]  _vbTmpArray1={globals};
                            // With CallxOperator, every frame in the stream is mapped through call
                            // label 2 and the results are flattened.
                            return (retval = _vbTmpIterator1.flatmap((InternalFunction)new GenericInternalFunction(k, s, _vbTmpArray1)));
                        }
                    }
                    break;
                case 1:
                    if (KStream.theEmptyStream != (_vbTmpPhraseIterator0=BindSymbolArg(args, env, globals))) {
                        retval = LookupBoundArg( env.adjoin((Frame)_vbTmpPhraseIterator0.getHead()), globals);
                    }
                    break;
                case 0:
                    if (KStream.theEmptyStream != (_vbTmpPhraseIterator0=BindSegmentArg(args, env, globals))) {
                        go=(SymbolCatalog.CallxOperator != exp);
                        if (go) {
                            retval = ApplyJoinCrossProduct( env.adjoin((Frame)_vbTmpPhraseIterator0.getHead()), globals);
                        } else {
                            Flowable _vbTmpIterator3=_vbTmpPhraseIterator0;
                            JoinClosure2 k=this;
                            int s=0;
                            object[]  _vbTmpArray3={globals};
                            return (retval = _vbTmpIterator3.flatmap((InternalFunction)new GenericInternalFunction(k, s, _vbTmpArray3)));
                        }
                    }
                    break;
                }
            }
            // Fallback when matching failed: under CallxOperator the result is the empty stream, a
            // symbol expression is returned as it is, and anything else raises
            // OutOfTheLanguageException.
            if (KStream.theEmptyStream == _vbTmpPhraseIterator0) {
                go=(SymbolCatalog.CallxOperator == exp);
                if (go) {
                    retval = KStream.theEmptyStream;
                } else {
                    go=(exp is SymbolAtom);
                    if (go) {
                        retval = exp;
                    } else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }

        public override ClosureAtom getcopy(Environment env){
            // The copy keeps closureid and takes the new env; passing null for globals matches the
            // constructor, which does not keep it.
            return ((ClosureAtom) new JoinClosure2(closureid,env,null));
        }
    }
}
