/*
 * Rewrites one call form with an expression operand and up to three optional operands into a
 * helper call built by the evaluator. MakeArgumentFrame binds the whole form under
 * SymbolCatalog.Expression, and ApplyClosure hands off to EvaluateQuery. EvaluateQuery first tries
 * EvaluateAlternatives and, failing that, MatchFunctor. MatchFunctor walks a chain of Bind*
 * methods that pass the frame along as they go. Each optional operand gets two branches, taken and
 * skipped, which are interleaved into one stream of frames. The skip/take decision is recorded as
 * a TRUE or FALSE flag under a matching *Query symbol, which DefineResultVariables later reads to
 * decide which arguments to emit.
 */
using System;
namespace Zenletia.VBUpgrade.SpecialForms
{
    public partial class AmbClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element argument list. That element is bound under
        /// SymbolCatalog.Expression in a fresh frame, and the frame itself is returned as the
        /// Flowable. Any other shape yields the empty stream, so the caller gets no frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both tests are needed: nil has no usable cdr, and a list of two or more elements has
            // a non-nil cdr.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // addBinding's result is assigned back, so the returned frame is the one holding
                // the binding.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applying the closure is the same as evaluating the bound query, so env must already hold
        /// the Expression binding that MakeArgumentFrame created.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateQuery(env, globals);
        }
        /// <summary>
        /// Tries two matchers in turn and keeps only the first frame each produces. If neither
        /// produces a frame, the result is Compound.nil rather than the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the first value of the Expression variable's stream as the form to
            // match.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp query = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matching starts from an empty frame, so the only bindings that reach env are the
            // ones the matcher adds.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = EvaluateAlternatives(query, emptyFrame, env, globals);
            if (!object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // The head of a frame stream is a Frame. Adjoining it makes the matched operands
                // visible to the lookups below.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
                // Resolves the function-call builder from the Helpers variable. It is then applied
                // to an argument list of two cached names followed by the four built arguments.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionCall = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScFunCall, env.lookupVariable(SymbolCatalog.Helpers));
                // Wraps the bound expression in a one-element list and passes it to the
                // ForceToScalar function.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable scalarExpression = env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                // Applies AmpString to no arguments and pairs its result with the bound Format
                // value. ForceType then coerces that pair.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable formatArgument = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Format).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dayOfWeekArgument = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpType).apply(CachedLists.CompoundSlot74 ?? (CachedLists.CompoundSlot74 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.VbDayOfWeekName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.FirstDayOfWeek).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstWeekArgument = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpType).apply(CachedLists.CompoundSlot72 ?? (CachedLists.CompoundSlot72 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.VbFirstWeekOfYearName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.FirstWeekOfYear).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                // On this path all three optional arguments are emitted in fixed positions, unlike
                // the segment splicing done in DefineResultVariables.
                return functionCall.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.StringsHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.FormatName).crossCons(scalarExpression.crossCons(formatArgument.crossCons(dayOfWeekArgument.crossCons(firstWeekArgument.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // Reached only when EvaluateAlternatives produced no frame. The same empty starting
            // frame is reused because frames are extended by returning new ones.
            frames = MatchFunctor(query, emptyFrame, env, globals);
            if (!object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
                return DefineResultVariables(env, globals);
            }
            // Neither matcher produced a frame.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// First defines the three *Param variables as empty segments. Then, for each optional
        /// operand, it sets the variable to a segment holding the coerced value when the operand's
        /// flag is not FALSE, or to an empty segment when it is FALSE. Finally it builds the helper
        /// call with crossAppend, so absent operands vanish from the list instead of leaving gaps.
        /// Each define and set result is forced with forceAllSolutions before the next step reads
        /// the variables.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineResultVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.FormatParam, env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.FirstDayOfWeekParam, env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.FirstWeekOfYearParam, env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable formatValue;
            // A FALSE flag means the format operand was skipped, so the segment stays empty. Note
            // the negated test order compared with the two blocks below.
            if (object.ReferenceEquals(env.lookupVariable(SymbolCatalog.FormatQuery).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                formatValue = env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else
            {
                formatValue = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Format).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // setVariable replaces the empty segment defined earlier. The earlier define is still
            // needed so that this set has a variable to update.
            env.setVariable(SymbolCatalog.FormatParam, formatValue).forceAllSolutions();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dayOfWeekValue;
            // A non-FALSE flag means a value was bound for FirstDayOfWeek. It is coerced through
            // AmpType with the cached day-of-week type list.
            if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.FirstDayOfWeekQuery).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                dayOfWeekValue = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpType).apply(CachedLists.CompoundSlot74 ?? (CachedLists.CompoundSlot74 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.VbDayOfWeekName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.FirstDayOfWeek).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else
            {
                // Skipped operand; the empty segment contributes nothing when appended.
                dayOfWeekValue = env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            env.setVariable(SymbolCatalog.FirstDayOfWeekParam, dayOfWeekValue).forceAllSolutions();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstWeekValue;
            // Same rule for the first-week operand, using the cached first-week type list.
            if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.FirstWeekOfYearQuery).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                firstWeekValue = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpType).apply(CachedLists.CompoundSlot72 ?? (CachedLists.CompoundSlot72 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.VbFirstWeekOfYearName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.FirstWeekOfYear).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else
            {
                // Skipped operand; an empty segment again.
                firstWeekValue = env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            env.setVariable(SymbolCatalog.FirstWeekOfYearParam, firstWeekValue).forceAllSolutions();

            // Example: with the format and first-week operands present and the day-of-week operand
            // absent, the segments are (f), (), (w). Appending them gives scalar-expression f w
            // after the two helper names.
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScFunCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.StringsHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.FormatName).crossCons(env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.FormatParam).crossAppend(env.lookupVariable(SymbolCatalog.FirstDayOfWeekParam).crossAppend(env.lookupVariable(SymbolCatalog.FirstWeekOfYearParam).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null when the form does not pass its check against
        /// AmpParamList. Otherwise it returns a compound whose cdr is the operand list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpParamList);
            if ((object)exp != null)
            {
                // The cast relies on a non-null result being a Compound; its car is skipped and
                // only the operands are matched.
                return BindFirstPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The expression operand is required: with no operands the match fails with the empty
        /// stream. Otherwise the first operand becomes Expression and the rest go to the
        /// optional-operand chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return BindPatternAlternatives(exp.cdr, cframe, env, globals);
        }
        /// <summary>
        /// For the format operand, both take and skip branches are produced. Example with remaining
        /// operands (f): the take branch binds Format=f and passes (TRUE), which later succeeds
        /// with both other flags FALSE. The skip branch passes (FALSE f), so f may instead be taken
        /// as the day-of-week or first-week value. That gives three frames in all.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // With no operands left the operand cannot be taken. A (FALSE) list carries the skip
            // flag with nothing after it.
            if (object.ReferenceEquals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, exp))
            {
                return BindOperandAlternatives(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            // BindFirstOperand returns the extended frame, which is cast back to Frame for the
            // take branch.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundFrame = BindFirstOperand(exp.car, cframe, env, globals);
            if (object.ReferenceEquals(boundFrame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return BindOperandAlternatives(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            // The take branch continues with the flag TRUE and the operands after the one
            // consumed. The skip branch keeps the original frame and all operands. interleave
            // merges their frames into one stream.
            return BindOperandAlternatives(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)boundFrame, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(object)BindOperandAlternatives(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
        }
        /// <summary>
        /// Binds the candidate operand as the Format value and returns the extended frame as the
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Format, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Reads the flag that the previous stage consed onto the front of the list. The flag is
        /// bound under FormatQuery, and the tail, holding the operands not yet consumed, goes to
        /// the next stage. A nil list yields no frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FormatQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return BindSecondOperandAlternatives(exp.cdr, cframe, env, globals);
        }
        /// <summary>
        /// Same take/skip split as BindPatternAlternatives, applied to the day-of-week operand. A
        /// skipped operand stays at the head of the list for the next stage to consider.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperandAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Nothing left to take, so only the skip flag is passed on.
            if (object.ReferenceEquals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, exp))
            {
                return BindThirdOperandAlternatives(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundFrame = BindSecondOperand(exp.car, cframe, env, globals);
            if (object.ReferenceEquals(boundFrame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return BindThirdOperandAlternatives(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            // The take branch uses boundFrame, which holds FirstDayOfWeek; the skip branch uses
            // cframe without it.
            return BindThirdOperandAlternatives(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)boundFrame, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(object)BindThirdOperandAlternatives(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
        }
        /// <summary>
        /// Binds the candidate operand as the FirstDayOfWeek value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstDayOfWeek, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Pops the day-of-week flag into FirstDayOfWeekQuery and hands the remaining operands to
        /// the first-week stage. A nil list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdOperandAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstDayOfWeekQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return BindFourthOperandAlternatives(exp.cdr, cframe, env, globals);
        }
        /// <summary>
        /// Take/skip split for the first-week operand. Every branch ends in BindFinalOperand, which
        /// decides whether the branch yields a frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthOperandAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (object.ReferenceEquals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, exp))
            {
                // No operands remain, so only the FALSE flag is passed on.
                return BindFinalOperand(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundFrame = BindThirdOperand(exp.car, cframe, env, globals);
            if (object.ReferenceEquals(boundFrame, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return BindFinalOperand(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }
            return BindFinalOperand(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)boundFrame, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(object)BindFinalOperand(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
        }
        /// <summary>
        /// Binds the candidate operand as the FirstWeekOfYear value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstWeekOfYear, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Succeeds only when the list is exactly the flag, meaning every operand has been consumed
        /// by some stage. Example: skipping all three stages with operands (f) reaches (FALSE f);
        /// its cdr is not nil, so that branch yields no frame. Too many operands fail the same way.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Binds the last flag, completing the frame with all four operand slots and their
                // flags.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstWeekOfYearQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Interleaves the EvaluateQuadrupleForm stream with a second stream. That second stream is
        /// wrapped in a GenericPromise over this object with selector 2 and the same four
        /// arguments, so it is requested only when the interleave forces it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable quadrupleMatches = EvaluateQuadrupleForm(exp, cframe, env, globals);
            // The array order must match what the promise passes back when it is forced: exp,
            // cframe, env, globals.
            object[] promiseArguments = new object[] { exp, cframe, env, globals };
            return quadrupleMatches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, promiseArguments));
        }
        /// <summary>
        /// Forwards the same four arguments unchanged to Evaluate.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativesEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Evaluate(exp, cframe, env, globals);
        }
    }
}
