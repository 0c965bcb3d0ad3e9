/*
 * Implements a set of rewrite rules as one closure class whose closureid picks what apply does. Id
 * 0 matches a (%id ArrayResizeName) form followed by a %param form and rebuilds them as a %call,
 * wrapping the parameter's %id in a %refparam. Id 1 takes eight arguments and builds an assignment
 * to Ref. Ids 2 and 3 map one dimension to GetLength or GetLowerBound, and id 4 picks a name atom
 * by GenerateCsharp. Each id first matches its arguments into a Frame, then evaluates its body in
 * env adjoined with that frame. Nested steps resume through call, where an integer label names the
 * continuation passed to flatmap.
 */
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
    /// <summary>
    /// One class serves every rule body; instances differ only in closureid and the captured env,
    /// so a new rule needs a new id in apply and, if it uses continuations, a new label in call.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Body for closure id 4, which takes no arguments; the result depends only on whether
        /// GenerateCsharp is bound to something other than FALSE in the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ZENLETIA_RESULT;
            // Only the head of the looked-up stream is tested, so any non-FALSE value, not just a
            // true atom, selects ValueKey; FALSE selects ValuePropertyName.
            if (env.lookupVariable(SymbolAtoms.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable valueKey;
                valueKey = KnownNameAtoms.ValueKey;
                ZENLETIA_RESULT = valueKey;
                return ZENLETIA_RESULT;
            }
            else
                ZENLETIA_RESULT = KnownNameAtoms.ValuePropertyName;
            return ZENLETIA_RESULT;
        }

        /// <summary>
        /// Matcher for closure id 1: the argument list must have exactly eight elements, which are
        /// bound positionally into a fresh frame; any other length yields the empty stream so apply
        /// treats the call as not matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Eight is the fixed arity of this rule; a list of seven or nine elements is rejected
            // rather than partially bound.
            if (exp.Length() == 8)
            {
                // Binding order is the argument order: OriginalArrayRef, InconsistentArrayQuery,
                // PreserveQuery, Modifs, InnerType, Dimensions, NewArrayValue, Ref. Swapping two
                // lines would silently swap which argument each name sees in ReduceRule.
                aframe = aframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.OriginalArrayRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                aframe = aframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.InconsistentArrayQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                aframe = aframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PreserveQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                aframe = aframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Modifs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                aframe = aframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.InnerType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                aframe = aframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Dimensions, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                aframe = aframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.NewArrayValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                aframe = aframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                // The frame itself is returned as the Flowable; apply reads it back with getHead
                // before adjoining it to env.
                return aframe;
            }
            else
            {

                // The empty stream is the no-match signal that apply compares against by
                // reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closure id 1, run with the eight arguments bound; it returns an assignment
        /// (ColonEquals) whose target is Ref and whose value depends on PreserveQuery.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ZENLETIA_RESULT;
            // When PreserveQuery is not FALSE, a Dimensions segment whose SegmentLength equals
            // OneValue yields a ScMethodCall of the RedimPreserve helper with Ref, a new long
            // array holding GetLength of the first dimension, and the spliced
            // GenerateRedimOptionalParamsForFixedStrings(OriginalArrayRef) values; any other
            // length defers to DefineSolutions. When PreserveQuery is FALSE, the label 4
            // continuation reduces InconsistentArrayQuery, falling back to IsAStruct(InnerType);
            // FALSE keeps NewArrayValue, anything else calls GetNewArrayExpression with
            // InconsistentArrayQuery, InnerType and Dimensions.
            if (env.lookupVariable(SymbolAtoms.PreserveQuery).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                ZENLETIA_RESULT = env.lookupVariable(SymbolAtoms.EqualsSign).apply(env.lookupVariable(SymbolAtoms.SegmentLength).apply(env.lookupVariable(SymbolAtoms.Dimensions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNameAtoms.OneValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? DefineSolutions(env, globals) : env.lookupVariable(SymbolAtoms.ColonEquals).apply(env.lookupVariable(SymbolAtoms.Ref).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.ScMethodCall, env.lookupVariable(SymbolAtoms.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNameAtoms.ArraysHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNameAtoms.RedimPreserveName).crossCons(env.lookupVariable(SymbolAtoms.Ref).crossCons(env.lookupVariable(SymbolAtoms.NewKeyword).apply(env.lookupVariable(SymbolAtoms.ArrayKeyword).apply(env.lookupVariable(SymbolAtoms.DimensionsKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.LongKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.CurlyKeyword).apply(env.lookupVariable(SymbolAtoms.GetLength).apply(env.lookupVariable(SymbolAtoms.SegmentFirst).apply(env.lookupVariable(SymbolAtoms.Dimensions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.GenerateRedimOptionalParamsForFixedStrings).apply(env.lookupVariable(SymbolAtoms.OriginalArrayRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            else
                ZENLETIA_RESULT = env.lookupVariable(SymbolAtoms.ColonEquals).apply(env.lookupVariable(SymbolAtoms.Ref).crossCons((env.lookupVariable(SymbolAtoms.InconsistentArrayQuery).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { env, globals })).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolAtoms.NewArrayValue) : env.lookupVariable(SymbolAtoms.GetNewArrayExpression).apply(env.lookupVariable(SymbolAtoms.InconsistentArrayQuery).crossCons(env.lookupVariable(SymbolAtoms.InnerType).crossCons(env.lookupVariable(SymbolAtoms.Dimensions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            // Both branches build the expression without further matching, so this never returns
            // the empty stream for a bound frame.
            return ZENLETIA_RESULT;
        }

        /// <summary>
        /// Multi-dimension preserve path of ReduceRule. It first defines TargetArrayType in env as
        /// an Array of InnerType whose dimensions come from RangesToEmptyRanges(Dimensions), then
        /// builds a generic helper call that uses that type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.TargetArrayType, env.lookupVariable(SymbolAtoms.ArrayKeyword).apply(env.lookupVariable(SymbolAtoms.DimensionsKeyword).apply(env.lookupVariable(SymbolAtoms.RangesToEmptyRanges).apply(env.lookupVariable(SymbolAtoms.Dimensions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.InnerType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // The call passes ArraysHelperName, RedimPreserveName, TargetArrayType, then Ref (cast
            // to TargetArrayType only when InconsistentArrayQuery is not FALSE), a long array of
            // per-dimension lengths built by MapSegment with closure id 2, and a Segment that is
            // empty or, when InconsistentArrayQuery is not FALSE, holds a long array of lower
            // bounds from closure id 3. For two dimensions, the lengths array has two GetLength
            // entries. TargetArrayType must be defined by the line above before this lookup.
            return env.lookupVariable(SymbolAtoms.ColonEquals).apply(env.lookupVariable(SymbolAtoms.Ref).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.ScFunCallGenericId, env.lookupVariable(SymbolAtoms.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNameAtoms.ArraysHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownNameAtoms.RedimPreserveName).crossCons(env.lookupVariable(SymbolAtoms.TargetArrayType).crossCons((env.lookupVariable(SymbolAtoms.InconsistentArrayQuery).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolAtoms.Ref) : env.lookupVariable(SymbolAtoms.CastKeyword).apply(env.lookupVariable(SymbolAtoms.Ref).crossCons(env.lookupVariable(SymbolAtoms.TargetArrayType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).crossCons(env.lookupVariable(SymbolAtoms.NewKeyword).apply(env.lookupVariable(SymbolAtoms.ArrayKeyword).apply(env.lookupVariable(SymbolAtoms.DimensionsKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.LongKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.CurlyKeyword).apply(env.lookupVariable(SymbolAtoms.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(SymbolAtoms.Dimensions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((env.lookupVariable(SymbolAtoms.InconsistentArrayQuery).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolAtoms.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.NewKeyword).apply(env.lookupVariable(SymbolAtoms.ArrayKeyword).apply(env.lookupVariable(SymbolAtoms.DimensionsKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.LongKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.CurlyKeyword).apply(env.lookupVariable(SymbolAtoms.MapSegment).apply(new RuleClosure(3, env, globals).crossCons(env.lookupVariable(SymbolAtoms.Dimensions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Matcher for closure id 3: exactly one argument, bound to X; zero or several arguments
        /// give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Checking cdr against nil after ruling out an empty list is the one-element test used
            // by every single-argument matcher here.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                aframe = aframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return aframe;
            }
            else
            {

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closure id 3, applied per dimension by MapSegment in DefineSolutions; it wraps
        /// the dimension in GetLowerBound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return env.lookupVariable(SymbolAtoms.GetLowerBound).apply(env.lookupVariable(SymbolAtoms.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Matcher for closure id 2; it has the same one-argument shape as BindOperator and binds
        /// the dimension to X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                aframe = aframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return aframe;
            }
            else
            {

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closure id 2, applied per dimension by MapSegment; it wraps the dimension in
        /// GetLength.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return env.lookupVariable(SymbolAtoms.GetLength).apply(env.lookupVariable(SymbolAtoms.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Continuation for label 4, receiving the head of InconsistentArrayQuery. A non-FALSE
        /// constant passes through unchanged; FALSE falls back to IsAStruct(InnerType), reduced by
        /// the label 3 continuation, so the overall test is InconsistentArrayQuery or
        /// IsAStruct(InnerType).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A value that is still symbolic cannot choose a branch at rewrite time, so it raises
            // instead of guessing.
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // The double negation is equality with FALSE: only an exact FALSE reaches the
            // fallback.
            if (!(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {

                // The continuation gets env and globals through the state array so ReduceConstant
                // can run after IsAStruct produces its stream.
                return env.lookupVariable(SymbolAtoms.IsAStruct).apply(env.lookupVariable(SymbolAtoms.InnerType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { env, globals }));
            }
            else
                return arg;
        }

        /// <summary>
        /// Continuation for label 3, the last step of the condition: it requires a constant and
        /// returns FALSE or the value itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // Both branches return an equivalent value; the FALSE branch returns the shared
            // Globals.FALSE instance that callers compare against by reference.
            if (!(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {

                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
                return arg;
        }

        /// <summary>
        /// Matcher entry for closure id 0. Starting from an empty frame, it checks the first
        /// argument with ExpandItem, then hands the remaining arguments to ExpandSegment through
        /// label 1, so the frame flows left to right through each check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An empty argument list cannot match and gives the empty stream.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr is captured in the continuation state; it arrives in call as state[0]
                // and the matched frame arrives as arg.
                return ExpandItem(exp.car, aframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 1 continuation: after the first argument matched, exactly one argument must
        /// remain, and it must be a %param form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // A call with three or more arguments fails here, since exp.cdr is then not nil.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ExpandFunctor(exp.car, cframe, env, globals);
            }
            else
            {

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks that exp is a %param functor form and, if so, matches its arguments; any other
        /// shape yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            object checkedExp;
            // wfeFunctorCheckExpression returns null when exp is not a PercentParam form, and
            // otherwise an object that is cast back to a Compound whose cdr holds the form's
            // arguments.
            checkedExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentParam);
            if (checkedExp != null)
            {
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)checkedExp;
                return ExpandArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)checkedExp;
            // Reached only when the check returned null.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the %param arguments: the first must be a %id form with one name, and everything
        /// after it becomes Rest via label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // With a one-element %param, the label 0 continuation binds Rest to an empty
                // segment.
                return ExpandExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 0 continuation; it passes the remaining %param arguments to BindSegment as both
        /// the segment and its start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a SegmentAtom over all remaining items, so QueryMatch can splice any
        /// number of trailing parameters back in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // The iseg argument is not read, and the assignment to cframe only updates the local
            // copy; the returned frame is what carries the binding onward.
            return cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Checks that the first %param argument is a %id form and binds its single name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            object checkedExp;
            checkedExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentId);
            if (checkedExp != null)
            {
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)checkedExp;
                // The cdr of the checked compound is the %id form's argument list.
                return BindFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)checkedExp;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Name to the sole argument of the %id form; %id with no argument or with two
        /// arguments does not match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // This extends the frame that came from ExpandItem, so the result carries every
                // binding made so far in the match.
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return cframe;
            }
            else
            {

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first argument of closure id 0, requiring a %id form whose arguments
        /// CheckEmptyList accepts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            object checkedExp;
            // The same PercentId check as ExpandExpression, applied to the first argument of the
            // whole call.
            checkedExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentId);
            if (checkedExp != null)
            {
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)checkedExp;
                return CheckEmptyList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)checkedExp;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a one-element list whose element equalp ArrayResizeName; it binds nothing
        /// and returns the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // equalp compares structure, so a different atom instance with the same content still
            // matches.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KnownNameAtoms.ArrayResizeName))
            {
                return cframe;
            }
            else
            {

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closure id 0, run in env adjoined with the matched frame; it rebuilds the call
        /// as %call of (%id ArrayResizeName) and a %param whose first item is %refparam(%id Name),
        /// followed by the spliced Rest items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable QueryMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // KnownNameAtoms.ReservedCompound01 is built from ArrayResizeName on first use and
            // stored in that static field, so later calls reuse the same compound.
            return env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(((KnownNameAtoms.ReservedCompound01 != null) ? KnownNameAtoms.ReservedCompound01 : (KnownNameAtoms.ReservedCompound01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownNameAtoms.ArrayResizeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentParam).apply(env.lookupVariable(SymbolAtoms.PercentRefParam).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Dispatches flatmap continuations by label; state holds the values captured when the
        /// continuation was created, and arg is the current stream element, a frame or value. An
        /// unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ZENLETIA_RESULT = null;
            switch (label)
            {
                // Labels 4 and 3 carry env and globals in state and continue the condition chain
                // started in ReduceRule.
                case 4:
                    ZENLETIA_RESULT = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 3:
                    ZENLETIA_RESULT = ReduceConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                // Label 2 is used by apply for closure id 0 when exp is Callxoperator; each
                // matched frame is rewritten separately.
                case 2:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult before use, so that field holds whichever
                    // frame was adjoined last. Here env is the closure's own captured environment,
                    // not a value from state.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    ZENLETIA_RESULT = QueryMatch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Labels 1 and 0 continue the closure id 0 matcher, with the frame so far arriving
                // as arg.
                case 1:
                    ZENLETIA_RESULT = ExpandSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // state[0] holds the %param arguments left after the %id name.
                case 0:
                    ZENLETIA_RESULT = ExpandBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                default:
                    break;
            }

            return ZENLETIA_RESULT;
        }

        /// <summary>
        /// Selects the rule body in apply; set only by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only env is passed on to the base ClosureAtom.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
                    : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid. Each case matches args into a frame and, when the
        /// match is not the empty stream, evaluates its body in env adjoined with that frame. exp
        /// is the calling form, used to choose between the collect-all mode (Callxoperator) and
        /// single-match mode.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ZENLETIA_RESULT = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stmp = null;
            switch (closureid)
            {
                // Ids 3 and 2 are the per-dimension mappers built in DefineSolutions.
                case 3:
                    stmp = BindOperator(args, env, globals);
                    if (stmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ZENLETIA_RESULT = ApplyOperator(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stmp.getHead()), globals);
                    }
                    break;
                case 2:
                    stmp = BindOperand(args, env, globals);
                    if (stmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ZENLETIA_RESULT = ApplyOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stmp.getHead()), globals);
                    }
                    break;
                // Id 4 takes no arguments; any argument marks the call as not matching.
                case 4:
                    // The empty PairFrame stands in for a match result, so EvaluateCondition runs
                    // in env adjoined with an empty frame.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        stmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        ZENLETIA_RESULT = EvaluateCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stmp.getHead()), globals);
                    }
                    else
                    {
                        stmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    stmp = BindArguments(args, env, globals);
                    if (stmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ZENLETIA_RESULT = ReduceRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stmp.getHead()), globals);
                    }
                    break;
                // Id 0 is the only case whose handling depends on exp.
                case 0:
                    stmp = ExpandSequence(args, env, globals);
                    if (stmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Outside Callxoperator, only the first matched frame is rewritten; under
                        // Callxoperator, every frame in the stream is rewritten through label 2
                        // and the results are combined by flatmap.
                        if (exp != SymbolAtoms.Callxoperator)
                        {
                            ZENLETIA_RESULT = QueryMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stmp.getHead()), globals);
                        }
                        else
                        {
                            ZENLETIA_RESULT = stmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
                default:
                    break;
            }

            // Fallback for a failed match. In collect-all mode it returns the empty stream,
            // meaning no solutions; otherwise a symbol exp is returned unchanged and anything else
            // raises.
            if (stmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolAtoms.Callxoperator)
                {
                    ZENLETIA_RESULT = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        ZENLETIA_RESULT = exp;
                    }
                    else
                    {
                        // A non-symbol form that no rule matched is reported as an
                        // OutOfTheLanguageException carrying that form.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }

            return ZENLETIA_RESULT;
        }

        /// <summary>
        /// Makes a closure with the same rule id over a new environment; the globals argument is
        /// null because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {

            return new RuleClosure(closureid, env, null);
        }
    }
}
