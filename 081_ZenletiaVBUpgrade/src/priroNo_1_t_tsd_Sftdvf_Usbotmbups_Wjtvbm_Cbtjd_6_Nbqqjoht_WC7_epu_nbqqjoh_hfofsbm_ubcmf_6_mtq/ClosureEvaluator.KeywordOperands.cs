/*
 * Matches s-expressions against fixed nested patterns and builds binding frames from them. Each
 * method either returns a frame, which serves as a one-result stream, or KStream.theEmptyStream
 * when the shape does not fit. A form is recognised when WfeHelper.wfeFunctorCheckExpression
 * returns non-null for a given SymbolCatalog head; the cdr of that result is then the operand
 * list. Where a list has several elements, the first element is matched and each resulting frame
 * is passed through flatmap to a GenericInternalFunction. That function carries a numeric label
 * and saved state, and call maps the label back to the method for the rest of the list. Frames
 * pass from step to step, collecting bindings such as X1, Y1, X2, Y2, LeftSide and Rest along the
 * way.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq {
    public partial class ClosureEvaluator:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Binds SymbolCatalog.Rest2 to a SegmentAtom that starts at exp and ends at Compound.nil,
        /// so the segment covers the whole remaining list. The frame returned by addBinding is the
        /// single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.Rest2), new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
        }
        
        /// <summary>
        /// Accepts only a form headed by SymbolCatalog.IdMarker. Any other shape, or a null result
        /// from the functor check, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdMarker))) != null)) {
                // The functor check's result is cast to Compound, and its cdr, the operands after
                // the head, goes on to the arity test.
                return CheckSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes on only when the operand list has exactly one element. With no operands the first
        /// test fails, and with two or more the cdr is not nil; both give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return CheckAllOperands(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Offers two alternatives for one operand: it may equal CachedAtoms.z1231535 or
        /// CachedAtoms.m231536, tested with equalp. Both alternatives receive the same incoming
        /// frame, so a match on either yields that frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAllOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The promise state below captures this frame, so the deferred literal test starts
            // from the same frame as the first test.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tempOBJECT_FRAME_000470_000278675 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempOBJECT_FLOWABLE_000471_000278676 = null;
            tempOBJECT_FLOWABLE_000471_000278676 = MatchOtherKeyword(exp, cframe, env, globals);
            // The second alternative is a GenericPromise with label 3. call routes that label to
            // MatchLiteralKeyword, taking all four arguments from the state array and ignoring
            // arg. The two results are combined through interleave.
            return tempOBJECT_FLOWABLE_000471_000278676.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {
                        exp,
                        tempOBJECT_FRAME_000470_000278675,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Yields the incoming frame, with no new binding, only when exp is equalp to
        /// CachedAtoms.m231536; otherwise it yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The comparison is written as != true, so any result from equalp other than true
            // counts as a mismatch.
            if ((exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.m231536)) != true)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same test as MatchLiteralKeyword, but against CachedAtoms.z1231535. This is the first of
        /// the two alternatives built in CheckAllOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.z1231535)) != true)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Entry point for a form headed by SymbolCatalog.Call. Its operands are matched in order:
        /// first a Dot form, then exactly one ParamList form. For example, (Call (Dot a (IdMarker
        /// k)) (ParamList (ToGs (Point p q) (Point r s)) u v)) binds LeftSide=a, X1=p, Y1=q, X2=r,
        /// Y2=s and Rest=(u v), provided k matches CachedAtoms.m231498.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailGroup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Call))) != null)) {
                return CheckTailSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// An empty operand list gives the empty stream. Otherwise the first operand must match
        /// CheckNamedForm, and each frame it yields is handed to label 2 along with the remaining
        /// operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempOBJECT_FLOWABLE_000466_000278659 = CheckNamedForm(exp.car, cframe, env, globals);
                // State layout for labels 0 to 2 is [remaining list, env, globals]. The frame is
                // not stored here; flatmap supplies it as arg, and call casts arg back to Frame.
                return tempOBJECT_FLOWABLE_000466_000278659.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 2: after the Dot operand, exactly one operand must remain. With
        /// none, or with two or more, the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return CheckElementForm(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a form headed by SymbolCatalog.ParamList and hands its operand list to
        /// CheckElementSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckElementForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamList))) != null)) {
                return CheckElementSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first ParamList operand must be a ToGs form. Every frame that match yields continues
        /// through label 1 with the remaining operands, which become the Rest segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckElementSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The first element is matched before the continuation is built, so the
                // continuation only ever sees frames that already carry the ToGs bindings.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempOBJECT_FLOWABLE_000463_000278649 = CheckLeadingForm(exp.car, cframe, env, globals);
                return tempOBJECT_FLOWABLE_000463_000278649.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 1. It binds whatever operands follow the ToGs form, including an
        /// empty list, so this step does not fail on its own.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The same list is passed as both exp and iseg. BindSegmentAtom builds the segment
            // from exp.
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds SymbolCatalog.Rest to a SegmentAtom running from exp to Compound.nil. For
        /// ParamList operands (ToGs ...) u v, exp here is (u v), so Rest covers u and v. When
        /// nothing follows the ToGs form, exp is nil and the segment is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.Rest), new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
        }
        
        /// <summary>
        /// Accepts only a form headed by SymbolCatalog.ToGs; its operands must be two Point forms
        /// in a row.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ToGs))) != null)) {
                return CheckLeadingSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// An empty ToGs operand list gives the empty stream. Otherwise the first operand is
        /// matched by CheckPairForm, which binds X1 and Y1, and the rest continues through label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadingSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempOBJECT_FLOWABLE_000259_000278539 = CheckPairForm(exp.car, cframe, env, globals);
                return tempOBJECT_FLOWABLE_000259_000278539.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 0: after the first Point form, exactly one more operand must
        /// follow. A ToGs form with one or three Point forms does not match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleLeading(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return CheckLeadingPair(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// This checks for a SymbolCatalog.Point head, the same as CheckPairForm, but its operands
        /// are bound to X2 and Y2 rather than X1 and Y1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadingPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Point))) != null)) {
                return BindPairOfOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two operands, measured with Length. For (Point p q) the operands are (p
        /// q), so X2=p and Y2=q; (Point p) or (Point p q r) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOfOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                // Each addBinding result is assigned back to cframe, so the second binding is
                // added to the frame that already holds the first.
                cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.X2), exp.car)));
                // Advancing exp moves to the second operand, which is bound next. The final
                // advance leaves exp at nil and is not read again.
                exp = exp.cdr;
                cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.Y2), exp.car)));
                exp = exp.cdr;
                // The frame holding both bindings is returned as the single match result.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first Point form inside ToGs. It uses the same head test as CheckLeadingPair, but it
        /// binds the X1/Y1 pair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Point))) != null)) {
                return BindNamedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two operands and binds the first to X1 and the second to Y1, threading
        /// the frame through both addBinding calls; any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.X1), exp.car)));
                exp = exp.cdr;
                cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.Y1), exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a form headed by SymbolCatalog.Dot, the first operand of a Call form, and
        /// hands its operands to CheckNamedBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNamedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Dot))) != null)) {
                return CheckNamedBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Expects exactly two Dot operands. The first is bound to LeftSide whatever its shape, and
        /// the second must be an IdMarker form. For (Dot a t) this binds LeftSide=a and then
        /// matches t. (Dot a) fails because nothing remains after a, and (Dot a t u) fails because
        /// more than one element remains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNamedBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The LeftSide binding is added before the second operand is examined, but on any
                // later failure the empty stream is returned rather than this frame.
                cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)SymbolCatalog.LeftSide), exp.car)));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // By this point exp has been advanced past the LeftSide operand, so this tests that
            // exactly one operand remains.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return CheckNamedTail(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a form headed by SymbolCatalog.IdMarker as the second Dot operand and
        /// passes its operands on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNamedTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdMarker))) != null)) {
                return CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes only when the IdMarker form has exactly one operand and that operand is equalp to
        /// CachedAtoms.m231498. No binding is added, so the result is the frame as it arrived.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.m231498)) == true)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Dispatches the continuations that flatmap and interleave invoke, chosen by the label
        /// each GenericInternalFunction or GenericPromise was built with. For labels 0 to 2 and 4
        /// to 19, state[0] is the remaining list, state[1] the environment and state[2] the
        /// globals, while arg is the frame produced by the preceding match step and is cast to
        /// Frame. Label 3 instead reads all four arguments from state and ignores arg.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            // A label with no case leaves ret as null, and that null is what call returns.
            switch (label) {
                case 19:
                    ret = z1231691(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 18:
                    ret = m231698(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 17:
                    ret = m231668(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 16:
                    ret = z1231671(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 15:
                    ret = FlatMapFourteenArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 14:
                    ret = BindSegmentFromCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 13:
                    ret = ContinueFormB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 12:
                    ret = BindSegmentForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 11:
                    ret = BindFirstThenRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 10:
                    ret = EvaluateSingleForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 9:
                    ret = ContinueFormG(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 8:
                    ret = ContinueFormH(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 7:
                    ret = BindSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 6:
                    ret = BindTailCheck(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 5:
                    ret = m231558(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 4:
                    ret = m231552(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                // The only case whose state holds the expression and frame themselves, as packed
                // in CheckAllOperands.
                case 3:
                    ret = MatchLiteralKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                    break;
                // Built in CheckTailSequence: after the Dot operand matched, exactly one ParamList
                // operand must follow.
                case 2:
                    ret = CheckSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                // Built in CheckElementSequence: binds the operands that follow the ToGs form as
                // the Rest segment.
                case 1:
                    ret = BindSegmentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                // Built in CheckLeadingSequence: after the first Point form matched, the second
                // Point form must follow.
                case 0:
                    ret = CheckSingleLeading(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Set once from the constructor's cid argument. Nothing else in this part of the class
        /// reads or changes it.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only env is passed to the ClosureAtom base constructor. globals is not stored here; each
        /// match method receives it as a parameter instead.
        /// </summary>
        public ClosureEvaluator(int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
    }
}
