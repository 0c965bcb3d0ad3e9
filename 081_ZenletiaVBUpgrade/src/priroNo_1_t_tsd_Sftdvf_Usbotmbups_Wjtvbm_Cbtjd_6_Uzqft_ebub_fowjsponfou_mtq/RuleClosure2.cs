/*
 * Implements a closure whose apply runs one of five rule bodies, chosen by the integer closureid
 * it was built with. Each body first matches the argument list against a fixed shape. On success
 * it builds a Frame of bindings, adjoins that frame to the captured environment, and then looks up
 * functions and values by keyword and applies them. The matching helpers return either a frame or
 * KStream.theEmptyStream, and apply uses that sentinel to choose among returning the empty stream,
 * returning a symbol unchanged, or throwing OutOfTheLanguageException. Body 3 builds a new id-4
 * closure over its own extended environment, so body 4 can read the bindings body 3 made.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
{
    /// <summary>
    /// An instance holds only closureid plus the base-class environment, which is why getcopy can
    /// rebuild an equivalent closure for another environment from the id alone.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure2 : ClosureAtom
    {
        /// <summary>
        /// Picks the rule body inside apply; only ids 0 through 4 have a case.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only env goes to the base class, which is why
        /// getcopy can pass null here.
        /// </summary>
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// args are the call arguments that each case matches. exp is read in only two places:
        /// after a failed match, and in case 0, where it decides whether the first frame or every
        /// frame is used.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpflowable = null;
            // Every case follows the same order. It matches args into a frame, does nothing more
            // if it got the empty-stream sentinel, and otherwise adjoins the frame's head onto
            // this.env and runs the body in that extended environment.
            switch (this.closureid)
            {
                case 4:
                    tmpflowable = BindSingleArg(args, this.env, globals);
                    if (tmpflowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ret = ContinueWithFrame(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpflowable.getHead()), globals);
                    break;
                // Body 3 does not compute a result directly; ExecuteJoin hands a fresh id-4
                // closure to other functions, and that closure runs body 4 later when it is
                // applied.
                case 3:
                    tmpflowable = BuildTripleFrame(args, this.env, globals);
                    if (tmpflowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ret = ExecuteJoin(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpflowable.getHead()), globals);
                    break;
                // Body 2 and body 1 both bind m148826 from the first argument, but body 2 accepts
                // exactly one argument while body 1 needs exactly two.
                case 2:
                    tmpflowable = BindFirstArg(args, this.env, globals);
                    if (tmpflowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ret = ForceSolutions(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpflowable.getHead()), globals);
                    break;
                case 1:
                    tmpflowable = BindPairArgs(args, this.env, globals);
                    if (tmpflowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ret = BuildPairResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpflowable.getHead()), globals);
                    break;
                case 0:
                    tmpflowable = MatchStringHead(args, this.env, globals);
                    if (tmpflowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // When exp is z1148023, flatmap sends each frame in tmpflowable to call
                        // with label 0, which adjoins that frame and runs ReturnAppendedSegment.
                        // Otherwise only the head frame is used, directly.
                        if (exp != Keywords.z1148023)
                            ret = ReturnAppendedSegment(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpflowable.getHead()), globals);
                        else
                            ret = tmpflowable.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                    }
                    break;
            }
            // This check runs after the switch, so a failed match in any case lands here with ret
            // still null. If exp is z1148023 the result is the empty stream. A SymbolAtom exp is
            // returned unchanged, and any other exp raises OutOfTheLanguageException carrying exp.
            if (tmpflowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == Keywords.z1148023)
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    ret = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return ret;
        }
        /// <summary>
        /// Keeps the rule id but captures the given environment; globals is passed as null because
        /// the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure2(this.closureid, env, null);
        }
        /// <summary>
        /// Accepts only exactly three arguments and binds them in order to z1148043, z1148847 and
        /// m148848. Any other length returns the sentinel. Example: args (a b c) bind z1148043=a,
        /// z1148847=b and m148848=c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTripleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                ret = ret.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148043, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                ret = ret.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148847, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                ret = ret.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148848, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return ret;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds a new id-4 closure over env, which already holds the three bindings from
        /// BuildTripleFrame. It applies m148006 to the list (closure, value of z1148043), then
        /// applies m148800 to a one-element list holding that result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Keywords.m148800).apply(env.lookupVariable(Keywords.m148006).apply(new RuleClosure2(4, env, globals).crossCons(env.lookupVariable(Keywords.z1148043).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Succeeds only for a one-element list, meaning non-nil with a nil cdr, and binds that
        /// element to z1148001. Zero arguments, or two or more, return the sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                ret = ret.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148001, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return ret;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body 4 adds nothing beyond delegating to EvaluateRule with the environment that already
        /// holds z1148001.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateRule(env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the value bound to z1148001 is inspected, so any later elements of
            // that value are ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Keywords.z1148001).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpflowable = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // cframe starts empty. MatchFunctor either extends it with a z1148239 binding or
            // returns the sentinel, and that choice selects between the two branches below.
            if ((tmpflowable = MatchFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpflowable.getHead());
                // z1148255 is applied to the spliced segment z1148239, and m148024 wraps that
                // result. z1148683 is applied to z1148847, which comes from body 3's frame. Then
                // m148846 gets the four-element list (nil, m148024 result, z1148683 result,
                // m148848), and its result is spliced as m148094's arguments.
                return env.lookupVariable(Keywords.m148094).apply(env.lookupVariable(Keywords.m148846).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(Keywords.m148024).apply(env.lookupVariable(Keywords.z1148255).apply(env.lookupVariable(Keywords.z1148239).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Keywords.z1148683).apply(env.lookupVariable(Keywords.z1148847).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Keywords.m148848).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else
            {
                // On a failed functor match an empty frame is still adjoined, keeping the
                // environment shape uniform, and m148024 is called with no arguments.
                tmpflowable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmpflowable.getHead());
                return env.lookupVariable(Keywords.m148024).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null result from the functor check is treated as a Compound. Its cdr, the part
            // after the head, becomes the segment; a null result means no match.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148255)) != null)
                return MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MakeSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// This cannot fail. It binds z1148239 to a SegmentAtom over the whole remaining list. For
        /// example, an expression whose cdr is (x y) binds z1148239 to the segment (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148239, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Same one-argument shape test as BindSingleArg, but the single argument is bound to
        /// m148826 instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                ret = ret.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148826, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return ret;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Order matters here. z1147999 is defined from z1148833 applied to (m148826, z1148827),
        /// and every solution of it is forced before the test below reads it. z1148827 is not bound
        /// by this frame, so it resolves from the captured environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Keywords.z1147999, env.lookupVariable(Keywords.z1148833).apply(env.lookupVariable(Keywords.m148826).crossCons(env.lookupVariable(Keywords.z1148827).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // If m148834 applied to z1147999 yields Globals.FALSE at its head, the forced value
            // z1147999 is returned. Otherwise the original argument m148826 is returned.
            return env.lookupVariable(Keywords.m148834).apply(env.lookupVariable(Keywords.z1147999).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Keywords.z1147999) : env.lookupVariable(Keywords.m148826);
        }
        /// <summary>
        /// Accepts only exactly two arguments and binds them to m148826 and m148828. For example,
        /// (p q) gives m148826=p and m148828=q, while one or three arguments return the sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                ret = ret.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148826, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                ret = ret.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148828, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return ret;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Calls z1148825 with three arguments in the order m148826, z1148827, m148828. The middle
        /// one is not bound by BindPairArgs and comes from the captured environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Keywords.z1148825).apply(env.lookupVariable(Keywords.m148826).crossCons(env.lookupVariable(Keywords.z1148827).crossCons(env.lookupVariable(Keywords.m148828).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Requires exactly one argument, then defers to MatchStringAtom on it with an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchStringAtom(exp.car, ret, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Only a StringAtom can match. It is turned into a list of character atoms via toCharList,
        /// and any other kind of atom returns the sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
                return MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The first character must equal CachedAtoms.AtSignChar and is then dropped. An empty
            // character list, or one that starts with any other character, returns the sentinel.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(CachedAtoms.AtSignChar))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return MakeCharSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds m148010 to a SegmentAtom over the characters left after the leading one. For
        /// example, chars (AtSignChar a b) bind m148010 to the segment (a b), and a lone AtSignChar
        /// binds it to an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeCharSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148010, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The segment in m148010 is spliced by crossAppend into z1148817's argument list, so each
        /// remaining character becomes a separate argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnAppendedSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Keywords.z1148817).apply(env.lookupVariable(Keywords.m148010).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Callback target for the flatmap in case 0. state[0] carries the globals captured there,
        /// and any label other than 0 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            if (label == 0)
            {
                // The adjoined environment is stored in the static field
                // InternalFunction.addjoinresult before use, so it is shared state that is visible
                // outside this instance and overwritten on each call.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                ret = ReturnAppendedSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            }
            return ret;
        }
    }
}
