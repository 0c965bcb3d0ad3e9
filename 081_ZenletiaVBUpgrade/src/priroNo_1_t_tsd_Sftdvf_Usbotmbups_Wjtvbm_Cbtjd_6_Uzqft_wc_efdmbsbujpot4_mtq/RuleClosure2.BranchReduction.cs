/*
 * Evaluates pieces of a rule about event declarations, each working on a Kablok environment. The
 * Reduce methods take a condition that must already be a constant. A value that is not FALSE is
 * returned as it is. FALSE is handled in one of two ways: some methods return FALSE, and the
 * guarded ones run an IsEqual test on a conflict resolution scheme and pass its stream to a
 * numbered internal continuation. The two predicate methods build an event signature, pull its
 * five arguments into a fresh frame, and ask whether the prefixed name is shadowable.
 * ExecuteAndStore runs renaming-table actions in a fixed order and stores the declared event.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq {

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
public partial class RuleClosure2  : ClosureAtom {
/// <summary>
/// Acts like one step of an "or" chain. A constant that is not FALSE ends the chain and is
/// returned. FALSE means the next test has to be evaluated. Symbolic input is rejected because
/// nothing here can branch on an unreduced condition.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceIfTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (arg.symbolicP())
{throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
// The test is by reference, so only the Globals.FALSE object counts as false. Any other constant,
// including an empty list that is not that object, takes the pass-through path.
if ((object)(arg) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
{return (env.lookupVariable(MigrationSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomTable.RenamesName).crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.PmeSignatureType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomTable.EventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{env, globals}));}
// Any non-false constant comes back as the same object.
return arg;}

/// <summary>
/// After the symbolic check, the output is always the input. FALSE comes back as Globals.FALSE, and
/// every other constant is returned unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceFalseBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (arg.symbolicP())
{throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
if ((object)(arg) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
{return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
return arg;}

/// <summary>
/// Runs three renaming-table actions, then records the declared event. The order matters. AddRename
/// with the NameKeyword value runs first. RenameIfNecessary is asked about the name while that
/// entry is present. RemoveLastRename then drops the most recent entry. forceAllSolutions makes
/// each lazy result run immediately, so these side effects happen in this order.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExecuteAndStore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddRename, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
// Stores in NameConflictCorrection the result of RenameIfNecessary, called with the IdType of the
// NameKeyword value and FALSE as its two arguments. The stream returned by setVariable is forced
// as well.
env.setVariable(MigrationSymbols.NameConflictCorrection, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.RenameIfNecessary, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.IdType).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
// Called with no arguments. It has to come after the lookup above, or that lookup would not see
// the entry added first.
Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.RemoveLastRename, env.lookupVariable(MigrationSymbols.RenamingTable)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
// Pairs RenamesToName with the NameConflictCorrection value stored just above, through Epair. The
// result is stored as DeclaredEvent, and the stream from setVariable is this method's return
// value.
return env.setVariable(MigrationSymbols.DeclaredEvent, env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.RenamesToName).crossCons(env.lookupVariable(MigrationSymbols.NameConflictCorrection).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));}

/// <summary>
/// Returns TRUE only when the signature matches and the prefixed name is not shadowable. It returns
/// FALSE when the match fails or when the shadowable test gives anything but FALSE. Only the head
/// of the signature stream is examined, so any later solutions are ignored.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluatePredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.parser.sexpressions.Sexp first = env.lookupVariable(MigrationSymbols.PmeSignatureType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomTable.EventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundFrames = null;
// The frame starts empty, so PmeName and the other fields are seen only through the bindings that
// BindExpressionFrame adds.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cFr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // An empty stream, compared by reference with KStream.theEmptyStream, means the signature did
    // not have the expected functor or arity. In that case the method answers FALSE.
    if (!((object)(boundFrames = BindExpressionFrame(first, cFr, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
    {env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)boundFrames.getHead()));
        // Joins UserControlPrefix and the bound PmeName with StringAppend and passes the string to
        // IsShadowableProp. Any head other than FALSE counts as shadowable, and the predicate then
        // answers FALSE.
        if ((object)env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomTable.UserControlPrefix).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
        {return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        else 
            {return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }}
    else
    {return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }}

/// <summary>
/// wfeFunctorCheckExpression returns null when exp does not have the PmeSignatureType functor. That
/// case becomes the empty stream. Otherwise only the argument tail (cdr) is handed on for binding.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((object)(exp = (WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.PmeSignatureType)))) != null)
{return AddFrameBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
    }
else 
    {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}}

/// <summary>
/// Requires exactly five arguments; any other count, including zero, gives the empty stream. The
/// arguments are bound positionally to PmeClass, AccessType, PmeName, ReturnType and ArgTypes. For
/// a signature built from (EventName, nil, name, nil, segment), PmeClass gets EventName, AccessType
/// gets nil, PmeName gets the name, ReturnType gets nil and ArgTypes gets the segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  AddFrameBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 5)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PmeClass, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        // Each cdr step moves to the next argument. The length check above guarantees that car
        // exists for all five reads.
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AccessType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PmeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ReturnType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ArgTypes, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        // The frame itself is returned as the Flowable result. Callers take its head as the frame
        // to adjoin.
        return cframe;
    }
else 
    {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}}

/// <summary>
/// Has the same shape as ReduceIfTrue. A non-false constant passes through, and FALSE runs the same
/// IsEqual test on RenamesName. The stream goes to internal continuation 4 instead of 6.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceGuardedAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (arg.symbolicP())
{throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
if ((object)(arg) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
{return (env.lookupVariable(MigrationSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomTable.RenamesName).crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.PmeSignatureType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomTable.EventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{env, globals}));}
return arg;}

/// <summary>
/// After the symbolic check, the input is returned as is. FALSE maps to Globals.FALSE and other
/// constants are not changed.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceTrueBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (arg.symbolicP())
{throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
if ((object)(arg) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
{return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
return arg;}

/// <summary>
/// Builds and tests exactly as EvaluatePredicate does, but binds through BindExpressionTail. It
/// answers TRUE only when the five-argument match succeeds and IsShadowableProp returns FALSE for
/// the prefixed PmeName.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateNegatedPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.parser.sexpressions.Sexp first = env.lookupVariable(MigrationSymbols.PmeSignatureType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomTable.EventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundFrames = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cFr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // When there is no match, it answers FALSE directly rather than running the shadowable test.
    if (!((object)(boundFrames = BindExpressionTail(first, cFr, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
    {env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)boundFrames.getHead()));
        // Only a head that is the FALSE object gives TRUE. Any other result, including TRUE
        // itself, gives FALSE.
        if ((object)env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomTable.UserControlPrefix).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
        {return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        else 
            {return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }}
    else
    {return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }}

/// <summary>
/// Checks the PmeSignatureType functor the same way as BindExpressionFrame. On a match it passes
/// only the argument list to AddBindingsFromTail, and on null it returns the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindExpressionTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if ((object)(exp = (WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.PmeSignatureType)))) != null)
{return AddBindingsFromTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
    }
else 
    {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}}

/// <summary>
/// Binds the five arguments in the same positional order as AddFrameBindings. Any length other than
/// five produces the empty stream, and the caller reads that as "no match".
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  AddBindingsFromTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (exp.Length() == 5)
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PmeClass, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AccessType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PmeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ReturnType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ArgTypes, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
        return cframe;
    }
else 
    {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}}

/// <summary>
/// Unlike the other guarded reducers, GetConflictResolutionScheme gets two arguments here. They are
/// the event signature and GetAccessLevel applied to the Modifiers value. IsEqual compares the
/// resulting scheme with RenamesName, and each element goes to internal continuation 2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceGuardedSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (arg.symbolicP())
{throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
if ((object)(arg) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
{return (env.lookupVariable(MigrationSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomTable.RenamesName).crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.PmeSignatureType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomTable.EventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{env, globals}));}
// A non-false constant is returned and the scheme lookup does not run.
return arg;}

/// <summary>
/// Rejects symbolic input with UnknownErrorException. Otherwise it returns Globals.FALSE for FALSE
/// and the same object for any other constant.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceGuardedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (arg.symbolicP())
{throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
if ((object)(arg) == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
{return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
return arg;}
}}
