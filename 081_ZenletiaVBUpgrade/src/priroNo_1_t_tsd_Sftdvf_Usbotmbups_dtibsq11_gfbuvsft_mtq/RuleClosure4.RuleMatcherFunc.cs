/*
 * Pattern matchers for rule closures walk s-expression lists and return streams of binding frames,
 * one frame for each way the pattern fits, with KStream.theEmptyStream meaning no match.
 * RuleMatcherFunc and DeclarationSequenceMatcher share one shape: bind the list head, scan for a
 * segment of skipped elements, match one element with a nested matcher, then bind whatever follows
 * as the rest. VariableDeclarationMatcher checks a fixed nested form and binds its name, initial
 * value and type. Continuations re-enter through call, keyed by an integer label, with their
 * arguments packed into an object array in a fixed order.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
    public partial class RuleClosure4 : ClosureAtom
    {
        public partial class GuardedMatcher : SchMatcherFunc
        {
            /// <summary>
            /// Matching is delegated entirely to MatchBody with the same arguments.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchBody(exp, cframe, env, globals);
            } 
        }
        [Serializable]
        public class RuleMatcherFunc : SchMatcherFunc
        {
            /// <summary>
            /// Environment captured at construction; the matching methods below use their own env
            /// parameter, which shadows this field.
            /// </summary>
            Environment env = null;
            public RuleMatcherFunc(Environment e) 
            {
                env = e;
            }
            /// <summary>
            /// Entry point from match: wfeCheckExpression returns null when exp is not accepted,
            /// which ends matching with no frames; otherwise its result is treated as a Compound
            /// list.
            /// </summary>
            public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if((exp = WfeHelper.wfeCheckExpression (exp))!=null)
                {
                    return MatchFunctor((Compound)exp, cframe, env, globals);
                } else 
                {
                    return KStream.theEmptyStream;
                }
            } 
            /// <summary>
            /// Binds the list head under Functor2 and hands the tail to MatchSegment as both the
            /// segment start and the scan position. An empty list yields no frames, so the pattern
            /// needs at least a head.
            /// </summary>
            public Flowable MatchFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if(exp!=Compound.nil) 
                {
                    cframe = cframe.addBinding(new Binding(ParserSymbols.Functor2, (Flowable)exp.car) );
                    exp = exp.cdr;
                } else 
                {
                    return KStream.theEmptyStream;
                }
                return MatchSegment(exp, exp, cframe, env, globals);
            } 
            /// <summary>
            /// Finds each position where one element matches GuardedMatcher, binding under
            /// Exception2 the elements skipped before it. The segment atom runs from iseg up to exp
            /// and is widened with setEnd as the scan moves on. For (f a b c) with only b matching:
            /// a fails, the segment becomes (a), then b succeeds and its frames are returned first.
            /// </summary>
            public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                Frame origFrame = cframe;
                Flowable seFlow = null;
                SegmentAtom iseguiAtom = new SegmentAtom(iseg,exp);
                // The atom is bound once before the scan and then widened with setEnd rather than
                // rebound on each step.
                cframe = cframe.addBinding(new Binding(ParserSymbols.Exception2, (Flowable)iseguiAtom) );
                while(exp!=Compound.nil) 
                {
                    // Failure is decided by identity with the shared empty stream; any other
                    // stream counts as a possible match and stops the scan.
                    if((seFlow=MatchElement(exp, cframe, env, globals))==KStream.theEmptyStream) 
                    {
                        exp = exp.cdr;
                        iseguiAtom.setEnd (exp);
                    } else 
                    {
                        // Results found here are interleaved with a lazy promise for label 1,
                        // which resumes the scan one element further on from origFrame, the frame
                        // without this segment binding, so a new segment is bound there.
                        // Continuing the example, the promise restarts at (c) with the segment (a
                        // b).
                        return seFlow.interleave(new GenericPromise(this, 1, new Object[] { exp, iseg, origFrame, env, globals }));
                    }
                }
                // Reached only when the list is exhausted; MatchElement on nil returns the empty
                // stream, so a segment with no matching element after it fails.
                return MatchElement(exp, cframe, env, globals);
            } 
            /// <summary>
            /// Matches the head element of exp with GuardedMatcher through MatchSchArgs, passes
            /// those frames through a SchMatcherInternalFunction tagged Sch3, then continues each
            /// resulting frame with label 0, which binds the elements after it as the rest.
            /// </summary>
            public Flowable MatchElement(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if(exp!=Compound.nil) 
                {
                    Flowable mexp = new MatchSchArgs().apply(new SchMatcherFuncList(new GuardedMatcher(env),null),exp.car, cframe, env, globals)
                        .flatmap(new SchMatcherInternalFunction (ParserSymbols.Sch3, new SchMatcherFuncList(new GuardedMatcher(env),null),exp.car, env));
                    return mexp.flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }));
                } else 
                {
                    return KStream.theEmptyStream;
                }
            } 
            public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return BindRest(exp, exp, cframe, env, globals);
            } 
            public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                // The rest is everything after the matched element, from exp to the end of the
                // list, bound under Rest2; the extended frame is itself returned as the Flowable
                // result.
                return cframe= cframe.addBinding(new Binding(ParserSymbols.Rest2, (Flowable)(new SegmentAtom(exp, Compound.nil))) );
            }
            /// <summary>
            /// Continuation dispatcher. Label 1 expects state as list at the matched element,
            /// segment start, original frame, environment, globals, and resumes one element past
            /// the match; label 0 expects rest list, environment, globals and takes the frame from
            /// arg. Any other label yields null.
            /// </summary>
            public override Flowable call(int label, Object[] state, Sexp arg)
            { 
                Flowable retval = null;
                switch(label)
                {
                    case 1: retval= MatchSegment((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4] ); break;
                    case 0: retval= MatchRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2] ); break;
                }
                return retval; 
            } 
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // The top-level match always begins with the well-formedness check.
                return MatchExpression(exp, cframe, env, globals);
            } 
        }
        /// <summary>
        /// Matches a form headed by VariableKeyword whose arguments are exactly a VarKeyword form
        /// followed by one type element. The VarKeyword form must hold a name and a single
        /// InitValue form with one expression; name, expression and type are bound under VarName1,
        /// Expr and VarType.
        /// </summary>
        [Serializable]
        public class VariableDeclarationMatcher : SchMatcherFunc
        {
            Environment env = null;
            public VariableDeclarationMatcher(Environment e) 
            {
                env = e;
            }
            public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // wfeFunctorCheckExpression returns null for anything not headed by
                // VariableKeyword; the tail of the checked expression is the argument list.
                if((exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VariableKeyword))!=null)
                {
                    return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
                } else 
                {
                    return KStream.theEmptyStream;
                }
            } 
            /// <summary>
            /// The first argument must match as a VarKeyword form; each frame it yields is then
            /// passed via label 0 to BindType together with the remaining arguments. No arguments
            /// at all yields no frames.
            /// </summary>
            public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if(exp!=Compound.nil) 
                {
                    Flowable mexp = MatchVarKeyword(exp.car, cframe, env, globals);
                    return mexp.flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }));
                } else 
                {
                    return KStream.theEmptyStream;
                }
            } 
            public Flowable BindType(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // Exactly one element must remain: none or more than one fails. For a remaining
                // list (T), the frame gains VarType bound to T.
                if(exp==Compound.nil||exp.cdr!=Compound.nil) 
                {
                    return KStream.theEmptyStream;
                }
                else 
                {
                    cframe = cframe.addBinding(new Binding(ParserSymbols.VarType, (Flowable)exp.car) );
                    return cframe;
                }
            } 
            public Flowable MatchVarKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // Only a form headed by VarKeyword is accepted; its tail holds the name and the
                // initial value.
                if((exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VarKeyword))!=null)
                {
                    return MatchVarArguments(((Compound)exp).cdr, cframe, env, globals);
                } else 
                {
                    return KStream.theEmptyStream;
                }
            } 
            public Flowable MatchVarArguments(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if(exp==Compound.nil) 
                {
                    return KStream.theEmptyStream;
                }
                else 
                { 
                    // The first argument becomes the variable name; a form with no arguments
                    // already failed above.
                    cframe = cframe.addBinding(new Binding(ParserSymbols.VarName1, (Flowable)exp.car) );
                    exp = exp.cdr;
                }
                // After the name exactly one argument must remain, so a missing initial value or
                // an extra argument fails before the InitValue check.
                if(exp==Compound.nil||exp.cdr!=Compound.nil) 
                {
                    return KStream.theEmptyStream;
                }
                else 
                {
                    return MatchInitValue(exp.car, cframe, env, globals);
                }
            } 
            public Flowable MatchInitValue(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // Only a form headed by InitValue is accepted; its tail must then hold exactly one
                // expression.
                if((exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.InitValue))!=null)
                {
                    return BindInitValue(((Compound)exp).cdr, cframe, env, globals);
                } else 
                {
                    return KStream.theEmptyStream;
                }
            } 
            public Flowable BindInitValue(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // Same one-element rule as BindType, binding that single expression under Expr.
                if(exp==Compound.nil||exp.cdr!=Compound.nil) 
                {
                    return KStream.theEmptyStream;
                }
                else 
                {
                    cframe = cframe.addBinding(new Binding(ParserSymbols.Expr, (Flowable)exp.car) );
                    return cframe;
                }
            } 
            public override Flowable call(int label, Object[] state, Sexp arg)
            { 
                Flowable retval = null;
                switch(label)
                {
                    // Only label 0 is issued, from MatchArguments; other labels return null.
                    case 0: retval= BindType((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2] ); break;
                }
                return retval; 
            } 
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchExpression(exp, cframe, env, globals);
            } 
        }
        /// <summary>
        /// Same scanning shape as RuleMatcherFunc, using Functor1, Exception1, Sch2 and Rest1, with
        /// each candidate element matched as a variable declaration by VariableDeclarationMatcher.
        /// </summary>
        [Serializable]
        public class DeclarationSequenceMatcher : SchMatcherFunc
        {
            Environment env = null;
            public DeclarationSequenceMatcher(Environment e) 
            {
                env = e;
            }
            public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if((exp = WfeHelper.wfeCheckExpression (exp))!=null)
                {
                    return MatchFunctor((Compound)exp, cframe, env, globals);
                } else 
                {
                    return KStream.theEmptyStream;
                }
            } 
            public Flowable MatchFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if(exp!=Compound.nil) 
                {
                    cframe = cframe.addBinding(new Binding(ParserSymbols.Functor1, (Flowable)exp.car) );
                    exp = exp.cdr;
                } else 
                {
                    return KStream.theEmptyStream;
                }
                return MatchSegment(exp, exp, cframe, env, globals);
            } 
            public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                Frame origFrame = cframe;
                Flowable seFlow = null;
                SegmentAtom iseguiAtom = new SegmentAtom(iseg,exp);
                // Elements skipped before the declaration that matches are bound here under
                // Exception1, growing as the scan advances.
                cframe = cframe.addBinding(new Binding(ParserSymbols.Exception1, (Flowable)iseguiAtom) );
                while(exp!=Compound.nil) 
                {
                    if((seFlow=MatchElement(exp, cframe, env, globals))==KStream.theEmptyStream) 
                    {
                        exp = exp.cdr;
                        iseguiAtom.setEnd (exp);
                    } else 
                    {
                        // Label 1 resumes the search after this declaration from the frame without
                        // the segment binding, so later declarations in the list also produce
                        // frames.
                        return seFlow.interleave(new GenericPromise(this, 1, new Object[] { exp, iseg, origFrame, env, globals }));
                    }
                }
                return MatchElement(exp, cframe, env, globals);
            } 
            public Flowable MatchElement(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if(exp!=Compound.nil) 
                {
                    // Each element tried gets new VariableDeclarationMatcher instances built from
                    // the env parameter.
                    Flowable mexp = new MatchSchArgs().apply(new SchMatcherFuncList(new VariableDeclarationMatcher(env),null),exp.car, cframe, env, globals)
                        .flatmap(new SchMatcherInternalFunction (ParserSymbols.Sch2, new SchMatcherFuncList(new VariableDeclarationMatcher(env),null),exp.car, env));
                    return mexp.flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }));
                } else 
                {
                    return KStream.theEmptyStream;
                }
            } 
            public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return BindRest(exp, exp, cframe, env, globals);
            } 
            public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                // Everything after the matched declaration is bound under Rest1 as a segment
                // ending at nil.
                return cframe= cframe.addBinding(new Binding(ParserSymbols.Rest1, (Flowable)(new SegmentAtom(exp, Compound.nil))) );
            }
            public override Flowable call(int label, Object[] state, Sexp arg)
            { 
                Flowable retval = null;
                switch(label)
                {
                    // Label 1 resumes the scan after a matched declaration; label 0 binds the
                    // remaining elements under Rest1 using the frame passed in arg.
                    case 1: retval= MatchSegment((Compound)((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4] ); break;
                    case 0: retval= MatchRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2] ); break;
                }
                return retval; 
            } 
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchExpression(exp, cframe, env, globals);
            } 
        }
        [Serializable]
        public partial class ExpansionMatcher : SchMatcherFunc
        {
            Environment env = null;
            public ExpansionMatcher(Environment e) 
            {
                env = e;
            }
            /// <summary>
            /// A list not accepted by wfeCheckExpression yields no frames before any binding is
            /// made.
            /// </summary>
            public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if((exp = WfeHelper.wfeCheckExpression (exp))!=null)
                {
                    return MatchStructure((Compound)exp, cframe, env, globals);
                } else 
                {
                    return KStream.theEmptyStream;
                }
            } 
            /// <summary>
            /// Binds the list head under Structure and passes the tail to ExpandSequence as both
            /// start and scan position; an empty list yields no frames.
            /// </summary>
            public Flowable MatchStructure(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if(exp!=Compound.nil) 
                {
                    cframe = cframe.addBinding(new Binding(ParserSymbols.Structure, (Flowable)exp.car) );
                    exp = exp.cdr;
                } else 
                {
                    return KStream.theEmptyStream;
                }
                return ExpandSequence(exp, exp, cframe, env, globals);
            }

        }
    }
}
