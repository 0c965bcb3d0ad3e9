/*
 * Looks up a fixed set of named symbols through SymbolTable.getSymbol and keeps each resulting
 * SymbolAtom in a public static field of xxxx, so other code can use the atom without repeating
 * the lookup by string. The class has no methods and no instance state. All of its work is done by
 * the static field initializers, which run in textual order, from m1364 down to z11093, before any
 * of these fields is first read.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_UfyuTusfbn_drarovel
{
    /// <summary>
    /// Serialization covers only instance fields, and xxxx declares none, so a serialized instance
    /// carries no symbol data; the atoms exist only in the static fields of the running process.
    /// </summary>
    [Serializable()]
    public class xxxx{
        /// <summary>
        /// Each initializer passes its name string exactly as written, including any leading colon,
        /// ampersand or asterisk and any trailing question mark, so the stored atom is whatever
        /// getSymbol returns for that exact text.
        /// </summary>
        public static SymbolAtom m1364 = SymbolTable.getSymbol("segment-first");
        public static SymbolAtom m1346 = SymbolTable.getSymbol(":for");
        public static SymbolAtom m1344 = SymbolTable.getSymbol("counter-name");
        public static SymbolAtom m1302 = SymbolTable.getSymbol("str");
        public static SymbolAtom m1278 = SymbolTable.getSymbol("e");
        public static SymbolAtom m1234 = SymbolTable.getSymbol(":call");
        public static SymbolAtom m1232 = SymbolTable.getSymbol("force-type");
        public static SymbolAtom m1230 = SymbolTable.getSymbol(":def");
        public static SymbolAtom m1228 = SymbolTable.getSymbol("add-pre-stats");
        public static SymbolAtom m1226 = SymbolTable.getSymbol("get-new-var-name");
        public static SymbolAtom m1224 = SymbolTable.getSymbol(":byte");
        public static SymbolAtom m1222 = SymbolTable.getSymbol(":array");
        public static SymbolAtom m1214 = SymbolTable.getSymbol("p");
        public static SymbolAtom m1178 = SymbolTable.getSymbol("get-scripting-stream-if-exists");
        public static SymbolAtom m1174 = SymbolTable.getSymbol("&call");
        public static SymbolAtom m1166 = SymbolTable.getSymbol("params");
        public static SymbolAtom m1150 = SymbolTable.getSymbol(":dot");
        public static SymbolAtom m1148 = SymbolTable.getSymbol(":==");
        public static SymbolAtom m1144 = SymbolTable.getSymbol("new-var-name");
        public static SymbolAtom m1142 = SymbolTable.getSymbol("&dot");
        public static SymbolAtom m1128 = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom m1126 = SymbolTable.getSymbol("epair");
        public static SymbolAtom m1120 = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom m1108 = SymbolTable.getSymbol("functor");
        public static SymbolAtom m1102 = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom m1098 = SymbolTable.getSymbol("x");
        public static SymbolAtom m1096 = SymbolTable.getSymbol("result");
        public static SymbolAtom m1092 = SymbolTable.getSymbol("*deff-identation*");
        /// <summary>
        /// The z-prefixed fields follow the same pattern as the m-prefixed ones above; a field's
        /// prefix and number play no part in the lookup, and only the string argument does.
        /// </summary>
        public static SymbolAtom z11365 = SymbolTable.getSymbol("empty-segment?");
        public static SymbolAtom z11347 = SymbolTable.getSymbol("create-for-control");
        public static SymbolAtom z11337 = SymbolTable.getSymbol("n-lines");
        public static SymbolAtom z11311 = SymbolTable.getSymbol("&string");
        public static SymbolAtom z11279 = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom z11235 = SymbolTable.getSymbol("->res");
        public static SymbolAtom z11233 = SymbolTable.getSymbol("&integer");
        public static SymbolAtom z11231 = SymbolTable.getSymbol(":new");
        public static SymbolAtom z11229 = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom z11225 = SymbolTable.getSymbol("buffer-name");
        public static SymbolAtom z11223 = SymbolTable.getSymbol(":dimensions");
        public static SymbolAtom z11221 = SymbolTable.getSymbol("buffer-type");
        public static SymbolAtom z11175 = SymbolTable.getSymbol(":seq");
        public static SymbolAtom z11171 = SymbolTable.getSymbol("f");
        public static SymbolAtom z11169 = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom z11161 = SymbolTable.getSymbol("y");
        public static SymbolAtom z11151 = SymbolTable.getSymbol(":id");
        public static SymbolAtom z11149 = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom z11147 = SymbolTable.getSymbol(":paren");
        public static SymbolAtom z11145 = SymbolTable.getSymbol("create-scripting-stream");
        public static SymbolAtom z11139 = SymbolTable.getSymbol("&id");
        public static SymbolAtom z11133 = SymbolTable.getSymbol("expression");
        public static SymbolAtom z11125 = SymbolTable.getSymbol("extend");
        public static SymbolAtom z11121 = SymbolTable.getSymbol("segment");
        public static SymbolAtom z11115 = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom z11107 = SymbolTable.getSymbol("rest");
        public static SymbolAtom z11103 = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom z11097 = SymbolTable.getSymbol("eval");
        /// <summary>
        /// This is the last initializer in textual order, so once this field is set, every field
        /// above it has already been set.
        /// </summary>
        public static SymbolAtom z11093 = SymbolTable.getSymbol("eval-depth-first");
    }
}
