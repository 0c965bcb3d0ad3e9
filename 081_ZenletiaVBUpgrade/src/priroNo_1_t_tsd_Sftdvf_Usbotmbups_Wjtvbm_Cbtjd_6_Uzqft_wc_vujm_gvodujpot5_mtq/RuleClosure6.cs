/*
 * Implements one closure class whose apply method picks one of four behaviours by closureid. Ids 3
 * and 2 take two arguments, test the second against four shapes of an m50608 functor term, and
 * rewrite it through functions looked up in the environment. Id 1 forwards one argument to m51448,
 * and id 0 binds one argument, filters it through a predicate, then runs a body. Each shape test
 * is a chain of small matchers that return either a Frame of new bindings or
 * KStream.theEmptyStream, and multi-step chains pass the partial frame on through flatmap and the
 * numbered continuations in call. A successful match is adjoined to the environment, a helper
 * result is stored under z152251, and a second matcher splits that result before the final z152261
 * expression is built; if no shape fits, or the split finds the wrong length,
 * OutOfTheLanguageException is thrown.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    /// <summary>
    /// Serializable closure in which every instance shares the same code and differs only by
    /// closureid, the one field declared here. getcopy rebuilds an instance with the same id over
    /// another environment.
    /// </summary>
    [Serializable]
    public class RuleClosure6 : ClosureAtom {
    
        /// <summary>
        /// Argument binder for closureid 3. It accepts exactly two arguments and binds the first to
        /// m49676 and the second to m51252 in a fresh frame. For arguments (p q) the frame holds
        /// m49676=p and m51252=q; RunRuleStages matches on q, while p is read only when the final
        /// z152261 expression is built. Any other argument count returns the empty stream, which
        /// apply treats as a shape failure.
        /// </summary>
        public Flowable BuildPairFrame(Compound exp, Environment env, Globals globals) {
            Frame xframe = PairFrame.nil;
            // The length test comes first so that both car reads below always have an element to
            // read.
            if (exp.Length() == 2) {
                xframe = xframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable)exp.car));
                exp = exp.cdr;
                xframe = xframe.addBinding(new Binding(SymbolCatalog.m51252, (Flowable)exp.car));
                exp = exp.cdr;
                return xframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Entry for closureid 3 once the argument frame has been adjoined; it delegates unchanged.
        /// </summary>
        public Flowable RunRule(Environment env, Globals globals) {
            return RunRuleStages(env, globals);
        }
        
        /// <summary>
        /// Dispatches on the value bound to m51252, trying four patterns in a fixed order and
        /// running the first that matches. Here (m52076) stands for any term that passes
        /// wfeFunctorCheckExpression against m52076 and has an empty cdr. The patterns are: (m50608
        /// (m52076) (m52076) . rest) to DefineFlatRule, (m50608 (m52076) . rest) to
        /// DefineVariantRule, (m50608 x (m52076) . rest) to DefineSegmentRule, and (m50608 x .
        /// rest) to DefineStageAndRun. Order matters: (m50608 (m52076) (m52076) a) also fits the
        /// second and fourth patterns, and only this order sends it to DefineFlatRule.
        /// </summary>
        public Flowable RunRuleStages(Environment env, Globals globals) {
            // getHead takes only the first value of the bound flowable, so just one solution of
            // m51252 is ever inspected.
            Sexp expr = env.lookupVariable(SymbolCatalog.m51252).getHead();
            
            Flowable joinresult = null;
            // Each matcher starts from the empty PairFrame, so a frame it returns holds only that
            // pattern's own bindings.
            Frame cframe = PairFrame.nil;
            // joinresult is assigned inside each condition. Any result other than the empty stream
            // is a frame, whose head is adjoined so that m51810, and m52286 where bound, become
            // visible to the chosen Define method.
            if ((joinresult = MatchFlatPrefix(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // Only the local env is replaced; the Define method receives the pattern bindings
                // added to the environment that already carries m49676 and m51252.
                env = env.adjoin((Frame) joinresult.getHead());
                return DefineFlatRule(env, globals);
            } else if ((joinresult = MatchVariantPrefix(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // Reached only when the first pattern failed, for example for (m50608 (m52076) a),
                // whose second argument is not a bare m52076 term.
                env = env.adjoin((Frame) joinresult.getHead());
                return DefineVariantRule(env, globals);
            } else if ((joinresult = MatchSegmentFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // Reached when the first argument is not a bare m52076 term but the second is, as
                // in (m50608 x (m52076) y), which binds m52286=x and m51810=(y).
                env = env.adjoin((Frame) joinresult.getHead());
                return DefineSegmentRule(env, globals);
            } else if ((joinresult = MatchFunctorTail(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                // The last test accepts any m50608 term with at least one argument, as in (m50608
                // x y z), which binds m52286=x and m51810=(y z). A bare (m50608), or a term
                // failing the functor check, fails all four tests and throws with Keywords.m49734.
                env = env.adjoin((Frame) joinresult.getHead());
                return DefineStageAndRun(env, globals);
            } else 
            throw new OutOfTheLanguageException(Keywords.m49734);
        }
        
        /// <summary>
        /// Handler for the fourth rule pattern. It applies m52068 to a three-element list: the
        /// m51810 segment, z149699 applied to the three-entry SuccessFrame list cached in
        /// Keywords.m52252, and z149699 applied to no arguments. The value returned by
        /// defineVariable for z152251 is forced with forceAllSolutions and dropped. Keywords.m52252
        /// is a static field, built on first use and then shared by every instance. In each apply
        /// call the two conditional arguments evaluate to null and to globals whichever way the
        /// null test goes.
        /// </summary>
        public Flowable DefineStageAndRun(Environment env, Globals globals) {
            {env.defineVariable(SymbolCatalog.z152251, 
               env.lookupVariable(SymbolCatalog.m52068).apply(
                env.lookupVariable(SymbolCatalog.m51810).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(
                ((Keywords.m52252==null ? (Keywords.m52252 = 
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                Compound.nil)))) : Keywords.m52252)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil))), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals))).forceAllSolutions();}
            // RunSecondPhase looks up z152251, so it can only run after the definition above.
            return RunSecondPhase(env, globals);
        }
        
        /// <summary>
        /// Requires the z152251 value to be a SegmentAtom of exactly three elements, bound to
        /// m52276, z152255 and z152513. It returns z152261 applied to five parts: z149927 over
        /// m49928(m49676) and m49916 of Keywords.z152297; m52298 over z152299 of z149937(m49938(),
        /// m52286) and Keywords.z152139; z149937(z150237(), m52276); z149937(z150237(), z152255);
        /// and z152509(z152513). Any other shape throws OutOfTheLanguageException instead of trying
        /// another split.
        /// </summary>
        public Flowable RunSecondPhase(Environment env, Globals globals) {
            // As in RunRuleStages, only the first solution of the stored value is examined.
            Sexp expr = env.lookupVariable(SymbolCatalog.z152251).getHead();
            
            Flowable joinresult = null;
            Frame cframe = PairFrame.nil;
            // The matcher gets PairFrame.nil directly, so its frame holds only the three segment
            // bindings.
            if ((joinresult = MatchSegmentPrefix(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // After this adjoin the environment holds the argument pair, m52286 and m51810
                // from the first match, and the three segment parts; the expression below reads
                // from all of these groups.
                env = env.adjoin((Frame) joinresult.getHead());
                return 
                (env.lookupVariable(SymbolCatalog.z152261).apply(
                env.lookupVariable(SymbolCatalog.z149927).apply(
                env.lookupVariable(SymbolCatalog.m49928).apply(
                env.lookupVariable(SymbolCatalog.m49676).crossCons(
                Compound.nil), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.m49916).apply(
                ((Keywords.z152297==null ? (Keywords.z152297 = 
                new Compound(Keywords.m52296,
                Compound.nil)) : Keywords.z152297)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.m52298).apply(
                env.lookupVariable(SymbolCatalog.z152299).apply(
                env.lookupVariable(SymbolCatalog.z149937).apply(
                env.lookupVariable(SymbolCatalog.m49938).apply(
                Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.m52286).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                ((Sexp)Keywords.z152139).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149937).apply(
                env.lookupVariable(SymbolCatalog.z150237).apply(
                Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.m52276).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149937).apply(
                env.lookupVariable(SymbolCatalog.z150237).apply(
                Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z152255).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z152509).apply(
                env.lookupVariable(SymbolCatalog.z152513).crossCons(
                Compound.nil), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil))))), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)));
            } else 
            throw new OutOfTheLanguageException(Keywords.m49734);
        }
        
        /// <summary>
        /// Accepts only a SegmentAtom and hands its element list to BindThreeTerms. A non-segment
        /// value or a list of the wrong length yields the empty stream. On success the returned
        /// flowable is the extended frame itself, which is why callers cast it back to Frame.
        /// </summary>
        public Flowable MatchSegmentPrefix(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (expr is SegmentAtom) {
                Flowable tmpflow = BindThreeTerms(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
                if (tmpflow == KStream.theEmptyStream) {
                    return KStream.theEmptyStream;
                }
                 // tmpflow is known not to be the empty stream here, and the binders only ever
                 // return a frame or the empty stream.
                 cframe = (Frame) tmpflow;
            } else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Binds a list of exactly three elements, in order, to m52276, z152255 and z152513 on top
        /// of cframe. For (a b c) the frame gains m52276=a, z152255=b and z152513=c. Lists of two
        /// or four elements give the empty stream, which is how RunSecondPhase detects a mismatch.
        /// </summary>
        public Flowable BindThreeTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152513, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Fourth rule pattern. After the m50608 functor check, the argument list goes to
        /// BindHeadAndTail; a null check result gives the empty stream.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A non-null check result is cast to Compound and its cdr is taken as the argument
            // list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608))!=null) {
                return BindHeadAndTail(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Needs at least one argument. It binds the first to m52286 and passes the rest, which may
        /// be empty, to BindSegmentRemainder. For (x y z) the frame gets m52286=x and m51810=(y z);
        /// for (x) it gets m51810 bound to an empty segment; an empty list fails.
        /// </summary>
        public Flowable BindHeadAndTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable)exp.car));
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            return BindSegmentRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wraps the remaining list in a new SegmentAtom bound to m51810 and returns the extended
        /// frame. It has no failure path, so any tail is accepted.
        /// </summary>
        public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding
                            (new Binding(SymbolCatalog.m51810, 
                             (Flowable)new SegmentAtom(
                             exp,  
                             Compound.nil)));
        }
        
        /// <summary>
        /// Handler for the third rule pattern. It builds the z152251 definition the same way as
        /// DefineStageAndRun, except that z149699 receives the two-entry SuccessFrame list cached
        /// in Keywords.m52326. RunSegmentRule then requires a two-element segment, the same count
        /// as that list.
        /// </summary>
        public Flowable DefineSegmentRule(Environment env, Globals globals) {
            {env.defineVariable(SymbolCatalog.z152251, 
               env.lookupVariable(SymbolCatalog.m52068).apply(
                env.lookupVariable(SymbolCatalog.m51810).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(
                ((Keywords.m52326==null ? (Keywords.m52326 = 
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                Compound.nil))) : Keywords.m52326)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil))), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals))).forceAllSolutions();}
            // RunSegmentRule looks up z152251, which exists only after the definition above.
            return RunSegmentRule(env, globals);
        }
        
        /// <summary>
        /// Splits a two-element z152251 segment into z152255 and z152513. It returns z152261
        /// applied to four parts: the z149927 pair built from m49676 and Keywords.z152297, the
        /// m52298 wrapper around m52286 and Keywords.z152139, z149937(z150237(), z152255), and
        /// z152509(z152513). Unlike RunSecondPhase there is no m52276 part, because the segment
        /// carries no third element.
        /// </summary>
        public Flowable RunSegmentRule(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(SymbolCatalog.z152251).getHead();
            
            Flowable joinresult = null;
            Frame cframe = PairFrame.nil;
            // A three-element segment or a non-segment fails here, and the method throws rather
            // than trying another split.
            if ((joinresult = MatchSegmentSuffix(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) joinresult.getHead());
                return 
                (env.lookupVariable(SymbolCatalog.z152261).apply(
                env.lookupVariable(SymbolCatalog.z149927).apply(
                env.lookupVariable(SymbolCatalog.m49928).apply(
                env.lookupVariable(SymbolCatalog.m49676).crossCons(
                Compound.nil), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.m49916).apply(
                ((Keywords.z152297==null ? (Keywords.z152297 = 
                new Compound(Keywords.m52296,
                Compound.nil)) : Keywords.z152297)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.m52298).apply(
                env.lookupVariable(SymbolCatalog.z152299).apply(
                env.lookupVariable(SymbolCatalog.z149937).apply(
                env.lookupVariable(SymbolCatalog.m49938).apply(
                Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.m52286).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                ((Sexp)Keywords.z152139).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149937).apply(
                env.lookupVariable(SymbolCatalog.z150237).apply(
                Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z152255).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z152509).apply(
                env.lookupVariable(SymbolCatalog.z152513).crossCons(
                Compound.nil), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil)))), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)));
            } else 
            throw new OutOfTheLanguageException(Keywords.m49734);
        }
        
        /// <summary>
        /// Same segment test as MatchSegmentPrefix, but delegating to BindTwoTerms, so it succeeds
        /// only for a SegmentAtom of exactly two elements.
        /// </summary>
        public Flowable MatchSegmentSuffix(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (expr is SegmentAtom) {
                Flowable tmpflow = BindTwoTerms(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
                if (tmpflow == KStream.theEmptyStream) {
                    return KStream.theEmptyStream;
                }
                 cframe = (Frame) tmpflow;
            } else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// For (a b) binds z152255=a and z152513=b; any other length gives the empty stream.
        /// </summary>
        public Flowable BindTwoTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152513, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Third rule pattern. After the m50608 functor check, the arguments must be any term
        /// followed by a bare m52076 term.
        /// </summary>
        public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608))!=null) {
                return BindFirstAndRest(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the first argument to m52286 without inspecting it, then requires a second
        /// argument that MatchFunctorHead accepts. The list after it is bound through the
        /// continuation labelled 9, which call routes to BindSegmentTerms. For (x (m52076) y z) the
        /// result is m52286=x and m51810=(y z). For (x), or (x y) where y is not a bare m52076
        /// term, the result is empty.
        /// </summary>
        public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable)exp.car));
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            if (exp != Compound.nil) {
                // flatmap runs continuation 9 on each frame that MatchFunctorHead yields. The
                // state array holds the list after the second argument, then env and globals, in
                // the order that case 9 of call unpacks them.
                return MatchFunctorHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 9, new object[]{exp.cdr,env,globals}));
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Target of continuation 9: forwards the remaining list and the frame built so far to
        /// MakeSegmentFrame.
        /// </summary>
        public Flowable BindSegmentTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MakeSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds m51810 to a SegmentAtom over the remaining list; an empty remainder also succeeds.
        /// </summary>
        public Flowable MakeSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding
                            (new Binding(SymbolCatalog.m51810, 
                             (Flowable)new SegmentAtom(
                             exp,  
                             Compound.nil)));
        }
        
        /// <summary>
        /// Accepts a term that passes the m52076 functor check and then, through ExpectEmptyTail,
        /// has no further elements. (m52076) matches, while (m52076 a) does not.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m52076))!=null) {
                return ExpectEmptyTail(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns the frame unchanged for an empty list and the empty stream otherwise.
        /// </summary>
        public Flowable ExpectEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Handler for the second rule pattern. It defines z152251 from m52068 applied to the
        /// m51810 segment, z149699 of the three-entry Keywords.m52252 list, and z149699 of nothing,
        /// forcing all solutions. It then continues in RunVariantRule, which expects a
        /// three-element segment.
        /// </summary>
        public Flowable DefineVariantRule(Environment env, Globals globals) {
            {env.defineVariable(SymbolCatalog.z152251, 
               env.lookupVariable(SymbolCatalog.m52068).apply(
                env.lookupVariable(SymbolCatalog.m51810).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(
                ((Keywords.m52252==null ? (Keywords.m52252 = 
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                Compound.nil)))) : Keywords.m52252)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil))), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals))).forceAllSolutions();}
            // The definition above must be complete before RunVariantRule reads z152251.
            return RunVariantRule(env, globals);
        }
        
        /// <summary>
        /// Splits a three-element z152251 segment into m52276, z152255 and z152513. It returns
        /// z152261 applied to four parts: z149927 over m49928(m49676) and m49916 of
        /// Keywords.z152263, then z149937(z150237(), m52276), z149937(z150237(), z152255) and
        /// z152509(z152513). No m52298 part is built, because this pattern binds no m52286.
        /// </summary>
        public Flowable RunVariantRule(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(SymbolCatalog.z152251).getHead();
            
            Flowable joinresult = null;
            Frame cframe = PairFrame.nil;
            // A segment of any length other than three fails, and the method throws below.
            if ((joinresult = MatchVariantSegment(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) joinresult.getHead());
                return 
                (env.lookupVariable(SymbolCatalog.z152261).apply(
                env.lookupVariable(SymbolCatalog.z149927).apply(
                env.lookupVariable(SymbolCatalog.m49928).apply(
                env.lookupVariable(SymbolCatalog.m49676).crossCons(
                Compound.nil), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.m49916).apply(
                ((Keywords.z152263==null ? (Keywords.z152263 = 
                new Compound(Keywords.m52262,
                Compound.nil)) : Keywords.z152263)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149937).apply(
                env.lookupVariable(SymbolCatalog.z150237).apply(
                Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.m52276).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149937).apply(
                env.lookupVariable(SymbolCatalog.z150237).apply(
                Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z152255).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z152509).apply(
                env.lookupVariable(SymbolCatalog.z152513).crossCons(
                Compound.nil), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil)))), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)));
            } else 
            throw new OutOfTheLanguageException(Keywords.m49734);
        }
        
        /// <summary>
        /// Segment test for RunVariantRule, with the same behaviour as MatchSegmentPrefix: a
        /// SegmentAtom of exactly three elements yields a frame, anything else the empty stream.
        /// </summary>
        public Flowable MatchVariantSegment(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (expr is SegmentAtom) {
                Flowable tmpflow = BindVariantTerms(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
                if (tmpflow == KStream.theEmptyStream) {
                    return KStream.theEmptyStream;
                }
                 cframe = (Frame) tmpflow;
            } else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// For (a b c) binds m52276=a, z152255=b and z152513=c; other lengths fail.
        /// </summary>
        public Flowable BindVariantTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152513, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Second rule pattern. After the m50608 functor check, the first argument must be a bare
        /// m52076 term, and every argument after it becomes the m51810 segment.
        /// </summary>
        public Flowable MatchVariantPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608))!=null) {
                return MatchTermList(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rejects an empty argument list, tests the first argument with MatchTermHead, and hands
        /// the rest to continuation 8, which call routes to BindSegmentTail. For ((m52076) a b) the
        /// frame ends with m51810=(a b); for (a b) with a not a bare m52076 term it is empty.
        /// </summary>
        public Flowable MatchTermList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchTermHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 8, new object[]{exp.cdr,env,globals}));
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Target of continuation 8: forwards the remaining list to MakeRemainderSegment.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MakeRemainderSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds m51810 to a SegmentAtom over the remaining list; it has no failure path.
        /// </summary>
        public Flowable MakeRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding
                            (new Binding(SymbolCatalog.m51810, 
                             (Flowable)new SegmentAtom(
                             exp,  
                             Compound.nil)));
        }
        
        /// <summary>
        /// Accepts only a term passing the m52076 functor check whose cdr is empty.
        /// </summary>
        public Flowable MatchTermHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m52076))!=null) {
                return ExpectEndOfTerms(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns the frame for an empty list and the empty stream otherwise.
        /// </summary>
        public Flowable ExpectEndOfTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Handler for the first rule pattern. The m51810 segment, z149699 of the two-entry
        /// Keywords.m52326 list, and z149699 of nothing are passed to m52068, and the forced result
        /// is stored under z152251. RunFlatRule then needs a two-element segment.
        /// </summary>
        public Flowable DefineFlatRule(Environment env, Globals globals) {
            {env.defineVariable(SymbolCatalog.z152251, 
               env.lookupVariable(SymbolCatalog.m52068).apply(
                env.lookupVariable(SymbolCatalog.m51810).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(
                ((Keywords.m52326==null ? (Keywords.m52326 = 
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                Compound.nil))) : Keywords.m52326)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil))), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals))).forceAllSolutions();}
            // RunFlatRule depends on the z152251 binding made just above.
            return RunFlatRule(env, globals);
        }
        
        /// <summary>
        /// Splits a two-element z152251 segment into z152255 and z152513. It returns z152261
        /// applied to three parts: z149927 over m49928(m49676) and m49916 of Keywords.z152263, then
        /// z149937(z150237(), z152255) and z152509(z152513). This is the smallest rule result;
        /// neither m52276 nor m52286 appears in it.
        /// </summary>
        public Flowable RunFlatRule(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(SymbolCatalog.z152251).getHead();
            
            Flowable joinresult = null;
            Frame cframe = PairFrame.nil;
            // Any other segment length, or a non-segment, throws OutOfTheLanguageException.
            if ((joinresult = MatchFlatSegment(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) joinresult.getHead());
                return 
                (env.lookupVariable(SymbolCatalog.z152261).apply(
                env.lookupVariable(SymbolCatalog.z149927).apply(
                env.lookupVariable(SymbolCatalog.m49928).apply(
                env.lookupVariable(SymbolCatalog.m49676).crossCons(
                Compound.nil), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.m49916).apply(
                ((Keywords.z152263==null ? (Keywords.z152263 = 
                new Compound(Keywords.m52262,
                Compound.nil)) : Keywords.z152263)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149937).apply(
                env.lookupVariable(SymbolCatalog.z150237).apply(
                Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z152255).crossCons(
                Compound.nil)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z152509).apply(
                env.lookupVariable(SymbolCatalog.z152513).crossCons(
                Compound.nil), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil))), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)));
            } else 
            throw new OutOfTheLanguageException(Keywords.m49734);
        }
        
        /// <summary>
        /// Segment test for RunFlatRule: a SegmentAtom of exactly two elements yields a frame,
        /// anything else the empty stream.
        /// </summary>
        public Flowable MatchFlatSegment(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (expr is SegmentAtom) {
                Flowable tmpflow = BindFlatTerms(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
                if (tmpflow == KStream.theEmptyStream) {
                    return KStream.theEmptyStream;
                }
                 cframe = (Frame) tmpflow;
            } else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// For (a b) binds z152255=a and z152513=b; other lengths fail.
        /// </summary>
        public Flowable BindFlatTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152513, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// First rule pattern. After the m50608 functor check, the first and second arguments must
        /// both be bare m52076 terms, and the third and later arguments form the m51810 segment.
        /// </summary>
        public Flowable MatchFlatPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608))!=null) {
                return MatchFlatList(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Tests the first argument with MatchFlatHead, then continues with label 7, which call
        /// routes to MatchFlatRest on the list after it. An empty argument list fails at once.
        /// </summary>
        public Flowable MatchFlatList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchFlatHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 7, new object[]{exp.cdr,env,globals}));
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Second step of the first pattern: the next argument must pass MatchFlatTerm, and
        /// continuation 6 then binds whatever follows. For ((m52076) (m52076) a) this reaches
        /// BindFlatSegment with (a). For ((m52076)) the list here is empty, so the whole pattern
        /// fails and RunRuleStages tries the second pattern.
        /// </summary>
        public Flowable MatchFlatRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchFlatTerm(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 6, new object[]{exp.cdr,env,globals}));
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Target of continuation 6: forwards the remainder to MakeFlatSegment.
        /// </summary>
        public Flowable BindFlatSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MakeFlatSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds m51810 to a SegmentAtom over the remainder, which may be empty; it has no failure
        /// path.
        /// </summary>
        public Flowable MakeFlatSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding
                            (new Binding(SymbolCatalog.m51810, 
                             (Flowable)new SegmentAtom(
                             exp,  
                             Compound.nil)));
        }
        
        /// <summary>
        /// Accepts only a bare m52076 term, which is then checked for an empty cdr by
        /// ExpectEndFlat.
        /// </summary>
        public Flowable MatchFlatTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m52076))!=null) {
                return ExpectEndFlat(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        public Flowable ExpectEndFlat(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// First-argument test of the first pattern, with the same acceptance rule as
        /// MatchFlatTerm.
        /// </summary>
        public Flowable MatchFlatHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m52076))!=null) {
                return ExpectEndCheck(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        public Flowable ExpectEndCheck(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Argument binder for closureid 2, with the same effect as BuildPairFrame: exactly two
        /// arguments become m49676 and m51252, and any other count gives the empty stream.
        /// </summary>
        public Flowable BindSeedPair(Compound exp, Environment env, Globals globals) {
            Frame xframe = PairFrame.nil;
            if (exp.Length() == 2) {
                xframe = xframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable)exp.car));
                exp = exp.cdr;
                xframe = xframe.addBinding(new Binding(SymbolCatalog.m51252, (Flowable)exp.car));
                exp = exp.cdr;
                return xframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Entry for closureid 2 once the argument frame has been adjoined; it delegates unchanged.
        /// </summary>
        public Flowable RunSeedRule(Environment env, Globals globals) {
            return RunSeedStages(env, globals);
        }
        
        /// <summary>
        /// Counterpart of RunRuleStages for closureid 2, trying the same four shapes of the m51252
        /// value in the same order. Two leading bare m52076 terms go to DefineRemainderRule, one
        /// leading bare m52076 term to DefineTailRule, any term followed by a bare m52076 term to
        /// DefineSeedFrameRule, and any term with any tail to DefineSeedRule. Each handler here
        /// expects a segment one element longer than its counterpart in the closureid 3 branch, and
        /// binds the extra element to m52530.
        /// </summary>
        public Flowable RunSeedStages(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(SymbolCatalog.m51252).getHead();
            
            Flowable joinresult = null;
            Frame cframe = PairFrame.nil;
            // As in RunRuleStages, the more specific two-term pattern is tried first, because the
            // next test also accepts its inputs.
            if ((joinresult = MatchRemainderFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) joinresult.getHead());
                return DefineRemainderRule(env, globals);
            } else if ((joinresult = MatchTailFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) joinresult.getHead());
                return DefineTailRule(env, globals);
            } else if ((joinresult = MatchSeedHead(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) joinresult.getHead());
                return DefineSeedFrameRule(env, globals);
            } else if ((joinresult = MatchSeedFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) joinresult.getHead());
                return DefineSeedRule(env, globals);
            } else 
            throw new OutOfTheLanguageException(Keywords.m49734);
        }
        
        /// <summary>
        /// Handler for the fourth pattern of this branch. It works like DefineStageAndRun, but
        /// z149699 receives the four-entry SuccessFrame list cached in Keywords.z152273, and
        /// RunSeedPhase requires a four-element segment.
        /// </summary>
        public Flowable DefineSeedRule(Environment env, Globals globals) {
            {env.defineVariable(SymbolCatalog.z152251, 
               env.lookupVariable(SymbolCatalog.m52068).apply(
                env.lookupVariable(SymbolCatalog.m51810).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(
                ((Keywords.z152273==null ? (Keywords.z152273 = 
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                Compound.nil))))) : Keywords.z152273)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil))), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals))).forceAllSolutions();}
            // RunSeedPhase reads z152251, so this call must follow the definition.
            return RunSeedPhase(env, globals);
        }
        
        /// <summary>
        /// Binds a four-element z152251 segment through MatchSeedPrefix and continues with
        /// RunSeedTail; any other shape throws.
        /// </summary>
        public Flowable RunSeedPhase(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(SymbolCatalog.z152251).getHead();
            
            Flowable joinresult = null;
            Frame cframe = PairFrame.nil;
            if ((joinresult = MatchSeedPrefix(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) joinresult.getHead());
                return RunSeedTail(env, globals);
            } else 
            throw new OutOfTheLanguageException(Keywords.m49734);
        }
        
        /// <summary>
        /// First applies z152523 to a one-element list holding the m52530 value and forces all its
        /// solutions, discarding the result, so any effect of that call happens before the result
        /// is built. It then returns the same five-part z152261 expression as RunSecondPhase: the
        /// z149927 pair with Keywords.z152297, the m52298 wrapper around m52286, z149937 over
        /// m52276 and over z152255, and z152509(z152513).
        /// </summary>
        public Flowable RunSeedTail(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.z152523).apply(
            env.lookupVariable(SymbolCatalog.m52530).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).forceAllSolutions();
            // Apart from m52530, which is used only in the call above, the expression below reads
            // the same bindings as RunSecondPhase.
            return 
            (env.lookupVariable(SymbolCatalog.z152261).apply(
            env.lookupVariable(SymbolCatalog.z149927).apply(
            env.lookupVariable(SymbolCatalog.m49928).apply(
            env.lookupVariable(SymbolCatalog.m49676).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.m49916).apply(
            ((Keywords.z152297==null ? (Keywords.z152297 = 
            new Compound(Keywords.m52296,
            Compound.nil)) : Keywords.z152297)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.m52298).apply(
            env.lookupVariable(SymbolCatalog.z152299).apply(
            env.lookupVariable(SymbolCatalog.z149937).apply(
            env.lookupVariable(SymbolCatalog.m49938).apply(
            Compound.nil, 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.m52286).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            ((Sexp)Keywords.z152139).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z149937).apply(
            env.lookupVariable(SymbolCatalog.z150237).apply(
            Compound.nil, 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.m52276).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z149937).apply(
            env.lookupVariable(SymbolCatalog.z150237).apply(
            Compound.nil, 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z152255).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z152509).apply(
            env.lookupVariable(SymbolCatalog.z152513).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            Compound.nil))))), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)));
        }
        
        /// <summary>
        /// Segment test for RunSeedPhase: a SegmentAtom of exactly four elements yields a frame,
        /// anything else the empty stream.
        /// </summary>
        public Flowable MatchSeedPrefix(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (expr is SegmentAtom) {
                Flowable tmpflow = BindSeedFourTerms(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
                if (tmpflow == KStream.theEmptyStream) {
                    return KStream.theEmptyStream;
                }
                 cframe = (Frame) tmpflow;
            } else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// For (a b c d) binds m52276=a, z152255=b, z152513=c and m52530=d; any other length fails.
        /// </summary>
        public Flowable BindSeedFourTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 4) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152513, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52530, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Fourth pattern of this branch. After the m50608 check, BindSeedRest needs at least one
        /// argument.
        /// </summary>
        public Flowable MatchSeedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608))!=null) {
                return BindSeedRest(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same effect as BindHeadAndTail: the first argument goes to m52286, and the rest,
        /// possibly empty, becomes the m51810 segment.
        /// </summary>
        public Flowable BindSeedRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable)exp.car));
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            return MakeSeedFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds m51810 to a SegmentAtom over the remaining list; it has no failure path.
        /// </summary>
        public Flowable MakeSeedFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding
                            (new Binding(SymbolCatalog.m51810, 
                             (Flowable)new SegmentAtom(
                             exp,  
                             Compound.nil)));
        }
        
        /// <summary>
        /// Handler for the third pattern of this branch: z149699 gets the three-entry
        /// Keywords.m52252 list, and RunSeedFrame expects a three-element segment.
        /// </summary>
        public Flowable DefineSeedFrameRule(Environment env, Globals globals) {
            {env.defineVariable(SymbolCatalog.z152251, 
               env.lookupVariable(SymbolCatalog.m52068).apply(
                env.lookupVariable(SymbolCatalog.m51810).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(
                ((Keywords.m52252==null ? (Keywords.m52252 = 
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                Compound.nil)))) : Keywords.m52252)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil))), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals))).forceAllSolutions();}
            return RunSeedFrame(env, globals);
        }
        
        /// <summary>
        /// Binds a three-element z152251 segment through MatchSeedSegment and continues with
        /// RunSeedFinal; any other shape throws.
        /// </summary>
        public Flowable RunSeedFrame(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(SymbolCatalog.z152251).getHead();
            
            Flowable joinresult = null;
            Frame cframe = PairFrame.nil;
            if ((joinresult = MatchSeedSegment(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) joinresult.getHead());
                return RunSeedFinal(env, globals);
            } else 
            throw new OutOfTheLanguageException(Keywords.m49734);
        }
        
        /// <summary>
        /// Calls z152523 on the m52530 value and forces it. It then returns the four-part z152261
        /// expression that RunSegmentRule also produces: the z149927 pair with Keywords.z152297,
        /// the m52298 wrapper around m52286, z149937(z150237(), z152255), and z152509(z152513).
        /// </summary>
        public Flowable RunSeedFinal(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.z152523).apply(
            env.lookupVariable(SymbolCatalog.m52530).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).forceAllSolutions();
            return 
            (env.lookupVariable(SymbolCatalog.z152261).apply(
            env.lookupVariable(SymbolCatalog.z149927).apply(
            env.lookupVariable(SymbolCatalog.m49928).apply(
            env.lookupVariable(SymbolCatalog.m49676).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.m49916).apply(
            ((Keywords.z152297==null ? (Keywords.z152297 = 
            new Compound(Keywords.m52296,
            Compound.nil)) : Keywords.z152297)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.m52298).apply(
            env.lookupVariable(SymbolCatalog.z152299).apply(
            env.lookupVariable(SymbolCatalog.z149937).apply(
            env.lookupVariable(SymbolCatalog.m49938).apply(
            Compound.nil, 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.m52286).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            ((Sexp)Keywords.z152139).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z149937).apply(
            env.lookupVariable(SymbolCatalog.z150237).apply(
            Compound.nil, 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z152255).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z152509).apply(
            env.lookupVariable(SymbolCatalog.z152513).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            Compound.nil)))), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)));
        }
        
        /// <summary>
        /// Segment test for RunSeedFrame: only a SegmentAtom of exactly three elements yields a
        /// frame.
        /// </summary>
        public Flowable MatchSeedSegment(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (expr is SegmentAtom) {
                Flowable tmpflow = BindSeedThreeTerms(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
                if (tmpflow == KStream.theEmptyStream) {
                    return KStream.theEmptyStream;
                }
                 cframe = (Frame) tmpflow;
            } else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// For (a b c) binds z152255=a, z152513=b and m52530=c. The first element goes to z152255,
        /// not to m52276 as in BindThreeTerms, so the two three-element binders cannot replace each
        /// other.
        /// </summary>
        public Flowable BindSeedThreeTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152513, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52530, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Third pattern of this branch: any first argument followed by a bare m52076 term.
        /// </summary>
        public Flowable MatchSeedHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608))!=null) {
                return BindSeedList(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same steps as BindFirstAndRest, but the continuation is labelled 5, so call routes the
        /// remainder to MakeSeedListFrame. Both an empty list and a single argument fail.
        /// </summary>
        public Flowable BindSeedList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable)exp.car));
                exp = exp.cdr;
            } else 
                return KStream.theEmptyStream;
            if (exp != Compound.nil) {
                return MatchSeedItem(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 5, new object[]{exp.cdr,env,globals}));
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Target of continuation 5: forwards the remaining list to MakeSeedSegment.
        /// </summary>
        public Flowable MakeSeedListFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MakeSeedSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds m51810 to a SegmentAtom over the remaining list; it has no failure path.
        /// </summary>
        public Flowable MakeSeedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding
                            (new Binding(SymbolCatalog.m51810, 
                             (Flowable)new SegmentAtom(
                             exp,  
                             Compound.nil)));
        }
        
        /// <summary>
        /// Accepts only a bare m52076 term, whose empty cdr is confirmed by ExpectSeedEnd.
        /// </summary>
        public Flowable MatchSeedItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m52076))!=null) {
                return ExpectSeedEnd(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        public Flowable ExpectSeedEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Handler for the second pattern of this branch: z149699 gets the four-entry
        /// Keywords.z152273 list, and RunTailPhase expects four elements.
        /// </summary>
        public Flowable DefineTailRule(Environment env, Globals globals) {
            {env.defineVariable(SymbolCatalog.z152251, 
               env.lookupVariable(SymbolCatalog.m52068).apply(
                env.lookupVariable(SymbolCatalog.m51810).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(
                ((Keywords.z152273==null ? (Keywords.z152273 = 
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                Compound.nil))))) : Keywords.z152273)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil))), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals))).forceAllSolutions();}
            return RunTailPhase(env, globals);
        }
        
        /// <summary>
        /// Binds a four-element z152251 segment through MatchTailSegment and continues with
        /// RunTailFinal; any other shape throws.
        /// </summary>
        public Flowable RunTailPhase(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(SymbolCatalog.z152251).getHead();
            
            Flowable joinresult = null;
            Frame cframe = PairFrame.nil;
            if ((joinresult = MatchTailSegment(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) joinresult.getHead());
                return RunTailFinal(env, globals);
            } else 
            throw new OutOfTheLanguageException(Keywords.m49734);
        }
        
        /// <summary>
        /// Calls z152523 on the m52530 value and forces it. It then returns the four-part z152261
        /// expression that RunVariantRule also produces: the z149927 pair built with
        /// Keywords.z152263, the two z149937 parts over m52276 and z152255, and z152509(z152513).
        /// </summary>
        public Flowable RunTailFinal(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.z152523).apply(
            env.lookupVariable(SymbolCatalog.m52530).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).forceAllSolutions();
            return 
            (env.lookupVariable(SymbolCatalog.z152261).apply(
            env.lookupVariable(SymbolCatalog.z149927).apply(
            env.lookupVariable(SymbolCatalog.m49928).apply(
            env.lookupVariable(SymbolCatalog.m49676).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.m49916).apply(
            ((Keywords.z152263==null ? (Keywords.z152263 = 
            new Compound(Keywords.m52262,
            Compound.nil)) : Keywords.z152263)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z149937).apply(
            env.lookupVariable(SymbolCatalog.z150237).apply(
            Compound.nil, 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.m52276).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z149937).apply(
            env.lookupVariable(SymbolCatalog.z150237).apply(
            Compound.nil, 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z152255).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z152509).apply(
            env.lookupVariable(SymbolCatalog.z152513).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            Compound.nil)))), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)));
        }
        
        /// <summary>
        /// Segment test for RunTailPhase: only a SegmentAtom of exactly four elements yields a
        /// frame.
        /// </summary>
        public Flowable MatchTailSegment(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (expr is SegmentAtom) {
                Flowable tmpflow = BindTailFourTerms(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
                if (tmpflow == KStream.theEmptyStream) {
                    return KStream.theEmptyStream;
                }
                 cframe = (Frame) tmpflow;
            } else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// For (a b c d) binds m52276, z152255, z152513 and m52530 in that order; other lengths
        /// fail.
        /// </summary>
        public Flowable BindTailFourTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 4) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152513, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52530, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Second pattern of this branch: the first argument must be a bare m52076 term, and the
        /// rest becomes m51810.
        /// </summary>
        public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608))!=null) {
                return MatchTailList(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Tests the first argument with MatchTailTerm; continuation 4 routes the list after it to
        /// BindTailSegment, and an empty list fails.
        /// </summary>
        public Flowable MatchTailList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchTailTerm(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 4, new object[]{exp.cdr,env,globals}));
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Target of continuation 4: forwards the remainder to MakeTailSegment.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MakeTailSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds m51810 to a SegmentAtom over the remainder; it has no failure path.
        /// </summary>
        public Flowable MakeTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding
                            (new Binding(SymbolCatalog.m51810, 
                             (Flowable)new SegmentAtom(
                             exp,  
                             Compound.nil)));
        }
        
        /// <summary>
        /// Accepts only a bare m52076 term, whose empty cdr is confirmed by ExpectTailEnd.
        /// </summary>
        public Flowable MatchTailTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m52076))!=null) {
                return ExpectTailEnd(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        public Flowable ExpectTailEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Handler for the first pattern of this branch: z149699 gets the three-entry
        /// Keywords.m52252 list, and RunRemainderPhase expects three elements.
        /// </summary>
        public Flowable DefineRemainderRule(Environment env, Globals globals) {
            {env.defineVariable(SymbolCatalog.z152251, 
               env.lookupVariable(SymbolCatalog.m52068).apply(
                env.lookupVariable(SymbolCatalog.m51810).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(
                ((Keywords.m52252==null ? (Keywords.m52252 = 
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                new Compound(Keywords.SuccessFrame,
                Compound.nil)))) : Keywords.m52252)), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals)).crossCons(
                Compound.nil))), 
                  
                (globals == null ? (Flowable) null : null), 
                (globals == null ? (Globals) null : globals))).forceAllSolutions();}
            return RunRemainderPhase(env, globals);
        }
        
        /// <summary>
        /// Binds a three-element z152251 segment through MatchRemainderSegment and continues with
        /// RunRemainderFinal; any other shape throws.
        /// </summary>
        public Flowable RunRemainderPhase(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(SymbolCatalog.z152251).getHead();
            
            Flowable joinresult = null;
            Frame cframe = PairFrame.nil;
            if ((joinresult = MatchRemainderSegment(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) joinresult.getHead());
                return RunRemainderFinal(env, globals);
            } else 
            throw new OutOfTheLanguageException(Keywords.m49734);
        }
        
        /// <summary>
        /// Calls z152523 on the m52530 value and forces it. It then returns the three-part z152261
        /// expression that RunFlatRule also produces: the z149927 pair built with Keywords.z152263,
        /// z149937(z150237(), z152255), and z152509(z152513).
        /// </summary>
        public Flowable RunRemainderFinal(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.z152523).apply(
            env.lookupVariable(SymbolCatalog.m52530).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).forceAllSolutions();
            return 
            (env.lookupVariable(SymbolCatalog.z152261).apply(
            env.lookupVariable(SymbolCatalog.z149927).apply(
            env.lookupVariable(SymbolCatalog.m49928).apply(
            env.lookupVariable(SymbolCatalog.m49676).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.m49916).apply(
            ((Keywords.z152263==null ? (Keywords.z152263 = 
            new Compound(Keywords.m52262,
            Compound.nil)) : Keywords.z152263)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z149937).apply(
            env.lookupVariable(SymbolCatalog.z150237).apply(
            Compound.nil, 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z152255).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            env.lookupVariable(SymbolCatalog.z152509).apply(
            env.lookupVariable(SymbolCatalog.z152513).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            Compound.nil))), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)));
        }
        
        /// <summary>
        /// Segment test for RunRemainderPhase: only a SegmentAtom of exactly three elements yields
        /// a frame.
        /// </summary>
        public Flowable MatchRemainderSegment(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (expr is SegmentAtom) {
                Flowable tmpflow = BindRemainderTerms(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
                if (tmpflow == KStream.theEmptyStream) {
                    return KStream.theEmptyStream;
                }
                 cframe = (Frame) tmpflow;
            } else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Binds (a b c) as z152255, z152513 and m52530, the same layout as BindSeedThreeTerms.
        /// </summary>
        public Flowable BindRemainderTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152513, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52530, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// First pattern of this branch: after the m50608 check, the first two arguments must both
        /// be bare m52076 terms.
        /// </summary>
        public Flowable MatchRemainderFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608))!=null) {
                return MatchRemainderList(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Tests the first argument with MatchRemainderItem and continues with label 3, which call
        /// routes to MatchRemainderTail on the list after it.
        /// </summary>
        public Flowable MatchRemainderList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchRemainderItem(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 3, new object[]{exp.cdr,env,globals}));
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires a second bare m52076 argument through MatchRemainderHead and binds what follows
        /// through label 2, which goes to BindRemainderFrame. A one-argument list fails here, so
        /// RunSeedStages falls through to its second pattern.
        /// </summary>
        public Flowable MatchRemainderTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchRemainderHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 2, new object[]{exp.cdr,env,globals}));
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Target of continuation 2: forwards the remainder to MakeRemainderFrame.
        /// </summary>
        public Flowable BindRemainderFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MakeRemainderFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds m51810 to a SegmentAtom over the remainder, which may be empty.
        /// </summary>
        public Flowable MakeRemainderFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding
                            (new Binding(SymbolCatalog.m51810, 
                             (Flowable)new SegmentAtom(
                             exp,  
                             Compound.nil)));
        }
        
        public Flowable MatchRemainderItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m52076))!=null) {
                return ExpectRemainderEmpty(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRemainderHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m52076))!=null) {
                return ExpectRemainderEnd(((Compound)exp).cdr, cframe, env, globals);
            } else 
            return KStream.theEmptyStream;
        }
        
        public Flowable ExpectRemainderEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else 
            return KStream.theEmptyStream;
        }
        
        public Flowable ExpectRemainderEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else 
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Argument binder for closureid 1: exactly one argument, bound to m52530. No arguments, or
        /// more than one, give the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame xframe = PairFrame.nil;
            // The first test guards the cdr read, and the second rules out a second argument.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                xframe = xframe.addBinding(new Binding(SymbolCatalog.m52530, (Flowable)exp.car));
                return xframe;
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns m51448 applied to three elements: the value of z152525 from the environment and
        /// the constants Keywords.m52526 and Keywords.z152527.
        /// </summary>
        public Flowable RunSingleArgument(Environment env, Globals globals) {
            return 
            (env.lookupVariable(SymbolCatalog.m51448).apply(
            env.lookupVariable(SymbolCatalog.z152525).crossCons(
            ((Sexp)Keywords.m52526).crossCons(
            ((Sexp)Keywords.z152527).crossCons(
            Compound.nil))), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)));
        }
        
        /// <summary>
        /// Argument binder for closureid 0. With exactly one argument, it binds that argument to
        /// z152513 and passes the frame through ResolveMatchResult, which can still reject it;
        /// other counts give the empty stream.
        /// </summary>
        public Flowable ResolveSingleMatch(Compound exp, Environment env, Globals globals) {
            Frame xframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return ResolveMatchResult(BindMatchTerm(exp.car, xframe, env, globals), env, globals);
            } else 
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Keeps the binding frame only where RunMatchPredicate does not yield Globals.FALSE; the
        /// predicate runs with the frame adjoined, so it can read z152513. An empty predicate
        /// result rejects, and a singleton result keeps or rejects the frame directly. Any other
        /// stream is flatmapped through continuation 0, which returns the frame for each non-FALSE
        /// value and the empty stream for each FALSE one.
        /// </summary>
        public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else {
                Flowable aftjoin = null;
                aftjoin = RunMatchPredicate(env.adjoin((Frame) matchresult), globals);
                if (aftjoin == KStream.theEmptyStream) {
                    aftjoin = KStream.theEmptyStream;
                } else
                if (aftjoin.isSingletonStream()) {
                    if (aftjoin != Globals.FALSE) {
                        aftjoin = matchresult;
                    } else {
                        aftjoin = KStream.theEmptyStream;
                    }
                } else {
                    // state[0] carries the frame, so each accepted predicate value maps back to
                    // the same frame rather than to the value itself.
                    aftjoin = aftjoin.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[]{matchresult}));
                }
                return aftjoin;
            }
        }
        
        /// <summary>
        /// Builds the nested call z150303(z149783(f(z152513))), where f is what
        /// MUtils.the_sexecuting returns for m49784 and the value of z149785. Each apply passes
        /// null as its second argument along with the given globals.
        /// </summary>
        public Flowable RunMatchPredicate(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.z150303)
            .apply(env.lookupVariable(SymbolCatalog.z149783)
            .apply(MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785))
            .apply(env.lookupVariable(SymbolCatalog.z152513).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds the whole argument to z152513 without inspecting it, so this step always succeeds.
        /// </summary>
        public Flowable BindMatchTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z152513, (Flowable)exp));
            return cframe;
        }
        
        /// <summary>
        /// Body for closureid 0 once the argument has passed the predicate. It returns m52298
        /// applied to z152299 of m49928(z152513) and Keywords.z152139, a wrapper of the same form
        /// the other branches build around m52286.
        /// </summary>
        public Flowable RunMatchBody(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.m52298).apply(
            env.lookupVariable(SymbolCatalog.z152299).apply(
            env.lookupVariable(SymbolCatalog.m49928).apply(
            env.lookupVariable(SymbolCatalog.z152513).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            ((Sexp)Keywords.z152139).crossCons(
            Compound.nil)), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals)).crossCons(
            Compound.nil), 
              
            (globals == null ? (Flowable) null : null), 
            (globals == null ? (Globals) null : globals));
        }
        
        /// <summary>
        /// Continuation dispatcher used by every flatmap in this class. label selects the step,
        /// state is the array captured when the GenericInternalFunction was created, and arg is the
        /// value being mapped. Labels 2 to 9 resume a pattern match, with state holding the
        /// remaining list, env and globals, and arg holding the frame so far. Label 1 runs the
        /// closureid 0 body, and label 0 filters by predicate value. The label numbers must match
        /// those passed to GenericInternalFunction elsewhere in this class.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable returnflow = null;
            switch (label) {
                // Labels 9 and 8 finish the third and second patterns of the closureid 3 branch by
                // binding the remainder to m51810.
                case 9: returnflow = BindSegmentTerms((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 8: returnflow = BindSegmentTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                // Labels 7 and 6 are the two steps after the first argument of the first closureid
                // 3 pattern.
                case 7: returnflow = MatchFlatRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 6: returnflow = BindFlatSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                // Labels 5 and 4 finish the third and second patterns of the closureid 2 branch.
                case 5: returnflow = MakeSeedListFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 4: returnflow = BindTailSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                // Labels 3 and 2 are the two steps after the first argument of the first closureid
                // 2 pattern.
                case 3: returnflow = MatchRemainderTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 2: returnflow = BindRemainderFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                // Label 1 adjoins the head of each solution to this closure's own env, because
                // state carries only globals. It stores the result in the static
                // InternalFunction.addjoinresult before running RunMatchBody with the captured
                // globals.
                case 1: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); returnflow = RunMatchBody(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                // Label 0: state[0] holds the frame from ResolveMatchResult. A FALSE value drops
                // the solution by returning the empty stream at once, and any other value yields
                // the frame.
                case 0: if (arg != Globals.FALSE) { 
                returnflow = (Flowable) state[0]; } else
                return KStream.theEmptyStream;
                    break;
            }
            return returnflow;
        }
        /// <summary>
        /// Selects the behaviour apply runs: 3 for the m51252 rule branch, 2 for its m52530
        /// counterpart, 1 for the single-argument forward, and 0 for the guarded match.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid is recorded here; env goes to the ClosureAtom base.
        /// </summary>
        public RuleClosure6(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Entry point. It binds args with the binder for closureid and, if they fit, runs the
        /// matching body in env extended by that frame. exp acts both as a mode and as a fallback.
        /// In case 0, SymbolCatalog.EndMarker makes the body run over every solution; otherwise
        /// only the first solution is used. When the arguments do not fit, EndMarker yields the
        /// empty stream, a SymbolAtom exp is returned as the result, and anything else throws
        /// OutOfTheLanguageException carrying exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable returnflow = null;
            Flowable joinresult = null;
            switch (closureid) {
                // For two arguments (p q), the body runs with m49676=p and m51252=q; any shape
                // error in q surfaces later as an exception from RunRuleStages, not through the
                // fallback below.
                case 3: joinresult = BuildPairFrame(args, env, globals);
                    if (joinresult != KStream.theEmptyStream) { 
                    returnflow = RunRule(env.adjoin((Frame) joinresult.getHead()), globals); }
                    break;
                case 2: joinresult = BindSeedPair(args, env, globals);
                    if (joinresult != KStream.theEmptyStream) { 
                    returnflow = RunSeedRule(env.adjoin((Frame) joinresult.getHead()), globals); }
                    break;
                // A single argument is bound to m52530 before RunSingleArgument runs.
                case 1: joinresult = BindSingleArgument(args, env, globals);
                    if (joinresult != KStream.theEmptyStream) { 
                    returnflow = RunSingleArgument(env.adjoin((Frame) joinresult.getHead()), globals); }
                    break;
                // This step fails both for a wrong argument count and for an argument the
                // predicate rejects, and both cases reach the fallback below.
                case 0: joinresult = ResolveSingleMatch(args, env, globals);
                    if (joinresult != KStream.theEmptyStream) {
                    // Without EndMarker only the head frame runs the body directly; with it, every
                    // frame runs the body through continuation 1.
                    if (exp != SymbolCatalog.EndMarker) {{ 
                    returnflow = RunMatchBody(env.adjoin((Frame) joinresult.getHead()), globals); }} else {
                    returnflow = joinresult.flatmap((InternalFunction)new GenericInternalFunction(this, 1, new object[]{globals}));
                    }
                }
                    break;
            }
            // Reached when the argument binder, or for closureid 0 the predicate, produced the
            // empty stream.
            if (joinresult == KStream.theEmptyStream) {
                if (exp == SymbolCatalog.EndMarker) { 
                returnflow = KStream.theEmptyStream; } else
                if (exp is SymbolAtom) { 
                returnflow = exp; } else {
                throw new OutOfTheLanguageException(exp);}
            }
            return returnflow;
        }
        /// <summary>
        /// Makes a new closure with the same closureid over the given env; null is passed for
        /// globals, which the constructor does not keep.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) { 
                return new RuleClosure6(closureid, env, null); }
    }
}
