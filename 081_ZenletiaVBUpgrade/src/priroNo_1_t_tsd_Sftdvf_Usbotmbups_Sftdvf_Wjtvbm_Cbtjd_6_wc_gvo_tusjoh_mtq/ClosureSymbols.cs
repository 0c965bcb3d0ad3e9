/*
 * Holds the symbol atoms used by the rescue code for VB string functions. Each atom is fetched
 * once from SymbolTable.getSymbol when the class is first used and kept in a public static field.
 * RescueVbExpressionFile uses these fields as environment variable names when it defines the
 * depth-first evaluator, the indentation variable and the constructors for strconv, string$, cstr
 * and mid assignment. RExpressionProperty registers itself under one of these symbols and tests
 * expressions against another. Many VB function symbols come in pairs: a plain name and the same
 * name with a trailing ->. The fields are not readonly, so a reassignment changes what later
 * readers look up.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gvo_tusjoh_mtq
{
    [Serializable]
    public partial class ClosureSymbols
    {
        /// <summary>
        /// Used twice by RExpressionProperty: as its type and as the variable name the instance
        /// binds itself under.
        /// </summary>
        public static SymbolAtom RExpression = SymbolTable.getSymbol("r-expression");

        public static SymbolAtom RescueVbStatement = SymbolTable.getSymbol("rescue-vb-statement");

        /// <summary>
        /// RescueVbExpressionFile.initialize binds this name to a segment constructor. The -&gt;
        /// symbol that follows is a separate name that is not bound there.
        /// </summary>
        public static SymbolAtom VbMidAssign = SymbolTable.getSymbol(":vb+mid=");

        public static SymbolAtom VbMidAssignArrow = SymbolTable.getSymbol(":vb+mid=->");

        public static SymbolAtom Params = SymbolTable.getSymbol("params");

        /// <summary>
        /// Receives a head constructor during initialize.
        /// </summary>
        public static SymbolAtom VbCStr = SymbolTable.getSymbol(":vb+cstr");

        public static SymbolAtom VbCStrArrow = SymbolTable.getSymbol(":vb+cstr->");

        /// <summary>
        /// Receives a list-pair constructor during initialize.
        /// </summary>
        public static SymbolAtom VbStringDollar = SymbolTable.getSymbol(":vb+string$");

        public static SymbolAtom VbStringDollarArrow = SymbolTable.getSymbol(":vb+string$->");

        public static SymbolAtom ExpresionType = SymbolTable.getSymbol("expresion-type");

        public static SymbolAtom Char = SymbolTable.getSymbol("char");

        public static SymbolAtom Size = SymbolTable.getSymbol("size");

        /// <summary>
        /// Receives a pair constructor during initialize.
        /// </summary>
        public static SymbolAtom VbStrConv = SymbolTable.getSymbol(":vb+strconv");

        public static SymbolAtom VbStrConvArrow = SymbolTable.getSymbol(":vb+strconv->");

        public static SymbolAtom ConvType = SymbolTable.getSymbol("conv-type");

        public static SymbolAtom Str = SymbolTable.getSymbol("str");

        public static SymbolAtom VbSpace = SymbolTable.getSymbol(":vb+space");

        public static SymbolAtom VbSpaceArrow = SymbolTable.getSymbol(":vb+space->");

        public static SymbolAtom Exp = SymbolTable.getSymbol("exp");

        public static SymbolAtom VbRight = SymbolTable.getSymbol(":vb+right");

        public static SymbolAtom VbRightArrow = SymbolTable.getSymbol(":vb+right->");

        public static SymbolAtom VbLen = SymbolTable.getSymbol(":vb+len");

        public static SymbolAtom VbLenArrow = SymbolTable.getSymbol(":vb+len->");

        public static SymbolAtom JPrint = SymbolTable.getSymbol("jprint");

        public static SymbolAtom AlignBlock = SymbolTable.getSymbol("align-block");

        public static SymbolAtom IntegerType = SymbolTable.getSymbol(":integer");

        public static SymbolAtom VbLeft = SymbolTable.getSymbol(":vb+left");

        public static SymbolAtom VbLeftArrow = SymbolTable.getSymbol(":vb+left->");

        public static SymbolAtom ResTo = SymbolTable.getSymbol("res-to");

        public static SymbolAtom LPrint = SymbolTable.getSymbol("lprint");

        public static SymbolAtom StringType = SymbolTable.getSymbol(":string");

        public static SymbolAtom ExpressionType = SymbolTable.getSymbol("expression-type");

        public static SymbolAtom Length = SymbolTable.getSymbol("length");

        public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");

        /// <summary>
        /// RExpressionProperty.smatch passes this symbol to AMHelper.isType to decide whether an
        /// expression matches.
        /// </summary>
        public static SymbolAtom RescueVbExpression = SymbolTable.getSymbol("rescue-vb-expression");

        /// <summary>
        /// LoadDefinitions looks this name up and applies its value, so something must already be
        /// bound to it in the environment before initialize runs.
        /// </summary>
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");

        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");

        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");

        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");

        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");

        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");

        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");

        public static SymbolAtom X = SymbolTable.getSymbol("x");

        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");

        public static SymbolAtom Result = SymbolTable.getSymbol("result");

        /// <summary>
        /// LoadDefinitions defines this name twice in a row, first with FrameClosure 0 and then
        /// with FrameClosure 1.
        /// </summary>
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");

        /// <summary>
        /// LoadDefinitions starts this variable off as the empty string atom.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
