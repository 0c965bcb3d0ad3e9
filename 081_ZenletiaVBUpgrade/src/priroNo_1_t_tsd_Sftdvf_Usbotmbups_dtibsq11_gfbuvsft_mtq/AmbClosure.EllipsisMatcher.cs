/*
 * Pattern matchers for AmbClosure: each matcher takes an s-expression and a Frame and returns a
 * Flowable stream of extended frames, where KStream.theEmptyStream means no match. Every step
 * checks a functor keyword with WfeHelper, then chains the next step with flatmap over a
 * GenericInternalFunction, or defers it with a GenericPromise. That continuation later comes back
 * through call, with an integer label picking the step and a state array holding the values
 * captured when it was built. EllipsisMatcher scans a SeqKeyword list for an = element and records
 * the segments around it. SequenceMatcher2 and ConjunctionMatcher2 bind the parts of an = form and
 * keep the frame only when a test, evaluated in the environment joined with that frame, is not
 * FALSE.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {
    using System;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    public partial class AmbClosure: ClosureAtom {

        public partial class EnvironmentMatchFunc2: SchMatcherFunc {

            public override Flowable call(int label,object[] state,Sexp arg) {
                switch(label) {
                    // Label 1 continues a flatmap: arg is the frame produced by the previous step,
                    // and state holds the remaining list, the environment and the globals, in that
                    // order.
                    case 1:return BindAny((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    // Label 0 filters a multi-valued test result: each value other than FALSE lets
                    // the saved match frame in state[0] through, and FALSE drops it.
                    case 0:return ((arg!=Globals.FALSE)?(Flowable)state[0]:KStream.theEmptyStream);
                }
                // Any label other than 0 or 1 yields null.
                return null;
            }

            public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals ) {return MatchRoot(exp, cframe, env, globals );}
        }

        [Serializable()] 
        public class EllipsisMatcher: SchMatcherFunc {
            /// <summary>
            /// Stored by the constructor; the matching methods use their own env parameter instead.
            /// </summary>
            Environment env=null;

            public EllipsisMatcher(Environment e) {env=e;}

            public Flowable MatchEllipsisExpression(Sexp exp,Frame cframe,Environment env,Globals globals ) {
                exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword);
                // A null from the keyword check means exp is not a SeqKeyword form, so nothing
                // matches. Otherwise only its argument list is scanned.
                return ((exp!=null ? MatchEllipsisTail(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream));
            }

            public Flowable MatchEllipsisTail(Compound exp,Frame cframe,Environment env,Globals globals ) {
                // The scan starts with the segment start and the current position both at the head
                // of the list, so the first leading segment is empty.
                return MatchSegmentRecursive(exp, exp, cframe, env, globals );
            }

            /// <summary>
            /// exp is the current position and iseg the fixed segment start. Example: for (a b c)
            /// where only b is an = form, the first pass fails on a, then moves to (b c) and sets
            /// the S3 end there, so S3 covers a. MatchElementsAll then succeeds on b with S4 bound
            /// to (c).
            /// </summary>
            public Flowable MatchSegmentRecursive(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals ) {
                // The frame without S3 is kept so that a resumed scan can bind a fresh segment of
                // its own.
                Frame accframe=cframe;
                Flowable res=null;
                SegmentAtom x=new SegmentAtom(iseg,exp);
                // S3 is bound once, and the loop below then moves its end with setEnd instead of
                // adding a new binding at each position.
                cframe=cframe.addBinding(new Binding(ParserSymbols.S3, x));
while (!(((exp==Compound.nil)))) {
                // When this position matches, the results are interleaved with a promise for label
                // 2, which resumes the scan one element further on from accframe. This lets later
                // positions add their matches as the stream is read.
                if (!(((res=MatchElementsAll(exp,cframe,env,globals))==KStream.theEmptyStream))) return (res).interleave(new GenericPromise(
                this,
                2,
                exp,
                iseg,
                accframe,
                env,
                globals
                ));
                exp=exp.cdr;
                    x.setEnd(exp);
                };
                // Reached only when exp is nil, where MatchElementsAll returns the empty stream,
                // so a list with no matching element yields no frames.
                return MatchElementsAll(exp,cframe,env,globals);
            }

            public Flowable MatchElementsAll(Compound exp,Frame cframe,Environment env,Globals globals ) {
                // The head element must be an = form. Each frame it yields goes to label 1 with
                // the tail, which binds that tail as the S4 segment.
                return ((exp!=Compound.nil)?MatchListExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
                this,
                1,
                exp.cdr,
                env,
                globals
                )):KStream.theEmptyStream);
            }

            public Flowable BindSegment(Compound exp,Frame cframe,Environment env,Globals globals ) {
                return AddSegmentBinding(exp, exp, cframe, env, globals );
            }

            public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals ) {
                // Binds S4 to the segment running from exp to the end of the list, that is,
                // everything after the matched element.
                return cframe=cframe.addBinding(new Binding(ParserSymbols.S4, new SegmentAtom(exp, Compound.nil)));
            }

            public Flowable MatchListExpression(Sexp exp,Frame cframe,Environment env,Globals globals ) {
                exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword);
                return ((exp!=null ? MatchListElements(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream));
            }

            public Flowable MatchListElements(Compound exp,Frame cframe,Environment env,Globals globals ) {
                // The first argument of the = form must be an Id form. Label 0 then checks the
                // remaining arguments.
                return ((exp!=Compound.nil)?MatchSingleExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
                this,
                0,
                exp.cdr,
                env,
                globals
                )):KStream.theEmptyStream);
            }

            public Flowable BindSingleVariable(Compound exp,Frame cframe,Environment env,Globals globals ) {
                // Succeeds only when exactly one argument remains, for example (= (id v) e), and
                // binds AssignExpr to it. Zero or several remaining arguments give no match.
                return ((((exp==Compound.nil) || (exp.cdr!=Compound.nil)))?KStream.theEmptyStream:cframe=cframe.addBinding(new Binding(ParserSymbols.AssignExpr, exp.car)));
            }

            public Flowable MatchSingleExpression(Sexp exp,Frame cframe,Environment env,Globals globals ) {
                exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword);
                return ((exp!=null ? MatchSingleElement(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream));
            }

            public Flowable MatchSingleElement(Compound exp,Frame cframe,Environment env,Globals globals ) {
                // An Id form must have exactly one argument.
                if (((exp==Compound.nil) || (exp.cdr!=Compound.nil))) return KStream.theEmptyStream;
                if (cframe.getValue(ParserSymbols.VarName)!=null) {
                    // If VarName is already bound in this frame, the new name must be equalp to
                    // it. For example, a frame holding x rejects (id y), so the same name is kept
                    // across elements.
                    if (cframe.getBinding(ParserSymbols.VarName).firstValue().equalp(exp.car)==false) return KStream.theEmptyStream;
                } else cframe=cframe.addBinding(new Binding(ParserSymbols.VarName, exp.car));
                return cframe;
            }

            public override Flowable call(int label,object[] state,Sexp arg) {
                switch(label) {
                    // Label 2 is the deferred step from MatchSegmentRecursive: it resumes at the
                    // element after the saved position, with the original segment start and the
                    // frame without S3.
                    case 2:return MatchSegmentRecursive(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    case 1:return BindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 0:return BindSingleVariable((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                }
                // Any other label yields null.
                return null;
            }

            public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals ) {return MatchEllipsisExpression(exp, cframe, env, globals );}
        }

        [Serializable()] 
        public class SequenceMatcher2: SchMatcherFunc {
            Environment env=null;

            public SequenceMatcher2(Environment e) {env=e;}

            public Flowable MatchPatternExpression(Sexp exp,Frame cframe,Environment env,Globals globals ) {
                exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword);
                return ((exp!=null ? MatchPatternElements(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream));
            }

            public Flowable MatchPatternElements(Compound exp,Frame cframe,Environment env,Globals globals ) {
                // Matches the Id form first, then label 1 requires exactly one remaining argument
                // and binds Expr3 to it.
                return ((exp!=Compound.nil)?MatchPatternItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
                this,
                1,
                exp.cdr,
                env,
                globals
                )):KStream.theEmptyStream);
            }

            public Flowable BindPatternVariable(Compound exp,Frame cframe,Environment env,Globals globals ) {
                return ((((exp==Compound.nil) || (exp.cdr!=Compound.nil)))?KStream.theEmptyStream:cframe=cframe.addBinding(new Binding(ParserSymbols.Expr3, exp.car)));
            }

            public Flowable MatchPatternItem(Sexp exp,Frame cframe,Environment env,Globals globals ) {
                exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword);
                return ((exp!=null ? MatchPatternRest(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream));
            }

            public Flowable MatchPatternRest(Compound exp,Frame cframe,Environment env,Globals globals ) {
                // The Id form needs exactly one argument. It is bound to VarName3 and then passed
                // to the test in ResolveMatchResult.
                return ((((exp==Compound.nil) || (exp.cdr!=Compound.nil)))?KStream.theEmptyStream:ResolveMatchResult(BindMatchedValue(exp.car, cframe, env, globals), env, globals));
            }

            public Flowable ResolveMatchResult(Flowable matchresult,Environment env,Globals globals ) {
                // An empty stream from the binding step means no frame exists to test.
                if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
                Flowable res=null;
                // The test is evaluated in env extended with the new frame, so it can see
                // VarName3. A non-singleton result is filtered value by value through label 0, and
                // a singleton is compared directly with Globals.FALSE.
                if ((res=ApplyResultTemplate(env.adjoin((Frame)matchresult), globals))==KStream.theEmptyStream) res=KStream.theEmptyStream;
                else res=((res.isSingletonStream()==false)?res.flatmap(new GenericInternalFunction(
                this,
                0,
                matchresult
                )):((res!=Globals.FALSE)?matchresult:KStream.theEmptyStream));
                return res;
            }

            public Flowable ApplyResultTemplate(Environment env,Globals globals ) {
                // Applies the procedure bound to IsEqual to an argument list built from the
                // current values of VarName3 and NewVarName. A lookup that is not bound in the
                // joined environment is not handled here.
                return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName3).crossCons(env.lookupVariable(ParserSymbols.NewVarName).crossCons(Compound.nil)), null, globals);
            }

            public Flowable BindMatchedValue(Sexp exp,Frame cframe,Environment env,Globals globals ) {
                return cframe=cframe.addBinding(new Binding(ParserSymbols.VarName3, exp));
            }

            public override Flowable call(int label,object[] state,Sexp arg) {
                switch(label) {
                    case 1:return BindPatternVariable((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    // Keeps the saved frame for each result value that is not FALSE.
                    case 0:return ((arg!=Globals.FALSE)?(Flowable)state[0]:KStream.theEmptyStream);
                }
                return null;
            }

            public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals ) {return MatchPatternExpression(exp, cframe, env, globals );}
        }

        [Serializable()] 
        public partial class ConjunctionMatcher2: SchMatcherFunc {
            Environment env=null;

            public ConjunctionMatcher2(Environment e) {env=e;}

            public Flowable MatchFormExpression(Sexp exp,Frame cframe,Environment env,Globals globals ) {
                exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword);
                return ((exp!=null ? MatchFormElements(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream));
            }

            public Flowable MatchFormElements(Compound exp,Frame cframe,Environment env,Globals globals ) {
                // Each frame yielded by MatchExpression for the first argument is passed on to the
                // label 1 continuation, together with the remaining arguments, env and globals.
                return ((exp!=Compound.nil)?MatchExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
                this,
                1,
                exp.cdr,
                env,
                globals
                )):KStream.theEmptyStream);
            }

            public Flowable MatchFormRest(Compound exp,Frame cframe,Environment env,Globals globals ) {
                // Requires exactly one argument, as in MatchPatternRest. The frame from BindFrame
                // is then checked by ResolveFormResult.
                return ((((exp==Compound.nil) || (exp.cdr!=Compound.nil)))?KStream.theEmptyStream:ResolveFormResult(BindFrame(exp.car, cframe, env, globals), env, globals));
            }

            public Flowable ResolveFormResult(Flowable matchresult,Environment env,Globals globals ) {
                if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
                Flowable res=null;
                // Follows the same filtering rule as ResolveMatchResult, with EvaluateCondition
                // run in env extended with the match frame.
                if ((res=EvaluateCondition(env.adjoin((Frame)matchresult), globals))==KStream.theEmptyStream) res=KStream.theEmptyStream;
                else res=((res.isSingletonStream()==false)?res.flatmap(new GenericInternalFunction(
                this,
                0,
                matchresult
                )):((res!=Globals.FALSE)?matchresult:KStream.theEmptyStream));
                return res;
            }
        }
    }
}
