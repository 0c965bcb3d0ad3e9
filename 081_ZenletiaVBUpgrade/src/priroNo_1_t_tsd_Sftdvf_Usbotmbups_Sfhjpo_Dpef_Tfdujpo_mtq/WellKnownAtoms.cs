/*
 * Holds preallocated atoms shared across the upgrade code: event-argument type and parameter
 * names, handler names, a match-case flag, the integer 1, title strings, an empty string atom and
 * six null compound slots. Each is a public static field that is not readonly and is initialized
 * once, so every reader gets the same instance and any reassignment is seen everywhere.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq
{
    /// <summary>
    /// Serializable, but all of its fields are static, so serializing an instance carries none of
    /// these values.
    /// </summary>
    [Serializable]
    public class WellKnownAtoms
    {
        public WellKnownAtoms() {}

        public static StringAtom RoutedEventArgsName = new StringAtom("System.Windows.RoutedEventArgs");
        public static StringAtom CancelEventArgsName = new StringAtom("System.ComponentModel.CancelEventArgs");
        public static StringAtom EventArgsName = new StringAtom("eventArgs");
        public static StringAtom ObjectTypeName = new StringAtom("Object");
        public static StringAtom EventSenderName = new StringAtom("eventSender");
        public static StringAtom WindowLoadedName = new StringAtom("Window_Loaded");
        public static StringAtom UserControlFinishName = new StringAtom("UserControl_Finish");
        public static StringAtom UserControlCancelName = new StringAtom("UserControl_Cancel");
        public static StringAtom FormFinishName = new StringAtom("Form_Finish");
        public static StringAtom FormCancelName = new StringAtom("Form_Cancel");
        public static StringAtom MatchCaseFlag = new StringAtom("match-case!");
        /// <summary>
        /// Built from the long literal 1L, so the atom holds a 64-bit value.
        /// </summary>
        public static IntegerAtom OneAtom = new IntegerAtom(1L);
        /// <summary>
        /// Each title atom holds only its literal text, so renaming the field leaves that text
        /// unchanged, while editing the literal changes it for every user of the shared atom.
        /// </summary>
        public static StringAtom EventsAndDelegatesTitle = new StringAtom("Events and Delegates");
        public static StringAtom PublicInstanceMethodsTitle = new StringAtom("Public Instance Methods");
        public static StringAtom PrivateMethodsTitle = new StringAtom("Private Methods");
        public static StringAtom PublicStaticMethodsTitle = new StringAtom("Public Static Methods");
        public static StringAtom PrivateStaticMethodsTitle = new StringAtom("Private Static Methods");
        public static StringAtom ConstructorsTitle = new StringAtom("Constructors/Destructors");
        public static StringAtom PublicInstanceMembersTitle = new StringAtom("Public Instance Fields/Properties");
        public static StringAtom PrivateMembersTitle = new StringAtom("Private Fields/Properties");
        public static StringAtom PublicStaticMembersTitle = new StringAtom("Public Static Fields/Properties");
        public static StringAtom PrivateStaticMembersTitle = new StringAtom("Private Static Fields/Properties");
        public static StringAtom ConstantsTitle = new StringAtom("Constants");
        public static StringAtom PublicTypesTitle = new StringAtom("Public Types/Enums");
        public static StringAtom PrivateTypesTitle = new StringAtom("Private Types/Enums");
        public static StringAtom InterfaceMembersTitle = new StringAtom("Interface Members");
        /// <summary>
        /// This exact instance is what RunStartupExpression binds to DeffIdentationSymbol, so
        /// reassigning the field before that call changes the binding.
        /// </summary>
        public static StringAtom EmptyAtom = new StringAtom("");
        /// <summary>
        /// These six have no initializer and start as null; any reader that uses one before it is
        /// assigned gets a null reference.
        /// </summary>
        public static Compound NullCompoundA = null;
        public static Compound NullCompoundB = null;
        public static Compound NullCompoundC = null;
        public static Compound NullCompoundD = null;
        public static Compound NullCompoundE = null;
        public static Compound NullCompoundF = null;
    }
}
