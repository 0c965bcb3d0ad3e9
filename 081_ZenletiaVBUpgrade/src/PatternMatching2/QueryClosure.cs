using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.PatternMatching2
{
    /// <summary>
    /// Closure whose apply runs one of four match-and-rewrite rules chosen by closureid. Each rule
    /// matches its argument list against a fixed shape and collects the captured parts as bindings
    /// in a frame. It then builds a replacement tree by applying builder functions looked up in the
    /// environment (DefSymbol, DotSymbol, VbArgSymbol and others), so the output's form depends on
    /// what those symbols are bound to. Stream operations such as flatmap and interleave re-enter
    /// the matcher through call, with a numeric label naming the next step.
    /// </summary>
    [System.Serializable]
    public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Selects the rule apply runs: 3 is the five-argument query, 2 and 1 rewrite a single
        /// VbSubDecl form, and 0 takes a corrector plus a VbSubDecl form. With any other value
        /// apply leaves both expr and result null and returns null. getcopy passes this value to
        /// the copy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only env reaches the base class, and apply and call later read it through the inherited
        /// env field; globals is not kept, which is why getcopy can pass null for it.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Each case runs its matcher first; a failed match returns KStream.theEmptyStream, and a
        /// success returns a frame whose getHead yields a Frame. When exp is not
        /// CallXOperatorSymbol, only that first frame is adjoined to env and rewritten. When it is,
        /// every matching frame is rewritten through flatmap, and the outputs are joined into one
        /// stream. Case 3 always rewrites just the first frame. The block after the switch handles
        /// a failed match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expr = null;
            
            switch (closureid)
            {
                
                case 3:
                    expr = BuildFiveBindingFrame(args, env, globals);
                    // Comparing against theEmptyStream by reference is how every matcher here
                    // reports failure, so a successful result has to be some other object.
                    if (expr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Adjoining puts SeriesParamName, ValueIndexParamName,
                        // MouseEventParamName, Args and MethodName in reach of the lookups that
                        // ExecuteQuery performs.
                        result = Run(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)expr.getHead()), globals);
                        
                    }
                    break;
                
                // Rule 2 expects exactly one argument: a VbSubDecl form whose name string contains
                // the UnderscoreChar marker. ExecuteAdjoined does the rewrite.
                case 2:
                    expr = EvaluateClauseHead(args, env, globals);
                    if (expr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // This reference comparison against CallXOperatorSymbol is the only thing
                        // deciding between the first-solution path and the all-solutions path.
                        if (exp != CommonSymbols.CallXOperatorSymbol)
                        {
                            result = ExecuteAdjoined(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)expr.getHead()), globals);
                            
                        }
                        else
                        {
                            // Label 14 in call adjoins each frame to this closure's own env and
                            // runs ExecuteAdjoined on it. One rewritten declaration comes out per
                            // match.
                            result = expr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { globals}));
                            
                        }
                    }
                    break;
                
                // Rule 1 matches the same VbSubDecl shape as rule 2, through a parallel set of
                // methods, and rewrites it with RunSecondAssertion.
                case 1:
                    expr = EvaluateFirstClause(args, env, globals);
                    if (expr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != CommonSymbols.CallXOperatorSymbol)
                        {
                            result = RunSecondAssertion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)expr.getHead()), globals);
                            
                        }
                        else
                        {
                            // Label 9 in call adjoins each matching frame and runs
                            // RunSecondAssertion, so every split of the name string gets its own
                            // rewrite.
                            result = expr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { globals}));
                            
                        }
                    }
                    break;
                
                // Rule 0 expects two arguments: a parameter corrector, then a VbSubDecl form.
                // DefineResult does the rewrite.
                case 0:
                    expr = EvaluateSecondClause(args, env, globals);
                    if (expr != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != CommonSymbols.CallXOperatorSymbol)
                        {
                            result = DefineResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)expr.getHead()), globals);
                            
                        }
                        else
                        {
                            // Label 4 in call adjoins each frame and runs DefineResult for it.
                            result = expr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals}));
                            
                        }
                    }
                    break;
                
            }
            // Reached only when the chosen matcher failed. With CallXOperatorSymbol the caller
            // gets an empty stream, meaning no solutions. Otherwise a symbol exp is handed back
            // unchanged, and any other value raises OutOfTheLanguageException.
            if (expr == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == CommonSymbols.CallXOperatorSymbol)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A SymbolAtom exp is returned as the result itself, so the caller receives
                    // the symbol rather than an empty stream.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        // The exception carries exp, the value that was neither
                        // CallXOperatorSymbol nor a symbol.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches exactly five arguments and binds them in order. For (s v m a n) the frame holds
        /// SeriesParamName=s, ValueIndexParamName=v, MouseEventParamName=m, Args=a and
        /// MethodName=n. A list of any other length, including empty, gives the empty stream. Each
        /// addBinding result is assigned back to cframe, so every step builds on the frame the
        /// previous step returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFiveBindingFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 5)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.SeriesParamNameSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ValueIndexParamNameSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.MouseEventParamNameSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ArgsSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.MethodNameSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Run only forwards to ExecuteQuery with the same environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExecuteQuery(env, globals);
        }
        /// <summary>
        /// Reads the Args binding and expects a segment of exactly six VbArg forms. From those it
        /// takes the six local names and produces a segment of seven statements. The statements
        /// define those names from the series, the value index and the mouse-event parameter, and
        /// insert a log entry between the button and shift definitions. When Args does not match,
        /// the result is an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expr;
            Frame cframe;

            // Args was bound by BuildFiveBindingFrame; lookupVariable returns a stream, and
            // getHead takes its first value as the Sexp to match.
            sexp = env.lookupVariable(CommonSymbols.ArgsSymbol).getHead();
            expr = null;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // EvaluateSegment succeeds only for a SegmentAtom whose list has exactly six VbArg
            // forms, each with three operands. The frame it returns holds SeriesIndex, ValueIndex,
            // Button, Shift, X and Y. Each is bound to the third operand of the matching form.
            if ((expr = EvaluateSegment(sexp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // After adjoining, env reaches both the five parameter bindings from apply and the
                // six names just matched; the definitions below read both sets.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)expr.getHead());
                // This integer type node is used only by the series index definition; the other
                // integer definitions build their own with a fresh Integer call.
                Flowable seriesIndexType = env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals);
                // Builds a Dot access from the series parameter name to the one-element list
                // holding ChartName. The list is created on first use and cached in the static
                // field MouseButtonsCompound of TeeChartMappingNames, and later calls reuse that
                // same Compound object.
                Flowable chartAccess = env.lookupVariable(CommonSymbols.DotSymbol).apply(env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.SeriesParamNameSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.IdSymbol).apply((TeeChartMappingNames.MouseButtonsCompound != null)?(TeeChartMappingNames.MouseButtonsCompound):(TeeChartMappingNames.MouseButtonsCompound = new Compound(TeeChartMappingNames.ChartName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                // Chains a second Dot onto chartAccess with the cached list holding SeriesName, so
                // the access reads series parameter, then ChartName, then SeriesName.
                Flowable seriesAccess = env.lookupVariable(CommonSymbols.DotSymbol).apply(chartAccess.crossCons(env.lookupVariable(CommonSymbols.IdSymbol).apply((TeeChartMappingNames.ButtonCompound != null)?(TeeChartMappingNames.ButtonCompound):(TeeChartMappingNames.ButtonCompound = new Compound(TeeChartMappingNames.SeriesName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                // Defines the matched SeriesIndex name as an integer. Its initializer is a Funcall
                // of the IndexOfName member on seriesAccess, with the series parameter name as its
                // single argument. The list holding IndexOfName is cached in
                // EventParameterCompound.
                Flowable seriesIndexDefinition = env.lookupVariable(CommonSymbols.DefSymbol).apply(env.lookupVariable(CommonSymbols.SeriesIndexSymbol).crossCons(seriesIndexType.crossCons(env.lookupVariable(CommonSymbols.FuncallSymbol).apply(env.lookupVariable(CommonSymbols.DotSymbol).apply(seriesAccess.crossCons(env.lookupVariable(CommonSymbols.IdSymbol).apply((TeeChartMappingNames.EventParameterCompound != null)?(TeeChartMappingNames.EventParameterCompound):(TeeChartMappingNames.EventParameterCompound = new Compound(TeeChartMappingNames.IndexOfName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.SeriesParamNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
                // Defines the matched ValueIndex name as an integer whose initializer is just the
                // identifier bound to ValueIndexParamName.
                Flowable valueIndexDefinition = env.lookupVariable(CommonSymbols.DefSymbol).apply(env.lookupVariable(CommonSymbols.ValueIndexSymbol).crossCons(env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.ValueIndexParamNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
                // Defines the matched Button name with a type built by Constructor from the cached
                // list holding MouseButtonsTypeName. It is initialized from the ButtonName member
                // of the mouse-event parameter.
                Flowable buttonDefinition = env.lookupVariable(CommonSymbols.DefSymbol).apply(env.lookupVariable(CommonSymbols.ButtonSymbol).crossCons(env.lookupVariable(CommonSymbols.ConstructorSymbol).apply((TeeChartMappingNames.ShiftCompound != null)?(TeeChartMappingNames.ShiftCompound):(TeeChartMappingNames.ShiftCompound = new Compound(TeeChartMappingNames.MouseButtonsTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.DotSymbol).apply(env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.MouseEventParamNameSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.IdSymbol).apply((TeeChartMappingNames.ModifierKeysCompound != null)?(TeeChartMappingNames.ModifierKeysCompound):(TeeChartMappingNames.ModifierKeysCompound = new Compound(TeeChartMappingNames.ButtonName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
                // The log entry passes LogmErrorBehaviorDifferent, OnClickSeriesMappingName,
                // EventParameterName, the bound MethodName and ShiftName, in that order, to
                // whatever LogAndGetEwiSymbol is bound to. It becomes the fourth statement of the
                // result.
                Flowable logEntry = env.lookupVariable(CommonSymbols.LogAndGetEwiSymbol).apply(env.lookupVariable(CommonSymbols.LogmErrorBehaviorDifferentSymbol).crossCons(TeeChartMappingNames.OnClickSeriesMappingName.crossCons(TeeChartMappingNames.EventParameterName.crossCons(env.lookupVariable(CommonSymbols.MethodNameSymbol).crossCons(TeeChartMappingNames.ShiftName.crossCons(Compound.nil))))), null, globals);
                // Defines the matched Shift name with a Constructor type from the cached list
                // holding KeysTypeName. It is initialized from the identifier ModifierKeysName and
                // does not read the mouse-event parameter.
                Flowable shiftDefinition = env.lookupVariable(CommonSymbols.DefSymbol).apply(env.lookupVariable(CommonSymbols.ShiftSymbol).crossCons(env.lookupVariable(CommonSymbols.ConstructorSymbol).apply((TeeChartMappingNames.XCompound != null)?(TeeChartMappingNames.XCompound):(TeeChartMappingNames.XCompound = new Compound(TeeChartMappingNames.KeysTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.IdSymbol).apply((TeeChartMappingNames.YCompound != null)?(TeeChartMappingNames.YCompound):(TeeChartMappingNames.YCompound = new Compound(TeeChartMappingNames.ModifierKeysName, Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
                // Defines the matched X name as an integer read from the XName member of the
                // mouse-event parameter. The list holding XName is cached in TChartCompound.
                Flowable xDefinition = env.lookupVariable(CommonSymbols.DefSymbol).apply(env.lookupVariable(CommonSymbols.XSymbol).crossCons(env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.DotSymbol).apply(env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.MouseEventParamNameSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.IdSymbol).apply((TeeChartMappingNames.TChartCompound != null)?(TeeChartMappingNames.TChartCompound):(TeeChartMappingNames.TChartCompound = new Compound(TeeChartMappingNames.XName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
                // Defines the matched Y name the same way from the YName member, cached in
                // EventCompound.
                Flowable yDefinition = env.lookupVariable(CommonSymbols.DefSymbol).apply(env.lookupVariable(CommonSymbols.YSymbol).crossCons(env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.DotSymbol).apply(env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.MouseEventParamNameSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.IdSymbol).apply((TeeChartMappingNames.EventCompound != null)?(TeeChartMappingNames.EventCompound):(TeeChartMappingNames.EventCompound = new Compound(TeeChartMappingNames.YName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
                // The seven statements are wrapped by the Segment builder in a fixed order: series
                // index, value index, button, log entry, shift, X, Y.
                return env.lookupVariable(CommonSymbols.SegmentSymbol).apply(seriesIndexDefinition.crossCons(valueIndexDefinition.crossCons(buttonDefinition.crossCons(logEntry.crossCons(shiftDefinition.crossCons(xDefinition.crossCons(yDefinition.crossCons(Compound.nil))))))), null, globals);
            }
            else
            {
                // Resetting to the empty frame means the adjoin below adds no bindings when the
                // argument list did not match.
                cframe = PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());
                // Applying Segment to Compound.nil yields the empty segment, so a failed match
                // inside ExecuteQuery still produces a value instead of the empty stream.
                return env.lookupVariable(CommonSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
        }
        /// <summary>
        /// Only a SegmentAtom is accepted; its segmentValue list is what the six-step chain walks.
        /// Any other Sexp fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return EvaluateSequence(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First of six chained steps, each handling one list element and passing the rest on
        /// through a flatmap label. Elements one to six bind SeriesIndex, ValueIndex, Button,
        /// Shift, X and Y. An empty list fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Every frame produced for the first element is continued by call label 19, which
                // runs EvaluateTail on exp.cdr with that frame as cframe.
                return EvaluateFourthForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second step: the head must be a three-operand VbArg form, whose third operand becomes
        /// ValueIndex. Each resulting frame continues through label 18. An empty rest, meaning only
        /// one element, fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateThirdForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Third step, binding Button from the head element and continuing through label 17.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateSecondForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Fourth step, binding Shift from the head element and continuing through label 16.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecond(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateDeclaredForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Fifth step, binding X from the head element and continuing through label 15 to the final
        /// step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThird(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateOperandForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Final step: exactly one element may remain. With seven elements, two remain after five
        /// steps, exp.cdr is not nil and the match fails; with five, the list is already nil here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return EvaluateOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A match is signalled by wfeFunctorCheckExpression returning non-null for VbArgSymbol.
        /// The returned value is cast to Compound and its cdr taken as the form's operands; on a
        /// null return the empty stream comes back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
            {
                return BindOperandFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly three operands; the first two are skipped and the third is bound to Y. For
        /// operands (f t n) Y becomes n. The VbArg forms built in this class put the variable name
        /// in that third place.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.YSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same VbArg check as EvaluateOperand, but hands the operands to the binder for X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
            {
                return BindDeclaredFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly three operands; the third is bound to X and the first two are ignored. Any other
        /// count fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclaredFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.XSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same VbArg check, leading to the binder for Shift.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDeclaredForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
            {
                return BindSecondFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly three operands; the third is bound to Shift.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ShiftSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same VbArg check, leading to the binder for Button.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
            {
                return BindThirdFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly three operands; the third is bound to Button.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ButtonSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same VbArg check, leading to the binder for ValueIndex.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
            {
                return BindFourthFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly three operands; the third is bound to ValueIndex.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ValueIndexSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same VbArg check, leading to the binder for SeriesIndex.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbArgSymbol)) != null)
            {
                return BindFifthFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly three operands; the third is bound to SeriesIndex, making it the first name
        /// captured from the Args segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.SeriesIndexSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for rule 2: starts from an empty frame and requires exactly one argument. Zero or
        /// two or more fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return EvaluateSelector(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The argument must be a VbSubDecl form; its operands go to BindSelectorFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSelector(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (CommonSymbols.VbSubDeclSymbol))) != null)
            {
                return BindSelectorFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first operand to Modifiers and the second to Type, then matches the third as
        /// the method name string. The remaining operands, which must number exactly four, are
        /// bound by label 13. A form with fewer than three operands fails at the first missing one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectorFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ModifiersSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.TypeSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                // Each frame from the name match is continued by label 13, which runs
                // BindFourFrame on the operands after the name.
                return EvaluateStringHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The four trailing operands are bound in order to Args, Imps, Body and HandlesName. For a
        /// VbSubDecl form with seven operands this finishes the frame; any other count fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ArgsSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ImpsSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.BodySymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.HandlesNameSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the name's characters first, then label 12 adds MethodName bound to the original
        /// string atom exp. Each split therefore also carries the full name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = EvaluateStringAtom(exp, cframe, env, globals);
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp, env, globals}));
        }
        /// <summary>
        /// Target of label 12: MethodName is bound to the whole name atom, not to one of the split
        /// parts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.MethodNameSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// Only a StringAtom is accepted; its toCharList list is what the split search walks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAtom(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return EvaluateCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The list is passed twice because the search needs its start, iseg, fixed while exp moves
        /// forward.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSegmentList(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Looks for the split point in the name: CompName is bound to the characters before an
        /// UnderscoreChar, and EventName to those after it, which must contain no further
        /// UnderscoreChar. For a b U c d (U the marker), positions a and b fail, and at U the frame
        /// gets CompName=ab and EventName=cd. With a U b U c only the last marker works, giving aUb
        /// and c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentList(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // lcframe keeps the frame without CompName, so later split attempts add a fresh
            // CompName instead of a second one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame lcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expr = null;
            // The SegmentAtom starts empty, from iseg to iseg. The binding holds this object, and
            // setEnd below widens it in place, so CompName always covers the characters skipped so
            // far.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.CompNameSymbol, seg));
            while (exp != Compound.nil)
            {
                if ((expr = EvaluateTailForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Returns the first successful split interleaved with a promise. Label 11
                    // resumes the search one character later, from lcframe with the same start
                    // iseg, so further splits are produced only when the stream asks for them.
                    return expr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { exp, iseg, lcframe, env, globals}));
                    
                }
                // Advancing exp and moving the segment end to it grows CompName by the character
                // just rejected.
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // When the loop ends, exp is nil, so EvaluateTailForm returns the empty stream and a
            // name with no usable split yields no frames.
            return EvaluateTailForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// The current character must equal UnderscoreChar; it is skipped and the rest is matched
        /// as EventName. A nil list or any other character fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailForm(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Compound.nil) && exp.car.equalp(TeeChartMappingNames.UnderscoreChar))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return EvaluateTailSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds EventName to a segment starting right after the marker and walks forward, widening
        /// it while characters are not UnderscoreChar. Reaching the end returns the frame. Meeting
        /// another marker returns the empty stream, which sends EvaluateSegmentList on to a later
        /// split.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expr = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame lcframe = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.EventNameSymbol, seg));
            while (exp != Compound.nil)
            {
                // CheckEndMarker inverts the marker test: it fails exactly on an UnderscoreChar
                // and otherwise returns lcframe.
                if ((expr = CheckEndMarker(exp.car, lcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single result is carried on in the loop; if the check ever yields several
                    // frames, each continues separately through label 10 from the next character.
                    if (expr.isSingletonStream())
                    {
                        lcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)expr.getHead();
                    }
                    else
                    {
                        return expr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp, iseg, env, globals}));
                        
                    }
                }
                else
                {
                    // Only an UnderscoreChar gets here; exp still holds it, so CheckEmptyTail
                    // fails and this split is dropped.
                    return CheckEmptyTail(exp, cframe, env, globals);
                }
                // Widening after each accepted character keeps EventName equal to everything from
                // iseg up to exp.
                seg.setEnd(exp);
            }
            // At loop end exp is nil, so CheckEmptyTail returns the frame that holds the finished
            // EventName.
            return CheckEmptyTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Fails when the element is the marker and succeeds otherwise, returning the incoming
        /// frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndMarker(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (MatchEndMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Succeeds with cframe only at the end of the list, so any unread characters make the
        /// match fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds with cframe only when exp equals UnderscoreChar; equalp is the comparison, not
        /// reference identity.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarker(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(TeeChartMappingNames.UnderscoreChar))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Rewrite for rule 2. Body gets a parameter-correction call placed ahead of its
        /// statements. The declaration is then rebuilt with a fixed four-parameter list: sender,
        /// series, value index and event args. Both are passed to whatever
        /// ChangeRubyEventParamsToWfcEventsSymbol is bound to, and the env must hold every binding
        /// made by the rule-2 matcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAdjoined(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The correction call receives SeriesVariableName, ValueIndexName, EventArgsName, the
            // original Args and MethodName. Seq's arguments are that call followed by the current
            // Body. setVariable must run before the declaration below looks Body up, or the
            // rebuilt sub would keep the old body.
            env.setVariable(CommonSymbols.BodySymbol, env.lookupVariable(CommonSymbols.SeqSymbol).apply(env.lookupVariable(CommonSymbols.TeeChartOnClickSeriesParameterCorrectionSymbol).apply(TeeChartMappingNames.SeriesVariableName.crossCons(TeeChartMappingNames.ValueIndexName.crossCons(TeeChartMappingNames.EventArgsName.crossCons(env.lookupVariable(CommonSymbols.ArgsSymbol).crossCons(env.lookupVariable(CommonSymbols.MethodNameSymbol).crossCons(Compound.nil))))), null, globals).crossAppend(env.lookupVariable(CommonSymbols.BodySymbol).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
            // Each parameter is built by VbArg as FALSE, a Constructor type and a name. This one
            // types EventSenderName with the cached list holding ObjectTypeName.
            Flowable eventSenderArg = env.lookupVariable(CommonSymbols.VbArgSymbol).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(CommonSymbols.ConstructorSymbol).apply((TeeChartMappingNames.MouseEventArgsCompound != null)?(TeeChartMappingNames.MouseEventArgsCompound):(TeeChartMappingNames.MouseEventArgsCompound = new Compound(TeeChartMappingNames.ObjectTypeName, Compound.nil)), null, globals).crossCons(TeeChartMappingNames.EventSenderName.crossCons(Compound.nil))), null, globals);
            // Series parameter: SeriesVariableName with a type from the cached list holding
            // SeriesTypeName. It uses the same name the correction call above receives.
            Flowable seriesArg = env.lookupVariable(CommonSymbols.VbArgSymbol).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(CommonSymbols.ConstructorSymbol).apply((TeeChartMappingNames.IndexOfCompound != null)?(TeeChartMappingNames.IndexOfCompound):(TeeChartMappingNames.IndexOfCompound = new Compound(TeeChartMappingNames.SeriesTypeName, Compound.nil)), null, globals).crossCons(TeeChartMappingNames.SeriesVariableName.crossCons(Compound.nil))), null, globals);
            // Value index parameter: ValueIndexName typed as integer.
            Flowable valueIndexArg = env.lookupVariable(CommonSymbols.VbArgSymbol).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(CommonSymbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(TeeChartMappingNames.ValueIndexName.crossCons(Compound.nil))), null, globals);
            // Event args parameter: EventArgsName with a type from the cached list holding
            // MouseEventArgsTypeName. The same cached field is reused by DefineResult.
            Flowable eventArgsArg = env.lookupVariable(CommonSymbols.VbArgSymbol).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(CommonSymbols.ConstructorSymbol).apply((TeeChartMappingNames.GraphicsCompound != null)?(TeeChartMappingNames.GraphicsCompound):(TeeChartMappingNames.GraphicsCompound = new Compound(TeeChartMappingNames.MouseEventArgsTypeName, Compound.nil)), null, globals).crossCons(TeeChartMappingNames.EventArgsName.crossCons(Compound.nil))), null, globals);
            // The four parameters are collected by the Segment builder in sender, series, value
            // index, event args order.
            Flowable parameters = env.lookupVariable(CommonSymbols.SegmentSymbol).apply(eventSenderArg.crossCons(seriesArg.crossCons(valueIndexArg.crossCons(eventArgsArg.crossCons(Compound.nil)))), null, globals);
            // The declaration keeps the matched Modifiers, Type, MethodName, Args, Imps and
            // HandlesName, and picks up the Body replaced above. The new parameter segment is
            // passed alongside it rather than inside it.
            Flowable declaration = env.lookupVariable(CommonSymbols.VbSubDeclSymbol).apply(env.lookupVariable(CommonSymbols.ModifiersSymbol).crossCons(env.lookupVariable(CommonSymbols.TypeSymbol).crossCons(env.lookupVariable(CommonSymbols.MethodNameSymbol).crossCons(env.lookupVariable(CommonSymbols.ArgsSymbol).crossCons(env.lookupVariable(CommonSymbols.ImpsSymbol).crossCons(env.lookupVariable(CommonSymbols.BodySymbol).crossCons(env.lookupVariable(CommonSymbols.HandlesNameSymbol).crossCons(Compound.nil))))))), null, globals);
            // The result is whatever ChangeRubyEventParamsToWfcEventsSymbol returns for the new
            // parameter segment and the rebuilt declaration.
            return env.lookupVariable(CommonSymbols.ChangeRubyEventParamsToWfcEventsSymbol).apply(parameters.crossCons(declaration.crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Entry for rule 1: exactly one argument, matched from an empty frame. It mirrors
        /// EvaluateClauseHead but continues through labels 8, 7, 6 and 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstClause(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return EvaluateFirstForm(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The argument must be a VbSubDecl form; anything else fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (CommonSymbols.VbSubDeclSymbol))) != null)
            {
                return BindFirstFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Modifiers and Type from the first two operands, then matches the name string. Each
        /// resulting frame goes to label 8, which needs exactly four more operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ModifiersSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.TypeSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                // Label 8 runs BindFourFrameAlternate on the operands after the name, once for
                // each split.
                return EvaluateFourthAlternateForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the four trailing operands to Args, Imps, Body and HandlesName, the same slots as
        /// in rule 2. Any count other than four fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourFrameAlternate(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ArgsSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ImpsSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.BodySymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.HandlesNameSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the name, then label 7 binds MethodName to the whole name atom in every resulting
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthAlternateForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = EvaluateAlternateString(exp, cframe, env, globals);
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp, env, globals}));
        }
        /// <summary>
        /// Target of label 7: MethodName holds the unsplit name atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddAlternateBinding(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.MethodNameSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// Accepts only a StringAtom and walks its character list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateString(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return EvaluateAlternateChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Start and current position begin at the same cell, so the CompName segment starts empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateChars(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateAlternateSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same split search as EvaluateSegmentList: CompName before an UnderscoreChar, EventName
        /// after it with no further marker. Given a U b U c it yields CompName=aUb and EventName=c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Later attempts restart from this frame, so each split carries a single CompName
            // binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame lcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expr = null;
            // The bound segment object is widened in place by setEnd, so CompName keeps up with
            // the loop.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.CompNameSymbol, seg));
            while (exp != Compound.nil)
            {
                if ((expr = EvaluateAlternateTailForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 6 resumes from the next character when more solutions are needed;
                    // interleave merges those with the current ones.
                    return expr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, iseg, lcframe, env, globals}));
                    
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil here, so this final attempt returns the empty stream.
            return EvaluateAlternateTailForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// The current character must be the UnderscoreChar marker, which is dropped before
        /// matching EventName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateTailForm(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Compound.nil) && exp.car.equalp(TeeChartMappingNames.UnderscoreChar))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return EvaluateAlternateTailSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds EventName to the characters after the marker. It fails if another marker follows
        /// and succeeds with the frame once the list ends.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateTailSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expr = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame lcframe = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.EventNameSymbol, seg));
            while (exp != Compound.nil)
            {
                // The check passes for every character except UnderscoreChar.
                if ((expr = CheckAlternateEndMarker(exp.car, lcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (expr.isSingletonStream())
                    {
                        lcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)expr.getHead();
                    }
                    else
                    {
                        // Label 5 would continue each frame from the next character if the check
                        // produced more than one.
                        return expr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals}));
                        
                    }
                }
                else
                {
                    // exp still holds the marker here, so the result is the empty stream.
                    return CheckAlternateEmptyTail(exp, cframe, env, globals);
                }
                // Keeps the end of EventName at the current position.
                seg.setEnd(exp);
            }
            return CheckAlternateEmptyTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverted marker test: empty stream on the marker, the incoming frame otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternateEndMarker(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (MatchAlternateEndMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Success only at the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternateEmptyTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches only the UnderscoreChar marker, using equalp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateEndMarker(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(TeeChartMappingNames.UnderscoreChar))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Rewrite for rule 1. Body gets a ConvCoordParams call, fed with the two parts of the
        /// split name, placed ahead of its statements. The declaration is then rebuilt with a
        /// two-parameter list, sender and graphics.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ConvCoordParams receives Graphics3DVariableName, the original Args, CompName and
            // EventName, the last two being the segments from the name split. Body must be
            // replaced before the declaration below reads it.
            env.setVariable(CommonSymbols.BodySymbol, env.lookupVariable(CommonSymbols.SeqSymbol).apply(env.lookupVariable(CommonSymbols.ConvCoordParamsSymbol).apply(TeeChartMappingNames.Graphics3DVariableName.crossCons(env.lookupVariable(CommonSymbols.ArgsSymbol).crossCons(env.lookupVariable(CommonSymbols.CompNameSymbol).crossCons(env.lookupVariable(CommonSymbols.EventNameSymbol).crossCons(Compound.nil)))), null, globals).crossAppend(env.lookupVariable(CommonSymbols.BodySymbol).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
            // Sender parameter, built exactly as in ExecuteAdjoined from the cached list holding
            // ObjectTypeName.
            Flowable eventSenderArg = env.lookupVariable(CommonSymbols.VbArgSymbol).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(CommonSymbols.ConstructorSymbol).apply((TeeChartMappingNames.MouseEventArgsCompound != null)?(TeeChartMappingNames.MouseEventArgsCompound):(TeeChartMappingNames.MouseEventArgsCompound = new Compound(TeeChartMappingNames.ObjectTypeName, Compound.nil)), null, globals).crossCons(TeeChartMappingNames.EventSenderName.crossCons(Compound.nil))), null, globals);
            // Graphics parameter: Graphics3DVariableName typed from the cached list holding
            // Graphics3DTypeName. The correction call above receives the same name.
            Flowable graphicsArg = env.lookupVariable(CommonSymbols.VbArgSymbol).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(CommonSymbols.ConstructorSymbol).apply((TeeChartMappingNames.SeriesCompound != null)?(TeeChartMappingNames.SeriesCompound):(TeeChartMappingNames.SeriesCompound = new Compound(TeeChartMappingNames.Graphics3DTypeName, Compound.nil)), null, globals).crossCons(TeeChartMappingNames.Graphics3DVariableName.crossCons(Compound.nil))), null, globals);
            // The parameter segment holds sender then graphics.
            Flowable parameters = env.lookupVariable(CommonSymbols.SegmentSymbol).apply(eventSenderArg.crossCons(graphicsArg.crossCons(Compound.nil)), null, globals);
            // The declaration reuses the matched parts and the updated Body in VbSubDecl's
            // seven-operand order.
            Flowable declaration = env.lookupVariable(CommonSymbols.VbSubDeclSymbol).apply(env.lookupVariable(CommonSymbols.ModifiersSymbol).crossCons(env.lookupVariable(CommonSymbols.TypeSymbol).crossCons(env.lookupVariable(CommonSymbols.MethodNameSymbol).crossCons(env.lookupVariable(CommonSymbols.ArgsSymbol).crossCons(env.lookupVariable(CommonSymbols.ImpsSymbol).crossCons(env.lookupVariable(CommonSymbols.BodySymbol).crossCons(env.lookupVariable(CommonSymbols.HandlesNameSymbol).crossCons(Compound.nil))))))), null, globals);
            // As in rule 2, the new parameters and the rebuilt declaration are handed together to
            // the ChangeRubyEventParamsToWfcEvents builder.
            return env.lookupVariable(CommonSymbols.ChangeRubyEventParamsToWfcEventsSymbol).apply(parameters.crossCons(declaration.crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Entry for rule 0: needs exactly two arguments. The first, whatever it is, is bound to
        /// ParameterCorrector. The second must be a VbSubDecl form. An empty list fails before any
        /// binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondClause(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if (exp == Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The corrector is stored as given; DefineResult later applies the value it finds
            // under ParameterCorrectorSymbol.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ParameterCorrectorSymbol, exp.car));
            exp = exp.cdr;
            // Exactly one argument must remain after the corrector, so three or more arguments, or
            // only one, fail.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return EvaluateClauseOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second argument must be a VbSubDecl form; its operands go to BindClauseFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseOperand(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.VbSubDeclSymbol)) != null)
            {
                return BindClauseFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Adds Modifiers and Type to the frame that already holds ParameterCorrector, then matches
        /// the name string. Each split continues through label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ModifiersSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.TypeSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                // Label 3 binds the four trailing operands for every split frame.
                return EvaluateClauseSegments(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Args, Imps, Body and HandlesName come from the last four operands; any other count fails
        /// the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseFourFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ArgsSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ImpsSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.BodySymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.HandlesNameSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the name, then label 2 binds MethodName to the whole atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseSegments(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = EvaluateClauseString(exp, cframe, env, globals);
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp, env, globals}));
        }
        /// <summary>
        /// Target of label 2: binds MethodName to the unsplit name atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSingle(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.MethodNameSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// Accepts only a StringAtom and walks its characters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseString(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return EvaluateClauseChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the list as both start and current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseChars(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateClauseSegmentList(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Third copy of the split search, binding CompName and EventName around the last
        /// UnderscoreChar. A name without the marker yields no frames, so rule 0 fails for it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseSegmentList(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame without CompName, reused by each later split attempt.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame lcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The segment is widened in place as the loop advances, so the binding stays current.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.CompNameSymbol, seg));
            while (exp != Compound.nil)
            {
                if ((result = EvaluateClauseTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 1 resumes the search one character later, on demand, with lcframe and
                    // the fixed start.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, lcframe, env, globals}));
                    
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil after the loop, so this returns the empty stream.
            return EvaluateClauseTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// The marker must be the current character; it is skipped before EventName is matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Compound.nil) && exp.car.equalp(TeeChartMappingNames.UnderscoreChar))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return EvaluateClauseTailSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds EventName to the characters after the marker and accepts only when no further
        /// marker appears before the end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseTailSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expr = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame lcframe = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.EventNameSymbol, seg));
            while (exp != Compound.nil)
            {
                // Any character other than UnderscoreChar lets the walk go on.
                if ((expr = CheckClauseEndMarker(exp.car, lcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (expr.isSingletonStream())
                    {
                        lcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)expr.getHead();
                    }
                    else
                    {
                        // Label 0 continues each frame from the next character if the check
                        // returns several.
                        return expr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals}));
                        
                    }
                }
                else
                {
                    // A second marker was found, so this split fails.
                    return CheckClauseEmptyTail(exp, cframe, env, globals);
                }
                // EventName is extended up to the current position.
                seg.setEnd(exp);
            }
            return CheckClauseEmptyTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverted marker test returning the frame for non-marker characters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClauseEndMarker(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (MatchClauseEndMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Returns the frame only when no characters remain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClauseEmptyTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes only for an element equal to UnderscoreChar.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseEndMarker(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(TeeChartMappingNames.UnderscoreChar))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Rewrite for rule 0. Unlike the other rewrites, it leaves Body untouched and defines
        /// NewBody. NewBody is Seq applied to a call of the bound ParameterCorrector value, given
        /// EventArgsName and the original Args, followed by the Body statements. The value returned
        /// by defineVariable is cast to Sexp and forced before the parameters are built. The
        /// declaration then uses NewBody instead of Body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.NewBodySymbol, env.lookupVariable(CommonSymbols.SeqSymbol).apply(env.lookupVariable(CommonSymbols.ParameterCorrectorSymbol).apply(TeeChartMappingNames.EventArgsName.crossCons(env.lookupVariable(CommonSymbols.ArgsSymbol).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(CommonSymbols.BodySymbol).crossAppend(Compound.nil)), null, globals))).forceAllSolutions();
            // Sender parameter, built as in the other rewrites from the shared cached type list.
            Flowable eventSenderArg = env.lookupVariable(CommonSymbols.VbArgSymbol).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(CommonSymbols.ConstructorSymbol).apply((TeeChartMappingNames.MouseEventArgsCompound != null)?(TeeChartMappingNames.MouseEventArgsCompound):(TeeChartMappingNames.MouseEventArgsCompound = new Compound(TeeChartMappingNames.ObjectTypeName, Compound.nil)), null, globals).crossCons(TeeChartMappingNames.EventSenderName.crossCons(Compound.nil))), null, globals);
            // Event args parameter typed from the cached list holding MouseEventArgsTypeName; its
            // name matches what the corrector call receives.
            Flowable eventArgsArg = env.lookupVariable(CommonSymbols.VbArgSymbol).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(CommonSymbols.ConstructorSymbol).apply((TeeChartMappingNames.GraphicsCompound != null)?(TeeChartMappingNames.GraphicsCompound):(TeeChartMappingNames.GraphicsCompound = new Compound(TeeChartMappingNames.MouseEventArgsTypeName, Compound.nil)), null, globals).crossCons(TeeChartMappingNames.EventArgsName.crossCons(Compound.nil))), null, globals);
            // This rule's parameter segment holds only sender and event args.
            Flowable parameters = env.lookupVariable(CommonSymbols.SegmentSymbol).apply(eventSenderArg.crossCons(eventArgsArg.crossCons(Compound.nil)), null, globals);
            // The sixth operand here is NewBody, so the corrector call ends up inside the rebuilt
            // sub while Body keeps its old value.
            Flowable declaration = env.lookupVariable(CommonSymbols.VbSubDeclSymbol).apply(env.lookupVariable(CommonSymbols.ModifiersSymbol).crossCons(env.lookupVariable(CommonSymbols.TypeSymbol).crossCons(env.lookupVariable(CommonSymbols.MethodNameSymbol).crossCons(env.lookupVariable(CommonSymbols.ArgsSymbol).crossCons(env.lookupVariable(CommonSymbols.ImpsSymbol).crossCons(env.lookupVariable(CommonSymbols.NewBodySymbol).crossCons(env.lookupVariable(CommonSymbols.HandlesNameSymbol).crossCons(Compound.nil))))))), null, globals);
            // Parameters and declaration are passed to the same builder used by rules 1 and 2.
            return env.lookupVariable(CommonSymbols.ChangeRubyEventParamsToWfcEventsSymbol).apply(parameters.crossCons(declaration.crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Continuation dispatcher for the flatmap functions and interleave promises created in
        /// this class; each label maps to one next step. For flatmap labels, arg is the current
        /// frame and state holds what was captured when the continuation was created. Promise
        /// labels 11, 6 and 1 ignore arg and restart the split search from the saved frame in
        /// state[2], one character past state[0]. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 19:
                    // Label 19: second element of the Args segment, continuing from the frame
                    // produced by the first.
                    result = EvaluateTail((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 18:
                    result = EvaluateBranch((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 17:
                    result = EvaluateSecond((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 16:
                    result = EvaluateThird((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 15:
                    result = EvaluateSingle((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 14:
                    // Labels 14, 9 and 4 adjoin to the closure's own env field, not an env from
                    // state. They store the result in the static InternalFunction.addjoinresult
                    // before passing it on, so that field holds the most recently adjoined
                    // environment.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = ExecuteAdjoined(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 13:
                    result = BindFourFrame((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 12:
                    result = AddSingleBinding((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 11:
                    // Labels 11, 6 and 1 skip one character from the position where the previous
                    // split succeeded and search again from there.
                    result = EvaluateSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 10:
                    // Labels 10, 5 and 0 continue an EventName walk, using arg as the frame and
                    // state for the position, start and env.
                    result = EvaluateTailSegments((Compound)state[0], (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 9:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = RunSecondAssertion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 8:
                    result = BindFourFrameAlternate((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 7:
                    result = AddAlternateBinding((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 6:
                    result = EvaluateAlternateSegments(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 5:
                    result = EvaluateAlternateTailSegments((Compound)state[0], (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 4:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = DefineResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 3:
                    result = BindClauseFourFrame((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
                    result = BindClauseSingle((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    result = EvaluateClauseSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 0:
                    result = EvaluateClauseTailSegments((Compound)state[0], (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// The copy keeps closureid but runs against the env given here. The constructor ignores
        /// its globals argument, so null is passed for it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
    }
}
