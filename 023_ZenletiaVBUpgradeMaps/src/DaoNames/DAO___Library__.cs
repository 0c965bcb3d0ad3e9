/*
 * Implements a callable closure that takes exactly one argument, binds it to x in a new frame,
 * passes the list of the strings ACTIVEXTOINTRINSIC and mapped to the environment's epair
 * function, and hands what comes back to its extend function. BuildFrame checks the argument count
 * and produces the frame that apply adjoins to the captured environment; a wrong count makes apply
 * throw. The two-string list is built once and stored in LibraryConstants.MappedArgsCache, a
 * static field shared by every instance, so later calls reuse the same object. EvalSymbolTable
 * supplies the symbols used for binding and lookup, while DaoConstants and LibraryConstants hold
 * string atoms created ahead of time.
 */
namespace Zenletia.VBUpgrade.Maps.DaoNames
{
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using IOFile = System.IO.File;
    using IODirectory = System.IO.Directory;



    /// <summary>
    /// Constants holder for type DAO___Library__ to avoid runtime evaluations of native types matching constant 
    /// symbolic expressions.
    /// </summary>
	[Serializable()]
    public class DaoConstants
    {
        /// <summary>
        /// These fields have no initializers, so each is null until assigned; apply reads none of
        /// them.
        /// </summary>
        public static Compound CachedCompound01;
        public static Compound CachedCompound02;
        public static Compound CachedCompound03;
        public static Compound CachedCompound04;
        public static Compound CachedCompound05;
        public static Compound CachedCompound06;
        public static Compound CachedCompound07;
        public static Compound CachedCompound08;
        public static Compound CachedCompound09;
        public static Compound CachedCompound10;
        public static Compound CachedCompound11;
        public static Compound CachedCompound12;
        public static Compound CachedCompound13;
        public static Compound CachedCompound14;
        public static Compound CachedCompound15;
        public static Compound CachedCompound16;
        public static Compound CachedCompound17;
        public static Compound CachedCompound18;
        public static Compound CachedCompound19;
        public static Compound CachedCompound20;
        public static Compound CachedCompound21;
        public static Compound CachedCompound22;
        public static Compound CachedCompound23;
        public static Compound CachedCompound24;
        public static Compound CachedCompound25;
        public static Compound CachedCompound26;
        public static Compound CachedCompound27;
        public static Compound CachedCompound28;
        /// <summary>
        /// Each atom is created once, when the class is initialized, and every reader of the static
        /// field gets that same instance instead of a new StringAtom.
        /// </summary>
        public static StringAtom DeleteText = new StringAtom("Delete");
        public static StringAtom IndexCollectionHelperText = new StringAtom("IndexCollectionHelper");
        public static StringAtom NameText = new StringAtom("Name");
        public static StringAtom CreateIndexText = new StringAtom("CreateIndex");
        public static StringAtom IndexesText = new StringAtom("Indexes");
        public static StringAtom CreateFieldText = new StringAtom("CreateField");
        public static StringAtom FieldsText = new StringAtom("Fields");
        public static StringAtom TableDefHelperText = new StringAtom("TableDefHelper");
        public static StringAtom TableDefCollectionHelperText = new StringAtom("TableDefCollectionHelper");
        public static StringAtom GetTableDefsText = new StringAtom("GetTableDefs");
        public static StringAtom CreateTableDefText = new StringAtom("CreateTableDef");
        public static StringAtom DaoDatabaseHelperText = new StringAtom("DAODatabaseHelper");
        public static StringAtom RefreshText = new StringAtom("Refresh");
        public static StringAtom RemoveText = new StringAtom("Remove");
        public static StringAtom CountText = new StringAtom("Count");
        public static StringAtom AddText = new StringAtom("Add");
        public static StringAtom TypeMapsText = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicText = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceText = new StringAtom("INHERITANCE");
        public static StringAtom DataColumnCollectionText = new StringAtom("System.Data.DataColumnCollection");
        public static StringAtom ActiveXToIntrinsicText = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyText = new StringAtom("");


    } //end of class DaoConstants
}
namespace Zenletia.VBUpgrade.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using IOFile = System.IO.File;
    using IODirectory = System.IO.Directory;


    /// <summary>
    /// Closure whose apply expects a one-element argument list; apply adjoins its frame to env, the
    /// environment this constructor passes to the ClosureAtom base.
    /// </summary>
    [Serializable()]
    public class DAO___Library__ : ClosureAtom
{


public DAO___Library__(Environment env) : base( env) {
 }

/// <summary>
/// Works in four steps: build and check the frame, look up extend and epair in the adjoined scope,
/// take the list (ACTIVEXTOINTRINSIC mapped) from the cache or build it, then apply epair to that
/// list and extend to the outcome.
/// </summary>
public override  Flowable apply ( Compound args, Flowable exp, Globals globals)
{
 Environment local10scope;
Flowable local1auxvar;
Flowable auxvar2;
Flowable auxvar6;
Compound auxvar3;
// BuildFrame is handed this null scope, but it reads neither that argument nor globals, so the
// frame depends only on args.
local10scope=null;
local1auxvar=BuildFrame(args, local10scope, globals);
// The empty stream marks a wrong argument count, for example zero or two arguments; the call then
// ends with an exception instead of a value.
if (local1auxvar == KStream.theEmptyStream ) {
throw new System.Exception ( "Map out the language"
 );
}
  // Adjoining the frame makes x visible next to everything in the captured environment; both
  // lookups below go through this adjoined scope.
  local10scope=env.adjoin(((Frame)local1auxvar.getHead()));
auxvar2=local10scope.lookupVariable(EvalNames.EvalSymbolTable.ExtendSymbol);
auxvar6=local10scope.lookupVariable(EvalNames.EvalSymbolTable.EpairSymbol);
 Flowable inleft4;
 Flowable inright5;
// The first call builds the list and stores it; every later call, from any instance, takes the
// stored object, so the list is rebuilt only if the field is set back to null.
if ((EvalNames.LibraryConstants.MappedArgsCache != null))
 {
inleft4 = EvalNames.LibraryConstants.MappedArgsCache;
}
else{
 Compound leftallocator4;
 Compound leftallocator6;
// Compound(car, cdr) conses one element onto a list, so this yields the one-element list (mapped).
leftallocator6 =  new Compound(((Sexp)EvalNames.LibraryConstants.MappedText), ((Compound)Compound.nil ));
// Consing ACTIVEXTOINTRINSIC in front gives (ACTIVEXTOINTRINSIC mapped), with the order fixed as
// epair receives it.
leftallocator4 =  new Compound(((Sexp)EvalNames.LibraryConstants.LibraryActiveXToIntrinsicText), ((Compound)leftallocator6));
inleft4 = leftallocator4; 
EvalNames.LibraryConstants.MappedArgsCache = ((Compound)inleft4);
}
// The empty list is the right-hand operand for crossCons below.
inright5 = ((Flowable)Compound.nil ); 
// The epair result is combined with the empty list through crossCons and cast to Compound, which
// makes it the argument list for extend; both applies get a null exp.
auxvar3 = ((Compound)auxvar6.apply(((Compound)inleft4), ( (Flowable)null), globals).crossCons(inright5));
// Whatever extend returns is returned unchanged as the closure's result.
return auxvar2.apply(auxvar3, ( (Flowable)null), globals);
 } //end of method apply


        /// <summary>
        /// Builds the frame for apply: a single argument is bound to x, and any other count yields
        /// KStream.theEmptyStream, a marker apply checks for, instead of a Frame.
        /// </summary>
        public Flowable BuildFrame(Compound exp, Environment env, Globals globals)
        {
 Frame nenv;
 // Starts from the empty PairFrame.nil, so the result holds no binding other than x.
 nenv = PairFrame.nil;
// Together the two tests mean exactly one element: a non-nil list rules out no arguments, and a
// nil cdr rules out a second one. Example: (a) passes, while () and (a b) both fail.
if ((  ((exp != Compound.nil )) &&  ((exp.cdr == Compound.nil ))  ))
{
// The frame returned by addBinding is kept, so the binding of x to the argument is in the frame
// this method returns.
nenv = nenv.addBinding( new Binding(EvalNames.EvalSymbolTable.XSymbol, ((Flowable)exp.car))); 
return ((Flowable)nenv);
}else{
// Returned for every count other than one; apply compares it against KStream.theEmptyStream to
// decide whether to throw.
return ((Flowable)KStream.theEmptyStream);
}} //end of method BuildFrame



}
}
namespace Zenletia.VBUpgrade.Maps.EvalNames
{
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


	/// <summary>
	/// Symbols fetched by name from SymbolTable.getSymbol when the class is initialized; apply uses
	/// epair and extend for lookups, and BuildFrame uses x as the parameter name.
	/// </summary>
	[Serializable()]
    public class EvalSymbolTable
    {
        public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
        public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// Name under which BuildFrame binds the single argument, making it reachable as x in the
        /// adjoined scope.
        /// </summary>
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");


    } //end of class EvalSymbolTable


	/// <summary>
	/// Holds the cache and atoms read by DAO___Library__.apply; of these, apply uses only
	/// MappedArgsCache, MappedText and LibraryActiveXToIntrinsicText.
	/// </summary>
	[Serializable()]
    public class LibraryConstants
    {
        /// <summary>
        /// Null until the first apply call, then holds the (ACTIVEXTOINTRINSIC mapped) list that
        /// every later call reuses; being static, it is shared by all DAO___Library__ instances.
        /// </summary>
        public static Compound MappedArgsCache;
        public static Compound LibraryCachedCompound01;
        public static Compound LibraryCachedCompound02;
        public static Compound LibraryCachedCompound03;
        public static Compound LibraryCachedCompound04;
        public static Compound LibraryCachedCompound05;
        public static Compound LibraryCachedCompound06;
        public static Compound LibraryCachedCompound07;
        public static Compound LibraryCachedCompound08;
        public static Compound LibraryCachedCompound09;
        public static Compound LibraryCachedCompound10;
        public static Compound LibraryCachedCompound11;
        public static Compound LibraryCachedCompound12;
        public static Compound LibraryCachedCompound13;
        public static Compound LibraryCachedCompound14;
        public static Compound LibraryCachedCompound15;
        public static Compound LibraryCachedCompound16;
        public static Compound LibraryCachedCompound17;
        public static Compound LibraryCachedCompound18;
        public static Compound LibraryCachedCompound19;
        public static Compound LibraryCachedCompound20;
        public static Compound LibraryCachedCompound21;
        public static Compound LibraryCachedCompound22;
        public static Compound LibraryCachedCompound23;
        public static Compound LibraryCachedCompound24;
        public static Compound LibraryCachedCompound25;
        public static Compound LibraryCachedCompound26;
        public static Compound LibraryCachedCompound27;
        public static Compound LibraryCachedCompound28;
        /// <summary>
        /// Second and last element of the cached list passed to epair.
        /// </summary>
        public static StringAtom MappedText = new StringAtom("mapped");
        public static StringAtom LibraryDeleteText = new StringAtom("Delete");
        public static StringAtom LibraryIndexCollectionHelperText = new StringAtom("IndexCollectionHelper");
        public static StringAtom LibraryNameText = new StringAtom("Name");
        public static StringAtom LibraryCreateIndexText = new StringAtom("CreateIndex");
        public static StringAtom LibraryIndexesText = new StringAtom("Indexes");
        public static StringAtom LibraryCreateFieldText = new StringAtom("CreateField");
        public static StringAtom LibraryFieldsText = new StringAtom("Fields");
        public static StringAtom LibraryTableDefHelperText = new StringAtom("TableDefHelper");
        public static StringAtom LibraryTableDefCollectionHelperText = new StringAtom("TableDefCollectionHelper");
        public static StringAtom LibraryGetTableDefsText = new StringAtom("GetTableDefs");
        public static StringAtom LibraryCreateTableDefText = new StringAtom("CreateTableDef");
        public static StringAtom LibraryDaoDatabaseHelperText = new StringAtom("DAODatabaseHelper");
        public static StringAtom LibraryRefreshText = new StringAtom("Refresh");
        public static StringAtom LibraryRemoveText = new StringAtom("Remove");
        public static StringAtom LibraryCountText = new StringAtom("Count");
        public static StringAtom LibraryAddText = new StringAtom("Add");
        public static StringAtom LibraryTypeMapsText = new StringAtom("TYPEMAPS");
        public static StringAtom LibraryVbControlExtenderIntrinsicText = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom LibraryInheritanceText = new StringAtom("INHERITANCE");
        public static StringAtom LibraryDataColumnCollectionText = new StringAtom("System.Data.DataColumnCollection");
        /// <summary>
        /// First element of the cached list, placed in front of MappedText when apply builds it.
        /// </summary>
        public static StringAtom LibraryActiveXToIntrinsicText = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom LibraryEmptyText = new StringAtom("");


    } //end of class LibraryConstants
}
