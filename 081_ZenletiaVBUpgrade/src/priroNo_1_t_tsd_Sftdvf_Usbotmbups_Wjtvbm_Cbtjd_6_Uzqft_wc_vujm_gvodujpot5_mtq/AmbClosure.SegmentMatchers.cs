/*
 * Pattern-matching and evaluation steps for AmbClosure, written as streams of binding frames. A
 * Frame returned by a matcher counts as one match, and KStream.theEmptyStream means no match.
 * Matchers check a head symbol with WfeHelper.wfeFunctorCheckExpression, check the argument count,
 * and add one Binding per argument. Multi-step matches are chained through flatmap with a numbered
 * GenericInternalFunction, or through interleave with a numbered GenericPromise; each carries the
 * captured exp, env and globals. Body methods such as m53614, z153621 and z153549 then read those
 * bindings back through env.lookupVariable and apply looked-up values to argument lists built with
 * crossCons.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    #pragma warning disable  439    
    using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia;

    public partial class AmbClosure:ClosureAtom
    {
        /// <summary>
        /// Always succeeds. It binds z153617 to a SegmentAtom over exp with an empty tail and
        /// ignores iseg.
        /// </summary>
        public Flowable m53646(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z153617, new SegmentAtom(exp, (Compound)Compound.nil)));
            
            return cframe;
        }
        
        /// <summary>
        /// Runs the m53634 alternatives first. Each frame they yield is then passed to continuation
        /// 9 of this closure, together with the original exp, env and globals.
        /// </summary>
        public Flowable m53638(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable rseg = null;
            rseg = m53634(exp, cframe, env, globals);
            
            return rseg.flatmap(new GenericInternalFunction(this, 9, new object[]{exp, env, globals}));
        }
        
        /// <summary>
        /// Always succeeds, binding z153615 to the whole expression.
        /// </summary>
        public Flowable z153641(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z153615, exp));
            
            return cframe;
        }
        
        /// <summary>
        /// The frame is saved before the first matcher runs, so the promise receives the caller's
        /// frame and not one produced by m53636. Results of the TRUE test are interleaved with
        /// those of promise 8.
        /// </summary>
        public Flowable m53634(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame savedCframe=cframe;
            Flowable rseg = null;
            rseg = m53636(exp, cframe, env, globals);
            
            return rseg.interleave(new GenericPromise(this, 8, new object[]{exp, savedCframe, env, globals}));
        }
        
        /// <summary>
        /// Succeeds only when exp is equalp to Globals.FALSE and returns the frame unchanged;
        /// otherwise there is no match.
        /// </summary>
        public Flowable z153637(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Globals.FALSE))
            {
                return KStream.theEmptyStream;
            }
            
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only when exp is equalp to Globals.TRUE and returns the frame unchanged.
        /// </summary>
        public Flowable m53636(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Globals.TRUE))
            {
                return KStream.theEmptyStream;
            }
            
            return cframe;
        }
        
        /// <summary>
        /// Each definition below is followed by forceAllSolutions on what defineVariable returns.
        /// z153607 becomes FALSE when m53616's head is FALSE; otherwise it takes z153615's value.
        /// m53608 defaults to z149699 applied to no arguments when m53618's head is FALSE;
        /// otherwise it takes z153617.
        /// </summary>
        public Flowable m53614(Environment env, Globals globals)
        {
            
            ((Sexp)env.defineVariable(SymbolCatalog.z153607, (env.lookupVariable(SymbolCatalog.m53616).getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(SymbolCatalog.z153615))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.m53608, (env.lookupVariable(SymbolCatalog.m53618).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.z153617))).forceAllSolutions();
            // pending is TRUE only when m53628 is not FALSE and z153627 is FALSE. For example,
            // m53628=TRUE with z153627=FALSE gives TRUE.
            Flowable pending = (env.lookupVariable(SymbolCatalog.m53628).getHead() != Globals.FALSE && env.lookupVariable(SymbolCatalog.z153627).getHead() == Globals.FALSE) ? Globals.TRUE : Globals.FALSE;
            // When pending holds, m53608 is replaced by z149681 applied to a new AmbClosure with
            // index 3 and the previous m53608. Otherwise it is set back to itself.
            env.setVariable(SymbolCatalog.m53608, (pending.getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.m53608) : env.lookupVariable(SymbolCatalog.z149681).apply(new AmbClosure(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.m53608).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            Flowable toggled;
            // The z151063 call is evaluated first and short-circuits the flag tests. The flip
            // below needs the same two flags as pending, plus z151063 accepting z153629.
            if (env.lookupVariable(SymbolCatalog.z151063).apply(env.lookupVariable(SymbolCatalog.z153629).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE
                && env.lookupVariable(SymbolCatalog.m53628).getHead() != Globals.FALSE
                && env.lookupVariable(SymbolCatalog.z153627).getHead() == Globals.FALSE)
            {
                // Inverts z153629: any non-FALSE head gives FALSE, and FALSE gives TRUE.
                toggled = (env.lookupVariable(SymbolCatalog.z153629).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
            }
            else
            {
                toggled = env.lookupVariable(SymbolCatalog.z153629);
            }
            ((Sexp)env.defineVariable(SymbolCatalog.m53606, toggled)).forceAllSolutions();
            // The final call receives five arguments in this order: m53630, z153631, m53606,
            // z153607, m53608.
            return env.lookupVariable(SymbolCatalog.z153609).apply(env.lookupVariable(SymbolCatalog.m53630).crossCons(env.lookupVariable(SymbolCatalog.z153631).crossCons(env.lookupVariable(SymbolCatalog.m53606).crossCons(env.lookupVariable(SymbolCatalog.z153607).crossCons(env.lookupVariable(SymbolCatalog.m53608).crossCons((Flowable)Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Accepts only a one-element argument list. Both () and (a b) return no match, while (a)
        /// binds m53622 to a in a fresh frame.
        /// </summary>
        public Flowable m53626(Compound exp, Environment env, Globals globals)
        {
            Frame rcframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            
            rcframe = rcframe.addBinding(new Binding(SymbolCatalog.m53622, exp.car));
            
            return rcframe;
        }
        
        public Flowable z153619(Environment env, Globals globals)
        {
            
            return z153621(env, globals);
        }
        
        /// <summary>
        /// Rewrites the m53622 value when it has the form (m50148 x y). For any other shape, m53622
        /// is returned unchanged.
        /// </summary>
        public Flowable z153621(Environment env, Globals globals)
        {
            Sexp stagStart = env.lookupVariable(SymbolCatalog.m53622).getHead();
            Flowable eframe = null;
            Frame rcframe = PairFrame.nil;
            // Only the first frame of the match stream is adjoined to env, so later matches are
            // not used.
            if ((eframe = m53624(stagStart, rcframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)eframe.getHead());
                // The function applied is whatever env binds the m50148 symbol to, not a captured
                // value.
                Flowable functor = env.lookupVariable(SymbolCatalog.m50148);
                Flowable first = env.lookupVariable(SymbolCatalog.z151677);
                Flowable second;
                // When z151063 accepts m51266's value, second is its inversion; otherwise it is
                // passed through as is. For example, accepted TRUE gives FALSE, and accepted FALSE
                // gives TRUE.
                if (env.lookupVariable(SymbolCatalog.z151063).apply(env.lookupVariable(SymbolCatalog.m51266).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
                {
                    second = (env.lookupVariable(SymbolCatalog.m51266).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
                }
                else
                {
                    second = env.lookupVariable(SymbolCatalog.m51266);
                }
                return functor.apply(first.crossCons(second.crossCons((Flowable)Compound.nil)), null, globals);
            }
            
            // On the no-match path an empty frame is adjoined before m53622 is read back.
            eframe = PairFrame.nil;
            env = env.adjoin((Frame)(object)eframe.getHead());
            return env.lookupVariable(SymbolCatalog.m53622);
        }
        
        /// <summary>
        /// Strips the m50148 head check and matches the remaining argument list with z153623.
        /// </summary>
        public Flowable m53624(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null)
            {
                return z153623(((Compound)exp).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Needs exactly two arguments. For (m50148 a b), z151677=a and m51266=b; (m50148 a) or
        /// (m50148 a b c) gives no match.
        /// </summary>
        public Flowable z153623(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z151677, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m51266, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires a one-element argument list, then matches its only element in a fresh frame.
        /// </summary>
        public Flowable z153587(Compound exp, Environment env, Globals globals)
        {
            Frame rcframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            
            return z153593(exp.car, rcframe, env, globals);
        }
        
        /// <summary>
        /// Each frame from the m51996 match is handed to continuation 6 of this closure.
        /// </summary>
        public Flowable z153593(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            Flowable rseg = null;
            rseg = m53592(exp, cframe, env, globals);
            
            return rseg.flatmap(new GenericInternalFunction(this, 6, new object[]{exp, env, globals}));
        }
        
        /// <summary>
        /// Always succeeds, binding z149709 to exp.
        /// </summary>
        public Flowable m53596(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z149709, exp));
            
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only for expressions headed by m51996, and passes their argument list on.
        /// </summary>
        public Flowable m53592(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m51996)) != null)
            {
                return z153591(((Compound)exp).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument must match the m49768 form. Each resulting frame then goes to
        /// continuation 5 together with the remaining arguments. An empty list gives no match.
        /// </summary>
        public Flowable z153591(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m53590(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds m53584 to the sole element of a one-element list; empty or longer lists give no
        /// match.
        /// </summary>
        public Flowable m53588(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m53584, exp.car));
            
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only for expressions headed by m49768, and passes their argument list to
        /// z153589.
        /// </summary>
        public Flowable m53590(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null)
            {
                return z153589(((Compound)exp).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Needs exactly two arguments: the first binds m49676 and the second binds m50440.
        /// </summary>
        public Flowable z153589(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m50440, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }
        
        public Flowable m53548(Environment env, Globals globals)
        {
            
            return z153549(env, globals);
        }
        
        /// <summary>
        /// m53306 is m51930 applied to m49676 and the keyword m53480.
        /// </summary>
        public Flowable z153549(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.m53306, env.lookupVariable(SymbolCatalog.m51930).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Sexp)Keywords.m53480).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
            // missing is TRUE exactly when z150187 returns FALSE for m53306.
            Flowable missing = (env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.m53306).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : Globals.FALSE;
            ((Sexp)env.defineVariable(SymbolCatalog.z151903, (missing.getHead() == Globals.FALSE) ? (Flowable)Compound.nil : EvaluateGuarded(env, globals))).forceAllSolutions();
            // z151903 is nil when z150187 accepted m53306; otherwise it is EvaluateGuarded's
            // result. If z150187 then rejects z151903, that value is returned; otherwise Evaluate2
            // runs. For example, an accepted m53306 gives nil, and nil goes on to Evaluate2 only
            // if z150187 accepts nil.
            return (env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.z151903).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.z151903) : Evaluate2(env, globals);
        }
    }
}
