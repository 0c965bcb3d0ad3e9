/*
 * Installs a type constructor whose match method checks a two-element argument list against a
 * structured body and yields a lazy stream of binding frames, which is empty on failure. match
 * binds the first argument under m148044. MatchBody and MatchRest then require the body's functor
 * and a second element equal to that binding. The next element goes through the MatchAlternative
 * type chain, and every frame it yields continues into MatchSegment for all remaining elements.
 * Type chains and segment continuations are deferred through GenericPromise and
 * GenericInternalFunction objects carrying integer labels, which call dispatches back to
 * ContinueTypeTests or MatchSegment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
{
    [System.Serializable]
    public class PatternForm : TypeConstructor
    {
        public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
        {
            // Passes env to the constructor, which also registers the new instance under z1148689,
            // so after this call the same instance is defined under both that symbol and functor.
            return env.defineVariable(functor, new PatternForm(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // The two rule methods are defined only while env reports it is not yet initialized;
            // the two variables below are redefined on every call.
            if (!env.IsInitialized())
            {
                env.defineMethod(Keywords.z1148045, new RuleClosure(0, env, globals));
                env.defineMethod(Keywords.m148120, new RuleClosure(1, env, globals));
            }
            env.defineVariable(Keywords.z1148761, (Flowable)CachedAtoms.VbExtension);
            // Looks up the function under m148764 and applies it to the value of m148044
            // crossCons'd onto nil, with a null second argument; the result is stored as z1148763.
            env.defineVariable(Keywords.z1148763, env.lookupVariable(Keywords.m148764).apply(env.lookupVariable(Keywords.m148044).crossCons((Flowable)Compound.nil), (Flowable)null, globals));
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // The argument list needs exactly two elements. For (a b) the frame gets m148044 bound
            // to a and MatchBody receives b; () fails at the next check, while (a) or (a b c) fail
            // at the check after the binding.
            Frame cframe = PairFrame.nil;
            if ((object)exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Keywords.m148044, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == Compound.nil || (object)exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return MatchBody(exp.car, cframe, env, globals);
        }

        public Flowable MatchBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression against z1148757 returns null when exp fails that functor
            // check; otherwise the result is cast to Compound and the functor is dropped by taking
            // cdr.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Keywords.z1148757);
            if ((object)exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchRest(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first element after the functor must be equalp to the value match bound under
            // m148044, and at least one more element must follow it, otherwise the match yields
            // nothing.
            if ((object)exp == Compound.nil || !cframe.getBinding(Keywords.m148044).firstValue().equalp(exp.car))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if ((object)exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable items = MatchItem(exp.car, cframe, env, globals);
            // Label 11 sends each frame from MatchItem to MatchSegment. The elements after the
            // item become the list to scan, and the list starting at the item becomes iseg, in the
            // state order call reads.
            return items.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, exp, env, globals }));
        }

        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matched = null;
            // elementFrame is the frame each element is tested against, while cframe becomes the
            // result frame carrying the segment binding; a fully scanned list returns cframe, not
            // elementFrame.
            Frame elementFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Keywords.m148754, (Flowable)segment));
            while ((object)exp != Compound.nil)
            {
                matched = MatchElement(exp.car, elementFrame, env, globals);
                // One element yielding no frame ends the whole scan, because MatchEnd on a non-nil
                // list returns the empty stream.
                if ((object)matched == KStream.theEmptyStream)
                {
                    return MatchEnd(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                // When an element yields several frames, the rest of the list goes to label 10.
                // That restarts MatchSegment once per frame with a new segment built from iseg and
                // the remaining list; the cframe built in this call is not used on that path.
                if (!matched.isSingletonStream())
                {
                    return matched.flatmap(new GenericInternalFunction(this, 10, new object[] { exp, iseg, env, globals }));
                }
                // With exactly one frame the loop continues in place, testing the next element
                // against that frame and calling setEnd on the same segment with the remaining
                // list.
                elementFrame = (Frame)(object)matched.getHead();
                segment.setEnd(exp);
            }
            return MatchEnd(exp, cframe, env, globals);
        }

        public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchChoice(exp, cframe, env, globals);
        }

        public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAlternative(exp, cframe, env, globals);
        }

        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the whole list has been consumed, returning the frame itself as a
            // one-frame stream.
            if ((object)exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchChoice(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Builds the Accept chain: the pair test first, then lazily number, symbol, string,
            // list and atom through labels 9 down to 5. Each passing test adds one copy of cframe,
            // so a value that isType accepts under two names yields two frames.
            Flowable first = AcceptPairType(exp, cframe, env, globals);
            return first.interleave(Promise(9, exp, cframe, env, globals));
        }

        public Flowable AcceptAtomType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckType(Keywords.m148036, exp, cframe, env, globals);
        }

        public Flowable AcceptListType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckType(Keywords.z1148731, exp, cframe, env, globals);
        }

        public Flowable AcceptStringType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckType(Keywords.m148730, exp, cframe, env, globals);
        }

        public Flowable AcceptSymbolType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckType(Keywords.z1148729, exp, cframe, env, globals);
        }

        public Flowable AcceptNumberType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckType(Keywords.m148728, exp, cframe, env, globals);
        }

        public Flowable AcceptPairType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckType(Keywords.z1148035, exp, cframe, env, globals);
        }

        public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same order of type tests as MatchChoice, but through labels 4 down to 0 and the Test
            // methods. MatchItem uses this chain for the first body element after the bound value;
            // MatchElement uses the Accept chain for later ones.
            Flowable first = TestPairType(exp, cframe, env, globals);
            return first.interleave(Promise(4, exp, cframe, env, globals));
        }

        public Flowable TestAtomType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckType(Keywords.m148036, exp, cframe, env, globals);
        }

        public Flowable TestListType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckType(Keywords.z1148731, exp, cframe, env, globals);
        }

        public Flowable TestStringType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckType(Keywords.m148730, exp, cframe, env, globals);
        }

        public Flowable TestSymbolType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckType(Keywords.z1148729, exp, cframe, env, globals);
        }

        public Flowable TestNumberType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckType(Keywords.m148728, exp, cframe, env, globals);
        }

        public Flowable TestPairType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckType(Keywords.z1148035, exp, cframe, env, globals);
        }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // Labels 10 and 11 expect state {list, iseg, env, globals} with the frame arriving as
            // arg. Labels 0 to 9 expect {exp, frame, env, globals} as built by Promise and ignore
            // arg. Any other label returns null.
            switch (label)
            {
                case 11:
                case 10:
                    return MatchSegment((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                case 9:
                case 8:
                case 7:
                case 6:
                case 5:
                case 4:
                case 3:
                case 2:
                case 1:
                case 0:
                    return ContinueTypeTests(label, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                default:
                    return null;
            }
        }

        private Flowable ContinueTypeTests(int label, Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Each label runs one type test and interleaves it with a promise for the next lower
            // label; labels 5 and 0 end their chains without a further promise.
            switch (label)
            {
                case 9:
                    return AcceptNumberType(exp, cframe, env, globals).interleave(Promise(8, exp, cframe, env, globals));
                case 8:
                    return AcceptSymbolType(exp, cframe, env, globals).interleave(Promise(7, exp, cframe, env, globals));
                case 7:
                    return AcceptStringType(exp, cframe, env, globals).interleave(Promise(6, exp, cframe, env, globals));
                case 6:
                    return AcceptListType(exp, cframe, env, globals).interleave(Promise(5, exp, cframe, env, globals));
                case 5:
                    return AcceptAtomType(exp, cframe, env, globals);
                case 4:
                    return TestNumberType(exp, cframe, env, globals).interleave(Promise(3, exp, cframe, env, globals));
                case 3:
                    return TestSymbolType(exp, cframe, env, globals).interleave(Promise(2, exp, cframe, env, globals));
                case 2:
                    return TestStringType(exp, cframe, env, globals).interleave(Promise(1, exp, cframe, env, globals));
                case 1:
                    return TestListType(exp, cframe, env, globals).interleave(Promise(0, exp, cframe, env, globals));
                case 0:
                    return TestAtomType(exp, cframe, env, globals);
                default:
                    return null;
            }
        }

        private GenericPromise Promise(int label, Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The state array order here must match what call unpacks for labels 0 to 9.
            return new GenericPromise(this, label, new object[] { exp, cframe, env, globals });
        }

        private static Flowable CheckType(SymbolAtom typeName, Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A type test either passes the incoming frame through unchanged or yields nothing; it
            // never adds bindings.
            if (!AMHelper.isType(typeName, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public PatternForm(Environment e, Globals g)
            : base(Keywords.z1148809)
        {
            // The base receives z1148809 while type is set to z1148689, and the instance defines
            // itself in e under that same z1148689 symbol.
            env = e;
            globals = g;
            type = Keywords.z1148689;
            e.defineVariable(Keywords.z1148689, this);
        }
    }
}
