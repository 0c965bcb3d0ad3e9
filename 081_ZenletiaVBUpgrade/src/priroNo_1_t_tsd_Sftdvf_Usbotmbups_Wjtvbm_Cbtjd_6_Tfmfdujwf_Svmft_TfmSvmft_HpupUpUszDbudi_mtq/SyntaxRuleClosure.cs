/*
 * Implements four rewrite rules in one closure, and closureid picks which rule runs. Each rule
 * matches its argument list against a fixed pattern, collecting variable bindings in Frames, and
 * then builds an output form by looking those variables up in the closure's environment extended
 * with a match frame. Matching is a chain of small methods, each checking one functor or list
 * position and returning either a Frame (a one-result stream) or KStream.theEmptyStream on
 * failure, with several results combined through flatmap and interleave. The continuations for
 * those combinators are GenericInternalFunction or GenericPromise objects carrying a numeric label
 * and a state array. call() maps each label back to the method that resumes the match, so its
 * labels and state layouts must stay in step with the places that create them.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq
{
[Serializable()]
public class SyntaxRuleClosure : ClosureAtom
{
    /// <summary>
    /// The environment is handed to ClosureAtom and read back as this.env; every output builder
    /// resolves its variables in that environment extended by a match frame.
    /// </summary>
    public SyntaxRuleClosure(int cid, Environment env, Globals globals) : base(env)
    {
        closureid = cid;
    }
    /// <summary>
    /// Selects the rule run by apply: 0 rewrites a two-argument form with BuildMainPattern, 1 wraps
    /// one argument with BuildHeadPattern, 2 returns its one argument, and 3 rewrites one form with
    /// BuildExpansionEnvelope. Any other value reaches no case and leaves ret null, so apply
    /// returns null without reaching the fallback.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Rebinds the same rule to another environment. Keeping closureid keeps the dispatch in apply
    /// unchanged, while the new env decides where output variables are looked up.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
    {
        return new SyntaxRuleClosure(closureid, env, null);
    }
    /// <summary>
    /// Resumes a match suspended in a flatmap or interleave. Each case number is a label given to a
    /// GenericInternalFunction or GenericPromise elsewhere in this class, and state is the array
    /// captured there, so the index order here must match the creating new object[] exactly. For
    /// flatmap labels, arg is the next result frame; for the promise labels 14, 11, 6 and 0, arg is
    /// ignored and state carries the frame to resume from.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable result = null;
        switch (label)
        {
        case 15:
            // Label 15 comes from rule 3 in apply when every result is wanted. The result frame is
            // taken from arg.getHead(), as apply takes ret.getHead(), it extends this.env, and one
            // envelope is built per frame. The extended environment passes through the static
            // InternalFunction.addjoinresult, so every such call overwrites that field.
            InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
            result = this.BuildExpansionEnvelope(InternalFunction.addjoinresult, (Globals) state[0]);
            break;
        case 14:
            // Label 14 retries ExpandSegmentForms one element later. state[0] is the tail where
            // the last success was found, so its cdr widens the z1207975 segment by one. state[2]
            // is the frame saved before that segment was bound, so a fresh SegmentAtom is bound
            // instead of the old one.
            result = this.ExpandSegmentForms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
            break;
        case 13:
            // Label 13 continues ExpandTrailingForms: arg is a frame from the z1207979 match and
            // state[0] holds the forms after it, which must be exactly one more.
            result = this.ExpandPairedForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        case 12:
            // Label 12 destructures the element that ExpandPairedElement just bound to z1207983,
            // using the frame that already holds that binding.
            result = this.ExpandElementEntry((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        case 11:
            // Label 11 widens the m207806 segment of ExpandSegmentLoop by one element, using the
            // same state layout as label 14.
            result = this.ExpandSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
            break;
        case 10:
            // Label 10 binds whatever follows the (z1207771 ...) form to m207796, in each frame
            // the form check produced.
            result = this.ExpandRestSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        case 9:
            // Label 9 is the all-results path of rule 0: it builds one BuildMainPattern output per
            // frame, through the same shared static field as label 15.
            InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
            result = this.BuildMainPattern(InternalFunction.addjoinresult, (Globals) state[0]);
            break;
        case 8:
            // Label 8 requires the second and last argument of rule 0 and binds it to m207818.
            result = this.BindSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        case 7:
            // Label 7 takes the first argument again and, in every frame from the BindingMatcher
            // match, destructures it as a segment.
            result = this.MatchSegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        case 6:
            // Label 6 widens the m207806 prefix of MatchSegmentLoop by one element, as label 14
            // does for its own segment.
            result = this.MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
            break;
        case 5:
            // Label 5 continues after the (z1207759 ...) form with the run that is bound to
            // m207796.
            result = this.MatchSegmentStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        case 4:
            // Label 4 resumes the m207796 run when a type test gave several frames. state[0] is
            // already past the accepted element and state[1] is the run's start, so the rebuilt
            // segment still begins there.
            result = this.MatchSegmentSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
            break;
        case 3:
            // Label 3 continues after the (z1207771 ...) form with the run that is bound to
            // z1207821.
            result = this.MatchSegmentOrigin((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        case 2:
            // Label 2 is the counterpart of label 4 for the z1207821 run of MatchSequenceLoop.
            result = this.MatchSequenceLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
            break;
        case 1:
            // Label 1 binds every remaining element to m207862.
            result = this.MatchPatternStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
        case 0:
            // Label 0 is the deferred alternative of MatchAndInterleave: it tests the same element
            // as a one-argument z1207771 form, from the frame saved before the type check.
            result = this.MatchEntry((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;
        }
        return result;
    }
    /// <summary>
    /// Runs the rule picked by closureid on args. Each rule's matcher returns a stream of frames or
    /// theEmptyStream, and on success the output is built in this.env adjoined with a frame. When
    /// exp is QuerySymbols.m207856, rules 0 and 3 return every result as a stream; with any other
    /// exp they use only the first frame. Rules 1 and 2 always use the first frame.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable result = null;
        Flowable ret = null;
        bool retb = false;
        switch (closureid)
        {
        case 3:
            ret = this.ExpandSingleForm(args, this.env, globals);
            // Failure is tested by reference against the shared KStream.theEmptyStream instance,
            // which is what the matchers in this class return on a miss.
            retb = ret == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!(retb))
            {
                // With any exp other than the m207856 sentinel, only the head of the result stream
                // is used and any further frames are ignored.
                if ((exp != QuerySymbols.m207856))
                {
                    result = this.BuildExpansionEnvelope(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ret.getHead()), globals);
                }
                else
                {
                    // Sentinel case: the output builder runs once per frame through label 15,
                    // giving a stream of outputs.
                    result = ret.flatmap((InternalFunction) new GenericInternalFunction(this, 15, new object[] {globals})); ;
                }
            }
            break;
        case 2:
            // Rule 2: args must be exactly one element. It is bound to z1207969 and read straight
            // back, so the output is that argument itself.
            ret = this.BindHeadPattern(args, this.env, globals);
            retb = ret == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!(retb))
            {
                result = this.LookupHeadValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ret.getHead()), globals);
            }
            break;
        case 1:
            // Rule 1: the single argument is bound to m207784 and returned wrapped by
            // BuildHeadPattern.
            ret = this.MatchHeadPattern(args, this.env, globals);
            retb = ret == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!(retb))
            {
                result = this.BuildHeadPattern(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ret.getHead()), globals);
            }
            break;
        case 0:
            // Rule 0: exactly two arguments are required; the first is destructured and the second
            // is bound to m207818.
            ret = this.MatchAllPatterns(args, this.env, globals);
            retb = ret == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!(retb))
            {
                if ((exp != QuerySymbols.m207856))
                {
                    result = this.BuildMainPattern(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ret.getHead()), globals);
                }
                else
                {
                    result = ret.flatmap((InternalFunction) new GenericInternalFunction(this, 9, new object[] {globals})); ;
                }
            }
            break;
        }
        // Shared fallback, recomputed from ret so that it covers every rule. A failed match yields
        // the empty stream when exp is the sentinel, returns exp itself when it is a SymbolAtom,
        // and otherwise throws. For example, rule 2 called with two arguments and a SymbolAtom exp
        // returns that symbol.
        retb = ret == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (retb)
        {
            if ((exp == QuerySymbols.m207856))
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if ((exp is SymbolAtom))
            {
                result = exp;
            }
            else
            {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }
        return result;
    }
    /// <summary>
    /// Matcher passed to MatchSchArgs by ExpandOptionalArgs. It accepts a z1207759 form with
    /// exactly one argument and binds that argument to z1207791.
    /// </summary>
    [Serializable()]
    public class SingletonMatcher : SchMatcherFunc
    {
        private Environment env = null;
        public SingletonMatcher(Environment e)
        {
            this.env = e;
        }
        public Flowable MatchSingletonExp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null on a mismatch. A non-null result is cast to
            // Compound, and its cdr holds the form's arguments; every functor check below uses
            // this same pattern.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207759)) != null))
            {
                return this.BindSingletonArg(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Flowable BindSingletonArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly-one test, used throughout the class: (a) passes, () fails at the nil check,
            // and (a b) fails because its cdr is not nil.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(QuerySymbols.z1207791, exp.car));;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSingletonExp(exp, cframe, env, globals);
        }
    }
    /// <summary>
    /// Works like SingletonMatcher but for a m207794 form. It also binds z1207791, which
    /// MatchLiteralRest later compares against.
    /// </summary>
    [Serializable()]
    public class BindingMatcher : SchMatcherFunc
    {
        private Environment env = null;
        public BindingMatcher(Environment e)
        {
            this.env = e;
        }
        public Flowable MatchBindingExp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207794)) != null))
            {
                return this.BindBindingArg(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Flowable BindBindingArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(QuerySymbols.z1207791, exp.car));;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchBindingExp(exp, cframe, env, globals);
        }
    }
    /// <summary>
    /// Entry of rule 3: args must be a single form. Matching starts from the empty PairFrame.nil,
    /// so every binding comes from this form.
    /// </summary>
    public Flowable ExpandSingleForm(Compound exp, Environment env, Globals globals)
    {
        Frame ret2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return this.ExpandFunctorForm(exp.car, ret2, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable ExpandFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // The form must be a z1207819 form; its arguments are split into a leading segment and one
        // final form.
        if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207819)) != null))
        {
            return this.ExpandBodyForms(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable ExpandBodyForms(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Both list arguments start at the same cell, so the segment begins empty.
        return this.ExpandSegmentForms(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds z1207975 to a SegmentAtom running from iseg up to exp, then tries the rest at exp. The
    /// first success is returned together with a promise (label 14) that retries one element later.
    /// For (a b c), the rest must be exactly one form, so (a b c) and (b c) fail. (c) is then tried
    /// with z1207975 covering a and b, and the retry at nil fails.
    /// </summary>
    public Flowable ExpandSegmentForms(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // acs keeps the frame without the segment binding, so a retry binds a new SegmentAtom.
        Frame acs = cframe;
        Flowable ret = null;
        SegmentAtom na1 = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(QuerySymbols.z1207975, na1));
        while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            // The rest is tried against cframe, which already holds the segment covering iseg up
            // to exp.
            if ((ret = this.ExpandLastForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // interleave combines this success with the results of the label 14 retry, so
                // every split position is produced, not only the first.
                return ret.interleave(new GenericPromise(this, 14, new object[] {exp, iseg, acs, env, globals}));
            }
            exp = exp.cdr;
            // na1 is already inside cframe, so moving its end widens the binding that every later
            // attempt sees. On success the method returns before any further setEnd.
            na1.setEnd(exp);
        }
        // At nil this call always gives the empty stream, since ExpandLastForm rejects nil.
        return this.ExpandLastForm(exp, cframe, env, globals);
    }
    public Flowable ExpandLastForm(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return this.ExpandLastFunctor(exp.car, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable ExpandLastFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // The final form must be a m207976 form; its arguments go to ExpandBindingPair.
        if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207976)) != null))
        {
            return this.ExpandBindingPair(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Binds the first argument of the m207976 form to z1207977 and requires exactly one more,
    /// which must be a m207978 form. (m207976) with no arguments fails before any binding is made.
    /// </summary>
    public Flowable ExpandBindingPair(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        Boolean ret2 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        if (!(ret2))
        {
            cframe = cframe.addBinding(new Binding(QuerySymbols.z1207977, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        ret2 = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
        if (!(ret2))
        {
            return this.ExpandTrailingFunctor(exp.car, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable ExpandTrailingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // The argument after z1207977 must be a m207978 form; its arguments go to
        // ExpandTrailingForms.
        if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207978)) != null))
        {
            return this.ExpandTrailingForms(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Needs at least one argument. The first must match as a z1207979 form and, through label 13,
    /// exactly one argument must follow it; each frame from the first step continues separately.
    /// </summary>
    public Flowable ExpandTrailingForms(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return this.ExpandOptionalFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 13, new object[] {exp.cdr, env, globals})); ;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Reached through label 13: the argument after the z1207979 form must be the last one.
    /// </summary>
    public Flowable ExpandPairedForm(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return this.ExpandPairedElement(exp.car, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Binds the whole element to z1207983 before destructuring it, so the envelope can put it back
    /// unchanged. A Frame serves as a one-result stream here, so flatmap with label 12 runs
    /// ExpandElementEntry once on this frame.
    /// </summary>
    public Flowable ExpandPairedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable ret2 = null;
        cframe = cframe.addBinding(new Binding(QuerySymbols.z1207983, exp));
        ret2 = cframe;
        return ret2.flatmap((InternalFunction) new GenericInternalFunction(this, 12, new object[] {exp, env, globals})); 
    }
    public Flowable ExpandElementEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        return this.ExpandElementFunctor(exp, cframe, env, globals);
    }
    public Flowable ExpandElementFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Required element shape: a m208012 form with one argument, which is itself a z1207819
        // form whose arguments are scanned below.
        if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m208012)) != null))
        {
            return this.ExpandElementList(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable ExpandElementList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return this.ExpandElementItem(exp.car, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable ExpandElementItem(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207819)) != null))
        {
            return this.ExpandSegmentEntry(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable ExpandSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // The scan starts with an empty m207806 segment.
        return this.ExpandSegmentLoop(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Same scan as ExpandSegmentForms, with m207806 as the prefix, ExpandTailForms as the test for
    /// the rest, and label 11 for the promise. Each position holding a (z1207771 x) form, with x
    /// equal to the z1207791 value, yields a separate result.
    /// </summary>
    public Flowable ExpandSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame acs = cframe;
        Flowable ret = null;
        SegmentAtom na1 = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(QuerySymbols.m207806, na1));
        while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            if ((ret = this.ExpandTailForms(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return ret.interleave(new GenericPromise(this, 11, new object[] {exp, iseg, acs, env, globals}));
            }
            exp = exp.cdr;
            na1.setEnd(exp);
        }
        // At nil ExpandTailForms returns the empty stream, so this final try always fails.
        return this.ExpandTailForms(exp, cframe, env, globals);
    }
    public Flowable ExpandTailForms(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            // The form at exp is checked first; then, for each resulting frame, the forms after it
            // go to label 10.
            return this.ExpandRestFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals})); ;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable ExpandRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.ExpandRestSegmentLoop(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds every remaining element to m207796 as a SegmentAtom ending at nil. An empty remainder
    /// gives an empty segment, not a failure.
    /// </summary>
    public Flowable ExpandRestSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(QuerySymbols.m207796, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    public Flowable ExpandRestFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207771)) != null))
        {
            return this.ExpandRestFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable ExpandRestFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Accepts one argument only if it is equalp to the first value bound to z1207791. In this
        // chain, the SingletonMatcher step of ExpandOptionalArgs binds that value earlier, and
        // that order is why the binding can be read here. For example, with z1207791 bound to v,
        // (z1207771 v) passes and (z1207771 w) fails.
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !cframe.getBinding(QuerySymbols.z1207791).firstValue().equalp(exp.car))))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable ExpandOptionalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // The z1207979 form needs a first argument, which is bound to m207980, and exactly one
        // more after it.
        if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207979)) != null))
        {
            return this.ExpandOptionalArgs(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable ExpandOptionalArgs(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        Boolean ret2 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        if (!(ret2))
        {
            cframe = cframe.addBinding(new Binding(QuerySymbols.m207980, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        ret2 = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
        if (!(ret2))
        {
            // The last argument is matched with MatchSchArgs and a SingletonMatcher, so it must be
            // a one-argument z1207759 form whose argument lands in z1207791. The results are then
            // flatmapped through a SchMatcherInternalFunction given m207870, a symbol
            // BuildExpansionEnvelope later looks up.
            return new MatchSchArgs().apply(new SchMatcherFuncList(new SingletonMatcher(env), null), exp.car, cframe, env, globals).flatmap((InternalFunction) new SchMatcherInternalFunction(QuerySymbols.m207870, new SchMatcherFuncList(new SingletonMatcher(env), null), exp.car, env));;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Builds the rule 3 output (z1207967 (z1207819 z1207975... (m207976 z1207977 (m207978
    /// (z1207979 m207980 (z1207981 m207870 (m207982))) z1207983)))), where z1207975... is spliced
    /// in. Each functor symbol is looked up in env and applied to its argument list; crossCons puts
    /// one value in front and crossAppend splices a segment in front. Compared with the input, the
    /// last argument of the z1207979 form is replaced and the whole result is wrapped in z1207967.
    /// </summary>
    public Flowable BuildExpansionEnvelope(Environment env, Globals globals)
    {
        return env.lookupVariable(QuerySymbols.z1207967).apply(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.z1207975).crossAppend(env.lookupVariable(QuerySymbols.m207976).apply(env.lookupVariable(QuerySymbols.z1207977).crossCons(env.lookupVariable(QuerySymbols.m207978).apply(env.lookupVariable(QuerySymbols.z1207979).apply(env.lookupVariable(QuerySymbols.m207980).crossCons(env.lookupVariable(QuerySymbols.z1207981).apply(env.lookupVariable(QuerySymbols.m207870).crossCons(env.lookupVariable(QuerySymbols.m207982).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Flowable) null), globals).crossCons(((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Flowable) null), globals).crossCons(((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Flowable) null), globals).crossCons(env.lookupVariable(QuerySymbols.z1207983).crossCons(((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Flowable) null), globals).crossCons(((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Flowable) null), globals).crossCons(((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Flowable) null), globals).crossCons(((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Flowable) null), globals);
    }
    /// <summary>
    /// Binding step of rule 2: exactly one argument, bound to z1207969 in a fresh frame.
    /// </summary>
    public Flowable BindHeadPattern(Compound exp, Environment env, Globals globals)
    {
        Frame ret2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            ret2 = ret2.addBinding(new Binding(QuerySymbols.z1207969, exp.car));
            return ret2;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Returns the value bound to z1207969 in the adjoined environment, which is the sole argument
    /// of rule 2.
    /// </summary>
    public Flowable LookupHeadValue(Environment env, Globals globals)
    {
        return env.lookupVariable(QuerySymbols.z1207969);
    }
    /// <summary>
    /// Binding step of rule 1: exactly one argument, bound to m207784 in a fresh frame.
    /// </summary>
    public Flowable MatchHeadPattern(Compound exp, Environment env, Globals globals)
    {
        Frame ret2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            ret2 = ret2.addBinding(new Binding(QuerySymbols.m207784, exp.car));
            return ret2;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Builds (z1207785 x (m207812)), where x is the value of m207784 and m207812 is applied to no
    /// arguments. For the argument 5, the output is (z1207785 5 (m207812)).
    /// </summary>
    public Flowable BuildHeadPattern(Environment env, Globals globals)
    {
        return env.lookupVariable(QuerySymbols.z1207785).apply(env.lookupVariable(QuerySymbols.m207784).crossCons(env.lookupVariable(QuerySymbols.m207812).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Flowable) null), globals).crossCons(((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Flowable) null), globals);;
    }
    /// <summary>
    /// Rule 0 needs at least one argument. The first goes through MatchPatternArgs from an empty
    /// frame, and label 8 then requires exactly one more.
    /// </summary>
    public Flowable MatchAllPatterns(Compound exp, Environment env, Globals globals)
    {
        Frame ret2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return this.MatchPatternArgs(exp.car, ret2, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals})); ;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Reached through label 8: the remaining list must be exactly one element, which becomes
        // m207818.
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            cframe = cframe.addBinding(new Binding(QuerySymbols.m207818, exp.car));
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable MatchPatternArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable ret1 = null;
        // Matches the first argument with a BindingMatcher through MatchSchArgs, then flatmaps
        // through a SchMatcherInternalFunction given m207870. z1207791 is bound here and compared
        // later by MatchLiteralRest.
        ret1 = new MatchSchArgs().apply(new SchMatcherFuncList(new BindingMatcher(env), null), exp, cframe, env, globals).flatmap((InternalFunction) new SchMatcherInternalFunction(QuerySymbols.m207870, new SchMatcherFuncList(new BindingMatcher(env), null), exp, env));;
        // In each frame, label 7 checks the same argument again as a SegmentAtom and scans its
        // list.
        return ret1.flatmap((InternalFunction) new GenericInternalFunction(this, 7, new object[] {exp, env, globals})); 
    }
    public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        return this.MatchSegmentValue(exp, cframe, env, globals);
    }
    public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Only SegmentAtom values go on; other values fail. The segmentValue list must fit the
        // seven-part pattern m207806..., (z1207759 n), m207796..., (z1207771 v), z1207821...,
        // (z1207771 n), m207862..., which the following methods match in order.
        if ((exp is SegmentAtom))
        {
            return this.MatchSegmentFrom(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable MatchSegmentFrom(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Scans for the first part: m207806 is the prefix before a (z1207759 n) form, and each
    /// position where such a form stands gives a result, the later ones through the label 6
    /// promise. For (p (z1207759 n) q), the empty prefix fails at p, then the prefix p succeeds at
    /// the form.
    /// </summary>
    public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame acs = cframe;
        Flowable ret = null;
        SegmentAtom na1 = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(QuerySymbols.m207806, na1));
        while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            if ((ret = this.MatchTailSegments(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return ret.interleave(new GenericPromise(this, 6, new object[] {exp, iseg, acs, env, globals}));
            }
            exp = exp.cdr;
            na1.setEnd(exp);
        }
        // At nil MatchTailSegments returns the empty stream, so this final try always fails.
        return this.MatchTailSegments(exp, cframe, env, globals);
    }
    public Flowable MatchTailSegments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            // The form at exp must bind its argument through MatchNamedHead; for each resulting
            // frame, the elements after it go to label 5.
            return this.MatchNamedHead(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 5, new object[] {exp.cdr, env, globals})); ;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // The run starts empty at the first element after the (z1207759 n) form.
        return this.MatchSegmentSequence(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Greedy run: m207796 takes elements while each one passes the m207832 type test. The first
    /// failing element must start the rest, matched by MatchTailPatterns with no backtracking. For
    /// (p q r ...) where p and q pass and r fails, the run is p q and r is tested as a (z1207771 v)
    /// form; a list whose elements all pass reaches nil and fails.
    /// </summary>
    public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Flowable ret = null;
        // cframe2 feeds the type tests, while the rest is matched against cframe, which holds the
        // segment binding.
        Frame cframe2 = cframe;
        SegmentAtom na1 = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(QuerySymbols.m207796, na1));
        while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            if ((ret = this.RequireType(exp.car, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                exp = exp.cdr;
                // A single frame keeps the scan inside this loop, with cframe2 advanced to that
                // frame.
                if (ret.isSingletonStream())
                {
                    cframe2 = ((Frame) ret.getHead());
                }
                else
                {
                    // Several frames from a type test: the scan forks through label 4, with one
                    // continuation per frame.
                    return ret.flatmap((InternalFunction) new GenericInternalFunction(this, 4, new object[] {exp, iseg, env, globals})); ;
                }
            }
            else
            {
                // The element that failed the test is left for the rest; the segment ends just
                // before it.
                return this.MatchTailPatterns(exp, cframe, env, globals);
            }
            na1.setEnd(exp);
        }
        return this.MatchTailPatterns(exp, cframe, env, globals);
    }
    /// <summary>
    /// Returns the frame unchanged when AMHelper.isType accepts exp for m207832, and the empty
    /// stream otherwise.
    /// </summary>
    public Flowable RequireType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(QuerySymbols.m207832, exp, env, globals)))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            return cframe;;
        }
    }
    public Flowable MatchTailPatterns(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // The first remaining element must be (z1207771 v), with v equalp to the z1207791 value;
        // the elements after it go to label 3.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return this.MatchLiteralHead(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals})); ;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable MatchSegmentOrigin(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.MatchSequenceLoop(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Same greedy run as MatchSegmentSequence, bound to z1207821, with RequireNonEmpty as the
    /// element test and MatchRemainingForms for the rest. Label 2 forks when a test gives several
    /// frames.
    /// </summary>
    public Flowable MatchSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Flowable ret = null;
        Frame cframe2 = cframe;
        SegmentAtom na1 = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(QuerySymbols.z1207821, na1));
        while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            if ((ret = this.RequireNonEmpty(exp.car, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                exp = exp.cdr;
                if (ret.isSingletonStream())
                {
                    cframe2 = ((Frame) ret.getHead());
                }
                else
                {
                    return ret.flatmap((InternalFunction) new GenericInternalFunction(this, 2, new object[] {exp, iseg, env, globals})); ;
                }
            }
            else
            {
                return this.MatchRemainingForms(exp, cframe, env, globals);
            }
            na1.setEnd(exp);
        }
        return this.MatchRemainingForms(exp, cframe, env, globals);
    }
    /// <summary>
    /// Inverts MatchAndInterleave: the frame is returned only when that call gives back
    /// theEmptyStream, and any other result makes the element fail. The z1207821 run therefore
    /// takes the elements that MatchAndInterleave does not accept.
    /// </summary>
    public Flowable RequireNonEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((this.MatchAndInterleave(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            return cframe;;
        }
    }
    public Flowable MatchRemainingForms(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // The next element must be (z1207771 n), with n equalp to the z1207861 value from
        // MatchNamedHead; the elements after it go to label 1.
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            return this.MatchFunctorArgs(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals})); ;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable MatchPatternStart(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.MatchPatternLoop(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds the rest of the list, which may be empty, to m207862; this step cannot fail.
    /// </summary>
    public Flowable MatchPatternLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(QuerySymbols.m207862, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207771)) != null))
        {
            return this.MatchFunctorRest(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable MatchFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !cframe.getBinding(QuerySymbols.z1207861).firstValue().equalp(exp.car))))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Joins the m207828 type test on exp with the label 0 promise. That promise tests the same exp
    /// as a one-argument z1207771 form, starting from the saved frame acs.
    /// </summary>
    public Flowable MatchAndInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Frame acs = cframe;
        Flowable ret = null;
        ret = this.RequireMatchType(exp, cframe, env, globals);
        return ret.interleave(new GenericPromise(this, 0, new object[] {exp, acs, env, globals})); 
    }
    public Flowable MatchEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        return this.MatchWrappedExp(exp, cframe, env, globals);
    }
    /// <summary>
    /// Returns the frame when AMHelper.isType accepts exp for m207828, and the empty stream
    /// otherwise.
    /// </summary>
    public Flowable RequireMatchType(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(QuerySymbols.m207828, exp, env, globals)))
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            return cframe;;
        }
    }
    public Flowable MatchWrappedExp(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Accepts a z1207771 form with exactly one argument and returns the frame without binding
        // anything.
        if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207771)) != null))
        {
            return this.ReturnFrameIfSingle(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable ReturnFrameIfSingle(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable MatchLiteralHead(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Literal check: (z1207771 v) passes only when v is equalp to the first value of z1207791,
        // which the BindingMatcher step bound.
        if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207771)) != null))
        {
            return this.MatchLiteralRest(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable MatchLiteralRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !cframe.getBinding(QuerySymbols.z1207791).firstValue().equalp(exp.car))))
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable MatchNamedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Accepts (z1207759 n) with one argument. n is bound to z1207861, the name that
        // MatchFunctorRest later requires and that BuildMainPattern uses twice.
        if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207759)) != null))
        {
            return this.BindNamedArg(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable BindNamedArg(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            cframe = cframe.addBinding(new Binding(QuerySymbols.z1207861, exp.car));
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Builds the rule 0 output (z1207785 (m207812 m207806... m207796... (z1207771 z1207861)
    /// m207862... (m207750) m207796... (z1207771 z1207791) z1207821... (z1207759 z1207861))
    /// m207818), splicing segments with crossAppend, and m207796 is spliced twice. Compared with
    /// the matched list, the (z1207759 n) and (z1207771 n) forms trade places, so the z1207759 form
    /// moves to the end.
    /// </summary>
    public Flowable BuildMainPattern(Environment env, Globals globals)
    {
        return env.lookupVariable(QuerySymbols.z1207785).apply(env.lookupVariable(QuerySymbols.m207812).apply(env.lookupVariable(QuerySymbols.m207806).crossAppend(env.lookupVariable(QuerySymbols.m207796).crossAppend(env.lookupVariable(QuerySymbols.z1207771).apply(env.lookupVariable(QuerySymbols.z1207861).crossCons(((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Flowable) null), globals).crossCons(env.lookupVariable(QuerySymbols.m207862).crossAppend(env.lookupVariable(QuerySymbols.m207750).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Flowable) null), globals).crossCons(env.lookupVariable(QuerySymbols.m207796).crossAppend(env.lookupVariable(QuerySymbols.z1207771).apply(env.lookupVariable(QuerySymbols.z1207791).crossCons(((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Flowable) null), globals).crossCons(env.lookupVariable(QuerySymbols.z1207821).crossAppend(env.lookupVariable(QuerySymbols.z1207759).apply(env.lookupVariable(QuerySymbols.z1207861).crossCons(((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Flowable) null), globals).crossCons(((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))), ((Flowable) null), globals).crossCons(env.lookupVariable(QuerySymbols.m207818).crossCons(((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Flowable) null), globals);
    }
}

}
