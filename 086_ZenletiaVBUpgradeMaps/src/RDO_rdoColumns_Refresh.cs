/*
 * Provides a callable map that takes exactly one argument and binds it to the symbol e in a new
 * frame over the closure's captured environment. It then calls the environment's
 * log-was-not-upgraded-func with a segment built from a one-element list holding the text Refresh,
 * and calls that result again with a list wrapping the bound argument. MatchArguments must run
 * first, because the frame it returns is what apply adjoins. Symbols interns the symbols looked up
 * here, and Constants holds static atoms and lists shared by every instance. RefreshList is built
 * on the first apply and reused by every later call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using sym = Zenletia.Kablok.Runtime.parser.SymbolTable;


namespace Zenletia.VBUpgrade.Maps
{
    #region Class MAPS

    /// <summary>
    /// Closure atom whose apply rewrites a single-argument call. It keeps no per-call state of its
    /// own, and its only shared state is the static RefreshList in Constants.
    /// </summary>
    [Serializable]
    public class RDO_rdoColumns_Refresh : ClosureAtom
    {
        /// <summary>
        /// The environment given here is stored by the base class as env, and apply later extends
        /// it with the argument frame.
        /// </summary>
        public RDO_rdoColumns_Refresh(Environment env)
            : base(env)
        {
        }

        #region Body

        /// <summary>
        /// The result is whatever the twice-applied log-was-not-upgraded-func returns. The exp
        /// argument is not consulted, and an argument list that is not exactly one element long
        /// raises an exception instead of producing a value.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // tmpEnv stays null until matching succeeds. MatchArguments does not read its env
            // parameter, so passing null there does not affect the match.
            Environment tmpEnv = null;
            Flowable exps = MatchArguments(args, tmpEnv, globals);
            // A reference comparison against the shared empty-stream object, which MatchArguments
            // returns for an argument count other than one. For example, calling with () or with
            // (a b) reaches this throw, while (a) continues.
            if (exps == KStream.theEmptyStream)
                throw new Exception("Map out the language");
            // The head of the matched result is the frame binding e, so after adjoining, a lookup
            // of e in tmpEnv yields the call's single argument.
            tmpEnv = env.adjoin((Frame)exps.getHead());
            // Built lazily and stored in a static field, so the list ("Refresh") is created on the
            // first call and then shared by every instance and every later call.
            if (RdoColumns.Constants.RefreshList == null)
                RdoColumns.Constants.RefreshList = new Compound(RdoColumns.Constants.RefreshText, Compound.nil);
            // Evaluated innermost first. Segment is applied to ("Refresh") and its result is
            // cross-appended with the empty list. That value is passed to
            // log-was-not-upgraded-func, whose result must itself be applicable. It is then
            // applied to the value of e cross-consed with the empty list. For an argument x, the
            // final call receives a list built from x.
            return tmpEnv.lookupVariable(RdoColumns.Symbols.LogWasNotUpgradedFunc).apply(tmpEnv.lookupVariable(RdoColumns.Symbols.Segment).apply(RdoColumns.Constants.RefreshList, null, globals).crossAppend(Compound.nil), null, globals).apply(tmpEnv.lookupVariable(RdoColumns.Symbols.E).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Binds the argument list to parameters and returns either a Frame, whose head apply uses,
        /// or the empty stream as a no-match signal. The env and globals parameters are not read.
        /// </summary>
        public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Exactly one argument is required: the list must be non-empty, and its tail must be
            // the empty list.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                // The single element is cast to Flowable and bound to e. For args (x), the frame
                // becomes { e -> x }.
                frame = frame.addBinding(new Binding(RdoColumns.Symbols.E, (Flowable)exp.car));
                return frame;
            }
            // Returned both for an empty list and for lists with two or more elements, and apply
            // turns this result into an exception.
            return KStream.theEmptyStream;
        }
        #endregion Body
    }

    #endregion Class MAPS

}

namespace Zenletia.VBUpgrade.Maps.RdoColumns
{
    #region Class Symbols

    /// <summary>
    /// Holds interned symbol atoms as static fields that are initialised when the class is first
    /// used. Of these, the apply shown above looks up Segment, LogWasNotUpgradedFunc and E.
    /// </summary>
    [Serializable]
    public class Symbols
    {
        public Symbols()
        {
        }

         /// <summary>
         /// Each field keeps the atom returned for its name, so code comparing or looking up
         /// symbols through these fields reuses the same atom instead of requesting it each time.
         /// </summary>
         public static SymbolAtom Instance = sym.getSymbol("instance");
         public static SymbolAtom LogWasNotUpgraded = sym.getSymbol("log-was-not-upgraded");
         public static SymbolAtom ToRes = sym.getSymbol("->res");
         public static SymbolAtom ValInArray = sym.getSymbol(":valinarray");
         public static SymbolAtom Call = sym.getSymbol("&call");
         public static SymbolAtom F = sym.getSymbol("f");
         public static SymbolAtom ParamList = sym.getSymbol("&param-list");
         public static SymbolAtom Index = sym.getSymbol("index");
         public static SymbolAtom Dot = sym.getSymbol("&dot");
         public static SymbolAtom Y = sym.getSymbol("y");
         public static SymbolAtom Expression = sym.getSymbol("expression");
         public static SymbolAtom StandardFieldOptions = sym.getSymbol("standard-field-options");
         public static SymbolAtom LogWasNotUpgradedFunc = sym.getSymbol("log-was-not-upgraded-func");
         /// <summary>
         /// Name of the parameter bound by MatchArguments. apply reads back the value stored under
         /// this symbol, so both sides must use this same field.
         /// </summary>
         public static SymbolAtom E = sym.getSymbol("e");
         public static SymbolAtom ScConstructor = sym.getSymbol("sc+constructor");
         public static SymbolAtom TypeTag = sym.getSymbol("&type");
         public static SymbolAtom Helpers = sym.getSymbol("*helpers*");
         public static SymbolAtom ScClassRefStr = sym.getSymbol("sc+class-ref-str");
         public static SymbolAtom EPair = sym.getSymbol("epair");
         public static SymbolAtom Extend = sym.getSymbol("extend");
         public static SymbolAtom Segment = sym.getSymbol("segment");
         public static SymbolAtom CallXOperator = sym.getSymbol("callxoperator");
         public static SymbolAtom OriginalStructure = sym.getSymbol("original-structure");
         public static SymbolAtom Functor = sym.getSymbol("functor");
         public static SymbolAtom Rest = sym.getSymbol("rest");
         public static SymbolAtom MapSegment = sym.getSymbol("map-segment");
         public static SymbolAtom NewRest = sym.getSymbol("new-rest");
         public static SymbolAtom X = sym.getSymbol("x");
         public static SymbolAtom Eval = sym.getSymbol("eval");
         public static SymbolAtom Result = sym.getSymbol("result");
         public static SymbolAtom EvalDepthFirst = sym.getSymbol("eval-depth-first");
         public static SymbolAtom DeffIdentation = sym.getSymbol("*deff-identation*");
    }

    /// <summary>
    /// Static container for quoted lists and string atoms used to build map output, shared across
    /// all closures that reference it.
    /// </summary>
    [Serializable]
    public class Constants
    {
        public Constants()
        {
        }

        /// <summary>
        /// Stays null until the first apply assigns the list ("Refresh"). After that, the null
        /// check in apply leaves it unchanged.
        /// </summary>
        public static Compound RefreshList = null;
        /// <summary>
        /// These quoted lists start null, and the code above assigns none of them. Any reader must
        /// handle the null value or set them first.
        /// </summary>
        public static Compound Quoted1451 = null;
        public static Compound Quoted1445 = null;
        public static Compound Quoted1437 = null;
        public static Compound Quoted1435 = null;
        public static Compound Quoted386 = null;
        public static Compound Quoted370 = null;
        public static Compound Quoted1365 = null;
        public static Compound Quoted1355 = null;
        public static Compound Quoted1339 = null;
        public static Compound Quoted328 = null;
        public static Compound Quoted310 = null;
        public static Compound Quoted1305 = null;
        public static Compound Quoted300 = null;
        public static Compound Quoted270 = null;
        public static Compound Quoted1265 = null;
        public static Compound Quoted260 = null;
        public static Compound Quoted1255 = null;
        public static Compound Quoted250 = null;
        public static Compound Quoted244 = null;
        public static Compound Quoted1239 = null;
        public static Compound Quoted1237 = null;
        public static Compound Quoted206 = null;
        public static Compound Quoted200 = null;
        public static Compound Quoted192 = null;
        public static Compound Quoted1187 = null;
        public static Compound Quoted182 = null;
        public static Compound Quoted1177 = null;
        public static Compound Quoted172 = null;
        public static Compound Quoted1167 = null;
        public static Compound Quoted162 = null;
        public static Compound Quoted1157 = null;
        public static Compound Quoted152 = null;
        public static Compound Quoted1147 = null;
        public static Compound Quoted142 = null;
        public static Compound Quoted1137 = null;
        public static Compound Quoted132 = null;
        public static Compound Quoted116 = null;
        public static Compound Quoted98 = null;
        public static Compound Quoted193 = null;
        public static Compound Quoted88 = null;
        public static Compound Quoted82 = null;
        public static Compound Quoted177 = null;
        public static Compound Quoted72 = null;
        public static Compound Quoted167 = null;
        public static Compound Quoted62 = null;
        public static Compound Quoted155 = null;
        public static Compound Quoted149 = null;
        public static Compound Quoted145 = null;

        /// <summary>
        /// String atoms are created once at type initialisation. RefreshText is the element placed
        /// into RefreshList by apply.
        /// </summary>
        public static StringAtom RefreshText = new StringAtom("Refresh");
        public static StringAtom ItemText = new StringAtom("Item");
        public static StringAtom CountText = new StringAtom("Count");
        public static StringAtom ColumnSizeText = new StringAtom("ColumnSize");
        public static StringAtom FieldsHelperText = new StringAtom("FieldsHelper");
        public static StringAtom RequeryText = new StringAtom("Requery");
        public static StringAtom MoveNextText = new StringAtom("MoveNext");
        public static StringAtom MovePreviousText = new StringAtom("MovePrevious");
        public static StringAtom MoveLastText = new StringAtom("MoveLast");
        public static StringAtom MoveFirstText = new StringAtom("MoveFirst");
        public static StringAtom MoveText = new StringAtom("Move");
        public static StringAtom EditText = new StringAtom("Edit");
        public static StringAtom DeleteText = new StringAtom("Delete");
        public static StringAtom CloseText = new StringAtom("Close");
        public static StringAtom CancelBatchText = new StringAtom("CancelBatch");
        public static StringAtom GetRowsText = new StringAtom("GetRows");
        public static StringAtom GetClipStringText = new StringAtom("GetClipString");
        public static StringAtom CancelUpdateText = new StringAtom("CancelUpdate");
        public static StringAtom ResyncText = new StringAtom("Resync");
        public static StringAtom MoreResultsText = new StringAtom("MoreResults");
        public static StringAtom CancelText = new StringAtom("Cancel");
        public static StringAtom UpdateText = new StringAtom("Update");
        public static StringAtom BatchUpdateText = new StringAtom("BatchUpdate");
        public static StringAtom AddNewText = new StringAtom("AddNew");
        public static StringAtom FieldsMetadataText = new StringAtom("FieldsMetadata");
        public static StringAtom UpdateOperationText = new StringAtom("UpdateOperation");
        public static StringAtom UpdateCriteriaText = new StringAtom("UpdateCriteria");
        public static StringAtom UpdatableText = new StringAtom("Updatable");
        public static StringAtom TransactionsText = new StringAtom("Transactions");
        public static StringAtom StillExecutingText = new StringAtom("StillExecuting");
        public static StringAtom StatusText = new StringAtom("Status");
        public static StringAtom RecordCountText = new StringAtom("RecordCount");
        public static StringAtom RestartableText = new StringAtom("Restartable");
        public static StringAtom LastModifiedText = new StringAtom("LastModified");
        public static StringAtom EditModeText = new StringAtom("EditMode");
        public static StringAtom CursorDriverText = new StringAtom("CursorDriver");
        public static StringAtom BookmarkableText = new StringAtom("Bookmarkable");
        public static StringAtom BookmarkText = new StringAtom("Bookmark");
        public static StringAtom NameText = new StringAtom("Name");
        public static StringAtom BatchSizeText = new StringAtom("BatchSize");
        public static StringAtom BatchCollisionRowsText = new StringAtom("BatchCollisionRows");
        public static StringAtom BatchCollisionCountText = new StringAtom("BatchCollisionCount");
        public static StringAtom EOFText = new StringAtom("EOF");
        public static StringAtom BOFText = new StringAtom("BOF");
        public static StringAtom PercentPositionText = new StringAtom("PercentPosition");
        public static StringAtom AbsolutePositionText = new StringAtom("AbsolutePosition");
        public static StringAtom ActiveConnectionText = new StringAtom("ActiveConnection");
        public static StringAtom SpecialConstructorText = new StringAtom("SPECIALCONSTRUCTOR");
        public static StringAtom TypeMapsText = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicText = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceText = new StringAtom("INHERITANCE");
        public static StringAtom RDORecordSetHelperText = new StringAtom("RDORecordSetHelper");
        public static StringAtom ActiveXToIntrinsicText = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// An atom holding the empty string, created once like the others and shared through this
        /// static field.
        /// </summary>
        public static StringAtom EmptyText = new StringAtom("");
    }

    #endregion Class Symbols

}
