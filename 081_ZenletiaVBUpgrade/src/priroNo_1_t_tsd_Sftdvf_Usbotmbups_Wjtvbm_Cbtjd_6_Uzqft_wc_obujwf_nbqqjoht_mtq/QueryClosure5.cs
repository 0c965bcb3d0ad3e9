/*
 * Implements a set of native closures, one per closureid. Ids 3 and 2 take no arguments and each
 * returns a fixed native declaration atom. Id 0 binds its single argument and passes a one-element
 * list to the function bound to Symbols.SegmentAtom. Id 1 splits a single string argument at each
 * element equal to HashCharAtom into a prefix and a rest, and yields them lazily:
 * InterleaveSegments returns the first split frame interleaved with a GenericPromise, which call
 * resumes under label 0. apply either joins only the first frame or, when exp is
 * CallXOperatorAtom, flat-maps every frame through call label 1.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
    
    
    [Serializable()]
    public class QueryClosure5 : ClosureAtom  {
        
        public Flowable EmptyResult(Environment env, Globals globals) {
            return NativeDeclarationAtoms.SafeNativeAtom;
        }
        
        public Flowable AltResult(Environment env, Globals globals) {
            return NativeDeclarationAtoms.UnsafeNativeAtom;
        }
        
        /// <summary>
        /// Accepts exactly one argument. No arguments, or more than one, gives the empty stream,
        /// which makes apply take its fallback path.
        /// </summary>
        public Flowable EvaluateHead(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return EvaluateStringAtom(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// A non-string argument gives the empty stream. A string is turned into a character list,
        /// and the scan and the prefix both start at its head.
        /// </summary>
        public Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom) {
                return EvaluateCompound(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Yields one frame per separator found from exp onward. For the characters a,H,b,H,c,
        /// where H matches HashCharAtom, the frames are prefix a with rest b,H,c, then prefix a,H,b
        /// with rest c.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame cframe_1;
            Flowable v;
            // The frame from before the Filename1Atom binding is kept so that a resumed scan adds
            // a fresh prefix binding instead of stacking a second one.
            cframe_1 = cframe;
            v = null;
            // The prefix runs from iseg to the current scan position, and setEnd advances its end
            // as the loop moves.
            SegmentAtom result = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Filename1Atom, result));
            while (exp != Compound.nil) {
                if ((v = EvaluateTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // The order of the promise state must match the casts in call label 0.
                    return v.interleave(new GenericPromise(this, 0, 
                                new object[] {
                                    exp, 
                                    iseg, 
                                    cframe_1, 
                                    env, 
                                    globals}));
                }
                exp = exp.cdr;
                // Keeps the prefix end at the current position, so a match leaves the prefix
                // ending at the matched separator.
                result.setEnd(exp);
            }
            // Here exp is nil, so this yields the empty stream. An empty character list reaches
            // this point without entering the loop.
            return EvaluateTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the current element equals the separator, and skips past it.
        /// </summary>
        public Flowable EvaluateTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.car.equalp(NativeDeclarationAtoms.HashCharAtom)) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Assigning to cframe changes only the local parameter. What matters is the extended
            // frame, which is returned as the Flowable.
            return cframe = cframe.addBinding(new Binding(Symbols.RestFilesNamesAtom, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Builds a two-element list and applies the SegmentAtom function to it. The first element
        /// is the StringAtom function applied to the prefix. The second is the
        /// StringFilesToSegmentAtom function applied to a one-element list holding the StringAtom
        /// result for the rest.
        /// </summary>
        public Flowable CrossProductJoin(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.StringAtom).apply(env.lookupVariable(Symbols.Filename1Atom).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.StringFilesToSegmentAtom).apply(env.lookupVariable(Symbols.StringAtom).apply(env.lookupVariable(Symbols.RestFilesNamesAtom).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Accepts exactly one argument and binds it to FilenameAtom in a new frame. Any other
        /// count gives the empty stream.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(Symbols.FilenameAtom, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable CrossConsResult(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.FilenameAtom).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Label 1 is the flatmap step for each split frame. Label 0 resumes the scan one element
        /// past the last match, with the original prefix start.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 1:
                    // The adjoined environment is stored in a static field shared by every caller
                    // before it is joined.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                    result = CrossProductJoin(InternalFunction.addjoinresult, (Globals)(state[0]));
                    break;
                case 0:
                    result = InterleaveSegments(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), 
                      (Globals)(state[4]));
                    break;
            }
            return result;
        }
            
        public int closureid = 0;
        
        public QueryClosure5(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Each case sets result_1 to the empty stream when its arguments are rejected. Any
        /// closureid other than 0 to 3 leaves both result and result_1 null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable result_1 = null;
            switch (closureid) {
                case 3:
                    if (args == Compound.nil) {
                        result_1 = PairFrame.nil;
                        result = EmptyResult(env.adjoin((Frame)(result_1.getHead())), globals);
                    }
                    else {
                        result_1 = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil) {
                        result_1 = PairFrame.nil;
                        result = AltResult(env.adjoin((Frame)(result_1.getHead())), globals);
                    }
                    else {
                        result_1 = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    result_1 = EvaluateHead(args, env, globals);
                    if (result_1 != KStream.theEmptyStream) {
                        // Outside a CallXOperatorAtom call, only the first split frame is used.
                        if (exp != Symbols.CallXOperatorAtom) {
                            result = CrossProductJoin(env.adjoin((Frame)(result_1.getHead())), globals);
                        }
                        else {
                            result = result_1.flatmap(new GenericInternalFunction(this, 1, 
                                        new object[] {
                                            globals}));
                        }
                    }
                    break;
                case 0:
                    result_1 = BindSingleElement(args, env, globals);
                    if (result_1 != KStream.theEmptyStream) {
                        result = CrossConsResult(env.adjoin((Frame)(result_1.getHead())), globals);
                    }
                    break;
            }
            // On rejected arguments, a CallXOperatorAtom call gets the empty stream, and a symbol
            // exp is returned unchanged. Anything else throws OutOfTheLanguageException.
            if (result_1 == KStream.theEmptyStream) {
                if (exp == Symbols.CallXOperatorAtom) {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) {
                    result = exp;
                }
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Keeps the same closureid but binds to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryClosure5(closureid, env, null);
        }
    }
}
