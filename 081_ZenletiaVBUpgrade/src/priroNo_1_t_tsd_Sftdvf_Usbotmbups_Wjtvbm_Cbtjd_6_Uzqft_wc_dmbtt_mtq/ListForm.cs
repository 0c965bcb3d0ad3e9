/*
 * Defines pattern-matching forms for the Kablok matcher: a list-shaped type constructor and three
 * property forms, each testing an expression against named types and yielding a stream of binding
 * frames that is empty on failure. The list form binds a compound's first element, then requires
 * every later element to pass the type test on the symbol ChoicePattern registers under, recording
 * that run in a segment atom bound in the frame. ChoicePattern and AlternativeForm try several
 * type tests in a fixed order, chaining later tests through promises whose integer labels their
 * overridden call methods map back to a matching step. Each constructor stores the environment and
 * globals and defines a variable in that environment naming the new instance.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using matcher = Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq
{
    /// <summary>
    /// A type constructor whose match accepts only compounds of at least two elements; its
    /// constructor also defines the instance under its own type symbol, besides the symbol given to
    /// the base.
    /// </summary>
    [Serializable]
    public class ListForm : atoms.TypeConstructor
    {
        /// <summary>
        /// Defines a new ListForm under functor and returns what defineVariable returns; the
        /// constructor has already added a second definition under the type symbol.
        /// </summary>
        public static streams.Flowable Install(atoms.SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new ListForm(env, globals));
        }
        /// <summary>
        /// The two method definitions are added only while the environment reports it is not
        /// initialized, but the attribute variable is set on every run.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                // The first argument is a closure label; 0 and 1 give the two method symbols
                // distinct closures over the same env and globals.
                env.defineMethod(SymbolTable2.z174985, new ProgramClosure(0, env, globals));
                env.defineMethod(SymbolTable2.z174991, new ProgramClosure(1, env, globals));
            }
            env.defineVariable(SymbolTable2.z174989, VbAttributeAtoms.ClsExtension);
        }
        public override streams.Flowable match(compounds.Compound exp, Environment env, Globals globals)
        {
            // Bindings start from the empty frame, and the first element is bound to m74984
            // without any type test.
            Frame initStatesCache = PairFrame.nil;

            bool conditionResult = (exp == compounds.Compound.nil);
            if (!conditionResult)
            {
                initStatesCache = initStatesCache.addBinding(new Binding(SymbolTable2.m74984, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
            // A one-element list fails here after its element is consumed, so (a) yields nothing
            // and (a b) is the shortest list that can match.
            conditionResult = (exp == compounds.Compound.nil);
            if (!conditionResult)
            {
                // The second element must pass the m74976 test; each frame it yields goes to label
                // 1 of call, which runs MatchSegment with exp.cdr as the remaining elements and
                // exp as the segment start. For (a b c): a is bound, b is tested here, then
                // MatchSegment gets rest (c) and segment start (b c).
                streams.Flowable fs = MatchFirst(exp.car, initStatesCache, env, globals);
                return fs.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, exp, env, globals }));
            }
            return streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Consumes the remaining elements one at a time while each passes the same type test,
        /// keeping a SegmentAtom bound to z174983 whose end moves past each consumed element; it
        /// succeeds only when the whole list is consumed.
        /// </summary>
        public streams.Flowable MatchSegment(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            streams.Flowable result = null;
            // temp is the frame passed to each element test, while cframe, which gains the segment
            // binding here, is the frame returned at the end; updates to temp are not copied into
            // cframe.
            Frame temp = cframe;
            // The segment starts at iseg, and its end marks the first unconsumed element; with
            // iseg (b c) and exp (c) it first covers just b.
            atoms.SegmentAtom intermediates = new atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolTable2.z174983, intermediates));

            while (exp != compounds.Compound.nil)
            {

                //if we found a term
                if ((result = MatchElement(exp.car, temp, env, globals)) != streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // One frame keeps the loop going in place; several frames branch, each
                    // restarting MatchSegment through label 0 from the next element, which builds
                    // a new SegmentAtom from iseg up to that element.
                    if (result.isSingletonStream())
                    {
                        temp = (Frame)result.getHead();
                    }
                    else
                    {
                        streams.Flowable str = result;
                        // computing the stream
                        return str.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // Reached when an element fails the test; exp is not nil inside the loop, so
                    // MatchEnd returns the empty stream and the whole match fails.
                    return MatchEnd(exp, cframe, env, globals);
                }
                // For segment start (b c), consuming c sets the end to nil, so the segment covers
                // b and c.
                intermediates.setEnd(exp);
            }
            // Every element was consumed, so MatchEnd returns cframe with its segment binding.
            return MatchEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds with cframe unchanged when exp has type m74976, the symbol ChoicePattern
        /// registers under; MatchFirst runs the same test.
        /// </summary>
        public streams.Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!matcher.AMHelper.isType(SymbolTable2.m74976, exp, env, globals)) return streams.KStream.theEmptyStream; else return cframe;
        }
        public streams.Flowable MatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!matcher.AMHelper.isType(SymbolTable2.m74976, exp, env, globals)) return streams.KStream.theEmptyStream; else return cframe;
        }
        /// <summary>
        /// Success only when no elements remain.
        /// </summary>
        public streams.Flowable MatchEnd(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Labels 1 (from match) and 0 (from branching in MatchSegment) both continue MatchSegment
        /// with arg as the frame; state holds remaining elements, segment start, env and globals in
        /// that order. Any other label yields null.
        /// </summary>
        public override streams.Flowable call(int label, object[] state, Sexp arg)
        {
            streams.Flowable result = null;
            switch (label)
            {
                case 1:
                    result = MatchSegment((compounds.Compound)state[0], (compounds.Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 0:
                    result = MatchSegment((compounds.Compound)state[0], (compounds.Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                default:
                    return null;
            }
            return result;
        }
        /// <summary>
        /// z175135 goes to the base constructor, while z175385 becomes the type and also a variable
        /// in e naming this instance.
        /// </summary>
        public ListForm(Environment e, Globals g)
            : base(SymbolTable2.z175135)
        {
            env = e;
            globals = g;
            type = SymbolTable2.z175385;
            e.defineVariable(SymbolTable2.z175385, this);
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq
{
    /// <summary>
    /// A property that matches exactly when exp has type z175359, yielding the empty frame and
    /// adding no bindings.
    /// </summary>
    [Serializable]
    public class NilForm : atoms.Property
    {
        /// <summary>
        /// Registers under z174757, which is also its type; ChoicePattern's head alternative tests
        /// for this symbol.
        /// </summary>
        public NilForm(Environment e, Globals g)
        {
            env = e;
            globals = g;
            type = SymbolTable2.z174757;

            env.defineVariable(SymbolTable2.z174757, this);
        }
        public override streams.Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            streams.Flowable result = null;
            Frame initialStatesCache = PairFrame.nil;

            if (!matcher.AMHelper.isType(SymbolTable2.z175359, exp, env, globals)) return streams.KStream.theEmptyStream;
            else
                result = initialStatesCache;


            return result;
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq
{
    /// <summary>
    /// A property with two alternatives, tested in order z174771 then z174753, each success
    /// contributing the unchanged starting frame.
    /// </summary>
    [Serializable]
    public class AlternativeForm : atoms.Property
    {

        /// <summary>
        /// The tail test runs now and is interleaved with the branch test, which is packed as a
        /// promise with label 0 and state exp, starting frame, env, globals.
        /// </summary>
        public streams.Flowable MatchEither(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame initState = cframe;
            streams.Flowable result = null;

            result = MatchTail(exp, cframe, env, globals);

            return result.interleave(new GenericPromise(this, 0, new object[] { exp, initState, env, globals }));
        }

        public streams.Flowable MatchBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!matcher.AMHelper.isType(SymbolTable2.z174753, exp, env, globals)) return streams.KStream.theEmptyStream; else return cframe;
        }
        public streams.Flowable MatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!matcher.AMHelper.isType(SymbolTable2.z174771, exp, env, globals)) return streams.KStream.theEmptyStream; else return cframe;
        }
        /// <summary>
        /// Label 0 is the only label this class creates; it reruns MatchBranch from the saved state
        /// and ignores arg.
        /// </summary>
        public override streams.Flowable call(int label, object[] state, Sexp arg)
        {
            streams.Flowable result = null;
            switch (label)
            {
                case 0:
                    result = MatchBranch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                default:
                    return null;
            }
            return result;
        }
        /// <summary>
        /// Registers under m74754, the symbol ChoicePattern's rest alternative tests for.
        /// </summary>
        public AlternativeForm(Environment e, Globals g)
        {
            env = e;
            globals = g;
            type = SymbolTable2.m74754;

            env.defineVariable(SymbolTable2.m74754, this);
        }
        /// <summary>
        /// Matching starts from the empty frame, so a success carries no bindings.
        /// </summary>
        public override streams.Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            streams.Flowable result = null;
            Frame initialStatesCache = PairFrame.nil;

            result = MatchEither(exp, initialStatesCache, env, globals);
            return result;
        }

    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq
{
    /// <summary>
    /// The property under m74976, the type ListForm requires of every element after the first; it
    /// accepts an expression satisfying any of seven types, tried in a fixed order.
    /// </summary>
    [Serializable]
    public class ChoicePattern : atoms.Property
    {

        /// <summary>
        /// The tail test on m74752 runs first; the other six follow through the promise with label
        /// 5.
        /// </summary>
        public streams.Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame initState = cframe;
            streams.Flowable result = null;

            result = MatchTailTerm(exp, cframe, env, globals);
            return result.interleave(new GenericPromise(this, 5, new object[] { exp, initState, env, globals }));
        }

        public streams.Flowable MatchNilTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!matcher.AMHelper.isType(SymbolTable2.m74758, exp, env, globals)) return streams.KStream.theEmptyStream; else return cframe;
        }
        public streams.Flowable MatchHeadTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!matcher.AMHelper.isType(SymbolTable2.z174757, exp, env, globals)) return streams.KStream.theEmptyStream; else return cframe;
        }
        public streams.Flowable MatchPairTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!matcher.AMHelper.isType(SymbolTable2.m74756, exp, env, globals)) return streams.KStream.theEmptyStream; else return cframe;
        }
        public streams.Flowable MatchListTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!matcher.AMHelper.isType(SymbolTable2.z174755, exp, env, globals)) return streams.KStream.theEmptyStream; else return cframe;
        }
        public streams.Flowable MatchRestTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!matcher.AMHelper.isType(SymbolTable2.m74754, exp, env, globals)) return streams.KStream.theEmptyStream; else return cframe;
        }
        public streams.Flowable MatchSegmentTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!matcher.AMHelper.isType(SymbolTable2.z174753, exp, env, globals)) return streams.KStream.theEmptyStream; else return cframe;
        }
        public streams.Flowable MatchTailTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!matcher.AMHelper.isType(SymbolTable2.m74752, exp, env, globals)) return streams.KStream.theEmptyStream; else return cframe;
        }
        /// <summary>
        /// Each label runs one test and interleaves it with a promise for the next lower label,
        /// giving the order segment z174753 (5), rest m74754 (4), list z174755 (3), pair m74756
        /// (2), head z174757 (1), nil m74758 (0); label 0 ends the chain. Every step reuses exp and
        /// the frame from state and ignores arg.
        /// </summary>
        public override streams.Flowable call(int label, object[] state, Sexp arg)
        {
            streams.Flowable result = null;
            switch (label)
            {
                case 5:
                    result = MatchSegmentTerm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 4, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 4:
                    result = MatchRestTerm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 3, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 3:
                    result = MatchListTerm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 2, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 2:
                    result = MatchPairTerm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 1, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 1:
                    result = MatchHeadTerm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 0:
                    result = MatchNilTerm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                default:
                    return null;
            }
            return result;
        }
        /// <summary>
        /// Sets the type and the environment variable to m74976, the symbol ListForm's element test
        /// checks.
        /// </summary>
        public ChoicePattern(Environment e, Globals g)
        {
            env = e;
            globals = g;
            type = SymbolTable2.m74976;

            env.defineVariable(SymbolTable2.m74976, this);
        }
        /// <summary>
        /// Starts from the empty frame, so every alternative that succeeds yields a frame without
        /// bindings.
        /// </summary>
        public override streams.Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            streams.Flowable result = null;
            Frame initialStatesCache = PairFrame.nil;

            result = MatchAlternatives(exp, initialStatesCache, env, globals);

            return result;
        }

    }
}
