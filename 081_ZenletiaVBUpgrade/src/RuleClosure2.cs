/*
 * Rule bodies for a closure type in the Kablok runtime, where the integer id given at construction
 * picks which of four bodies apply runs. Each body first matches the call's argument list against
 * a fixed shape and binds the parts into a new frame; when the shape does not match, apply returns
 * the expression or the empty stream, or throws. Body 0 rebuilds a set of lookup tables, body 1
 * hands a segment to IterSegment together with a fresh id-2 closure, body 2 splits a string value
 * at DotCharacter and updates hash tables, and body 3 returns its bound argument. The pattern
 * matchers yield lazy streams of frames: the segment loops try each split point, return the first
 * success interleaved with a GenericPromise, and call routes the promise and flatmap labels back
 * into the matching methods with their saved state. Callers take only the head frame and force
 * each side-effecting step in order.
 */
namespace Zenletia.VBUpgrade
{
    #region Closure classes
    [System.Serializable]
    public class RuleClosure2
       : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the body that apply runs: 0, 1, 2 or 3. getcopy carries it over unchanged, and
        /// ApplyBoundProcedure creates closures with id 2.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the environment is passed to the base class,
        /// and the id goes into closureid.
        /// </summary>
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            this.closureid=cid;
        }

        /// <summary>
        /// Each case builds a frame from args and runs its body only when the shape matched, in env
        /// extended with that frame. A mismatch is signalled by frame being theEmptyStream, which
        /// the check after the switch handles.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null,frame = null;
            switch(closureid)
            {
                // Exactly one argument is bound to XValue and RunSetupSteps runs. For args (v),
                // XValue is v; for () or (v w) the frame is the empty stream and the fallback
                // below runs.
                case 2:
                    frame = BindSingleArgument(args, env, globals);
                    if (!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Only the head is adjoined; the binders used here return either one frame
                        // or the empty stream, never several alternatives.
                        rvalue = RunSetupSteps(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                    }
                break;
                // Needs a list of exactly two arguments; PathKeyword is bound to the second one
                // and the body returns it. For args (p q) the result is q.
                case 3:
                    frame = BindFirstArgument(args, env, globals);
                    if (!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        rvalue = LookupFirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                    }
                break;
                // Exactly one argument is bound to SegmentVar, then ApplyBoundProcedure passes it
                // to IterSegment.
                case 1:
                    frame = BindSecondArgument(args, env, globals);
                    if (!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        rvalue = ApplyBoundProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
                    }
                break;
                // Body 0 takes no arguments at all; any non-empty args list counts as a mismatch.
                case 0:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        // An empty frame is adjoined, so the body runs in a new scope over env
                        // that adds no bindings of its own.
                        frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        rvalue = RunInitialisation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
                    }
                    else
                    {
                        // Marks the mismatch so the fallback after the switch decides the result.
                        frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                break;
            };
            // Reached only when the argument shape did not match. If exp is the CallXOperator
            // object (compared by reference) the result is the empty stream, a symbol expression
            // is returned as it is, and anything else raises OutOfTheLanguageException carrying
            // exp.
            if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((object)exp == (object)KnownSymbols.CallXOperator)
                {
                    rvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    rvalue = exp;
                }
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return rvalue;
        }

        /// <summary>
        /// Binds the same rule body to a different environment. globals is passed as null, which
        /// the constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure2(closureid, env, null);
        }

        /// <summary>
        /// Continuation entry point. The GenericPromise and GenericInternalFunction objects built
        /// below hold this closure, a label and a state array, and land here. Labels 0, 1, 3 and 6
        /// resume a segment loop one position further on. Labels 2, 4 and 5 receive a matched frame
        /// in arg and extend it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            switch(label)
            {
                case 6:
                    // State is {split point, segment start, frame before the FirstSegment binding,
                    // env, globals}. Taking cdr of the saved split point restarts
                    // ExpandSegmentWithEnd one element later, so the next attempt binds a
                    // FirstSegment one element longer.
                    rvalue = ExpandSegmentWithEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
                case 5:
                    // Flatmap step of FlatmapSegmentTail: state[0] is the list after the matched
                    // element, and arg is a frame the element produced; the remainder is bound to
                    // SecondSegment in that frame.
                    rvalue = CollectSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 4:
                    // Flatmap step of FlatmapWithOperator: arg is a frame from ExpandFunctorPair,
                    // and state[0] is the whole expression it matched, which gets bound to
                    // MemberVar.
                    rvalue = BindRawExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 3:
                    // Same as label 6 but for the SegmentVar search started by
                    // MatchAltSegmentAtom.
                    rvalue = ExpandAltSegmentWithEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
                case 2:
                    // Same as label 5 but binds the remainder to ResultVar, for the alternate
                    // search.
                    rvalue = CollectAltSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 1:
                    // Resumes the LeftPart search over a string's characters one character later.
                    rvalue = ExpandCharListWithEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
                case 0:
                    // Resumes the ClassVar search one character later, keeping the LeftPart
                    // binding already held in the saved frame.
                    rvalue = ExpandTailAfterSkip(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            };
            return rvalue;
        }

        /// <summary>
        /// Accepts only a two-element list. The first cdr skips the first element, so PathKeyword
        /// is bound to the second: for (a b) it binds b. Any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if((exp.Length() == 2 ))
{
exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.PathKeyword)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
return cframe;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Reads PathKeyword from env, which apply has already extended with the frame from
/// BindFirstArgument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.PathKeyword)))));
}

/// <summary>
/// Accepts exactly one element: the condition rejects nil and any list whose cdr is not nil. For
/// (s) SegmentVar is bound to s; for () and (s t) the empty stream is returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.SegmentVar)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
return cframe;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Applies the IterSegment procedure to two arguments: a new id-2 closure over the current env and
/// the SegmentVar value. When that closure is later applied to exactly one argument, it runs
/// RunSetupSteps with XValue bound to that argument, in an env that still sees SegmentVar.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(KnownSymbols.IterSegment).apply(new RuleClosure2(2,env, globals).crossCons(env.lookupVariable(KnownSymbols.SegmentVar).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
}

/// <summary>
/// Same single-argument shape as BindSecondArgument, but binds XValue.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.XValue)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
return cframe;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// With XValue bound, defines in order: LibraryKeyword from GetLastLeftSide of XValue, LeftPart as
/// StringToSegment of LibraryKeyword, TempMember from GetRightSide of XValue, TempEntry as
/// StringToSegment of TempMember, and ClassKeyword from ResolveHeadAndAppend. Each result is forced
/// with forceAllSolutions before the next line, because later steps look up variables defined by
/// earlier ones; reordering would read a variable before this body defines it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSetupSteps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.LibraryKeyword, env.lookupVariable(KnownSymbols.GetLastLeftSide).apply(env.lookupVariable(KnownSymbols.XValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.LeftPart, env.lookupVariable(KnownSymbols.StringToSegment).apply(env.lookupVariable(KnownSymbols.LibraryKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.TempMember, env.lookupVariable(KnownSymbols.GetRightSide).apply(env.lookupVariable(KnownSymbols.XValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.TempEntry, env.lookupVariable(KnownSymbols.StringToSegment).apply(env.lookupVariable(KnownSymbols.TempMember).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.ClassKeyword, ResolveHeadAndAppend(env,globals))).forceAllSolutions();
	// Applies Puthash to three arguments, TempMember, the LibraryGlobals value and nil, and forces
	// it so the table update happens before the removals that follow.
	env.lookupVariable(KnownSymbols.Puthash).apply(env.lookupVariable(KnownSymbols.TempMember).crossCons(env.lookupVariable(KnownSymbols.LibraryGlobals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
	// Must come after the definitions above, since it reads LibraryKeyword, ClassKeyword and
	// TempMember.
	this.EvaluateBindingForms(env,globals).forceAllSolutions();
// The last Remhash, of XValue from the MapsTable value, is returned without being forced, so the
// caller decides when it runs.
return env.lookupVariable(KnownSymbols.Remhash).apply(env.lookupVariable(KnownSymbols.XValue).crossCons(env.lookupVariable(KnownSymbols.MapsTable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}

/// <summary>
/// Looks up LibraryKeyword in the LibraryTypes table with GetHash and takes the head of the result.
/// If that head is a segment containing an Epair form with exactly two arguments, the first such
/// form's arguments are bound to LibraryKeyword and TrueValue in a new frame, shadowing the
/// LibraryKeyword that RunSetupSteps defined, and ExecuteRemainingSteps runs. Otherwise nothing
/// more happens and Compound.nil is returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingForms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(KnownSymbols.GetHash).apply(env.lookupVariable(KnownSymbols.LibraryKeyword).crossCons(env.lookupVariable(KnownSymbols.LibraryTypes).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!((frame = MatchAltSegmentAtom(exp, cframe, env,  globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
// Only the head frame is taken, so only the first matching element is used; later splits held in
// the lazy stream are never forced.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead());
return ExecuteRemainingSteps(env,globals);
}
else
{
frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}

/// <summary>
/// Removes TempMember from the table that the_sexecuting returns for HashStructure and the matched
/// TrueValue, forces that removal, then continues in the same extended env.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRemainingSteps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	env.lookupVariable(KnownSymbols.Remhash).apply(env.lookupVariable(KnownSymbols.TempMember).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.HashStructure, env.lookupVariable(KnownSymbols.TrueValue)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
return ExecuteAlternateSteps(env,globals);
}

/// <summary>
/// Fetches ClassKeyword from that same table and matches the head against: any prefix, then an
/// Epair form whose second argument is a MultipleHashtableArrow form with exactly one argument,
/// then any rest. On a match, TempMember is removed from the table given for HashStructure and
/// MemberVar; otherwise Compound.nil is returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAlternateSteps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(KnownSymbols.GetHash).apply(env.lookupVariable(KnownSymbols.ClassKeyword).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.HashStructure, env.lookupVariable(KnownSymbols.TrueValue)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!((frame = MatchSegmentAtom(exp, cframe, env,  globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
// MemberVar here is the whole arrow form bound by BindRawExpression, not just its argument.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead());
return env.lookupVariable(KnownSymbols.Remhash).apply(env.lookupVariable(KnownSymbols.TempMember).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.HashStructure, env.lookupVariable(KnownSymbols.MemberVar)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}
else
{
frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}

/// <summary>
/// Only a SegmentAtom can match; its element list is searched by ExpandSegmentValue. Any other
/// value gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
return ExpandSegmentValue(exp.segmentValue(),cframe,env,globals);
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Starts with the split point at the list's start, so the first FirstSegment tried is empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return ExpandSegmentWithEnd(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds FirstSegment to a SegmentAtom running from iseg up to exp, then walks exp forward, trying
/// the rest of the list at each position. setEnd changes the atom that is already bound, so each
/// attempt sees the prefix up to the current position. For elements (a b c) where only b matches,
/// the try at a fails, the atom grows to (a), and the try at b succeeds with FirstSegment = (a).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentWithEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Kept without the FirstSegment binding, so a resumed search adds its own fresh SegmentAtom
// instead of stacking on this one.
Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.FirstSegment)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentatom))));
while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
if (!((frame = FlatmapSegmentTail(exp, cframe, env,  globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
return frame.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{exp,iseg,iframe,env,globals}));
exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
segmentatom.setEnd(exp);
};
// Here exp is nil, and FlatmapSegmentTail gives the empty stream for nil, so a search with no
// match ends empty.
return FlatmapSegmentTail(exp, cframe, env,  globals);
}

/// <summary>
/// Matches the element at exp with ExpandFunctorArguments, and for each frame it yields, label 5
/// binds the remainder after that element. A nil list has no element to match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ExpandFunctorArguments(exp.car, cframe, env,  globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp.cdr,env,globals}));
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Entered through label 5 with the frame the matched element produced.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindWholeSegment(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds SecondSegment to everything from exp to the end of the list. This always succeeds, so the
/// rest may be of any length, including empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.SecondSegment)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
}

/// <summary>
/// wfeFunctorCheckExpression gives null when exp is not an Epair form; otherwise the cdr of its
/// result, the argument list, goes to BindArgumentPair.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.Epair))== null))
return BindArgumentPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env,  globals);
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Requires exactly two arguments. The first is bound to FileVar, the second must be the only one
/// left and is matched by FlatmapWithOperator. For (f m), FileVar is f and m goes on; (f) and (f m
/// n) give the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.FileVar)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
return FlatmapWithOperator(exp.car,cframe,env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// exp must be a MultipleHashtableArrow form (checked by ExpandFunctorPair). Through label 4,
/// MemberVar is then bound to exp as received here in each frame that match yields.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapWithOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
frame = ExpandFunctorPair(exp, cframe, env,  globals);
return frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp,env,globals}));
}

/// <summary>
/// Always succeeds: adds MemberVar, bound to the saved expression, to the given frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.MemberVar)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
return cframe;
}

/// <summary>
/// Same functor check as ExpandFunctorArguments, but for MultipleHashtableArrow; the argument list
/// goes to BindLastArgument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.MultipleHashtableArrow))== null))
return BindLastArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env,  globals);
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Exactly one argument, bound to Flag; for (g), Flag is g, and no arguments or two or more give
/// the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.Flag)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
return cframe;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Same search as MatchSegmentAtom under other names: SegmentVar for the prefix, LibraryKeyword and
/// TrueValue for the two Epair arguments, and ResultVar for the rest.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
return ExpandAltSegmentValue(exp.segmentValue(),cframe,env,globals);
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Starts with an empty SegmentVar at the list's start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAltSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return ExpandAltSegmentWithEnd(exp, exp, cframe, env, globals);
}

/// <summary>
/// Like ExpandSegmentWithEnd: SegmentVar is bound to a SegmentAtom whose end moves forward with
/// setEnd at each failed position, and the first success is interleaved with a label 3 promise that
/// resumes one element later.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAltSegmentWithEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.SegmentVar)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentatom))));
while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
if (!((frame = FlatmapAltTail(exp, cframe, env,  globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
return frame.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp,iseg,iframe,env,globals}));
exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
segmentatom.setEnd(exp);
};
return FlatmapAltTail(exp, cframe, env,  globals);
}

/// <summary>
/// Matches the element at exp as an Epair form with two arguments; label 2 then binds what follows
/// it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapAltTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ExpandAltFunctor(exp.car, cframe, env,  globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr,env,globals}));
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectAltSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindAltWholeSegment(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds ResultVar to everything from exp to the end of the list; this always succeeds.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.ResultVar)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
}

/// <summary>
/// Returns the empty stream unless exp is an Epair form; the argument list of a match goes to
/// BindTwoNamedArguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAltFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.Epair))== null))
return BindTwoNamedArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env,  globals);
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Needs exactly two arguments: the first is bound to LibraryKeyword and the second to TrueValue.
/// For (k t), LibraryKeyword is k and TrueValue is t.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoNamedArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp.Length() == 2 ))
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.LibraryKeyword)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.TrueValue)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
return cframe;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Takes the head of XValue and, if it is a string atom whose characters split as LeftPart,
/// DotCharacter, ClassVar, DotCharacter, TempEntry, applies StringKeyword to the ClassVar segment.
/// Each segment stops at the earliest DotCharacter. Writing D for DotCharacter, characters (a D b D
/// c D d) give LeftPart (a), ClassVar (b) and TempEntry (c D d), and (D D c) gives empty LeftPart
/// and ClassVar. Otherwise XValue is returned as it is.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHeadAndAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(KnownSymbols.XValue).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(!((frame = MatchStringAtom(exp, cframe, env,  globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
// The match's LeftPart, ClassVar and TempEntry bindings are adjoined in front, so they shadow the
// LeftPart and TempEntry that RunSetupSteps defined, inside this method only.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead());
// crossAppend is used here in place of the crossCons used in the other calls, applied to the
// ClassVar segment.
return env.lookupVariable(KnownSymbols.StringKeyword).apply(env.lookupVariable(KnownSymbols.ClassVar).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
}
else
{
// No match: an empty frame is adjoined and XValue itself is returned, so ClassKeyword gets the
// unsplit value.
frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead());
return env.lookupVariable(KnownSymbols.XValue);
}
}

/// <summary>
/// Only a string atom can match; its characters are turned into a list with toCharList and
/// searched. Any other value gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
return ExpandCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

/// <summary>
/// Starts with an empty LeftPart at the first character.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return ExpandCharListWithEnd(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds LeftPart to a SegmentAtom that grows one character per failed position. At each position
/// SkipFirstAndExpand must see DotCharacter. The first success comes back interleaved with a label
/// 1 promise that resumes one character later.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCharListWithEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.LeftPart)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentatom))));
while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
if (!((frame = SkipFirstAndExpand(exp, cframe, env,  globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
return frame.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp,iseg,iframe,env,globals}));
exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
segmentatom.setEnd(exp);
};
return SkipFirstAndExpand(exp, cframe, env,  globals);
}

/// <summary>
/// Succeeds only if the next character equals DotCharacter under equalp; that character is
/// consumed, and the ClassVar search starts right after it, so the dot belongs to neither segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipFirstAndExpand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MigrationConstants.DotCharacter)))))
exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
return ExpandTailAfterSkip(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds ClassVar to a growing segment starting just after the first dot, stopping where
/// SkipOneExpand finds the next DotCharacter; label 0 resumes one character later.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTailAfterSkip(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.ClassVar)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentatom))));
while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
if (!((frame = SkipOneExpand(exp, cframe, env,  globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
return frame.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp,iseg,iframe,env,globals}));
exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
segmentatom.setEnd(exp);
};
// Here exp is nil, and SkipOneExpand gives the empty stream for nil, so a string without a second
// dot does not match.
return SkipOneExpand(exp, cframe, env,  globals);
}

/// <summary>
/// Same dot test as SkipFirstAndExpand; the second dot is consumed before TempEntry is bound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipOneExpand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MigrationConstants.DotCharacter)))))
exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
return BindSkippedTail(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds TempEntry to all remaining characters after the second dot, which may be empty or contain
/// more dots.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSkippedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.KSymbol)(KnownSymbols.TempEntry)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
}

/// <summary>
/// Runs InitKtypelibUtility with no arguments, then, for each of eight table variables in a fixed
/// order, replaces its value with CreateOptiHash applied to the current value and that table's
/// GetValue function.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunInitialisation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Forced first, so any change it makes to these variables is what the CreateOptiHash calls below
// read.
env.lookupVariable(KnownSymbols.InitKtypelibUtility).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
// Each step reads the variable's current value and writes the result back with setVariable, then
// forces it before the next table.
env.setVariable(KnownSymbols.LibraryTypes, env.lookupVariable(KnownSymbols.CreateOptiHash).apply(env.lookupVariable(KnownSymbols.LibraryTypes).crossCons(env.lookupVariable(KnownSymbols.LibraryTypesHashtableGetValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.InheritanceTable, env.lookupVariable(KnownSymbols.CreateOptiHash).apply(env.lookupVariable(KnownSymbols.InheritanceTable).crossCons(env.lookupVariable(KnownSymbols.InheritanceHashtableGetValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.ActivexEventInterface, env.lookupVariable(KnownSymbols.CreateOptiHash).apply(env.lookupVariable(KnownSymbols.ActivexEventInterface).crossCons(env.lookupVariable(KnownSymbols.AxEventsHashtableGetValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.AliasesTable, env.lookupVariable(KnownSymbols.CreateOptiHash).apply(env.lookupVariable(KnownSymbols.AliasesTable).crossCons(env.lookupVariable(KnownSymbols.AliasesHashtableGetValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.DefaultProperties, env.lookupVariable(KnownSymbols.CreateOptiHash).apply(env.lookupVariable(KnownSymbols.DefaultProperties).crossCons(env.lookupVariable(KnownSymbols.DefaultPropertiesHashtableGetValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.PropertiesTable, env.lookupVariable(KnownSymbols.CreateOptiHash).apply(env.lookupVariable(KnownSymbols.PropertiesTable).crossCons(env.lookupVariable(KnownSymbols.PropertiesHashtableGetValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.LibraryGlobals, env.lookupVariable(KnownSymbols.CreateOptiHash).apply(env.lookupVariable(KnownSymbols.LibraryGlobals).crossCons(env.lookupVariable(KnownSymbols.LibraryGlobalsHashtableGetValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
// The TypedFunctions step is the only one not forced here; its stream is returned as the body's
// result.
return env.setVariable(KnownSymbols.TypedFunctions, env.lookupVariable(KnownSymbols.CreateOptiHash).apply(env.lookupVariable(KnownSymbols.TypedFunctions).crossCons(env.lookupVariable(KnownSymbols.TypedFunctionsHashtableGetValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
}

}
    #endregion
}
