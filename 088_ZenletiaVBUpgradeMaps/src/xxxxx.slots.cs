using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    public partial class xxxxx
    {
        public static Compound __quoted_name_cache = null;
        public static StringAtom __quote = new StringAtom("__quote");
        public static StringAtom __drive_name = new StringAtom("__drive_name");
        public static StringAtom __drive_text = new StringAtom("__drive_text");
        public static Compound __name_args_cache = null;
        public static Compound __start_args_cache = null;
        public static StringAtom __target_start = new StringAtom("__target_start");
        public static StringAtom __value_symbol = new StringAtom("__value_symbol");
        public static StringAtom __available_space_text = new StringAtom("__available_space_text");
        public static Compound __value_args_cache = null;
        public static Compound __string_args_cache = null;
        public static StringAtom __string_symbol = new StringAtom("__string_symbol");
        public static StringAtom __C__DriveLetter = new StringAtom("__C__DriveLetter");
        public static StringAtom __C__TheDrive = new StringAtom("__C__TheDrive");
        public static StringAtom __Remote = new StringAtom("__Remote");
        public static Compound __drive_type_args_cache = null;
        public static StringAtom __drive_symbol = new StringAtom("__drive_symbol");
    }
}
