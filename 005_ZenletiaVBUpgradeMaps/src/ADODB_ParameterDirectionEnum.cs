/*
 * Builds a description node for an upgrade mapping by running a closure inside the interpreter's
 * environment. ParserSymbols and MapLiterals hold static symbol atoms, string atoms and initially
 * null slots for cached list structures. When the closure is applied, BuildFrame binds its single
 * argument in a new frame, and apply adjoins that frame to the closure's environment. It then
 * looks up a mapper, two list helpers and a node builder by symbol, and passes the node builder a
 * three-element list of constructor name, inheritance descriptor and type-map descriptor. Cached
 * argument lists are static, so every instance reuses them once built.
 */
using System;

using Zenletia.Kablok.Runtime.parser;

using compsxps = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.VBUpgrade.Maps.AdodbParameterDirection;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    namespace AdodbParameter
    {
        /// <summary>
        /// Each field holds the atom SymbolTable.getSymbol returns for its text, fetched once when
        /// the class is first used; the texts, including any leading colon or ampersand and
        /// surrounding asterisks, are passed to getSymbol unchanged.
        /// </summary>
        [Serializable]
        public class ParserSymbols
        {
            public static SymbolAtom LogNotUpgradedFuncSymbol = SymbolTable.getSymbol("log-was-not-upgraded-func");

            public static SymbolAtom StandardFieldOptionsSymbol = SymbolTable.getSymbol("standard-field-options");

            public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");

            public static SymbolAtom ConstructorKeywordSymbol = SymbolTable.getSymbol(":constructor");

            public static SymbolAtom TypeKeywordSymbol = SymbolTable.getSymbol("&type");

            public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");

            public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");

            public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");

            public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");

            public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");

            public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");

            public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");

            public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");

            public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");

            public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");

            public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");

            public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");

            public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");

            public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
        }

        /// <summary>
        /// The string atoms are created once during static initialization and shared by every user
        /// of the class. The Compound fields after them start as null and stay null until some code
        /// assigns a built list, so a reader has to test for null before using one.
        /// </summary>
        [Serializable]
        public class MapLiterals
        {
            public static StringAtom ValueName = new StringAtom("Value");

            public static StringAtom DirectionName = new StringAtom("Direction");

            public static StringAtom AppendChunkName = new StringAtom("AppendChunk");

            public static StringAtom ParameterNameKey = new StringAtom("ParameterName");

            public static StringAtom SqlParameterTypeName = new StringAtom("System.Data.SqlClient.SqlParameter");

            public static StringAtom AdParamUnknownName = new StringAtom("adParamUnknown");

            public static StringAtom ReturnValueDirection = new StringAtom("System.Data.ParameterDirection.ReturnValue");

            public static StringAtom OutputDirection = new StringAtom("System.Data.ParameterDirection.Output");

            public static StringAtom InputOutputDirection = new StringAtom("System.Data.ParameterDirection.InputOutput");

            public static StringAtom InputDirection = new StringAtom("System.Data.ParameterDirection.Input");

            public static StringAtom ParameterDirectionTypeName = new StringAtom("System.Data.ParameterDirection");

            public static StringAtom ByteDbType = new StringAtom("System.Data.DbType.Byte");

            public static StringAtom UInt16DbType = new StringAtom("System.Data.DbType.UInt16");

            public static StringAtom UInt32DbType = new StringAtom("System.Data.DbType.UInt32");

            public static StringAtom UInt64DbType = new StringAtom("System.Data.DbType.UInt64");

            public static StringAtom SByteDbType = new StringAtom("System.Data.DbType.SByte");

            public static StringAtom Int16DbType = new StringAtom("System.Data.DbType.Int16");

            public static StringAtom SingleDbType = new StringAtom("System.Data.DbType.Single");

            public static StringAtom GuidDbType = new StringAtom("System.Data.DbType.Guid");

            public static StringAtom Int32DbType = new StringAtom("System.Data.DbType.Int32");

            public static StringAtom DoubleDbType = new StringAtom("System.Data.DbType.Double");

            public static StringAtom TimeDbType = new StringAtom("System.Data.DbType.Time");

            public static StringAtom DateDbType = new StringAtom("System.Data.DbType.Date");

            public static StringAtom DateTimeDbType = new StringAtom("System.Data.DbType.DateTime");

            public static StringAtom CurrencyDbType = new StringAtom("System.Data.DbType.Currency");

            public static StringAtom StringDbType = new StringAtom("System.Data.DbType.String");

            public static StringAtom BooleanDbType = new StringAtom("System.Data.DbType.Boolean");

            public static StringAtom BinaryDbType = new StringAtom("System.Data.DbType.Binary");

            public static StringAtom DecimalDbType = new StringAtom("System.Data.DbType.Decimal");

            public static StringAtom ObjectDbType = new StringAtom("System.Data.DbType.Object");

            public static StringAtom DbTypeTypeName = new StringAtom("System.Data.DbType");

            public static StringAtom DbTypeKey = new StringAtom("DbType");

            public static StringAtom ItemKey = new StringAtom("Item");

            public static StringAtom RemoveAtKey = new StringAtom("RemoveAt");

            public static StringAtom AddKey = new StringAtom("Add");

            public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");

            public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");

            public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");

            public static StringAtom SqlParameterCollectionTypeName = new StringAtom("System.Data.SqlClient.SqlParameterCollection");

            public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");

            public static StringAtom EmptyKey = new StringAtom("");

            /// <summary>
            /// Null means the list has not been built yet. Code following the pattern in apply uses
            /// ?? to build the list on first use, store it here, and return the stored list on
            /// every later call.
            /// </summary>
            public static compsxps.Compound CachedEmptyParameterList = null;

            public static compsxps.Compound CachedValueParameterList = null;

            public static compsxps.Compound CachedDirectionParameterList = null;

            public static compsxps.Compound CachedFieldOptionsList = null;

            public static compsxps.Compound CachedNameParameterList = null;

            public static compsxps.Compound CachedAppendChunkList = null;

            public static compsxps.Compound CachedSqlParameterList = null;

            public static compsxps.Compound CachedReturnValueList = null;

            public static compsxps.Compound CachedOutputList = null;

            public static compsxps.Compound CachedInputOutputList = null;

            public static compsxps.Compound CachedInputList = null;

            public static compsxps.Compound CachedDbTypeList = null;

            public static compsxps.Compound CachedDirectionTypeList = null;

            public static compsxps.Compound CachedIntrinsicMarkerList = null;

            public static compsxps.Compound CachedActiveXDirectionList = null;

            public static compsxps.Compound CachedByteMapping = null;

            public static compsxps.Compound CachedUInt16Mapping = null;

            public static compsxps.Compound CachedUInt32Mapping = null;

            public static compsxps.Compound CachedUInt64Mapping = null;

            public static compsxps.Compound CachedSByteMapping = null;

            public static compsxps.Compound CachedInt16Mapping = null;

            public static compsxps.Compound CachedSingleMapping = null;

            public static compsxps.Compound CachedGuidMapping = null;

            public static compsxps.Compound CachedInt32Mapping = null;

            public static compsxps.Compound CachedDoubleMapping = null;

            public static compsxps.Compound CachedTimeMapping = null;

            public static compsxps.Compound CachedDateMapping = null;

            public static compsxps.Compound CachedDateTimeMapping = null;

            public static compsxps.Compound CachedCurrencyMapping = null;

            public static compsxps.Compound CachedStringMapping = null;

            public static compsxps.Compound CachedBooleanMapping = null;

            public static compsxps.Compound CachedBinaryMapping = null;

            public static compsxps.Compound CachedDecimalMapping = null;

            public static compsxps.Compound CachedObjectMapping = null;

            public static compsxps.Compound CachedDbTypeNameMapping = null;

            public static compsxps.Compound CachedItemMapping = null;

            public static compsxps.Compound CachedAddMapping = null;

            public static compsxps.Compound CachedRemoveAtMapping = null;

            public static compsxps.Compound CachedDbTypeKeyMapping = null;

            public static compsxps.Compound CachedTypeMapsMapping = null;
            public static compsxps.Compound CachedSqlParamMapping = null;

            public static compsxps.Compound CachedCollectionMapping = null;

            public static compsxps.Compound CachedInheritanceMapping = null;

            public static compsxps.Compound CachedEmptyMapping = null;
        }
    }

    /// <summary>
    /// A closure atom whose application produces the mapping node; its only state is the
    /// environment given to the base constructor, which apply reaches through env.
    /// </summary>
    [Serializable]
    public class ADODB_ParameterDirectionEnum : ClosureAtom
    {
        /// <summary>
        /// Keeps the given environment through the base class; apply builds a fresh newEnv from it
        /// on each call.
        /// </summary>
        public ADODB_ParameterDirectionEnum(
            Environment env
            ) : base(env)
        {
        }

        /// <summary>
        /// Expects args to be a list of exactly one element. For a one-item list (a), BuildFrame
        /// binds a to ArgumentSymbol, and the result is whatever the node builder returns for
        /// (ctorName mappingDescriptor typeMaps). Any other shape, including the empty list, raises
        /// an exception before any lookup happens.
        /// </summary>
        public override Flowable apply(compsxps.Compound args, Flowable exp, Globals globals)
        {
            // Still null when passed to BuildFrame; BuildFrame never reads its env parameter, so
            // the frame depends only on args.
            Environment newEnv = null;
            Flowable frames = BuildFrame(args, newEnv, globals);
            // The empty stream is BuildFrame's signal that args did not hold exactly one element.
            if (frames == KStream.theEmptyStream)
                throw new Exception("Map out the language");

            // Every lookup below goes through newEnv rather than env, so it sees the frame holding
            // the bound argument.
            newEnv = env.adjoin(frames.getHead() as Frame);

            // Looked up first but applied last, after the three descriptors have been computed.
            Flowable nodeBuilder = newEnv.lookupVariable(ParameterDirectionSymbols.NodeBuilderSymbol);

            // Asks the mapper for the constructor name using the two-element list
            // (ACTIVEXTOINTRINSIC ParameterDirectionAtom). That list is built on the first call,
            // stored in the static field, and reused afterwards, so later calls rebuild nothing
            // here.
            Flowable ctorName = newEnv.lookupVariable(ParameterDirectionSymbols.MapperSymbol).apply(
                    ParameterMaps.CachedActiveXDirectionList ?? (
                        ParameterMaps.CachedActiveXDirectionList = new compsxps.Compound(
                            ParameterMaps.ACTIVEXTOINTRINSIC,
                            new compsxps.Compound(
                                ParameterMaps.ParameterDirectionAtom,
                                compsxps.Compound.nil
                            ))), null, globals);

            // Two calls nest here. The inheritance-list helper first receives the cached
            // one-element list holding VbControlExtenderIntrinsic. Its result is then consed after
            // INHERITANCE to form (INHERITANCE result), which the mapper turns into the
            // descriptor.
            Flowable mappingDescriptor = newEnv.lookupVariable(ParameterDirectionSymbols.MapperSymbol).apply(
                ParameterMaps.INHERITANCE
                .crossCons(
                    newEnv.lookupVariable(ParameterDirectionSymbols.InheritanceListSymbol).apply(
                        ParameterMaps.CachedIntrinsicMarkerList ?? (
                        ParameterMaps.CachedIntrinsicMarkerList = new compsxps.Compound(
                        ParameterMaps.VbControlExtenderIntrinsic,
                            compsxps.Compound.nil)), null, globals).crossCons(
                    compsxps.Compound.nil)), null, globals);

            // Same shape as the inheritance descriptor: the type-map-list helper gets the cached
            // list (ParameterDirectionAtom), and the mapper receives (TYPEMAPS result).
            Flowable typeMaps = newEnv.lookupVariable(ParameterDirectionSymbols.MapperSymbol).apply(
                        ParameterMaps.TYPEMAPS
                        .crossCons(
                            newEnv.lookupVariable(ParameterDirectionSymbols.TypeMapListSymbol).apply(
                                ParameterMaps.CachedDirectionTypeList ?? (
                                ParameterMaps.CachedDirectionTypeList = new compsxps.Compound(
                                ParameterMaps.ParameterDirectionAtom,
                                    compsxps.Compound.nil)), null, globals).crossCons(
                        compsxps.Compound.nil)), null, globals);

            // crossCons puts its receiver in front of its argument. The nesting that ends in nil
            // therefore gives the node builder a list in the order constructor name, mapping
            // descriptor, type maps.
            return nodeBuilder.apply(
                        ctorName.crossCons(
                        mappingDescriptor.crossCons(
                        typeMaps.crossCons(
                        compsxps.Compound.nil)))
                        , null, globals);
        }

        /// <summary>
        /// Returns a frame binding ArgumentSymbol to the sole element of exp, or the empty stream
        /// when exp is empty or has more than one element. For example, (5) gives one binding of
        /// ArgumentSymbol to 5, while () and (5 6) both give the empty stream.
        /// </summary>
        public Flowable BuildFrame(compsxps.Compound exp, Environment env, Globals globals)
        {
            // Starts from the empty pair frame, so the result holds only the single binding added
            // below.
            Frame frame = PairFrame.nil;
            if (exp != compsxps.Compound.nil && exp.cdr == compsxps.Compound.nil)
            {
                // exp.car is cast with as, so a head that is not a Flowable is bound as null
                // rather than rejected.
                frame = frame.addBinding(new Binding(ParameterDirectionSymbols.ArgumentSymbol,
                    exp.car as Flowable));
                return frame;
            }

            // apply turns this result into an exception.
            return KStream.theEmptyStream;
        }
    }
}
