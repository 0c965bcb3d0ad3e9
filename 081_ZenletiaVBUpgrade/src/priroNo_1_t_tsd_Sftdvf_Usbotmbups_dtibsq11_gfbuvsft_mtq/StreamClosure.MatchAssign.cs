/*
 * Matches s-expressions against fixed shapes and returns a stream of binding frames:
 * KStream.theEmptyStream means no match, and a returned Frame is one successful match.
 * ConsMatcher2 checks a form headed by EqualsKeyword whose first argument is an IdKeyword form
 * naming one value and whose second argument is any expression. It binds or checks VarName, binds
 * Assign1, and keeps the frame only when Assign1 does not equal the result of calling the Nothing
 * variable. EnvironmentMatcher22 binds a list's head to Structure, then scans the rest for a
 * SeqKeyword form, binding each skipped prefix as a segment. Steps are chained through flatmap
 * continuations and interleaved promises, each carrying an integer label and an object array that
 * call(label, state, arg) unpacks to resume the right step.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
    public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public partial class ConsMatcher2 : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            /// <summary>
            /// Accepts exactly one remaining element and binds it to Assign2. Example: (v) binds
            /// Assign2 to v and returns the extended frame; nil or (v w) gives the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssign2Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // The nil test comes first because reading exp.cdr is only meaningful on a
                // non-empty list.
                if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // The returned frame is the one addBinding produced, so it replaces cframe
                    // rather than relying on cframe being changed in place.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Assign2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    return cframe;
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Accepts only a form headed by IdKeyword and passes its argument list on; it checks
            /// the name against an existing VarName binding and never binds it.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // wfeFunctorCheckExpression gives null when exp is not a form with the expected
                // keyword at its head, which sends control to the empty stream below.
                exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.IdKeyword);
                if (exp != null)
                {
                    // The cast is made only after the check succeeds; cdr drops the keyword so
                    // MatchIdArgs sees only the arguments.
                    return MatchIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Needs exactly one argument, and that argument must be equalp to the first value
            /// already bound to VarName in cframe.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // More than one argument is a mismatch, not something to skip past.
                if ((object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Reads VarName with getBinding and no null test, so this path depends on VarName
                // having been bound by an earlier step of the same match.
                if (cframe.getBinding(ParserSymbols.VarName).firstValue().equalp(exp.car))
                {
                    return cframe;
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Entry for the EqualsKeyword form: the keyword check here is followed by argument
            /// matching in MatchEqualsArgs.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Same check as in MatchIdFunctor, but against EqualsKeyword; a null result means
                // the form has a different head or a different shape.
                exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.EqualsKeyword);
                if (exp != null)
                {
                    return MatchEqualsArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Matches the first argument as an id form and hands every resulting frame, together
            /// with the remaining arguments, to MatchEqualsRest.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatches = null;
                    // The id form may either bind VarName or check it against an existing binding;
                    // see MatchOrBindVarName.
                    headMatches = MatchIdFunctorBinding(exp.car, cframe, env, globals);
                    // Continuation label 1 stores the remaining arguments, env and globals. call
                    // case 1 then runs MatchEqualsRest with each frame from headMatches as the
                    // arg.
                    return headMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { (object)(exp.cdr), (object)(env), (object)(globals) }));
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Requires exactly one remaining argument, binds it to Assign1, then runs the frame
            /// through the Nothing test.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if ((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // Binding comes before filtering because EvaluateCondition reads Assign1 from
                    // the environment built from this frame.
                    return FilterByCondition(BindAssign1(exp.car, cframe, env, globals), env, globals);
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Keeps matchresult only if the condition evaluated over its bindings yields a value
            /// other than Globals.FALSE. The cast to Frame below means a non-empty matchresult must
            /// be a Frame, which BindAssign1 supplies.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByCondition(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                {
                    // Adjoining the frame to env makes the frame's bindings, Assign1 among them,
                    // visible to the variable lookups in EvaluateCondition.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = EvaluateCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                    if (condition == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    // A single result is decided at once: any value other than FALSE keeps the
                    // frame.
                    if ((condition.isSingletonStream()))
                    {
                        if ((condition != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            return matchresult;
                        }
                        else
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // For a condition stream with several values, label 0 maps each value to
                        // matchresult unless it is FALSE. For example, values TRUE, FALSE, TRUE
                        // emit the frame twice, and all-FALSE values emit nothing.
                        return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { (object)(matchresult) }));
                    }
                }
            }

            /// <summary>
            /// Calls Nothing with no arguments, then calls IsEqual on that result and the value of
            /// Assign1. It returns FALSE when IsEqual's first result is anything but FALSE, and
            /// TRUE otherwise, so the match survives only when Assign1 differs from Nothing's
            /// value.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // The Nothing variable is applied with the empty list as its arguments and null as
                // the second argument.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable nothingValue = env.lookupVariable(ParserSymbols.Nothing).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                // crossCons builds the argument list for IsEqual with Nothing's result first and
                // Assign1's value second, ending in nil.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable arguments = nothingValue.crossCons(env.lookupVariable(ParserSymbols.Assign1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                // Only the head of IsEqual's result stream is examined. Example: an equal result
                // makes this method return FALSE, so FilterByCondition drops the frame; a FALSE
                // result returns TRUE and the frame is kept.
                if ((object)(env.lookupVariable(ParserSymbols.IsEqual).apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
            }

            /// <summary>
            /// Always succeeds: it binds Assign1 to exp as it stands and returns the extended
            /// frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssign1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Assign1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
                return cframe;
            }

            /// <summary>
            /// Like MatchIdFunctor, but the name may be bound for the first time here instead of
            /// only being compared.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdFunctorBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.IdKeyword);
                if (exp != null)
                {
                    return MatchOrBindVarName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Needs exactly one argument. If VarName is already set, the argument must be equalp
            /// to it; otherwise the argument becomes VarName.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrBindVarName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // malformed covers both an empty argument list and one with more than one element.
                bool malformed = ((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (false == malformed)
                {
                    // A null value means VarName is unbound so far in this frame. Example: unbound
                    // with argument x binds VarName to x; bound to x with argument y yields the
                    // empty stream.
                    if ((object)cframe.getValue(ParserSymbols.VarName) != null)
                    {
                        if (!(cframe.getBinding(ParserSymbols.VarName).firstValue().equalp(exp.car)))
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // The first occurrence fixes the name, and later id forms in the same
                        // match must repeat it.
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    }
                    // Reached both when the existing binding agrees and after a new binding, so
                    // both cases yield a single frame.
                    return cframe;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Resumes a deferred step named by label. Cases 9, 7 and 5 unpack a five-element
            /// state, pass on the cdr of state[0], and ignore arg. Cases 8 to 1 unpack a
            /// three-element state and take the incoming frame from arg. Case 0 filters the value
            /// in arg.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
                switch (label)
                {
                    case 9: 
                    {
                        retVal = m269200(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    }
                    case 8: 
                    {
                        retVal = z1269201((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 7: 
                    {
                        retVal = m269202(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    }
                    case 6: 
                    {
                        retVal = z1269203((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 5: 
                    {
                        retVal = z1269213(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    }
                    case 4: 
                    {
                        retVal = m269214((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 3: 
                    {
                        retVal = m269224((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 2: 
                    {
                        retVal = MatchAssign2Rest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 1: 
                    {
                        // Label 1 is the continuation created in MatchEqualsArgs, with state
                        // holding the remaining arguments, env and globals.
                        retVal = MatchEqualsRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                    case 0: 
                    {
                        // Label 0 comes from FilterByCondition: arg is one condition value, and
                        // state[0] is the frame to keep.
                        if ((object)arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            retVal = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]);
                        }
                        else
                        {
                            // Returns the empty stream directly, so the shared return of retVal
                            // below is not reached.
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                }
                return retVal;
            }

            /// <summary>
            /// Matcher entry point; it hands the whole expression and the starting frame to
            /// z1269257 and returns its stream.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return z1269257(exp, cframe, env, globals);
            }
        }

        [System.Serializable]
        public partial class EnvironmentMatcher22 : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            /// <summary>
            /// Every method shown here has a parameter named env, which hides this field, so those
            /// bodies use the environment passed to the call.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            public EnvironmentMatcher22(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                env = e;
            }

            /// <summary>
            /// Accepts any expression that wfeCheckExpression turns into a non-null list and
            /// matches it from its head.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
                if (exp != null)
                {
                    // The cast relies on wfeCheckExpression having returned a list when it
                    // returned anything at all.
                    return MatchStructureHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Binds the first element to Structure, then searches the remaining elements for a Seq
            /// form, treating whatever comes before it as a segment.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructureHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Structure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // The rest is passed as both the current position and the segment start, so St1
                // begins empty.
                return MatchSegmentSt1(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Tries each position from exp onward as the place where a Seq form starts. St1 covers
            /// the elements skipped before that position. Example: for (p (seq ...) q), p fails as
            /// a Seq form, so St1 grows to (p), and then the Seq form matches.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSt1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // startFrame keeps the frame from before this attempt's St1 binding, so a resumed
                // search starts from a frame without it.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
                // The segment runs from iseg to exp and is empty at first because both point to
                // the same cell.
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                // The segment object is bound before the loop. The setEnd calls below change that
                // same object, so the binding covers every element skipped so far.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.St1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
                while ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // The first position whose element matches ends the loop. setEnd is not called
                    // after this point, so St1 is final for the frames returned here.
                    if ((object)(matches = (MatchSeqElement(exp, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // These matches are interleaved with a GenericPromise under label 5. It
                        // carries the current position, segment start, starting frame, env and
                        // globals, so positions further along can still yield matches.
                        return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { (object)exp, (object)iseg, (object)startFrame, (object)env, (object)globals }));
                    }
                    else
                    {
                        // No match here, so the skipped element joins St1, whose end moves past
                        // it.
                        exp = exp.cdr;
                        segment.setEnd(exp);
                    }
                }
                // Runs only once exp is nil, where MatchSeqElement gives the empty stream, so a
                // list with no matching element produces no frames.
                return MatchSeqElement(exp, cframe, env, globals);
            }

            /// <summary>
            /// Matches the element at the head of exp as a Seq form and continues with the elements
            /// after it.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatches = null;
                    headMatches = MatchSeqFunctor(exp.car, cframe, env, globals);
                    // Continuation label 4 stores the tail after the matched element along with
                    // env and globals; each frame from headMatches becomes the arg of that step.
                    return headMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { (object)(exp.cdr), (object)(env), (object)(globals) }));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Always succeeds with one frame, binding St2 to every element from exp to the end of
            /// the list.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSt2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return BindSegmentSt2(exp, exp, cframe, env, globals);
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSt2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // SegmentAtom(exp, nil) spans from exp to the end of the list. When exp is nil the
                // segment is empty, and the binding is still added.
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.St2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            /// <summary>
            /// Accepts only a form headed by SeqKeyword and matches its arguments.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.SeqKeyword);
                if (exp != null)
                {
                    // The cast comes after the null check; cdr removes the keyword so only the Seq
                    // form's arguments are scanned.
                    return MatchSeqArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Starts the S3 segment empty, with exp serving as both start and current
                // position.
                return MatchSegmentS3(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Same scan as MatchSegmentSt1, run over the Seq form's arguments. S3 holds the
            /// arguments skipped before the first one that MatchSeqItem accepts.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentS3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Saved before S3 is bound so that a resumed search can bind a fresh S3 over this
                // frame.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                // Bound once and then widened through setEnd as arguments are skipped; the binding
                // shares the object.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
                while ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    if ((object)(matches = (MatchSeqItem(exp, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Label 3 carries the position, segment start, starting frame, env and
                        // globals, so the search can go on past this position.
                        return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { (object)exp, (object)iseg, (object)startFrame, (object)env, (object)globals }));
                    }
                    else
                    {
                        // This argument did not match as an item, so it becomes part of S3.
                        exp = exp.cdr;
                        segment.setEnd(exp);
                    }
                }
                // exp is nil here, and MatchSeqItem then yields the empty stream.
                return MatchSeqItem(exp, cframe, env, globals);
            }

            /// <summary>
            /// Matches the head argument as an item and passes each resulting frame, with the
            /// arguments after it, to continuation label 2.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatches = null;
                    headMatches = MatchItem(exp.car, cframe, env, globals);
                    // State holds the tail after the matched item, env and globals; the frame
                    // itself arrives later as arg.
                    return headMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { (object)(exp.cdr), (object)(env), (object)(globals) }));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Always yields one frame, binding S4 to all arguments from exp onward.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestS4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return BindSegmentS4(exp, exp, cframe, env, globals);
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentS4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Same construction as the St2 segment: from exp to the end, empty when exp is
                // nil.
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S4, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            /// <summary>
            /// Runs z1269105 on the item, then runs each resulting frame through continuation label
            /// 1.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemMatches = null;
                itemMatches = z1269105(exp, cframe, env, globals);
                // Unlike the other continuations here, this state stores the item itself rather
                // than a tail, along with env and globals.
                return itemMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { (object)(exp), (object)(env), (object)(globals) }));
            }
        }
    }
}
