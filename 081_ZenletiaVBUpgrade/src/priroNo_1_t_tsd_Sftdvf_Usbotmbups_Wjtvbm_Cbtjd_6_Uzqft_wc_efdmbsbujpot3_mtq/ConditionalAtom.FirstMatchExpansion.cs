/*
 * Provides ConditionalAtom closure methods that report success as a frame and failure as
 * KStream.theEmptyStream. RunExpansion passes all of its state through environment variables: each
 * value is computed from the ones set before it, and a final four-way choice stores the result in
 * m82234. ExpandFirstMatch tries three matchers on the head of m82488 in a fixed order. The
 * segment matchers bind z182309 to a SegmentAtom, and ExpandAllSegments yields its alternatives
 * lazily through interleave and a GenericPromise.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
    [Serializable]
    public partial class ConditionalAtom : ClosureAtom
    {
        #region Closure Method Definition
        /// <summary>
        /// Succeeds only for a one-element list whose item is an empty SegmentAtom, returning
        /// PairFrame.nil as a frame with no bindings. Any other shape, such as a two-element list
        /// or a single non-empty segment, gives theEmptyStream.
        /// </summary>
        public Flowable ValidateSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            
            if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
            {                  
                if ((object)exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty())                
                {
                	return cframe;
                }
            }
            else
            {
                return KStream.theEmptyStream;                
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Primes the same two variables that RunExpansion starts with, then applies ResultKey's
        /// procedure to no arguments.
        /// </summary>
        public Flowable SetUpEnvironment(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.z183747, (Flowable)KnownSymbols.EmptyString).forceAllSolutions();
            env.defineVariable(SymbolCatalog.m83748, (Flowable)Globals.FALSE).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.ResultKey).apply( (Compound)Compound.nil, null/*no values*/, globals);
        }

        /// <summary>
        /// Succeeds for a one-element list only. For (x) it returns a fresh frame with m83682 bound
        /// to x, while nil or (x y) gives theEmptyStream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            
            if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
            {
                return KStream.theEmptyStream;
                
            }
            else
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m83682, (Flowable)exp.car));
                return cframe;
            }
        }
        
        /// <summary>
        /// Reads m83682, m82488, m83924, m83302 and z183303 without first setting them, so their
        /// values must come from the caller's env or from the helper calls made earlier in this
        /// method.
        /// </summary>
        public Flowable RunExpansion(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.z183747, (Flowable)KnownSymbols.EmptyString).forceAllSolutions();
            env.defineVariable(SymbolCatalog.m83748, (Flowable)Globals.FALSE).forceAllSolutions();
            // m83682 becomes z183667 applied to two arguments: z183749 of z182371 of the old
            // m83682, and the old m83682 itself. Both arguments are built before setVariable runs,
            // so they see the value from before this assignment.
            env.setVariable(SymbolCatalog.m83682, 
            env.lookupVariable(SymbolCatalog.z183667).apply( 
            env.lookupVariable(SymbolCatalog.z183749).apply( 
            env.lookupVariable(SymbolCatalog.z182371).apply( 
            env.lookupVariable(SymbolCatalog.m83682).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossCons( 
            env.lookupVariable(SymbolCatalog.m83682).crossCons((Flowable)Compound.nil)), null/*no values*/, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.m83750, (Flowable)Globals.FALSE).forceAllSolutions();
            env.defineVariable(SymbolCatalog.z183751, (Flowable)Compound.nil).forceAllSolutions();
            // The statement after this one tests m83750. When it is FALSE, the expression reduces
            // to TRUE and nothing is assigned. Otherwise z183647 is rebound to ResultKey's
            // procedure applied to z183751 followed by the items of the old z183647.
            env.setVariable(SymbolCatalog.m83750, z183753(env, globals)).forceAllSolutions();
            ((object)env.lookupVariable(SymbolCatalog.m83750).getHead() == (object)Globals.FALSE ? (Flowable)Globals.TRUE : env.setVariable(SymbolCatalog.z183647,env.lookupVariable(SymbolCatalog.ResultKey).apply( 
            env.lookupVariable(SymbolCatalog.z183751).crossCons( 
            env.lookupVariable(SymbolCatalog.z183647).crossAppend((Flowable)Compound.nil)), null/*no values*/, globals))).forceAllSolutions();
            env.defineVariable(SymbolCatalog.z183781,z183783(env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.z183799,z183801(env, globals)).forceAllSolutions();
            // This is the same z183749-of-z182371 chain that fed z183667 above, now applied to the
            // updated m83682. The next statement passes the result through m83662.
            env.defineVariable(SymbolCatalog.m83810, 
            env.lookupVariable(SymbolCatalog.z183749).apply( 
            env.lookupVariable(SymbolCatalog.z182371).apply( 
            env.lookupVariable(SymbolCatalog.m83682).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossCons((Flowable)Compound.nil), null/*no values*/, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.m83810, 
            env.lookupVariable(SymbolCatalog.m83662).apply( 
            env.lookupVariable(SymbolCatalog.m83810).crossCons((Flowable)Compound.nil), null/*no values*/, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.z183811,z183813(env, globals)).forceAllSolutions();
            // m83834 becomes the second argument to z183365 in every result branch below except
            // the one built from ExpandRule.
            env.defineVariable(SymbolCatalog.m83834, 
            env.lookupVariable(SymbolCatalog.m82774).apply( 
            env.lookupVariable(SymbolCatalog.m83810).crossCons((Flowable)Compound.nil), null/*no values*/, globals)).forceAllSolutions();
            m83836(env, globals).forceAllSolutions();
            // Takes the first case that holds. If m83924 is not FALSE and m83748 is FALSE, z183365
            // gets ExpandFirstMatch's result followed by the items of m82774(m82488), wrapped in
            // ResultKey's procedure. Else, if z182381 of z183747 and the empty string is FALSE,
            // z183365 gets m83894 applied to m82774(m83336(m82488, ResultKey of z183895())),
            // m83896() and z183357(). Else IsMatch, called only when m83302 is not FALSE and
            // z183303 is FALSE, chooses: if it passes, z183365 gets the items of ExpandRule's
            // result; otherwise it gets m82774(m82488).
            env.defineVariable(SymbolCatalog.m82234, (object)((Flowable)((object)env.lookupVariable(SymbolCatalog.m83924).getHead() != (object)Globals.FALSE ? ((object)env.lookupVariable(SymbolCatalog.m83748).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE) : Globals.FALSE)).getHead() != (object)Globals.FALSE ? env.lookupVariable(SymbolCatalog.ResultKey).apply( 
            env.lookupVariable(SymbolCatalog.z183365).apply(env.lookupVariable(SymbolCatalog.ResultKey).apply(ExpandFirstMatch(env, globals).crossCons( 
            env.lookupVariable(SymbolCatalog.m82774).apply( 
            env.lookupVariable(SymbolCatalog.m82488).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossAppend((Flowable)Compound.nil)), null/*no values*/, globals).crossCons( 
            env.lookupVariable(SymbolCatalog.m83834).crossCons((Flowable)Compound.nil)), null/*no values*/, globals).crossCons( 
            env.lookupVariable(SymbolCatalog.z183745).apply( 
            env.lookupVariable(SymbolCatalog.z183749).apply( 
            env.lookupVariable(SymbolCatalog.m83682).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossAppend((Flowable)Compound.nil)), null/*no values*/, globals)
            : (object)((Flowable)((object)env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.z183747).crossCons(((Sexp)KnownSymbols.EmptyString).crossCons((Flowable)Compound.nil)), null/*no values*/, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE)).getHead() != (object)Globals.FALSE ? env.lookupVariable(SymbolCatalog.ResultKey).apply( 
            env.lookupVariable(SymbolCatalog.z183365).apply( 
            env.lookupVariable(SymbolCatalog.m83894).apply( 
            env.lookupVariable(SymbolCatalog.m82774).apply( 
            env.lookupVariable(SymbolCatalog.m83336).apply( 
            env.lookupVariable(SymbolCatalog.m82488).crossCons( 
            env.lookupVariable(SymbolCatalog.ResultKey).apply( 
            env.lookupVariable(SymbolCatalog.z183895).apply((Compound)Compound.nil, null/*no values*/, globals).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossCons((Flowable)Compound.nil)), null/*no values*/, globals).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossCons( 
            env.lookupVariable(SymbolCatalog.m83896).apply((Compound)Compound.nil, null/*no values*/, globals).crossCons( 
            env.lookupVariable(SymbolCatalog.z183357).apply((Compound)Compound.nil, null/*no values*/, globals).crossCons((Flowable)Compound.nil))), null/*no values*/, globals).crossCons( 
            env.lookupVariable(SymbolCatalog.m83834).crossCons((Flowable)Compound.nil)), null/*no values*/, globals).crossCons( 
            env.lookupVariable(SymbolCatalog.z183745).apply( 
            env.lookupVariable(SymbolCatalog.z183749).apply( 
            env.lookupVariable(SymbolCatalog.m83682).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossAppend((Flowable)Compound.nil)), null/*no values*/, globals)
            : (object)((Flowable)((object)env.lookupVariable(SymbolCatalog.m83302).getHead() != (object)Globals.FALSE ? (object)((Flowable)((object)env.lookupVariable(SymbolCatalog.z183303).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE)).getHead() == (object)Globals.FALSE ? Globals.FALSE : IsMatch(env, globals) : Globals.FALSE)).getHead() == (object)Globals.FALSE ? ((object)((Sexp)Globals.TRUE).getHead() == (object)Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.ResultKey).apply( 
            env.lookupVariable(SymbolCatalog.z183365).apply( 
            env.lookupVariable(SymbolCatalog.m82774).apply( 
            env.lookupVariable(SymbolCatalog.m82488).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossCons( 
            env.lookupVariable(SymbolCatalog.m83834).crossCons((Flowable)Compound.nil)), null/*no values*/, globals).crossCons( 
            env.lookupVariable(SymbolCatalog.z183745).apply( 
            env.lookupVariable(SymbolCatalog.z183749).apply( 
            env.lookupVariable(SymbolCatalog.m83682).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossAppend((Flowable)Compound.nil)), null/*no values*/, globals))
            : env.lookupVariable(SymbolCatalog.ResultKey).apply( 
            env.lookupVariable(SymbolCatalog.z183365).apply( 
            ExpandRule(env, globals).crossAppend((Flowable)Compound.nil), null/*no values*/, globals).crossCons( 
            env.lookupVariable(SymbolCatalog.z183745).apply( 
            env.lookupVariable(SymbolCatalog.z183749).apply( 
            env.lookupVariable(SymbolCatalog.m83682).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossCons((Flowable)Compound.nil), null/*no values*/, globals).crossAppend((Flowable)Compound.nil)), null/*no values*/, globals)).forceAllSolutions();
            // Every branch above calls ResultKey's procedure with the z183365 value followed by
            // the items of z183745(z183749(m83682)). Whichever one was chosen is read back here.
            return env.lookupVariable(SymbolCatalog.m82234);
        }

        /// <summary>
        /// Each matcher starts from the empty frame, and the first one that does not return
        /// theEmptyStream decides. Only the head frame of its stream is adjoined to env, so later
        /// solutions are dropped. The body is then run with no arguments: ResultKey's procedure for
        /// the first two matchers and z183923's for the third. If none match,
        /// OutOfTheLanguageException is thrown with MatchCaseFlag.
        /// </summary>
        public Flowable ExpandFirstMatch(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolCatalog.m82488).getHead();
            Flowable cenv = null;
            Frame cframe = PairFrame.nil;
            if ((object)(cenv = MatchSegmentValue(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)cenv.getHead());
                return env.lookupVariable(SymbolCatalog.ResultKey).apply( (Compound)Compound.nil, null/*no values*/, globals);
            }
            if ((object)(cenv = TrySegmentMatch(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)cenv.getHead());
                return env.lookupVariable(SymbolCatalog.ResultKey).apply( (Compound)Compound.nil, null/*no values*/, globals);
            }
            // For a SegmentAtom this matcher always returns a frame, so the exception below needs
            // exp not to be a SegmentAtom.
            if ((object)(cenv = ExpandSegmentMatch(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)cenv.getHead());
                return env.lookupVariable(SymbolCatalog.z183923).apply( (Compound)Compound.nil, null/*no values*/, globals);
            }       
            throw new OutOfTheLanguageException(KnownSymbols.MatchCaseFlag);
        }

        public Flowable ExpandSegmentMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return ExpandSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;              
        }

        public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Never fails: it extends cframe with z182309 bound to a new SegmentAtom running from exp
        /// to nil, which covers all of exp.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z182309, (Flowable)new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public Flowable TrySegmentMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return ExpandSegmentCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;              
        }

        public Flowable ExpandSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandAllSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches for an end position for a segment that starts at iseg. For exp = (a b), seg
        /// first ends at (a b), so it is empty, and a is tried. If that fails, seg ends at (b),
        /// covering a, and b is tried. If that also fails, the loop stops at nil.
        /// </summary>
        public Flowable ExpandAllSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initalCframe = cframe;
            Flowable cenv = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);

            // The binding is made once. The loop then moves the end of this same seg object with
            // setEnd instead of adding new bindings.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z182309, (Flowable)seg));

            while (!((object)exp == (object)Compound.nil))
            {              
                if ((object)(cenv = ExpandFirstItem(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
                {
                    // At the first position that yields frames, those frames are returned at once.
                    // The search from this position on is deferred to a GenericPromise tagged 13,
                    // which carries exp, iseg and the frame from before the z182309 binding, and
                    // the two streams are combined with interleave.
                    return cenv.interleave(new GenericPromise(this, 13, exp, iseg, initalCframe, env, globals));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Here exp is nil, so ExpandFirstItem returns theEmptyStream, and a search that finds
            // no position fails.
            return ExpandFirstItem(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches exp.car with MatchSequence and passes each resulting frame, together with
        /// exp.cdr, to the internal function tagged 12. An empty exp fails.
        /// </summary>
        public Flowable ExpandFirstItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Compound.nil))
            {
                return MatchSequence(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes exp as both arguments, the same shape that ExpandSegment and
        /// ExpandSegmentCompound use.
        /// </summary>
        public Flowable ExpandList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentPattern(exp, exp, cframe, env, globals);
        }
        #endregion
    }
}
