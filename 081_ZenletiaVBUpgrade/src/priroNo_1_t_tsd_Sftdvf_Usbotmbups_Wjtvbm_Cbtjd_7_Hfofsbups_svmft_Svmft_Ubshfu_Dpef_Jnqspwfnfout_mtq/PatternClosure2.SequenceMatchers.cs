/*
 * Matches pattern clauses against parsed expression trees and produces streams of binding frames,
 * where an empty stream means no match. PatternEnvMatcher2 routes numbered continuations to its
 * matcher steps. ClauseMatcher scans the argument list of a ParserSymbols.PercentSeq form for each
 * element that is a ParserSymbols.PercentUpgradeTodo form with five fixed keyword arguments,
 * binding S1 to the segment before it and S2 to the segment after it. Continuations
 * (GenericPromise, GenericInternalFunction) carry their arguments in an Object array and return
 * through call with an integer label, so each array's layout must match the casts in call.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
    
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq{
    
    public partial class PatternClosure2: ClosureAtom {
        
        public partial class PatternEnvMatcher2: SchMatcherFunc {
            /// <summary>
            /// Resumes a suspended step: label selects the step and state holds the values saved
            /// when the continuation was built. For labels 0 through 12, arg is the frame produced
            /// by the previous step; label 13 takes all its inputs from state and ignores arg.
            /// </summary>
            public  override  Flowable call(int label, Object[] state, Sexp arg) {
                Flowable result = null;
                switch(label) {
                   case 13:
                    result = SpliceSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                   case 12:
                    result = ExpandSequenceBody((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                   case 11:
                    result = MatchSegmentList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                   case 10:
                    result = MatchSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                   case 9:
                    result = MatchSequenceHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                   case 8:
                    result = MatchSingleTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                   case 7:
                    result = MatchRepeatedElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                   case 6:
                    result = MatchChoiceElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                   case 5:
                    result = MatchLiteralElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                   case 4:
                    result = MatchAlternativeElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                   case 3:
                    result = MatchSequenceElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                   case 2:
                    result = MatchSequenceTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                   case 1:
                    result = MatchSegmentRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                   case 0:
                    result = MatchSegmentStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                
                return result;
            }

            /// <summary>
            /// Entry point for matching; it hands the whole expression and the caller's frame to
            /// MatchSegmentForm.
            /// </summary>
            public  override  Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchSegmentForm(exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Holds an environment given at construction; the matching methods use the env parameter
        /// passed to them, which hides this field inside those methods.
        /// </summary>
        [Serializable()]
        public class ClauseMatcher: SchMatcherFunc {
            Environment env = null;
            
            public ClauseMatcher(Environment e) {
                env = e;
            }

            /// <summary>
            /// Returns the empty stream unless exp is a form headed by ParserSymbols.PercentSeq; on
            /// success only its argument list (the cdr) is scanned.
            /// </summary>
            public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentSeq))!=null) {
                    return MatchSequence(((Compound)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
                return MatchRepeated(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Walks exp from left to right while iseg stays fixed at the start of the argument
            /// list, so S1 always begins there. Example: for arguments (a b X c) where only X
            /// matches, a and b fail, the segment end moves to (X c), and X yields a frame with S1
            /// covering a b and S2 covering c.
            /// </summary>
            public Flowable MatchRepeated(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                // Keeps the frame without S1, so a resumed scan adds one fresh S1 binding instead
                // of stacking a second one on the old.
                Frame cenv = cframe;
                Flowable q = null;
                // The segment starts empty, running from iseg to exp; its end moves forward in
                // place as elements fail.
                SegmentAtom o = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(ParserSymbols.S1, o));
                while(exp!=Compound.nil) {
                    // Stops at the first element whose match stream is not empty.
                    if((q = MatchHead(exp, cframe, env, globals))!=KStream.theEmptyStream) {
						// Label 1 in call restarts this method one element past the hit, with the
						// same iseg and the saved frame, so later matches in the list are found as
						// well.
						GenericPromise arg4 = new GenericPromise(this, 1, new Object[] {exp, iseg, cenv, env, globals});
                        return q.interleave(arg4);
						
                    }
                    exp = exp.cdr;
                    // Moves the end of the segment already bound in cframe, so the S1 binding
                    // always ends just before the element about to be tried.
                    o.setEnd(exp);
                }
                // Reached only when the list runs out with no hit; MatchHead on nil returns the
                // empty stream, which is also the result for an empty argument list.
                return MatchHead(exp, cframe, env, globals);
            }

            /// <summary>
            /// Tests one element; each frame it yields goes through label 0, which binds S2 to the
            /// elements after it.
            /// </summary>
            public Flowable MatchHead(Compound exp, Frame cframe, Environment env, Globals globals) {
                if(exp!=Compound.nil) {
					GenericInternalFunction arg4 = new GenericInternalFunction(this, 0, new Object[] {exp.cdr, env, globals});
                    return MatchListPattern(exp.car, cframe, env, globals).flatmap(arg4);
					
                } else {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable MatchRestPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindRestSegment(exp, exp, cframe, env, globals);
            }

            public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                // Binds S2 to the segment from exp to the end of the list and returns the frame
                // itself as the single result.
                return cframe = cframe.addBinding(new Binding(ParserSymbols.S2, new SegmentAtom(exp, Compound.nil)));
            }

            /// <summary>
            /// Requires exp to be a form headed by ParserSymbols.PercentUpgradeTodo before its
            /// arguments are checked.
            /// </summary>
            public Flowable MatchListPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentUpgradeTodo))!=null) {
                    return MatchFormShape(((Compound)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable MatchFormShape(Compound exp, Frame cframe, Environment env, Globals globals) {
                // There must be exactly five arguments, compared in order with equalp against the
                // KeywordAtomTable atoms; the first mismatch returns the empty stream.
                bool test = (exp.Length()==5);
                if(test) {
                    test = exp.car.equalp(KeywordAtomTable.ErrorCode2064);
                    if(!(test)) {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    test = exp.car.equalp(KeywordAtomTable.ErrObjectMember);
                    if(!(test)) {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    test = exp.car.equalp(KeywordAtomTable.PropertyKeyword);
                    if(!(test)) {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    test = exp.car.equalp(KeywordAtomTable.ErrExpression);
                    if(!(test)) {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    test = exp.car.equalp(KeywordAtomTable.SourceMember);
                    if(!(test)) {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    // A successful match adds no bindings; the unchanged frame is the one result.
                    return cframe;
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Label 1 reads state as {list position of the hit, segment start, frame without S1,
            /// environment, globals} and resumes one element past the hit. Label 0 reads {elements
            /// after the hit, environment, globals} and takes the frame from arg.
            /// </summary>
            public  override  Flowable call(int label, Object[] state, Sexp arg) {
                Flowable result = null;
                switch(label) {
                   case 1:
                    result = MatchRepeated(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                   case 0:
                    result = MatchRestPattern((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                
                return result;
            }

            /// <summary>
            /// Entry point: matches exp as a whole form through MatchExpression.
            /// </summary>
            public  override  Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchExpression(exp, cframe, env, globals);
            }
        }
    }
}
