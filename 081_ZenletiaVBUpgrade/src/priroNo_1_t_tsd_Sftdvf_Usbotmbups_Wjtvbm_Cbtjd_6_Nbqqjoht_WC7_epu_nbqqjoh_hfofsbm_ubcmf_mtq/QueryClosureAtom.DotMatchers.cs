/*
 * Matches nested s-expression patterns and returns a Flowable: a Frame carrying any new bindings
 * on success, or KStream.theEmptyStream on failure. Each functor matcher checks the head with
 * WfeHelper.wfeFunctorCheckExpression against a SymbolCatalog type and then hands the argument
 * list (the cdr) to an Args method. That Args method matches the first element itself and passes
 * the rest, through flatmap, to a GenericInternalFunction built over this atom and a numeric
 * selector. Two chains descend this way: one from MatchAmpersandEquals through MatchFirstArgument,
 * MatchFirstDot and MatchFirstInnerDot into MatchSecondForm, and one from MatchDot through nested
 * Dot and Call forms down to BindSymbolX1AndS1. The Bind methods extend the frame with addBinding,
 * and MatchNoDot succeeds only when MatchDot fails. These methods read no fields; state travels
 * only in the frames they return and pass on.
 */
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
    public partial class QueryClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry point for a term whose head is SymbolCatalog.AmpersandEqualsMarker. The helper
        /// returns null to reject, so any other head yields theEmptyStream and no bindings.
        /// Otherwise the accepted term's argument list goes to MatchAmpersandEqualsArgs with the
        /// caller's frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The assignment inside the test replaces exp with the helper's result, so the next
            // line reads the cdr of what the helper accepted; the cast through object assumes that
            // result is a Compound.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandEqualsMarker)) != null) {
                return MatchAmpersandEqualsArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                // theEmptyStream is the failure value used by every matcher here, while success
                // returns a Frame.
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the argument list of the marker form. An empty list (Compound.nil) fails
        /// outright. Otherwise the first argument is matched with MatchFirstArgument under cframe,
        /// and the rest of the list is left to the function built with selector 37.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpersandEqualsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // cframe is not among the captured values, so that function works on the frames
                // flatmap draws from the first match. Bindings made for the first argument
                // therefore carry over while the rest is matched, and a first-argument failure
                // means the rest is never tried.
                return MatchFirstArgument(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 37, new object[] {exp.cdr, env, globals}));
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts a list of exactly one element and binds SymbolCatalog.SymbolZ to that element as
        /// it stands, without matching it further. Example: the list (v) gives a frame with Z bound
        /// to v, while nil or (v w) gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolZ(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The negated test reads as follows: proceed only if exp is not nil and its cdr is
            // nil, that is, the list has length one.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The frame returned by addBinding replaces cframe and is the result. The element
                // is cast to Flowable, so an element of another type would throw
                // InvalidCastException.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return cframe;
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the marker form's first argument, which must be a Dot form accepted by
        /// MatchFirstDot. Each frame from that match goes through flatmap to the selector-36
        /// function. Unlike the Args methods, this captures the whole argument exp rather than a
        /// remainder, so that function sees the complete first argument again together with the
        /// extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFirstDot(exp, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 36, new object[] {exp, env, globals}));
        }

        /// <summary>
        /// Negative test that succeeds, returning cframe unchanged, only when MatchDot on the same
        /// term fails. Any bindings MatchDot would have made are discarded, so this method never
        /// adds bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only a result equal to theEmptyStream under == counts as MatchDot failing. Example:
            // a term whose head is not DotType makes MatchDot return theEmptyStream, so this
            // method returns cframe. A term whose head is DotType is passed on to MatchDotArgs and
            // only counts as a failed MatchDot if that result equals theEmptyStream.
            if (!(MatchDot(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// Top of the second chain: it accepts a term headed by SymbolCatalog.DotType and matches
        /// its argument list with MatchDotArgs, while other terms yield theEmptyStream. Following
        /// the first-argument path down, the required shape is a Dot whose first argument is a Dot,
        /// then a Call, a Dot, a Call, and finally a Dot of exactly two arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
                return MatchDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty argument list fails, so the outer Dot needs at least one argument. The first
        /// argument goes to MatchInnerDot, and the rest goes to the selector-35 function for each
        /// frame that comes back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchInnerDot(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, new object[] {exp.cdr, env, globals}));
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts a list of exactly one element and matches that element with MatchId; an empty
        /// list or one with two or more elements fails. Example: a one-element list holding an Id
        /// form whose only argument is equalp to VbRuntimeNames.Italic returns cframe with no new
        /// bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleId(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchId(exp.car, cframe, env, globals);
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks for a head of SymbolCatalog.IdType and passes the argument list to
        /// MatchItalicName; other terms fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
                return MatchItalicName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds with cframe unchanged when the list has exactly one element and that element is
        /// equalp to VbRuntimeNames.Italic. Nothing is bound, so this is a pure test. Example:
        /// (Italic) passes, while nil, (Italic x) or one element not equalp to Italic each give
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItalicName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp == nil is tested first and || short-circuits, so cdr and car are read only from
            // a non-empty list.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbRuntimeNames.Italic))) {
                return cframe;
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second level of the MatchDot chain: the outer Dot's first argument must itself be headed
        /// by DotType, and its arguments go to MatchInnerDotArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
                return MatchInnerDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a non-empty list. The first element must be a Call form accepted by MatchCall,
        /// and the remaining elements are left to the selector-34 function, applied to each frame
        /// MatchCall yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchCall(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 34, new object[] {exp.cdr, env, globals}));
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Uses the same one-element rule as BindSymbolZ but binds SymbolCatalog.SymbolH1. Example:
        /// (e) binds H1 to e and returns the extended frame, while (e f) fails with theEmptyStream,
        /// so a trailing extra element is not ignored.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolH1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolH1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return cframe;
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Third level of the MatchDot chain: it requires a head of SymbolCatalog.CallType and
        /// matches the call's argument list with MatchCallArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
                return MatchCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first call argument must be a Dot form accepted by MatchCallTargetDot, and the
        /// remaining arguments, possibly none, go to the selector-33 function. A call with no
        /// arguments fails, because nil is rejected here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchCallTargetDot(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 33, new object[] {exp.cdr, env, globals}));
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds SymbolCatalog.ColumnsRest to the whole list it receives by delegating with exp as
        /// both the list and the segment argument. No branch here returns theEmptyStream, so an
        /// empty list is bound like any other.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColumnsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindColumnsRestSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColumnsRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Wraps exp in a SegmentAtom with Compound.nil as its second argument and adds it
            // under ColumnsRest. The frame from addBinding is assigned and returned in one
            // expression, so the caller receives it as the result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ColumnsRest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Fourth level of the MatchDot chain: the call's first argument must be headed by DotType,
        /// and its argument list goes to MatchCallTargetDotArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallTargetDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
                return MatchCallTargetDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a non-empty list. Its first element must be a Call form checked by
        /// MatchInnerCall, and the rest is matched per resulting frame by the selector-32 function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallTargetDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchInnerCall(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, new object[] {exp.cdr, env, globals}));
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// One-element binder for SymbolCatalog.SymbolC1 with the same acceptance rule as
        /// BindSymbolZ: exactly one element, bound as given after a cast to Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolC1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolC1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return cframe;
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Fifth level of the MatchDot chain: it requires a CallType head and sends the inner
        /// call's argument list to MatchInnerCallArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
                return MatchInnerCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The inner call's first argument must be a two-argument Dot handled by MatchSplitDot,
        /// which is where SymbolX1 and SymbolS1 get bound. The remaining arguments are then matched
        /// by the selector-31 function under the frame carrying those two bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchSplitDot(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, new object[] {exp.cdr, env, globals}));
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Counterpart of BindColumnsRest for SymbolCatalog.SplitRest: it binds the entire received
        /// list, wrapped in a SegmentAtom, and has no failing branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSplitRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSplitRestSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSplitRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same construction as the ColumnsRest binder: a SegmentAtom over exp with
            // Compound.nil as the second argument, added under SplitRest, with the new frame
            // returned.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SplitRest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Innermost level of the MatchDot chain: a DotType head whose argument list goes straight
        /// to BindSymbolX1AndS1, so this Dot's arguments are bound rather than matched further.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSplitDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
                return BindSymbolX1AndS1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly two elements, binding SymbolX1 to the first and SymbolS1 to the second.
        /// Example: (obj member) yields a frame with X1 bound to obj and S1 bound to member, while
        /// (obj) or (obj member extra) fails. The Length check guarantees that both car reads below
        /// find an element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolX1AndS1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                // Step to the second cell so its car becomes the S1 value; the bindings are added
                // in order, X1 first.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Start of the marker-form chain: the first argument must be headed by DotType, and its
        /// argument list goes to MatchFirstDotArgs. Any other term makes MatchFirstArgument, and so
        /// the whole marker match, fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
                return MatchFirstDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty list fails. The first element must be a Dot accepted by MatchFirstInnerDot, and
        /// the remaining elements are matched by the selector-30 function for each frame produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchFirstInnerDot(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new object[] {exp.cdr, env, globals}));
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies the exactly-one-element rule again: the sole element goes to MatchFirstId, and
        /// lists of any other length fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFirstId(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchFirstId(exp.car, cframe, env, globals);
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires an IdType head and passes the argument list to MatchFirstItalicName; other
        /// terms yield theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
                return MatchFirstItalicName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same test as MatchItalicName: a single argument equalp to VbRuntimeNames.Italic returns
        /// cframe unchanged, and anything else returns theEmptyStream. No binding is made.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItalicName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbRuntimeNames.Italic))) {
                return cframe;
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second level of the marker-form chain: the inner term must also be headed by DotType,
        /// and its arguments go to MatchFirstInnerDotArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstInnerDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
                return MatchFirstInnerDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a non-empty list. Its first element is matched by MatchSecondForm and the rest
        /// by the selector-29 function, per frame. Taken together, the marker form's first argument
        /// must be a Dot whose first argument is a Dot whose own first argument MatchSecondForm
        /// accepts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstInnerDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchSecondForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[] {exp.cdr, env, globals}));
            } else {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
