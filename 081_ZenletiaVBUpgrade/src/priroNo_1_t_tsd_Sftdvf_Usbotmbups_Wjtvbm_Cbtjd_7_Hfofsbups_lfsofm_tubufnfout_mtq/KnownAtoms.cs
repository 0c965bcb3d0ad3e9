/*
 * Holds a fixed set of shared atoms: string atoms with literal text (qualified .NET member names,
 * VB error-handling statement text and short markers), one integer atom for zero, and twelve
 * compound fields. Every member is static, so all users in the process share the same instances.
 * None of the fields is readonly, so an assignment from anywhere changes the value for every user.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq {
 using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// Serializable has no effect on these members, because serialization covers instance fields
    /// and this class declares none.
    /// </summary>
    [System.Serializable()]
    public class KnownAtoms {
        
        /// <summary>
        /// The constructor does nothing, since instances carry no state; the atoms are created
        /// once, when the type's static fields are initialised.
        /// </summary>
        public KnownAtoms() {
        }
        public static  StringAtom MessageBoxShow = new StringAtom(@"System.Windows.Forms.MessageBox.Show");
        public static  StringAtom TodayLiteral = new StringAtom(@"Today");
        public static  StringAtom DateKeyword = new StringAtom(@"date");
        public static  StringAtom PrintStackTraceMethod = new StringAtom(@"printStackTrace");
        /// <summary>
        /// This prefix and the Resume and On Error Goto label prefixes all end with an open
        /// parenthesis, which pairs with the lone close parenthesis held in CloseParen.
        /// </summary>
        public static  StringAtom GoSubLabelPrefix = new StringAtom(@"GoSub Label (");
        public static  StringAtom ResumeLabelPrefix = new StringAtom(@"Resume Label (");
        public static  StringAtom ResumeNextStatement = new StringAtom(@"Resume Next Statement");
        public static  StringAtom ResumeStatement = new StringAtom(@"Resume Statement");
        public static  StringAtom OnErrorResumeNext = new StringAtom(@"On Error Resume Next");
        public static  StringAtom CloseParen = new StringAtom(@")");
        public static  StringAtom OnErrorGotoLabelPrefix = new StringAtom(@"On Error Goto Label (");
        public static  StringAtom LabelTag = new StringAtom(@"<label>");
        public static  StringAtom ExceptionVariable = new StringAtom(@"e");
        public static  StringAtom NullTry = new StringAtom(@"nullTry");
        public static  StringAtom EnvironmentExit = new StringAtom(@"System.Environment.Exit");
        /// <summary>
        /// Both Goto prefixes end in a space, and the GotoPrefix text is also the start of the
        /// GotoReturnPrefix text.
        /// </summary>
        public static  StringAtom GotoReturnPrefix = new StringAtom(@"Goto Return ");
        public static  StringAtom GotoPrefix = new StringAtom(@"Goto ");
        public static  StringAtom DebuggerBreak = new StringAtom(@"System.Diagnostics.Debugger.Break");
        /// <summary>
        /// The cast makes the value a long before it reaches the IntegerAtom constructor.
        /// </summary>
        public static  IntegerAtom ZeroInteger = new IntegerAtom((long)0);
        public static  StringAtom MatchCaseMarker = new StringAtom(@"match-case!");
        public static  StringAtom FormatArgument = new StringAtom(@"~A");
        public static  StringAtom RaiseMethod = new StringAtom(@"Raise");
        public static  StringAtom ErrObject = new StringAtom(@"Microsoft.VisualBasic.Information.Err");
        public static  StringAtom EmptyString = new StringAtom(@"");
        /// <summary>
        /// These twelve compound fields start as null and nothing in this class assigns them, so
        /// any reader must handle null unless an assignment has run first.
        /// </summary>
        public static  Compound ReservedCompound1 = null;
        public static  Compound ReservedCompound2 = null;
        public static  Compound ReservedCompound3 = null;
        public static  Compound ReservedCompound4 = null;
        public static  Compound ReservedCompound5 = null;
        public static  Compound ReservedCompound6 = null;
        public static  Compound ReservedCompound7 = null;
        public static  Compound ReservedCompound8 = null;
        public static  Compound ReservedCompound9 = null;
        public static  Compound ReservedCompound10 = null;
        public static  Compound ReservedCompound11 = null;
        public static  Compound ReservedCompound12 = null;
    }
}
