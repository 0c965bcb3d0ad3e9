using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class xxxx
    {
        /// <summary>
        /// Each field holds the symbol whose text is the quoted string, and that text matches the
        /// field name. Renaming a field leaves its symbol unchanged. Editing the string changes
        /// which symbol every user of the field gets.
        /// </summary>
        public static SymbolAtom z11731 = SymbolTable.getSymbol("z11731");
        public static SymbolAtom m1666 = SymbolTable.getSymbol("m1666");
        public static SymbolAtom m1682 = SymbolTable.getSymbol("m1682");
        public static SymbolAtom z11679 = SymbolTable.getSymbol("z11679");
        public static SymbolAtom m1680 = SymbolTable.getSymbol("m1680");
        public static SymbolAtom m1670 = SymbolTable.getSymbol("m1670");
        public static SymbolAtom z11671 = SymbolTable.getSymbol("z11671");
        public static SymbolAtom z11673 = SymbolTable.getSymbol("z11673");
        public static SymbolAtom z11643 = SymbolTable.getSymbol("z11643");
        public static SymbolAtom z11695 = SymbolTable.getSymbol("z11695");
        /// <summary>
        /// These fields are public and not readonly, so a reassignment anywhere changes the symbol
        /// for every later reader. The initializers run in the order written when the type is first
        /// initialized.
        /// </summary>
        public static SymbolAtom __make_object = SymbolTable.getSymbol("__make_object");
        public static SymbolAtom __target = SymbolTable.getSymbol("__target");
        public static SymbolAtom __name_of = SymbolTable.getSymbol("__name_of");
        public static SymbolAtom __A__drive = SymbolTable.getSymbol("__A__drive");
        public static SymbolAtom __make_call = SymbolTable.getSymbol("__make_call");
        public static SymbolAtom __format = SymbolTable.getSymbol("__format");
        public static SymbolAtom __free_space = SymbolTable.getSymbol("__free_space");
        public static SymbolAtom __drive_object = SymbolTable.getSymbol("__drive_object");
        public static SymbolAtom __drive_pattern = SymbolTable.getSymbol("__drive_pattern");
        public static SymbolAtom __create = SymbolTable.getSymbol("__create");
        public static SymbolAtom __string_append = SymbolTable.getSymbol("__string_append");
        public static SymbolAtom __quote_value = SymbolTable.getSymbol("__quote_value");
        public static SymbolAtom __list = SymbolTable.getSymbol("__list");
        public static SymbolAtom __drive_functor = SymbolTable.getSymbol("__drive_functor");
        public static SymbolAtom __part_2 = SymbolTable.getSymbol("__part_2");
        public static SymbolAtom __drive_type_of = SymbolTable.getSymbol("__drive_type_of");
    }
}
