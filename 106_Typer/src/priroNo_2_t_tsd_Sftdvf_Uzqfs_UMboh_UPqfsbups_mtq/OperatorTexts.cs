/*
 * Holds a fixed set of parser atoms, mostly string atoms with operator and punctuation text plus
 * two integer atoms. Each is built once as a static field, so every caller shares the same
 * instance instead of building a new atom. The class has no instance state, so the public
 * constructor and the Serializable attribute have nothing to act on here. Static fields are not
 * part of serialized instance data.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UPqfsbups_mtq {
    /// <summary>
    /// strings definitions (for speed comparison)
    /// </summary>
    [Serializable()]
    public class OperatorTexts {
        /// empty constructor
        public OperatorTexts () {
        }

        /// <summary>
        /// The entries from here to LessEqualText, and LessText further down, carry no surrounding
        /// spaces, unlike the padded infix texts below. Anything that joins them to operand text
        /// must add its own spacing.
        /// </summary>
        public static StringAtom ToText = new StringAtom ("To");
        public static StringAtom IsText = new StringAtom ("Is");
        public static StringAtom EqualText = new StringAtom ("==");
        public static StringAtom NotEqualText = new StringAtom ("<>");
        public static StringAtom GreaterEqualText = new StringAtom (">=");
        public static StringAtom GreaterText = new StringAtom (">");
        public static StringAtom LessEqualText = new StringAtom ("<=");
        /// <summary>
        /// The parenthesis texts are padded only on their inner side, so joining OpenParenText, X
        /// and CloseParenText gives "( X )".
        /// </summary>
        public static StringAtom CloseParenText = new StringAtom (" )");
        public static StringAtom EmptyText = new StringAtom ("");
        public static StringAtom LessText = new StringAtom ("<");
        public static StringAtom OpenParenText = new StringAtom ("( ");
        /// <summary>
        /// Infix texts such as this one have one space on each side, so joining A, AndText and B
        /// gives "A And B" with no separate spacing step.
        /// </summary>
        public static StringAtom AddressOfText = new StringAtom (" AddressOf ");
        public static StringAtom NotText = new StringAtom (" Not ");
        /// <summary>
        /// The L suffix passes a long to the IntegerAtom constructor. TwoValue and OneValue are the
        /// only non-string atoms in the class.
        /// </summary>
        public static IntegerAtom TwoValue = new IntegerAtom (2L);
        public static StringAtom ModText = new StringAtom (" Mod ");
        public static StringAtom LikeText = new StringAtom (" Like ");
        public static StringAtom ImpText = new StringAtom (" Imp ");
        public static StringAtom XorText = new StringAtom (" Xor ");
        public static StringAtom OrText = new StringAtom (" Or ");
        public static StringAtom AndText = new StringAtom (" And ");
        public static StringAtom CaretText = new StringAtom (" ^ ");
        public static StringAtom DoubleSpaceText = new StringAtom ("  ");
        public static StringAtom DivideText = new StringAtom (" / ");
        public static StringAtom MultiplyText = new StringAtom (" * ");
        public static StringAtom SubtractText = new StringAtom (" - ");
        public static IntegerAtom OneValue = new IntegerAtom (1L);
        public static StringAtom AddText = new StringAtom (" + ");
        /// <summary>
        /// EqvText is all upper case, unlike the mixed-case word operators above it, so output
        /// built from it shows EQV.
        /// </summary>
        public static StringAtom EqvText = new StringAtom (" EQV ");
        /// <summary>
        /// Unlike the operator entries around it, this text has no padding.
        /// </summary>
        public static StringAtom MatchCaseText = new StringAtom ("match-case!");
        public static StringAtom SpaceText = new StringAtom (" ");
        public static StringAtom ConcatText = new StringAtom (" & ");
    }
}
