/*
 * Implements four pattern-directed rewrite rules as one closure, with the integer closureid
 * choosing which rule apply runs. Each rule matches its argument list against a fixed pattern and
 * builds a Frame of bindings, where KStream.theEmptyStream means no match and a Frame or stream of
 * Frames means one or more matches. The matchers chain through flatmap and interleave with
 * GenericInternalFunction and GenericPromise objects, each tagged with an integer label that call
 * uses to resume the right step. On success the matching EvaluateBody method runs in the closure's
 * environment adjoined with the bound frame and rebuilds an expression from the bindings.
 */
using System;
using System.Collections;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using ArrayList = System.Collections.ArrayList;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq
{
    /// <summary>
    /// The closure keeps no per-call state except closureid and the inherited environment, so
    /// copies made by getcopy differ only in environment.
    /// </summary>
    [Serializable]
    public class SyntaxRuleClosure2 : ClosureAtom
    {
        /// <summary>
        /// Selects the rule in apply: 0, 1, 2 and 3 each have their own MatchArguments and
        /// EvaluateBody pair, and other values match no branch.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; every method that needs it receives it again as a
        /// parameter.
        /// </summary>
        public SyntaxRuleClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Rule 3 accepts exactly one argument of any shape and binds it to z1207969; zero or two
        /// or more arguments give the empty stream.
        /// </summary>
        public Flowable MatchArguments3(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            else
            {
                newframe = newframe.addBinding(new Binding(QuerySymbols.z1207969, (Flowable) exp.car));
                return newframe;
            }
        }

        /// <summary>
        /// Rule 3's body returns the value bound by MatchArguments3 unchanged, so this rule acts as
        /// an identity on its single argument.
        /// </summary>
        public Flowable EvaluateBody3(Environment env, Globals globals)
        {
            return env.lookupVariable(QuerySymbols.z1207969);
        }

        /// <summary>
        /// Rule 2 needs exactly one argument, which must have the shape checked by MatchPattern2
        /// and the methods it chains to.
        /// </summary>
        public Flowable MatchArguments2(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            else return MatchPattern2(exp.car, newframe, env, globals);
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is cast to Compound and its cdr used as
        /// the argument list, so this step checks that the head is z1208239 and then matches that
        /// form's arguments.
        /// </summary>
        public Flowable MatchPattern2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1208239)) != null)
            {
                return MatchPattern2Args(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument must pass MatchPattern2Inner, and for each frame it yields, label 13
        /// in call sends the remaining arguments to BindPattern2Tail with that frame.
        /// </summary>
        public Flowable MatchPattern2Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchPattern2Inner(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one argument left after the inner form, bound to z1208251. Example: for
        /// (z1208239 (z1208117 (m208114 K) v) w), this binds z1208251 to w.
        /// </summary>
        public Flowable BindPattern2Tail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            else
            {
                cframe = cframe.addBinding(new Binding(QuerySymbols.z1208251, (Flowable) exp.car));
                return cframe;
            }
        }

        /// <summary>
        /// Checks for a z1208117 form; the shape is the same one BindingMatcher.MatchPattern
        /// accepts, but here the second argument is bound instead of compared.
        /// </summary>
        public Flowable MatchPattern2Inner(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1208117)) != null)
            {
                return MatchPattern2InnerArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The head of the z1208117 form goes through MatchPattern2Head, and label 12 passes the
        /// rest to BindPattern2Value.
        /// </summary>
        public Flowable MatchPattern2InnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchPattern2Head(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one value must follow the head, and it is bound to z1207791, the same name the
        /// marker rule (rule 0) uses for a marker's argument.
        /// </summary>
        public Flowable BindPattern2Value(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            else
            {
                cframe = cframe.addBinding(new Binding(QuerySymbols.z1207791, (Flowable) exp.car));
                return cframe;
            }
        }

        /// <summary>
        /// The head must itself be an m208114 form, and its arguments are checked against the
        /// constant in CheckPattern2Head.
        /// </summary>
        public Flowable MatchPattern2Head(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m208114)) != null)
            {
                return CheckPattern2Head(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when there is a single argument that is equalp to Constants.z1208111; on
        /// success the incoming frame is returned unchanged, adding no binding.
        /// </summary>
        public Flowable CheckPattern2Head(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Constants.z1208111)) return KStream.theEmptyStream;
            else return cframe;
        }

        /// <summary>
        /// Builds z1207819 applied to two items: the result of m207820 applied to (z1208095 applied
        /// to the constant m208250 followed by z1207791), and then the value of z1208251. Each
        /// variable is looked up in the environment that apply adjoined with the matched frame.
        /// </summary>
        public Flowable EvaluateBody2(Environment env, Globals globals)
        {
            return env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m207820).apply(env.lookupVariable(QuerySymbols.z1208095).apply(((Sexp) Constants.m208250).crossCons(env.lookupVariable(QuerySymbols.z1207791).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(QuerySymbols.z1208251).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Rule 1 needs at least two arguments: the first is bound to m208242 as is, the second
        /// must match MatchPattern1, and any further arguments are captured by MatchRest1.
        /// </summary>
        public Flowable MatchArguments1(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            bool test = false;
            test = exp == Compound.nil;
            if (!test)
            {
                // addBinding returns a new frame that is assigned back, so newframe gains the
                // binding while PairFrame.nil stays empty.
                newframe = newframe.addBinding(new Binding(QuerySymbols.m208242, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            test = exp == Compound.nil;
            if (!test)
            {
                // Label 10 in call resumes with MatchRest1 on the arguments after the second, once
                // for each frame MatchPattern1 produced.
                return MatchPattern1(exp.car, newframe, env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds every remaining argument as a segment, so zero extra arguments give an empty
        /// segment rather than a failure. Example: for (p (z1208239 a b) c d), m207806 covers (c
        /// d).
        /// </summary>
        public Flowable MatchRest1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegment1(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The segment runs from exp to the end of the list, and iseg is not used in this method.
        /// </summary>
        public Flowable BindRestSegment1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(QuerySymbols.m207806, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// The second argument of rule 1 must be a z1208239 form, and its arguments are bound by
        /// BindPattern1Args.
        /// </summary>
        public Flowable MatchPattern1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1208239)) != null)
            {
                return BindPattern1Args(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two arguments are required: the first is bound to m208240 and the second to
        /// z1208241. Any other count gives the empty stream.
        /// </summary>
        public Flowable BindPattern1Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(QuerySymbols.m208240, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(QuerySymbols.z1208241, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rebuilds a z1208239 application with arguments m208240, z1208241 and a z1207819 list
        /// holding z1208237 applied to m208242 followed by the spliced m207806 segment. crossAppend
        /// splices the segment's elements in place instead of nesting it as one element.
        /// </summary>
        public Flowable EvaluateBody1(Environment env, Globals globals)
        {
            return env.lookupVariable(QuerySymbols.z1208239).apply(env.lookupVariable(QuerySymbols.m208240).crossCons(env.lookupVariable(QuerySymbols.z1208241).crossCons(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.z1208237).apply(env.lookupVariable(QuerySymbols.m208242).crossCons(env.lookupVariable(QuerySymbols.m207806).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Rule 0 needs exactly one argument, which must be a z1207819 list whose last element has
        /// the nested structure that MatchOuterElement and its continuations check.
        /// </summary>
        public Flowable MatchArguments0(Compound exp, Environment env, Globals globals)
        {
            Frame newframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            else return MatchOuterList(exp.car, newframe, env, globals);
        }

        /// <summary>
        /// Checks that the single argument is a z1207819 form and scans its items.
        /// </summary>
        public Flowable MatchOuterList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207819)) != null)
            {
                return MatchOuterListItems(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchOuterListItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ScanOuterList(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches the list positions for a split: everything before exp is bound as segment
        /// z1207975, and the rest must satisfy MatchOuterListTail. tmpframe keeps the frame without
        /// the prefix binding so that a resumed scan can bind a fresh segment.
        /// </summary>
        public Flowable ScanOuterList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tmpframe = cframe;
            Flowable tmpvalue = null;
            // The SegmentAtom is bound into the frame before the loop, and setEnd then widens it
            // as exp moves forward. The frame holds this same object, so the bound prefix always
            // covers what has been skipped so far.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(QuerySymbols.z1207975, (Flowable) seg));
            while (exp != Compound.nil)
            {
                // MatchOuterListTail needs a one-element list, so in this loop only the last
                // position can succeed. Example: for (a b c), positions (a b c) and (b c) fail,
                // and (c) is tried with a prefix of (a b).
                if ((tmpvalue = MatchOuterListTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The first success is returned at once, interleaved with a label 8 promise
                    // that resumes scanning from exp.cdr with the original frame, so later splits
                    // are produced lazily.
                    return tmpvalue.interleave(new GenericPromise(this, 8, exp, iseg, tmpframe, env, globals));
                }
                exp = exp.cdr;
                // Moves the segment's end to match the new exp, so the prefix now includes the
                // element just skipped.
                seg.setEnd(exp);
            }
            // Reached only when no position matched. exp is then nil, so this call returns the
            // empty stream.
            return MatchOuterListTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only a one-element list, which is what ties the match in ScanOuterList to the
        /// last element.
        /// </summary>
        public Flowable MatchOuterListTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            else return MatchOuterElement(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// The last element must be an m207976 form whose arguments are handled by
        /// MatchOuterElementArgs.
        /// </summary>
        public Flowable MatchOuterElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207976)) != null)
            {
                return MatchOuterElementArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument of the m207976 form must be an inner z1207819 list, and label 7
        /// checks the rest through MatchOuterElementRest.
        /// </summary>
        public Flowable MatchOuterElementArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchInnerList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument must follow the inner list.
        /// </summary>
        public Flowable MatchOuterElementRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            else return BindOuterElementRest(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// Binds that argument to z1208033 and then, through label 6, matches the same expression
        /// against the m207978 pattern in MatchNested. The value therefore has to meet the nested
        /// shape and is also kept whole.
        /// </summary>
        public Flowable BindOuterElementRest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable cr = null;
            cframe = cframe.addBinding(new Binding(QuerySymbols.z1208033, (Flowable) exp));
            cr = cframe;
	    // The frame is used as the stream here, so flatmap runs the label 6 continuation with that
	    // one frame.
	    return cr.flatmap(new GenericInternalFunction(this, 6, exp, env, globals));
        }

        /// <summary>
        /// Entry point reached from call label 6, forwarding straight to MatchNested.
        /// </summary>
        public Flowable MatchNestedEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchNested(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks that the value bound to z1208033 is an m207978 form.
        /// </summary>
        public Flowable MatchNested(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207978)) != null)
            {
                return MatchNestedArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument goes through MatchNestedHead, and label 5 binds any further arguments
        /// as a segment.
        /// </summary>
        public Flowable MatchNestedArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchNestedHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchNestedRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindNestedRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the m207978 arguments after the head to z1208135, which is empty when there are
        /// none.
        /// </summary>
        public Flowable BindNestedRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(QuerySymbols.z1208135, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchNestedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207979)) != null)
            {
                return MatchNestedHeadArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The z1207979 form must have exactly two arguments: the first is bound to m207980 and the
        /// second must be a z1207819 list.
        /// </summary>
        public Flowable MatchNestedHeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test = false;
            test = exp == Compound.nil;
            if (!test)
            {
                cframe = cframe.addBinding(new Binding(QuerySymbols.m207980, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            // After the first argument is consumed, exactly one must remain. The order of the two
            // tests matters, because exp.cdr is read only when exp is not nil.
            test = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!test)
            {
                return MatchNestedList(exp.car, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks that the second argument of the z1207979 form is a z1207819 list, then scans its
        /// items.
        /// </summary>
        public Flowable MatchNestedList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207819)) != null)
            {
                return MatchNestedListItems(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchNestedListItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ScanNestedList(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Works like ScanOuterList: it binds the prefix before exp as m208212 and tries each
        /// position. MatchNestedListTail accepts any non-empty suffix, so every position is a
        /// candidate.
        /// </summary>
        public Flowable ScanNestedList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tmpframe = cframe;
            Flowable tmpvalue = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(QuerySymbols.m208212, (Flowable) seg));
            while (exp != Compound.nil)
            {
                if ((tmpvalue = MatchNestedListTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return tmpvalue.interleave(new GenericPromise(this, 4, exp, iseg, tmpframe, env, globals));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchNestedListTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// The first item is matched through MatchSchArgs using a BindingMatcher built on this
        /// environment, then passed through a SchMatcherInternalFunction tagged m208118, and label
        /// 3 binds the items after it.
        /// </summary>
        public Flowable MatchNestedListTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The BindingMatcher compares against the frame's z1207791 binding, so it only
                // works after BindMarkerName has set that name earlier in the same match.
                return new MatchSchArgs().apply(new SchMatcherFuncList(new BindingMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(QuerySymbols.m208118, new SchMatcherFuncList(new BindingMatcher(env), null), exp.car, env)).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchNestedListRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindNestedListRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the nested list items after the matched element to m208202, as a segment running
        /// to the end.
        /// </summary>
        public Flowable BindNestedListRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(QuerySymbols.m208202, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Checks that the first argument of the outer m207976 element is a z1207819 list, then
        /// scans its items.
        /// </summary>
        public Flowable MatchInnerList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207819)) != null)
            {
                return MatchInnerListItems(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchInnerListItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ScanInnerList(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches the inner list for a marker: items before it are bound as m207806, and a label
        /// 2 promise resumes from the next position with tmpframe. This yields one match for each
        /// marker position, in list order.
        /// </summary>
        public Flowable ScanInnerList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tmpframe = cframe;
            Flowable tmpvalue = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(QuerySymbols.m207806, (Flowable) seg));
            while (exp != Compound.nil)
            {
                if ((tmpvalue = MatchInnerListTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return tmpvalue.interleave(new GenericPromise(this, 2, exp, iseg, tmpframe, env, globals));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchInnerListTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// The item at exp must be a marker form, which binds z1207791, and label 1 handles the
        /// items after it.
        /// </summary>
        public Flowable MatchInnerListTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchMarkerBinding(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Splits the items after the chosen marker at the next marker, using ScanUntilMarker.
        /// </summary>
        public Flowable MatchInnerListRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ScanUntilMarker(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds m207796 to the run of non-marker items and z1207821 to everything from the next
        /// marker onward. Example: for (x y (m207794 k) z), m207796 is (x y) and z1207821 is
        /// ((m207794 k) z).
        /// </summary>
        public Flowable ScanUntilMarker(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmpresult = null;
            Frame testframe = cframe;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            // The segment binding goes into cframe, while testframe stays without it and is the
            // frame given to MatchNonMarker.
            cframe = cframe.addBinding(new Binding(QuerySymbols.m207796, (Flowable) seg));
            while (exp != Compound.nil)
            {
                // An item counts as a marker only when it is an m207794 form with exactly one
                // argument, so a two-argument m207794 form is scanned past as an ordinary item.
                if ((tmpresult = MatchNonMarker(exp.car, testframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single-frame result lets the loop continue in place. Otherwise label 0
                    // restarts ScanUntilMarker from the next item for each frame.
                    if (tmpresult.isSingletonStream())
                    {
                        testframe = (Frame) tmpresult.getHead();
                    }
                    else
                    {
                        return tmpresult.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
                    }
                }
                else return MatchAfterMarker(exp, cframe, env, globals);
                // Widens the non-marker segment to include the item just accepted.
                seg.setEnd(exp);
            }
            // No later marker was found, so z1207821 is bound to an empty segment at the end of
            // the list.
            return MatchAfterMarker(exp, cframe, env, globals);
        }

        /// <summary>
        /// Inverts MatchMarker, succeeding with the unchanged frame exactly when the item is not a
        /// one-argument marker form.
        /// </summary>
        public Flowable MatchNonMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (MatchMarker(exp, cframe, env, globals) != KStream.theEmptyStream) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchAfterMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindAfterMarkerSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds z1207821 to the items from exp to the end of the list, and iseg is not used.
        /// </summary>
        public Flowable BindAfterMarkerSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(QuerySymbols.z1207821, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Recognises a marker, an m207794 form with one argument, without binding anything.
        /// </summary>
        public Flowable MatchMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207794)) != null)
            {
                return CheckMarkerArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable CheckMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            else return cframe;
        }

        /// <summary>
        /// Like MatchMarker, but binds the marker's argument through BindMarkerName.
        /// </summary>
        public Flowable MatchMarkerBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207794)) != null)
            {
                return BindMarkerName(((Compound) exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the single argument of the marker to z1207791, which BindingMatcher and the rule 0
        /// body read later.
        /// </summary>
        public Flowable BindMarkerName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            else
            {
                cframe = cframe.addBinding(new Binding(QuerySymbols.z1207791, (Flowable) exp.car));
                return cframe;
            }
        }

        /// <summary>
        /// Rebuilds the matched list from its bound pieces, with z1208155 wrapping a z1207819 list
        /// made of the spliced z1207975 prefix and a new m207976 element. That element's inner list
        /// is the m207806 items, then an m207976 form around the m207796 items and a generated
        /// m207978 form, then the spliced z1207821 items. The element's second argument is
        /// z1208033.
        /// </summary>
        public Flowable EvaluateBody0(Environment env, Globals globals)
        {
            // The generated m207978 form is z1207979 applied to m207980 and a nested chain whose
            // innermost call is m208094 applied to z1207791. The one-element list of
            // Constants.m208092 is built on first use and cached in Constants.z1208093 for later
            // calls.
            return env.lookupVariable(QuerySymbols.z1208155).apply(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.z1207975).crossAppend(env.lookupVariable(QuerySymbols.m207976).apply(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m207806).crossAppend(env.lookupVariable(QuerySymbols.m207976).apply(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m207796).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(QuerySymbols.m207978).apply(env.lookupVariable(QuerySymbols.z1207979).apply(env.lookupVariable(QuerySymbols.m207980).crossCons(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m208088).apply(env.lookupVariable(QuerySymbols.z1208089).apply(env.lookupVariable(QuerySymbols.m208090).apply(env.lookupVariable(QuerySymbols.z1208091).apply(Constants.z1208093 ?? (Constants.z1208093 = new Compound((Sexp) (Constants.m208092), Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.m208094).apply(env.lookupVariable(QuerySymbols.z1207791).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.z1207821).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(QuerySymbols.z1208033).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Resumes a suspended matching step by its label. For promises (labels 8, 4, 2) state
        /// holds the list position, segment start, frame, environment and globals. For internal
        /// functions arg is the frame produced by the previous step.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            if (label == 14)
            {
                // Labels 14, 11 and 9 finish rules 2, 1 and 0 for each matched frame in stream
                // mode. The adjoined environment is stored in the static
                // InternalFunction.addjoinresult before the body runs.
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                result = EvaluateBody2(InternalFunction.addjoinresult, (Globals) state[0]);
            }
            if (label == 13)
            {
                result = BindPattern2Tail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            }
            if (label == 12)
            {
                result = BindPattern2Value((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            }
            if (label == 11)
            {
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                result = EvaluateBody1(InternalFunction.addjoinresult, (Globals) state[0]);
            }
            if (label == 10)
            {
                result = MatchRest1((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            }
            if (label == 9)
            {
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                result = EvaluateBody0(InternalFunction.addjoinresult, (Globals) state[0]);
            }
            if (label == 8)
            {
                // Promise continuations pass state[0].cdr, so the scan restarts one position past
                // the split that already matched, with the frame saved before the prefix was
                // bound.
                result = ScanOuterList(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
            }
            if (label == 7)
            {
                result = MatchOuterElementRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            }
            if (label == 6)
            {
                result = MatchNestedEntry((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            }
            if (label == 5)
            {
                result = MatchNestedRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            }
            if (label == 4)
            {
                result = ScanNestedList(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
            }
            if (label == 3)
            {
                result = MatchNestedListRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            }
            if (label == 2)
            {
                result = ScanInnerList(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
            }
            if (label == 1)
            {
                result = MatchInnerListRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            }
            if (label == 0)
            {
                result = ScanUntilMarker((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
            }
            return result;
        }

        /// <summary>
        /// Runs the rule chosen by closureid. Without the m207856 marker as exp, only the first
        /// matched frame is used and the rebuilt expression is returned directly. With that marker,
        /// every matched frame is mapped through the body as a stream.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable test = null;
            if (closureid == 3)
            {
                test = MatchArguments3(args, env, globals);
                if (test != KStream.theEmptyStream)
                {
                    result = EvaluateBody3(env.adjoin((Frame) test.getHead()), globals);
                }
            }
            if (closureid == 2)
            {
                test = MatchArguments2(args, env, globals);
                if (test != KStream.theEmptyStream)
                {
                    // Comparison is by reference with QuerySymbols.m207856, so only that exact
                    // object selects stream mode.
                    if (exp != QuerySymbols.m207856)
                    {
                        result = EvaluateBody2(env.adjoin((Frame) test.getHead()), globals);
                    }
                    else
                    {
                        // The continuation state holds only globals, and the frame comes from each
                        // stream element at label 14.
                        result = test.flatmap(new GenericInternalFunction(this, 14, globals));
                    }
                }
            }
            if (closureid == 1)
            {
                test = MatchArguments1(args, env, globals);
                if (test != KStream.theEmptyStream)
                {
                    if (exp != QuerySymbols.m207856)
                    {
                        result = EvaluateBody1(env.adjoin((Frame) test.getHead()), globals);
                    }
                    else
                    {
                        result = test.flatmap(new GenericInternalFunction(this, 11, globals));
                    }
                }
            }
            if (closureid == 0)
            {
                test = MatchArguments0(args, env, globals);
                if (test != KStream.theEmptyStream)
                {
                    if (exp != QuerySymbols.m207856)
                    {
                        result = EvaluateBody0(env.adjoin((Frame) test.getHead()), globals);
                    }
                    else
                    {
                        result = test.flatmap(new GenericInternalFunction(this, 9, globals));
                    }
                }
            }
            // When the chosen rule fails, stream mode yields the empty stream, a SymbolAtom exp is
            // returned as the result, and any other exp raises OutOfTheLanguageException.
            if (test == KStream.theEmptyStream)
            {
                if (exp == QuerySymbols.m207856)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Makes a closure with the same rule over a different environment, passing null for
        /// globals because the constructor does not keep them.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SyntaxRuleClosure2(closureid, env, null);
        }

        /// <summary>
        /// Matcher passed to MatchSchArgs for nested list items. It accepts a z1208117 form whose
        /// head holds Constants.z1208111 and whose second argument equals the marker bound earlier
        /// to z1207791.
        /// </summary>
        [Serializable]
        public class BindingMatcher : SchMatcherFunc
        {
            /// <summary>
            /// This field is set from the constructor, while the matching methods use their env
            /// parameter, which shadows it.
            /// </summary>
            private Environment env = null;

            public BindingMatcher(Environment e)
            {
                env = e;
            }

            /// <summary>
            /// Checks for a z1208117 form and then checks its arguments.
            /// </summary>
            public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1208117)) != null)
                {
                    return MatchPatternArgs(((Compound) exp).cdr, cframe, env, globals);
                }
                else return KStream.theEmptyStream;
            }

            public Flowable MatchPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    return MatchHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
                }
                else return KStream.theEmptyStream;
            }

            /// <summary>
            /// Requires exactly one remaining argument that is equalp to the first value of the
            /// frame's z1207791 binding, so a nested reference matches only the same marker the
            /// inner list bound.
            /// </summary>
            public Flowable CheckBoundValue(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(QuerySymbols.z1207791).firstValue().equalp(exp.car)) return KStream.theEmptyStream;
                else return cframe;
            }

            public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m208114)) != null)
                {
                    return CheckHeadArgs(((Compound) exp).cdr, cframe, env, globals);
                }
                else return KStream.theEmptyStream;
            }

            public Flowable CheckHeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(Constants.z1208111)) return KStream.theEmptyStream;
                else return cframe;
            }

            /// <summary>
            /// The only label is 0, produced by MatchPatternArgs, and it runs CheckBoundValue on
            /// the arguments left after the head.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable result = null;
                if (label == 0)
                {
                    result = CheckBoundValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                }
                return result;
            }

            /// <summary>
            /// The entry point used through SchMatcherFunc, which starts the pattern check with the
            /// given frame.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchPattern(exp, cframe, env, globals);
            }
        }
    }
}
