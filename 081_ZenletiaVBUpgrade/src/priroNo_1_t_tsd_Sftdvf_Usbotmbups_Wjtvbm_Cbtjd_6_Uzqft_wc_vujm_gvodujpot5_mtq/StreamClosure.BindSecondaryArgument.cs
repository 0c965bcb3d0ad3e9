/*
 * Rewrites a Lisp-style expression by pattern matching over lazy streams, as part of the partial
 * StreamClosure class. The argument binders turn a one-element argument list into a frame, or into
 * the empty stream if the list has any other length. EvaluateIfEnabled runs two guards and then
 * hands off to DispatchExpression. DispatchExpression reads the expression bound to z149745 and
 * tries a fixed series of matchers. The first matcher that yields a non-empty stream has its head
 * frame adjoined to the environment, and the result is built by applying functions looked up in
 * that extended environment. Four single-item marker lists are built lazily and cached in static
 * Keywords fields that every caller shares.
 */
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    [System.Serializable]
    public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Binds z150953 to the sole element of a one-element argument list and returns that frame;
        /// any other shape yields the empty stream, which callers treat as "no match".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondaryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The condition is true only when exp is non-nil and its cdr is nil. For (a) the frame
            // binds a. For nil, and for (a b), the else branch returns theEmptyStream.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150953, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Ignores both arguments and returns Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlwaysFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Same shape test as BindSecondaryArgument, but it binds z149745. That is the variable
        /// EvaluateIfEnabled and DispatchExpression later read the expression from.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrimaryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z149745, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Works as a two-step guard. If the head of m50754's value is FALSE, m50582 is never
        /// applied and Globals.FALSE itself is the value tested. Otherwise m50582 is applied to a
        /// one-element list holding z149745's value. A tested value whose head is FALSE gives
        /// Compound.nil, and anything else goes on to DispatchExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIfEnabled(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (object)((object)env.lookupVariable(SymbolCatalog.m50754).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.m50582).apply(env.lookupVariable(SymbolCatalog.z149745).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : DispatchExpression(env, globals);
        }
        /// <summary>
        /// Tries the matchers in a fixed order and returns from the first case whose match stream
        /// is not theEmptyStream, so an earlier case shadows any later one that would also match.
        /// Every matcher starts from an empty frame.
        /// </summary>
        public Flowable DispatchExpression(Environment env, Globals globals) {
            Sexp expression = env.lookupVariable(SymbolCatalog.z149745).getHead();
            Frame emptyFrame = PairFrame.nil;

            // First case. The body is z150813 applied to the opening marker, and it is wrapped
            // between the block markers.
            Flowable match = EvaluateThenInterleave(expression, emptyFrame, env, globals);
            if ((object)match != (object)KStream.theEmptyStream) {
                // Only the head of the match stream is used; any later frames in it are ignored.
                // The adjoined environment supplies the pattern variables for every lookup in this
                // branch.
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable body = ApplyToSingle(env.lookupVariable(SymbolCatalog.z150813), OpeningMarker(env, globals), globals);
                return WrapWithBlockMarkers(env, body, globals);
            }

            // Second case. A header is built from kind, name and rest, then combined with a
            // block-wrapped body through the z149927 function held in outer.
            match = InterleaveWithPromiseB(expression, emptyFrame, env, globals);
            if ((object)match != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable outer = env.lookupVariable(SymbolCatalog.z149927);
                Flowable kind = ApplyToSingle(env.lookupVariable(SymbolCatalog.m49928), env.lookupVariable(SymbolCatalog.m49676), globals);
                Flowable name = ApplyToSingle(env.lookupVariable(SymbolCatalog.m49916), env.lookupVariable(SymbolCatalog.m50510), globals);
                Flowable joined = env.lookupVariable(SymbolCatalog.z149927).apply(kind.crossCons(name.crossCons(NilList)), (Flowable)null, globals);
                Flowable rest = ApplyToSingle(env.lookupVariable(SymbolCatalog.m49928), env.lookupVariable(SymbolCatalog.z150605), globals);
                // rest is joined with crossAppend while the other parts use crossCons, so rest is
                // appended onto the argument list rather than nested inside it as a single
                // element.
                Flowable header = env.lookupVariable(SymbolCatalog.z149943).apply(joined.crossCons(rest.crossAppend(NilList)), (Flowable)null, globals);
                Flowable body = ApplyToSingle(env.lookupVariable(SymbolCatalog.z150813), OpeningMarker(env, globals), globals);
                return outer.apply(header.crossCons(WrapWithBlockMarkers(env, body, globals).crossCons(NilList)), (Flowable)null, globals);
            }

            // Third case. This is a three-deep chain of single-argument applications over m50510's
            // value, followed by a header and the opening marker, all wrapped in block markers.
            match = ExpandCompoundFunctor(expression, emptyFrame, env, globals);
            if ((object)match != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable inner = ApplyToSingle(env.lookupVariable(SymbolCatalog.m49928), ApplyToSingle(env.lookupVariable(SymbolCatalog.m49790), ApplyToSingle(env.lookupVariable(SymbolCatalog.z149749), env.lookupVariable(SymbolCatalog.m50510), globals), globals), globals);
                Flowable rest = ApplyToSingle(env.lookupVariable(SymbolCatalog.m49928), env.lookupVariable(SymbolCatalog.z150605), globals);
                Flowable header = env.lookupVariable(SymbolCatalog.z149943).apply(inner.crossCons(rest.crossCons(NilList)), (Flowable)null, globals);
                Flowable body = env.lookupVariable(SymbolCatalog.z149927).apply(header.crossCons(OpeningMarker(env, globals).crossCons(NilList)), (Flowable)null, globals);
                return WrapWithBlockMarkers(env, body, globals);
            }

            // Fourth case. The name is typed through m49768 together with m49676's value, then
            // passed through m49928 and wrapped in the leading and trailing bound markers.
            match = z150917(expression, emptyFrame, env, globals);
            if ((object)match != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable name = ApplyToSingle(env.lookupVariable(SymbolCatalog.z149749), env.lookupVariable(SymbolCatalog.m50510), globals);
                Flowable typed = env.lookupVariable(SymbolCatalog.m49768).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(name.crossCons(NilList)), (Flowable)null, globals);
                Flowable subject = ApplyToSingle(env.lookupVariable(SymbolCatalog.m49928), typed, globals);
                return WrapWithBoundMarkers(env, subject, globals);
            }

            // Fifth case. It builds the same nested chain as the third case, but wraps it with
            // bound markers instead of block markers.
            match = MatchFunctorExpression(expression, emptyFrame, env, globals);
            if ((object)match != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable subject = ApplyToSingle(env.lookupVariable(SymbolCatalog.m49928), ApplyToSingle(env.lookupVariable(SymbolCatalog.m49790), ApplyToSingle(env.lookupVariable(SymbolCatalog.z149749), env.lookupVariable(SymbolCatalog.m50510), globals), globals), globals);
                return WrapWithBoundMarkers(env, subject, globals);
            }

            // BindWholeExpression adds its binding without testing the expression. This branch
            // therefore returns nil whenever that frame is not theEmptyStream.
            if ((object)BindWholeExpression(expression, PairFrame.nil, env, globals) != (object)KStream.theEmptyStream) {
                return Compound.nil;
            }
            // Reached only when every case above has failed.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable)Keywords.m49734);
        }
        private static Flowable NilList {
            get { return (Flowable)Compound.nil; }
        }
        /// <summary>
        /// Calls function with a one-element argument list built from argument, and passes null as
        /// the middle argument, as every apply call in this class does.
        /// </summary>
        private static Flowable ApplyToSingle(Flowable function, Flowable argument, Globals globals) {
            return function.apply(argument.crossCons(NilList), (Flowable)null, globals);
        }
        private static Compound SingleItem(Sexp item) {
            return new Compound(item, (Compound)Compound.nil);
        }
        /// <summary>
        /// Builds the single-item list on first use and stores it in a static Keywords field, so
        /// later calls reuse that same Compound instance. The same lazy caching applies to
        /// ClosingList, LeadingList and TrailingList.
        /// </summary>
        private static Compound OpeningList() {
            return Keywords.z150815 ?? (Keywords.z150815 = SingleItem((Sexp)Keywords.m50814));
        }
        private static Compound ClosingList() {
            return Keywords.m50818 ?? (Keywords.m50818 = SingleItem((Sexp)Keywords.z150817));
        }
        private static Compound LeadingList() {
            return Keywords.z150919 ?? (Keywords.z150919 = SingleItem((Sexp)Keywords.m50918));
        }
        private static Compound TrailingList() {
            return Keywords.z150921 ?? (Keywords.z150921 = SingleItem((Sexp)Keywords.m50920));
        }
        /// <summary>
        /// Applies m49916 to the cached opening list. Both the block-marker cases and the third
        /// case use it to start their body.
        /// </summary>
        private static Flowable OpeningMarker(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.m49916).apply(OpeningList(), (Flowable)null, globals);
        }
        /// <summary>
        /// Combines body and the m50816 keyword through z149943. It then combines that result with
        /// m49916 applied to the closing list through z149927, which places the closing marker
        /// after the wrapped body.
        /// </summary>
        private static Flowable WrapWithBlockMarkers(Environment env, Flowable body, Globals globals) {
            Flowable wrapped = env.lookupVariable(SymbolCatalog.z149943).apply(body.crossCons(((Sexp)Keywords.m50816).crossCons(NilList)), (Flowable)null, globals);
            Flowable closing = env.lookupVariable(SymbolCatalog.m49916).apply(ClosingList(), (Flowable)null, globals);
            return env.lookupVariable(SymbolCatalog.z149927).apply(wrapped.crossCons(closing.crossCons(NilList)), (Flowable)null, globals);
        }
        /// <summary>
        /// Builds the leading part from m49916 over the leading list plus m49928 over m50684's
        /// value, and pairs it after subject via z149927. A trailing part built the same way, from
        /// the trailing list and m50690, is then combined after that pair.
        /// </summary>
        private static Flowable WrapWithBoundMarkers(Environment env, Flowable subject, Globals globals) {
            Flowable leading = env.lookupVariable(SymbolCatalog.z149943).apply(env.lookupVariable(SymbolCatalog.m49916).apply(LeadingList(), (Flowable)null, globals).crossCons(ApplyToSingle(env.lookupVariable(SymbolCatalog.m49928), env.lookupVariable(SymbolCatalog.m50684), globals).crossCons(NilList)), (Flowable)null, globals);
            Flowable first = env.lookupVariable(SymbolCatalog.z149927).apply(subject.crossCons(leading.crossCons(NilList)), (Flowable)null, globals);
            Flowable trailing = env.lookupVariable(SymbolCatalog.z149943).apply(env.lookupVariable(SymbolCatalog.m49916).apply(TrailingList(), (Flowable)null, globals).crossCons(ApplyToSingle(env.lookupVariable(SymbolCatalog.m49928), env.lookupVariable(SymbolCatalog.m50690), globals).crossCons(NilList)), (Flowable)null, globals);
            return env.lookupVariable(SymbolCatalog.z149927).apply(first.crossCons(trailing.crossCons(NilList)), (Flowable)null, globals);
        }
        /// <summary>
        /// Binds m50518 to the whole expression and returns the extended frame without inspecting
        /// expr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50518, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
            return cframe;
        }
        /// <summary>
        /// Matches only when WfeHelper accepts exp against the functor symbol z149757. The matched
        /// form's cdr, that is its arguments after the functor, is passed to m50942 with the same
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is reassigned to the helper's result and then cast to Compound. A non-null
            // result must therefore be a Compound, or the cast on the next line throws.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.z149757)) != null) {
                return m50942(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
