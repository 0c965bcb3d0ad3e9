namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq
{
/// <summary>
/// Closure atom with four clauses, 0 to 3, selected by closureid; env comes from the ClosureAtom
/// base and is the environment each clause body runs in once the bound frame is adjoined. Clause 3
/// takes exactly three arguments, clauses 2 and 0 exactly two, and clause 1 any non-empty list.
/// </summary>
[System . Serializable]
public class AppendClosure : Zenletia . Kablok . Runtime . parser . sexpressions . atoms . ClosureAtom
{
/// <summary>
/// Matches clause 3: only a list of exactly three items succeeds, bound in order to
/// CutNamespaceSymbol, XSymbol and YSymbol, so (a b c) gives CutNamespaceSymbol=a, XSymbol=b,
/// YSymbol=c. Any other length returns KStream.theEmptyStream, the sentinel apply tests by
/// reference.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable BindThreeArgs (Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
// Starts from PairFrame.nil and keeps the value each addBinding returns, so the frame handed back
// holds every binding added before it.
Zenletia . Kablok . Runtime . evaluator . environments . Frame result = Zenletia . Kablok . Runtime . evaluator . environments . PairFrame . nil;
if (exp . Length (  ) == 3) {
result = result . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . CutNamespaceSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) exp . car        ) ) ;
// Advancing exp after each binding makes exp.car the next argument; after the third advance exp is
// past the end of the list.
exp = exp . cdr        ;
result = result . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . XSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) exp . car        ) ) ;
exp = exp . cdr        ;
result = result . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . YSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) exp . car        ) ) ;
exp = exp . cdr        ;
return result;
}
                else  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                 }

}

/// <summary>
/// Body of clause 3. Applies the function bound to StringPredicateSymbol to a one-item list of the
/// CutNamespaceSymbol value and compares the head of its result by reference with Globals.FALSE. On
/// FALSE it applies the DotSymbol function to a two-item list: the ResArrowSymbol function applied
/// to the XSymbol value, then to the YSymbol value. On any other head it applies the IdSymbol
/// function to a one-item list of the CutNamespaceSymbol value.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable EvaluateConditional ( Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
// Each argument list is built by crossCons onto Compound.nil, so a value v becomes (v), and null
// is passed as exp to every nested apply; only the first element of the predicate's result is
// tested.
return env.lookupVariable( Symbols.StringPredicateSymbol ).apply( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) env.lookupVariable( Symbols.CutNamespaceSymbol ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals ).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable( Symbols.DotSymbol ).apply( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) env.lookupVariable( Symbols.ResArrowSymbol ).apply( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) env.lookupVariable( Symbols.XSymbol ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals ).crossCons( env.lookupVariable( Symbols.ResArrowSymbol ).apply( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) env.lookupVariable( Symbols.YSymbol ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) , ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals) : env.lookupVariable( Symbols.IdSymbol ).apply( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) env.lookupVariable( Symbols.CutNamespaceSymbol ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals) ;
}

/// <summary>
/// Matches clause 2: exactly two items, bound to CutNamespaceSymbol and IdNameSymbol in that order;
/// any other length yields KStream.theEmptyStream.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable BindTwoArgs ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
Zenletia . Kablok . Runtime . evaluator . environments . Frame result = Zenletia . Kablok . Runtime . evaluator . environments . PairFrame . nil;
if (exp . Length (  ) == 2) {
result = result . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . CutNamespaceSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) exp . car        ) ) ;
exp = exp . cdr        ;
result = result . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . IdNameSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) exp . car        ) ) ;
exp = exp . cdr        ;
return result;
}
                else  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                 }

}

/// <summary>
/// Body of clause 2. Tests the CutNamespaceSymbol value with the StringPredicateSymbol function as
/// clause 3 does, picks the IdNameSymbol value when the head is Globals.FALSE and the
/// CutNamespaceSymbol value otherwise, and applies the IdSymbol function to a one-item list of the
/// chosen value. For arguments (a b) with a FALSE head, the call made is the IdSymbol function
/// applied to (b).
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable ApplySelected ( Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
return env.lookupVariable( Symbols.IdSymbol ).apply( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) ( env.lookupVariable( Symbols.StringPredicateSymbol ).apply( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) env.lookupVariable( Symbols.CutNamespaceSymbol ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals ).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable( Symbols.IdNameSymbol ) : env.lookupVariable( Symbols.CutNamespaceSymbol ) ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals ) ;
}

/// <summary>
/// Matches clause 1: any non-empty list. The first item is bound to IdNameSymbol and the remainder
/// goes to BindSegmentRest; Compound.nil yields KStream.theEmptyStream.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable BindHeadRest ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
Zenletia . Kablok . Runtime . evaluator . environments . Frame result = Zenletia . Kablok . Runtime . evaluator . environments . PairFrame . nil;
if (exp != Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound . nil) {
result = result . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . IdNameSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) exp . car        ) ) ;
exp = exp . cdr        ;
}
                else  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                 }
// exp has already moved past the first item, so for (a b c) the segment is built over (b c), and
// for a one-item list over Compound.nil.
return BindSegmentRest ( exp , exp , result , env , globals  ) ;
}

/// <summary>
/// Adds TypesSymbol bound to a SegmentAtom running from exp to Compound.nil, and returns the
/// extended frame as the Flowable the caller passes on.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable BindSegmentRest ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound iseg , Zenletia . Kablok . Runtime . evaluator . environments . Frame cframe , Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
return cframe = cframe . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . TypesSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) new Zenletia . Kablok . Runtime . parser . sexpressions . atoms . SegmentAtom ( exp , ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound ) Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound . nil       )      )     ) ;
}

/// <summary>
/// Body of clause 1. Applies the ResArrowSymbol function to a one-item list of the TypesSymbol
/// segment, passes that result through crossAppend with Compound.nil, conses the IdNameSymbol value
/// in front, and applies the GenericIdSymbol function to the resulting list.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable CallWithTail ( Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
return env.lookupVariable( Symbols.GenericIdSymbol ).apply( env.lookupVariable( Symbols.IdNameSymbol ).crossCons( env.lookupVariable( Symbols.ResArrowSymbol ).apply( env.lookupVariable( Symbols.TypesSymbol ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals ).crossAppend( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals ) ;
}

/// <summary>
/// Matches clause 0: exactly two items, bound to ModuleSymbol and NameSymbol in that order; any
/// other length yields KStream.theEmptyStream.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable BindTwoLabeled ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
Zenletia . Kablok . Runtime . evaluator . environments . Frame result = Zenletia . Kablok . Runtime . evaluator . environments . PairFrame . nil;
if (exp . Length (  ) == 2) {
result = result . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . ModuleSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) exp . car        ) ) ;
exp = exp . cdr        ;
result = result . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . NameSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) exp . car        ) ) ;
exp = exp . cdr        ;
return result;
}
                else  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                 }

}

/// <summary>
/// Body of clause 0. The first list item is the IdSymbol function applied to (ModuleSymbol value),
/// and the tail is the ResArrowSymbol function applied to (NameSymbol value), passed through
/// crossAppend with Compound.nil. For arguments (m n) the DotSymbol function is applied to
/// IdSymbol(m) consed onto ResArrowSymbol(n).
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable BuildCombinedCall ( Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
return env.lookupVariable( Symbols.DotSymbol ).apply( env.lookupVariable( Symbols.IdSymbol ).apply( env.lookupVariable( Symbols.ModuleSymbol ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals ).crossCons( env.lookupVariable( Symbols.ResArrowSymbol ).apply( env.lookupVariable( Symbols.NameSymbol ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals ).crossAppend( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals ) ;
}

/// <summary>
/// Callback for the GenericInternalFunction that apply's clause 1 builds with label 0. Each arg is
/// one element of the bound-frame stream; its head is adjoined to the closure's env, and clause 1's
/// body runs with the Globals saved as state[0]. Any other label returns null.
/// </summary>
public override Zenletia . Kablok . Runtime . evaluator . streams . Flowable call ( int label , object [] state , Zenletia . Kablok . Runtime . parser . sexpressions . Sexp arg  )
{
Zenletia . Kablok . Runtime . evaluator . streams . Flowable result = null;
switch (label) {
case (0 ) :
// The adjoined environment is stored in the static InternalFunction.addjoinresult field, which
// other closures also write, and is read back from it on the next line.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) arg.getHead(  )  );
return CallWithTail( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ( Zenletia.Kablok.Runtime.evaluator.Globals )state[  0 ] );

}
return result;
}
/// <summary>
/// Selects which clause apply runs; set once by the constructor and carried over by getcopy. Values
/// outside 0 to 3 match no case.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is accepted but not stored; only env reaches the ClosureAtom base, where the clause
/// bodies find it as env.
/// </summary>
public AppendClosure( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
{
closureid = cid;
}
                /// <summary>
                /// Runs the clause chosen by closureid: its Bind method matches args, and on a
                /// match the body runs in env adjoined with the frame at the head of l. l starts as
                /// null, so a closureid outside 0 to 3 skips the fall-back below and returns null.
                /// </summary>
                override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable l = null;
switch(closureid)
{
case 3:
l = BindThreeArgs( args, env, globals );
if (l != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
result = EvaluateConditional( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) l.getHead() ), globals );
}
break;
case 2:
l = BindTwoArgs( args, env, globals );
if (l != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
result = ApplySelected( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) l.getHead() ), globals );
}
break;
case 1:
l = BindHeadRest( args, env, globals );
if (l != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// With CallXOperatorSymbol as exp, every frame in l is handed to call with label 0 through
// flatmap; any other exp runs CallWithTail once, on the frame at the head of l.
if (exp != Symbols.CallXOperatorSymbol)
{
result = CallWithTail( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )l.getHead() ), globals);
}
else
{
                        // The object array puts globals at state[0], the slot call reads back.
                        result = l.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 0, new object[] { globals } ) );
}
}
break;
case 0:
l = BindTwoLabeled( args, env, globals );
if (l != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
result = BuildCombinedCall( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) l.getHead() ), globals );
}
break;
} 
// Fall-back when the selected clause did not match: CallXOperatorSymbol gets an empty stream, a
// SymbolAtom exp is returned unchanged as the result, and any other exp raises
// OutOfTheLanguageException. The test is by reference, so it fires only when l is
// KStream.theEmptyStream itself.
if (l == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if (exp == Symbols.CallXOperatorSymbol)
{
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
{
                    result = exp;
}
else
{
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}

} 
return result;
}
/// <summary>
/// Builds a closure with the same clause set over another environment; closureid is kept, and
/// globals is passed as null, which the constructor does not store.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
{
return new AppendClosure( closureid, env, null  );
}

}

/// <summary>
/// Closure atom with four clauses selected by closureid. Clauses 0 and 2 take exactly one argument
/// and clause 3 takes none; clause 1 takes one item that WfeHelper.wfeCheckExpression must turn
/// into a non-empty Compound, and it maps a fresh clause-2 closure over the RestSymbol segment.
/// </summary>
[System . Serializable]
public class ClauseClosure : Zenletia . Kablok . Runtime . parser . sexpressions . atoms . ClosureAtom
{
/// <summary>
/// Body of clause 3: returns CachedCompounds.DefaultResult without reading env.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable GetDefaultResult ( Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
return CachedCompounds . DefaultResult;
}

/// <summary>
/// Matches clause 1: exactly one item, which goes to ProcessExpression with PairFrame.nil as the
/// starting frame; an empty or longer list gives KStream.theEmptyStream.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable BindFirstItem ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
Zenletia . Kablok . Runtime . evaluator . environments . Frame result = Zenletia . Kablok . Runtime . evaluator . environments . PairFrame . nil;
if (exp != Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound . nil && exp.cdr == Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound . nil) {
                return ProcessExpression( exp.car, result, env, globals );
}
                else  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                 }

}

/// <summary>
/// CheckExpression binds FunctorSymbol and RestSymbol from the checked form of exp, then flatmap
/// sends each resulting frame to call with label 0, which adds OriginalStructureSymbol bound to exp
/// as received here. For an item t whose checked form is (f a b), such a frame holds
/// FunctorSymbol=f, RestSymbol over (a b) and OriginalStructureSymbol=t.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable ProcessExpression ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp exp , Zenletia . Kablok . Runtime . evaluator . environments . Frame cframe , Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
Zenletia . Kablok . Runtime . evaluator . streams . Flowable result = null;
result = CheckExpression( exp, cframe, env, globals );
// state carries exp, env and globals in the order call reads them as state[0], state[1] and
// state[2]; exp is still the unchecked item, because CheckExpression reassigns only its own
// parameter.
return result.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 0, new object[] { exp, env, globals } ) );
}

/// <summary>
/// Adds OriginalStructureSymbol bound to exp to cframe and returns the extended frame.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable BindExpression ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp exp , Zenletia . Kablok . Runtime . evaluator . environments . Frame cframe , Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
    return cframe = cframe . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . OriginalStructureSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) exp )      ) ;
}

/// <summary>
/// Passes exp through WfeHelper.wfeCheckExpression: a null result gives KStream.theEmptyStream, and
/// anything else is cast to Compound for BindCompoundHead, so a non-null result that is not a
/// Compound throws InvalidCastException at that cast.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable CheckExpression ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp exp , Zenletia . Kablok . Runtime . evaluator . environments . Frame cframe , Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
if ((exp = Zenletia . Kablok . Runtime . matcher . WfeHelper . wfeCheckExpression ( exp ) ) != null) {
return BindCompoundHead(( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound ) exp, cframe, env, globals );
}
                else  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                 }

}

/// <summary>
/// Binds FunctorSymbol to the first element of exp and hands the remainder to BindCompoundRest;
/// Compound.nil yields KStream.theEmptyStream. For (f a b) FunctorSymbol=f and the rest is (a b);
/// for (f) the rest is Compound.nil.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable BindCompoundHead ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Zenletia . Kablok . Runtime . evaluator . environments . Frame cframe , Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
if (exp != Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound . nil) {
cframe = cframe . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . FunctorSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) exp . car        ) ) ;
exp = exp . cdr        ;
}
                else  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                 }
return BindCompoundRest ( exp , exp , cframe , env , globals  ) ;
}

/// <summary>
/// Adds RestSymbol bound to a SegmentAtom running from exp to Compound.nil, and returns the
/// extended frame.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable BindCompoundRest ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound iseg , Zenletia . Kablok . Runtime . evaluator . environments . Frame cframe , Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
return cframe = cframe . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . RestSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) new Zenletia . Kablok . Runtime . parser . sexpressions . atoms . SegmentAtom ( exp , ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound ) Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound . nil       )      )     ) ;
}

/// <summary>
/// Body of clause 1, two steps in a fixed order. First NewRestSymbol is defined as the
/// MapSegmentSymbol function applied to a new clause-2 ClauseClosure over this env and the
/// RestSymbol segment; clause 2 applies the EvalDepthFirstSymbol function to its one argument. Then
/// ResultSymbol is defined: the EvalSymbol function is applied to (FunctorSymbol value,
/// env.optimize()), and what it returns is applied to the NewRestSymbol list after crossAppend with
/// Compound.nil, which needs NewRestSymbol already defined.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable DefineSolutions ( Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
((Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) env . defineVariable ( ( Zenletia . Kablok . Runtime . evaluator . environments . Variable ) Symbols . NewRestSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) env . lookupVariable ( ( Zenletia . Kablok . Runtime . evaluator . environments . Variable ) Symbols . MapSegmentSymbol ) . apply ( ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound ) new ClauseClosure(  2, env, globals ).crossCons( ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) env . lookupVariable ( ( Zenletia . Kablok . Runtime . evaluator . environments . Variable ) Symbols . RestSymbol ).crossCons( ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound.nil )      ), ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable )null, globals ) )      ) . forceAllSolutions (       ) ;
((Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) env . defineVariable ( ( Zenletia . Kablok . Runtime . evaluator . environments . Variable ) Symbols . ResultSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) env . lookupVariable ( ( Zenletia . Kablok . Runtime . evaluator . environments . Variable ) Symbols . EvalSymbol ) . apply ( ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound ) env . lookupVariable ( ( Zenletia . Kablok . Runtime . evaluator . environments . Variable ) Symbols . FunctorSymbol ).crossCons( ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) env.optimize(  )  ).crossCons( ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound.nil )      ), ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable )null, globals ).apply( env.lookupVariable( Symbols.NewRestSymbol ).crossAppend( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals )      ) ) . forceAllSolutions (       ) ;
// Both definitions call forceAllSolutions on the value defineVariable returns before ResultSymbol
// is looked up in env and returned.
return env.lookupVariable( Symbols.ResultSymbol );
}

/// <summary>
/// Matches clause 2: exactly one item, bound to XSymbol; (a) gives XSymbol=a, while () or (a b)
/// gives KStream.theEmptyStream.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable BindSingleItem ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
Zenletia . Kablok . Runtime . evaluator . environments . Frame result = Zenletia . Kablok . Runtime . evaluator . environments . PairFrame . nil;
if (exp != Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound . nil && exp.cdr == Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound . nil) {
result = result . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . XSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) exp . car        ) ) ;
return result;
}
                else  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                 }

}

/// <summary>
/// Body of clause 2: applies the EvalDepthFirstSymbol function to a one-item list of the XSymbol
/// value.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable RunQuery ( Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
return env.lookupVariable( Symbols.EvalDepthFirstSymbol ).apply( env.lookupVariable( Symbols.XSymbol ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null, globals ) ;
}

/// <summary>
/// Matches clause 0 by the same one-item rule as BindSingleItem, binding the item to XSymbol.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable BindSingleValue ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound exp , Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
Zenletia . Kablok . Runtime . evaluator . environments . Frame result = Zenletia . Kablok . Runtime . evaluator . environments . PairFrame . nil;
if (exp != Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound . nil && exp.cdr == Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound . nil) {
result = result . addBinding ( new Zenletia . Kablok . Runtime . evaluator . environments . Binding ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) Symbols . XSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) exp . car        ) ) ;
return result;
}
                else  {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                 }

}

/// <summary>
/// Body of clause 0: defines ResultSymbol as the EvalSymbol function applied to (XSymbol value,
/// env.optimize()), calls forceAllSolutions on it and returns the value looked up under
/// ResultSymbol. Unlike DefineSolutions, the EvalSymbol result is not applied a second time.
/// </summary>
public Zenletia . Kablok . Runtime . evaluator . streams . Flowable DefineResultSolutions ( Zenletia . Kablok . Runtime . evaluator . environments . Environment env , Zenletia . Kablok . Runtime . evaluator . Globals globals  )
{
((Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) env . defineVariable ( ( Zenletia . Kablok . Runtime . evaluator . environments . Variable ) Symbols . ResultSymbol , ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) env . lookupVariable ( ( Zenletia . Kablok . Runtime . evaluator . environments . Variable ) Symbols . EvalSymbol ) . apply ( ( Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound ) env . lookupVariable ( ( Zenletia . Kablok . Runtime . evaluator . environments . Variable ) Symbols . XSymbol ).crossCons( ( ( Zenletia . Kablok . Runtime . parser . sexpressions . Sexp ) env.optimize(  )  ).crossCons( ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable ) Zenletia . Kablok . Runtime . parser . sexpressions . compounds . Compound.nil )      ), ( Zenletia . Kablok . Runtime . evaluator . streams . Flowable )null, globals ) )      ) . forceAllSolutions (       ) ;
return env.lookupVariable( Symbols.ResultSymbol );
}

/// <summary>
/// Callback for the two GenericInternalFunction objects this class builds. Label 1 comes from
/// apply's clause 1: the frame at arg's head is adjoined to env and DefineSolutions runs with
/// state[0] as Globals. Label 0 comes from ProcessExpression: arg is the frame itself, extended by
/// BindExpression with the exp, env and globals saved in state. Other labels return null.
/// </summary>
public override Zenletia . Kablok . Runtime . evaluator . streams . Flowable call ( int label , object [] state , Zenletia . Kablok . Runtime . parser . sexpressions . Sexp arg  )
{
Zenletia . Kablok . Runtime . evaluator . streams . Flowable result = null;
switch (label) {
case (1 ) :
// As in AppendClosure, the adjoined environment passes through the static
// InternalFunction.addjoinresult field before it is used.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) arg.getHead(  )  );
return DefineSolutions( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ( Zenletia.Kablok.Runtime.evaluator.Globals )state[  0 ] );
case (0 ) :
// Here arg is cast straight to Frame, whereas label 1 takes its frame from arg.getHead().
return BindExpression( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )state[  0 ], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[  1 ], ( Zenletia.Kablok.Runtime.evaluator.Globals )state[  2 ] );

}
return result;
}
/// <summary>
/// Selects the clause apply runs; DefineSolutions creates instances with 2, so mapped elements go
/// through clause 2.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is accepted but not stored; only env reaches the ClosureAtom base.
/// </summary>
public ClauseClosure( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
{
closureid = cid;
}
                /// <summary>
                /// Same dispatch and fall-back as AppendClosure.apply, except clause 3 has no Bind
                /// method and matches only an empty args list.
                /// </summary>
                override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable l = null;
switch(closureid)
{
case 2:
l = BindSingleItem( args, env, globals );
if (l != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
result = RunQuery( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) l.getHead() ), globals );
}
break;
case 3:
// Clause 3 uses PairFrame.nil as its frame, so the adjoined environment adds no bindings.
if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
l = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = GetDefaultResult( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) l.getHead() ), globals );
}
else
{
                // Setting the sentinel explicitly sends non-empty args to the fall-back below.
                l = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
case 1:
l = BindFirstItem( args, env, globals );
if (l != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// Without CallXOperatorSymbol only the frame at the head of l reaches DefineSolutions; with it,
// every frame in l is passed to call with label 1.
if (exp != Symbols.CallXOperatorSymbol)
{
result = DefineSolutions( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )l.getHead() ), globals);
}
else
{
                        result = l.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 1, new object[] { globals } ) );
}
}
break;
case 0:
l = BindSingleValue( args, env, globals );
if (l != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
result = DefineResultSolutions( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame) l.getHead() ), globals );
}
break;
} 
// Reached only when l is KStream.theEmptyStream by reference: CallXOperatorSymbol gets an empty
// stream, a SymbolAtom exp is returned as is, and any other exp raises OutOfTheLanguageException.
if (l == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if (exp == Symbols.CallXOperatorSymbol)
{
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
{
                    result = exp;
}
else
{
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}

} 
return result;
}
/// <summary>
/// Rebuilds this clause set over another environment, keeping closureid; globals is passed as null
/// and the constructor does not store it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
{
return new ClauseClosure( closureid, env, null  );
}

}

}
