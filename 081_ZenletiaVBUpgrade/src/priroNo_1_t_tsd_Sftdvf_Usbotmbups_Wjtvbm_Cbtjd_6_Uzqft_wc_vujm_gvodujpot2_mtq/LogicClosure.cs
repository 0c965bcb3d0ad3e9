/*
 * Implements four rule procedures in one closure class, and closureid picks which one apply runs:
 * a mapping lookup for a type name and element that falls back to the type's ancestor (id 3), a
 * check on a DotMarker expression's left-side type followed by a HasMapping query (id 2), an
 * answer of FALSE for any arguments (id 1), and a string builder that combines Name and Pref (id
 * 0). Each apply first matches the argument list into a binding frame and then evaluates the body
 * in the environment extended with that frame. Deferred steps are packaged as
 * GenericInternalFunction or GenericPromise objects that carry this closure, a label and a state
 * array, and call routes each label back to the matching method. When no frame matches, apply
 * returns an empty stream, returns a symbol argument unchanged, or throws, depending on exp.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
    /// <summary>
    /// The class adds one field, closureid, which picks the procedure; the environment passed to
    /// the constructor goes to the ClosureAtom base.
    /// </summary>
    [Serializable()]
    public class LogicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Argument matcher for closure 3, producing frames that bind TypeCompleteName to the first
        /// argument and Elem to the second. The first element is bound and checked by
        /// ContinueDisjunction, and each surviving frame then goes through label 6 to
        /// EvaluateSingleTerm, which needs exactly one element left. For args (a b), a frame with
        /// both bindings comes out only when exactly two elements are given and neither IsString
        /// result is FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from PairFrame.nil, the empty frame that each binding step extends.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The state layout (rest of the list, env, globals) must match the indexes that
                // case 6 in call reads.
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ContinueDisjunction(BindRemainder(exp.car, cframe, env, globals), env, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                // An empty argument list yields the empty stream, which apply treats as no match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 6. It receives the frame produced by the first argument's check,
        /// plus the rest of the argument list. The test accepts only a list of exactly one element
        /// (non-nil with a nil cdr). So (b) goes on to bind Elem, while () or (b c) give the empty
        /// stream and the whole match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ContinueConjunction(BindFirstGoal(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs the IsString check on the Elem binding in matchresult and returns matchresult
        /// itself when the check passes. A one-item result is judged directly against FALSE. A
        /// longer result is flat-mapped through label 5, which keeps matchresult for each non-FALSE
        /// item and drops each FALSE one. A result of (TRUE FALSE TRUE) would therefore yield
        /// matchresult twice.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueConjunction(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An earlier failed step arrives as the empty stream and is passed straight on.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
                // The frame is adjoined to env so that the query can look up Elem by name.
                res = ApplyEnvironmentQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (res.isSingletonStream())
                    {
                        // A single non-FALSE answer keeps the frame unchanged; a single FALSE
                        // rejects it.
                        if (res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            res = matchresult;
                        }
                        else
                        {
                            res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // state[0] carries matchresult for case 5 in call.
                        res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { matchresult })));
                    }
                }
                return res;
            }
        }
        /// <summary>
        /// Applies the function bound to IsString to a one-element argument list holding the value
        /// bound to Elem; crossCons onto Compound.nil builds that list. The env passed in must
        /// already contain the frame with Elem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEnvironmentQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.IsString).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Elem).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binds Elem to exp without any check and returns the frame that addBinding produces; the
        /// check happens afterwards in ContinueConjunction.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Elem, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Same filter as ContinueConjunction, but it tests the TypeCompleteName binding through
        /// ApplyRemainderQuery and sends multi-item results through label 4. Each half must stay in
        /// step with its own label in call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueDisjunction(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
                // The adjoined frame makes TypeCompleteName visible to the query.
                res = ApplyRemainderQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (res.isSingletonStream())
                    {
                        if (res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            res = matchresult;
                        }
                        else
                        {
                            res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // state[0] carries matchresult for case 4 in call.
                        res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { matchresult })));
                    }
                }
                return res;
            }
        }
        /// <summary>
        /// Calls the function bound to IsString with a one-element argument list holding the value
        /// bound to TypeCompleteName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRemainderQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.IsString).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.TypeCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binds TypeCompleteName to the first argument; the returned frame is the matchresult that
        /// ContinueDisjunction filters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body of closure 3, run with TypeCompleteName and Elem bound. It builds a key with
        /// StringAppend of TypeCompleteName, Separator and Elem, and defines Mapping as
        /// GetMapAllSources of that key. It returns TRUE when IsNull of Mapping yields FALSE, and
        /// otherwise falls back to EvaluateAlternative, which tries the type's ancestor. For
        /// TypeCompleteName t and Elem e, the key is t, then Separator, then e.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNotProvable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.Mapping, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.GetMapAllSources).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.StringAppend).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.TypeCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.Separator).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Elem).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // This lookup reads the Mapping defined just above, so the define must stay first.
            if (env.lookupVariable(SymbolAtoms.IsNull).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Mapping).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // A non-null mapping for the exact key ends the search with TRUE.
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
                return EvaluateAlternative(env, globals);
        }
        /// <summary>
        /// Fallback when the exact key has no mapping: it defines ParentType as
        /// GetAncestorAllSources of TypeCompleteName. If ParentType is not null, it calls the
        /// function bound to HasMapping with two arguments, the GetExpr result from
        /// FormatExpression applied to ParentType and the same Elem. If ParentType is null, the
        /// answer is FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.ParentType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.GetAncestorAllSources).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.TypeCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // IsNull yielding FALSE means an ancestor value was found.
            if (env.lookupVariable(SymbolAtoms.IsNull).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.ParentType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.HasMapping).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetExpr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.FormatExpression)).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.ParentType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Elem).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Argument matcher for closure 2. It requires exactly one argument and hands it to
        /// EvaluateSequenceHead along with the empty frame. Zero, two or more arguments give the
        /// empty stream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
            exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    return EvaluateSequenceHead(exp.car, cframe, env, globals);
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts the argument only if wfeFunctorCheckExpression with DotMarker returns non-null.
        /// That result is treated as a compound, and its cdr, the operand list, goes to
        /// BindTwoArguments. Any other shape yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is reassigned to the checker's result, so the cdr below comes from that returned
            // value rather than from the original argument.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.DotMarker)) != null)
                return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two operands. It binds the first to Left and the second to IdSymbol,
        /// and each addBinding result becomes the frame for the next binding. For operands (x y)
        /// the returned frame holds Left = x and IdSymbol = y; one or three operands give the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Left, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 2, run with Left and IdSymbol bound. It defines LeftType as the
        /// GetTypeSymbol result that the SymbolTable value gives for Left, and checks the shape of
        /// that type with EvaluateSolvability. It returns FALSE when the shape is rejected.
        /// Otherwise it calls HasMapping with the complete name of LeftType, taken from the
        /// SymbolTable value, and the IdName of IdSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.LeftType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.SymbolTable)).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Left).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
            // EvaluateSolvability reads LeftType from env, so the define above must come first.
            if (EvaluateSolvability(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            // The argument list is (complete name of LeftType, IdName of IdSymbol), built by
            // crossCons onto Compound.nil.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.HasMapping).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.SymbolTable)).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.LeftType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.IdName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.IdSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Returns TRUE when EvaluateAlternatives yields anything other than the shared empty
        /// stream, else FALSE. It only reports whether a match exists; the frames it produces are
        /// discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSolvability(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first value of LeftType is tested.
            var exp = env.lookupVariable(SymbolAtoms.LeftType).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The comparison is by reference to KStream.theEmptyStream, so any other object
            // returned by interleave counts as success.
            if ((res = EvaluateAlternatives(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Two-way choice over the type expression. The first branch, RequireType, accepts it
        /// directly as a VbUserType. The second branch is held in a GenericPromise with label 2
        /// rather than run here, and accepts a FunTypeMarker form through EvaluateSourceGoal.
        /// interleave combines the first branch's result with the deferred second one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The starting frame is saved for the promise, so the second branch starts from the
            // same bindings as the first.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame prev_cframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aresult = null;
            aresult = RequireType(exp, cframe, env, globals);
            // The state order (exp, frame, env, globals) must match the indexes that case 2 in
            // call reads.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)aresult.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, prev_cframe, env, globals })));
        }
        /// <summary>
        /// Entry point for label 2; it forwards unchanged to EvaluateMatchedGoal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSourceGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateMatchedGoal(exp, cframe, env, globals);
        }
        /// <summary>
        /// Passes the frame through unchanged when AMHelper.isType reports exp as VbUserType, and
        /// yields the empty stream otherwise; it adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolAtoms.VbUserType, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Accepts exp only when wfeFunctorCheckExpression with FunTypeMarker returns non-null, and
        /// passes that result's operand list to EvaluateTypedPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtoms.FunTypeMarker)) != null)
                return EvaluateTypedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks an operand list whose first operand must be of VbUserType and whose remainder
        /// must be exactly one element, which goes on to EvaluateSegmentGoal. An empty list, a
        /// wrong first operand, or a remainder of zero, two or more elements yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolAtoms.VbUserType, exp.car, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Drops the checked first operand, so exp now holds only what follows it.
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Same one-element test used elsewhere: non-nil with a nil cdr.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
            exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    return EvaluateSegmentGoal(exp.car, cframe, env, globals);
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The remaining operand must be a SegmentAtom, whose segmentValue list is matched item by
        /// item; any other atom or compound gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return EvaluateSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts item matching with the whole segment passed both as the items still to match and
        /// as iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSegmentItems(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the segment list and requires every item to be a VbOptionalArgDeclaration, with
        /// progress_cframe tracking the frame after each item. While each check yields one frame
        /// the loop continues inline; a multi-frame result hands the rest of the list to label 1,
        /// which re-enters this method once per frame. An empty segment passes at once. For
        /// example, (d1 d2) matches when both items are declarations, while (d1 x) fails at x.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame progress_cframe = cframe;
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The result is kept in res so that its shape decides between the inline path and
                // the flatmap.
                if ((res = MatchItemType(exp.car, progress_cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Advances past the matched item before either continuing or capturing the
                    // rest of the list for label 1.
                    exp = exp.cdr;
                    if (res.isSingletonStream())
                    {
                        progress_cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
                    }
                    else
                    {
                        // The state (remaining items, iseg, env, globals) must match case 1 in
                        // call; the frame arrives there as arg.
                        return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals })));
                    }
                }
                else
                {
                    // Reached with exp still non-nil, so RequireEmptySegment returns the empty
                    // stream.
                    return RequireEmptySegment(exp, cframe, env, globals);
                }
            }
            // The loop has consumed every item, so exp is nil here and the frame passed in is
            // returned.
            return RequireEmptySegment(exp, cframe, env, globals);
        }
        /// <summary>
        /// Passes the frame through when isType reports exp as VbOptionalArgDeclaration and yields
        /// the empty stream otherwise; it adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolAtoms.VbOptionalArgDeclaration, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds with cframe only when no items remain; a leftover item means the segment did
        /// not fully match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument matcher for closure 1: it binds Other to a SegmentAtom that wraps the whole
        /// argument list, starting from the empty frame. The arguments are not inspected, so any
        /// list, including an empty one, is wrapped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                return BindSegmentAtom(exp, exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// The SegmentAtom is built from exp and Compound.nil, and the frame holding the Other
        /// binding is both assigned to cframe and returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Other, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Body of closure 1: it yields FALSE whatever is bound, so closure 1 answers FALSE for
        /// every argument list that StartSegmentMatch accepts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectAlways(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Argument matcher for closure 0: it needs exactly two arguments and binds the first to
        /// Name and the second to Pref. For args (n p) the frame holds Name = n and Pref = p; any
        /// other length yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Pref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 0, which compares the right side and the left side of Name using
        /// IsEqual, GetRightSide and GetLeftSide. When the sides are equal, it returns EmptyString
        /// if Name itself equals EmptyString, and otherwise Pref appended before Name. When they
        /// differ, it joins three parts with StringAppend: NameToPrefname of (left side, Pref),
        /// then Separator, then Pref appended before the right side. For Pref p and sides l and r
        /// that differ, the result is NameToPrefname(l, p), then Separator, then p followed by r.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessComparison(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // IsEqual gets its arguments in the order (right side, left side); any head other than
            // FALSE counts as equal.
            if (env.lookupVariable(SymbolAtoms.IsEqual).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.GetRightSide).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.GetLeftSide).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
                // Within the equal-sides case, a Name equal to EmptyString is singled out.
                if (env.lookupVariable(SymbolAtoms.IsEqual).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.EmptyString).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else
                {
                    res = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                // res only serves as a flag here: FALSE selects EmptyString, and TRUE selects
                // StringAppend of Pref and Name.
                return res.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Constants.EmptyString : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.StringAppend).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Pref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.StringAppend).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.NameToPrefname).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.GetLeftSide).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Pref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.Separator).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.StringAppend).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Pref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.GetRightSide).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Single callback for every deferred step created with this closure. label picks the step,
        /// and state holds the values captured at creation, which are read back by index and cast.
        /// Each creation site's label and state layout must therefore agree with its case here. arg
        /// is a frame for labels 1 and 6, a value whose head is a frame for labels 0, 3 and 7, and
        /// one query item for labels 4 and 5; label 2 ignores it. Labels not listed leave res null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (label)
            {
                // Callxoperator path of closure 3: each matched frame is adjoined to env, and
                // EvaluateNotProvable runs on it with globals taken from state[0].
                case 7:
                    {
                        // env here is the env member inherited by this closure, not an argument.
                        // The adjoined result is stored in the static
                        // InternalFunction.addjoinresult and read back on the next line.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateNotProvable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
                    }
                // Continuation of EvaluateConjunction: state holds (rest of args, env, globals),
                // and arg is the frame after the first argument matched.
                case 6:
                    {
                        var ar6 = arg;
                        res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateSingleTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)ar6, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Filter for ContinueConjunction: a query item other than FALSE yields the saved
                // matchresult, and FALSE returns the empty stream directly.
                case 5:
                    {
                        if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                        }
                        else
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                // The same filter, used by ContinueDisjunction.
                case 4:
                    {
                        if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                        }
                        else
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                // Callxoperator path of closure 2: EvaluateConditional runs on env extended with
                // each matched frame.
                case 3:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
                    }
                // The deferred second branch of EvaluateAlternatives; all of its arguments come
                // from state.
                case 2:
                    {
                        res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateSourceGoal((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                // Resumes EvaluateSegmentItems with the remaining items, once for each of the
                // several frames an item check produced.
                case 1:
                    {
                        var ar1 = arg;
                        res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateSegmentItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)ar1, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                // Callxoperator path of closure 1: RejectAlways runs for each matched frame.
                case 0:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)RejectAlways(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
                    }
            }
            return res;
        }
        /// <summary>
        /// Selects which of the four procedures apply runs; it is set by the constructor and
        /// carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only env goes to the base and cid to closureid.
        /// </summary>
        public LogicClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid: it runs the matching argument matcher and, if that yields a
        /// frame, runs the body. exp selects the mode. When exp is Callxoperator, cases 1 to 3
        /// flat-map the body over every matched frame; otherwise only the head frame is used and
        /// the body's result is returned directly. Any other closureid leaves init_aframe null, so
        /// the no-match block is skipped and null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The check after the switch compares init_aframe with the empty stream to detect a
            // failed match.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable init_aframe = null;
            switch (closureid)
            {
                // Closure 3 binds two arguments as TypeCompleteName and Elem, then performs the
                // mapping lookup in EvaluateNotProvable.
                case 3:
                    {
                        init_aframe = EvaluateConjunction(args, env, globals);
                        if (init_aframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            // Outside Callxoperator mode, only the first matched frame is used.
                            if (exp != SymbolAtoms.Callxoperator)
                            {
                                res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateNotProvable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)init_aframe.getHead()), globals);
                            }
                            else
                            {
                                // state holds only globals, because case 7 in call uses the
                                // closure's own env.
                                res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)init_aframe.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals })));
                            }
                        }
                        break;
                    }
                // Closure 2 binds one DotMarker argument as Left and IdSymbol, then runs
                // EvaluateConditional.
                case 2:
                    {
                        init_aframe = EvaluateSequence(args, env, globals);
                        if (init_aframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            if (exp != SymbolAtoms.Callxoperator)
                            {
                                res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)init_aframe.getHead()), globals);
                            }
                            else
                            {
                                // state holds only globals, for case 3 in call.
                                res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)init_aframe.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals })));
                            }
                        }
                        break;
                    }
                // Closure 1 wraps any argument list as Other, then runs RejectAlways.
                case 1:
                    {
                        init_aframe = StartSegmentMatch(args, env, globals);
                        if (init_aframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            if (exp != SymbolAtoms.Callxoperator)
                            {
                                res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)RejectAlways(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)init_aframe.getHead()), globals);
                            }
                            else
                            {
                                // state holds only globals, for case 0 in call.
                                res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)init_aframe.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals })));
                            }
                        }
                        break;
                    }
                // Closure 0 binds two arguments as Name and Pref and runs ProcessComparison on the
                // first frame; this case has no separate Callxoperator branch.
                case 0:
                    {
                        init_aframe = ExtractTwoArguments(args, env, globals);
                        if (init_aframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ProcessComparison(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)init_aframe.getHead()), globals);
                        }
                        break;
                    }
            }
            // No frame matched. In Callxoperator mode that is an empty answer; otherwise a symbol
            // exp is returned unchanged, and anything else raises OutOfTheLanguageException
            // carrying exp.
            if (init_aframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolAtoms.Callxoperator)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        return exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Binds the same procedure to another environment: the copy keeps closureid and takes env.
        /// It passes null for globals, which the constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new LogicClosure(closureid, env, null);
        }
    }
}
